/*
 * Holds a fixed-width grid of strings, with row 0 as the header, and renders it as CSV or as an
 * HTML table. Positions are checked by CheckTableDim, which takes a zero-based row and a one-based
 * column. The setters and GetTableCell ignore out-of-range positions or return null for them. Rows
 * can be added one at a time, which grows the cell and row-style arrays together, while the column
 * count is fixed at construction. The whole-table renderers pass every row, header first, to the
 * per-row renderers, which read cells through GetTableRow.
 */
using System;
using System.Text;

namespace QuariRen.Utility.ReportGeneration
{
    namespace TabularData
    {
        public class TabularData
        {
            /// <summary>
            /// Counts the header row too, so it is one more than the body rows asked for.
            /// </summary>
            private int NumRows;
            private int NumCols;
            public string TableTitle { get; set; }
            public string BeforeTable { get; set; }
            public string AfterTable { get; set; }
            /// <summary>
            /// Indexed as [row, col-1], so row 0 holds the headings and columns are stored
            /// zero-based although callers pass one-based columns.
            /// </summary>
            private string[,] TableBody;
            /// <summary>
            /// One style per column, used only on the header cells in the HTML output.
            /// </summary>
            private string[] ColumnStyles;
            /// <summary>
            /// Every entry starts null, and a row added later also gets a null style.
            /// </summary>
            private string[] RowStyles;  // first one is HDR style of course

            // constructor keeps track
            public TabularData(int rowcount, int colcount)
            {
                // The extra row is the header, so TabularData(3, 2) gives NumRows 4 with body rows
                // 1 to 3.
                this.NumRows = rowcount + 1;
                this.NumCols = colcount;
                this.TableTitle = "";
                this.BeforeTable = "";
                this.AfterTable = "";
                this.TableBody = new string[NumRows, NumCols];
                this.ColumnStyles = new string[NumCols];
                this.RowStyles = new string[NumRows];

                // take the hit and generate col 1 - NumCols headings
                for (int i = 1; i <= NumCols; i++)
                {
                    // This uses the default colstyle, so every column style starts as an empty
                    // string rather than null, which lets GetTableHTMLRow read its Length.
                    this.SetHeaderCell(i, "Col " + i.ToString());
                }
            }

            // number of body rows
            public int NumBodyRows
            {
                get
                {
                    return NumRows - 1;
                }
            }

            // utility
            private static Array ResizeArray(Array arr, int[] newSizes)
            {
                if (newSizes.Length != arr.Rank)
                {
                    throw new ArgumentException("arr must have the same number of dimensions " +
                                                "as there are elements in newSizes", "newSizes");
                }

                // Makes a new array of the same element type and copies elements in flat row-major
                // order, so cells keep their row and column only while the column count stays the
                // same; growing a 3x2 grid to 4x2 copies all 6 cells into rows 0 to 2 and leaves
                // row 3 null.
                var temp = Array.CreateInstance(arr.GetType().GetElementType(), newSizes);
                int length = arr.Length <= temp.Length ? arr.Length : temp.Length;
                Array.ConstrainedCopy(arr, 0, temp, 0, length);
                return temp;
            }

            // add a row
            public void AddTableRow()
            {
                // Both sizes are worked out from the old NumRows, so the count is raised only
                // after both arrays have been resized; the new row's cells and style are null.
                int[] newsize = { NumRows + 1, NumCols };
                this.TableBody = (string[,])ResizeArray(this.TableBody, newsize);
                this.RowStyles = (string[])ResizeArray(this.RowStyles, new int[] { NumRows + 1 });

                this.NumRows++;
            }


            // utility
            private bool CheckTableDim(int row, int col)
            {
                // use 1 based indexing for better or worse
                if (row >= 0 && row < NumRows && col >= 1 && col <= NumCols)
                {
                    // Passes for rows 0 (header) to NumRows-1 and columns 1 to NumCols, so in a
                    // 4-row, 2-column table (3,2) passes while (4,1) and (1,0) fail.
                    return true;
                }
                else
                {
                    return false;
                }
            }


            // set entire rows and cols

            public void SetTableRow(int row, string[] rowvalues)
            {
                // A row with more values than columns is skipped entirely, a shorter one leaves
                // its remaining cells unchanged, and each cell still goes through the range check
                // in SetTableCell.
                if (row <= NumRows && rowvalues.Length <= NumCols)
                {
                    for (int i = 0; i < rowvalues.Length; i++)
                    {
                        this.SetTableCell(row, i + 1, rowvalues[i]);
                    }
                }
            }

            public void SetTableRowStyle(int row, string rowstyle)
            {
                // Column 1 is passed only so that CheckTableDim tests the row, and row 0 can take
                // a style too.
                if (this.CheckTableDim(row, 1))  // style is a single value
                    this.RowStyles[row] = rowstyle;
            }


            // set
            public void SetTableCell(int row, int col, string value)
            {

                // Positions outside the grid are dropped without an error.
                if (this.CheckTableDim(row, col))
                    this.TableBody[row, col-1] = value;

            }

            /// <summary>
            /// Setting a heading also replaces its column style, so leaving out colstyle resets it
            /// to empty.
            /// </summary>
            public void SetHeaderCell(int col, string value, string colstyle = "")
            {
                if (this.CheckTableDim(0,col))
                {
                    this.TableBody[0, col-1] = value;
                    this.ColumnStyles[col - 1] = colstyle;
                }
            }

