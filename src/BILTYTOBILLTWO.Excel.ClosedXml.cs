/*
 * Exports the bill grid of this form to an Excel workbook through ClosedXML, and also holds the
 * form's operational-log call and its Dispose override. The export copies dgvBILL into a DataTable
 * and writes a centred title block on rows 2 to 6 and column headers on row 8. It then writes one
 * sheet row per grid row from row 9, an extra vehicle-provider column filled by one SQL query per
 * row, and a totals row taken from the form's summary text boxes. Along the way it reads form
 * fields such as con, session, gstinno and gettotdiesel, and overwrites da and dsVEHPROVIDERNAME.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Linq;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYTOBILLTWO:Form
    {
        /// <summary>
        /// Sheet column numbers are grid column index plus one throughout: grid column i lands in
        /// sheet column i + 1, so the header loop's j and the data loop's i + 1 address the same
        /// sheet columns.
        /// </summary>
        private void GENERATEXCELUSINGCLOSEDXML(DataGridView dgv, string filePath)
        {
            // Any exception in here, including a null cell value or an unparsable date or amount,
            // ends the export with no file and shows the error message.
            try
            {
                // Nothing is written and no file is created when the bill grid has no rows. The
                // check and the DataTable read dgvBILL, while header texts, cell values and row
                // colours come from the dgv argument.
                if (dgvBILL.Rows.Count > 0)
                {
                    DataTable dt = new DataTable();

                    // The DataTable gets one column per grid column, named by header text, so
                    // dt.Columns.Count + 1 below is the first sheet column past the copied grid.
                    foreach (DataGridViewColumn col in dgvBILL.Columns)
                    {
                        dt.Columns.Add(col.HeaderText);
                    }
                    foreach (DataGridViewRow dr1 in dgvBILL.Rows)
                    {
                        DataRow dr = dt.NewRow();
                        for (int i = 0; i < dgvBILL.Columns.Count; i++)
                        {
                            // Cells are copied by position. After this the DataTable is used only
                            // for its row and column counts and for the trip id read from position
                            // 29 in the provider lookup.
                            dr[i] = dr1.Cells[i].Value;
                        }
                        dt.Rows.Add(dr);

                    }
                    string vehproviadername = "Vehicle Provider";
                    using (ClosedXML.Excel.XLWorkbook wb = new ClosedXML.Excel.XLWorkbook())
                    {
                        var ws = wb.Worksheets.Add("BILLBILTY");
                        // Row 1 is merged across A to AG, the 33 columns the layout uses, and left
                        // empty above the titles.
                        ws.Range(1, 1, 1, 33).Merge();
                        // Rows 2 to 6 repeat one merge, centre and bold pattern: firm name, a
                        // fixed heading, gstinno, the bill-to id and name, then the invoice number
                        // with the bill date text. Font sizes step down from 18 to 14.
                        ws.Range("A2", "AG2").Merge();
                        ws.Range("A2", "AG2").Style.Alignment.Horizontal = ClosedXML.Excel.XLAlignmentHorizontalValues.Center;
                        ws.Range("A2", "AG2").Style.Font.SetFontName("Calibri");
                        ws.Range("A2", "AG2").Style.Font.SetFontSize(18);
                        ws.Range("A2", "AG2").Style.Font.SetBold();
                        ws.Range("A2", "AG2").Style.Font.SetFontColor(ClosedXML.Excel.XLColor.Black);
                        ws.Range("A2", "AG2").Value = cmbFIRM.Text.Trim();
                        ws.Range("A3", "AG3").Merge();
                        ws.Range("A3", "AG3").Style.Alignment.Horizontal = ClosedXML.Excel.XLAlignmentHorizontalValues.Center;
                        ws.Range("A3", "AG3").Style.Font.SetFontName("Calibri");
                        ws.Range("A3", "AG3").Style.Font.SetFontSize(16);
                        ws.Range("A3", "AG3").Style.Font.SetBold();
                        ws.Range("A3", "AG3").Style.Font.SetFontColor(ClosedXML.Excel.XLColor.Blue);
                        ws.Range("A3", "AG3").Value = "OUTWARD BILL";
                        ws.Range("A4", "AG4").Merge();
                        ws.Range("A4", "AG4").Style.Alignment.Horizontal = ClosedXML.Excel.XLAlignmentHorizontalValues.Center;
                        ws.Range("A4", "AG4").Style.Font.SetFontName("Calibri");
                        ws.Range("A4", "AG4").Style.Font.SetFontSize(14);
                        ws.Range("A4", "AG4").Style.Font.SetBold();
                        ws.Range("A4", "AG4").Style.Font.SetFontColor(ClosedXML.Excel.XLColor.Crimson);
                        ws.Range("A4", "AG4").Value = gstinno;
                        ws.Range("A5", "AG5").Merge();
                        ws.Range("A5", "AG5").Style.Alignment.Horizontal = ClosedXML.Excel.XLAlignmentHorizontalValues.Center;
                        ws.Range("A5", "AG5").Style.Font.SetFontName("Calibri");
                        ws.Range("A5", "AG5").Style.Font.SetFontSize(14);
                        ws.Range("A5", "AG5").Style.Font.SetBold();
                        ws.Range("A5", "AG5").Style.Font.SetFontColor(ClosedXML.Excel.XLColor.Black);
                        ws.Range("A5", "AG5").Value = "BILL TO : " + txtBILLTOID.Text.Trim() + " -> " + txtBILLTONAME.Text.Trim();
                        ws.Range("A6", "AG6").Merge();
                        ws.Range("A6", "AG6").Style.Alignment.Horizontal = ClosedXML.Excel.XLAlignmentHorizontalValues.Center;
                        ws.Range("A6", "AG6").Style.Font.SetFontName("Calibri");
                        ws.Range("A6", "AG6").Style.Font.SetFontSize(14);
                        ws.Range("A6", "AG6").Style.Font.SetBold();
                        ws.Range("A6", "AG6").Style.Font.SetFontColor(ClosedXML.Excel.XLColor.Black);
                        ws.Range("A6", "AG6").Value = "INVOICE No. & DATE : " + txtINVOICENO.Text.Trim() + " -> " + dateBill.Text.Trim();
                        // Hides sheet columns A, B, AB, AC and AD, which are grid columns 0, 1,
                        // 27, 28 and 29. A and B stay empty because both loops start at grid
                        // column 2. AD still receives grid column 29, the same value used as TH_ID
                        // in the provider lookup.
                        ws.Column("A").Hide();
                        ws.Column("B").Hide();
                        ws.Column("AB").Hide();
                        ws.Column("AC").Hide();
                        ws.Column("AD").Hide();
                        // j is a sheet column, so the header text comes from grid column j - 1.
                        // Columns in the first list are amount columns and are right-aligned. A
                        // column in neither list, such as any past 33, gets no header. Column 29
                        // is in both lists and ends with the same text either way.
                        for (int j = 3; j < dt.Columns.Count + 1; j++)
                        {
                            if (j == 12 || j == 13 || j == 14 || j == 15 || j == 17 || j == 18 || j == 19 || j == 20 || j == 21 || j == 22 || j == 23 || j == 24 || j == 25 || j == 26 || j == 27 || j == 28 || j == 29 || j == 32)
                            {
                                ws.Cell(8, j).Style.Alignment.Horizontal = ClosedXML.Excel.XLAlignmentHorizontalValues.Right;
                                ws.Cell(8, j).Style.Font.SetFontName("Calibri");
                                ws.Cell(8, j).Style.Font.SetFontSize(12);
                                ws.Cell(8, j).Style.Font.SetBold();
                                ws.Cell(8, j).Value = dgv.Columns[j - 1].HeaderText;
                            }if(j==3|| j == 4 || j == 5 || j == 6 || j == 7 || j == 8 || j == 9 || j == 10 || j == 11 || j == 16 || j == 29 || j == 30 || j == 31 || j == 33)
                            {
                                ws.Cell(8, j).Style.Font.SetFontName("Calibri");
                                ws.Cell(8, j).Style.Font.SetFontSize(12);
                                ws.Cell(8, j).Style.Font.SetBold();
                                ws.Cell(8, j).Value = dgv.Columns[j - 1].HeaderText;
                            }
                        }
                        // The provider header sits one past the last grid column. With 33 grid
                        // columns that is sheet column 34, AH, outside the merged title width.
                        ws.Cell(8, dt.Columns.Count + 1).Style.Font.SetFontName("Calibri");
                        ws.Cell(8, dt.Columns.Count + 1).Style.Font.SetFontSize(12);
                        ws.Cell(8, dt.Columns.Count + 1).Style.Font.SetBold();
                        ws.Cell(8, dt.Columns.Count + 1).Value = vehproviadername;
                        // Runs one query per DataTable row, matching the trip id at position 29
                        // against bilty-type trip history rows for the current session. Only the
                        // first returned name is used, and no match writes an empty cell.
                        // DataTable row i goes to sheet row i + 9, the same row the data loop
                        // below gives the i-th grid row it writes.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            string vehprovider = "select TH_VehicleProviderName from PCSNP_TRIPHISTORY where TH_ID=@TH_ID and TH_Type='Bilty' and Session=@Session";
                            // Both da and dsVEHPROVIDERNAME are replaced on every pass, so after
                            // the export they hold only the last row's query and result.
                            da = new SqlDataAdapter(vehprovider, con);
                            da.SelectCommand.Parameters.AddWithValue("@TH_ID", dt.Rows[i][29].ToString());
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dsVEHPROVIDERNAME = new DataSet();
                            da.Fill(dsVEHPROVIDERNAME, "PCSNP_TRIPHISTORY");
                            if (dsVEHPROVIDERNAME.Tables["PCSNP_TRIPHISTORY"].Rows.Count > 0)
                            {
                                ws.Cell(i + 9, dt.Columns.Count + 1).Value = dsVEHPROVIDERNAME.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_VehicleProviderName"].ToString();
                                // A row whose default back colour is yellow stays yellow in the
                                // sheet. Any other colour, including an unset one, becomes white.
                                ws.Cell(i + 9, dt.Columns.Count + 1).Style.Fill.BackgroundColor = dgv.Rows[i].DefaultCellStyle.BackColor == Color.Yellow ? ClosedXML.Excel.XLColor.Yellow : ClosedXML.Excel.XLColor.White;
                            }
                            else
                            {
                                ws.Cell(i + 9, dt.Columns.Count + 1).Value = "";
                                ws.Cell(i + 9, dt.Columns.Count + 1).Style.Fill.BackgroundColor = dgv.Rows[i].DefaultCellStyle.BackColor == Color.Yellow ? ClosedXML.Excel.XLColor.Yellow : ClosedXML.Excel.XLColor.White;
                            }
                        }
                        // Data starts at sheet row 9, just below the header row. index advances
                        // only for real rows, so the grid's new-row placeholder takes no sheet
                        // row.
                        int index = 9;
                        foreach (DataGridViewRow row in dgv.Rows)
                        {
                            if (!row.IsNewRow)
                            {
                                // Grid columns from 2 on are written by kind: 2 and 10 as text
                                // cells with format @, 3 as a date, the amount list with a
                                // two-decimal format, and the last list as plain values. Grid
                                // columns in none of the lists are left blank.
                                for (int i = 2; i < dgv.Columns.Count; i++)
                                {
                                    if (i == 2 || i == 10)
                                    {
                                        ws.Cell(index, i + 1).Style.NumberFormat.Format = "@";
                                        ws.Cell(index, i + 1).Value = row.Cells[i].FormattedValue.ToString();
                                        ws.Cell(index, i + 1).Style.Fill.BackgroundColor = row.DefaultCellStyle.BackColor == Color.Yellow ? ClosedXML.Excel.XLColor.Yellow : ClosedXML.Excel.XLColor.White;
                                    }
                                    if (i == 3)
                                    {
                                        // The displayed text is parsed with Convert.ToDateTime
                                        // under the current culture and stored back as text in
                                        // day/month/year order, not as a date value.
                                        ws.Cell(index, i + 1).Value = Convert.ToDateTime(row.Cells[i].FormattedValue.ToString()).ToString("dd/MM/yyyy");
                                        ws.Cell(index, i + 1).Style.Fill.BackgroundColor = row.DefaultCellStyle.BackColor == Color.Yellow ? ClosedXML.Excel.XLColor.Yellow : ClosedXML.Excel.XLColor.White;
                                    }
                                    if (i == 11 || i == 12 || i == 13 || i == 14 || i == 16 || i == 17 || i == 18 || i == 19 || i == 20 || i == 21 || i == 22 || i == 23 || i == 24 || i == 25 || i == 26 || i == 27 || i == 28 || i == 31)
                                    {
                                        ws.Cell(index, i + 1).Style.NumberFormat.Format = "0.00";
                                        // Amounts come from the raw cell Value, not the displayed
                                        // text, and carry the 0.00 number format.
                                        ws.Cell(index, i + 1).Value = row.Cells[i].Value.ToString();
                                        ws.Cell(index, i + 1).Style.Fill.BackgroundColor = row.DefaultCellStyle.BackColor == Color.Yellow ? ClosedXML.Excel.XLColor.Yellow : ClosedXML.Excel.XLColor.White;
                                    }
                                    if (i == 4 || i == 5 || i == 6 || i == 7 || i == 8 || i == 9 || i == 15 || i == 16 || i == 29 || i == 30 || i == 32)
                                    {
                                        ws.Cell(index, i + 1).Value = row.Cells[i].Value.ToString();
                                        ws.Cell(index, i + 1).Style.Fill.BackgroundColor = row.DefaultCellStyle.BackColor == Color.Yellow ? ClosedXML.Excel.XLColor.Yellow : ClosedXML.Excel.XLColor.White;
                                    }
                                }
                                index++;
                            }
                        }
                        // The totals row is the bill grid's row count plus 10. With five rows and
                        // no new-row placeholder, data fills sheet rows 9 to 13, row 14 stays
                        // blank and totals go on row 15. Only the outer edge of A to AG on that
                        // row gets the thick black border.
                        var excelRange1 = ws.Range(dgvBILL.Rows.Count + 10, 1, dgvBILL.Rows.Count + 10, 33);
                        excelRange1.Style.Border.OutsideBorder = ClosedXML.Excel.XLBorderStyleValues.Thick;
                        excelRange1.Style.Border.OutsideBorderColor = ClosedXML.Excel.XLColor.Black;
                        ws.Range(dgvBILL.Rows.Count+ 10, 10, dgvBILL.Rows.Count + 10, 10).Style.Font.SetFontSize(14);
                        ws.Range(dgvBILL.Rows.Count+ 10, 10, dgvBILL.Rows.Count + 10, 10).Style.Font.SetBold();
                        // The label goes in column J, grid column 9, left of the first total.
                        ws.Cell(dgvBILL.Rows.Count + 10, 10).Value = "TOTAL";
                        ws.Range(dgvBILL.Rows.Count + 10, 14, dgvBILL.Rows.Count + 10, 14).Style.Font.SetFontSize(14);
                        ws.Range(dgvBILL.Rows.Count + 10, 14, dgvBILL.Rows.Count + 10, 14).Style.Font.SetBold();
                        ws.Range(dgvBILL.Rows.Count + 10, 14, dgvBILL.Rows.Count + 10, 14).Style.Font.SetFontColor(ClosedXML.Excel.XLColor.Blue);
                        // Each total is copied as trimmed text into the column of its matching
                        // amount: 14 gets txtTOTQTY, 18 txtTOTDISCOUNT, 21 txtTAXAMT, 22
                        // txtNONTAXAMT, 25 txtSGST, 27 txtCGST and 32 gettotdiesel.
                        ws.Cell(dgvBILL.Rows.Count + 10, 14).Value = txtTOTQTY.Text.Trim();
                        ws.Range(dgvBILL.Rows.Count + 10, 18, dgvBILL.Rows.Count + 10, 18).Style.Font.SetFontSize(14);
                        ws.Range(dgvBILL.Rows.Count + 10, 18, dgvBILL.Rows.Count + 10, 18).Style.Font.SetBold();
                        ws.Range(dgvBILL.Rows.Count + 10, 18, dgvBILL.Rows.Count + 10, 18).Style.Font.SetFontColor(ClosedXML.Excel.XLColor.Blue);
                        ws.Cell(dgvBILL.Rows.Count + 10, 18).Value = txtTOTDISCOUNT.Text.Trim();
                        ws.Range(dgvBILL.Rows.Count + 10, 19, dgvBILL.Rows.Count + 10, 19).Style.Font.SetFontSize(14);
                        ws.Range(dgvBILL.Rows.Count + 10, 19, dgvBILL.Rows.Count + 10, 19).Style.Font.SetBold();
                        ws.Range(dgvBILL.Rows.Count + 10, 19, dgvBILL.Rows.Count + 10, 19).Style.Font.SetFontColor(ClosedXML.Excel.XLColor.Blue);
                        // Column 19 holds the sum of the taxable and non-taxable boxes, so 1000.50
                        // and 200 give 1200.50.
                        ws.Cell(dgvBILL.Rows.Count + 10, 19).Value = (Convert.ToDecimal(txtTAXAMT.Text.Trim()) + Convert.ToDecimal(txtNONTAXAMT.Text.Trim())).ToString("0.00");
                        ws.Range(dgvBILL.Rows.Count + 10, 20, dgvBILL.Rows.Count + 10, 20).Style.Font.SetFontSize(14);
                        ws.Range(dgvBILL.Rows.Count + 10, 20, dgvBILL.Rows.Count + 10, 20).Style.Font.SetBold();
                        ws.Range(dgvBILL.Rows.Count + 10, 20, dgvBILL.Rows.Count + 10, 20).Style.Font.SetFontColor(ClosedXML.Excel.XLColor.Blue);
                        // Column 20 sums SGST, CGST and IGST, so all three boxes must parse as
                        // decimals even when one tax is zero; 90, 90 and 0 give 180.00.
                        ws.Cell(dgvBILL.Rows.Count + 10, 20).Value =(Convert.ToDecimal(txtSGST.Text.Trim())+Convert.ToDecimal(txtCGST.Text.Trim())+Convert.ToDecimal(txtIGST.Text.Trim())).ToString("0.00");
                        ws.Range(dgvBILL.Rows.Count + 10, 21, dgvBILL.Rows.Count + 10, 21).Style.Font.SetFontSize(14);
                        ws.Range(dgvBILL.Rows.Count + 10, 21, dgvBILL.Rows.Count + 10, 21).Style.Font.SetBold();
                        ws.Range(dgvBILL.Rows.Count + 10, 21, dgvBILL.Rows.Count + 10, 21).Style.Font.SetFontColor(ClosedXML.Excel.XLColor.Blue);
                        ws.Cell(dgvBILL.Rows.Count + 10, 21).Value = txtTAXAMT.Text.Trim();
                        ws.Range(dgvBILL.Rows.Count + 10, 22, dgvBILL.Rows.Count + 10, 22).Style.Font.SetFontSize(14);
                        ws.Range(dgvBILL.Rows.Count + 10, 22, dgvBILL.Rows.Count + 10, 22).Style.Font.SetBold();
                        ws.Range(dgvBILL.Rows.Count + 10, 22, dgvBILL.Rows.Count + 10, 22).Style.Font.SetFontColor(ClosedXML.Excel.XLColor.Blue);
                        ws.Cell(dgvBILL.Rows.Count + 10, 22).Value = txtNONTAXAMT.Text.Trim();
                        ws.Range(dgvBILL.Rows.Count + 10, 25, dgvBILL.Rows.Count + 10, 25).Style.Font.SetFontSize(14);
                        ws.Range(dgvBILL.Rows.Count + 10, 25, dgvBILL.Rows.Count + 10, 25).Style.Font.SetBold();
                        ws.Range(dgvBILL.Rows.Count + 10, 25, dgvBILL.Rows.Count + 10, 25).Style.Font.SetFontColor(ClosedXML.Excel.XLColor.Blue);
                        ws.Cell(dgvBILL.Rows.Count + 10, 25).Value = txtSGST.Text.Trim();
                        ws.Range(dgvBILL.Rows.Count + 10, 27, dgvBILL.Rows.Count + 10, 27).Style.Font.SetFontSize(14);
                        ws.Range(dgvBILL.Rows.Count + 10, 27, dgvBILL.Rows.Count + 10, 27).Style.Font.SetBold();
                        ws.Range(dgvBILL.Rows.Count + 10, 27, dgvBILL.Rows.Count + 10, 27).Style.Font.SetFontColor(ClosedXML.Excel.XLColor.Blue);
                        ws.Cell(dgvBILL.Rows.Count + 10, 27).Value = txtCGST.Text.Trim();
                        ws.Range(dgvBILL.Rows.Count + 10, 32, dgvBILL.Rows.Count + 10, 32).Style.Font.SetFontSize(14);
                        ws.Range(dgvBILL.Rows.Count + 10, 32, dgvBILL.Rows.Count + 10, 32).Style.Font.SetBold();
                        ws.Range(dgvBILL.Rows.Count + 10, 32, dgvBILL.Rows.Count + 10, 32).Style.Font.SetFontColor(ClosedXML.Excel.XLColor.Blue);
                        ws.Cell(dgvBILL.Rows.Count + 10, 32).Value = gettotdiesel;
                        // Column widths are fitted only once every value, including the provider
                        // column and the totals row, is in place.
                        ws.Columns().AdjustToContents();
                        // The file is written only at this point, so any exception earlier in the
                        // method leaves nothing at filePath.
                        wb.SaveAs(filePath);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Passes the current bill's figures to CLASS.OperationalLog.SaveOperationalLog, with the
        /// literal BILL first and operationaltype second. The arguments are positional: the invoice
        /// number appears twice, and two fixed 0.00 values and two empty strings sit between the
        /// tax figures and the firm name. Any change must keep this order.
        /// </summary>
        void CAPTUREOPERATIONALLOG(string operationaltype)
        {
            CLASS.OperationalLog.SaveOperationalLog
                                ("BILL", operationaltype, seriesprefix, txtINVOICENO.Text.Trim().ToString(),
                                txtINVOICENO.Text.Trim().ToString(),
                                userid, mname, txtSGST.Text.Trim().ToString(), txtCGST.Text.Trim().ToString(),
                                txtIGST.Text.Trim().ToString(), "0.00", "0.00", txtTAXAMT.Text.Trim().ToString(),
                                txtNONTAXAMT.Text.Trim().ToString(), txtTOTQTY.Text.Trim().ToString(), txtNETAMOUNT.Text.Trim().ToString(), "",
                                "", cmbFIRM.Text.Trim().ToString(), organization,session);
        }
        /// <summary>
        /// Disposes the components container only when called with disposing set to true and the
        /// container exists, then always lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
