/*
 * Loads and edits the trip-history entry on this form. In modify mode, each change to the trip
 * number runs the TRIPSEARCH stored procedure and fills the header fields. Those header values
 * then filter the rebind of the trip-detail grid, and the other grids and the balance are rebuilt
 * after it. Clicking a detail row copies its cells into the editing fields, and a change to the
 * to-party id looks up that party's name. The help icons open a SEARCHFORM owned by this form, and
 * the key handlers keep some fields from being typed into. All of these handlers share the
 * connection `con` and the command and adapter fields, and each closes the connection when it
 * finishes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class OUTWARDTRIPHISTORYWOGST : Form
    {
        /// <summary>
        /// Copies the clicked detail row into the editing controls so the trip line can be changed;
        /// the party names are not copied from the grid.
        /// </summary>
        private void dgvTHDETAIL_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on data rows in columns 1, 2 and 4 to 8 load the row. A click on column
            // 0, column 3, any column from 9 on, or the header row (RowIndex -1) does nothing.
            if (e.RowIndex >= 0 && (e.ColumnIndex == 1 || e.ColumnIndex == 2 || e.ColumnIndex == 4 || e.ColumnIndex == 5 || e.ColumnIndex == 6 || e.ColumnIndex == 7 || e.ColumnIndex == 8))
            {
                // These cell indexes follow the column mapping set in DGVTHBIND. For example, cell
                // 2 is TH_VehProTripRate, cell 9 is TH_TLocation and cell 16 is TH_TripRemark, so
                // any change to that mapping must be matched here.
                txtVehTripRate.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[2].FormattedValue.ToString();
                txtFROMPARTYID.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[3].FormattedValue.ToString();
                cmbFROMLOCATION.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[5].FormattedValue.ToString();
                txttripFRate.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[6].FormattedValue.ToString();
                // Setting this text raises txtTOPARTYID_TextChanged, which reads the party name
                // from PCSNP_PARTYMASTER into txtTOPARTYNAME.
                txtTOPARTYID.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[7].FormattedValue.ToString();
                cmbTOLOCATION.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[9].FormattedValue.ToString();
                txttripTRate.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[10].FormattedValue.ToString();
                cmbPARTICULAR.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[11].FormattedValue.ToString();
                cmbSHIFT.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[12].FormattedValue.ToString();
                txtTOTTRIP.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[13].FormattedValue.ToString();
                cmbTRIPTYPE.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[14].FormattedValue.ToString();
                txtSLIPNO.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[15].FormattedValue.ToString();
                txtTRIPREMARK.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[16].FormattedValue.ToString();
                // Leaves the cursor in the first editable party field after a row has loaded.
                txtFROMPARTYID.Focus();
            }
        }

        /// <summary>
        /// Marks the Delete key as handled for the fuel-type box.
        /// </summary>
        private void cmbFUELTYPE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs on every change to the firm text, and the two mode buttons are checked
        /// independently. If neither button is checked, nothing happens.
        /// </summary>
        private void cmbFIRM_TextChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked)
            {
                // In new mode the form is reset first, and then the trip series is bound again for
                // the newly chosen firm.
                GETRESET();
                GETTRIPSERIESBIND();
            }
            if (rbtnMODIFY.Checked)
            {
                // In modify mode only GETMRESET runs, and no trip series is rebound.
                GETMRESET();
            }
        }

        /// <summary>
        /// Puts in a default when the pump rate is left blank. For example, "   " becomes "0.00",
        /// while "95.5" is kept unchanged.
        /// </summary>
        private void txtPUMPRATELTR_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPUMPRATELTR.Text.Trim()))
            {
                txtPUMPRATELTR.Text = "0.00";
            }
        }

        /// <summary>
        /// Setting Handled in KeyPress stops every typed character from reaching the box. The value
        /// can still be changed from code, such as by the search form or another handler.
        /// </summary>
        private void txtPUMPID_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Runs on every change to the to-party id, whether typed or set by code such as
        /// dgvTHDETAIL_CellClick. Each change runs one query.
        /// </summary>
        private void txtTOPARTYID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                String query = "select PartyName from PCSNP_PARTYMASTER where PartyId=@PartyId";
                // The adapter opens the connection itself when it is closed, so no explicit Open
                // is needed before Fill.
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", txtTOPARTYID.Text.Trim());
                dsTPID = new DataSet();
                da.Fill(dsTPID, "PCSNP_PARTYMASTER");
                // When no party matches, for example while an id is only partly entered,
                // txtTOPARTYNAME keeps its previous text and is not cleared.
                if (dsTPID.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    txtTOPARTYNAME.Text = dsTPID.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }
            }
            catch (SqlException se)
            {
                // Only SqlException is caught here; any other exception is passed on to the caller
                // of the event.
                MessageBox.Show(se.Message);
            }
            finally
            {
                // Runs on both success and failure; closing a connection that is already closed
                // has no effect.
                con.Close();
            }
        }

        /// <summary>
        /// Help icon for the vehicle provider. It stores the help key and the trip date in the
        /// shared fields and then hands them to a new SEARCHFORM.
        /// </summary>
        private void pbVEHPROHELP_Click(object sender, EventArgs e)
        {
            helptext = "TH Vehicle Provider Profile";
            // Takes the picker's displayed text rather than its Value, so the format follows the
            // picker's display settings.
            tripdate = dateTrip.Text;
            SEARCHFORM objSearch = new SEARCHFORM();
            // The firm combo box is passed as a control, not as its text.
            objSearch.TXTPGBSUBFMDATA(helptext, tripdateenb, tripdate, session, cmbFIRM, organization);
            objSearch.Owner = this;
            // Show is non-modal, so this method returns at once and this form stays usable while
            // the search form is open.
            objSearch.Show();
        }

        /// <summary>
        /// Swallows every typed character, so the shift can only come from the list or from code.
        /// </summary>
        private void cmbSHIFT_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Marks Delete as handled for the shift box, alongside the KeyPress handler above.
        /// </summary>
        private void cmbSHIFT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same flow as pbVEHPROHELP_Click, but with the driver help key.
        /// </summary>
        private void pbDRIVERID_Click(object sender, EventArgs e)
        {
            helptext = "TH Driver Profile";
            tripdate = dateTrip.Text;
            SEARCHFORM objSearch = new SEARCHFORM();
            objSearch.TXTPGBSUBFMDATA(helptext, tripdateenb, tripdate, session, cmbFIRM, organization);
            objSearch.Owner = this;
            objSearch.Show();
        }

        /// <summary>
        /// Same flow as pbVEHPROHELP_Click, but with the helper help key.
        /// </summary>
        private void pbHELPERID_Click(object sender, EventArgs e)
        {
            helptext = "TH Helper Profile";
            tripdate = dateTrip.Text;
            SEARCHFORM objSearch = new SEARCHFORM();
            objSearch.TXTPGBSUBFMDATA(helptext, tripdateenb, tripdate, session, cmbFIRM, organization);
            objSearch.Owner = this;
            objSearch.Show();
        }

        /// <summary>
        /// The driver id is read-only to the keyboard; it is filled by code.
        /// </summary>
        private void txtDRIVERID_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtDRIVERNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtHELPERID_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Loads a saved trip when its number changes, but only in modify mode. Each keystroke
        /// calls the procedure again, so typing "12" runs it once for "1" and once for "12".
        /// </summary>
        private void txtTRIPNO_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtnMODIFY.Checked)
                {
                    // The five inputs select the trip: its number, the fixed type "TH", the
                    // session, the sub firm taken from cmbFIRM and the firm taken from
                    // organization.
                    cmd = new SqlCommand("TRIPSEARCH", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@TH_No", txtTRIPNO.Text.Trim());
                    cmd.Parameters.AddWithValue("@TH_Type", "TH");
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    // All other parameters are outputs. Their names, types and sizes have to match
                    // the procedure's parameter list.
                    cmd.Parameters.Add("@TH_InwardInvoiceNo", SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TH_Date", SqlDbType.Date);
                    cmd.Parameters.Add("@TH_VehicleNo", SqlDbType.VarChar, 18);
                    cmd.Parameters.Add("@TH_VehicleType", SqlDbType.VarChar, 18);
                    cmd.Parameters.Add("@TH_VehicleProviderId", SqlDbType.VarChar, 30);
                    cmd.Parameters.Add("@TH_VehicleProviderName", SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TH_VehPTripRate", SqlDbType.Decimal);
                    cmd.Parameters.Add("@TH_DriverId", SqlDbType.VarChar, 30);
                    cmd.Parameters.Add("@TH_DriverName", SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TH_LicenseNo", SqlDbType.VarChar, 22);
                    cmd.Parameters.Add("@TH_Address", SqlDbType.VarChar, 68);
                    cmd.Parameters.Add("@TH_MobileNo", SqlDbType.VarChar, 15);
                    cmd.Parameters.Add("@TH_TransporterName", SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TH_HelperId", SqlDbType.VarChar, 30);
                    cmd.Parameters.Add("@TH_HelperName", SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TH_LabourId", SqlDbType.VarChar, 30);
                    cmd.Parameters.Add("@TH_LabourName", SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TH_FPartyId", SqlDbType.VarChar, 30);
                    cmd.Parameters.Add("@TH_FPartyName", SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TH_FLocation", SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TH_TPartyId", SqlDbType.VarChar, 30);
                    cmd.Parameters.Add("@TH_TPartyName", SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TH_TLocation", SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TH_TMaterial", SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TH_TShift", SqlDbType.VarChar, 20);
                    cmd.Parameters.Add("@TH_TotTrip", SqlDbType.Int);
                    cmd.Parameters.Add("@TH_Rate", SqlDbType.Decimal);
                    cmd.Parameters.Add("@TH_Weight", SqlDbType.Decimal);
                    cmd.Parameters.Add("@TH_UOM", SqlDbType.VarChar, 12);
                    cmd.Parameters.Add("@TH_BillToId", SqlDbType.VarChar, 30);
                    cmd.Parameters.Add("@TH_PartyName", SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TH_TotTripAmt", SqlDbType.Decimal);
                    cmd.Parameters.Add("@TH_DriverTripAmt", SqlDbType.Decimal);
                    cmd.Parameters.Add("@TH_MukadamName", SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TH_MukadamAmt", SqlDbType.Decimal);
                    cmd.Parameters.Add("@TH_MukadamBank", SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TH_MukadamAccNo", SqlDbType.VarChar, 22);
                    cmd.Parameters.Add("@TH_MukadamSettType", SqlDbType.VarChar, 15);
                    cmd.Parameters.Add("@TH_NetBalance", SqlDbType.Decimal);
                    cmd.Parameters.Add("@TH_ChallanPaper", SqlDbType.Bit);
                    cmd.Parameters.Add("@TH_TransportLR", SqlDbType.Bit);
                    cmd.Parameters.Add("@TH_WeightSlip", SqlDbType.Bit);
                    cmd.Parameters.Add("@TH_VaraiPavti", SqlDbType.Bit);
                    cmd.Parameters.Add("@TH_ChallanRecDate", SqlDbType.Date);
                    cmd.Parameters.Add("@TH_ChallanPlace", SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TH_ChallanRecBy", SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TH_AMOUNT", SqlDbType.Decimal);
                    cmd.Parameters.Add("@TH_TSBillNo", SqlDbType.VarChar, 17);
                    cmd.Parameters.Add("@TH_Remark", SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);

                    cmd.Parameters["@TH_InwardInvoiceNo"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_Date"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_VehicleNo"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_VehicleType"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_VehicleProviderId"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_VehicleProviderName"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_VehPTripRate"].Direction = ParameterDirection.Output;
                    // Each decimal output gets precision 18 and a scale. Without a scale,
                    // SqlClient returns the value rounded to whole numbers, so 1250.75 would come
                    // back as 1251.
                    cmd.Parameters["@TH_VehPTripRate"].Precision = 18;
                    cmd.Parameters["@TH_VehPTripRate"].Scale = 2;
                    cmd.Parameters["@TH_DriverId"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_DriverName"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_LicenseNo"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_Address"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_MobileNo"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_TransporterName"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_HelperId"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_HelperName"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_LabourId"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_LabourName"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_FPartyId"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_FPartyName"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_FLocation"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_TPartyId"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_TPartyName"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_TLocation"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_TMaterial"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_TShift"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_TotTrip"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_Rate"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_Rate"].Precision = 18;
                    cmd.Parameters["@TH_Rate"].Scale = 2;
                    cmd.Parameters["@TH_Weight"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_Weight"].Precision = 18;
                    // The weight keeps three decimal places, while the money and rate outputs keep
                    // two.
                    cmd.Parameters["@TH_Weight"].Scale = 3;
                    cmd.Parameters["@TH_UOM"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_BillToId"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_PartyName"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_TotTripAmt"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_TotTripAmt"].Precision = 18;
                    cmd.Parameters["@TH_TotTripAmt"].Scale = 2;
                    cmd.Parameters["@TH_DriverTripAmt"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_DriverTripAmt"].Precision = 18;
                    cmd.Parameters["@TH_DriverTripAmt"].Scale = 2;
                    cmd.Parameters["@TH_MukadamName"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_MukadamAmt"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_MukadamAmt"].Precision = 18;
                    cmd.Parameters["@TH_MukadamAmt"].Scale = 2;
                    cmd.Parameters["@TH_MukadamBank"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_MukadamAccNo"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_MukadamSettType"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_NetBalance"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_NetBalance"].Precision = 18;
                    cmd.Parameters["@TH_NetBalance"].Scale = 2;
                    cmd.Parameters["@TH_ChallanPaper"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_TransportLR"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_WeightSlip"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_VaraiPavti"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_ChallanRecDate"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_ChallanPlace"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_ChallanRecBy"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_AMOUNT"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_AMOUNT"].Precision = 18;
                    cmd.Parameters["@TH_AMOUNT"].Scale = 2;
                    cmd.Parameters["@TH_TSBillNo"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_Remark"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;

                    // The connection is opened just for this call. The finally block closes it
                    // again if ExecuteNonQuery throws.
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // An empty @TEXTRETURN means the trip was found. A SQL NULL also counts as
                    // empty, because DBNull's ToString gives "". Any other text leaves the form
                    // unchanged and shows no message.
                    if (string.IsNullOrEmpty(cmd.Parameters["@TEXTRETURN"].Value.ToString()))
                    {
                        // The date and vehicle number must be set before DGVTHBIND runs, because
                        // that query filters on dateTrip.Value and txtVEHICLENO. A NULL date gives
                        // "", and Convert.ToDateTime then throws, which ends in the general catch
                        // below.
                        dateTrip.Value = Convert.ToDateTime(cmd.Parameters["@TH_Date"].Value.ToString());
                        txtVEHICLENO.Text = cmd.Parameters["@TH_VehicleNo"].Value.ToString();
                        txtVEHPROID.Text = cmd.Parameters["@TH_VehicleProviderId"].Value.ToString();
                        txtDRIVERID.Text = cmd.Parameters["@TH_DriverId"].Value.ToString();
                        txtHELPERID.Text = cmd.Parameters["@TH_HelperId"].Value.ToString();
                        txtLABOURID.Text = cmd.Parameters["@TH_LabourId"].Value.ToString();
                        txtREMARK.Text = cmd.Parameters["@TH_Remark"].Value.ToString();
                        // The grids are rebound from the fields set just above. BALANCETOTAL runs
                        // last, after all three binds.
                        DGVTHBIND();
                        DGVPUMPBIND();
                        DGVPRBIND();
                        BALANCETOTAL();
                    }
                }
            }
            catch (SqlException se)
            {
                // Both catch blocks show the full exception text, including the stack, rather than
                // only the message.
                MessageBox.Show(se.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// The helper name is read-only to the keyboard.
        /// </summary>
        private void txtHELPERNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// The labour id is read-only to the keyboard.
        /// </summary>
        private void txtLABOURID_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// The labour name is read-only to the keyboard.
        /// </summary>
        private void txtLABOURNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Same flow as pbVEHPROHELP_Click, but with the labour help key.
        /// </summary>
        private void pbLABOURID_Click(object sender, EventArgs e)
        {
            helptext = "TH Labour Profile";
            tripdate = dateTrip.Text;
            SEARCHFORM objSearch = new SEARCHFORM();
            objSearch.TXTPGBSUBFMDATA(helptext, tripdateenb, tripdate, session, cmbFIRM, organization);
            objSearch.Owner = this;
            objSearch.Show();
        }

        /// <summary>
        /// Same flow as pbVEHPROHELP_Click, but with the from-party help key.
        /// </summary>
        private void pbFROMPARTY_Click(object sender, EventArgs e)
        {
            helptext = "TH From Party Profile";
            tripdate = dateTrip.Text;
            SEARCHFORM objSearch = new SEARCHFORM();
            objSearch.TXTPGBSUBFMDATA(helptext, tripdateenb, tripdate, session, cmbFIRM, organization);
            objSearch.Owner = this;
            objSearch.Show();
        }

        /// <summary>
        /// Same flow as pbVEHPROHELP_Click, but with the to-party help key.
        /// </summary>
        private void pbTOPARTY_Click(object sender, EventArgs e)
        {
            helptext = "TH To Party Profile";
            tripdate = dateTrip.Text;
            SEARCHFORM objSearch = new SEARCHFORM();
            objSearch.TXTPGBSUBFMDATA(helptext, tripdateenb, tripdate, session, cmbFIRM, organization);
            objSearch.Owner = this;
            objSearch.Show();
        }
        /// <summary>
        /// Removes a row from the dgvPMTRECPT grid when its column-0 cell content is clicked. A row
        /// that has been saved is also deleted from PCSNP_THPUMPPRDETAIL.
        /// </summary>
        private void dgvPMTRECPT_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only column 0 acts; clicks on the content of any other cell are ignored.
                if (e.ColumnIndex == 0)
                {
                    // An empty id in cell 1 marks a row that has never been saved. That row is
                    // only taken off the grid, and the database and the balance are not touched.
                    if (string.IsNullOrEmpty(dgvPMTRECPT.Rows[e.RowIndex].Cells[1].FormattedValue.ToString()))
                    {
                        dgvPMTRECPT.Rows.RemoveAt(e.RowIndex);
                    }
                    else
                    {
                        // Cell 1 holds the saved row's TH_PumpPRId. Convert.ToInt32 throws on a
                        // value that is not a number, and the general catch reports it.
                        id = Convert.ToInt32(dgvPMTRECPT.Rows[e.RowIndex].Cells[1].Value);
                        // The delete is limited to rows of type 'PR' in the current session, sub
                        // firm and firm, so the same id under another firm or session is left
                        // untouched.
                        cmd = new SqlCommand("delete from PCSNP_THPUMPPRDETAIL where TH_PumpPRId = '" + id + "' and TH_Type='PR' and TH_Session=@TH_Session and TH_SubFirm=@TH_SubFirm and TH_Firm=@TH_Firm", con);
                        // A null session is sent as DBNull. In SQL, "=" against NULL matches no
                        // row, so in that case nothing is deleted.
                        cmd.Parameters.AddWithValue("@TH_Session", (object)session ?? DBNull.Value);
                        cmd.Parameters.AddWithValue("@TH_SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Firm", organization);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // Only the deleted row is taken off the grid, through the table the grid
                        // is bound to; any unsaved on-screen rows stay as they are.
                        ((DataRowView)dgvPMTRECPT.Rows[e.RowIndex].DataBoundItem).Delete();
                        // Recomputes the balance after the saved row has left the grid's table.
                        BALANCETOTAL();
                    }
                }
            }
            catch (SqlException se2)
            {
                MessageBox.Show(se2.Message);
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
        /// Fills the trip-detail grid with the completed ('C') "Trip Detail" lines for the trip
        /// number, date and vehicle now on the form, within the current session, sub firm and firm.
        /// </summary>
        private void DGVTHBIND()
        {
            try
            {
                // Unbinds the grid first, so when no rows match it ends up empty rather than still
                // showing the previous trip's lines.
                dgvTHDETAIL.DataSource = null;
                String query = "select TH_PumpPRID,TH_VehProTripRate,TH_FPartyId,TH_FPartyName,TH_FLocation,TH_TripFRate,TH_TPartyId,TH_TPartyName,TH_TLocation,TH_TripTRate,TH_Material,TH_Shift,TH_TotTrip,TH_TripType,TH_SlipNo,TH_TripRemark from PCSNP_THPUMPPRDETAIL where TH_THNo=@TH_THNo and TH_Date=@TH_Date and TH_VehicleNo=@TH_VehicleNo and TH_Type=@TH_Type and TH_PumpPRStatus=@TH_PumpPRStatus and TH_Session=@TH_Session and TH_SubFirm=@TH_SubFirm and TH_Firm=@TH_Firm";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_THNo", txtTRIPNO.Text.Trim());
                // The picker's date is used.
                da.SelectCommand.Parameters.AddWithValue("@TH_Date", dateTrip.Value.Date);
                da.SelectCommand.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                // Fixed filter values: only lines of type "Trip Detail" with status "C" are
                // listed.
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Trip Detail");
                da.SelectCommand.Parameters.AddWithValue("@TH_PumpPRStatus", "C");
                da.SelectCommand.Parameters.AddWithValue("@TH_Session", session);
                da.SelectCommand.Parameters.AddWithValue("@TH_SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Firm", organization);
                dt = new DataTable();
                da.Fill(dt);
                // With no rows the grid stays unbound, and the column mapping below is skipped.
                if (dt.Rows.Count > 0)
                {
                    // With auto-generation off, only the grid's existing columns are shown.
                    // Columns 1 to 16 are tied to the query's fields by DataPropertyName, and
                    // column 0 is given no field here.
                    dgvTHDETAIL.AutoGenerateColumns = false;
                    // The column order set here is the same one that dgvTHDETAIL_CellClick reads
                    // by index. The mapping is set again on each bind, which leaves it unchanged.
                    dgvTHDETAIL.Columns[1].Name = "TH_PumpPRID";
                    dgvTHDETAIL.Columns[1].DataPropertyName = "TH_PumpPRID";
                    dgvTHDETAIL.Columns[2].Name = "TH_VehProTripRate";
                    dgvTHDETAIL.Columns[2].DataPropertyName = "TH_VehProTripRate";
                    dgvTHDETAIL.Columns[3].Name = "TH_FPartyId";
                    dgvTHDETAIL.Columns[3].DataPropertyName = "TH_FPartyId";
                    dgvTHDETAIL.Columns[4].Name = "TH_FPartyName";
                    dgvTHDETAIL.Columns[4].DataPropertyName = "TH_FPartyName";
                    dgvTHDETAIL.Columns[5].Name = "TH_FLocation";
                    dgvTHDETAIL.Columns[5].DataPropertyName = "TH_FLocation";
                    dgvTHDETAIL.Columns[6].Name = "TH_TripFRate";
                    dgvTHDETAIL.Columns[6].DataPropertyName = "TH_TripFRate";
                    dgvTHDETAIL.Columns[7].Name = "TH_TPartyId";
                    dgvTHDETAIL.Columns[7].DataPropertyName = "TH_TPartyId";
                    dgvTHDETAIL.Columns[8].Name = "TH_TPartyName";
                    dgvTHDETAIL.Columns[8].DataPropertyName = "TH_TPartyName";
                    dgvTHDETAIL.Columns[9].Name = "TH_TLocation";
                    dgvTHDETAIL.Columns[9].DataPropertyName = "TH_TLocation";
                    dgvTHDETAIL.Columns[10].Name = "TH_TripTRate";
                    dgvTHDETAIL.Columns[10].DataPropertyName = "TH_TripTRate";
                    dgvTHDETAIL.Columns[11].Name = "TH_Material";
                    dgvTHDETAIL.Columns[11].DataPropertyName = "TH_Material";
                    dgvTHDETAIL.Columns[12].Name = "TH_Shift";
                    dgvTHDETAIL.Columns[12].DataPropertyName = "TH_Shift";
                    dgvTHDETAIL.Columns[13].Name = "TH_TotTrip";
                    dgvTHDETAIL.Columns[13].DataPropertyName = "TH_TotTrip";
                    dgvTHDETAIL.Columns[14].Name = "TH_TripType";
                    dgvTHDETAIL.Columns[14].DataPropertyName = "TH_TripType";
                    dgvTHDETAIL.Columns[15].Name = "TH_SlipNo";
                    dgvTHDETAIL.Columns[15].DataPropertyName = "TH_SlipNo";
                    dgvTHDETAIL.Columns[16].Name = "TH_TripRemark";
                    dgvTHDETAIL.Columns[16].DataPropertyName = "TH_TripRemark";

                    // The table is bound only after the mapping is set, so each cell lands in the
                    // designed column.
                    dgvTHDETAIL.DataSource = dt;
                    // Leaves no row highlighted after the bind, so no line appears to be chosen
                    // for editing.
                    dgvTHDETAIL.ClearSelection();
                }
            }
            catch (SqlException se3)
            {
                MessageBox.Show(se3.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The adapter has already closed any connection it opened; this Close covers the
                // exception paths as well.
                con.Close();
            }
        }
    }
}