            // get a cell
            public string GetTableCell(int row, int col)
            {
                // Null comes back both for a position outside the grid and for a cell never set,
                // such as one in an added row.
                if (CheckTableDim(row, col))
                    return TableBody[row, col-1];
                else
                    return (null);
            }

            // return as CSV
            public string GetTableCSVRow(int row)
            {
                StringBuilder csvrow = new StringBuilder();

                double x;

                // A row outside the grid comes back as all nulls, so it is written as a line of
                // empty quoted fields.
                string[] thisrow = this.GetTableRow(row);

                for (int i = 0; i < thisrow.Length; i++)
                {
                    // Cells that parse as a number under the current culture and hold no comma are
                    // written bare and everything else is put in double quotes, embedded quotes
                    // doubled.
                    if (double.TryParse(thisrow[i], out x) && !thisrow[i].Contains(","))
                    {
                        csvrow.Append(thisrow[i]);  // number, no quotes
                    }
                    else
                    {
                        csvrow.Append(@"""");
                        // A null cell fails TryParse and then ?. appends nothing, giving an empty
                        // quoted field; a value say "hi" is written as "say ""hi""".
                        csvrow.Append(thisrow[i]?.Replace(@"""", @""""""));
                        csvrow.Append(@"""");
                    }

                    // Commas go only between fields, and each row ends with a bare newline.
                    if (i < thisrow.Length - 1)
                        csvrow.Append(",");
                }

                csvrow.Append("\n");

                return (csvrow.ToString());
            }

            // return as CSV
            public string GetTableAsCSV()
            {
                StringBuilder csvstring = new StringBuilder();
                // add the title and any stuff before the table
                if (this.TableTitle.Length > 0)
                {
                    csvstring.Append(this.TableTitle + "\n");
                }

                if (this.BeforeTable.Length > 0)
                {
                    csvstring.Append(this.BeforeTable + "\n");
                }

                // Row 0 is written first, so the headings are the first table line, after any
                // title and before-text.
                for (int i = 0; i < NumRows; i++)
                    csvstring.Append(this.GetTableCSVRow(i));

                if (this.AfterTable.Length > 0)
                {
                    csvstring.Append(this.AfterTable + "\n");
                }

                return (csvstring.ToString());
            }

            // return as HTML
            public string GetTableHTMLRow(int row)
            {
                StringBuilder htmlrow = new StringBuilder();

                string htmlcolhdr, htmlcolclose;
                // The row is not range-checked here, because RowStyles[row] below needs row
                // between 0 and NumRows-1.
                string[] thisrow = this.GetTableRow(row);

                // Null and empty both mean no style here.
                if (string.IsNullOrEmpty(this.RowStyles[row]))
                    htmlrow.Append(@"<tr>");
                else
                    htmlrow.Append(@"<tr style=""" + this.RowStyles[row] + @""">");

                // use th if header
                for (int i = 0; i < thisrow.Length; i++)
                {
                    // Only the header row uses th cells and column styles, and body cells are
                    // plain td.
                    if (row == 0)
                    {
                        if (this.ColumnStyles[i].Length > 0)
                        {
                            htmlcolhdr = @"<th style=""" + this.ColumnStyles[i] + @""">";
                        }
                        else
                        {
                            htmlcolhdr = @"<th>";
                        }

                        htmlcolclose = @"</th>";
                    }
                    else
                    {
                        htmlcolhdr = @"<td>";
                        htmlcolclose = @"</td>";
                    }

                    htmlrow.Append(htmlcolhdr);
                    // Cell text is inserted as it is, without HTML escaping, and a null cell gives
                    // an empty cell.
                    htmlrow.Append(thisrow[i]);
                    htmlrow.Append(htmlcolclose);
                }

                htmlrow.Append("</tr>\n");

                return (htmlrow.ToString());
            }

            public string[] GetTableRow(int row)
            {
                // Returns a new copy, so changing the array does not change the table, and a row
                // outside the grid yields NumCols nulls.
                string[] thisrow = new string[NumCols];

                if (this.CheckTableDim(row, 1))
                {
                    for (int i = 0; i < NumCols; i++)
                    {
                        thisrow[i] = this.TableBody[row, i];
                    }
                }

                return (thisrow);
            }

            // return as HTML and with css
            public string GetTableAsHTML(string tablestyle="width:100%")
            {
                StringBuilder htmlstring = new StringBuilder();

                // add the title and any stuff before the table
                if (this.TableTitle.Length > 0)
                {
                    // The title and the before and after text are inserted without escaping, and
                    // the before and after text each go in their own paragraph.
                    htmlstring.Append("<h3>" + this.TableTitle + "</h3>\n");
                }

                if (this.BeforeTable.Length > 0)
                {
                    htmlstring.Append("<p>" + this.BeforeTable + "</p>");
                }

                // tablestyle goes unchanged into the style attribute, and its default gives the
                // table full width.
                htmlstring.Append("\n<table style=\"" + tablestyle + "\">");

                for (int i = 0; i < NumRows; i++)
                    htmlstring.Append(this.GetTableHTMLRow(i));

                htmlstring.Append("</table>\n");

                if (this.AfterTable.Length > 0)
                {
                    htmlstring.Append("<p>" + this.AfterTable + "</p>");
                }

                return (htmlstring.ToString());
            }
        }
    }
}
