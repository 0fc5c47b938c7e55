/*
 * Holds the bilty form's shared state and its database helpers. The Load handler reads the firm
 * and session from the owning LOGIN form, reads settings from an ini file, fills the default owner
 * and transporter, and loads the two modify permissions. The existence checks each call a stored
 * procedure and return its @result output text. GETPRINTBILTY runs a chain of lookups whose
 * results become report parameters and then prints the report. GETRESET and GETMRESET clear the
 * form for new entry or for modification. Every method reuses the same con, cmd and da fields and
 * opens and closes con itself.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYFORMFIVE : Form
    {
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Each DataSet is replaced on every lookup, and only the first row of each table is read.
        /// </summary>
        DataSet dsDEFOWNER, dsDEFTRANSPORT, dsCMPINFO, dsBILTYINFO, dsBILLTO, dsCONSIGNOR, dsCONSIGNEE, dsDRIVER;
        /// <summary>
        /// Set only for user types other than Admin and T; when the type is Admin or T, or a
        /// permission row is missing, the flag stays false.
        /// </summary>
        bool modifybilty, modifybiltyweight;
        string password, gettype;
        /// <summary>
        /// Conversion flags and numbers for the bilty being handled; both resets put the flags back
        /// to "N" and the numbers to empty. biltyprint is replaced from the ini in the Load
        /// handler.
        /// </summary>
        string thctb = "N", thctbno = "", thcti = "N", thctino = "", biltyprint = "N", tooltipresult = "", seriesprefix = "", passtext = "";
        string sno = "", driverlicno = "", gstno = "", cinno = "";
        string billtoid = "", consignorid = "", consigneeid = "", driverid = "";
        /// <summary>
        /// The address strings are built piece by piece by appending in GETPRINTBILTY.
        /// </summary>
        string billtoname = "", billtogstinno = "", billtoaddress = "", consignorname = "", consignorgstinno = "", consignoraddress = "", consigneename = "", consigneegstinno = "", consigneeaddress = "";
        string header = "";
        /// <summary>
        /// The default of 2 applies only until the Load handler replaces it with SP/DIBW from the
        /// ini.
        /// </summary>
        int alloweddecimal = 2;

        /// <summary>
        /// Must be called before the form loads, because the Load handler compares gettype. A null
        /// type throws there; the exception is caught and the rest of the load is skipped.
        /// </summary>
        public void DATA(string uid, string pwd, string type)
        {
            userid = uid;
            password = pwd;
            gettype = type;
        }

        /// <summary>
        /// Runs in a fixed order: firm and session from the owner, machine name, ini settings,
        /// default owner and transporter, permissions, and initial focus. A failure anywhere shows
        /// a message and skips every later step. For example, a non-numeric DIBW makes
        /// Convert.ToInt32 throw, so no defaults are filled and no permissions are read.
        /// </summary>
        private void TRIPHISTORY_Load(object sender, EventArgs e)
        {
            try
            {
                // The cast assumes the owner is the LOGIN form; any other owner throws
                // InvalidCastException into the general catch.
                LOGIN LO = (LOGIN)this.Owner;
                // Takes everything after the first "->" in the owner's title, so "TMS->ABC" gives
                // "ABC". Without "->", IndexOf returns -1 and the title loses only its first
                // character.
                organization = LO.Text.Substring(LO.Text.IndexOf("->") + 2);
                session = LO.label13.Text;
                mname = System.Environment.MachineName;
                // Both settings come from section SP of this fixed ini path.
                CLASS.IniFile MyIni = new CLASS.IniFile(@"C:\TMSOFTWAREREPORTS\SETTING.ini");
                biltyprint = MyIni.IniReadValue("SP", "BILTYPRINT");
                alloweddecimal = Convert.ToInt32(MyIni.IniReadValue("SP", "DIBW"));
                DEFOWNERTRANSPORT();
                // Admin and T users skip the permission query entirely.
                if (!gettype.Equals("Admin") && !gettype.Equals("T"))
                {
                    string q = "select MenuName,IsActive,IsTrue from PCSNP_USERPERMISSION where UserId=@UserId and MenuName IN ('MODIFY BILTY','MODIFY BILTY WEIGHT(ONLY)')";
                    da = new SqlDataAdapter(q, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", userid);
                    DataTable dtMENU = new DataTable();
                    da.Fill(dtMENU);
                    // Only the two named menus are requested. Boolean.Parse accepts "True" or
                    // "False" in any case; any other text throws into the general catch and leaves
                    // the remaining rows unread.
                    foreach (DataRow dr in dtMENU.Rows)
                    {
                        if (dr["MenuName"].ToString().Equals("MODIFY BILTY"))
                            modifybilty = Boolean.Parse(dr["IsTrue"].ToString());
                        if (dr["MenuName"].ToString().Equals("MODIFY BILTY WEIGHT(ONLY)"))
                            modifybiltyweight = Boolean.Parse(dr["IsTrue"].ToString());
                    }
                }
                // Focus moves to the bilty date only when every step above has succeeded.
                ActiveControl = dateBilty;
            }
            catch (SqlException SQLex)
            {
                MessageBox.Show(SQLex.Message);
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

        private string VEHICLEEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_VEHICLE_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@VehicleNo", txtVEHICLENO.Text.Trim());
                // @result is a 50-character output parameter, and its value is available only
                // after ExecuteNonQuery has run.
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                // Closing here and again in finally does no harm, because Close on a closed
                // connection does nothing; the output value stays readable after the close.
                con.Close();
                // A @result the procedure leaves unset comes back as DBNull, whose ToString gives
                // "".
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
        /// Same pattern as VEHICLEEXIST, but it asks SP_LEDGER_EXIST with action 1 about the
        /// trimmed from-party id, and errors again become "Does Not Exist".
        /// </summary>
        private string SOURCEEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@LedgerId", txtFROMPARTYID.Text.Trim());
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
        /// Same ledger check as SOURCEEXIST, applied to the to-party id box.
        /// </summary>
        private string DESTINATIONEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@LedgerId", txtTOPARTYID.Text.Trim());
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
        /// Same ledger check, applied to the transporter id box.
        /// </summary>
        private string TRANSPORTEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@LedgerId", txtTRANSPORTID.Text.Trim());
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
        /// Same ledger check, applied to the vehicle owner id box that DEFOWNERTRANSPORT prefills.
        /// </summary>
        private string VEHPROEXIST()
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
        /// Checks the trimmed material text through SP_PARTICULAR_EXIST with action MATERIAL and
        /// the same output convention.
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
        /// <summary>
        /// Asks SP_BILTY_MASTER with action 4 about the bilty number for the current transporter,
        /// type Bilty, status C, session and firm. Unlike the ledger checks, a SqlException is
        /// rethrown so the caller sees database errors; only other exceptions become "Does Not
        /// Exist".
        /// </summary>
        private string BUILTYEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_BILTY_MASTER", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "4");
                cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                cmd.Parameters.AddWithValue("@TH_TransporterId", txtTRANSPORTID.Text.Trim());
                cmd.Parameters.AddWithValue("@TH_Type", "Bilty");
                cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", organization);
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return (cmd.Parameters["@result"].Value).ToString();
            }
            catch (SqlException)
            {
                // A bare throw keeps the original stack trace; the finally block still closes the
                // connection.
                throw;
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
        private string BUILTYCTBEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_BILTY_MASTER", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "6");
                cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                cmd.Parameters.AddWithValue("@TH_TransporterId", txtTRANSPORTID.Text.Trim());
                cmd.Parameters.AddWithValue("@TH_Type", "Bilty");
                cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", organization);
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return (cmd.Parameters["@result"].Value).ToString();
            }
            catch (SqlException)
            {
                throw;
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
        /// Fills the vehicle owner boxes from the active party flagged DefOwner and the transporter
        /// boxes from the active party flagged DefTransport. When no such party exists the boxes
        /// are left as they are, which after GETRESET means empty. Each query's failure shows a
        /// message and skips the rest of the method.
        /// </summary>
        private void DEFOWNERTRANSPORT()
        {
            try
            {
                string DEF = @"select PartyId,PartyName from PCSNP_PARTYMASTER where DefOwner=@DefOwner and Status='Active'";
                da = new SqlDataAdapter(DEF, con);
                // The flag is compared against the text "True", so it matches only rows that store
                // exactly that value.
                da.SelectCommand.Parameters.AddWithValue("@DefOwner", "True");
                dsDEFOWNER = new DataSet();
                da.Fill(dsDEFOWNER, "PCSNP_PARTYMASTER");
                if (dsDEFOWNER.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    // If several parties carry the flag, the first row the query returns wins.
                    txtVEHPROID.Text = dsDEFOWNER.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyId"].ToString();
                    txtVEHPRONAME.Text = dsDEFOWNER.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }

                string t = @"select PartyId,PartyName from PCSNP_PARTYMASTER where DefTransport=@DefTransport and Status='Active'";
                da = new SqlDataAdapter(t, con);
                da.SelectCommand.Parameters.AddWithValue("@DefTransport", "True");
                dsDEFTRANSPORT = new DataSet();
                da.Fill(dsDEFTRANSPORT, "PCSNP_PARTYMASTER");
                if (dsDEFTRANSPORT.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    txtTRANSPORTID.Text = dsDEFTRANSPORT.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyId"].ToString();
                    txtTRANSPORTNAME.Text = dsDEFTRANSPORT.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }
            }
            catch (SqlException ee)
            {
                MessageBox.Show(ee.Message.ToString());
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Collects what the printed bilty needs through a chain of lookups, each using the one
        /// before it: the firm's TIN_No and CST_No, the bilty's four party ids, the details of
        /// bill-to, consignor and consignee, the driver's licence number, and finally the bilty row
        /// joined with its subfirm's header and footer. That last row is the report's data source,
        /// and nothing prints when it is missing. Any exception shows a message and stops the
        /// remaining steps.
        /// </summary>
        private void GETPRINTBILTY()
        {
            try
            {
                string SPM = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No from PCSNP_FIRM where Organization_Name=@Organization_Name";
                da = new SqlDataAdapter(SPM, con);
                da.SelectCommand.Parameters.AddWithValue("@Organization_Name", organization);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    // TIN_No and CST_No are the values printed after the GST NO. and CIN NO.
                    // labels.
                    gstno = dsCMPINFO.Tables["PCSNP_FIRM"].Rows[0]["TIN_No"].ToString();
                    cinno = dsCMPINFO.Tables["PCSNP_FIRM"].Rows[0]["CST_No"].ToString();
                }
                // Finds the bilty by number, type, session and subfirm only; the report query
                // further down also filters by transporter id.
                string ABI = "select TH_BillToId,TH_FPartyId,TH_TPartyId,TH_DriverId from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm ";
                da = new SqlDataAdapter(ABI, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Bilty");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", organization);
                dsBILTYINFO = new DataSet();
                da.Fill(dsBILTYINFO, "PCSNP_TRIPHISTORY");
                if (dsBILTYINFO.Tables["PCSNP_TRIPHISTORY"].Rows.Count > 0)
                {
                    billtoid = dsBILTYINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_BillToId"].ToString();
                    consignorid = dsBILTYINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_FPartyId"].ToString();
                    consigneeid = dsBILTYINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_TPartyId"].ToString();
                    driverid = dsBILTYINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_DriverId"].ToString();
                }
                string BTI = "select PartyName,Address,Area,City,State,StateCode,Country,PinCode,GSTIN from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(BTI, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", billtoid);
                dsBILLTO = new DataSet();
                da.Fill(dsBILLTO, "PCSNP_PARTYMASTER");
                if (dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    billtoname = dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                    billtogstinno = dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["GSTIN"].ToString();
                    // Address, City and State form the first line; Country and PinCode form the
                    // second. Each part is trimmed and left out when empty, and the line break is
                    // added whether or not State is filled. For example, Address "12 Main Rd",
                    // City "Town", State "S", Country "C", PinCode "400001" gives "12 Main Rd,
                    // Town, S\n, C - 400001".
                    billtoaddress += string.IsNullOrEmpty(dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["Address"].ToString()) ? "" : dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["Address"].ToString().Trim();
                    billtoaddress += string.IsNullOrEmpty(dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["City"].ToString()) ? "" : ", " + dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["City"].ToString().Trim();
                    billtoaddress += string.IsNullOrEmpty(dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["State"].ToString()) ? "\n" : ", " + dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["State"].ToString().Trim() + "\n";
                    billtoaddress += string.IsNullOrEmpty(dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["Country"].ToString()) ? "" : ", " + dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["Country"].ToString().Trim();
                    billtoaddress += string.IsNullOrEmpty(dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["PinCode"].ToString()) ? "" : " - " + dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["PinCode"].ToString().Trim();
                }
                string CSNO = "select PartyName,Address,Area,City,State,StateCode,Country,PinCode,GSTIN from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(CSNO, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", consignorid);
                dsCONSIGNOR = new DataSet();
                da.Fill(dsCONSIGNOR, "PCSNP_PARTYMASTER");
                if (dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    consignorname = dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                    consignorgstinno = dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["GSTIN"].ToString();
                    // Built the same way as the bill-to address, from the consignor's row.
                    consignoraddress += string.IsNullOrEmpty(dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["Address"].ToString()) ? "" : dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["Address"].ToString().Trim();
                    consignoraddress += string.IsNullOrEmpty(dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["City"].ToString()) ? "" : ", " + dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["City"].ToString().Trim();
                    consignoraddress += string.IsNullOrEmpty(dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["State"].ToString()) ? "\n" : ", " + dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["State"].ToString().Trim() + "\n";
                    consignoraddress += string.IsNullOrEmpty(dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["Country"].ToString()) ? "" : ", " + dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["Country"].ToString().Trim();
                    consignoraddress += string.IsNullOrEmpty(dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["PinCode"].ToString()) ? "" : " - " + dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["PinCode"].ToString().Trim();
                }
                string CGNO = "select PartyName,Address,Area,City,State,StateCode,Country,PinCode,GSTIN from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(CGNO, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", consigneeid);
                dsCONSIGNEE = new DataSet();
                da.Fill(dsCONSIGNEE, "PCSNP_PARTYMASTER");
                if (dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    consigneename = dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                    consigneegstinno = dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["GSTIN"].ToString();
                    // Built the same way again, from the consignee's row.
                    consigneeaddress += string.IsNullOrEmpty(dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["Address"].ToString()) ? "" : dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["Address"].ToString().Trim();
                    consigneeaddress += string.IsNullOrEmpty(dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["City"].ToString()) ? "" : ", " + dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["City"].ToString().Trim();
                    consigneeaddress += string.IsNullOrEmpty(dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["State"].ToString()) ? "\n" : ", " + dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["State"].ToString().Trim() + "\n";
                    consigneeaddress += string.IsNullOrEmpty(dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["Country"].ToString()) ? "" : ", " + dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["Country"].ToString().Trim();
                    consigneeaddress += string.IsNullOrEmpty(dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["PinCode"].ToString()) ? "" : " - " + dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["PinCode"].ToString().Trim();
                }
                string DMN = "select PartyName,Address,Area,City,State,StateCode,Country,PinCode,GSTIN,LicenseNo from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(DMN, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", driverid);
                dsDRIVER = new DataSet();
                da.Fill(dsDRIVER, "PCSNP_PARTYMASTER");
                if (dsDRIVER.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    // Only LicenseNo is taken from the driver's party row.
                    driverlicno = dsDRIVER.Tables["PCSNP_PARTYMASTER"].Rows[0]["LicenseNo"].ToString();
                }
                // The INNER JOIN needs a PCSNP_HEADERFOOTER row for the bilty's SubFirm; without
                // one the query returns nothing and no print happens. The party names are aliased
                // to MFPartyName and MTPartyName as the report's field names.
                string EGG = "select PCSNP_TRIPHISTORY.TH_FPartyName as MFPartyName,PCSNP_TRIPHISTORY.TH_TPartyName as MTPartyName,PCSNP_TRIPHISTORY.TH_DriverName,PCSNP_TRIPHISTORY.TH_TMaterial,PCSNP_TRIPHISTORY.TH_VehicleNo,PCSNP_TRIPHISTORY.TH_InvoiceNo,PCSNP_TRIPHISTORY.TH_InvoiceDate,PCSNP_TRIPHISTORY.TH_InvoiceValue,PCSNP_TRIPHISTORY.TH_GROSSWEIGHT,PCSNP_TRIPHISTORY.TH_TAREWEIGHT,PCSNP_TRIPHISTORY.TH_NETWEIGHT,PCSNP_TRIPHISTORY.TH_LRWeight,PCSNP_TRIPHISTORY.TH_RecvdWeight,PCSNP_TRIPHISTORY.TH_FreightWeight,PCSNP_TRIPHISTORY.TH_BillWeight,PCSNP_TRIPHISTORY.TH_FUELQUANTITY,PCSNP_TRIPHISTORY.TH_FuelAmt,PCSNP_TRIPHISTORY.TH_DriverTripAmt,PCSNP_TRIPHISTORY.TH_SlipNo,PCSNP_TRIPHISTORY.TH_LoadingRate,PCSNP_TRIPHISTORY.TH_LoadingAmount,PCSNP_TRIPHISTORY.TH_UnLoadingRate,PCSNP_TRIPHISTORY.TH_UnLoadingAmount,PCSNP_HEADERFOOTER.BILTYHEADER,PCSNP_HEADERFOOTER.BILTYFOOTER,PCSNP_HEADERFOOTER.LOGOIMAGE,PCSNP_HEADERFOOTER.PRINTIMAGE from PCSNP_TRIPHISTORY INNER JOIN PCSNP_HEADERFOOTER on PCSNP_TRIPHISTORY.SubFirm=PCSNP_HEADERFOOTER.SUBFIRM where PCSNP_TRIPHISTORY.TH_No=@TH_No and PCSNP_TRIPHISTORY.TH_TransporterId=@TH_TransporterId and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm";
                da = new SqlDataAdapter(EGG, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_TransporterId", txtTRANSPORTID.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Bilty");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", organization);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    ReportDocument rd3 = new ReportDocument();
                    // The report layout is loaded from this fixed path, and every parameter below
                    // has to be set before printing.
                    rd3.Load(@"C:\TMSOFTWAREREPORTS\BILTYFIVEINFOREPORT.rpt");
                    rd3.SetDataSource(dt);
                    rd3.SetParameterValue("FIRM", organization);
                    rd3.SetParameterValue("SNO", sno);
                    rd3.SetParameterValue("HEADER", header);
                    rd3.SetParameterValue("GSTNO", "GST NO.: " + gstno);
                    rd3.SetParameterValue("CINNO", "CIN NO.: " + cinno);
                    rd3.SetParameterValue("DRIVERLICNO", driverlicno);
                    rd3.SetParameterValue("BILLTOADDRESS", billtoaddress);
                    rd3.SetParameterValue("CONSGINORADDRESS", consignoraddress);
                    rd3.SetParameterValue("CONSIGNEEADDRESS", consigneeaddress);
                    rd3.SetParameterValue("BILLTOGSTINNO", "GSTIN No.: " + billtogstinno);
                    rd3.SetParameterValue("CONSIGNORGSTINNO", "GSTIN No.: " + consignorgstinno);
                    rd3.SetParameterValue("CONSIGNEEGSTINNO", "GSTIN No.: " + consigneegstinno);
                    // A new PrintDocument's settings name the system default printer, so the
                    // report prints there. One collated copy is printed, and the report is then
                    // closed and disposed.
                    PrintDocument pdx = new PrintDocument();
                    rd3.PrintOptions.PrinterName = pdx.PrinterSettings.PrinterName;
                    rd3.PrintToPrinter(1, true, 0, 0);
                    rd3.Close();
                    rd3.Dispose();
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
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
        /// Returns the form to new-bilty entry. It unbinds and hides every lookup grid, clears all
        /// fields, resets the conversion state, enables the bilty number and transporter boxes, and
        /// disables the search box. The defaults are refilled only after the clearing; in the other
        /// order the clearing would wipe them again.
        /// </summary>
        private void GETRESET()
        {
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;
            dgvSourceList.DataSource = null;
            dgvSourceList.Visible = false;
            dgvDestinationList.DataSource = null;
            dgvDestinationList.Visible = false;
            dgvTransporterList.DataSource = null;
            dgvTransporterList.Visible = false;
            dgvVehicleProList.DataSource = null;
            dgvVehicleProList.Visible = false;
            dgvBillToList.DataSource = null;
            dgvBillToList.Visible = false;
            dgvMaterialList.DataSource = null;
            dgvMaterialList.Visible = false;
            dgvSearchBuiltyNo.DataSource = null;
            dgvSearchBuiltyNo.Visible = false;
            txtVEHICLENO.Text = "";
            cmbVEHICLETYPE.Text = "";
            txtFROMPARTYID.Text = "";
            txtFROMPARTYNAME.Text = "";
            txtTOPARTYID.Text = "";
            txtTOPARTYNAME.Text = "";
            txtTRANSPORTID.Text = "";
            txtTRANSPORTNAME.Text = "";
            txtVEHPROID.Text = "";
            txtVEHPRONAME.Text = "";
            txtBILTYNO.Text = "";
            txtBILLTOID.Text = "";
            txtBILLTONAME.Text = "";
            txtROYALTYNO.Text = "";
            txtRSTNO.Text = "";
            txtMATERIAL.Text = "";
            // Both weights restart at "0" rather than empty, unlike the other numeric boxes.
            txtLRWEIGHT.Text = "0";
            txtRECVDWEIGHT.Text = "0";
            txtFREIGHTWEIGHT.Text = "";
            txtBILLWEIGHT.Text = "";
            txtFreightRate.Text = "";
            txtBillRate.Text = "";
            txtADBLUE.Text = "";
            txtDieselQty.Text = "";
            txtDieselAmt.Text = "";
            txtDriverCash.Text = "";
            txtLOADINGRATE.Text = "";
            txtLOADINGCHG.Text = "";
            txtUNLOADINGRATE.Text = "";
            txtUNLOADINGCHG.Text = "";
            maskedTBLoadDate.Text = "";
            maskedTBUnLoadDate.Text = "";
            txtREMARK.Text = "";
            // Both bills' flags return to "N" and their numbers and labels are emptied, so the
            // next bilty starts as not converted.
            thctb = "N";
            thctbno = "";
            thcti = "N";
            thctino = "";
            lblOutwardBillNo.Text = "";
            lblInwardBillNo.Text = "";
            txtBILTYNO.Enabled = true;
            txtSEARCHBUILTYNO.Text = "";
            txtSEARCHBUILTYNO.Enabled = false;
            txtTRANSPORTID.Enabled = true;
            txtTRANSPORTNAME.Enabled = true;
            // Restores the default owner and transporter that were just cleared.
            DEFOWNERTRANSPORT();
            dateBilty.Focus();
        }
        /// <summary>
        /// Clears the form the same way as GETRESET, but for modifying an existing bilty. The
        /// search box is enabled and focused, and the bilty number and transporter boxes are
        /// disabled. The defaults are not reloaded, so the owner and transporter boxes stay empty.
        /// </summary>
        private void GETMRESET()
        {
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;
            dgvSourceList.DataSource = null;
            dgvSourceList.Visible = false;
            dgvDestinationList.DataSource = null;
            dgvDestinationList.Visible = false;
            dgvTransporterList.DataSource = null;
            dgvTransporterList.Visible = false;
            dgvVehicleProList.DataSource = null;
            dgvVehicleProList.Visible = false;
            dgvBillToList.DataSource = null;
            dgvBillToList.Visible = false;
            dgvMaterialList.DataSource = null;
            dgvMaterialList.Visible = false;
            dgvSearchBuiltyNo.DataSource = null;
            dgvSearchBuiltyNo.Visible = false;
            txtVEHICLENO.Text = "";
            cmbVEHICLETYPE.Text = "";
            txtFROMPARTYID.Text = "";
            txtFROMPARTYNAME.Text = "";
            txtTOPARTYID.Text = "";
            txtTOPARTYNAME.Text = "";
            txtTRANSPORTID.Text = "";
            txtTRANSPORTNAME.Text = "";
            txtVEHPROID.Text = "";
            txtVEHPRONAME.Text = "";
            txtBILTYNO.Text = "";
            txtBILLTOID.Text = "";
            txtBILLTONAME.Text = "";
            txtROYALTYNO.Text = "";
            txtRSTNO.Text = "";
            txtMATERIAL.Text = "";
            txtLRWEIGHT.Text = "0";
            txtRECVDWEIGHT.Text = "0";
            txtFREIGHTWEIGHT.Text = "";
            txtBILLWEIGHT.Text = "";
            txtFreightRate.Text = "";
            txtBillRate.Text = "";
            txtADBLUE.Text = "";
            txtDieselQty.Text = "";
            txtDieselAmt.Text = "";
            txtDriverCash.Text = "";
            txtLOADINGRATE.Text = "";
            txtLOADINGCHG.Text = "";
            txtUNLOADINGRATE.Text = "";
            txtUNLOADINGCHG.Text = "";
            maskedTBLoadDate.Text = "";
            maskedTBUnLoadDate.Text = "";
            txtREMARK.Text = "";
            thctb = "N";
            thctbno = "";
            thcti = "N";
            thctino = "";
            lblOutwardBillNo.Text = "";
            lblInwardBillNo.Text = "";
            // Locking the number and transporter keeps the bilty's identity fixed while it is
            // modified.
            txtBILTYNO.Enabled = false;
            txtSEARCHBUILTYNO.Text = "";
            txtSEARCHBUILTYNO.Enabled = true;
            txtTRANSPORTID.Enabled = false;
            txtTRANSPORTNAME.Enabled = false;
            txtSEARCHBUILTYNO.Focus();
        }
    }
}
