/*
 * Handles the billing form's keys, loads bill-grid rows back into the entry fields, deletes bill
 * rows, and resets the form to empty. The keyboard shortcuts work only while all five lookup lists
 * are hidden. Handlers that change the rows of the bill grid call RECALCULATE so the totals match
 * what is left. GETRESET clears the shared fields (thid, statetype, settamount, the round-off
 * values) before it rebinds the tax and bill-format lists. In new mode it also rebinds the bill
 * series.
 */
using System;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYTOBILLTWO : Form
    {
        /// <summary>
        /// Handles keys at form level. Return moves focus, Escape asks before closing, F1 opens the
        /// billing history search in modify mode, and F6 opens the conversion window once an
        /// invoice number exists. F10 opens the bank search only when bankinfo holds the text
        /// "True". Each key is tested in its own if, so every test runs, but only one key code can
        /// match.
        /// </summary>
        void BILLINGFORM_KeyDown(object sender, KeyEventArgs e)
        {
            // While any lookup list is showing, every key falls through with nothing done here.
            if (dgvVehOwnerList.Visible == false && dgvSourceList.Visible == false && dgvDestinationList.Visible == false && dgvBillToList.Visible == false && dgvMaterialList.Visible == false)
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (txtBILTYNO.Focused == true)
                    {
                        if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                        {
                            // With no bilty number, focus jumps to the first extra label field
                            // instead of the next control.
                            if (String.IsNullOrEmpty(txtBILTYNO.Text.Trim()))
                            {
                                this.txtEXTRALABEL1.Focus();
                            }
                            else
                            {
                                // Suppressing the press keeps the Return from reaching the focused
                                // control. SelectNextControl then moves forward through tab stops
                                // only, including nested controls, and wraps at the end.
                                e.SuppressKeyPress = true;
                                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                            }
                        }
                    }
                    else if (this.cmbSETTMODE.Focused == true)
                    {
                        if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                        {
                            // An empty settlement mode sends focus straight to the save button.
                            if (String.IsNullOrEmpty(this.cmbSETTMODE.Text.Trim()))
                            {
                                this.btnSAVE.Focus();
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
                        e.SuppressKeyPress = true;
                        this.SelectNextControl(this.ActiveControl, true, true, true, true);
                    }

                }
                if (e.KeyCode == Keys.Escape)
                {
                    // OK closes the form; Cancel leaves it open.
                    DialogResult dr = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (dr == DialogResult.OK)
                    {
                        this.Close();
                    }

                    if (dr == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                if (e.KeyCode == Keys.F1 && rbtnMODIFY.Checked == true)
                {
                    // helptext and tripdate are fields, set here before the search form is created
                    // and handed this form along with the session, firm and organization.
                    helptext = "Billing History Profile(Two)";
                    tripdate = this.dateBill.Text;
                    SEARCHFORM srh = new SEARCHFORM(this);
                    srh.TXTPGBSUBFMDATA(helptext, tripdateenb, tripdate, session, this.cmbFIRM, organization);
                    srh.Owner = this;
                    srh.Show();
                }

                if (e.KeyCode == Keys.F6 && !string.IsNullOrEmpty(txtINVOICENO.Text.Trim()))
                {
                    // For a new bill, the bill and settlement grids are emptied and both totals
                    // are recomputed before the conversion window opens.
                    if (rbtnNEW.Checked == true)
                    {
                        dgvBILL.DataSource = null;
                        dgvBILL.Rows.Clear();
                        dgvSETTMODE.DataSource = null;
                        dgvSETTMODE.Rows.Clear();
                        RECALCULATE();
                        CALCULATESETTAMOUNT();
                        ctbtype = "From Party";
                        passtype = "PARTY CTB";
                        BILTYCONVERTTOBILLTWO myCTB = new BILTYCONVERTTOBILLTWO(this);
                        myCTB.CTBDATA(txtBILLTOID, txtBILLTONAME, txtSOURCEID, txtSOURCENAME, txtDESTINATIONID, txtDESTINATIONNAME, statetype, alloweddecimalw, session, cmbFIRM, organization);
                        myCTB.Show();
                    }

                    // In modify mode the rows already in the grid are kept. The window gets the
                    // same party, source, destination, state type and decimal setting.
                    if (rbtnMODIFY.Checked == true)
                    {
                        ctbtype = "From Party";
                        passtype = "PARTY CTB";
                        BILTYCONVERTTOBILLTWO myCTB = new BILTYCONVERTTOBILLTWO(this);
                        myCTB.CTBDATA(txtBILLTOID, txtBILLTONAME, txtSOURCEID, txtSOURCENAME, txtDESTINATIONID, txtDESTINATIONNAME, statetype, alloweddecimalw, session, cmbFIRM, organization);
                        myCTB.Show();
                    }
                }

                if (e.KeyCode == Keys.F10)
                {
                    if (bankinfo == "True")
                    {
                        helptext = "Billing Bank Profile(Two)";
                        SEARCHFORM srh = new SEARCHFORM(this);
                        srh.TXTPDATA(helptext, session, this.cmbFIRM, organization);
                        srh.Owner = this;
                        srh.Show();
                    }
                }
            }
        }
        

        /// <summary>
        /// Changing the bill type on a new bill drops every entered row and recomputes the totals.
        /// In modify mode the rows stay.
        /// </summary>
        void cmbBILLTYPE_TextChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked == true)
            {
                dgvBILL.DataSource = null;
                dgvBILL.Rows.Clear();
                RECALCULATE();
            }
        }

        /// <summary>
        /// Runs when a row is clicked.
        /// </summary>
        void dgvBILL_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            // Single-click loading runs when the user lacks viewbillbiltyinfo or when
            // checkviewbiltyinfo is "N". Users with that right get the info window on a double
            // click of column 2 instead.
            if (viewbillbiltyinfo == false || checkviewbiltyinfo == "N")
            {
                // A click in columns 2 to 8 copies the row's values into the entry fields. Columns
                // 2–16 go in order: bilty no, date, vehicle, source id/name, destination id/name,
                // material, HSN, gross, tare, moisture, net weight, rate, tax. After that come 30,
                // 32–35, 37 and 39–41.
                if (e.ColumnIndex == 2 || e.ColumnIndex == 3 || e.ColumnIndex == 4 || e.ColumnIndex == 5 || e.ColumnIndex == 6 || e.ColumnIndex == 7 || e.ColumnIndex == 8)
                {
                    this.txtBILTYNO.Text = dgvBILL.Rows[e.RowIndex].Cells[2].FormattedValue.ToString();
                    this.dateBilty.Value = Convert.ToDateTime(dgvBILL.Rows[e.RowIndex].Cells[3].FormattedValue.ToString());
                    this.txtVEHICLENO.Text = dgvBILL.Rows[e.RowIndex].Cells[4].FormattedValue.ToString();
                    this.txtSOURCEID.Text = dgvBILL.Rows[e.RowIndex].Cells[5].FormattedValue.ToString();
                    this.txtSOURCENAME.Text = dgvBILL.Rows[e.RowIndex].Cells[6].FormattedValue.ToString();
                    this.txtDESTINATIONID.Text = dgvBILL.Rows[e.RowIndex].Cells[7].FormattedValue.ToString();
                    this.txtDESTINATIONNAME.Text = dgvBILL.Rows[e.RowIndex].Cells[8].FormattedValue.ToString();
                    this.txtMATERIAL.Text = dgvBILL.Rows[e.RowIndex].Cells[9].FormattedValue.ToString();
                    this.txtHSN.Text = dgvBILL.Rows[e.RowIndex].Cells[10].FormattedValue.ToString();
                    this.txtGROSSWEIGHT.Text = dgvBILL.Rows[e.RowIndex].Cells[11].FormattedValue.ToString();
                    this.txtTAREWEIGHT.Text = dgvBILL.Rows[e.RowIndex].Cells[12].FormattedValue.ToString();
                    this.txtMOIST.Text = dgvBILL.Rows[e.RowIndex].Cells[13].FormattedValue.ToString();
                    this.txtNETWEIGHT.Text = dgvBILL.Rows[e.RowIndex].Cells[14].FormattedValue.ToString();
                    this.txtRATE.Text = dgvBILL.Rows[e.RowIndex].Cells[15].FormattedValue.ToString();
                    this.cmbTAX.Text = dgvBILL.Rows[e.RowIndex].Cells[16].FormattedValue.ToString();
                    // thid keeps the trip history id from column 30, which the delete path also
                    // reads from that column.
                    thid = dgvBILL.Rows[e.RowIndex].Cells[30].FormattedValue.ToString();
                    txtDieselAmt.Text = dgvBILL.Rows[e.RowIndex].Cells[32].FormattedValue.ToString();
                    // Columns 33 and 35 hold flags converted from their text, for example "True"
                    // checks the box.
                    chkAdjFuel.Checked = Convert.ToBoolean(dgvBILL.Rows[e.RowIndex].Cells[33].FormattedValue.ToString());
                    txtDriverCash.Text = dgvBILL.Rows[e.RowIndex].Cells[34].FormattedValue.ToString();
                    chkAdjCash.Checked = Convert.ToBoolean(dgvBILL.Rows[e.RowIndex].Cells[35].FormattedValue.ToString());
                    txtLOADINGCHG.Text = dgvBILL.Rows[e.RowIndex].Cells[37].FormattedValue.ToString();
                    txtUNLOADINGCHG.Text = dgvBILL.Rows[e.RowIndex].Cells[39].FormattedValue.ToString();
                    txtRSTNO.Text = dgvBILL.Rows[e.RowIndex].Cells[40].FormattedValue.ToString();
                    txtADBLUE.Text = dgvBILL.Rows[e.RowIndex].Cells[41].FormattedValue.ToString();
                    // Focus returns to the bilty number, ready to edit the loaded row.
                    txtBILTYNO.Focus();
                }
            }
        }

        /// <summary>
        /// Column 0 acts as the delete control. Rows with no saved id just leave the grid. Saved
        /// rows need the delete right or a user type of Admin or T, then a Yes.
        /// </summary>
        void dgvBILL_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                    return;
                if (e.ColumnIndex == 0)
                {
                    // An empty id in column 1 means the row was never saved, so no database work
                    // is done.
                    if (String.IsNullOrEmpty(dgvBILL.Rows[e.RowIndex].Cells[1].FormattedValue.ToString()))
                    {
                        dgvBILL.Rows.RemoveAt(e.RowIndex);
                    }
                    else
                    {
                        if (deleteoutwardbillbilty == true || gettype.Equals("Admin") || gettype.Equals("T"))
                        {
                            id = Convert.ToInt32(dgvBILL.Rows[e.RowIndex].Cells[1].Value);
                            DialogResult dr = MessageBox.Show("ARE YOU SURE WANT TO DELETE ?", "DELETE", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (dr == DialogResult.Yes)
                            {
                                // First the trip row named by column 30 gets TH_CTB set to "N" and
                                // TH_CTBNO set to empty. The delete of the bill row then runs in
                                // the same transaction.
                                string upqry = "update PCSNP_TRIPHISTORY set TH_CTB=@TH_CTB,TH_CTBNO=@TH_CTBNO where TH_Id=@TH_Id";
                                con.Open();
                                SqlTransaction tran = con.BeginTransaction();
                                cmd = new SqlCommand(upqry, con, tran);
                                cmd.Parameters.AddWithValue("@TH_CTB", "N");
                                cmd.Parameters.AddWithValue("@TH_CTBNO", "");
                                // Column 30 becomes 0 when it is blank or not positive. For
                                // example, "" gives 0, "-3" gives 0 and "57" gives 57.
                                cmd.Parameters.AddWithValue("@TH_Id", string.IsNullOrEmpty(dgvBILL.Rows[e.RowIndex].Cells[30].FormattedValue.ToString()) == true ? 0 : Convert.ToInt32(dgvBILL.Rows[e.RowIndex].Cells[30].FormattedValue.ToString()) > 0 ? Convert.ToInt32(dgvBILL.Rows[e.RowIndex].Cells[30].FormattedValue.ToString()) : 0);
                                cmd.ExecuteNonQuery();

                                // The bill row with the id from column 1 is deleted, but only when
                                // its type is BILL and it belongs to the current session, sub-firm
                                // and firm.
                                string delqry = "delete from PCSNP_TRIPHISTORY where TH_ID = @TH_ID and TH_Type='BILL' and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                                cmd = new SqlCommand(delqry, con, tran);
                                cmd.Parameters.AddWithValue("@TH_ID", id.ToString());
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                cmd.ExecuteNonQuery();
                                tran.Commit();
                                con.Close();
                                // The grid row is removed only after both statements have run. If
                                // either fails, neither change is kept, the error is shown and the
                                // row stays visible.
                                dgvBILL.Rows.RemoveAt(e.RowIndex);
                            }
                            if (dr == DialogResult.No)
                            {
                                MessageBox.Show("ooh Happy !!");
                            }
                            // Totals are recomputed after either answer.
                            RECALCULATE();
                        }
                        else
                        {
                            MessageBox.Show("OOPS!!!");
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                // SQL errors are shown to the user. The finally block closes the connection on
                // every path, including the early return for header clicks.
                MessageBox.Show(ex.Message);
            }
            catch (Exception)
            {
            }
            finally
            {
                con.Close();
            }

        }

        void dgvBILL_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            // Users with viewbillbiltyinfo, or of type Admin or T, can double-click column 2 to
            // open the bilty info window. It gets the bilty number and the value in column 29.
            if (viewbillbiltyinfo == true || gettype.Equals("Admin") || gettype.Equals("T"))
            {
                if (e.ColumnIndex == 2)
                {
                    helptext = "OUTWARD BILL(TWO)";
                    BILLBILTYINFO myBilty = new BILLBILTYINFO(this);
                    myBilty.BILTYINFODATA(helptext, dgvBILL.Rows[e.RowIndex].Cells[2].FormattedValue.ToString(), dgvBILL.Rows[e.RowIndex].Cells[29].FormattedValue.ToString(), session, cmbFIRM, organization);
                    myBilty.Owner = this;
                    myBilty.Show();
                }
            }
        }

        private void dgvBILL_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Clears the selection after binding so that no row appears selected.
            dgvBILL.ClearSelection();
        }

        void btnRESET_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        private void toolStripNew_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        /// <summary>
        /// Empties the lookup lists, both grids, every amount and label field, and the fuel and
        /// discount flags. The state-tied values go back to their starting points.
        /// </summary>
        void GETRESET()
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
            isFuelAct = false;
            isDiscAct = false;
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
            txtROUNDOFF.Text = "";
            settamount = 0;
            thid = "";
            // statetype goes back to INTRA and the label24 figure to (0.00), matching the cleared
            // totals.
            statetype = "INTRA";
            label24.Text = "(0.00)";
            fromwp = "";
            towp = "";
            // The tax and bill-format lists are rebound after clearing, so their bound values
            // start fresh.
            BINDTAX();
            BINDBILLFORMAT();
            txtINVOICENO.Text = "";
            // A new bill series is bound only in new mode. In modify mode the series is left as it
            // is.
            if (rbtnNEW.Checked == true)
            {
                GETBILLSERIESBIND();
            }
            // Focus goes to the firm, the first field of a fresh entry.
            cmbFIRM.Focus();
        }
    }
}
