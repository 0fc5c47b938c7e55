/*
 * Runs the keyboard-driven lookup lists for vehicle number and particular, along with debit-note
 * preview, printing and operational logging. Typing in the particular box queries a stored
 * procedure on each key release and binds the matches to dgvMaterialList. Arrow keys step through
 * a list. Enter copies the chosen value back into its text box, hides the list and moves focus to
 * the next field. The connection con and the command, adapter, table and dataset fields are shared
 * by every method here and replaced on each query, and finally blocks close con. Preview and print
 * act only in modify mode.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;
using TRANSPORTMANAGEMENTSOFTWARE.REPORT;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class DEBITNOTEENTRY : Form
    {
        /// <summary>
        /// Moves the highlighted row of dgvVehOwnerList one step up. It does nothing when no row is
        /// selected or the first row already is, and any exception is caught and dropped, leaving
        /// the selection as it was.
        /// </summary>
        private void moveVNumberLedgerUp()
        {
            try
            {
                // Both checks are needed, because SelectedCells[0] below would throw on a list
                // that has rows but no selection.
                if ((dgvVehOwnerList.RowCount > 0) && (dgvVehOwnerList.SelectedRows.Count > 0))
                {
                    int rowscount = dgvVehOwnerList.Rows.Count;
                    // The row is found through the first selected cell, so with row 3 selected,
                    // row 2 becomes selected.
                    int rowindex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (rowindex == 0)
                    {
                        return;
                    }
                    else
                    {
                        // Clearing first keeps a single row selected. Only Selected changes here,
                        // not CurrentCell, which the Enter handler reads.
                        dgvVehOwnerList.ClearSelection();
                        dgvVehOwnerList.Rows[rowindex - 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Mirrors moveVNumberLedgerUp for the Down direction and stops at the last row, index
        /// Rows.Count - 1.
        /// </summary>
        private void moveVNumberLedgerDown()
        {
            try
            {
                if ((dgvVehOwnerList.RowCount > 0) && (dgvVehOwnerList.SelectedRows.Count > 0))
                {
                    int rowscount = dgvVehOwnerList.Rows.Count;
                    int rowindex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    // For example, with 5 rows, index 4 is the last one, so the selection stays
                    // where it is.
                    if (rowindex == rowscount - 1)
                    {
                        return;
                    }
                    else
                    {
                        dgvVehOwnerList.ClearSelection();
                        dgvVehOwnerList.Rows[rowindex + 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Handles keys in the vehicle lookup list: Up and Down step the selection, Enter takes the
        /// value and Escape returns to the vehicle text box. e.Handled is not set, so the grid's
        /// own key handling also runs after this.
        /// </summary>
        private void dgvVehOwnerList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveVNumberLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveVNumberLedgerDown();
            }
            if (e.KeyCode == Keys.Return && dgvVehOwnerList.Rows.Count > 0)
            {
                // Copies the first column of the row holding the current cell (not necessarily the
                // highlighted selection) into the vehicle number box, then hides the list and
                // moves focus to the particular box.
                txtVEHICLENO.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                dgvVehOwnerList.Visible = false;
                txtPARTICULAR.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Selecting the text up to its trimmed length lets the next keystroke overwrite
                // the typed vehicle number.
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().Length);
                txtVEHICLENO.Focus();
            }
        }

        /// <summary>
        /// Any character typed in the particular box hides the tooltip attached to it.
        /// </summary>
        private void txtPARTICULAR_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtPARTICULAR);
        }

        /// <summary>
        /// Down moves focus from the particular box into the material list and advances one row;
        /// Enter accepts the first row of the list.
        /// </summary>
        private void txtPARTICULAR_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvMaterialList;
                // Uses the same bounds as moveMaterialLedgerDown, but also moves CurrentCell, so a
                // later Enter in the grid reads the newly selected row.
                if ((dgvMaterialList.RowCount > 0) && (dgvMaterialList.SelectedRows.Count > 0))
                {
                    int rowscount = dgvMaterialList.Rows.Count;
                    int rowindex = dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    if (rowindex == rowscount - 1)
                    {
                        return;
                    }
                    else
                    {
                        dgvMaterialList.ClearSelection();
                        dgvMaterialList.Rows[rowindex + 1].Selected = true;
                        dgvMaterialList.CurrentCell = dgvMaterialList.Rows[rowindex + 1].Cells[0];
                    }
                }
            }
            // Enter in the text box always takes row 0, the top match, whatever row is
            // highlighted, and only acts while the list is visible.
            if (e.KeyCode == Keys.Return && dgvMaterialList.Visible && dgvMaterialList.Rows.Count > 0)
            {
                txtPARTICULAR.Text = dgvMaterialList.Rows[0].Cells[0].FormattedValue.ToString();
                // The second column holds the unit, stored in particularuom before
                // GETPARTICULARINFO runs.
                particularuom = dgvMaterialList.Rows[0].Cells[1].FormattedValue.ToString();
                dgvMaterialList.Focus();
                dgvMaterialList.Visible = false;
                // GETPARTICULARINFO is called after txtPARTICULAR and particularuom are set, so it
                // sees the chosen particular.
                GETPARTICULARINFO();
                txtPURCOST.Focus();
            }
        }
        private void txtPARTICULAR_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Keys.Tab equals LButton | Back, so this matches Shift+Tab: leaving the box backwards
            // hides the suggestion list.
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvMaterialList.Visible = false;
            }
        }

        /// <summary>
        /// Runs on every key release in the particular box and re-queries the database each time,
        /// so the list follows the typed text. A blank box unbinds and hides the list.
        /// </summary>
        private void txtPARTICULAR_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtPARTICULAR.Text.Trim()))
            {
                dgvMaterialList.Visible = true;
                // PopulateMaterialDataGridView returns null for blank text or an SQL error, which
                // leaves the grid with no rows and skips the selection below.
                dgvMaterialList.DataSource = PopulateMaterialDataGridView();
                if (dgvMaterialList.Rows.Count > 0)
                {
                    // Preselecting row 0 and making it the current cell gives the Down key and the
                    // grid's Enter key a starting row.
                    dgvMaterialList.Rows[0].Selected = true;
                    dgvMaterialList.CurrentCell = dgvMaterialList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvMaterialList.DataSource = null;
                dgvMaterialList.Visible = false;
            }
        }
        /// <summary>
        /// Runs stored procedure SP_LEDGERKEYUP in PARTICULAR mode with the trimmed text as search
        /// term, filtered by session and firm, and returns the rows. It returns null for blank text
        /// or when SQL Server reports an error.
        /// </summary>
        private DataTable PopulateMaterialDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtPARTICULAR.Text.Trim()))
                {
                    // cmd, da and dt are form-level fields, so each call replaces the objects left
                    // by the previous lookup or print.
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "PARTICULAR");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtPARTICULAR.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    dt = new DataTable();
                    // Fill opens the shared connection itself when it is closed. The finally block
                    // closes it on every path, including the null returns.
                    da.Fill(dt);
                    return dt;
                }
                else
                {
                    return null;
                }
            }
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                con.Close();    //CONNECTION CLOSED
            }
        }

        private void txtPARTICULAR_Leave(object sender, EventArgs e)
        {
        }

        private void dgvMaterialList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvVehOwnerList.ClearSelection();
        }
        
        /// <summary>
        /// Handles keys in the material list the same way dgvVehOwnerList_KeyDown handles the
        /// vehicle list. e.Handled is not set, so the grid's default arrow navigation also applies.
        /// </summary>
        private void dgvMaterialList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveMaterialLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveMaterialLedgerDown();
            }
            if (e.KeyCode == Keys.Return && dgvMaterialList.Rows.Count > 0)
            {
                // Unlike Enter in the text box, this reads the row of the current cell, so the row
                // chosen in the list is taken. Columns 0 and 1 give the name and the unit.
                txtPARTICULAR.Text = dgvMaterialList.Rows[dgvMaterialList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                particularuom = dgvMaterialList.Rows[dgvMaterialList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                dgvMaterialList.Visible = false;
                // Keeps the same order as the text-box path: fill the fields, hide the list, load
                // the particular info, then move to the purchase cost box.
                GETPARTICULARINFO();
                txtPURCOST.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape returns to the particular box with its text selected and leaves the list
                // visible.
                txtPARTICULAR.Select(0, txtPARTICULAR.Text.Trim().Length);
                txtPARTICULAR.Focus();
            }
        }
        /// <summary>
        /// Works like moveVNumberLedgerUp, for dgvMaterialList: it stops at row 0 and discards
        /// exceptions.
        /// </summary>
        private void moveMaterialLedgerUp()
        {
            try
            {
                if ((dgvMaterialList.RowCount > 0) && (dgvMaterialList.SelectedRows.Count > 0))
                {
                    int rowscount = dgvMaterialList.Rows.Count;
                    int rowindex = dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    if (rowindex == 0)
                    {
                        return;
                    }
                    else
                    {
                        dgvMaterialList.ClearSelection();
                        dgvMaterialList.Rows[rowindex - 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Works like moveVNumberLedgerDown, for dgvMaterialList: nothing changes on the last row.
        /// </summary>
        private void moveMaterialLedgerDown()
        {
            try
            {
                if ((dgvMaterialList.RowCount > 0) && (dgvMaterialList.SelectedRows.Count > 0))
                {
                    int rowscount = dgvMaterialList.Rows.Count;
                    int rowindex = dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    if (rowindex == rowscount - 1)
                    {
                        return;
                    }
                    else
                    {
                        dgvMaterialList.ClearSelection();
                        dgvMaterialList.Rows[rowindex + 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Preview is offered only in modify mode. The print form receives the reference box, bill
        /// format, session, firm combo and organization.
        /// </summary>
        private void pbSHOW_Click(object sender, EventArgs e)
        {
            if(rbtnMODIFY.Checked==true)
            {
                DEBITNOTEPRINTFORM objform = new DEBITNOTEPRINTFORM();
                objform.TRIPCFTDATA(txtREFERENCENO, billformat, session, cmbFIRM, organization);
                objform.Show();
            }
        }

        /// <summary>
        /// Direct printing is likewise limited to modify mode.
        /// </summary>
        private void pbPRINT_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked == true)
            {
                GETPRINT();
            }
        }
        /// <summary>
        /// Sends a saved debit note straight to the default printer through a Crystal Reports
        /// document. It runs three queries in order: header and footer text for the selected
        /// sub-firm, contact and tax numbers for the firm, then the note's lines. Only the last
        /// query decides whether anything prints.
        /// </summary>
        private void GETPRINT()
        {
            try
            {
                // sno is a fixed credit line passed to the report as parameter SNO.
                sno = "Developed by TELRONO - +91-5550000000";
               
				string fetchhedaer = "select BILLHEADER,BILLFOOTER,OTHERINFO,IMAGEPATH,PRINTIMAGE from TELRONO_HEADERFOOTER where SUBFIRM=@SUBFIRM";
                da = new SqlDataAdapter(fetchhedaer, con);
                da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "TELRONO_HEADERFOOTER");
                // If the sub-firm has no header/footer row, blank texts and a fixed default logo
                // path are used instead.
                if (ds.Tables["TELRONO_HEADERFOOTER"].Rows.Count > 0)
                {
                    bheader = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["BILLHEADER"].ToString();
                    bfooter = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["BILLFOOTER"].ToString();
                    otherinfo = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["OTHERINFO"].ToString();
                    imagepath = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["IMAGEPATH"].ToString();
                    // A NULL PRINTIMAGE is read as false, so image printing is off.
                    printimage = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["PRINTIMAGE"] != DBNull.Value && Convert.ToBoolean(ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["PRINTIMAGE"]);
                }
                else
                {
                    bheader = "";
                    bfooter = "";
                    otherinfo = "";
                    imagepath = @"C:\TMSOFTWAREREPORTS\LOGO.jpg";
                    printimage = false;
                }
				
				// The firm is looked up by the sub-firm name in cmbFIRM, not by organization. When
				// no row matches, phno, mobno, emailid, gstinno and cstno keep whatever values
				// they held before.
				string firmdetails = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No from TELRONO_FIRM where Organization_Name=@Organization_Name";
                da = new SqlDataAdapter(firmdetails, con);
                da.SelectCommand.Parameters.AddWithValue("@Organization_Name", cmbFIRM.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "TELRONO_ORGANIZATION");
                if (ds.Tables["TELRONO_ORGANIZATION"].Rows.Count > 0)
                {
                    phno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Phone_No"].ToString();
                    mobno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Mobile_No"].ToString();
                    emailid = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Email_Id"].ToString();
                    gstinno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["TIN_No"].ToString();
                    cstno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["CST_No"].ToString();
                }
                // The INNER JOINs drop any note line whose bill-to party, sub-firm header/footer
                // row or particular has no matching master row, so such lines never reach the
                // report. Lines come out in TH_ID order.
                string readdgv = "SELECT TELRONO_TRIPHISTORY.TH_ID,TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_ARReceiptNo, TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_BiltyDate,TELRONO_TRIPHISTORY.TH_BiltyNo, TELRONO_TRIPHISTORY.TH_VehicleNo, TELRONO_TRIPHISTORY.TH_FPartyId as MFPartyId, TELRONO_TRIPHISTORY.TH_FPartyName as MFPartyName,TELRONO_TRIPHISTORY.TH_TPartyId as MTPartyId, TELRONO_TRIPHISTORY.TH_TPartyName as MTPartyName, TELRONO_TRIPHISTORY.TH_HSNSAC, TELRONO_TRIPHISTORY.TH_VehicleType,TELRONO_TRIPHISTORY.TH_TripType,TELRONO_TRIPHISTORY.TH_PARTICULAR,TELRONO_TRIPHISTORY.TH_SACCODE,TELRONO_TRIPHISTORY.TH_RATE,TELRONO_TRIPHISTORY.TH_QUANTITY,TELRONO_TRIPHISTORY.TH_TAXCODE,TELRONO_TRIPHISTORY.TH_DISCPER,TELRONO_TRIPHISTORY.TH_DISCAMT,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_TAX,TELRONO_TRIPHISTORY.TH_TAXAMT,TELRONO_TRIPHISTORY.TH_NONTAXAMT,TELRONO_TRIPHISTORY.TH_TAXPER,TELRONO_TRIPHISTORY.TH_SGSTPER,TELRONO_TRIPHISTORY.TH_SGSTAMT,TELRONO_TRIPHISTORY.TH_CGSTPER,TELRONO_TRIPHISTORY.TH_CGSTAMT,TELRONO_TRIPHISTORY.TH_CESSPER,TELRONO_TRIPHISTORY.TH_CESSAMT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_ISTDS,TELRONO_TRIPHISTORY.TH_TDSPER,TELRONO_TRIPHISTORY.TH_TDSAMT,TELRONO_TRIPHISTORY.TH_ISFUEL,TELRONO_TRIPHISTORY.TH_FUELAMT,TELRONO_TRIPHISTORY.TH_PFUELAMT,TELRONO_TRIPHISTORY.TH_IFUELAMT,TELRONO_TRIPHISTORY.TH_ISDISC,TELRONO_TRIPHISTORY.TH_GROSSAMOUNT,TELRONO_TRIPHISTORY.TH_TDSROUNDOFF,TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.Area,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.StateCode,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.CustomerType,TELRONO_HEADERFOOTER.PRINTIMAGE,TELRONO_HEADERFOOTER.LOGOIMAGE,TELRONO_HEADERFOOTER.PRINTSIGN,TELRONO_HEADERFOOTER.SIGNIMAGE,TELRONO_PRODUCTMASTER.HSN FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId INNER JOIN TELRONO_HEADERFOOTER ON TELRONO_TRIPHISTORY.SubFirm=TELRONO_HEADERFOOTER.SUBFIRM INNER JOIN TELRONO_PRODUCTMASTER ON TELRONO_TRIPHISTORY.TH_PARTICULAR = TELRONO_PRODUCTMASTER.PRODUCTNAME where TELRONO_TRIPHISTORY.TH_No=@TH_No and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm order by TELRONO_TRIPHISTORY.TH_ID";
                da = new SqlDataAdapter(readdgv, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                // Only rows stored with type DEBIT NOTE under the current session, sub-firm and
                // firm are read, so the same number under another type or session is ignored.
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "DEBIT NOTE");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dt = new DataTable();
                da.Fill(dt);

                // An unknown reference number gives no rows, and the method ends with nothing
                // printed and no message.
                if (dt.Rows.Count > 0)
                {
                    CrystalDecisions.CrystalReports.Engine.ReportDocument RPT = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // The report layout is loaded from a fixed file path. If that file is absent,
                    // Load throws and the general catch shows the message.
                    RPT.Load(@"C:\TMSOFTWAREREPORTS\DEBITNOTEPRINT.rpt");
                    RPT.SetDataSource(dt);
                    RPT.SetParameterValue("FIRM", organization);
                    RPT.SetParameterValue("SUBFIRM", cmbFIRM.Text.Trim());
                    RPT.SetParameterValue("BILLHEADER", bheader);
                    RPT.SetParameterValue("BILLFOOTER", bfooter);
                    RPT.SetParameterValue("OTHERINFO", otherinfo);
                    RPT.SetParameterValue("FGSTINNO", gstinno);
                    RPT.SetParameterValue("SNO", sno);
                    // A new PrintDocument's settings name the system default printer, which
                    // becomes the report's printer.
                    System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                    RPT.PrintOptions.PrinterName = pd.PrinterSettings.PrinterName;
                    // Prints one collated copy; start and end page 0 print all pages.
                    RPT.PrintToPrinter(1, true, 0, 0);
                    // Close and Dispose release the report engine's resources after each print
                    // job.
                    RPT.Close();
                    RPT.Dispose();
                }
            }
            catch (SqlException ex)
            {
                // SQL errors and all other errors are shown under different captions, so the
                // caption tells which kind failed.
                MessageBox.Show(ex.Message, "ERROR 3678", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 3682", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Closes the shared connection whatever happened, even if the adapters already
                // left it closed.
                con.Close();
            }
        }

        /// <summary>
        /// Writes one operational-log entry for module DEBIT NOTE with the given operation type.
        /// The reference number, tax figures and totals are taken straight from the form's text
        /// boxes as trimmed strings.
        /// </summary>
        private void CAPTUREOPERATIONALLOG(string operationaltype)
        {
            // The reference number is passed twice, two amount slots get the fixed text 0.00 and
            // two more get empty strings. All values travel as text, unconverted.
            OperationalLog.SaveOperationalLog("DEBIT NOTE", operationaltype, seriesprefix, txtREFERENCENO.Text.Trim().ToString(), txtREFERENCENO.Text.Trim().ToString(), buid, mname, txtSGST.Text.Trim().ToString(), txtCGST.Text.Trim().ToString(), txtIGST.Text.Trim().ToString(), "0.00", "0.00", txtTAXAMT.Text.Trim().ToString(), txtNONTAXAMT.Text.Trim().ToString(), txtTOTQTY.Text.Trim().ToString(), txtGROSSAMOUNT.Text.Trim().ToString(), "", "", cmbFIRM.Text.Trim().ToString(), organization, session);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created items and is checked for null before disposal.
            // base.Dispose runs in every case so the form's own handles are released.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
