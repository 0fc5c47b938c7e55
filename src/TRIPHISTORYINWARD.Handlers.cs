/*
 * Event handlers for an inward trip history form that works in two modes chosen by radio buttons:
 * New, where the fields are cleared for entry, and Modify, where a trip number pulls a saved trip
 * back from SQL Server. In Modify mode a change to the trip number runs LOADTRIPDETAIL. That
 * method reads the header through the ITHSEARCH procedure's output parameters, then DGVTHBIND
 * fills the detail grid from PCSNP_TRIPHISTORY using the loaded number, date and vehicle. All
 * database work shares the form's con, cmd, da and dt fields; commands open con just around each
 * execution, and finally blocks close it again. Lookup icons open SEARCHFORM or
 * OUTWARDTRIPHISTORYCONVERTTOINWARD as non-modal windows, passing this form's session, firm combo
 * and organization.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class TRIPHISTORYINWARD : Form
    {
        /// <summary>
        /// Keeps the rate box numeric. Digits and control keys such as Backspace pass, and any
        /// other character is swallowed. A '.' is swallowed once the text already holds one. For
        /// example, with "12.5" in the box, typing '.' or 'a' does nothing, while '7' gives
        /// "12.57".
        /// </summary>
        private void txtTRIPRATE_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtTRIPRATE.Text.Contains(".") == true)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Shows the second date picker and its search icon only while the box is checked, so
        /// pbSearch can only be clicked when dateToSearch is on screen.
        /// </summary>
        private void chkDISPDATE_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDISPDATE.Checked == true)
            {
                dateToSearch.Visible = true;
                pbSearch.Visible = true;
            }
            if (chkDISPDATE.Checked == false)
            {
                dateToSearch.Visible = false;
                pbSearch.Visible = false;
            }
        }

        /// <summary>
        /// Resets the form for whichever mode is selected; if neither radio button is checked,
        /// nothing happens. toolStripNew_Click does the same.
        /// </summary>
        private void btnRESET_Click(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked == true)
            {
                GETRESET();
            }
            if (rbtnMODIFY.Checked == true)
            {
                GETMRESET();
            }
        }

        /// <summary>
        /// Clears the New mode entry fields but leaves txtTRIPNO, the firm and the date pickers as
        /// they are. Totals go back to "0.00" and the trip count to "1".
        /// GETINWAREDREFERENCESERIESBIND then runs, and focus returns to the firm combo so entry
        /// starts from the firm.
        /// </summary>
        private void GETRESET()
        {
            txtVEHICLENO.Text = "";
            txtINVOICENO.Text = "";
            txtVEHPROID.Text = "";
            txtVEHPRONAME.Text = "";
            txtFROMLOCATION.Text = "";
            txtTOLOCATION.Text = "";
            txtMATERIAL.Text = "";
            txtTOTTRIP.Text = "1";
            txtQTY.Text = "";
            cmbUOM.Text = "";
            txtTRIPRATE.Text = "";
            txtTRIPREMARK.Text = "";
            txtREMARK.Text = "";
            // DataSource has to be cleared before Rows.Clear, because a DataGridView refuses to
            // clear its rows programmatically while it is bound to a data source.
            dgvTHDETAIL.DataSource = null;
            dgvTHDETAIL.Rows.Clear();

            //FOR ENTRY
            txtGROSSAMOUNT.Text = "0.00";
            txtEXTRALABEL4.Text = "";
            txtSHORTAGE.Text = "";
            txtEXTRALABEL3.Text = "";
            cmbEXTRALABEL2.Text = "";
            txtEXTRA.Text = "";
            txtNETAMOUNT.Text = "0.00";
            chkSLD.Checked = true;
            GETINWAREDREFERENCESERIESBIND();
            cmbFIRM.Focus();
        }


        /// <summary>
        /// Modify mode counterpart of GETRESET: it also clears the trip number and calls BINDTAX
        /// instead of the reference series bind.
        /// </summary>
        private void GETMRESET()
        {
            // Clearing the trip number raises txtTRIPNO_TextChanged if the text actually changes,
            // and in Modify mode that runs LOADTRIPDETAIL with an empty number. The lines below
            // then blank any fields that lookup filled, except the date pickers and the vehicle
            // type, shortage and extra combos, which this method does not reset.
            txtTRIPNO.Text = "";
            txtINVOICENO.Text = "";
            txtVEHICLENO.Text = "";
            txtVEHPROID.Text = "";
            txtVEHPRONAME.Text = "";
            txtFROMLOCATION.Text = "";
            txtTOLOCATION.Text = "";
            txtMATERIAL.Text = "";
            txtTOTTRIP.Text = "1";
            txtQTY.Text = "";
            cmbUOM.Text = "";
            txtTRIPRATE.Text = "";
            txtTRIPREMARK.Text = "";
            txtREMARK.Text = "";
            chkSLD.Checked = true;
            BINDTAX();
            dgvTHDETAIL.DataSource = null;
            dgvTHDETAIL.Rows.Clear();

            //FOR ENTRY
            txtGROSSAMOUNT.Text = "0.00";
            txtEXTRALABEL4.Text = "";
            txtSHORTAGE.Text = "";
            txtEXTRALABEL3.Text = "";
            cmbEXTRALABEL2.Text = "";
            txtEXTRA.Text = "";
            txtNETAMOUNT.Text = "0.00";
            cmbFIRM.Focus();
        }
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtnMODIFY.Checked == true)
                {
                    // A blank trip number shows a tooltip and puts focus back in the box; nothing
                    // is sent to the database.
                    if (string.IsNullOrEmpty(txtTRIPNO.Text.Trim()))
                    {
                        toolTipTitle.ToolTipTitle = "EMPTY";
                        toolTipTitle.Show("REFERENCE NO. SHOULDN'T EMPTY", txtTRIPNO);
                        txtTRIPNO.Focus();
                    }
                    else
                    {
                        // Each call builds a fresh SqlCommand, so the parameters of one call are
                        // not carried into the next; the connection is open only for the
                        // ExecuteNonQuery.
                        cmd = new SqlCommand("SP_ITH_MASTER", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "3");
                        cmd.Parameters.AddWithValue("@TH_No", txtTRIPNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                        cmd.Parameters.AddWithValue("@TH_Type", "Inward TH");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                        cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // Same arguments with type "ASITH". If the first call throws, this one is
                        // skipped and the catch blocks show the exception message.
                        cmd = new SqlCommand("SP_ITH_MASTER", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "3");
                        cmd.Parameters.AddWithValue("@TH_No", txtTRIPNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                        cmd.Parameters.AddWithValue("@TH_Type", "ASITH");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                        cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // Output parameters are filled once ExecuteNonQuery returns, so @result
                        // can be read after the connection is closed. GETMRESET then clears the
                        // form.
                        tooltipresult = cmd.Parameters["@result"].Value.ToString();
                        MessageBox.Show(tooltipresult, "Output", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        GETMRESET();
                    }
                }
            }
            catch (SqlException sqlEx)
            {
                MessageBox.Show(sqlEx.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // SqlConnection.Close may be called on a connection that is already closed, so
                // this runs unconditionally after both the success path and an exception.
                con.Close();
            }
        }

        /// <summary>
        /// Asks for confirmation; only OK closes the form, and any other answer leaves it open.
        /// toolStripClose_Click and the Escape key follow the same rule.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            string message = "Do You want to Close ?";
            string title = "Warning";
            MessageBoxButtons buttons = MessageBoxButtons.OKCancel;
            DialogResult result = MessageBox.Show(message, title, buttons, MessageBoxIcon.Information);
            if (result == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            string message = "Do You want to Close ?";
            string title = "Warning";
            MessageBoxButtons buttons = MessageBoxButtons.OKCancel;
            DialogResult result = MessageBox.Show(message, title, buttons, MessageBoxIcon.Information);
            if (result == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void toolStripNew_Click(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked == true)
            {
                GETRESET();
            }
            if (rbtnMODIFY.Checked == true)
            {
                GETMRESET();
            }
        }

        /// <summary>
        /// Typing in the invoice box hides any tooltip shown against it.
        /// </summary>
        private void txtINVOICENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtINVOICENO);
        }

        /// <summary>
        /// Form level key handling. Nothing here runs while any of the five lookup grids is
        /// visible, so Enter, Tab and Escape are left alone while a list is open. Otherwise Enter
        /// and Tab move focus forward, Escape asks before closing, F1 opens the trip search in
        /// Modify mode, and Alt+1 calls BINDTAX.
        /// </summary>
        private void INWARDTRIPHISTORY_KeyDown(object sender, KeyEventArgs e)
        {
            if (!(dgvVehOwnerList.Visible == true || dgvTransporterList.Visible == true || dgvMaterialList.Visible == true || dgvFromLocation.Visible == true || dgvToLocation.Visible == true))
            {
                // From location special case: Enter or Tab on an empty from location jumps
                // straight to dateLedgerEntry, skipping the controls in between, and the key is
                // not suppressed. With text present, the box behaves like any other.
                if (txtFROMLOCATION.Focused)
                {
                    if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                    {
                        if (string.IsNullOrEmpty(txtFROMLOCATION.Text.Trim()))
                        {
                            dateLedgerEntry.Focus();
                        }
                        else
                        {
                            e.SuppressKeyPress = true;
                            // Moves forward through tab stops, into nested containers, and wraps
                            // from the last control back to the first. SuppressKeyPress stops the
                            // focused control from also processing the Enter.
                            this.SelectNextControl(this.ActiveControl, true, true, true, true);
                        }
                    }
                }
                else
                {
                    if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                    {
                        e.SuppressKeyPress = true;
                        this.SelectNextControl(this.ActiveControl, true, true, true, true);
                    }
                }
                if (e.KeyCode == Keys.Escape)
                {
                    DialogResult result1 = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    if (result1 == DialogResult.OK)
                    {
                        this.Close();
                    }
                    else if (result1 == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                // F1 does the same as pbTRIPHELP_Click.
                if (e.KeyCode == Keys.F1)
                {
                    if (rbtnMODIFY.Checked == true)
                    {
                        helptext = "Inward Trip History Profile";
                        // The invoice date text goes to the search along with tripdateenb,
                        // session, the firm combo itself and organization.
                        tripdate = dateInvEntry.Text;
                        SEARCHFORM SRC = new SEARCHFORM(this);
                        SRC.TXTPGBSUBFMDATA(this.helptext, this.tripdateenb, this.tripdate, this.session, (this.cmbFIRM), this.organization);
                        SRC.Owner = this;
                        SRC.Show();
                    }
                }
                #region Short cut key
                if (e.Alt == true && e.KeyCode == Keys.D1)
                {
                    BINDTAX();
                }
                #endregion Short cut key
            }
        }

        /// <summary>
        /// Delete and every typed character are swallowed, so the shift combo changes only by
        /// picking from its list or from code. cmbFIRM and cmbTAX use the same pair of handlers.
        /// </summary>
        private void cmbSHIFT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbSHIFT_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbFUELTYPE_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void cmbFUELTYPE_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// CheckedChanged fires on both radio buttons when the mode switches: once for the one
        /// being cleared and once for the one being set. The Checked test lets only the newly
        /// selected mode run its reset.
        /// </summary>
        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked == true)
            {
                GETRESET();
            }
        }

        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked == true)
            {
                GETMRESET();
            }
        }

        /// <summary>
        /// Each character typed into the trip number runs a full lookup, so a partial "12" on the
        /// way to "123" is queried too. Fields are filled only when the procedure reports success.
        /// </summary>
        private void txtTRIPNO_TextChanged(object sender, EventArgs e)
        {
            LOADTRIPDETAIL();
        }

        private void LOADTRIPDETAIL()
        {
            try
            {
                if (rbtnMODIFY.Checked == true)
                {
                    cmd = new SqlCommand("ITHSEARCH", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@TH_No", txtTRIPNO.Text.Trim());
                    cmd.Parameters.AddWithValue("@TH_Type", "Inward TH");
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    cmd.Parameters.Add("@TH_Prefix", SqlDbType.VarChar, 15);
                    cmd.Parameters.Add("@TH_InwardInvoiceNo", SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TH_Date", SqlDbType.Date);
                    cmd.Parameters.Add("@TH_LedgerEntryDate", SqlDbType.Date);
                    cmd.Parameters.Add("@TH_VehicleNo", SqlDbType.VarChar, 18);
                    cmd.Parameters.Add("@TH_VehicleType", SqlDbType.VarChar, 18);
                    cmd.Parameters.Add("@TH_VehicleProviderId", SqlDbType.VarChar, 30);
                    cmd.Parameters.Add("@TH_VehicleProviderName", SqlDbType.VarChar, 120);
                    cmd.Parameters.Add("@TH_EXTRALABEL4", SqlDbType.VarChar, 48);
                    cmd.Parameters.Add("@TH_SHORTAGEAL", SqlDbType.VarChar, 5);
                    cmd.Parameters.Add("@TH_SHORTAGE", SqlDbType.Decimal);
                    cmd.Parameters.Add("@TH_EXTRALABEL2", SqlDbType.VarChar, 48);
                    cmd.Parameters.Add("@TH_EXTRALABEL3", SqlDbType.VarChar, 48);
                    cmd.Parameters.Add("@TH_EXTRAAL", SqlDbType.VarChar, 5);
                    cmd.Parameters.Add("@TH_EXTRA", SqlDbType.Decimal);
                    cmd.Parameters.Add("@TH_AMOUNT", SqlDbType.Decimal);
                    cmd.Parameters.Add("@TH_Remark", SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);
                    cmd.Parameters["@TH_Prefix"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_InwardInvoiceNo"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_Date"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_LedgerEntryDate"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_VehicleNo"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_VehicleType"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_VehicleProviderId"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_VehicleProviderName"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_EXTRALABEL4"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_SHORTAGEAL"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_SHORTAGE"].Direction = ParameterDirection.Output;
                    // The decimal outputs get an explicit precision and scale so the returned
                    // amounts keep their two decimal places instead of arriving with a scale of
                    // zero.
                    cmd.Parameters["@TH_SHORTAGE"].Precision = 15;
                    cmd.Parameters["@TH_SHORTAGE"].Scale = 2;
                    cmd.Parameters["@TH_EXTRALABEL2"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_EXTRALABEL3"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_EXTRAAL"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_EXTRA"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_EXTRA"].Precision = 15;
                    cmd.Parameters["@TH_EXTRA"].Scale = 2;
                    cmd.Parameters["@TH_AMOUNT"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_AMOUNT"].Precision = 15;
                    cmd.Parameters["@TH_AMOUNT"].Scale = 2;
                    cmd.Parameters["@TH_Remark"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // DBNull.ToString gives an empty string, so a NULL @TEXTRETURN is treated as
                    // success as well.
                    if (String.IsNullOrEmpty(cmd.Parameters["@TEXTRETURN"].Value.ToString()))
                    {
                        seriesprefix = cmd.Parameters["@TH_Prefix"].Value.ToString();
                        txtINVOICENO.Text = cmd.Parameters["@TH_InwardInvoiceNo"].Value.ToString();
                        // A NULL date would arrive here as "", and Convert.ToDateTime would throw
                        // a FormatException. The general catch shows that message, and the prefix
                        // and invoice set just above stay filled.
                        dateInvEntry.Value = Convert.ToDateTime(cmd.Parameters["@TH_Date"].Value.ToString());
                        dateLedgerEntry.Value = Convert.ToDateTime(cmd.Parameters["@TH_LedgerEntryDate"].Value.ToString());
                        txtVEHICLENO.Text = cmd.Parameters["@TH_VehicleNo"].Value.ToString();
                        cmbVEHICLETYPE.Text = cmd.Parameters["@TH_VehicleType"].Value.ToString();
                        txtVEHPROID.Text = cmd.Parameters["@TH_VehicleProviderId"].Value.ToString();
                        txtVEHPRONAME.Text = cmd.Parameters["@TH_VehicleProviderName"].Value.ToString();
                        txtEXTRALABEL4.Text = cmd.Parameters["@TH_EXTRALABEL4"].Value.ToString();
                        cmbSHORTAGEAL.Text = cmd.Parameters["@TH_SHORTAGEAL"].Value.ToString();
                        txtSHORTAGE.Text = cmd.Parameters["@TH_SHORTAGE"].Value.ToString();
                        cmbEXTRALABEL2.Text = cmd.Parameters["@TH_EXTRALABEL2"].Value.ToString();
                        txtEXTRALABEL3.Text = cmd.Parameters["@TH_EXTRALABEL3"].Value.ToString();
                        cmbEXTRAAL.Text = cmd.Parameters["@TH_EXTRAAL"].Value.ToString();
                        txtEXTRA.Text = cmd.Parameters["@TH_EXTRA"].Value.ToString();
                        txtNETAMOUNT.Text = cmd.Parameters["@TH_AMOUNT"].Value.ToString();
                        txtREMARK.Text = cmd.Parameters["@TH_Remark"].Value.ToString();
                        // Order matters here. DGVTHBIND filters on txtTRIPNO, dateInvEntry and
                        // txtVEHICLENO, so the date and vehicle must be loaded first.
                        // CALCULATEINWARDAMOUNT runs only after the grid holds the detail rows.
                        DGVTHBIND();
                        CALCULATEINWARDAMOUNT();
                    }
                }
            }
            catch (SqlException sqlEx)
            {
                MessageBox.Show(sqlEx.Message);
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
        /// Reads the detail lines of the loaded trip from PCSNP_TRIPHISTORY. They must match the
        /// trip number, date, vehicle, type "Inward TH", status "C" and the session, sub firm and
        /// firm scope, so lines set to "D" by the grid's column 0 click are left out.
        /// </summary>
        private void DGVTHBIND()
        {
            try
            {
                dgvTHDETAIL.DataSource = null;
                //Load data
                string selectcommand = "select TH_ID,TH_ENTRYDATE,TH_FLocation,TH_TLocation,TH_TMaterial,TH_TShift,TH_TDAYTRIP,TH_QUANTITY,TH_UOM," +
                                "TH_RATE,TH_TAXCODE,TH_GROSSAMOUNT,TH_TAX,TH_TAXAMT,TH_NONTAXAMT,TH_TAXPER,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER," +
                                "TH_CGSTAMT,TH_ERTripRemark,TH_REFCTI from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Date=@TH_Date and TH_VehicleNo=@TH_VehicleNo and " +
                                "TH_Type=@TH_Type and TH_THStatus=@TH_THStatus and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                // SqlDataAdapter.Fill opens and closes con by itself when con is closed, so no
                // explicit Open is needed here.
                da = new SqlDataAdapter(selectcommand, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtTRIPNO.Text.Trim());
                // The picker's date is used.
                da.SelectCommand.Parameters.AddWithValue("@TH_Date", dateInvEntry.Value.Date);
                da.SelectCommand.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Inward TH");
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dt = new DataTable();
                da.Fill(dt);
                // With no matching rows, the grid stays unbound from the DataSource = null above
                // and is not given an empty table.
                if (dt.Rows.Count > 0)
                {
                    // Designer columns 1 to 22 are mapped by hand to the 22 selected fields, in
                    // select order; column 0 stays unbound and is the one
                    // dgvTHDETAIL_CellContentClick reacts to. Column 1 must remain TH_ID, because
                    // that handler reads the id from Cells[1].
                    dgvTHDETAIL.AutoGenerateColumns = false;
                    this.dgvTHDETAIL.Columns[1].Name = "TH_ID";
                    this.dgvTHDETAIL.Columns[1].DataPropertyName = "TH_ID";
                    this.dgvTHDETAIL.Columns[2].Name = "TH_ENTRYDATE";
                    this.dgvTHDETAIL.Columns[2].DataPropertyName = "TH_ENTRYDATE";
                    this.dgvTHDETAIL.Columns[3].Name = "TH_FLocation";
                    this.dgvTHDETAIL.Columns[3].DataPropertyName = "TH_FLocation";
                    this.dgvTHDETAIL.Columns[4].Name = "TH_TLocation";
                    this.dgvTHDETAIL.Columns[4].DataPropertyName = "TH_TLocation";
                    this.dgvTHDETAIL.Columns[5].Name = "TH_TMaterial";
                    this.dgvTHDETAIL.Columns[5].DataPropertyName = "TH_TMaterial";
                    this.dgvTHDETAIL.Columns[6].Name = "TH_TShift";
                    this.dgvTHDETAIL.Columns[6].DataPropertyName = "TH_TShift";
                    this.dgvTHDETAIL.Columns[7].Name = "TH_TDAYTRIP";
                    this.dgvTHDETAIL.Columns[7].DataPropertyName = "TH_TDAYTRIP";
                    this.dgvTHDETAIL.Columns[8].Name = "TH_QUANTITY";
                    this.dgvTHDETAIL.Columns[8].DataPropertyName = "TH_QUANTITY";
                    this.dgvTHDETAIL.Columns[9].Name = "TH_UOM";
                    this.dgvTHDETAIL.Columns[9].DataPropertyName = "TH_UOM";
                    this.dgvTHDETAIL.Columns[10].Name = "TH_RATE";
                    this.dgvTHDETAIL.Columns[10].DataPropertyName = "TH_RATE";
                    this.dgvTHDETAIL.Columns[11].Name = "TH_TAXCODE";
                    this.dgvTHDETAIL.Columns[11].DataPropertyName = "TH_TAXCODE";
                    this.dgvTHDETAIL.Columns[12].Name = "TH_GROSSAMOUNT";
                    this.dgvTHDETAIL.Columns[12].DataPropertyName = "TH_GROSSAMOUNT";
                    this.dgvTHDETAIL.Columns[13].Name = "TH_TAX";
                    this.dgvTHDETAIL.Columns[13].DataPropertyName = "TH_TAX";
                    this.dgvTHDETAIL.Columns[14].Name = "TH_TAXAMT";
                    this.dgvTHDETAIL.Columns[14].DataPropertyName = "TH_TAXAMT";
                    this.dgvTHDETAIL.Columns[15].Name = "TH_NONTAXAMT";
                    this.dgvTHDETAIL.Columns[15].DataPropertyName = "TH_NONTAXAMT";
                    this.dgvTHDETAIL.Columns[16].Name = "TH_TAXPER";
                    this.dgvTHDETAIL.Columns[16].DataPropertyName = "TH_TAXPER";
                    this.dgvTHDETAIL.Columns[17].Name = "TH_SGSTPER";
                    this.dgvTHDETAIL.Columns[17].DataPropertyName = "TH_SGSTPER";
                    this.dgvTHDETAIL.Columns[18].Name = "TH_SGSTAMT";
                    this.dgvTHDETAIL.Columns[18].DataPropertyName = "TH_SGSTAMT";
                    this.dgvTHDETAIL.Columns[19].Name = "TH_CGSTPER";
                    this.dgvTHDETAIL.Columns[19].DataPropertyName = "TH_CGSTPER";
                    this.dgvTHDETAIL.Columns[20].Name = "TH_CGSTAMT";
                    this.dgvTHDETAIL.Columns[20].DataPropertyName = "TH_CGSTAMT";
                    this.dgvTHDETAIL.Columns[21].Name = "TH_ERTripRemark";
                    this.dgvTHDETAIL.Columns[21].DataPropertyName = "TH_ERTripRemark";
                    this.dgvTHDETAIL.Columns[22].Name = "TH_REFCTI";
                    this.dgvTHDETAIL.Columns[22].DataPropertyName = "TH_REFCTI";
                    dgvTHDETAIL.DataSource = dt;
                }
            }
            catch (SqlException sqlEx)
            {
                MessageBox.Show(sqlEx.Message);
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
        /// Same numeric filter as the rate box: digits, control keys and a single '.'. For example,
        /// "2.5" accepts '0' but not a second '.'.
        /// </summary>
        private void txtTOTTRIP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtTOTTRIP.Text.Trim().Contains(".") == true)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// In Modify mode, opens SEARCHFORM with "Inward Trip History Profile" as an owned,
        /// non-modal window, with this form passed to its constructor. The handler returns at once
        /// without waiting for a choice. In New mode it does nothing.
        /// </summary>
        private void pbTRIPHELP_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked == true)
            {
                helptext = "Inward Trip History Profile";
                tripdate = dateInvEntry.Text;
                SEARCHFORM SRC = new SEARCHFORM(this);
                SRC.TXTPGBSUBFMDATA(this.helptext, this.tripdateenb, this.tripdate, this.session, (this.cmbFIRM), this.organization);
                SRC.Owner = this;
                SRC.Show();
            }
        }

        /// <summary>
        /// Same search window with a vehicle help text; unlike the trip search, it opens in either
        /// mode.
        /// </summary>
        private void pbVEHICLENO_Click(object sender, EventArgs e)
        {
            helptext = "Inward TH Vehicle Profile";
            tripdate = dateInvEntry.Text;
            SEARCHFORM SRC = new SEARCHFORM(this);
            SRC.TXTPGBSUBFMDATA(this.helptext, this.tripdateenb, this.tripdate, this.session, (this.cmbFIRM), this.organization);
            SRC.Owner = this;
            SRC.Show();
        }

        /// <summary>
        /// Same search window with the vehicle provider help text, also in either mode.
        /// </summary>
        private void pbVEHPROHELP_Click(object sender, EventArgs e)
        {
            helptext = "Inward TH Vehicle Provider Profile";
            tripdate = dateInvEntry.Text;
            SEARCHFORM SRC = new SEARCHFORM(this);
            SRC.TXTPGBSUBFMDATA(this.helptext, this.tripdateenb, this.tripdate, this.session, (this.cmbFIRM), this.organization);
            SRC.Owner = this;
            SRC.Show();
        }

        private void txtVEHICLENO_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only clicks in column 0 act. A row whose Cells[1] (TH_ID) is blank has not been saved,
        /// so it is only taken out of the grid. A saved row first gets status "D" in
        /// PCSNP_TRIPHISTORY by its TH_ID, within the same type and firm scope, and is then removed
        /// from the grid. In both cases CALCULATEINWARDAMOUNT runs afterwards, so the totals drop
        /// that row. Example: clicking a row with TH_ID 57 updates that row's status, and DGVTHBIND
        /// no longer returns it because it reads only status "C".
        /// </summary>
        private void dgvTHDETAIL_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 0)
                {
                    if (string.IsNullOrEmpty(dgvTHDETAIL.Rows[e.RowIndex].Cells[1].FormattedValue.ToString()))
                    {
                        dgvTHDETAIL.Rows.RemoveAt(e.RowIndex);
                        CALCULATEINWARDAMOUNT();
                    }
                    else
                    {
                        // Convert.ToInt32 throws for a non-numeric id, and the general catch
                        // reports it before any row is removed.
                        id = Convert.ToInt32(dgvTHDETAIL.Rows[e.RowIndex].Cells[1].Value);
                        cmd = new SqlCommand("update PCSNP_TRIPHISTORY set TH_THStatus=@TH_THStatus where TH_ID = @TH_ID and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm", con);
                        cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                        cmd.Parameters.AddWithValue("@TH_ID", id);
                        cmd.Parameters.AddWithValue("@TH_Type", "Inward TH");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // The update runs before RemoveAt, so a failed update leaves the row on
                        // screen.
                        dgvTHDETAIL.Rows.RemoveAt(e.RowIndex);
                        CALCULATEINWARDAMOUNT();
                    }
                }
            }
            catch (SqlException sqlEx)
            {
                MessageBox.Show(sqlEx.Message);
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
        /// A firm change resets the form for the current mode. Typing is blocked by
        /// cmbFIRM_KeyPress, so this fires on picking from the list or on code changes. In New
        /// mode, GETINWAREDREFERENCESERIESBIND runs inside GETRESET and once more here.
        /// </summary>
        private void cmbFIRM_TextChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked == true)
            {
                GETRESET();
                GETINWAREDREFERENCESERIESBIND();
            }
            if (rbtnMODIFY.Checked == true)
            {
                GETMRESET();
            }
        }

        /// <summary>
        /// Same call as the Alt+1 shortcut in the form's key handler.
        /// </summary>
        private void pbREFERSH_Click(object sender, EventArgs e)
        {
            BINDTAX();
        }

        /// <summary>
        /// Opens OUTWARDTRIPHISTORYCONVERTTOINWARD non-modally for the dateTrip to dateToSearch
        /// range, with the fixed labels "From Party" and "VEHICLE CTB". It receives the
        /// txtVEHICLENO, txtVEHPROID and txtVEHPRONAME boxes themselves rather than their text,
        /// along with session, the firm combo and organization.
        /// </summary>
        private void pbSearch_Click(object sender, EventArgs e)
        {
            fromdate = dateTrip.Text;
            todate = dateToSearch.Text;
            ctbtype = "From Party";
            passtype = "VEHICLE CTB";
            OUTWARDTRIPHISTORYCONVERTTOINWARD OTHI = new OUTWARDTRIPHISTORYCONVERTTOINWARD(this);
            OTHI.VEHICLECTBDATA(this.txtVEHICLENO, this.txtVEHPROID, this.txtVEHPRONAME, fromdate, todate, ctbtype, passtype,
            this.session, (this.cmbFIRM), this.organization);
            OTHI.Show();
        }

        private void cmbTAX_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbTAX_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Clears the selection after each bind, so no row appears selected when a trip loads.
        /// </summary>
        private void dgvTHDETAIL_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvTHDETAIL.ClearSelection();
        }

        /// <summary>
        /// Runs LOADTRIPDETAIL again for the trip number already in the box, without retyping it;
        /// like the text handler, it acts only in Modify mode.
        /// </summary>
        private void pbRELOAD_Click(object sender, EventArgs e)
        {
            LOADTRIPDETAIL();
        }
    }
}
