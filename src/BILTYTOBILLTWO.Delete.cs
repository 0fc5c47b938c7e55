/*
 * Handles the delete, cancel, print, close and lookup buttons of a billing form that turns
 * consignment trips into an outward bill, plus the small field handlers around settlement mode,
 * bank and TDS. Every database change goes through the form's shared `con` connection and `cmd` or
 * `da` fields, opening and closing the connection around each statement, so nothing here runs
 * inside a transaction. Deleting or cancelling first releases each trip listed in `dgvBILL` back
 * to the unbilled state and then acts on the bill's own rows, scoped by bill number, `session`,
 * the selected `cmbFIRM` text and `organization`. Most handlers end by blanking the same set of
 * grids, text boxes and running totals, and the CTB buttons set the `ctbtype` and `passtype`
 * fields before child forms are opened with this form passed in.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Management;
using System.Security.Cryptography;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
using iTextSharp.text;
using iTextSharp.text.pdf;
using ClosedXML.Excel;
using TRANSPORTMANAGEMENTSOFTWARE.REPORT;
using System.Speech.Synthesis;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYTOBILLTWO : Form
    {
        /// <summary>
        /// Deletes or cancels the bill loaded in modify mode after asking the user which one. The
        /// connection is opened and closed once per statement, so if one statement throws, the ones
        /// before it stay applied. That is why both catch blocks warn that the bill may be only
        /// partly updated.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                // Only a user with the `deleteoutwardbill` permission flag or a `gettype` of
                // "Admin" or "T" gets past this point; anyone else gets no message and nothing
                // changes.
                if ((deleteoutwardbill) || (gettype.Equals("Admin")) ||(gettype.Equals("T")))
                {
                    // A bill can only be removed once it has been loaded in modify mode; in any
                    // other mode the else branch shows "OOPS!!!" and resets the form.
                    if (rbtnMODIFY.Checked)
                    {
                        // An empty bill number would match no header rows, so the user is stopped
                        // with a tooltip before any statement runs.
                        if (String.IsNullOrEmpty(txtINVOICENO.Text.Trim()))
                        {
                            toolTip.ToolTipTitle = "EMPTY";
                            toolTip.Show("BILL NO. SHOULDN'T EMPTY", txtINVOICENO);
                            txtINVOICENO.Focus();
                        }
                        else
                        {
                            // Yes removes the rows outright, No keeps them but marks them
                            // cancelled, and Cancel only clears the form. Closing the dialog with
                            // its close box also returns Cancel.
                            DialogResult dialogResult = MessageBox.Show("PRESS YES FOR DELETE BILL... NO FOR CANCEL BILL.... CANCEL FOR DO NOTHING", "ARE YOU WANT TO DELETE OR CANCEL ?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Hand);
                            if (dialogResult == DialogResult.Yes)
                            {
                                // This must run before the form is cleared below, because the trip
                                // ids come from the rows still showing in `dgvBILL`. Each listed
                                // trip gets TH_CTB reset to "N" and its bill number blanked, so it
                                // can be billed again.
                                for (int i = 0; i < dgvBILL.Rows.Count; i++)
                                {
                                    string REVERTCTB = "update TELRONO_TRIPHISTORY set TH_CTB=@TH_CTB,TH_CTBNO=@TH_CTBNO where TH_Id=@TH_Id";
                                    cmd = new SqlCommand(REVERTCTB, con);
                                    cmd.Parameters.AddWithValue("@TH_CTB", "N");
                                    cmd.Parameters.AddWithValue("@TH_CTBNO", "");
                                    // The trip id is read from column 30 of the row. An empty cell
                                    // or a value of zero or less becomes 0; for example "57" gives
                                    // 57, while "" and "-3" both give 0. Text that is not a number
                                    // makes Convert.ToInt32 throw, and the generic catch below
                                    // reports it after any earlier rows were already updated.
                                    cmd.Parameters.AddWithValue("@TH_Id", (!string.IsNullOrEmpty(dgvBILL.Rows[i].Cells[30].FormattedValue.ToString()) ? (Convert.ToInt32(dgvBILL.Rows[i].Cells[30].FormattedValue.ToString()) > 0 ? Convert.ToInt32(dgvBILL.Rows[i].Cells[30].FormattedValue.ToString()) : 0) : 0));
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }

                                // Removes the bill's header rows in the trip history table with
                                // type "BILL", matched on bill number, session, sub-firm (the
                                // cmbFIRM text) and firm.
                                string INVDELETE = "delete from TELRONO_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                                cmd = new SqlCommand(INVDELETE, con);
                                cmd.Parameters.AddWithValue("@TH_No", txtINVOICENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Type", "BILL");
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // The SQL is the same as the statement above, but the type is
                                // "ARBILL", so the second set of rows filed under the same bill
                                // number is removed as well.
                                string INVARDELETE = "delete from TELRONO_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                                cmd = new SqlCommand(INVARDELETE, con);
                                cmd.Parameters.AddWithValue("@TH_No", txtINVOICENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Type", "ARBILL");
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // Removes the settlement entries recorded against this bill,
                                // limited to the "BILL" form, in the same session, sub-firm and
                                // firm scope.
                                string SETTBILLMASTERDELETE = "delete from TELRONO_SETTBILLMASTER where SETTBILLNO=@SETTBILLNO and SETTFORM=@SETTFORM and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                                cmd = new SqlCommand(SETTBILLMASTERDELETE, con);
                                cmd.Parameters.AddWithValue("@SETTBILLNO", txtINVOICENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@SETTFORM", "BILL");
                                cmd.Parameters.AddWithValue("@SESSION", session);
                                cmd.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@FIRM", organization);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // The log call is reached only if every statement above succeeded,
                                // because any exception jumps straight to the catch blocks.
                                CAPTUREOPERATIONALLOG("DELETE");

                                MessageBox.Show("BILL DELETED SUCCESSFULLY");
                                // After a successful delete, the lookup grids are hidden and the
                                // bill and settlement grids, text fields, TDS and fuel fields and
                                // running totals are reset. The user then starts from a blank
                                // bill.
                                dgvVehOwnerList.DataSource = null;
                                dgvVehOwnerList.Visible = false;
                                dgvSourceList.DataSource = null;
                                dgvSourceList.Visible = false;
                                dgvDestinationList.DataSource = null;
                                dgvDestinationList.Visible = false;
                                dgvBillToList.DataSource = null;
                                dgvBillToList.Visible = false;
                                dgvMaterialList.DataSource = null;
                                dgvMaterialList.Visible = false;
                                dgvBILL.DataSource = null;
                                dgvBILL.Rows.Clear();
                                dgvSETTMODE.DataSource = null;
                                dgvSETTMODE.Rows.Clear();
                                txtBILLTOID.Text = "";
                                txtBILLTONAME.Text = "";
                                txtSOURCEID.Text = "";
                                txtSOURCENAME.Text = "";
                                txtDESTINATIONID.Text = "";
                                txtDESTINATIONNAME.Text = "";
                                txtTOTQTY.Text = "";
                                txtTAXAMT.Text = "";
                                txtNONTAXAMT.Text = "";
                                txtSGST.Text = "";
                                txtCGST.Text = "";
                                txtIGST.Text = "";
                                txtGROSSAMOUNT.Text = "";
                                chkISTDS.Checked = false;
                                txtTDSPER.Text = "";
                                txtTDSAMT.Text = "";
                                chkISFUEL.Checked = false;
                                txtISFUELP.Text = "";
                                txtISFUELI.Text = "";
                                txtEXTRALABEL1.Text = "";
                                txtOTHCHG.Text = "";
                                txtEXTRALABEL2.Text = "";
                                txtHAULTING.Text = "";
                                txtEXTRALABEL3.Text = "";
                                txtEXTRA.Text = "";
                                txtDESCRIPTION.Text = "";
                                chkISDISCOUNT.Checked = false;
                                txtNETAMOUNT.Text = "";
                                // These three numeric fields hold the round-off and settlement
                                // totals behind the text boxes, so they are zeroed along with the
                                // displayed values.
                                rndoffatertds = 0;
                                getroundvalue = 0;
                                settamount = 0;
                                label24.Text = "(0.00)";
                                txtINVOICENO.Text = "";
                                // In new mode the next bill number is fetched again, because the
                                // bill number box was just emptied.
                                if (rbtnNEW.Checked)
                                {
                                    GETBILLSERIESBIND();
                                }
                                dateBill.Focus();
                            }
                            else if (dialogResult == DialogResult.No)
                            {
                                // The cancel path releases the listed trips exactly as the delete
                                // path does, so cancelled bills also free their consignments for
                                // rebilling.
                                for (int i = 0; i < dgvBILL.Rows.Count; i++)
                                {
                                    string REVERTCTB = "update TELRONO_TRIPHISTORY set TH_CTB=@TH_CTB,TH_CTBNO=@TH_CTBNO where TH_Id=@TH_Id";
                                    cmd = new SqlCommand(REVERTCTB, con);
                                    cmd.Parameters.AddWithValue("@TH_CTB", "N");
                                    cmd.Parameters.AddWithValue("@TH_CTBNO", "");
                                    cmd.Parameters.AddWithValue("@TH_Id", (!string.IsNullOrEmpty(dgvBILL.Rows[i].Cells[30].FormattedValue.ToString()) ? (Convert.ToInt32(dgvBILL.Rows[i].Cells[30].FormattedValue.ToString()) > 0 ? Convert.ToInt32(dgvBILL.Rows[i].Cells[30].FormattedValue.ToString()) : 0) : 0));
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }

                                // A cancel keeps the header rows and sets TH_THStatus to "D", so
                                // the bill number stays in the table.
                                string INVCANCEL = "update TELRONO_TRIPHISTORY set TH_THStatus=@TH_THStatus where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                                cmd = new SqlCommand(INVCANCEL, con);
                                cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                                cmd.Parameters.AddWithValue("@TH_No", txtINVOICENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Type", "BILL");
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // The "ARBILL" rows get the same "D" status as the "BILL" rows, so
                                // both sets are cancelled together.
                                string INVARCANCEL = "update TELRONO_TRIPHISTORY set TH_THStatus=@TH_THStatus where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                                cmd = new SqlCommand(INVARCANCEL, con);
                                cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                                cmd.Parameters.AddWithValue("@TH_No", txtINVOICENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Type", "ARBILL");
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // The settlement entries are kept but marked "CANCELLED" instead
                                // of being removed.
                                string SETTBILLMASTERCANCEL = "update TELRONO_SETTBILLMASTER set SETTBILLSTATUS=@SETTBILLSTATUS where SETTBILLNO=@SETTBILLNO and SETTFORM=@SETTFORM and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                                cmd = new SqlCommand(SETTBILLMASTERCANCEL, con);
                                cmd.Parameters.AddWithValue("@SETTBILLSTATUS", "CANCELLED");
                                cmd.Parameters.AddWithValue("@SETTBILLNO", txtINVOICENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@SETTFORM", "BILL");
                                cmd.Parameters.AddWithValue("@SESSION", session);
                                cmd.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@FIRM", organization);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // Logged as "CANCEL" so it can be told apart from a hard delete,
                                // and only after all three updates succeeded.
                                CAPTUREOPERATIONALLOG("CANCEL");

                                MessageBox.Show("BILL CANCELLED SUCCESSFULLY");
                                dgvVehOwnerList.DataSource = null;
                                dgvVehOwnerList.Visible = false;

                                dgvSourceList.DataSource = null;
                                dgvSourceList.Visible = false;

                                dgvDestinationList.DataSource = null;
                                dgvDestinationList.Visible = false;

                                dgvBillToList.DataSource = null;
                                dgvBillToList.Visible = false;

                                dgvMaterialList.DataSource = null;
                                dgvMaterialList.Visible = false;

                                dgvBILL.DataSource = null;
                                dgvBILL.Rows.Clear();

                                dgvSETTMODE.DataSource = null;
                                dgvSETTMODE.Rows.Clear();

                                txtBILLTOID.Text = "";
                                txtBILLTONAME.Text = "";
                                txtSOURCEID.Text = "";
                                txtSOURCENAME.Text = "";
                                txtDESTINATIONID.Text = "";
                                txtDESTINATIONNAME.Text = "";

                                txtTOTQTY.Text = "";
                                txtTAXAMT.Text = "";
                                txtNONTAXAMT.Text = "";
                                txtSGST.Text = "";
                                txtCGST.Text = "";
                                txtIGST.Text = "";
                                txtGROSSAMOUNT.Text = "";

                                chkISTDS.Checked = false;
                                txtTDSPER.Text = "";
                                txtTDSAMT.Text = "";
                                chkISFUEL.Checked = false;
                                txtISFUELP.Text = "";
                                txtISFUELI.Text = "";
                                txtEXTRALABEL1.Text = "";
                                txtOTHCHG.Text = "";
                                txtEXTRALABEL2.Text = "";
                                txtHAULTING.Text = "";
                                txtEXTRALABEL3.Text = "";
                                txtEXTRA.Text = "";
                                txtDESCRIPTION.Text = "";
                                chkISDISCOUNT.Checked = false;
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
                            else
                            {
                                // Cancel in the dialog makes no database change; only the form is
                                // reset.
                                dgvVehOwnerList.DataSource = null;
                                dgvVehOwnerList.Visible = false;
                                dgvSourceList.DataSource = null;
                                dgvSourceList.Visible = false;
                                dgvDestinationList.DataSource = null;
                                dgvDestinationList.Visible = false;
                                dgvBillToList.DataSource = null;
                                dgvBillToList.Visible = false;
                                dgvMaterialList.DataSource = null;
                                dgvMaterialList.Visible = false;
                                dgvBILL.DataSource = null;
                                dgvBILL.Rows.Clear();
                                dgvSETTMODE.DataSource = null;
                                dgvSETTMODE.Rows.Clear();
                                txtBILLTOID.Text = "";
                                txtBILLTONAME.Text = "";
                                txtSOURCEID.Text = "";
                                txtSOURCENAME.Text = "";
                                txtDESTINATIONID.Text = "";
                                txtDESTINATIONNAME.Text = "";
                                txtTOTQTY.Text = "";
                                txtTAXAMT.Text = "";
                                txtNONTAXAMT.Text = "";
                                txtSGST.Text = "";
                                txtCGST.Text = "";
                                txtIGST.Text = "";
                                txtGROSSAMOUNT.Text = "";
                                chkISTDS.Checked = false;
                                txtTDSPER.Text = "";
                                txtTDSAMT.Text = "";
                                chkISFUEL.Checked = false;
                                txtISFUELP.Text = "";
                                txtISFUELI.Text = "";
                                txtEXTRALABEL1.Text = "";
                                txtOTHCHG.Text = "";
                                txtEXTRALABEL2.Text = "";
                                txtHAULTING.Text = "";
                                txtEXTRALABEL3.Text = "";
                                txtEXTRA.Text = "";
                                txtDESCRIPTION.Text = "";
                                chkISDISCOUNT.Checked = false;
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
                    else
                    {
                        // This branch is reached when permission is granted but the form is not in
                        // modify mode. The form is reset, although txtDESCRIPTION is not cleared
                        // here.
                        MessageBox.Show("OOPS!!!");
                        dgvVehOwnerList.DataSource = null;
                        dgvVehOwnerList.Visible = false;
                        dgvSourceList.DataSource = null;
                        dgvSourceList.Visible = false;
                        dgvDestinationList.DataSource = null;
                        dgvDestinationList.Visible = false;
                        dgvBillToList.DataSource = null;
                        dgvBillToList.Visible = false;
                        dgvMaterialList.DataSource = null;
                        dgvMaterialList.Visible = false;
                        dgvBILL.DataSource = null;
                        dgvBILL.Rows.Clear();
                        dgvSETTMODE.DataSource = null;
                        dgvSETTMODE.Rows.Clear();
                        txtBILLTOID.Text = "";
                        txtBILLTONAME.Text = "";
                        txtSOURCEID.Text = "";
                        txtSOURCENAME.Text = "";
                        txtDESTINATIONID.Text = "";
                        txtDESTINATIONNAME.Text = "";

                        txtTOTQTY.Text = "";
                        txtTAXAMT.Text = "";
                        txtNONTAXAMT.Text = "";
                        txtSGST.Text = "";
                        txtCGST.Text = "";
                        txtIGST.Text = "";
                        txtGROSSAMOUNT.Text = "";

                        chkISTDS.Checked = false;
                        txtTDSPER.Text = "";
                        txtTDSAMT.Text = "";
                        chkISFUEL.Checked = false;
                        txtISFUELP.Text = "";
                        txtISFUELI.Text = "";
                        txtEXTRALABEL1.Text = "";
                        txtOTHCHG.Text = "";
                        txtEXTRALABEL2.Text = "";
                        txtHAULTING.Text = "";
                        txtEXTRALABEL3.Text = "";
                        txtEXTRA.Text = "";
                        chkISDISCOUNT.Checked = false;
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
                // SqlException and every other exception give the same message; the exception text
                // is appended so the user can tell which one occurred.
                MessageBox.Show("BILL NOT FULLY UPDATED. PLEASE CHECK THE BILL AND ITS CONSIGNMENTS.\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show("BILL NOT FULLY UPDATED. PLEASE CHECK THE BILL AND ITS CONSIGNMENTS.\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // If a statement throws between con.Open and con.Close, the connection would be
                // left open and the next con.Open would fail. Closing it here prevents that;
                // closing a connection that is already closed does nothing.
                con.Close();
            }
        }

        /// <summary>
        /// Opens the bill preview only for a bill loaded in modify mode. The invoice, party and
        /// firm controls are passed to it together with the format and decimal settings.
        /// </summary>
        private void pbSHOW_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                BILLPRINTFORM objForm1 = new BILLPRINTFORM();
                objForm1.TRIPCFTDATA(txtINVOICENO, txtBILLTOID, txtBILLTONAME, cmbBILLFORMAT, billformat, alloweddecimalw, session, cmbFIRM, organization);
                objForm1.Show();
            }
        }

        /// <summary>
        /// Printing is allowed only in modify mode, so an unsaved new bill is never sent to
        /// GETPRINT.
        /// </summary>
        private void pbPRINT_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                GETPRINT();
            }
        }

        /// <summary>
        /// The toolbar print button does the same as pbPRINT and carries the same modify-mode
        /// check.
        /// </summary>
        private void toolStripPrint_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                GETPRINT();
            }
        }

        /// <summary>
        /// The form closes only when the user confirms with OK.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            DialogResult Location = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (Location == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Does the same as the toolbar close button.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            DialogResult Location = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (Location == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Opens the bill history window for the current bill-to party. The window receives this
        /// form and the "OUTWARD BILL(TWO)" label.
        /// </summary>
        private void btnBH_Click(object sender, EventArgs e)
        {
            PVBILLHISTORY objForm1 = new PVBILLHISTORY(this);
            objForm1.PVDATA("OUTWARD BILL(TWO)", txtBILLTOID, cmbBILLFORMAT, alloweddecimalw, session, cmbFIRM, organization);
            objForm1.Show();
        }

        /// <summary>
        /// Opens the party consignment picker, but only when the bill number box is not empty. The
        /// two mode checks are separate ifs, but only one applies while the radio buttons are
        /// exclusive.
        /// </summary>
        private void btnBILTYCTB_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtINVOICENO.Text.Trim()))
            {
                if (rbtnNEW.Checked)
                {
                    // A new bill starts its consignment list from scratch. Both grids are cleared,
                    // and RECALCULATE and CALCULATESETTAMOUNT are called before the picker opens.
                    dgvBILL.DataSource = null;
                    dgvBILL.Rows.Clear();
                    dgvSETTMODE.DataSource = null;
                    dgvSETTMODE.Rows.Clear();
                    RECALCULATE();
                    CALCULATESETTAMOUNT();
                    // These fields are set before the picker is built, which receives this form as
                    // its argument.
                    ctbtype = "From Party";
                    passtype = "PARTY CTB";
                    BILTYCONVERTTOBILLTWO objForm1 = new BILTYCONVERTTOBILLTWO(this);
                    objForm1.CTBDATA(txtBILLTOID, txtBILLTONAME, txtSOURCEID, txtSOURCENAME, txtDESTINATIONID, txtDESTINATIONNAME, statetype, alloweddecimalw, session, cmbFIRM, organization);
                    objForm1.Show();
                }
                if (rbtnMODIFY.Checked)
                {
                    // In modify mode the rows already on the bill are kept, and only the CTB type
                    // fields are set before the picker opens.
                    ctbtype = "From Party";
                    passtype = "PARTY CTB";
                    BILTYCONVERTTOBILLTWO objForm1 = new BILTYCONVERTTOBILLTWO(this);
                    objForm1.CTBDATA(txtBILLTOID, txtBILLTONAME, txtSOURCEID, txtSOURCENAME, txtDESTINATIONID, txtDESTINATIONNAME, statetype, alloweddecimalw, session, cmbFIRM, organization);
                    objForm1.Show();
                }
            }
        }

        /// <summary>
        /// Switches the consignment mode to "To Party" and opens no form. In new mode the grids are
        /// also cleared and the totals recalculated, as in the party CTB button.
        /// </summary>
        private void btnTPCTB_Click(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked)
            {
                dgvBILL.DataSource = null;
                dgvBILL.Rows.Clear();
                dgvSETTMODE.DataSource = null;
                dgvSETTMODE.Rows.Clear();
                RECALCULATE();
                CALCULATESETTAMOUNT();
                ctbtype = "To Party";
                passtype = "PARTY CTB";
            }
            if (rbtnMODIFY.Checked)
            {
                ctbtype = "To Party";
                passtype = "PARTY CTB";
            }
        }

        /// <summary>
        /// Opens the vehicle search with the bill date as the trip date. The search form also
        /// receives `tripdateenb`, the session and the organization.
        /// </summary>
        private void pbVEHICLECTB_Click(object sender, EventArgs e)
        {
            // The help text string is what the search form receives as its first argument.
            helptext = "Billing Vehicle CTB Profile";
            tripdate = dateBill.Text;
            SEARCHFORM objForm1 = new SEARCHFORM(this);
            objForm1.TXTPGBDATA(helptext, tripdateenb, tripdate, session, organization);
            objForm1.Owner = this;
            objForm1.Show();
        }

        /// <summary>
        /// Sets the consignment source to vehicle CTB from party. As with the other CTB buttons, a
        /// new bill has its grids and totals reset first.
        /// </summary>
        private void btnVEHCILECTB_Click(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked)
            {
                dgvBILL.DataSource = null;
                dgvBILL.Rows.Clear();
                dgvSETTMODE.DataSource = null;
                dgvSETTMODE.Rows.Clear();
                RECALCULATE();
                CALCULATESETTAMOUNT();
                ctbtype = "From Party";
                passtype = "VEHICLE CTB";
            }
            if (rbtnMODIFY.Checked)
            {
                ctbtype = "From Party";
                passtype = "VEHICLE CTB";
            }
        }

        /// <summary>
        /// Delete produces no KeyPress event, so it has to be blocked here in KeyDown to stop the
        /// firm text from being erased.
        /// </summary>
        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Every typed character, Backspace included, is discarded, so the firm can only change by
        /// choosing from the list.
        /// </summary>
        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Changing the firm voids whatever was loaded, because every query above is scoped by this
        /// text. Grids, party fields, prefix and bill number, `obuid`, `fromwp`, `towp`, the TDS
        /// and fuel fields and the enabled flag are all reset.
        /// </summary>
        private void cmbFIRM_TextChanged(object sender, EventArgs e)
        {
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;
            dgvSourceList.DataSource = null;
            dgvSourceList.Visible = false;
            dgvDestinationList.DataSource = null;
            dgvDestinationList.Visible = false;
            dgvBillToList.DataSource = null;
            dgvBillToList.Visible = false;
            dgvMaterialList.DataSource = null;
            dgvMaterialList.Visible = false;
            dgvBILL.DataSource = null;
            dgvBILL.Rows.Clear();
            dgvSETTMODE.DataSource = null;
            dgvSETTMODE.Rows.Clear();
            txtINVPREFIX.Text = "";
            txtINVOICENO.Text = "";
            txtBILLTOID.Text = "";
            txtBILLTONAME.Text = "";
            txtSOURCEID.Text = "";
            txtSOURCENAME.Text = "";
            txtDESTINATIONID.Text = "";
            txtDESTINATIONNAME.Text = "";
            obuid = "";
            // Called after the grids are emptied, so it works on the cleared bill.
            RECALCULATE();
            chkISTDS.Checked = false;
            txtTDSPER.Text = "";
            txtTDSAMT.Text = "";
            chkISFUEL.Checked = false;
            txtISFUELP.Text = "";
            txtISFUELI.Text = "";
            txtEXTRALABEL1.Text = "";
            txtOTHCHG.Text = "";
            txtEXTRALABEL2.Text = "";
            txtHAULTING.Text = "";
            txtEXTRALABEL3.Text = "";
            txtEXTRA.Text = "";
            txtDESCRIPTION.Text = "";
            fromwp = "";
            towp = "";
            chkISDISCOUNT.Checked = false;
            chkENABLED.Checked = false;
            // In new mode a bill number is fetched again for the newly chosen firm.
            if (rbtnNEW.Checked)
            {
                GETBILLSERIESBIND();
            }
        }

        /// <summary>
        /// Looks up whether the chosen settlement mode needs cheque or bank details and turns the
        /// related inputs on or off. The flags are kept as the strings "True" and "False" in
        /// `chequeinfo` and `bankinfo`.
        /// </summary>
        private void cmbSETTMODE_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string GETSETTINGSMODEINFO = "select ChequeInfo, BankInfo from TELRONO_SETTLEMENTMASTER where Settlement_Code=@Settlement_Code";
                da = new SqlDataAdapter(GETSETTINGSMODEINFO, con);
                da.SelectCommand.Parameters.AddWithValue("@Settlement_Code", cmbSETTMODE.Text.Trim());
                dsSETTINFO = new DataSet();
                // Fill opens and closes the connection on its own when it finds it closed, so
                // there is no explicit Open here.
                da.Fill(dsSETTINFO, "TELRONO_SETTLEMENTMASTER");
                if (dsSETTINFO.Tables["TELRONO_SETTLEMENTMASTER"].Rows.Count > 0)
                {
                    // A bit column converts to the text "True" or "False", so the comparison works
                    // on the string form.
                    if (dsSETTINFO.Tables["TELRONO_SETTLEMENTMASTER"].Rows[0]["ChequeInfo"].ToString().Equals("True"))
                    {
                        chequeinfo = "True";
                        txtCHEQUE.Enabled = true;
                    }
                    else
                    {
                        chequeinfo = "False";
                        txtCHEQUE.Text = "";
                        txtCHEQUE.Enabled = false;
                    }

                    if (dsSETTINFO.Tables["TELRONO_SETTLEMENTMASTER"].Rows[0]["BankInfo"].ToString().Equals("True"))
                    {
                        bankinfo = "True";
                        // Enabling the bank picker here is what lets pbBANKHELP_Click go ahead,
                        // since that handler also checks `bankinfo`.
                        pbBANKHELP.Enabled = true;
                    }
                    else
                    {
                        bankinfo = "False";
                        // Clearing the bank id fires lblBankId_TextChanged if the text actually
                        // changed, which looks up the bank name again.
                        lblBankId.Text = "";
                        pbBANKHELP.Enabled = false;
                    }
                }
                else
                {
                    // An unknown or empty settlement code turns off both the cheque and bank
                    // inputs and blanks their values.
                    chequeinfo = "False";
                    bankinfo = "False";
                    txtCHEQUE.Enabled = false;
                    txtBANKNAME.Enabled = false;
                    pbBANKHELP.Enabled = false;
                    txtCHEQUE.Text = "";
                    lblBankId.Text = "";
                    txtBANKNAME.Text = "";
                }
            }
            catch (SqlException)
            {
            }
            catch (Exception)
            {
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// The bank search opens only when the current settlement mode calls for bank details.
        /// </summary>
        private void pbBANKHELP_Click(object sender, EventArgs e)
        {
            if (bankinfo == "True")
            {
                helptext = "Billing Bank Profile(Two)";

                SEARCHFORM objForm1 = new SEARCHFORM(this);
                objForm1.TXTPDATA(helptext, session, cmbFIRM, organization);
                objForm1.Owner = this;
                objForm1.Show();
            }
        }

        /// <summary>
        /// Fills in the bank name whenever the bank id label changes, including when it is cleared.
        /// If no party matches, the name is blanked; if the query fails, the name is left as it
        /// was.
        /// </summary>
        private void lblBankId_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string GETBANKNAME = "select PartyName from TELRONO_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(GETBANKNAME, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", lblBankId.Text.Trim());
                dsBANKNAME = new DataSet();
                da.Fill(dsBANKNAME, "TELRONO_PARTYMASTER");
                if (dsBANKNAME.Tables["TELRONO_PARTYMASTER"].Rows.Count > 0)
                {
                    txtBANKNAME.Text = dsBANKNAME.Tables["TELRONO_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }
                else
                {
                    txtBANKNAME.Text = "";
                }
            }
            catch (SqlException)
            {
            }
            catch (Exception)
            {
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Opens the outstanding ledger for the bill-to party, with both the start and end dates
        /// set to the bill date, so it covers a single day.
        /// </summary>
        private void btnLEDGER_Click(object sender, EventArgs e)
        {
            frmdt = dateBill.Text;
            todt = dateBill.Text;
            partyname = txtBILLTONAME.Text;
            partycode = txtBILLTOID.Text.Trim();
            // `sdw` is passed as "N"; `pvtype` is passed as it currently stands on this form.
            sdw = "N";
            PARTYOUTSTANDINGLEDGERFORM objForm1 = new PARTYOUTSTANDINGLEDGERFORM(this);
            objForm1.DATA("OUTWARD BILL(TWO)", frmdt, todt, partyname, partycode, sdw, pvtype, session, cmbFIRM, organization);
            objForm1.Show();
        }


        /// <summary>
        /// Clicking column 0 of a settlement row removes that row. CALCULATESETTAMOUNT is then
        /// called at once, so the settled total shown matches the remaining rows.
        /// </summary>
        private void dgvSETTMODE_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                dgvSETTMODE.Rows.RemoveAt(e.RowIndex);
                CALCULATESETTAMOUNT();
            }
        }

        /// <summary>
        /// Clears only `thid`; no other field or grid is reset here.
        /// </summary>
        private void pbREFERSH_Click(object sender, EventArgs e)
        {
            thid = "";
        }

        /// <summary>
        /// Lets through only digits, control keys and a single decimal point. For example, typing
        /// "12.5" is accepted, but a second '.' after "12.5" is dropped.
        /// </summary>
        private void txtTDSPER_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                // A dot is rejected only when the text already contains one.
                if (txtTDSPER.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if ((!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)) && (e.KeyChar != '.')))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Turning TDS off zeroes the percentage and sets the round-off value back to the value
        /// without TDS. The net amount goes back to `subtotal`; for example, a subtotal of 1234.5
        /// shows as "1234.50".
        /// </summary>
        private void chkISTDS_CheckedChanged(object sender, EventArgs e)
        {
            if (chkISTDS.Checked == false)
            {
                txtTDSPER.Text = "0";
                txtTDSAMT.Text = "";
                rndoffatertds = getroundvalue;
                txtNETAMOUNT.Text = subtotal.ToString("0.00");
                txtTDSPER.Enabled = false;
            }
            // Turning TDS on enables the percentage box and sets it to "0", so the user types a
            // rate starting from zero.
            if (chkISTDS.Checked == true)
            {
                txtTDSPER.Enabled = true;
                txtTDSPER.Text = "0";
            }
        }
    }
}
