/*
 * Tests TabularData, a grid of header cells and body rows whose indexes start at 1. Zones builds a
 * 2×2 table that each test changes before checking the CSV text, the HTML text or how the grid
 * grows. In the CSV, the title, the text before and the text after each take their own line around
 * the quoted header and rows. In the HTML, styles appear only where they were set.
 */
using QuariRen.Utility.ReportGeneration.TabularData;
using Xunit;

namespace Tests.Utility
{
    public class TabularDataTests
    {
        /// <summary>
        /// Header cell 1 gets a style; header cell 2 has none, which the HTML test shows as a bare
        /// th.
        /// </summary>
        static TabularData Zones()
        {
            var table = new TabularData(2, 2);
            table.SetHeaderCell(1, "Zone", "width:60%");
            table.SetHeaderCell(2, "Area");
            table.SetTableRow(1, new[] { "Office", "12.5" });
            table.SetTableRow(2, new[] { "Store", "7" });
            return table;
        }

        [Fact]
        public void GivesCsvWithTitleAndSurroundingText()
        {
            var table = Zones();
            table.TableTitle = "Zones";
            table.BeforeTable = "Level 1";
            table.AfterTable = "End";
            table.SetTableRow(2, new[] { "Store \"B\"", "1,200" });

            // Text cells are quoted with inner quotes doubled ("Store \"B\"" becomes "Store
            // ""B"""). The value 12.5 stays unquoted, while "1,200" is quoted.
            Assert.Equal("Zones\nLevel 1\n\"Zone\",\"Area\"\n\"Office\",12.5\n\"Store \"\"B\"\"\",\"1,200\"\nEnd\n", table.GetTableAsCSV());
        }

        [Fact]
        public void GivesHtmlWithHeaderAndRowStyles()
        {
            var table = Zones();
            table.SetTableRowStyle(2, "color:red");

            // The table element always carries width:100%, and the style set on row 2 goes on its
            // tr.
            Assert.Equal(
                "\n<table style=\"width:100%\">" +
                "<tr><th style=\"width:60%\">Zone</th><th>Area</th></tr>\n" +
                "<tr><td>Office</td><td>12.5</td></tr>\n" +
                "<tr style=\"color:red\"><td>Store</td><td>7</td></tr>\n" +
                "</table>\n",
                table.GetTableAsHTML());
        }

        [Fact]
        public void GrowsByRowsKeepingCellsAndIgnoresWritesOutsideTheGrid()
        {
            var table = Zones();
            // AddTableRow adds a third row and leaves rows 1 and 2 intact.
            table.AddTableRow();
            table.SetTableRow(3, new[] { "Hall", "3" });
            // Row 4, column 3 and column 0 are outside the 3×2 grid, so these writes are ignored
            // without an exception, and reading cell (4,1) gives null.
            table.SetTableCell(4, 1, "outside");
            table.SetTableCell(1, 3, "outside");
            table.SetTableCell(1, 0, "outside");

            Assert.Equal(3, table.NumBodyRows);
            Assert.Equal(new[] { "Office", "12.5" }, table.GetTableRow(1));
            Assert.Equal(new[] { "Store", "7" }, table.GetTableRow(2));
            Assert.Equal(new[] { "Hall", "3" }, table.GetTableRow(3));
            Assert.Null(table.GetTableCell(4, 1));
        }
    }
}
