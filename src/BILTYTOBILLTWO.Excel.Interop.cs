/*
 * Exports the rows of the bill grid dgvBILL into a new Excel workbook through COM interop and then
 * shows it to the user. The sheet gets a five-line title block merged across columns A to AG, a
 * bold header row, one data row per grid row, and a boxed totals row taken from the form's total
 * text boxes. Grid column k always lands in sheet column k+1, so header, data and hidden-column
 * indices are all offset by one from the grid. The shared connection con is closed when the export
 * ends, whether it fails or not.
 */
using System;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYTOBILLTWO : Form
    {


        /// <summary>
        /// Builds the whole sheet on the active sheet of a fresh Excel instance and makes the
        /// instance visible only at the end. Reads dgvBILL, several form text boxes, cmbFIRM,
        /// dateBill and the class fields gstinno and gettotdiesel, and writes nothing back to the
        /// form.
        /// </summary>
        private void GENERATEXCELUSINGINTEROP()
        {
            try
            {
                // With an empty grid no Excel instance is created and nothing is shown, but the
                // finally block still closes con.
                if (dgvBILL.Rows.Count > 0)
                {
                    //LETS CREATE AN EXCEL
                    Excel.Application excelAppLICENSE = new Excel.Application();
                    // The new workbook becomes the active one, and every later Cells, Range and
                    // Columns call on the application object targets its active sheet.
                    excelAppLICENSE.Application.Workbooks.Add(Type.Missing);

                    // Row 1 is merged across columns 1 to 33 (A to AG) but given no value, so it
                    // stays as a blank band above the titles.
                    excelAppLICENSE.Range[excelAppLICENSE.Cells[1, 1], excelAppLICENSE.Cells[1, 33]].Merge(Type.Missing);
                    // Rows 2 to 6 each become one merged, centred title line spanning the same 33
                    // columns as the header row; font size steps down from 18 to 16 to 14.
                    excelAppLICENSE.Range["A2", "AG2"].Merge(Type.Missing);
                    excelAppLICENSE.Range["A2", "AG2"].Cells.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    excelAppLICENSE.Range["A2", "AG2"].Font.Name = "Calibri";
                    excelAppLICENSE.Range["A2", "AG2"].Font.Size = 18;
                    excelAppLICENSE.Range["A2", "AG2"].Font.Bold = true;
                    excelAppLICENSE.Range["A2", "AG2"].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Black);
                    excelAppLICENSE.Range["A2", "AG2"].Value = cmbFIRM.Text.Trim();
                    excelAppLICENSE.Range["A3", "AG3"].Merge(Type.Missing);
                    excelAppLICENSE.Range["A3", "AG3"].Cells.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    excelAppLICENSE.Range["A3", "AG3"].Font.Name = "Calibri";
                    excelAppLICENSE.Range["A3", "AG3"].Font.Size = 16;
                    excelAppLICENSE.Range["A3", "AG3"].Font.Bold = true;
                    excelAppLICENSE.Range["A3", "AG3"].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Blue);
                    excelAppLICENSE.Range["A3", "AG3"].Value = "OUTWARD BILL";
                    excelAppLICENSE.Range["A4", "AG4"].Merge(Type.Missing);
                    excelAppLICENSE.Range["A4", "AG4"].Cells.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    excelAppLICENSE.Range["A4", "AG4"].Font.Name = "Calibri";
                    excelAppLICENSE.Range["A4", "AG4"].Font.Size = 14;
                    excelAppLICENSE.Range["A4", "AG4"].Font.Bold = true;
                    excelAppLICENSE.Range["A4", "AG4"].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Crimson);
                    // gstinno is a class field, so it must be filled before this method runs or
                    // row 4 is written from whatever it holds.
                    excelAppLICENSE.Range["A4", "AG4"].Value = gstinno;
                    excelAppLICENSE.Range["A5", "AG5"].Merge(Type.Missing);
                    excelAppLICENSE.Range["A5", "AG5"].Cells.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    excelAppLICENSE.Range["A5", "AG5"].Font.Name = "Calibri";
                    excelAppLICENSE.Range["A5", "AG5"].Font.Size = 14;
                    excelAppLICENSE.Range["A5", "AG5"].Font.Bold = true;
                    excelAppLICENSE.Range["A5", "AG5"].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Black);
                    // For example, an ID of C01 and a name of ABC TRADERS give "BILL TO : C01 ->
                    // ABC TRADERS".
                    excelAppLICENSE.Range["A5", "AG5"].Value = "BILL TO : " + txtBILLTOID.Text.Trim() + " -> " + txtBILLTONAME.Text.Trim();
                    excelAppLICENSE.Range["A6", "AG6"].Merge(Type.Missing);
                    excelAppLICENSE.Range["A6", "AG6"].Cells.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    excelAppLICENSE.Range["A6", "AG6"].Font.Name = "Calibri";
                    excelAppLICENSE.Range["A6", "AG6"].Font.Size = 14;
                    excelAppLICENSE.Range["A6", "AG6"].Font.Bold = true;
                    excelAppLICENSE.Range["A6", "AG6"].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Black);
                    excelAppLICENSE.Range["A6", "AG6"].Value = "INVOICE No. & DATE : " + txtINVOICENO.Text.Trim() + " -> " + dateBill.Text.Trim();
                    //HIDE THIS SERIAL NUMBER HEADER TEXT

                    Microsoft.Office.Interop.Excel.Range SERIALNO = excelAppLICENSE.Columns[1, Type.Missing];
                    // Hiding sheet columns 1, 2, 28, 29 and 30 hides grid columns 0, 1, 27, 28 and
                    // 29 because of the one-column offset; the data loop never writes grid columns
                    // 0 and 1, so sheet columns 1 and 2 stay empty anyway.
                    SERIALNO.Hidden = true;
                    //HIDE THEM

                    Microsoft.Office.Interop.Excel.Range CUSTUMERID = excelAppLICENSE.Columns[2, Type.Missing];
                    CUSTUMERID.Hidden = true;
                    //HIDE THEM


                    Microsoft.Office.Interop.Excel.Range VENDORID = excelAppLICENSE.Columns[28, Type.Missing];
                    VENDORID.Hidden = true;
                    //HIDE THEM

                    Microsoft.Office.Interop.Excel.Range IFGATESCANCELLED = excelAppLICENSE.Columns[29, Type.Missing];
                    IFGATESCANCELLED.Hidden = true;
                    //HIDE THEM

                    Microsoft.Office.Interop.Excel.Range VIDLRYGATEENTRY = excelAppLICENSE.Columns[30, Type.Missing];
                    VIDLRYGATEENTRY.Hidden = true;
                    //HIDE THEM

                    for (int j = 3; j < dgvBILL.Columns.Count + 1; j++)
                    {
                        // Header row 8: sheet column j gets the header of grid column j-1. The two
                        // index sets together cover 3 to 33, so a grid with more than 33 columns
                        // gets no header past column 33. Column 29 is in both sets, so it is
                        // written twice and keeps the right alignment set here.
                        if (j == 12 || j == 13 || j == 14 || j == 15 || j == 17 || j == 18 || j == 19 || j == 20 || j == 21 || j == 22 || j == 23 || j == 24 || j == 25 || j == 26 || j == 27 || j == 28 || j == 29 || j == 32)
                        {
                            // Right alignment is applied to the columns whose data is written as
                            // numbers or amounts below.
                            excelAppLICENSE.Range[excelAppLICENSE.Cells[8, j], excelAppLICENSE.Cells[8, j]].Cells.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                            excelAppLICENSE.Range[excelAppLICENSE.Cells[8, j], excelAppLICENSE.Cells[8, j]].Font.Name = "Calibri";
                            excelAppLICENSE.Range[excelAppLICENSE.Cells[8, j], excelAppLICENSE.Cells[8, j]].Font.Size = 12;
                            excelAppLICENSE.Range[excelAppLICENSE.Cells[8, j], excelAppLICENSE.Cells[8, j]].Font.Bold = true;
                            excelAppLICENSE.Cells[8, j] = dgvBILL.Columns[j - 1].HeaderText;

                        }
                        if (j == 3 || j == 4 || j == 5 || j == 6 || j == 7 || j == 8 || j == 9 || j == 10 || j == 11 || j == 16 || j == 29 || j == 30 || j == 31 || j == 33)
                        {
                            excelAppLICENSE.Range[excelAppLICENSE.Cells[8, j], excelAppLICENSE.Cells[8, j]].Font.Name = "Calibri";
                            excelAppLICENSE.Range[excelAppLICENSE.Cells[8, j], excelAppLICENSE.Cells[8, j]].Font.Size = 12;
                            excelAppLICENSE.Range[excelAppLICENSE.Cells[8, j], excelAppLICENSE.Cells[8, j]].Font.Bold = true;
                            excelAppLICENSE.Cells[8, j] = dgvBILL.Columns[j - 1].HeaderText;
                        }
                    }

                    // Data starts at sheet row 9, leaving row 7 empty between the title block and
                    // the header row; grid row i goes to sheet row i+9.
                    for (int i = 0; i < dgvBILL.Rows.Count; i++)
                    {
                        // j starts at 2, so grid columns 0 and 1 are never exported; each grid
                        // column j is written to sheet column j+1, matching the header loop.
                        for (int j = 2; j < dgvBILL.Columns.Count; j++)
                        {
                            if (j == 2)
                            {
                                // The text format is set before the value is written so Excel
                                // stores it as typed, for example keeping leading zeros in "007"
                                // instead of turning it into 7.
                                excelAppLICENSE.Cells[i + 9, j + 1].NumberFormat = "@";
                                String str = dgvBILL.Rows[i].Cells[j].FormattedValue.ToString();
                                excelAppLICENSE.Cells[i + 9, j + 1] = str;
                                // A cell is filled yellow only when the whole grid row's default
                                // back colour is yellow; any other row colour becomes a white
                                // fill.
                                excelAppLICENSE.Cells[i + 9, j + 1].Interior.Color = dgvBILL.Rows[i].DefaultCellStyle.BackColor == Color.Yellow ? System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Yellow) : System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.White);
                            }
                            if (j == 3)
                            {
                                // The displayed value is parsed with Convert.ToDateTime under the
                                // current culture and rewritten as day/month/year, so 2024-03-05
                                // becomes "05/03/2024"; a value that does not parse throws and the
                                // workbook is never shown.
                                excelAppLICENSE.Cells[i + 9, j + 1] = Convert.ToDateTime(dgvBILL.Rows[i].Cells[j].FormattedValue.ToString()).ToString("dd/MM/yyyy");
                                excelAppLICENSE.Cells[i + 9, j + 1].Interior.Color = dgvBILL.Rows[i].DefaultCellStyle.BackColor == Color.Yellow ? System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Yellow) : System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.White);
                            }
                            // These columns get a two-decimal format before the value is written.
                            // Value.ToString() throws on a cell whose Value is null, which ends
                            // the export through the general catch.
                            if (j == 11 || j == 12 || j == 13 || j == 14 || j == 16 || j == 17 || j == 18 || j == 19 || j == 20 || j == 21 || j == 22 || j == 23 || j == 24 || j == 25 || j == 26 || j == 27 || j == 28 || j == 31)
                            {
                                excelAppLICENSE.Range[excelAppLICENSE.Cells[i + 9, j + 1], excelAppLICENSE.Cells[i + 9, j + 1]].NumberFormat = "0.00";
                                excelAppLICENSE.Cells[i + 9, j + 1] = dgvBILL.Rows[i].Cells[j].Value.ToString();
                                excelAppLICENSE.Cells[i + 9, j + 1].Interior.Color = dgvBILL.Rows[i].DefaultCellStyle.BackColor == Color.Yellow ? System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Yellow) : System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.White);
                            }

                            // Column 16 is in this set and the numeric set, so it is written twice
                            // with the same text and keeps the 0.00 format from the earlier
                            // branch.
                            if (j == 4 || j == 5 || j == 6 || j == 7 || j == 8 || j == 9 || j == 10 || j == 15 || j == 16 || j == 29 || j == 30 || j == 32)
                            {
                                excelAppLICENSE.Cells[i + 9, j + 1] = dgvBILL.Rows[i].Cells[j].Value.ToString();
                                excelAppLICENSE.Cells[i + 9, j + 1].Interior.Color = dgvBILL.Rows[i].DefaultCellStyle.BackColor == Color.Yellow ? System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Yellow) : System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.White);
                            }
                        }
                    }


                    // The totals row sits one row below the last data row: with 5 grid rows data
                    // fills rows 9 to 13, row 14 stays blank and totals go in row 15, boxed with a
                    // thick border across columns 1 to 33.
                    excelAppLICENSE.Range[excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 1], excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 33]].BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThick, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic);
                    excelAppLICENSE.Range[excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 10], excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 10]].Font.Size = 14;
                    excelAppLICENSE.Range[excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 10], excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 10]].Font.Bold = true;
                    // The label sits in column 10, which holds grid column 9.
                    excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 10] = "TOTAL";
                    //QTY
                    excelAppLICENSE.Range[excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 14], excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 14]].Font.Size = 14;
                    excelAppLICENSE.Range[excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 14], excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 14]].Font.Bold = true;
                    excelAppLICENSE.Range[excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 14], excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 14]].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Blue);
                    //SET THE QTY 
                    excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 14] = txtTOTQTY.Text.Trim();
                    excelAppLICENSE.Range[excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 18], excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 18]].Font.Size = 14;
                    excelAppLICENSE.Range[excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 18], excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 18]].Font.Bold = true;
                    excelAppLICENSE.Range[excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 18], excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 18]].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Blue);
                    excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 18] = txtTOTDISCOUNT.Text.Trim();
                    excelAppLICENSE.Range[excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 19], excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 19]].Font.Size = 14;
                    excelAppLICENSE.Range[excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 19], excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 19]].Font.Bold = true;
                    excelAppLICENSE.Range[excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 19], excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 19]].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Blue);
                    // Column 19 gets the taxable plus non-taxable amounts, for example 1000.5 and
                    // 200 give "1200.50". Convert.ToDecimal throws a FormatException on empty or
                    // non-numeric text, which stops the export before the sheet is shown.
                    excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 19] = (Convert.ToDecimal(txtTAXAMT.Text.Trim()) + Convert.ToDecimal(txtNONTAXAMT.Text.Trim())).ToString("0.00");

                    excelAppLICENSE.Range[excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 20], excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 20]].Font.Size = 14;
                    excelAppLICENSE.Range[excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 20], excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 20]].Font.Bold = true;
                    excelAppLICENSE.Range[excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 20], excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 20]].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Blue);
                    // Column 20 gets the sum of SGST, CGST and IGST formatted to two decimals,
                    // with the same parse failure on empty or non-numeric text as the line above.
                    excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 20] = (Convert.ToDecimal(txtSGST.Text.Trim()) + Convert.ToDecimal(txtCGST.Text.Trim()) + Convert.ToDecimal(txtIGST.Text.Trim())).ToString("0.00");
                    excelAppLICENSE.Range[excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 21], excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 21]].Font.Size = 14;
                    excelAppLICENSE.Range[excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 21], excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 21]].Font.Bold = true;
                    excelAppLICENSE.Range[excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 21], excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 21]].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Blue);
                    excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 21] = txtTAXAMT.Text.Trim();
                    excelAppLICENSE.Range[excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 22], excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 22]].Font.Size = 14;
                    excelAppLICENSE.Range[excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 22], excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 22]].Font.Bold = true;
                    excelAppLICENSE.Range[excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 22], excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 22]].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Blue);
                    excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 22] = txtNONTAXAMT.Text.Trim();


                    excelAppLICENSE.Range[excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 25], excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 25]].Font.Size = 14;
                    excelAppLICENSE.Range[excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 25], excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 25]].Font.Bold = true;
                    excelAppLICENSE.Range[excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 25], excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 25]].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Blue);
                    excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 25] = txtSGST.Text.Trim();

                    excelAppLICENSE.Range[excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 27], excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 27]].Font.Size = 14;
                    excelAppLICENSE.Range[excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 27], excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 27]].Font.Bold = true;
                    excelAppLICENSE.Range[excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 27], excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 27]].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Blue);
                    excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 27] = txtCGST.Text.Trim();
                    excelAppLICENSE.Range[excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 32], excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 32]].Font.Size = 14;
                    excelAppLICENSE.Range[excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 32], excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 32]].Font.Bold = true;
                    excelAppLICENSE.Range[excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 32], excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 32]].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Blue);
                    // gettotdiesel is a class field written as it stands, with no formatting
                    // applied here.
                    excelAppLICENSE.Cells[dgvBILL.Rows.Count + 10, 32] = gettotdiesel;

                    // AutoFit runs after every value is written so column widths match the final
                    // contents, including the totals row.
                    excelAppLICENSE.Columns.AutoFit();
                    // The workbook is only shown once everything is written. Any exception before
                    // this line leaves the Excel instance running but not visible, and the error
                    // is shown.
                    excelAppLICENSE.Visible = true;
                }
            }
            catch (SqlException)
            {
            }
            catch (Exception ex)
            {
                // Any non-SQL error, such as a failed date or decimal parse, is reported in a
                // message box titled "Export"; a SqlException is caught above and produces no
                // message.
                MessageBox.Show(ex.Message, "Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every path, including the empty-grid path and both catch blocks, so con
                // is closed whenever this method returns.
                con.Close();
            }
        }


    }
}
