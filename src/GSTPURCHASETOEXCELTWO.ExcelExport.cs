/*
 * Exports the purchase report grid on this form to a new Excel workbook through Office interop,
 * laid out as a titled GST input tax sheet. The click handler writes five merged title rows from
 * the firm, supplier, GSTIN and month/year values, copies the grid's header texts into row 8 and
 * its cell values from row 9 down, then adds a totals row filled from the form's running total
 * fields. Every write goes through the application's active sheet, so nothing can be written until
 * the workbook is added. Excel is left open and visible for the user rather than saving a file,
 * and any error ends up in a message box.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class GSTPURCHASETOEXCELTWO : Form
    {
        private void btnEXPORTTOEXCEL_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty grid skips the export completely: no Excel instance is started and no
                // message is shown.
                if (dgvPURCHASEREPORT.Rows.Count > 0)
                {
                    // Starts a new Excel process, and every later excel.Cells or get_Range call
                    // targets the active sheet of the workbook added just below.
                    var excel = new Microsoft.Office.Interop.Excel.Application();
                    // The inner catch exists only to reveal Excel before the error is passed on to
                    // the outer handler.
                    try
                    {
                    excel.Application.Workbooks.Add(Type.Missing);
                    // Title rows 2 to 6 are each merged across A to O, the fifteen columns the
                    // header and totals rows use, and then centred; rows 1 and 7 stay blank as
                    // spacing.
                    excel.get_Range("A2", "O2").Merge(Type.Missing);
                    excel.get_Range("A2", "O2").Cells.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    excel.get_Range("A2", "O2").Font.Name = "Calibri";
                    excel.get_Range("A2", "O2").Font.Size = 18;
                    excel.get_Range("A2", "O2").Font.Bold = true;
                    excel.get_Range("A2", "O2").Font.Color = ColorTranslator.ToOle(Color.Black);

                    // The value is written after the merge, so the text fills the whole merged
                    // block.
                    excel.get_Range("A2", "O2").Value = cmbFIRM.Text.Trim();

                    excel.get_Range("A3", "O3").Merge(Type.Missing);
                    excel.get_Range("A3", "O3").Cells.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    excel.get_Range("A3", "O3").Font.Name = "Calibri";
                    excel.get_Range("A3", "O3").Font.Size = 16;
                    excel.get_Range("A3", "O3").Font.Bold = true;
                    excel.get_Range("A3", "O3").Font.Color = ColorTranslator.ToOle(Color.Blue);
                    excel.get_Range("A3", "O3").Value = txtSUPPLIERNAME.Text.Trim();

                    excel.get_Range("A4", "O4").Merge(Type.Missing);
                    excel.get_Range("A4", "O4").Cells.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    excel.get_Range("A4", "O4").Font.Name = "Calibri";
                    excel.get_Range("A4", "O4").Font.Size = 14;
                    excel.get_Range("A4", "O4").Font.Bold = true;
                    excel.get_Range("A4", "O4").Font.Color = ColorTranslator.ToOle(Color.Crimson);
                    excel.get_Range("A4", "O4").Value = "GST INPUT TAX REPORT";

                    excel.get_Range("A5", "O5").Merge(Type.Missing);
                    excel.get_Range("A5", "O5").Cells.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    excel.get_Range("A5", "O5").Font.Name = "Calibri";
                    excel.get_Range("A5", "O5").Font.Size = 14;
                    excel.get_Range("A5", "O5").Font.Bold = true;
                    excel.get_Range("A5", "O5").Font.Color = ColorTranslator.ToOle(Color.Black);
                    // String concatenation turns a null gstinno into an empty string, so the row
                    // still reads "GSTIN - " and nothing after it.
                    excel.get_Range("A5", "O5").Value = "GSTIN - " + gstinno;

                    excel.get_Range("A6", "O6").Merge(Type.Missing);
                    excel.get_Range("A6", "O6").Cells.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    excel.get_Range("A6", "O6").Font.Name = "Calibri";
                    excel.get_Range("A6", "O6").Font.Size = 14;
                    excel.get_Range("A6", "O6").Font.Bold = true;
                    excel.get_Range("A6", "O6").Font.Color = ColorTranslator.ToOle(Color.Black);
                    excel.get_Range("A6", "O6").Value = "MONTH : " + cmbMonth.Text.Trim() + " " + cmbYear.Text.Trim();
                    // i is the 1-based Excel column and i - 1 the grid column, so with 15 grid
                    // columns the headers fill A to O of row 8.
                    for (int i = 1; i < dgvPURCHASEREPORT.Columns.Count + 1; i++)
                    {
                        // Columns F to O are right aligned so their headers line up with the
                        // numeric amounts below them; both branches apply the same bold 12 point
                        // Calibri font.
                        if (i == 6 || i == 7 || i == 8 || i == 9 || i == 10 || i == 11 || i == 12 || i == 13 || i == 14 || i == 15)
                        {
                            excel.get_Range(excel.Cells[8, i], excel.Cells[8, i]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                            excel.get_Range(excel.Cells[8, i], excel.Cells[8, i]).Font.Name = "Calibri";
                            excel.get_Range(excel.Cells[8, i], excel.Cells[8, i]).Font.Size = 12;
                            excel.get_Range(excel.Cells[8, i], excel.Cells[8, i]).Font.Bold = true;
                            excel.Cells[8, i] = dgvPURCHASEREPORT.Columns[i - 1].HeaderText;
                        }
                        else
                        {
                            excel.get_Range(excel.Cells[8, i], excel.Cells[8, i]).Font.Name = "Calibri";
                            excel.get_Range(excel.Cells[8, i], excel.Cells[8, i]).Font.Size = 12;
                            excel.get_Range(excel.Cells[8, i], excel.Cells[8, i]).Font.Bold = true;
                            excel.Cells[8, i] = dgvPURCHASEREPORT.Columns[i - 1].HeaderText;
                        }
                    }

                    // Grid row i goes to sheet row i + 9 and grid column j to sheet column j + 1,
                    // so the data starts directly under the header; with 3 grid rows the data
                    // fills rows 9, 10 and 11.
                    for (int i = 0; i < dgvPURCHASEREPORT.Rows.Count; i++)
                    {
                        for (int j = 0; j < dgvPURCHASEREPORT.Columns.Count; j++)
                        {
                            if (j == 3)
                            {
                                // Column D is set to text format before the value is written, so
                                // Excel keeps the displayed string as typed instead of converting
                                // it to a number or date and dropping leading zeros.
                                excel.get_Range(excel.Cells[i + 9, j + 1], excel.Cells[i + 9, j + 1]).NumberFormat = "@";
                                string value = dgvPURCHASEREPORT.Rows[i].Cells[j].FormattedValue.ToString();
                                excel.Cells[i + 9, j + 1] = value;
                            }
                            else if (j == 4)
                            {
                                // Column E is written as a real DateTime so Excel treats it as a
                                // date, and the format applied afterwards shows it as
                                // day/month/year; a DBNull cell makes Convert.ToDateTime throw,
                                // which stops the export.
                                DateTime value = Convert.ToDateTime(dgvPURCHASEREPORT.Rows[i].Cells[j].Value);
                                excel.Cells[i + 9, j + 1] = value;
                                excel.get_Range(excel.Cells[i + 9, j + 1], excel.Cells[i + 9, j + 1]).NumberFormat = "dd/MM/yyyy";
                            }
                            else if(j == 5 || j == 6 || j == 7 || j == 8 || j == 9 || j == 10 || j == 11 || j == 12 || j == 13 || j == 14 || j == 15)
                            {
                                // From column F onward the two-decimal format is set before the
                                // value goes in as its string form; a null cell Value throws on
                                // ToString, and the export stops with the partly filled sheet
                                // shown.
                                excel.get_Range(excel.Cells[i + 9, j + 1], excel.Cells[i + 9, j + 1]).NumberFormat = "0.00";
                                excel.Cells[i + 9, j + 1] = dgvPURCHASEREPORT.Rows[i].Cells[j].Value.ToString();
                            }
                            else
                            {
                                // Columns A to C are copied as plain strings and fail the same way
                                // on a null cell Value.
                                excel.Cells[i + 9, j + 1] = dgvPURCHASEREPORT.Rows[i].Cells[j].Value.ToString();
                            }
                        }
                    }
                    // The totals row is Rows.Count + 10, leaving one blank row after the last data
                    // row at Rows.Count + 8; with 3 grid rows the data ends on row 11, row 12 is
                    // blank and the totals sit on row 13, boxed by a thick border across A to O.
                    excel.get_Range(excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 1], excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 15]).BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThick, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic);


                    // The "TOTAL" label goes in column E, under the dates.
                    excel.get_Range(excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 5], excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 5]).Font.Size = 14;
                    excel.get_Range(excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 5], excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 5]).Font.Bold = true;
                    excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 5] = "TOTAL";

                    excel.get_Range(excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 6], excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 6]).Font.Size = 14;
                    excel.get_Range(excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 6], excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 6]).Font.Bold = true;
                    excel.get_Range(excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 6], excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 6]).Font.Color = ColorTranslator.ToOle(Color.Blue);
                    // Totals come from form fields, not sums of the sheet, so they match the rows
                    // above only when those fields were computed from the same grid rows; they
                    // land in F, G, I, K, M, N and O, and H, J and L stay empty.
                    excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 6] = totalnontaxamt;

                    excel.get_Range(excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 7], excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 7]).Font.Size = 14;
                    excel.get_Range(excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 7], excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 7]).Font.Bold = true;
                    excel.get_Range(excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 7], excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 7]).Font.Color = ColorTranslator.ToOle(Color.Blue);
                    excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 7] = totaltaxamt;

                    excel.get_Range(excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 9], excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 8]).Font.Size = 14;
                    excel.get_Range(excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 9], excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 8]).Font.Bold = true;
                    excel.get_Range(excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 9], excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 8]).Font.Color = ColorTranslator.ToOle(Color.Blue);
                    excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 9] = totalcgst;

                    excel.get_Range(excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 11], excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 9]).Font.Size = 14;
                    excel.get_Range(excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 11], excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 9]).Font.Bold = true;
                    excel.get_Range(excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 11], excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 9]).Font.Color = ColorTranslator.ToOle(Color.Blue);
                    excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 11] = totalsgst;

                    excel.get_Range(excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 13], excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 9]).Font.Size = 14;
                    excel.get_Range(excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 13], excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 9]).Font.Bold = true;
                    excel.get_Range(excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 13], excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 9]).Font.Color = ColorTranslator.ToOle(Color.Blue);
                    excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 13] = totaligst;

                    excel.get_Range(excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 14], excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 10]).Font.Size = 14;
                    excel.get_Range(excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 14], excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 10]).Font.Bold = true;
                    excel.get_Range(excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 14], excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 10]).Font.Color = ColorTranslator.ToOle(Color.Blue);
                    excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 14] = totalgst;

                    excel.get_Range(excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 15], excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 10]).Font.Size = 14;
                    excel.get_Range(excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 15], excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 10]).Font.Bold = true;
                    excel.get_Range(excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 15], excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 10]).Font.Color = ColorTranslator.ToOle(Color.Blue);
                    excel.Cells[dgvPURCHASEREPORT.Rows.Count + 10, 15] = grosstotal;

                    // AutoFit runs after every value, including the totals, is in place so the
                    // column widths cover all of them.
                    excel.Columns.AutoFit();
                    // Excel is shown only once the sheet is complete, and the workbook stays
                    // unsaved for the user to keep or discard.
                    excel.Visible = true;
                    }
                    catch
                    {
                        // On a failure partway through, Excel is still made visible with whatever
                        // was written, so the process is not left running unseen.
                        excel.Visible = true;
                        // The rethrow keeps the original exception so the outer catch can report
                        // it.
                        throw;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message reaches the user, and any Excel instance already
                // shown stays open.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
