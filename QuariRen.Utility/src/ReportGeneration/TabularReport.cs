/*
 * Wraps an already rendered report body between a head and a tail and writes it to a file, asking
 * through a Windows Forms dialog before replacing an existing file. The base class stores the body
 * and title, and the CSV and HTML subclasses fill Head and Tail in their constructors. The
 * timestamp in the tail is therefore taken when the report object is created, not when it is
 * saved. SaveReport decides whether to write and dosave does the writing, with any failure
 * reported as false.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace QuariRen.Utility.ReportGeneration
{
    namespace TabularReport
    {
        public class TabularReport
        {
            /// <summary>
            /// Set once by the constructor and never changed, and its length decides whether
            /// SaveReport writes anything.
            /// </summary>
            private string body;

            public string Head { get; set; }
            public string Tail { get; set; }
            public string Title { get; }

            // constructor
            public TabularReport(string thisbody, string thistitle)
            {
                this.body = thisbody;

                this.Title = thistitle;
            }

            // the save worker
            private bool dosave(string filename)
            {
                StringBuilder outstring = new StringBuilder();

                try
                {
                    // Head and Tail are whatever the subclass or caller set, and a null one adds
                    // nothing.
                    outstring.Append(Head);
                    outstring.Append(body);
                    outstring.Append(Tail);
                    File.WriteAllText(filename, outstring.ToString());
                    return true;
                }
                catch (Exception)
                {
                    // Any exception, such as a bad path or no write permission, becomes false with
                    // no message shown.
                    return false;
                }
            }

            // check and save if we can
            public bool SaveReport(string filename, string message_title = "Replace existing report?")
            {
                // An empty body saves nothing and returns false without showing any dialog.
                if (body.Length == 0)
                {
                    return false;
                }

                if (!File.Exists(filename))
                {
                    return this.dosave(filename);
                }

                // file exists, ask to replace it.
                if (MessageBox.Show($"Report file \"{filename}\" already exists.  Replace?", message_title, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    // Choosing No shows a second notice and leaves the existing file untouched,
                    // while Yes falls through and overwrites it.
                    MessageBox.Show($"Delete, move or rename existing report \"{filename}\" and try again, or choose a different save location.", message_title);
                    return false;
                }

                return this.dosave(filename);
            }
        }

        public class CSVReport : TabularReport
        {
            public CSVReport(string csvbody, string csvtitle) : base(csvbody, csvtitle)
            {
                // has a heading and stamp
                this.Head = csvtitle + "\n";

                // DateTime.Now is formatted with the current culture and read only once, here,
                // when the report is built.
                this.Tail = "\nReport generated on : " + DateTime.Now.ToString() + "\n";
            }
        }

        public class HTMLReport : TabularReport
        {
            /// <summary>
            /// The head starts a complete HTML document with an embedded style sheet and the title
            /// in an h1, inserted without escaping, and the tail closes body and html, so the body
            /// should be an HTML fragment such as GetTableAsHTML output.
            /// </summary>
            public HTMLReport(string htmlbody, string htmltitle) : base(htmlbody, htmltitle)
            {
                // has a css-infused heading and stamp
                this.Head = "<!DOCTYPE html>\r\n" +
                    "<html >\r\n" +

                      "<head >\r\n" +
                        "<meta charset=\"UTF-8\"> \r\n" +

                        "<style>\r\n\r\n" +

                          "body {\r\n" +
                           "font-family:sans-serif;\r\n" +
                          "}\r\n\r\n" +

                          "table {\r\n" +
                            "width:100%;\r\n" +
                            "table-layout:fixed;\r\n" +
                          "}\r\n" +

                          "table, th, td {\r\n" +
                            "border: 1px solid black;\r\n" +
                            "border-collapse: collapse;\r\n\r\n" +
                          "}\r\n" +

                          "th, td {\r\n" +
                            "padding: 5px;\r\n" +
                            "text-align:left;\r\n" +
                            "font-size: 75%;\r\n" +
                          "}\r\n\r\n" +

                          "td {\r\n" +
                            "overflow: hidden;\r\n" +
                            "white-space: nowrap;\r\n" +
                            "text-overflow: ellipsis;\r\n" +
                          "}\r\n\r\n" +

                        "h1 {\r\n" +
                          "text-align:center;\r\n" +
                        "}\r\n" +

                        "</style>\r\n" +

                      "</head>\r\n" +

                    "<body>\n" +

                      "<h1>" + htmltitle + "</h1>\n";

                // The timestamp line sits inside body, before the closing tags.
                this.Tail = "\nReport generated on : " + DateTime.Now.ToString() + "\n" +
                        "</body>\n" +
                    "</html>\n";
            }
        }
    }
}
