/*
 * Drives a consignment (challan) entry form that validates the header fields, writes each
 * item-grid row to the trip history through a stored procedure, and lets existing challans be
 * searched, modified and deleted. The New and Modify radio buttons choose the path. New mode
 * rejects a challan number that already exists and inserts one row per item. Modify mode refuses a
 * settled challan and replaces its stored rows inside one transaction. Every query shares the
 * form's con, cmd and da fields, opens the connection only around execution, and is also closed in
 * finally blocks. Rows are always matched on challan number, type "Consignment", session, firm
 * combo text and organization.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using Microsoft.Win32;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class CONSIGNMENT : Form
    {
        /// <summary>
        /// Runs the header checks in a fixed order and stops at the first one that fails, showing
        /// one tooltip on that box and focusing it; the save runs only when all of them pass.
        /// Vehicle, consignor, consignee and challan number are required. The from, to and drop
        /// location lookups run only when those boxes hold text, so those fields are optional.
        /// Lookup helpers are compared to the string "Does Not Exist", so any other return value
        /// counts as found.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                // Text is trimmed before the blank test, so a box holding only spaces counts as
                // empty.
                if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
                {
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Vehicle No. Shouldn't Empty", txtVEHICLENO);
                    txtVEHICLENO.Focus();
                }
                else if (VEHICLEEXIST().Equals("Does Not Exist"))
                {
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("VEHICLE NO. DOESN'T EXIST", txtVEHICLENO);
                    // The vehicle lookup list is unbound and hidden, and the whole entry is
                    // selected, so the next keystroke replaces the wrong number.
                    dgvVehOwnerList.DataSource = null;
                    dgvVehOwnerList.Visible = false;
                    txtVEHICLENO.Focus();
                    txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().ToString().Length);
                }

                else if (string.IsNullOrEmpty(txtFROMPARTYID.Text.Trim()))
                {
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Consginor Shouldn't Empty", txtFROMPARTYID);
                    txtFROMPARTYID.Focus();
                }

                else if (SOURCEEXIST().Equals("Does Not Exist"))
                {
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("CONSIGNOR DOESN'T EXIST", txtFROMPARTYID);
                    dgvSourceList.DataSource = null;
                    dgvSourceList.Visible = false;
                    txtFROMPARTYID.Focus();
                    txtFROMPARTYID.Select(0, txtFROMPARTYID.Text.Trim().ToString().Length);
                }
                else if (!string.IsNullOrEmpty(txtFROMLOCATION.Text.Trim()) && FROMLOCATIONEXIST().Equals("Does Not Exist"))
                {
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("FROM LOCATION DOESN'T EXIST", txtFROMLOCATION);
                    dgvFromLocation.DataSource = null;
                    dgvFromLocation.Visible = false;
                    txtFROMLOCATION.Focus();
                    txtFROMLOCATION.Select(0, txtFROMLOCATION.Text.Trim().ToString().Length);
                }

                else if (string.IsNullOrEmpty(txtTOPARTYID.Text.Trim()))
                {
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Consignee Shouldn't Empty", txtTOPARTYID);
                    txtTOPARTYID.Focus();
                }
                else if (DESTINATIONEXIST().Equals("Does Not Exist"))
                {
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("CONSIGNEE DOESN'T EXIST", txtTOPARTYID);
                    dgvDestinationList.DataSource = null;
                    dgvDestinationList.Visible = false;
                    txtTOPARTYID.Focus();
                    txtTOPARTYID.Select(0, txtTOPARTYID.Text.Trim().ToString().Length);
                }

                else if (!string.IsNullOrEmpty(txtTOLOCATION.Text.Trim()) && TOLOCATIONEXIST().Equals("Does Not Exist"))
                {
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("TO LOCATION DOESN'T EXIST", txtTOLOCATION);
                    dgvToLocation.DataSource = null;
                    dgvToLocation.Visible = false;
                    txtTOLOCATION.Focus();
                    txtTOLOCATION.Select(0, txtTOLOCATION.Text.Trim().ToString().Length);
                }

                else if (!string.IsNullOrEmpty(txtDROPLOCATION.Text.Trim()) && DROPLOCATIONEXIST().Equals("Does Not Exist"))
                {
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("DROP LOCATION DOESN'T EXIST", txtDROPLOCATION);
                    dgvDropLocation.DataSource = null;
                    dgvDropLocation.Visible = false;
                    txtDROPLOCATION.Focus();
                    txtDROPLOCATION.Select(0, txtDROPLOCATION.Text.Trim().ToString().Length);
                }

                else if (string.IsNullOrEmpty(txtBILTYNO.Text.Trim()))
                {
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Challan No. Shouldn't Empty", txtBILTYNO);
                    txtBILTYNO.Focus();
                }


                else if (rbtnNEW.Checked && CONSIGNMENTEXIST().Equals("CHALLAN NO. ALREADY EXIST"))
                {
                    toolTipTitle.ToolTipTitle = "DUPLICATE ENTRY";
                    toolTipTitle.Show("CHALLAN NO. ALREADY EXIST", txtBILTYNO);
                    txtBILTYNO.Focus();
                    txtBILTYNO.Select(0, txtBILTYNO.Text.Trim().ToString().Length);
                }

                else if (rbtnMODIFY.Checked && CONSIGNMENTCTBEXIST().Equals("CONSIGNMENT ALREADY SETTLED"))
                {
                    toolTipTitle.ToolTipTitle = "CONVERTED TO BILL";
                    toolTipTitle.Show("SORRY YOU CAN'T EDIT CHALLAN NO. BECAUSE OF ALREADY SETTLED", txtBILTYNO);
                    txtBILTYNO.Focus();
                    txtBILTYNO.Select(0, txtBILTYNO.Text.Trim().ToString().Length);
                }
                else
                {
                    // At least one item row is required; with zero rows nothing is written and
                    // this message is the only result.
                    if (dgvCONSIGNMENT.Rows.Count < 1)
                    {
                        MessageBox.Show("SHOULD BE ON ITEM IN CHALLAN");
                    }
                    else
                    {
                        if (rbtnNEW.Checked)
                        {
                            // Runs once before the loop, and every row's call then passes the same
                            // seriesprefix.
                            GETCURRCONSIGNMENTSERIESBIND();
                         
                            // Each grid row becomes its own SP_CONSIGNMENT_MASTER call with Action
                            // 1. Every call repeats the same header values and adds that row's
                            // cells 1 to 7; cell 0 is not sent. The connection is opened and
                            // closed around each call, and no transaction joins them. For example,
                            // a challan with three items makes three calls with the same @TH_No.
                            for (int i = 0; i < dgvCONSIGNMENT.Rows.Count; i++)
                            {
                                cmd = new SqlCommand("SP_CONSIGNMENT_MASTER", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Action", "1");
                                cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                                cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                                // The picker's date is used.
                                cmd.Parameters.AddWithValue("@TH_Date", dateBilty.Value.Date);
                                // The entry date takes the same picker date as the challan date,
                                // not the current clock.
                                cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateBilty.Value.Date);
                                cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_VehicleType", cmbVEHICLETYPE.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_FPartyId", txtFROMPARTYID.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_FPartyName", txtFROMPARTYNAME.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_FLocation", txtFROMLOCATION.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_TPartyId", txtTOPARTYID.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_TPartyName", txtTOPARTYNAME.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_TLocation", txtTOLOCATION.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_DropLocation", txtDROPLOCATION.Text.Trim());
                                // Cells are sent as their formatted display strings, so the
                                // quantity and the CTB and CTI cells reach the procedure as text.
                                cmd.Parameters.AddWithValue("@TH_PARTICULAR", dgvCONSIGNMENT.Rows[i].Cells[1].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_QUANTITY", dgvCONSIGNMENT.Rows[i].Cells[2].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_POG", dgvCONSIGNMENT.Rows[i].Cells[3].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_CTB", dgvCONSIGNMENT.Rows[i].Cells[4].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_CTBNO", dgvCONSIGNMENT.Rows[i].Cells[5].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_CTI", dgvCONSIGNMENT.Rows[i].Cells[6].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_CTINO", dgvCONSIGNMENT.Rows[i].Cells[7].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_InvoiceNo", txtINVOICENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_InvoiceDate", dateINVOICE.Value.Date);
                                // @TH_TDAYTRIP is fixed at 1 and the status at "C" for every row.
                                // The type "Consignment" is the value that the delete and the
                                // lookup queries filter on.
                                cmd.Parameters.AddWithValue("@TH_TDAYTRIP", (1));
                                cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Type", "Consignment");
                                cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                // The procedure fills @result, a 50-character output. It is
                                // declared on every command so that the last command's value can
                                // be read after the loop.
                                cmd.Parameters.Add("@result", System.Data.SqlDbType.VarChar, 50);
                                cmd.Parameters["@result"].Direction = System.Data.ParameterDirection.Output;
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            // cmd now holds the last row's command, so the message shown comes
                            // from the final insert only. The row-count check above makes sure the
                            // loop ran at least once.
                            tooltipresult = cmd.Parameters["@result"].Value.ToString();
                        }
                        if (rbtnMODIFY.Checked)
                        {
                            // Modify works as delete-then-reinsert: every stored row for this
                            // challan number, type, session and firm is removed first, then the
                            // grid rows are written back. The delete and every insert share one
                            // transaction on one open connection, so a failure partway through
                            // rolls back and leaves the stored rows as they were.
                            string cmdtext = "delete from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                            con.Open();
                            SqlTransaction tran = con.BeginTransaction();
                            try
                            {
                            // The command must carry tran, because ADO.NET rejects a command that
                            // runs on a connection with an open transaction without it.
                            cmd = new SqlCommand(cmdtext, con, tran);
                            cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Type", "Consignment");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            cmd.ExecuteNonQuery();

                            // The reinserts use the same parameters as new mode and are also bound
                            // to tran, so they commit or roll back together with the delete.
                            for (int i = 0; i < dgvCONSIGNMENT.Rows.Count; i++)
                            {
                                cmd = new SqlCommand("SP_CONSIGNMENT_MASTER", con, tran);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Action", "1");
                                cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                                cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Date", dateBilty.Value.Date);
                                cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateBilty.Value.Date);
                                cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_VehicleType", cmbVEHICLETYPE.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_FPartyId", txtFROMPARTYID.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_FPartyName", txtFROMPARTYNAME.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_FLocation", txtFROMLOCATION.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_TPartyId", txtTOPARTYID.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_TPartyName", txtTOPARTYNAME.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_TLocation", txtTOLOCATION.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_DropLocation", txtDROPLOCATION.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_PARTICULAR", dgvCONSIGNMENT.Rows[i].Cells[1].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_QUANTITY", dgvCONSIGNMENT.Rows[i].Cells[2].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_POG", dgvCONSIGNMENT.Rows[i].Cells[3].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_CTB", dgvCONSIGNMENT.Rows[i].Cells[4].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_CTBNO", dgvCONSIGNMENT.Rows[i].Cells[5].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_CTI", dgvCONSIGNMENT.Rows[i].Cells[6].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_CTINO", dgvCONSIGNMENT.Rows[i].Cells[7].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_InvoiceNo", txtINVOICENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_InvoiceDate", dateINVOICE.Value.Date);
                                cmd.Parameters.AddWithValue("@TH_TDAYTRIP", (1));
                                cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Type", "Consignment");
                                cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                cmd.Parameters.Add("@result", System.Data.SqlDbType.VarChar, 50);
                                cmd.Parameters["@result"].Direction = System.Data.ParameterDirection.Output;
                                cmd.ExecuteNonQuery();
                            }
                            // Commit runs only after the delete and every reinsert have succeeded.
                            tran.Commit();
                            }
                            catch
                            {
                                // Once a transaction is committed, rolled back or its connection
                                // is lost, tran.Connection is null, and this check keeps Rollback
                                // from being called in that state.
                                if (tran.Connection != null)
                                {
                                    tran.Rollback();
                                }
                                // Rethrowing passes the original exception to the outer catch
                                // blocks, which show it, and the outer finally closes con.
                                throw;
                            }
                            con.Close();
                            // As in new mode, the message is the last reinsert's @result. Output
                            // values stay on the command after it runs, so it can be read after
                            // con is closed.
                            tooltipresult = cmd.Parameters["@result"].Value.ToString();
                        }
                        MessageBox.Show(tooltipresult, "Output", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // New mode resets with a fresh series binding. Modify mode clears the form
                        // and leaves the search box enabled for the next lookup.
                        if (rbtnNEW.Checked)
                        {
                            this.GETRESET();
                        }
                        else { GETMRESET(); }
                    }
                }
            }
            catch (SqlException sex)
            {
                // Save errors show the full exception text, stack trace included, while the delete
                // handler shows only the message.
                MessageBox.Show(sex.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // Closing an already closed SqlConnection raises no error, so this runs on every
                // path, including after the inner Close calls.
                con.Close();
            }
        }

        private void btnRESET_Click(object sender, EventArgs e)
        {
            GETRESET();
        }


        /// <summary>
        /// Deletes a challan only for users allowed by deletebilty or by a gettype of "Admin" or
        /// "T", and only in modify mode. With permission but new mode checked, nothing happens. Two
        /// layers refuse a challan that was carried further: first the thcti and thctb fields, then
        /// CTBEXIST and CTIEXIST against the stored rows.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                if (deletebilty == true || gettype.Equals("Admin") || gettype.Equals("T"))
                {
                    if (rbtnMODIFY.Checked)
                    {
                        if (string.IsNullOrEmpty(txtBILTYNO.Text.Trim()))
                        {
                            toolTipTitle.ToolTipTitle = "Empty";
                            toolTipTitle.Show("Challan No. Shouldn't Empty", txtBILTYNO);
                            txtBILTYNO.Focus();
                        }

                        else if (thcti.Equals("Y") || thctb.Equals("Y"))
                        {
                            // Either field equal to "Y" blocks the delete, and the form is
                            // cleared.
                            MessageBox.Show("YOU CAN'T DELETE THIS CONSIGNMENT..BECAUSE OF IT HAS BEEN USED IN CONSIGNMENT NOTE DETAIL", "Output", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            GETMRESET();
                        }
                        else
                        {
                            // Both checks read the stored rows again, so a "Y" in TH_CTB or TH_CTI
                            // on any row of this challan blocks the delete.
                            if (!CTBEXIST() && !CTIEXIST())
                            {
                                // Action 3 with status "D" is sent as a single call for the whole
                                // challan, unlike the save, which makes one call per item row.
                                cmd = new SqlCommand("SP_CONSIGNMENT_MASTER", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Action", "3");
                                cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                                cmd.Parameters.AddWithValue("@TH_Type", "Consignment");
                                cmd.Parameters.AddWithValue("@Session", session);
                                // @SubFirm takes the firm combo text, as in the save and the check
                                // queries, and @Firm takes organization.
                                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                cmd.Parameters.Add("@result", System.Data.SqlDbType.VarChar, 50);
                                cmd.Parameters["@result"].Direction = System.Data.ParameterDirection.Output;
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                                tooltipresult = cmd.Parameters["@result"].Value.ToString();
                                MessageBox.Show(tooltipresult, "Output", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                GETMRESET();
                            }
                            else
                            {
                                MessageBox.Show("YOU CAN'T DELETE THIS CHALLAN...BEACUASE OF CONVERTED TO CONSIGNMENT NOTE");
                            }

                        }
                    }
                }
                else
                {
                    // Users without delete rights get this message, and the form is cleared the
                    // way modify mode clears it.
                    MessageBox.Show("OOPS!!!");
                    GETMRESET();
                }

            }
            catch (SqlException sex)
            {
                // Only the exception message is shown here, not the full text that the save
                // handler shows.
                MessageBox.Show(sex.Message);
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

        /// <summary>
        /// Returns true as soon as any stored row of this challan has TH_CTB exactly "Y". The
        /// comparison is case-sensitive, and a database null reads as an empty string, so it counts
        /// as no. No rows, or rows with any other value, give false. Fill opens and closes con
        /// itself when it is closed, so no explicit Open is needed. The rows stay in dtCTB.
        /// </summary>
        private bool CTBEXIST()
        {
            string cmdtext = "select TH_CTB,TH_CTBNO from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session =@Session and SubFirm=@SubFirm and Firm=@Firm";
            da = new SqlDataAdapter(cmdtext, con);
            da.SelectCommand.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
            da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Consignment");
            da.SelectCommand.Parameters.AddWithValue("@Session", session);
            da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
            da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
            dtCTB = new DataTable();
            da.Fill(dtCTB);
            if (dtCTB.Rows.Count > 0)
            {
                foreach (DataRow dataRow in dtCTB.AsEnumerable())
                {
                    if (dataRow["TH_CTB"].ToString().Equals("Y"))
                    {
                        return true;
                    }
                }
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Works like CTBEXIST but reads TH_CTI and keeps its rows in dtCTI. For example, three
        /// rows with TH_CTI "N", "Y", "N" return true at the second row, and three "N" rows return
        /// false.
        /// </summary>
        private bool CTIEXIST()
        {
            string cmdtext = "select TH_CTI,TH_CTINO from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session =@Session and SubFirm=@SubFirm and Firm=@Firm";
            da = new SqlDataAdapter(cmdtext, con);
            da.SelectCommand.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
            da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Consignment");
            da.SelectCommand.Parameters.AddWithValue("@Session", session);
            da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
            da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
            dtCTI = new DataTable();
            da.Fill(dtCTI);
            if (dtCTI.Rows.Count > 0)
            {
                foreach (DataRow dataRow in dtCTI.AsEnumerable())
                {
                    if (dataRow["TH_CTI"].ToString().Equals("Y"))
                    {
                        return true;
                    }
                }
                return false;
            }
            else
            {
                return false;
            }
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            // Close goes ahead only on OK; Cancel leaves the form and its unsaved entries as they
            // are.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Asks for the same confirmation as the close button.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Clears the form without changing the mode buttons. In modify mode GETRESET skips series
        /// binding and still disables the search box.
        /// </summary>
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        /// <summary>
        /// Form-level keys are handled only while none of the eight lookup grids is showing; while
        /// a list is open, Enter, Tab, Escape and F1 do nothing here. Enter and Tab are suppressed
        /// and move focus forward in place of their default action.
        /// </summary>
        private void CONSIGNMENT_KeyDown(object sender, KeyEventArgs e)
        {
            if (dgvVehOwnerList.Visible == false && dgvSourceList.Visible == false && dgvDestinationList.Visible == false && dgvMaterialList.Visible == false && dgvSearchBuiltyNo.Visible == false && dgvFromLocation.Visible == false && dgvToLocation.Visible == false && dgvDropLocation.Visible == false)
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
                {
                    if (txtMATERIAL.Focused)
                    {
                        if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
                        {
                            // An empty material ends item entry and sends focus straight to the
                            // remark box.
                            if (string.IsNullOrEmpty(txtMATERIAL.Text.Trim()))
                            {
                                txtREMARK.Focus();
                            }
                            else
                            {
                                e.SuppressKeyPress = true;
                                // The arguments move forward through tab-stop controls only, into
                                // nested containers, and wrap around at the end.
                                SelectNextControl(ActiveControl, true, true, true, true);
                            }
                        }
                    }
                    else if (txtPOG.Focused)
                    {
                        // Enter on the POG takes the material, quantity and POG into the item grid
                        // and goes back to the material for the next line.
                        e.SuppressKeyPress = true;
                        GETCALCULATE();
                    }
                    else
                    {
                        e.SuppressKeyPress = true;
                        SelectNextControl(ActiveControl, true, true, true, true);
                    }
                }
                // Escape asks before closing; Cancel returns and the form stays as it is.
                if (e.KeyCode == Keys.Escape)
                {
                    DialogResult dr = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    if (dr == DialogResult.OK)
                    {
                        this.Close();
                    }
                    else if (dr == DialogResult.Cancel)
                    {
                        return;
                    }

                }
                // F1 works only in modify mode and jumps to the challan search box with its text
                // selected, so typing overwrites it.
                if (e.KeyCode == Keys.F1 && rbtnMODIFY.Checked)
                {
                    txtSEARCHBUILTYNO.Select(0, txtSEARCHBUILTYNO.Text.Trim().Length);
                    txtSEARCHBUILTYNO.Focus();
                }
            }
        }

        /// <summary>
        /// The Delete key here and every typed character in KeyPress are swallowed, so the firm
        /// text can't be edited from the keyboard. That text scopes every save, delete and lookup.
        /// </summary>
        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// CheckedChanged also fires when a button is cleared, and this check makes only the newly
        /// chosen mode reset, so a switch resets once.
        /// </summary>
        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked)
            {
               GETRESET();       
            }
        }

        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                GETMRESET();             
            }
        }

        /// <summary>
        /// Clears every lookup grid, the item grid and all header and item boxes for a new entry.
        /// The item grid is unbound before Rows.Clear, because clearing the rows of a data-bound
        /// DataGridView throws. Quantity restarts at "0" and the search box is disabled. Series
        /// binding runs only when new mode is checked, and focus ends on the firm combo.
        /// </summary>
        private void GETRESET()
        {
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;
            dgvSourceList.DataSource = null;
            dgvSourceList.Visible = false;
            dgvFromLocation.DataSource = null;
            dgvFromLocation.Visible = false;
            dgvDestinationList.DataSource = null;
            dgvDestinationList.Visible = false;
            dgvToLocation.DataSource = null;
            dgvToLocation.Visible = false;
            dgvDropLocation.DataSource = null;
            dgvDropLocation.Visible = false;
            txtDROPLOCATION.Text = "";
            dgvMaterialList.DataSource = null;
            dgvMaterialList.Visible = false;
            dgvSearchBuiltyNo.DataSource = null;
            dgvSearchBuiltyNo.Visible = false;
            dgvCONSIGNMENT.DataSource = null;
            dgvCONSIGNMENT.Rows.Clear();
            txtVEHICLENO.Text = "";
            cmbVEHICLETYPE.Text = "";
            txtFROMPARTYID.Text = "";
            txtFROMPARTYNAME.Text = "";
            txtFROMLOCATION.Text = "";
            txtTOPARTYID.Text = "";
            txtTOPARTYNAME.Text = "";
            txtTOLOCATION.Text = "";
            txtBILTYNO.Text = "";
            txtMATERIAL.Text = "";
            txtQUANTITY.Text = "0";
            txtPOG.Text = "";
            txtINVOICENO.Text = "";
            txtREMARK.Text = "";
            txtSEARCHBUILTYNO.Text = "";
            txtSEARCHBUILTYNO.Enabled = false;
            if (rbtnNEW.Checked)
            {
                GETBILTYSERIESBIND();
            }
            cmbFIRM.Focus();
        }

        /// <summary>
        /// Clears the same controls as GETRESET but enables the search box and skips series
        /// binding, so the form is ready to look up an existing challan.
        /// </summary>
        private void GETMRESET()
        {
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;
            dgvSourceList.DataSource = null;
            dgvSourceList.Visible = false;
            dgvFromLocation.DataSource = null;
            dgvFromLocation.Visible = false;
            dgvDestinationList.DataSource = null;
            dgvDestinationList.Visible = false;
            dgvToLocation.DataSource = null;
            dgvToLocation.Visible = false;
            dgvDropLocation.DataSource = null;
            dgvDropLocation.Visible = false;
            txtDROPLOCATION.Text = "";
            dgvCONSIGNMENT.DataSource = null;
            dgvCONSIGNMENT.Rows.Clear();
            dgvMaterialList.DataSource = null;
            dgvMaterialList.Visible = false;
            dgvSearchBuiltyNo.DataSource = null;
            dgvSearchBuiltyNo.Visible = false;
         
            txtVEHICLENO.Text = "";
            cmbVEHICLETYPE.Text = "";
            txtFROMPARTYID.Text = "";
            txtFROMPARTYNAME.Text = "";
            txtFROMLOCATION.Text = "";
            txtTOPARTYID.Text = "";
            txtTOPARTYNAME.Text = "";
            txtTOLOCATION.Text = "";
            txtBILTYNO.Text = "";
            txtMATERIAL.Text = "";
            txtQUANTITY.Text = "0";
            txtPOG.Text = "";
            txtINVOICENO.Text = "";
            txtREMARK.Text = "";
            txtSEARCHBUILTYNO.Text = "";
            txtSEARCHBUILTYNO.Enabled = true;
            cmbFIRM.Focus();
        }

     
        /// <summary>
        /// Any typed character hides a tooltip left on the search box.
        /// </summary>
        private void txtSEARCHBUILTYNO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtSEARCHBUILTYNO);
        }
      
        /// <summary>
        /// Down moves focus into the results and moves the selection one row down, stopping at the
        /// last row. For example, with 3 rows and row 2 selected, 2 equals 3 - 1 and nothing moves;
        /// with row 0 selected, row 1 becomes the selected and current row.
        /// </summary>
        private void txtSEARCHBUILTYNO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvSearchBuiltyNo;
                if (dgvSearchBuiltyNo.RowCount > 0 && dgvSearchBuiltyNo.SelectedRows.Count > 0)
                {
                    int totalrow = dgvSearchBuiltyNo.Rows.Count;
                    int activerowindex = dgvSearchBuiltyNo.SelectedCells[0].OwningRow.Index;
                    if (activerowindex == totalrow - 1)
                    {
                        return;
                    }
                    dgvSearchBuiltyNo.ClearSelection();
                    dgvSearchBuiltyNo.Rows[activerowindex + 1].Selected = true;
                    dgvSearchBuiltyNo.CurrentCell = dgvSearchBuiltyNo.Rows[activerowindex + 1].Cells[0];
                }
            }
            // Return copies the first result row's first cell into txtBILTYNO before
            // LOADCONSIGNMENTDETAIL is called, then clears the search text and moves focus to the
            // date.
            if (e.KeyCode == Keys.Return && dgvSearchBuiltyNo.Visible && dgvSearchBuiltyNo.Rows.Count > 0)
            {
                txtBILTYNO.Text = dgvSearchBuiltyNo.Rows[0].Cells[0].FormattedValue.ToString();
                dgvSearchBuiltyNo.Focus();
                dgvSearchBuiltyNo.Visible = false;
                LOADCONSIGNMENTDETAIL();
                txtSEARCHBUILTYNO.Text = "";
                dateBilty.Focus();
            }
        }
        
        /// <summary>
        /// Each key release runs the search again with the current text, so the list follows
        /// typing; blank text unbinds and hides the list. The first result is selected in advance,
        /// so Down starts from it.
        /// </summary>
        private void txtSEARCHBUILTYNO_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtSEARCHBUILTYNO.Text.Trim()))
            {
                dgvSearchBuiltyNo.Visible = true;
                // When PopulateBuiltyDataGridView returns null after a SQL error, the grid stays
                // visible but has no rows.
                dgvSearchBuiltyNo.DataSource = this.PopulateBuiltyDataGridView(); ;
                if (dgvSearchBuiltyNo.Rows.Count > 0)
                {
                    dgvSearchBuiltyNo.Rows[0].Selected = true;
                    dgvSearchBuiltyNo.CurrentCell = dgvSearchBuiltyNo.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvSearchBuiltyNo.DataSource = null;
                dgvSearchBuiltyNo.Visible = false;
            }
        }
        
        /// <summary>
        /// Searches challans through SP_LEDGERKEYUP with Action "CONSIGNMENTFIRM", scoped by
        /// session, firm combo text and organization, and also keeps the table in the dt field.
        /// Returns null when the search text is blank or a SqlException occurs, and that error
        /// shows no message. Other exceptions reach the caller.
        /// </summary>
        private DataTable PopulateBuiltyDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtSEARCHBUILTYNO.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The adapter wraps cmd, so parameters added through SelectCommand go onto
                    // that same command.
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "CONSIGNMENTFIRM");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtSEARCHBUILTYNO.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    dt = new DataTable();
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
                con.Close();
            }
        }
    }
}
