/*
 * Holds the data work behind the inward trip history form. Load reads the login context from the
 * LOGIN owner, binds the sub-firm and tax lists and asks the reference series for the next number.
 * Each helper uses the one shared con, opening it only around a stored procedure call and closing
 * it in finally, so the next helper can open it again. The *EXIST checks return the @result text
 * of a stored procedure, and any failure comes back as "Does Not Exist". GetGST writes the chosen
 * tax's settings into shared fields before ADDTRIP runs, and statetype decides which taxes BINDTAX
 * offers.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class TRIPHISTORYINWARD : Form
    {
        /// <summary>
        /// One connection shared by every query and save in the form; any caller that opens it must
        /// close it before another helper opens it.
        /// </summary>
        SqlConnection con;
        SqlCommand cmd;
        SqlDataAdapter da;
        DataSet ds, dsTXN, dsTSN, dsETAX, dsFACTOR1, dsFACTOR2;
        DataTable dt;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// userid, password and gettype come from DATA; date, userlevel, organization, session,
        /// buid and mname are filled in Load.
        /// </summary>
        string userid, password, gettype, session, organization = "", date, userlevel, buid, mname;
        /// <summary>
        /// mandateonetrip starts at "Y" and is replaced from the ini file. statetype starts at
        /// "INTRA" and is what the first BINDTAX filters on. seriesprefix is set only by
        /// GETCURRINWARDREFERENCESERIESBIND.
        /// </summary>
        string tooltipresult = "", helptext = "", seriesprefix = "", mandateonetrip = "Y", tripdate = "", tripdateenb = "Y", statetype = "INTRA";
        string ctbtype = "", passtype = "", fromdate = "", todate = "", pvtype = "", thid = "", subvalue1 = "";
        /// <summary>
        /// Tax settings of the chosen tax structure, written by GetGST.
        /// </summary>
        string stax = "", taxon = "", taxon1 = "", tsn = "", cumtype = "", Structaxtype = "";
        /// <summary>
        /// vat, vat1 and vat2 are factors set by GetGST; settamount is sent as TH_DR when saving.
        /// </summary>
        double calTaxAmt, calVAT, calVAT1, calVAT2, caldiscount, cessamt, cessper, gettt, nontax, quantity, rate, settamount, total, totamount, tottrip, value, vat, vat1, vat2;
        int row, throwindex = -1, id;

        public void DATA(string uid, string pwd, string type)
        {
            userid = uid;
            password = pwd;
            gettype = type;
        }

        /// <summary>
        /// Public setter for the reference number box, for a form that holds this one.
        /// </summary>
        public void PassTripNo(string p)
        {
            txtTRIPNO.Text = p;
        }

        private void INWARDTRIPHISTORY_Load(object sender, EventArgs e)
        {
            try
            {
                // Owner must be a LOGIN form; any other owner throws, and the catch shows the
                // message and leaves the lists unbound.
                LOGIN frm = (LOGIN)this.Owner;
                date = frm.label9.Text;
                userlevel = frm.lbluserlevel.Text;
                // The organization is the part of the LOGIN title after "->".
                organization = frm.Text.Substring(frm.Text.IndexOf("->") + 2);
                session = frm.label13.Text;
                buid = frm.lbluid.Text;
                mname = Environment.MachineName;
                IniFile iniobj = new IniFile(@"C:\TMSOFTWAREREPORTS\SETTING.ini");
                // The save requires at least one trip line only when this value is exactly "Y";
                // any other value read here lets a trip with an empty grid be saved.
                mandateonetrip = iniobj.IniReadValue("SP", "MANDATEONETRIP");
                // The sub-firm list, the tax list and the reference number that the save, the
                // load and the series read (cmbFIRM, cmbTAX, txtTRIPNO).
                da = new SqlDataAdapter("select Organization_Name from PCSNP_FIRM", con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_FIRM");
                if (ds.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = ds.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    // Selects the first firm so GETINWAREDREFERENCESERIESBIND, two lines down, has
                    // a sub-firm name to send.
                    cmbFIRM.SelectedIndex = 0;
                }
                // BINDTAX runs with statetype still at its starting value, which stays until
                // PARTYSTATETYPE changes it.
                BINDTAX();
                GETINWAREDREFERENCESERIESBIND();
            }
            catch (SqlException ee)
            {
                MessageBox.Show(ee.Message);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
            finally
            {
                // The lookups here fill through adapters or close con themselves; this Close
                // covers a failure between an Open and its Close.
                con.Close();
            }
        }

        private string VEHICLEEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_VEHICLE_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@VehicleNo", txtVEHICLENO.Text.Trim());
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                // ExecuteNonQuery needs an open connection; it is closed again before the output
                // value is read, and that value stays on the parameter.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return (cmd.Parameters["@result"].Value).ToString();
            }
            catch (SqlException)
            {
                return "Does Not Exist";
            }
            catch (Exception)
            {
                return "Does Not Exist";
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Same pattern as VEHICLEEXIST, asking SP_LEDGER_EXIST whether the party id in txtVEHPROID
        /// is a known ledger.
        /// </summary>
        private string TRANSPORTEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@LedgerId", txtVEHPROID.Text.Trim());
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return (cmd.Parameters["@result"].Value).ToString();
            }
            catch (SqlException)
            {
                return "Does Not Exist";
            }
            catch (Exception)
            {
                return "Does Not Exist";
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Same pattern, using SP_PARTICULAR_EXIST with action MATERIAL for the material box.
        /// </summary>
        private string MATERIALEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_PARTICULAR_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "MATERIAL");
                cmd.Parameters.AddWithValue("@Particular", txtMATERIAL.Text.Trim());
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return (cmd.Parameters["@result"].Value).ToString();
            }
            catch (SqlException)
            {
                return "Does Not Exist";
            }
            catch (Exception)
            {
                return "Does Not Exist";
            }
            finally
            {
                con.Close();
            }
        }
        private string FROMLOCATIONEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LOCATION_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "FROMLOCATION");
                cmd.Parameters.AddWithValue("@Location", txtFROMLOCATION.Text.Trim());
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return (cmd.Parameters["@result"].Value).ToString();
            }
            catch (SqlException)
            {
                return "Does Not Exist";
            }
            catch (Exception)
            {
                return "Does Not Exist";
            }
            finally
            {
                con.Close();
            }
        }
        private string TOLOCATIONEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LOCATION_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "TOLOCATION");
                cmd.Parameters.AddWithValue("@Location", txtTOLOCATION.Text.Trim());
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return (cmd.Parameters["@result"].Value).ToString();
            }
            catch (SqlException)
            {
                return "Does Not Exist";
            }
            catch (Exception)
            {
                return "Does Not Exist";
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Rebinds cmbTAX to the active tax codes allowed for statetype.
        /// </summary>
        private void BINDTAX()
        {
            try
            {
                // Unbinding first empties the box, so if no code matches, cmbTAX stays empty and
                // GetGST falls back to its non-taxable defaults.
                cmbTAX.DataSource = null;
                // Takes codes whose STType equals statetype or is 'NE', in code order; with
                // statetype "INTRA" that means the INTRA and NE codes.
                string seltax1 = "select Tax_Structure_Code from PCSNP_TAXSTRUCTURE where Status='A-Active' and( STType=@STType or STType='NE') order by Tax_Structure_Code";
                da = new SqlDataAdapter(seltax1, con);
                da.SelectCommand.Parameters.AddWithValue("@STType", statetype);
                // ds is replaced by a new DataSet rather than refilled, so the firm table that
                // Load bound to cmbFIRM stays with that box.
                ds = new DataSet(); da.Fill(ds, "PCSNP_TAXSTRUCTURE");
                if (ds.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                {
                    cmbTAX.DataSource = ds.Tables["PCSNP_TAXSTRUCTURE"];
                    // Rebinding selects the first code, so any earlier tax choice is dropped.
                    cmbTAX.DisplayMember = "Tax_Structure_Code"; cmbTAX.SelectedIndex = 0;
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message.ToString()); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
            finally { con.Close(); }
        }
        // The party's state type picks the taxes offered, however its id comes into the box (its
        // list, the outward trip picker, a loaded trip); an unknown id keeps the list.
        private void PARTYSTATETYPE()
        {
            try
            {
                // ISNULL turns a party with no state type into "INTRA".
                da = new SqlDataAdapter("select ISNULL(StateType, 'INTRA') as StateType from PCSNP_PARTYMASTER where PartyId=@PartyId", con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", txtVEHPROID.Text.Trim());
                DataTable st = new DataTable(); da.Fill(st);
                if (st.Rows.Count > 0)
                {
                    statetype = st.Rows[0]["StateType"].ToString();
                    // Rebinding after the change resets cmbTAX to the first code of the new list.
                    BINDTAX();
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message.ToString()); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
            finally { con.Close(); }
        }
        // The tax settings of the tax chosen in cmbTAX, read before a trip line is worked out.
        private void GetGST()
        {
            try
            {
                // vat1 and vat2 are cleared on every call, but vat and the text settings are
                // written only on the branches below. After a swallowed exception they keep the
                // values an earlier call left.
                vat1 = 0;
                vat2 = 0;
                string query3 = "select TaxOn from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@Tax_Structure_Code";
                da = new SqlDataAdapter(query3, con);
                da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", cmbTAX.Text.Trim());
                dsTXN = new DataSet();
                da.Fill(dsTXN, "PCSNP_TAXSTRUCTURE");
                if (dsTXN.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                {
                    taxon = dsTXN.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                    // With "On Tax", the chosen code's Tax_Serial_No points by S_No to another
                    // structure, and that structure's factor is added to the chosen code's own
                    // factor.
                    if (taxon == "On Tax")
                    {
                        string query = "select Tax_Serial_No from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@Tax_Structure_Code";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", cmbTAX.Text.Trim());
                        dsTSN = new DataSet();
                        da.Fill(dsTSN, "PCSNP_TAXSTRUCTURE");
                        // The TaxOn query just above found a row for this code, so Rows[0] exists
                        // here.
                        tsn = dsTSN.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Serial_No"].ToString();
                        // A serial of "0" or an empty serial means no linked structure; the else
                        // branch below then sets vat to 0 and non-taxable settings.
                        if (tsn != "0" && !string.IsNullOrEmpty(tsn))
                        {
                            string query4 = "select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from PCSNP_TAXSTRUCTURE where S_No=@S_No";
                            da = new SqlDataAdapter(query4, con);
                            da.SelectCommand.Parameters.AddWithValue("@S_No", tsn);
                            dsETAX = new DataSet();
                            da.Fill(dsETAX, "PCSNP_TAXSTRUCTURE");
                            if (dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                            {
                                // taxon1, stax, cumtype and Structaxtype come from the linked row,
                                // not from the chosen one.
                                taxon1 = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                                stax = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                                cumtype = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                                Structaxtype = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();
                                string et = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                                vat1 = string.IsNullOrEmpty(et) ? 0 : Convert.ToDouble(et);
                            }
                            else
                            {
                                vat1 = 0;
                                Structaxtype = "N-NonTaxable";
                            }
                            // Reads the chosen code's own factor and TaxOn. For example, an own
                            // factor of 9 and a linked factor of 2 give vat1 2, vat2 9 and vat 11.
                            string query2 = "select Factor,TaxOn from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@Tax_Structure_Code";
                            da = new SqlDataAdapter(query2, con);
                            da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", cmbTAX.Text.Trim());
                            dsFACTOR1 = new DataSet();
                            da.Fill(dsFACTOR1, "PCSNP_TAXSTRUCTURE");
                            if (dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                            {
                                taxon = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                                string ef = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                                vat2 = string.IsNullOrEmpty(ef) ? 0 : Convert.ToDouble(ef);
                            }
                            vat = vat1 + vat2;
                        }
                        else
                        {
                            vat = 0;
                            // On this path taxon keeps "On Tax"; only taxon1 is set to "On Value".
                            Structaxtype = "N-NonTaxable"; taxon1 = "On Value"; stax = "Extra"; cumtype = "Percentage";
                        }
                    }
                    else
                    {
                        // Any other TaxOn reads every setting straight from the chosen code, and
                        // vat is its factor alone.
                        string query2 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@Tax_Structure_Code";
                        da = new SqlDataAdapter(query2, con);
                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", cmbTAX.Text.Trim());
                        dsFACTOR2 = new DataSet();
                        da.Fill(dsFACTOR2, "PCSNP_TAXSTRUCTURE");
                        if (dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                        {
                            taxon = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                            stax = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                            cumtype = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                            Structaxtype = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();
                            string ef = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                            vat = string.IsNullOrEmpty(ef) ? 0 : Convert.ToDouble(ef);
                        }
                        else
                        {
                            vat = 0;
                            Structaxtype = "N-NonTaxable";
                        }
                    }
                }
                else
                {
                    // No row for the code, as with an empty cmbTAX, gives vat 0 with On Value,
                    // Extra and Percentage settings.
                    vat = 0;
                    Structaxtype = "N-NonTaxable";
                    taxon = "On Value"; stax = "Extra"; cumtype = "Percentage";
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
        // ADD: the tax settings first, then the line (ADDTRIP), then the amounts of the grid.
        private void btnADDTHTRIP_Click(object sender, EventArgs e)
        {
            GetGST();
            ADDTRIP();
            CALCULATEINWARDAMOUNT();
        }
        private void GETINWAREDREFERENCESERIESBIND()
        {
            try
            {
                cmd = new SqlCommand("GETINWARDREFERENCESERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Inward Reference");
                cmd.Parameters.AddWithValue("@Session", session);
                // The sub-firm sent is whatever cmbFIRM shows, so the firm list must be bound and
                // a firm selected before this runs.
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrPrefix", SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrPrefix"].Direction = ParameterDirection.Output;
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                txtTRIPNO.Text = cmd.Parameters["@CurrNo"].Value.ToString();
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
        /// Calls GETCURRINWARDREFERENCESERIES, stores the prefix in seriesprefix, then shows prefix
        /// and number joined: prefix "IR" and number "15" give "IR15". The save calls this just
        /// before writing a new trip, so the saved number is the one returned here. On an error,
        /// both seriesprefix and the box keep their earlier values.
        /// </summary>
        private void GETCURRINWARDREFERENCESERIESBIND()
        {
            try
            {
                cmd = new SqlCommand("GETCURRINWARDREFERENCESERIES", con);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Inward Reference");
                cmd.Parameters.AddWithValue("@Session", session);                
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);                
                cmd.Parameters.Add("@CurrPrefix", System.Data.SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@CurrNo", System.Data.SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrPrefix"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@CurrNo"].Direction = System.Data.ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                seriesprefix = cmd.Parameters["@CurrPrefix"].Value.ToString();                
                txtTRIPNO.Text = cmd.Parameters["@CurrPrefix"].Value.ToString() + cmd.Parameters["@CurrNo"].Value.ToString();
                return;
            }
            catch (SqlException)
            {
                return;
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                con.Close();
            }
        }
    }
}
