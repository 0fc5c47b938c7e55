/*
 * Copies the rows of the sale report grid into a new Excel workbook through COM interop, as a
 * centred four-line title block, a header row, one sheet row per grid row and a totals row. The
 * click handler fills the active sheet of a hidden Excel instance. The title uses the firm, month
 * and year combo boxes and the form's gstinno field. The totals row uses the form's total fields
 * rather than sums computed from the sheet. Excel is shown only after every cell is written, and
 * any exception quits the instance and shows the message.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Drawing;
using Excel = Microsoft.Office.Interop.Excel;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class GSTSALETOEXCELONE : Form
    {

        /// <summary>
        /// With an empty grid the handler does nothing: no Excel instance starts and no message
        /// appears. Title rows are 2 to 5, headers go in row 7, data starts at row 8 and totals
        /// land at Rows.Count + 9, which leaves one blank row. For example, 3 grid rows fill rows 8
        /// to 10, row 11 stays empty and totals go in row 12.
        /// </summary>
        private void btnEXPORTTOEXCEL_Click(object sender, EventArgs e)
        {
            // Declared outside the try so the catch block can still reach and quit an instance
            // that was started before the failure.
            Excel._Application excel = null;
            try
            {
                if (dgvSALEREPORT.Rows.Count > 0)
                {
                    // Starts a new Excel process. The workbook added next has an active sheet, and
                    // every later excel.Range and excel.Cells call writes to that sheet.
                    excel = new Excel.Application();
                    excel.Workbooks.Add(Type.Missing);


                    // Each title row is merged across A to K, the same eleven columns the header
                    // and totals rows use, so centring places the text over the whole table.
                    excel.Range["A2", "K2"].Merge();
                    excel.Range["A2", "K2"].Cells.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    excel.Range["A2", "K2"].Font.Name = "Calibri";
                    excel.Range["A2", "K2"].Font.Size = 18;
                    excel.Range["A2", "K2"].Font.Bold = true;
                    excel.Range["A2", "K2"].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Black);
                    // The firm name is the trimmed text of the firm combo box.
                    excel.Range["A2", "K2"].Value = cmbFIRM.Text.Trim();

                    excel.Range["A3", "K3"].Merge();
                    excel.Range["A3", "K3"].Cells.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    excel.Range["A3", "K3"].Font.Name = "Calibri";
                    excel.Range["A3", "K3"].Font.Size = 16;
                    excel.Range["A3", "K3"].Font.Bold = true;
                    excel.Range["A3", "K3"].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Blue);
                    excel.Range["A3", "K3"].Value = "SALES";

                    excel.Range["A4", "K4"].Merge();
                    excel.Range["A4", "K4"].Cells.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    excel.Range["A4", "K4"].Font.Name = "Calibri";
                    excel.Range["A4", "K4"].Font.Size = 14;
                    excel.Range["A4", "K4"].Font.Bold = true;
                    excel.Range["A4", "K4"].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Crimson);
                    // The GSTIN line comes from the form's gstinno field and is written as given.
                    excel.Range["A4", "K4"].Value = gstinno;

                    excel.Range["A5", "K5"].Merge();
                    excel.Range["A5", "K5"].Cells.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    excel.Range["A5", "K5"].Font.Name = "Calibri";
                    excel.Range["A5", "K5"].Font.Size = 14;
                    excel.Range["A5", "K5"].Font.Bold = true;
                    excel.Range["A5", "K5"].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Black);
                    // The text joins the trimmed month and year selections with a single space
                    // after the "MONTH : " prefix.
                    excel.Range["A5", "K5"].Value = "MONTH : " + cmbMonth.Text.Trim() + " " + cmbYear.Text.Trim();

                    // k is the 1-based Excel column and reads header text from grid column k - 1.
                    // Row 6 is left blank between the title block and the headers.
                    for (int k = 1; k < dgvSALEREPORT.Columns.Count + 1; k++)
                    {
                        // Columns F to K are right-aligned so their headers line up with the
                        // amounts below them. Any grid column past the eleventh gets the plain
                        // branch.
                        if (k == 6 || k == 7 || k == 8 || k == 9 || k == 10 || k == 11)
                        {
                            excel.Range[excel.Cells[7, k], excel.Cells[7, k]].Cells.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                            excel.Range[excel.Cells[7, k], excel.Cells[7, k]].Font.Name = "Calibri";
                            excel.Range[excel.Cells[7, k], excel.Cells[7, k]].Font.Size = 12;
                            excel.Range[excel.Cells[7, k], excel.Cells[7, k]].Font.Bold = true;
                            excel.Cells[7, k] = dgvSALEREPORT.Columns[k - 1].HeaderText;
                        }
                        else
                        {
                            excel.Range[excel.Cells[7, k], excel.Cells[7, k]].Font.Name = "Calibri";
                            excel.Range[excel.Cells[7, k], excel.Cells[7, k]].Font.Size = 12;
                            excel.Range[excel.Cells[7, k], excel.Cells[7, k]].Font.Bold = true;
                            excel.Cells[7, k] = dgvSALEREPORT.Columns[k - 1].HeaderText;
                        }
                    }
                    // Grid cell (i, j) goes to sheet row i + 8, column j + 1, so grid row 0 lands
                    // in row 8 just under the headers.
                    for (int i = 0; i < dgvSALEREPORT.Rows.Count; i++)
                    {
                        for (int j = 0; j < dgvSALEREPORT.Columns.Count; j++)
                        {
                            if (j == 3)
                            {
                                // The text format is set before the value is written so Excel
                                // keeps the invoice number as entered, for example with leading
                                // zeros, instead of turning it into a number. The displayed
                                // FormattedValue is used rather than the raw value.
                                excel.Cells[i + 8, j + 1].NumberFormat = "@";
                                string invono = dgvSALEREPORT.Rows[i].Cells[j].FormattedValue.ToString();
                                excel.Cells[i + 8, j + 1] = invono;
                            }
                            else if (j == 4)
                            {
                                // The date is written as a real DateTime and then formatted as
                                // day/month/year. A value that cannot be converted throws and ends
                                // the export through the catch block.
                                DateTime dt = Convert.ToDateTime(dgvSALEREPORT.Rows[i].Cells[j].Value);
                                excel.Cells[i + 8, j + 1] = dt;
                                excel.Cells[i + 8, j + 1].NumberFormat = "dd/MM/yyyy";
                            }
                            else if (j == 5 || j == 6 || j == 7 || j == 8 || j == 9 || j == 10)
                            {
                                // Grid columns 5 to 10 (Excel F to K) get a two-decimal format
                                // before their text is written.
                                excel.Range[excel.Cells[i + 8, j + 1], excel.Cells[i + 8, j + 1]].NumberFormat = "0.00";
                                // A null cell value makes ToString throw, which aborts the whole
                                // export rather than skipping the cell.
                                excel.Cells[i + 8, j + 1] = dgvSALEREPORT.Rows[i].Cells[j].Value.ToString();
                            }
                            else
                            {
                                excel.Cells[i + 8, j + 1] = dgvSALEREPORT.Rows[i].Cells[j].Value.ToString();
                            }
                        }
                    }
                    
                    // TOTAL

                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 1], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 10]].BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThick, Excel.XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);

                    // The TOTAL label goes in column E, immediately left of the amount columns F
                    // to K that follow.
                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 5], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 5]].Font.Size = 14;
                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 5], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 5]].Font.Bold = true;
                    excel.Cells[dgvSALEREPORT.Rows.Count + 9, 5] = "TOTAL";


                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 6], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 6]].Font.Size = 14;
                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 6], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 6]].Font.Bold = true;
                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 6], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 6]].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Blue);
                    // Each total is copied from a form field as a fixed value, not a formula, so
                    // editing data rows in the sheet does not change it.
                    excel.Cells[dgvSALEREPORT.Rows.Count + 9, 6] = totalnontax;

                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 7], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 7]].Font.Size = 14;
                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 7], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 7]].Font.Bold = true;
                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 7], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 7]].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Blue);
                    excel.Cells[dgvSALEREPORT.Rows.Count + 9, 7] = totaltax;


                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 8], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 8]].Font.Size = 14;
                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 8], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 8]].Font.Bold = true;
                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 8], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 8]].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Blue);
                    excel.Cells[dgvSALEREPORT.Rows.Count + 9, 8] = totalcgst;

                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 9], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 9]].Font.Size = 14;
                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 9], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 9]].Font.Bold = true;
                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 9], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 9]].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Blue);
                    excel.Cells[dgvSALEREPORT.Rows.Count + 9, 9] = totalsgst;

                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 10], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 10]].Font.Size = 14;
                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 10], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 10]].Font.Bold = true;
                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 10], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 10]].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Blue);
                    excel.Cells[dgvSALEREPORT.Rows.Count + 9, 10] = totaligst;

                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 11], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 11]].Font.Size = 14;
                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 11], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 11]].Font.Bold = true;
                    excel.Range[excel.Cells[dgvSALEREPORT.Rows.Count + 9, 11], excel.Cells[dgvSALEREPORT.Rows.Count + 9, 11]].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Blue);
                    // Gross total closes the row in column K, under the last amount column.
                    excel.Cells[dgvSALEREPORT.Rows.Count + 9, 11] = grosstotal;

                    

                    // Runs after all values are in place so widths fit the final contents. Excel's
                    // AutoFit does not size columns from merged cells, so the title rows do not
                    // widen columns A to K.
                    excel.Columns.AutoFit();

                    // Excel is made visible last so the user does not see it being filled; if an
                    // exception is raised earlier, the instance is closed unshown.
                    excel.Visible = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a bad date or a null cell, closes Excel without saving
                // and is reported by its message.
                if (excel != null)
                {
                    // Turning alerts off stops Quit from asking whether to save the partly filled
                    // workbook.
                    excel.DisplayAlerts = false;
                    excel.Quit();
                }
                // The message appears only after any Excel instance has been closed.
                MessageBox.Show((ex.Message));
            }
        }     

    }
}
