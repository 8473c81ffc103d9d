/*
 * Tests that CSVReport and HTMLReport write their body to a file. A CSV file gets the title line,
 * the body, a blank line and a "Report generated on" footer. An HTML file wraps the same parts in
 * a page headed by an h1 title. Each test writes to its own GUID-named file in the temp folder,
 * which Dispose removes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using QuariRen.Utility.ReportGeneration.TabularReport;
using Xunit;

namespace Tests.Utility
{
    public class ReportTests : IDisposable
    {
        readonly string m_path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");

        /// <summary>
        /// File.Delete does not throw for a missing file, so cleanup works even when a test never
        /// created one or already deleted it.
        /// </summary>
        public void Dispose()
        {
            File.Delete(m_path);
        }

        [Fact]
        public void CsvReportSavesHeadBodyAndTail()
        {
            Assert.True(new CSVReport("\"a\",1\n", "Zones").SaveReport(m_path));

            var text = File.ReadAllText(m_path);
            Assert.StartsWith("Zones\n\"a\",1\n\nReport generated on : ", text);
        }

        [Fact]
        public void HtmlReportWrapsTheBodyInAPage()
        {
            Assert.True(new HTMLReport("<table></table>", "Zones").SaveReport(m_path));

            var text = File.ReadAllText(m_path);
            Assert.StartsWith("<!DOCTYPE html>", text);
            Assert.Contains("<h1>Zones</h1>\n<table></table>\nReport generated on : ", text);
            Assert.EndsWith("</body>\n</html>\n", text);
        }

        [Fact]
        public void ExistingFileIsReplacedOnlyOnYesAndEmptyBodySavesNothing()
        {
            File.WriteAllText(m_path, "old");
            bool saved = true;

            // When the file exists, answering No gives two message boxes, returns false and keeps
            // "old"; answering Yes gives one box and replaces the file.
            Assert.Equal(2, Dialogs.Answer(DialogResult.No, () => saved = new CSVReport("new", "T").SaveReport(m_path)));
            Assert.False(saved);
            Assert.Equal("old", File.ReadAllText(m_path));

            Assert.Equal(1, Dialogs.Answer(DialogResult.Yes, () => saved = new CSVReport("new", "T").SaveReport(m_path)));
            Assert.True(saved);
            Assert.StartsWith("T\nnew", File.ReadAllText(m_path));

            File.Delete(m_path);
            // An empty body returns false without creating the file.
            Assert.False(new CSVReport("", "T").SaveReport(m_path));
            Assert.False(File.Exists(m_path));
        }
    }
}
