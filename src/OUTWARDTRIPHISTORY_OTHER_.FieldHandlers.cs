/*
 * Event handlers and lookups for an outward trip history entry form. They share the form's
 * connection, adapter and datasets, and each query path closes the connection in its finally
 * block. In modify mode, a trip number fills the header from a stored procedure's output
 * parameters and then loads detail rows into dgvTHDETAIL, filtered by the date just placed in
 * dateTrip. ID fields look up names in the party master. Vehicle type and both locations drive a
 * route rate lookup, which thtripindex suspends while a grid row is being edited. Key handlers
 * limit fields to list selection, or to digits with one decimal point.
 */
namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class OUTWARDTRIPHISTORY_OTHER_ : System.Windows.Forms.Form
    {
        #region ---------vehprovider Profile----------
        /// <summary>
        /// Opens the vehicle provider search form without blocking. The shared helptext and
        /// tripdate fields are set first because they are the values pushed into the new SEARCHFORM
        /// through a delPassPGB delegate bound to its TXTPGBSUBFMDATA method. tripdateenb is passed
        /// as it stands and is not set here. The From Party and To Party buttons below repeat these
        /// steps and differ only in the helptext string.
        /// </summary>
        private void pbVEHPROHELP_Click(object sender, System.EventArgs e)
        {
            helptext = "TH Vehicle Provider Profile(Other)";
            tripdate = dateTrip.Text;
            SEARCHFORM tripV = new SEARCHFORM(this);
            OUTWARDTRIPHISTORY_OTHER_.delPassPGB delegateVEH = new OUTWARDTRIPHISTORY_OTHER_.delPassPGB(tripV.TXTPGBSUBFMDATA);
            // The delegate runs once, before Show, so the search form holds its context before it
            // becomes visible.
            delegateVEH(helptext, tripdateenb, tripdate, session, cmbFIRM, organization);
            // Setting Owner keeps the search window above this form and ties it to this form's
            // minimizing and closing.
            tripV.Owner = this;
            tripV.Show();
        }
        #endregion
        #region-------From Party Profile-----------
        /// <summary>
        /// Same sequence as the vehicle provider button, with the From Party helptext.
        /// </summary>
        private void pbFROMPARTY_Click(object sender, System.EventArgs e)
        {
            helptext = "TH From Party Profile(Other)";
            tripdate = dateTrip.Text;
            SEARCHFORM tripFP = new SEARCHFORM(this);
            OUTWARDTRIPHISTORY_OTHER_.delPassPGB delegateFP = new OUTWARDTRIPHISTORY_OTHER_.delPassPGB(tripFP.TXTPGBSUBFMDATA);
            delegateFP(helptext, tripdateenb, tripdate, session, cmbFIRM, organization);
            tripFP.Owner = this;
            tripFP.Show();
        }
        #endregion
        #region--------To Party Profile-----------
        /// <summary>
        /// Same sequence as the vehicle provider button, with the To Party helptext.
        /// </summary>
        private void pbTOPARTY_Click(object sender, System.EventArgs e)
        {
            helptext = "TH To Party Profile(Other)";
            tripdate = dateTrip.Text;
            SEARCHFORM tripTP = new SEARCHFORM(this);
            OUTWARDTRIPHISTORY_OTHER_.delPassPGB delegateTP = new OUTWARDTRIPHISTORY_OTHER_.delPassPGB(tripTP.TXTPGBSUBFMDATA);
            delegateTP(helptext, tripdateenb, tripdate, session, cmbFIRM, organization);
            tripTP.Owner = this;
            tripTP.Show();
        }
        #endregion

        #region -------rbtnNEW----------------
        /// <summary>
        /// CheckedChanged fires both when the button is checked and when it is unchecked. The
        /// Checked test means only the newly selected mode runs its reset, so a switch from Modify
        /// to New resets once.
        /// </summary>
        private void rbtnNEW_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbtnNEW.Checked == true)
            {
                GETRESET();
            }
        }
        #endregion
        #region--------rbtnMODIFY------------
        /// <summary>
        /// Mirror of rbtnNEW: entering modify mode runs GETMRESET once, and leaving it does nothing
        /// here.
        /// </summary>
        private void rbtnMODIFY_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbtnMODIFY.Checked == true)
            {
                GETMRESET();
            }
        }
        #endregion
        #region--------cmbFIRM----------
        /// <summary>
        /// Blocking Delete here, while the KeyPress handler discards every typed character, means
        /// the firm text can change only by choosing an item from the list.
        /// </summary>
        private void cmbFIRM_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                e.Handled = true;
            }

        }
        private void cmbFIRM_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void cmbFIRM_TextChanged(object sender, System.EventArgs e)
        {
            if (rbtnNEW.Checked == true)
            {
                GETRESET();
                GETTRIPSERIESBIND();
            }
            if (rbtnMODIFY.Checked == true)
            {
                GETMRESET();
            }

        }
        #endregion
        #region--------txtTRIPNO--------------
        /// <summary>
        /// Every change to the trip number runs LOADTRIPDETAIL. That method queries only in modify
        /// mode, so in new mode typing here loads nothing.
        /// </summary>
        private void txtTRIPNO_TextChanged(object sender, System.EventArgs e)
        {
            LOADTRIPDETAIL();
        }
        #endregion
        #region----LOADTRIPDETAIL-----------
        private void LOADTRIPDETAIL()
        {
            try
            {
                if (rbtnMODIFY.Checked == true)
                {
                    #region 1--PARAMETERS--CLEAR
                    // Clearing these controls fires their TextChanged handlers. Emptying the
                    // locations runs SEARCHLOCTRIPRATE, which resets the three rates while
                    // thtripindex is -1. Royalty type, shift, trip type, own slip number, in/out
                    // dates and times, and the rate, quantity and amount boxes are not cleared
                    // here and keep their earlier values.
                    txtFROMPARTYID.Text = "";
                    txtTOPARTYID.Text = "";
                    cmbFROMLOCATION.Text = "";
                    cmbTOLOCATION.Text = "";
                    txtVehTripRate.Text = "0";
                    txttripFRate.Text = "0";
                    txttripTRate.Text = "0";
                    cmbPARTICULAR.Text = "";
                    txtROYALTYAMOUNT.Text = "0";
                    txtTOTTRIP.Text = "1";
                    txtSLIPNO.Text = "";
                    txtTOTWEIGHT.Text = "0";
                    txtGROSSWEIGHT.Text = "0";
                    txtNETWEIGHT.Text = "0";
                    txtTRIPREMARK.Text = "";
                    #endregion
                    #region  2-------PARAMETERS--
                    cmd = new System.Data.SqlClient.SqlCommand("OTHSEARCH", con);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    // The fixed type string is the same one DGVTHBIND filters on; the header and
                    // detail rows are found only under that type.
                    cmd.Parameters.AddWithValue("@TH_No", txtTRIPNO.Text.Trim());
                    cmd.Parameters.AddWithValue("@TH_Type", "Outward TH(O)");
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    // Output parameters need declared types. Variable-length ones also need a
                    // size, so 18, 30, 35 and 50 characters are the lengths read back.
                    cmd.Parameters.Add("@TH_Date", System.Data.SqlDbType.Date);
                    cmd.Parameters.Add("@TH_VehicleNo", System.Data.SqlDbType.VarChar, 18);
                    cmd.Parameters.Add("@TH_VehicleType", System.Data.SqlDbType.VarChar, 18);
                    cmd.Parameters.Add("@TH_VehicleProviderId", System.Data.SqlDbType.VarChar, 30);
                    cmd.Parameters.Add("@TH_VehicleProviderName", System.Data.SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TH_DriverId", System.Data.SqlDbType.VarChar, 30);
                    cmd.Parameters.Add("@TH_DriverName", System.Data.SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TH_HelperId", System.Data.SqlDbType.VarChar, 30);
                    cmd.Parameters.Add("@TH_HelperName", System.Data.SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TH_Remark", System.Data.SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TEXTRETURN", System.Data.SqlDbType.VarChar, 35);

                    cmd.Parameters["@TH_Date"].Direction = System.Data.ParameterDirection.Output;
                    cmd.Parameters["@TH_VehicleNo"].Direction = System.Data.ParameterDirection.Output;
                    cmd.Parameters["@TH_VehicleType"].Direction = System.Data.ParameterDirection.Output;
                    cmd.Parameters["@TH_VehicleProviderId"].Direction = System.Data.ParameterDirection.Output;
                    cmd.Parameters["@TH_VehicleProviderName"].Direction = System.Data.ParameterDirection.Output;
                    cmd.Parameters["@TH_DriverId"].Direction = System.Data.ParameterDirection.Output;
                    cmd.Parameters["@TH_DriverName"].Direction = System.Data.ParameterDirection.Output;
                    cmd.Parameters["@TH_HelperId"].Direction = System.Data.ParameterDirection.Output;
                    cmd.Parameters["@TH_HelperName"].Direction = System.Data.ParameterDirection.Output;
                    cmd.Parameters["@TH_Remark"].Direction = System.Data.ParameterDirection.Output;
                    cmd.Parameters["@TEXTRETURN"].Direction = System.Data.ParameterDirection.Output;

                    // Output values are available once ExecuteNonQuery returns, so the connection
                    // is closed before they are read. The finally block closes it again on the
                    // error path.
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    #endregion
                    #region 3-----RETURN CHECK WITH PARAMETERS--
                    // Value.ToString on a database null yields an empty string, so a null
                    // @TEXTRETURN also counts as found.
                    if (string.IsNullOrEmpty(cmd.Parameters["@TEXTRETURN"].Value.ToString()))
                    {
                        // The date is converted from text, and a value that does not parse lands
                        // in the general catch. dateTrip must be set before DGVTHBIND, which
                        // filters detail rows by dateTrip.Value.Date.
                        dateTrip.Value = System.Convert.ToDateTime(cmd.Parameters["@TH_Date"].Value.ToString());
                        // Writing the vehicle number fires its lookup, which sets cmbVEHICLETYPE
                        // and through it the route rate lookup. The vehicle type, provider, driver
                        // and helper names returned as outputs are not read here.
                        txtVEHICLENO.Text = cmd.Parameters["@TH_VehicleNo"].Value.ToString();
                        // Writing the provider ID fires the party master lookup that fills
                        // txtVEHPRONAME.
                        txtVEHPROID.Text = cmd.Parameters["@TH_VehicleProviderId"].Value.ToString();
                        txtDRIVERID.Text = cmd.Parameters["@TH_DriverId"].Value.ToString();
                        txtHELPERID.Text = cmd.Parameters["@TH_HelperId"].Value.ToString();
                        txtREMARK.Text = cmd.Parameters["@TH_Remark"].Value.ToString();
                        DGVTHBIND();
                    }
                    #endregion
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
            finally
            {
                con.Close();
            }
        }
        #endregion
        #region-------DGVTHBIND-----------
        /// <summary>
        /// Rebinds the detail grid for the trip in txtTRIPNO on the date in dateTrip. It is limited
        /// to rows with status C under the current session, sub-firm and firm. The source is
        /// cleared first, so when no row matches the grid stays empty. Exceptions show only their
        /// message, unlike LOADTRIPDETAIL.
        /// </summary>
        void DGVTHBIND()
        {
            try
            {
                dgvTHDETAIL.DataSource = null;
                string sqlTHBIND = "select TH_ID,TH_VehPTripRate,TH_FPartyId,TH_FPartyName,TH_FLocation,TH_FTripRate,TH_TPartyId,TH_TPartyName,TH_TLocation,TH_TTripRate,TH_TMaterial,TH_RoyaltyType,TH_RoyaltyAmount,TH_TShift,TH_TDAYTRIP,TH_TripType,TH_SlipNo,TH_OwnSlipNo,TH_TotalWeight,TH_GrossWeight,TH_NetWeight,TH_INDATE,TH_INTIME,TH_OUTDATE,TH_OUTTIME,TH_RATE,TH_QUANTITY,TH_AMOUNT,TH_ERTripRemark from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Date=@TH_Date and TH_Type=@TH_Type and TH_THStatus=@TH_THStatus and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new System.Data.SqlClient.SqlDataAdapter(sqlTHBIND, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtTRIPNO.Text.Trim());
                // The picker's date is used.
                da.SelectCommand.Parameters.AddWithValue("@TH_Date", dateTrip.Value.Date);
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Outward TH(O)");
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dt = new System.Data.DataTable();
                da.Fill(dt);
                // With AutoGenerateColumns off, designer columns 1 to 29 are mapped by name and
                // DataPropertyName to the selected fields in query order, and column 0 stays
                // unbound. The grid must have at least 30 columns. dgvTHDETAIL_CellClick reads
                // cells by these same indices, so reordering the query or columns must change both
                // places.
                if (dt.Rows.Count > 0)
                {
                    dgvTHDETAIL.AutoGenerateColumns = false;
                    dgvTHDETAIL.Columns[1].Name = "TH_ID"; dgvTHDETAIL.Columns[1].DataPropertyName = "TH_ID";
                    dgvTHDETAIL.Columns[2].Name = "TH_VehPTripRate"; dgvTHDETAIL.Columns[2].DataPropertyName = "TH_VehPTripRate";
                    dgvTHDETAIL.Columns[3].Name = "TH_FPartyId"; dgvTHDETAIL.Columns[3].DataPropertyName = "TH_FPartyId";
                    dgvTHDETAIL.Columns[4].Name = "TH_FPartyName"; dgvTHDETAIL.Columns[4].DataPropertyName = "TH_FPartyName";
                    dgvTHDETAIL.Columns[5].Name = "TH_FLocation"; dgvTHDETAIL.Columns[5].DataPropertyName = "TH_FLocation";
                    dgvTHDETAIL.Columns[6].Name = "TH_FTripRate"; dgvTHDETAIL.Columns[6].DataPropertyName = "TH_FTripRate";
                    dgvTHDETAIL.Columns[7].Name = "TH_TPartyId"; dgvTHDETAIL.Columns[7].DataPropertyName = "TH_TPartyId";
                    dgvTHDETAIL.Columns[8].Name = "TH_TPartyName"; dgvTHDETAIL.Columns[8].DataPropertyName = "TH_TPartyName";
                    dgvTHDETAIL.Columns[9].Name = "TH_TLocation"; dgvTHDETAIL.Columns[9].DataPropertyName = "TH_TLocation";
                    dgvTHDETAIL.Columns[10].Name = "TH_TTripRate"; dgvTHDETAIL.Columns[10].DataPropertyName = "TH_TTripRate";
                    dgvTHDETAIL.Columns[11].Name = "TH_TMaterial"; dgvTHDETAIL.Columns[11].DataPropertyName = "TH_TMaterial";
                    dgvTHDETAIL.Columns[12].Name = "TH_RoyaltyType"; dgvTHDETAIL.Columns[12].DataPropertyName = "TH_RoyaltyType";
                    dgvTHDETAIL.Columns[13].Name = "TH_RoyaltyAmount"; dgvTHDETAIL.Columns[13].DataPropertyName = "TH_RoyaltyAmount";
                    dgvTHDETAIL.Columns[14].Name = "TH_TShift"; dgvTHDETAIL.Columns[14].DataPropertyName = "TH_TShift";
                    dgvTHDETAIL.Columns[15].Name = "TH_TDAYTRIP"; dgvTHDETAIL.Columns[15].DataPropertyName = "TH_TDAYTRIP";
                    dgvTHDETAIL.Columns[16].Name = "TH_TripType"; dgvTHDETAIL.Columns[16].DataPropertyName = "TH_TripType";
                    dgvTHDETAIL.Columns[17].Name = "TH_SlipNo"; dgvTHDETAIL.Columns[17].DataPropertyName = "TH_SlipNo";
                    dgvTHDETAIL.Columns[18].Name = "TH_OwnSlipNo"; dgvTHDETAIL.Columns[18].DataPropertyName = "TH_OwnSlipNo";
                    dgvTHDETAIL.Columns[19].Name = "TH_TotalWeight"; dgvTHDETAIL.Columns[19].DataPropertyName = "TH_TotalWeight";
                    dgvTHDETAIL.Columns[20].Name = "TH_GrossWeight"; dgvTHDETAIL.Columns[20].DataPropertyName = "TH_GrossWeight";
                    dgvTHDETAIL.Columns[21].Name = "TH_NetWeight"; dgvTHDETAIL.Columns[21].DataPropertyName = "TH_NetWeight";
                    dgvTHDETAIL.Columns[22].Name = "TH_INDATE"; dgvTHDETAIL.Columns[22].DataPropertyName = "TH_INDATE";
                    dgvTHDETAIL.Columns[23].Name = "TH_INTIME"; dgvTHDETAIL.Columns[23].DataPropertyName = "TH_INTIME";
                    dgvTHDETAIL.Columns[24].Name = "TH_OUTDATE"; dgvTHDETAIL.Columns[24].DataPropertyName = "TH_OUTDATE";
                    dgvTHDETAIL.Columns[25].Name = "TH_OUTTIME"; dgvTHDETAIL.Columns[25].DataPropertyName = "TH_OUTTIME";
                    dgvTHDETAIL.Columns[26].Name = "TH_RATE"; dgvTHDETAIL.Columns[26].DataPropertyName = "TH_RATE";
                    dgvTHDETAIL.Columns[27].Name = "TH_QUANTITY"; dgvTHDETAIL.Columns[27].DataPropertyName = "TH_QUANTITY";
                    dgvTHDETAIL.Columns[28].Name = "TH_AMOUNT"; dgvTHDETAIL.Columns[28].DataPropertyName = "TH_AMOUNT";
                    dgvTHDETAIL.Columns[29].Name = "TH_ERTripRemark"; dgvTHDETAIL.Columns[29].DataPropertyName = "TH_ERTripRemark";
                    // The source is assigned after the mapping, so the data fills the existing
                    // columns instead of adding generated ones.
                    dgvTHDETAIL.DataSource = dt;
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
        #endregion
        #region---txtVEHICLENO-----------------------
        /// <summary>
        /// Every typed character is discarded, so the vehicle number changes only when code writes
        /// it, as LOADTRIPDETAIL does.
        /// </summary>
        private void txtVEHICLENO_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtVEHICLENO);
            e.Handled = true;
        }
        /// <summary>
        /// Looks up the type for the current vehicle number and copies the first match into
        /// cmbVEHICLETYPE, whose change then runs SEARCHLOCTRIPRATE. When no vehicle matches, the
        /// previous type stays.
        /// </summary>
        private void txtVEHICLENO_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                string sql = "select VEHICLETYPE from PCSNP_VEHICLEMASTER where VEHICLENO=@VEHICLENO";
                da = new System.Data.SqlClient.SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@VEHICLENO", txtVEHICLENO.Text.Trim());
                dsVEHICLETYPE = new System.Data.DataSet();
                da.Fill(dsVEHICLETYPE, "PCSNP_VEHICLEMASTER");
                if (dsVEHICLETYPE.Tables["PCSNP_VEHICLEMASTER"].Rows.Count > 0)
                {
                    cmbVEHICLETYPE.Text = dsVEHICLETYPE.Tables["PCSNP_VEHICLEMASTER"].Rows[0]["VEHICLETYPE"].ToString();
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
        #endregion
        #region-----cmbVEHICLETYPE-------------------
        private void cmbVEHICLETYPE_TextChanged(object sender, System.EventArgs e)
        {
            SEARCHLOCTRIPRATE();
        }
        #endregion
        #region---txtVEHPROID------------------------
        /// <summary>
        /// Typed characters are discarded, so the provider ID is written only from code.
        /// </summary>
        private void txtVEHPROID_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// The name is cleared before the lookup, so an unknown or empty ID leaves it blank. Only
        /// SqlException is caught here. Any other exception leaves the handler once the finally
        /// block has closed the connection.
        /// </summary>
        private void txtVEHPROID_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                txtVEHPRONAME.Text = "";
                string sql = "select PartyName from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new System.Data.SqlClient.SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", txtVEHPROID.Text.Trim());
                dsVPNAME = new System.Data.DataSet();
                da.Fill(dsVPNAME, "PCSNP_PARTYMASTER");
                if (dsVPNAME.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    txtVEHPRONAME.Text = dsVPNAME.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
        #endregion
        #region--txtFROMPARTYID------------------------------
        /// <summary>
        /// Typed characters are discarded, so the From Party ID is written only from code, as
        /// dgvTHDETAIL_CellClick does.
        /// </summary>
        private void txtFROMPARTYID_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Unlike the provider lookup, the name is not cleared first, so an ID with no matching
        /// party keeps the previous From Party name. Only the first matching row is used.
        /// </summary>
        private void txtFROMPARTYID_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                string sql = "select PartyName from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new System.Data.SqlClient.SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", txtFROMPARTYID.Text.Trim());
                dsFPID = new System.Data.DataSet();
                da.Fill(dsFPID, "PCSNP_PARTYMASTER");
                if (dsFPID.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    txtFROMPARTYNAME.Text = dsFPID.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
        #endregion
        #region--txtTOPARTYID------------------------------
        /// <summary>
        /// Typed characters are discarded, so the To Party ID is written only from code.
        /// </summary>
        private void txtTOPARTYID_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Same lookup for the To Party: an unmatched ID keeps the previous name, and only
        /// SqlException is caught.
        /// </summary>
        private void txtTOPARTYID_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                string sql = "select PartyName from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new System.Data.SqlClient.SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", txtTOPARTYID.Text.Trim());
                dsTPID = new System.Data.DataSet();
                da.Fill(dsTPID, "PCSNP_PARTYMASTER");
                if (dsTPID.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    txtTOPARTYNAME.Text = dsTPID.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
        #endregion
        #region--cmbFROMLOCATION-------------------------
        /// <summary>
        /// Each of the three route keys calls SEARCHLOCTRIPRATE on every text change, so typing a
        /// location runs one route query per change.
        /// </summary>
        private void cmbFROMLOCATION_TextChanged(object sender, System.EventArgs e)
        {
            SEARCHLOCTRIPRATE();
        }
        #endregion
        #region---cmbTOLOCATION-----------------------------
        private void cmbTOLOCATION_TextChanged(object sender, System.EventArgs e)
        {
            SEARCHLOCTRIPRATE();
        }
        #endregion
        #region--SEARCHLOCTRIPRATE-----
        //cmbVEHICLETYPE/cmbFROMLOCATION/cmbTOLOCATION
        void SEARCHLOCTRIPRATE()
        {
            // Fills the three trip rates from the route table for the current vehicle type and
            // from/to locations, but only while thtripindex is -1. After a grid row is clicked,
            // the rates copied from that row are left alone until pbRESETTRIPINDEX sets the index
            // back. The rates are zeroed before the query. A combination with no route, such as a
            // half-typed location, therefore shows 0 in all three, and only the first matching row
            // is used.
            try
            {
                if (thtripindex == -1)
                {
                    txtVehTripRate.Text = "0"; txttripFRate.Text = "0"; txttripTRate.Text = "0";
                    string sqlLTR = "select TRVP,TRFP,TRTP from PCSNP_ROUTE where VEHICLETYPE=@VEHICLETYPE and FROMLOCATION=@FROMLOCATION and TOLOCATION=@TOLOCATION";
                    da = new System.Data.SqlClient.SqlDataAdapter(sqlLTR, con);
                    da.SelectCommand.Parameters.AddWithValue("@VEHICLETYPE", cmbVEHICLETYPE.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@FROMLOCATION", cmbFROMLOCATION.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@TOLOCATION", cmbTOLOCATION.Text.Trim());
                    dsLOCTRIPRATE = new System.Data.DataSet();
                    da.Fill(dsLOCTRIPRATE, "PCSNP_ROUTE");
                    if (dsLOCTRIPRATE.Tables["PCSNP_ROUTE"].Rows.Count > 0)
                    {
                        txtVehTripRate.Text = dsLOCTRIPRATE.Tables["PCSNP_ROUTE"].Rows[0]["TRVP"].ToString();
                        txttripFRate.Text = dsLOCTRIPRATE.Tables["PCSNP_ROUTE"].Rows[0]["TRFP"].ToString();
                        txttripTRate.Text = dsLOCTRIPRATE.Tables["PCSNP_ROUTE"].Rows[0]["TRTP"].ToString();
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
        #endregion
        #region---txtVehTripRate-------------------
        private void txtVehTripRate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // 46 is the character code of '.'. A point is accepted only when the text has none
            // yet, so "125" can become "12.5" but "12.5" refuses a second point. Apart from that,
            // only digits and control characters such as Backspace get through. The test looks at
            // the whole text, so a point is refused even when the existing one is selected and
            // would be replaced.
            if (e.KeyChar == 46)
            {
                if (txtVehTripRate.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if ((char.IsDigit(e.KeyChar) == false) && (System.Char.IsControl(e.KeyChar) == false) && (e.KeyChar != (char)46))
            {
                e.Handled = true;
            }
        }
        #endregion
        #region---txttripFRate---------------------
        /// <summary>
        /// Same rule as txtVehTripRate: digits, control keys and at most one point.
        /// </summary>
        private void txttripFRate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 46)
            {
                if (txttripFRate.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if ((char.IsDigit(e.KeyChar) == false) && (System.Char.IsControl(e.KeyChar) == false) && (e.KeyChar != (char)46))
            {
                e.Handled = true;
            }
        }
        #endregion
        #region--txttripTRate------------------------
        /// <summary>
        /// Same one-point numeric rule as the other rate boxes.
        /// </summary>
        private void txttripTRate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 46)
            {
                if (txttripTRate.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if ((char.IsDigit(e.KeyChar) == false) && (System.Char.IsControl(e.KeyChar) == false) && (e.KeyChar != (char)46))
            {
                e.Handled = true;
            }
        }
        #endregion
        #region---txtTOTTRIP-------------------------
        /// <summary>
        /// Same one-point numeric rule, so a fractional trip count such as 1.5 passes this filter.
        /// </summary>
        private void txtTOTTRIP_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 46)
            {
                if (txtTOTTRIP.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if ((System.Char.IsControl(e.KeyChar) == false) && (char.IsDigit(e.KeyChar) == false) && (e.KeyChar != (char)46))
            {
                e.Handled = true;
            }
        }
        #endregion
        #region---cmbTRIPTYPE-----------------------------
        /// <summary>
        /// Blocking Delete, while KeyPress discards every character, leaves list selection as the
        /// only way to change the trip type.
        /// </summary>
        private void cmbTRIPTYPE_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void cmbTRIPTYPE_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        #endregion
        #region---txtNETWEIGHT-----------------------------
        /// <summary>
        /// Same one-point numeric rule as the rate boxes.
        /// </summary>
        private void txtNETWEIGHT_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 46)
            {
                if (txtNETWEIGHT.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if ((System.Char.IsControl(e.KeyChar) == false) && (char.IsDigit(e.KeyChar) == false) && (e.KeyChar != (char)46))
            {
                e.Handled = true;
            }
        }
        #endregion
        #region----pbREFERSH--------------------
        private void pbREFERSH_Click(object sender, System.EventArgs e)
        {
            BINDFROM();
            BINDTO();
            BINDPARTICULAR();
            BINDTRIPTYPE();
        }
        #endregion
        #region----pbRESETTRIPINDEX--------------
        /// <summary>
        /// Setting thtripindex back to -1 lets vehicle type and location changes fetch route rates
        /// again. dgvTHDETAIL_CellClick sets it to the clicked row, which suspends those lookups.
        /// </summary>
        private void pbRESETTRIPINDEX_Click(object sender, System.EventArgs e)
        {
            thtripindex = -1;
        }
        #endregion

        #region-----txtRATED------------

        private void txtRATED_Leave(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Same one-point numeric rule, tested on the untrimmed text.
        /// </summary>
        private void txtRATED_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtRATED.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if ((!char.IsControl(e.KeyChar)) && (!char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }
        #endregion
        #region-----txtQUANTITYD-------------
        private void txtQUANTITYD_Leave(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Same one-point numeric rule, tested on the untrimmed text.
        /// </summary>
        private void txtQUANTITYD_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtQUANTITYD.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if ((!char.IsControl(e.KeyChar)) && (!char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        #endregion
        #region----txtAMOUNTD------------------------
        private void txtAMOUNTD_Leave(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Same one-point numeric rule, tested on the untrimmed text.
        /// </summary>
        private void txtAMOUNTD_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtAMOUNTD.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if ((!char.IsControl(e.KeyChar)) && (!char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }
        #endregion

        #region-----CELLCLICK------------------
        /// <summary>
        /// Copies the clicked detail row into the editor fields. Only data rows react, since the
        /// header row has RowIndex -1, and only columns 0, 1, 2 and 4 to 8; clicks on column 3 or
        /// on 9 onward do nothing. Cell indices follow the mapping in DGVTHBIND, so cell 10 is
        /// TH_TTripRate and cell 29 is TH_ERTripRemark. TH_ID and both party names are not copied;
        /// the names come from the party lookups fired by the ID fields.
        /// </summary>
        private void dgvTHDETAIL_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && ((e.ColumnIndex == 0) || (e.ColumnIndex == 1) || (e.ColumnIndex == 2) || (e.ColumnIndex == 4) || (e.ColumnIndex == 5) || (e.ColumnIndex == 6) || (e.ColumnIndex == 7) || (e.ColumnIndex == 8)))
            {
                // thtripindex must be set before any location is written. Otherwise the
                // SEARCHLOCTRIPRATE call fired by cmbFROMLOCATION would zero the vehicle rate just
                // copied, and later calls would replace the from and to rates with route values.
                thtripindex = dgvTHDETAIL.CurrentCell.RowIndex;
                // FormattedValue is the text as the grid displays it, so numbers and dates reach
                // the controls in the grid's display format.
                txtVehTripRate.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[2].FormattedValue.ToString();
                txtFROMPARTYID.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[3].FormattedValue.ToString();
                cmbFROMLOCATION.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[5].FormattedValue.ToString();
                txttripFRate.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[6].FormattedValue.ToString();
                txtTOPARTYID.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[7].FormattedValue.ToString();
                cmbTOLOCATION.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[9].FormattedValue.ToString();
                txttripTRate.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[10].FormattedValue.ToString();
                cmbPARTICULAR.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[11].FormattedValue.ToString();
                cmbROYALTYTYPE.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[12].FormattedValue.ToString();
                txtROYALTYAMOUNT.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[13].FormattedValue.ToString();
                cmbSHIFT.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[14].FormattedValue.ToString();
                txtTOTTRIP.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[15].FormattedValue.ToString();
                cmbTRIPTYPE.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[16].FormattedValue.ToString();
                txtSLIPNO.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[17].FormattedValue.ToString();
                txtOWNSLIPNO.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[18].FormattedValue.ToString();
                txtTOTWEIGHT.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[19].FormattedValue.ToString();
                txtGROSSWEIGHT.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[20].FormattedValue.ToString();
                txtNETWEIGHT.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[21].FormattedValue.ToString();
                // The in/out dates and times are assigned as text, so the pickers take whatever
                // the grid displays for those cells.
                dateIN.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[22].FormattedValue.ToString();
                timeIN.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[23].FormattedValue.ToString();
                dateOUT.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[24].FormattedValue.ToString();
                timeOUT.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[25].FormattedValue.ToString();
                txtRATED.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[26].FormattedValue.ToString();
                txtQUANTITYD.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[27].FormattedValue.ToString();
                txtAMOUNTD.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[28].FormattedValue.ToString();
                txtTRIPREMARK.Text = dgvTHDETAIL.Rows[e.RowIndex].Cells[29].FormattedValue.ToString();
                txtFROMPARTYID.Focus();
            }
        }
        #endregion        
    }
}
