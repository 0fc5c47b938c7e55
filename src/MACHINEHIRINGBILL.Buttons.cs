/*
 * Prints a saved machine-hiring bill, resets or deletes the bill on screen, closes the form, opens
 * search dialogs and routes keyboard shortcuts. Printing runs three queries in order:
 * header/footer settings and firm contact details fill form fields, then the bill's line rows are
 * joined with party, vehicle and header data. All of these feed a Crystal Reports document that
 * goes to the default printer. Deleting removes the bill rows under both bill-type tags and then
 * the settlement rows, logs the cancel and clears the form. Every bill query is keyed by bill
 * number, session, selected sub-firm and organization.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Printing;
using CrystalDecisions.CrystalReports.Engine;


namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class MACHINEHIRINGBILL : Form
    {
        /// <summary>
        /// The header/footer and firm lookups must run before the report is built, because their
        /// results become report parameters; any exception shows a message box and nothing prints.
        /// </summary>
        private void GETPRINT()
        {
            try
            {
                // Set before any query so the SNO report parameter has a value even when the later
                // lookups find no rows.
                sno = "Developed by TELRONO - +91-5550100000";

                string QUERYPRINT = "select BILLHEADER,BILLFOOTER,OTHERINFO,IMAGEPATH,PRINTIMAGE from TELRONO_HEADERFOOTER where SUBFIRM=@SUBFIRM";
                // Fill opens the closed connection itself and closes it afterwards, so no explicit
                // Open is needed for these adapter queries.
                da = new SqlDataAdapter(QUERYPRINT, con);//select query
                da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                ds = new DataSet(); // create dataset
                da.Fill(ds, "TELRONO_HEADERFOOTER");
                // Only the first matching row is read; further rows for the same sub-firm are
                // ignored.
                if (ds.Tables["TELRONO_HEADERFOOTER"].Rows.Count > 0)
                {
                    bheader = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["BILLHEADER"].ToString();
                    bfooter = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["BILLFOOTER"].ToString();
                    otherinfo = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["OTHERINFO"].ToString();
                    imagepath = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["IMAGEPATH"].ToString();
                    // A NULL PRINTIMAGE reads as false; otherwise Convert.ToBoolean turns the
                    // stored bit into true or false.
                    printimage = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["PRINTIMAGE"] != DBNull.Value && Convert.ToBoolean(ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["PRINTIMAGE"]);
                }
                else
                {
                    // With no header/footer row the text parameters become empty, image printing
                    // is switched off and the image path falls back to a fixed logo file.
                    bheader = "";
                    bfooter = "";
                    otherinfo = "";
                    imagepath = @"C:\TMSOFTWAREREPORTS\LOGO.jpg";
                    printimage = false;
                }

                //Get firm data
                string QUERYGETPRINTDATA = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No from TELRONO_FIRM where Organization_Name=@Organization_Name";

                da = new SqlDataAdapter(QUERYGETPRINTDATA, con);
                da.SelectCommand.Parameters.AddWithValue("@Organization_Name", cmbFIRM.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "TELRONO_ORGANIZATION");

                // There is no else branch, so when the firm has no row, phno, mobno, emailid and
                // gstinno keep whatever they held before this call.
                if (ds.Tables["TELRONO_ORGANIZATION"].Rows.Count > 0)
                {
                    phno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Phone_No"].ToString();
                    mobno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Mobile_No"].ToString();
                    emailid = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Email_Id"].ToString();
                    gstinno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["TIN_No"].ToString();
                    cstno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["CST_No"].ToString();
                }

                // Returns one row per bill line in TH_ID order; because every join is an inner
                // join, a line whose party, vehicle number or sub-firm/firm header row is missing
                // drops out of the printout.
                string QUERYPRINTINFO = @"SELECT TELRONO_TRIPHISTORY.TH_ID,TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_ARReceiptNo,
TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_MACHINENAME,TELRONO_TRIPHISTORY.TH_PARTICULAR,
TELRONO_TRIPHISTORY.TH_VehicleNo, TELRONO_TRIPHISTORY.TH_VehicleType, TELRONO_TRIPHISTORY.TH_FROMDATE,
TELRONO_TRIPHISTORY.TH_TODATE, TELRONO_TRIPHISTORY.TH_HSNSAC,TELRONO_TRIPHISTORY.TH_QUANTITY,
TELRONO_TRIPHISTORY.TH_RATE,TELRONO_TRIPHISTORY.TH_TAXCODE,TELRONO_TRIPHISTORY.TH_DISCPER,
TELRONO_TRIPHISTORY.TH_DISCAMT,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_TAX,
TELRONO_TRIPHISTORY.TH_TAXAMT,TELRONO_TRIPHISTORY.TH_NONTAXAMT,TELRONO_TRIPHISTORY.TH_TAXPER,
TELRONO_TRIPHISTORY.TH_SGSTPER,TELRONO_TRIPHISTORY.TH_SGSTAMT,TELRONO_TRIPHISTORY.TH_CGSTPER,
TELRONO_TRIPHISTORY.TH_CGSTAMT,TELRONO_TRIPHISTORY.TH_CESSPER,TELRONO_TRIPHISTORY.TH_CESSAMT,
TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_GROSSAMOUNT,TELRONO_TRIPHISTORY.TH_TDSROUNDOFF,
TELRONO_TRIPHISTORY.TH_BillType,TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.Address,
TELRONO_PARTYMASTER.Area,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.StateCode,
TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTIN,
TELRONO_PARTYMASTER.CustomerType,TELRONO_VEHICLEMASTER.VEHICLETYPE,TELRONO_HEADERFOOTER.LOGOIMAGE,
TELRONO_HEADERFOOTER.PRINTIMAGE
FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER
ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId
INNER JOIN TELRONO_VEHICLEMASTER ON TELRONO_TRIPHISTORY.TH_VehicleNo=TELRONO_VEHICLEMASTER.VEHICLENO
INNER JOIN TELRONO_HEADERFOOTER ON TELRONO_TRIPHISTORY.SubFirm=TELRONO_HEADERFOOTER.SUBFIRM and TELRONO_TRIPHISTORY.Firm=TELRONO_HEADERFOOTER.FIRM
where TELRONO_TRIPHISTORY.TH_No=@TH_No and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and
TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and
TELRONO_TRIPHISTORY.Firm=@Firm
order by TELRONO_TRIPHISTORY.TH_ID";

                da = new SqlDataAdapter(QUERYPRINTINFO, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtINVOICENO.Text.Trim());
                // Only rows tagged BILL-MH are printed; rows tagged ARBILL-MH under the same
                // number, which delete also removes, are not read here.
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "BILL-MH");
                // session and organization come from form fields rather than controls, so the bill
                // must belong to the session and organization the form currently holds.
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);

                dt = new DataTable();
                da.Fill(dt);

                // A bill number that matches no rows ends the method with no message and no
                // printout.
                if (dt.Rows.Count > 0)
                {
                    ReportDocument cryRpt = new ReportDocument();
                    // The layout file name is billformat followed by MH.rpt in the reports folder;
                    // for example a billformat of A4 would load A4MH.rpt.
                    cryRpt.Load(@"C:\TMSOFTWAREREPORTS\" + billformat + "MH.rpt");
                    cryRpt.SetDataSource(dt);

                    // Each name must match a parameter defined in the loaded .rpt layout; a
                    // mismatch throws and is shown by the general catch.
                    cryRpt.SetParameterValue("FIRM", organization);
                    cryRpt.SetParameterValue("SUBFIRM", cmbFIRM.Text.Trim());
                    cryRpt.SetParameterValue("BILLHEADER", bheader);
                    cryRpt.SetParameterValue("BILLFOOTER", bfooter);
                    cryRpt.SetParameterValue("OTHERINFO", otherinfo);
                    cryRpt.SetParameterValue("IMAGEPATH", imagepath);
                    cryRpt.SetParameterValue("PRINTIMAGE", printimage);
                    cryRpt.SetParameterValue("PHONENO", phno);
                    cryRpt.SetParameterValue("MOBILENO", mobno);
                    cryRpt.SetParameterValue("EMAILID", emailid);
                    cryRpt.SetParameterValue("FGSTINNO", gstinno);
                    cryRpt.SetParameterValue("SNO", sno);

                    // A new PrintDocument's PrinterSettings start on the system default printer,
                    // so the report goes there without a printer dialog.
                    PrintDocument p = new PrintDocument();
                    cryRpt.PrintOptions.PrinterName = p.PrinterSettings.PrinterName;
                    // Prints one collated copy; a start and end page of 0 prints every page.
                    cryRpt.PrintToPrinter(1, true, 0, 0);
                    cryRpt.Close();
                    cryRpt.Dispose();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 2977", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 2981", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on success and on error, leaving the shared connection closed for the next
                // operation.
                con.Close();
            }
        }

        /// <summary>
        /// The Reset button and the toolbar New item share one reset path.
        /// </summary>
        private void btnRESET_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        private void toolStripNew_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        /// <summary>
        /// Returns the form to blank entry: lookup, bill and settlement grids, totals, discount and
        /// fuel flags, round-off values and the edited row id are cleared, and statetype is set
        /// back to INTRA before BINDTAX is called.
        /// </summary>
        private void GETRESET()
        {
            // The DataSource is cleared before hiding so the lookup grids no longer hold rows from
            // an earlier search.
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;
            dgvBillToList.DataSource = null;
            dgvBillToList.Visible = false;
            dgvBILL.Rows.Clear();
            dgvSETTMODE.DataSource = null;
            // The settlement grid is both unbound and cleared, covering rows from a binding as
            // well as rows added directly.
            dgvSETTMODE.Rows.Clear();
            txtBILLTOID.Text = "";
            txtBILLTONAME.Text = "";
            txtTAXAMT.Text = "";
            txtNONTAXAMT.Text = "";
            txtSGST.Text = "";
            txtCGST.Text = "";
            txtIGST.Text = "";
            isFuelAct = false;
            isDiscAct = false;
            txtNETAMOUNT.Text = "";
            rndoffatertds = 0;
            getroundvalue = 0;
            txtROUNDOFF.Text = "";
            settamount = 0;
            thid = "";
            statetype = "INTRA";
            label24.Text = "(0.00)";
            BINDTAX();
            txtINVOICENO.Text = "";
            // A new bill number is fetched only in new mode; in modify mode the number stays empty
            // until a bill is picked.
            if (rbtnNEW.Checked)
            {
                GETBILLSERIESBIND();
            }

            cmbFIRM.Focus();
        }

        /// <summary>
        /// Acts only in modify mode with a non-empty bill number; an empty number shows a tooltip
        /// and returns focus to the number box.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtnMODIFY.Checked)
                {
                    if (string.IsNullOrEmpty(txtINVOICENO.Text.Trim()))
                    {
                        toolTip.ToolTipTitle = "EMPTY";
                        toolTip.Show("BILL NO. SHOULDN'T EMPTY", txtINVOICENO);
                        txtINVOICENO.Focus();
                    }
                    else
                    {
                        // TELRONO_TRIPHISTORY
                        string QUERY = "delete from TELRONO_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        // The three deletes run in order as separate commands, each opening and
                        // closing the connection itself.
                        cmd = new SqlCommand(QUERY, con);
                        cmd.Parameters.AddWithValue("@TH_No", txtINVOICENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Type", "BILL-MH");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);

                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // Same statement as the first delete but for rows tagged ARBILL-MH under
                        // the same bill number.
                        string QUERYARBILLDELETE = "delete from TELRONO_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        cmd = new SqlCommand(QUERYARBILLDELETE, con);
                        cmd.Parameters.AddWithValue("@TH_No", txtINVOICENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Type", "ARBILL-MH");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);

                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // Removes the bill's settlement entries, matched on the BILL-MH form tag.
                        string QUERYSETTBILLDELETE = @"delete from TELRONO_SETTBILLMASTER where SETTBILLNO=@SETTBILLNO and SETTFORM=@SETTFORM and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                        cmd = new SqlCommand(QUERYSETTBILLDELETE, con);
                        cmd.Parameters.AddWithValue("@SETTBILLNO", txtINVOICENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@SETTFORM", "BILL-MH");
                        cmd.Parameters.AddWithValue("@SESSION", session);
                        cmd.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@FIRM", organization);

                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // Reached only after all three deletes succeed; an exception earlier skips
                        // both the log entry and the success message.
                        CAPTUREOPERATIONALLOG("CANCEL");

                        MessageBox.Show("BILL(MH) DELETED SUCCESSFULLY");
                        dgvVehOwnerList.DataSource = null;
                        dgvVehOwnerList.Visible = false;
                        dgvBillToList.DataSource = null;
                        dgvBillToList.Visible = false;
                        // This clear-out leaves isFuelAct, isDiscAct, thid, statetype and the
                        // round-off box as they were and does not call BINDTAX, unlike GETRESET.
                        dgvBILL.DataSource = null;
                        dgvBILL.Rows.Clear();
                        dgvSETTMODE.DataSource = null;
                        dgvSETTMODE.Rows.Clear();
                        txtBILLTOID.Text = "";
                        txtBILLTONAME.Text = "";
                        txtTAXAMT.Text = "";
                        txtNONTAXAMT.Text = "";
                        txtSGST.Text = "";
                        txtCGST.Text = "";
                        txtIGST.Text = "";
                        txtNETAMOUNT.Text = "";
                        rndoffatertds = 0;
                        getroundvalue = 0;
                        settamount = 0;
                        label24.Text = "(0.00)";
                        txtINVOICENO.Text = "";
                        if (rbtnNEW.Checked)
                        {
                            GETBILLSERIESBIND();
                        }

                        dateBill.Focus();
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            DialogResult DIALOGRESULT;
            // OK closes the form; Cancel leaves it open.
            DIALOGRESULT = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (DIALOGRESULT == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            DialogResult DIALOGRESULT;
            DIALOGRESULT = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (DIALOGRESULT == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Opens the bill-history search only in modify mode, refreshing tripdate from the bill
        /// date first.
        /// </summary>
        private void pbBILLHELP_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                helptext = "Billing(MH) History Profile";
                tripdate = dateBill.Text;

                SEARCHFORM LSEARCHFORM = new SEARCHFORM(this);
                LSEARCHFORM.TXTPGBSUBFMDATA(helptext, tripdateenb, tripdate, session, cmbFIRM, organization);
                LSEARCHFORM.Owner = this;
                LSEARCHFORM.Show();
            }
        }

        /// <summary>
        /// Runs in either mode, and tripdate is not refreshed here, so the search gets whatever
        /// value tripdate last held.
        /// </summary>
        private void pbBANKHELP_Click(object sender, EventArgs e)
        {
            helptext = "Billing(MH) Bank Profile";

            SEARCHFORM LSEARCHFORM = new SEARCHFORM(this);
            LSEARCHFORM.TXTPGBDATA(helptext, tripdateenb, tripdate, session, organization);
            LSEARCHFORM.Owner = this;
            LSEARCHFORM.Show();
        }

        private void MACHINEHIRINGBILL_KeyDown(object sender, KeyEventArgs e)
        {
            // Nothing below runs while either lookup grid is visible, so Enter, Escape, F1 and F10
            // do nothing on the form while a lookup list is open.
            if (!dgvVehOwnerList.Visible && !dgvBillToList.Visible)
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (txtMACHINENAME.Focused)
                    {
                        if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                        {
                            // An empty machine name ends line entry: focus jumps to the settlement
                            // mode combo instead of the next control.
                            if (string.IsNullOrEmpty(txtMACHINENAME.Text.Trim()))
                            {
                                cmbSETTMODE.Focus();
                            }
                            else
                            {
                                // SuppressKeyPress keeps the Enter from also reaching the focused
                                // control before focus moves to the next tab stop.
                                e.SuppressKeyPress = true;
                                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                            }
                        }
                    }
                    else if (cmbSETTMODE.Focused)
                    {
                        if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                        {
                            // An empty settlement mode jumps straight to Save.
                            if (string.IsNullOrEmpty(cmbSETTMODE.Text.Trim()))
                            {
                                btnSAVE.Focus();
                            }
                            else
                            {
                                e.SuppressKeyPress = true;
                                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                            }
                        }
                    }
                    else
                    {
                        // For every other control, Enter behaves like Tab.
                        e.SuppressKeyPress = true;
                        this.SelectNextControl(this.ActiveControl, true, true, true, true);
                    }
                }
                if (e.KeyCode == Keys.Escape)
                {
                    DialogResult DIALOGRESULT;
                    DIALOGRESULT = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (DIALOGRESULT == DialogResult.OK)
                    {
                        this.Close();
                    }
                    else if (DIALOGRESULT == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                // F1 repeats the bill-history help click, including its modify-mode check.
                if (e.KeyCode == Keys.F1)
                {
                    if (rbtnMODIFY.Checked)
                    {
                        helptext = "Billing(MH) History Profile";
                        tripdate = dateBill.Text;

                        SEARCHFORM LSEARCHFORM = new SEARCHFORM(this);
                        LSEARCHFORM.TXTPGBSUBFMDATA(helptext, tripdateenb, tripdate, session, cmbFIRM, organization);
                        LSEARCHFORM.Owner = this;
                        LSEARCHFORM.Show();
                    }
                }
                // F10 bank search needs bankinfo to hold the string True; the bank picture-box
                // click has no such check.
                if (e.KeyCode == Keys.F10 && bankinfo == "True")
                {
                    helptext = "Billing(MH) Bank Profile";

                    SEARCHFORM LSEARCHFORM = new SEARCHFORM(this);
                    LSEARCHFORM.TXTPGBDATA(helptext, tripdateenb, tripdate, session, organization);
                    LSEARCHFORM.Owner = this;
                    LSEARCHFORM.Show();
                }
            }
        }

        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every key press handled blocks typing into the firm combo, so the firm must
            // be picked from its list.
            e.Handled = true;
        }

        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete arrives as a KeyDown, not as a KeyPress character, so this separate handler
            // is needed to stop it from erasing the firm text.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true; //to disable delete key keyboard key event
            }
        }
    }
}
