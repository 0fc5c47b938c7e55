/*
 * Copies the sale report grid into a new Excel workbook through COM interop when the export button
 * is clicked. The sheet gets a title block merged across columns A to Q in rows 2 to 5, the grid's
 * column headers in row 7, one sheet row per grid row from row 8, and a bordered totals row below
 * the data. The totals are read from form fields such as totalnontax and grosstotal, so they must
 * already hold the report's sums before the click; this code only writes them out. On success
 * Excel is left open and visible; on any exception the instance is closed and the error text is
 * shown.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using Microsoft.Office.Interop.Excel;
namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class GSTSALETOEXCELTWO: Form
    {

        

        /// <summary>
        /// Does nothing at all when the grid has no rows: Excel is not started and no message is
        /// shown.
        /// </summary>
        private void btnEXPORTTOEXCEL_Click(object sender, EventArgs e)
        {
            // Declared outside the try block so the catch block can reach the Excel instance and
            // quit it.
            Microsoft.Office.Interop.Excel.Application excel = null;
            try
            {
                if (dgvSALEREPORT.Rows.Count > 0)
                {
                    excel = new Microsoft.Office.Interop.Excel.Application();
                    // Type.Missing gives a workbook with the default sheet, and the later
                    // excel.Range and excel.Cells calls all write to that workbook's active sheet.
                    excel.Application.Workbooks.Add(Type.Missing);

                    // Each title row is merged across A to Q, which is 17 columns, the same width
                    // as the border drawn around the totals row.
                    excel.Range["A2", "Q2"].Merge(Type.Missing);
                    excel.Range["A2", "Q2"].Cells.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;

                    excel.Range["A2", "Q2"].Font.Name = "Calibri";
                    excel.Range["A2", "Q2"].Font.Size = 18;
                    excel.Range["A2", "Q2"].Font.Bold = true;
                    excel.Range["A2", "Q2"].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Black);
                    excel.Range["A2", "Q2"].Value = cmbFIRM.Text.Trim();
                    excel.Range["A3", "Q3"].Merge(Type.Missing);
                    excel.Range["A3", "Q3"].Cells.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    excel.Range["A3", "Q3"].Font.Name = "Calibri";
                    excel.Range["A3", "Q3"].Font.Size = 16;
                    excel.Range["A3", "Q3"].Font.Bold = true;
                    excel.Range["A3", "Q3"].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Blue);
                    excel.Range["A3", "Q3"].Value = "SALES";
                    excel.Range["A4", "Q4"].Merge(Type.Missing);
                    excel.Range["A4", "Q4"].Cells.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    excel.Range["A4", "Q4"].Font.Name = "Calibri";
                    excel.Range["A4", "Q4"].Font.Size = 14;
                    excel.Range["A4", "Q4"].Font.Bold = true;
                    excel.Range["A4", "Q4"].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Crimson);
                    // gstinno is written exactly as it stands in the field, with no trimming or
                    // formatting.
                    excel.Range["A4", "Q4"].Value = gstinno;
                    excel.Range["A5", "Q5"].Merge(Type.Missing);
                    excel.Range["A5", "Q5"].Cells.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    excel.Range["A5", "Q5"].Font.Name = "Calibri";
                    excel.Range["A5", "Q5"].Font.Size = 14;
                    excel.Range["A5", "Q5"].Font.Bold = true;
                    excel.Range["A5", "Q5"].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Black);
                    excel.Range["A5", "Q5"].Value = "MONTH : " + cmbMonth.Text.Trim() + " " + cmbYear.Text.Trim();

                    // Excel columns are 1-based and grid columns are 0-based, so sheet column i
                    // takes its header from grid column i - 1. For example, i = 8 reads grid
                    // column 7. Headers go in row 7, which leaves row 6 blank below the title
                    // block.
                    for (int i = 1; i < dgvSALEREPORT.Columns.Count + 1; i++)
                    {

                        // Headers for sheet columns 8 to 17 are right-aligned so they line up over
                        // the amounts written below them with a "0.00" format.
                        if (i == 8 || i == 9 || i == 10 || i == 11 || i == 12 || i == 13 || i == 14 || i == 15 || i == 16 || i == 17)
                        {
                            excel.Range[excel.Cells[7, i], excel.Cells[7, i]].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                            excel.Range[excel.Cells[7, i], excel.Cells[7, i]].Font.Name = "Calibri";
                            excel.Range[excel.Cells[7, i], excel.Cells[7, i]].Font.Size = 12;
                            excel.Range[excel.Cells[7, i], excel.Cells[7, i]].Font.Bold = true;
                            excel.Cells[7, i] = dgvSALEREPORT.Columns[i - 1].HeaderText;
                        }
                        else
                        {

                            excel.Range[excel.Cells[7, i], excel.Cells[7, i]].Font.Name = "Calibri";
                            excel.Range[excel.Cells[7, i], excel.Cells[7, i]].Font.Size = 12;
                            excel.Range[excel.Cells[7, i], excel.Cells[7, i]].Font.Bold = true;
                            excel.Cells[7, i] = dgvSALEREPORT.Columns[i - 1].HeaderText;

                        }
                    }

                    // Grid row i goes to sheet row i + 8. With 3 grid rows, the data fills sheet
                    // rows 8, 9 and 10.
                    for (int i = 0; i < dgvSALEREPORT.Rows.Count; i++)
                    {
                        for (int j = 0; j < dgvSALEREPORT.Columns.Count; j++)
                        {
                            // Each grid column is written with its own handling: column 2 as text,
                            // column 1 as a date, columns 7 to 17 as two-decimal numbers, and
                            // every other column as a plain string.
                            if (j == 2)
                            {

                                // The Text format is set before the value is written so Excel
                                // keeps the string as entered and does not turn digit strings into
                                // numbers. FormattedValue is used so the cell matches what the
                                // grid displays.
                                excel.Cells[i + 8, j + 1].NumberFormat = "@";
                                string ss = dgvSALEREPORT.Rows[i].Cells[j].FormattedValue.ToString();
                                excel.Cells[i + 8, j + 1] = ss;
                            }
                            else if (j == 1)
                            {

                                // A value that Convert.ToDateTime cannot convert throws an
                                // exception, which sends the whole export to the catch block. A
                                // real DateTime is written so the cell holds an Excel date, and
                                // the dd/MM/yyyy format sets how it is displayed.
                                DateTime date = Convert.ToDateTime(dgvSALEREPORT.Rows[i].Cells[j].Value);
                                excel.Cells[i + 8, j + 1] = date;
                                excel.Cells[i + 8, j + 1].NumberFormat = "dd/MM/yyyy";
                            }
                            else if (j == 7 || j == 8 || j == 9 || j == 10 || j == 11 || j == 12 || j == 13 || j == 14 || j == 15 || j == 16 || j == 17)
                            {
                                // The number format is applied before the value, so the cell
                                // already shows two decimals when the string arrives.
                                excel.Range[excel.Cells[i + 8, j + 1], excel.Cells[i + 8, j + 1]].NumberFormat = "0.00";
                                excel.Cells[i + 8, j + 1] = dgvSALEREPORT.Rows[i].Cells[j].Value.ToString();
                            }
                            else
                            {
                                // Value.ToString() throws on a cell whose Value is null, and that
                                // also ends the export in the catch block.
                                excel.Cells[i + 8, j + 1] = dgvSALEREPORT.Rows[i].Cells[j].Value.ToString();
                            }

                        }

                    }

                    // The totals row is Rows.Count + 9, one row below the first empty row after
                    // the data. With 3 grid rows the data ends at row 10, row 11 stays blank, and
                    // the totals go in row 12. A thick border is drawn around columns 1 to 17 of
                    // that row.
                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 1], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 17]].BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThick, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic);
                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 7], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 7]].Font.Size = 14;
                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 7], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 7]].Font.Bold = true;
                    // The TOTAL label sits in column 7, just left of the first total in column 8.
                    excel.Cells[dgvSALEREPORT.Rows.Count + 9, 7] = "TOTAL";

                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 8], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 8]].Font.Size = 14;
                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 8], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 8]].Font.Bold = true;
                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 8], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 8]].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Blue);
                    // Totals are written to columns 8, 9, 11, 13, 15, 16 and 17, so columns 10, 12
                    // and 14 stay empty in this row. Each value is a form field, not a sum of the
                    // cells written above.
                    excel.Cells[dgvSALEREPORT.Rows.Count + 9, 8] = totalnontax;

                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 9], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 9]].Font.Size = 14;
                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 9], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 9]].Font.Bold = true;
                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 9], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 9]].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Blue);
                    excel.Cells[dgvSALEREPORT.Rows.Count + 9, 9] = totaltax;

                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 11], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 11]].Font.Size = 14;
                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 11], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 11]].Font.Bold = true;
                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 11], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 11]].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Blue);
                    excel.Cells[dgvSALEREPORT.Rows.Count + 9, 11] = totalcgst;

                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 13], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 13]].Font.Size = 14;
                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 13], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 13]].Font.Bold = true;
                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 13], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 13]].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Blue);
                    excel.Cells[dgvSALEREPORT.Rows.Count + 9, 13] = totalsgst;

                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 15], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 15]].Font.Size = 14;
                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 15], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 15]].Font.Bold = true;
                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 15], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 15]].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Blue);
                    excel.Cells[dgvSALEREPORT.Rows.Count + 9, 15] = totaligst;

                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 16], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 16]].Font.Size = 14;
                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 16], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 16]].Font.Bold = true;
                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 16], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 16]].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Blue);
                    excel.Cells[dgvSALEREPORT.Rows.Count + 9, 16] = totalgst;

                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 17], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 17]].Font.Size = 14;
                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 17], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 17]].Font.Bold = true;
                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 17], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 17]].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Blue);
                    excel.Cells[dgvSALEREPORT.Rows.Count + 9, 17] = grosstotal;

                    // AutoFit runs after every value is written, so the column widths take the
                    // final contents into account.
                    excel.Columns.AutoFit();

                    // Excel is made visible only after the sheet is complete. The workbook is
                    // never saved and the Excel instance is left running for the user.
                    excel.Visible = true;


                }

            }
            catch (Exception ex)
            {

                // Any failure during the export ends up here as a message box. Excel is closed
                // without saving the cells written before the failure.
                if (excel != null)
                {
                    // Turning off alerts stops Quit from asking whether to save the unsaved
                    // workbook, so the instance closes without user input.
                    excel.DisplayAlerts = false;
                    excel.Quit();
                }
                // The message box appears only after any Excel instance started here has been told
                // to quit.
                MessageBox.Show(ex.Message);
            }

        }
    }
    
}
