/*
 * Prepares a bilty entry form and checks its entries against the database. On load it takes the
 * organization and session from the owning login form and reads a decimal setting. It then fills
 * the default owner and transporter, loads permission flags for operators, binds the sub-firm list
 * and asks a stored procedure for the next bilty number. Each existence check runs one stored
 * procedure with a VarChar output named @result and returns that text. Every method shares the
 * single con, cmd and da fields and closes con in its own finally block, so overlapping calls
 * would overwrite each other's command.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYFORMTWO : Form
    {
        /// <summary>
        /// Shared by every method below; each one that opens it closes it again in finally, so it
        /// is closed between calls. SqlDataAdapter.Fill opens and closes a closed connection on its
        /// own, which is why the queries never call Open.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// Reassigned by each stored-procedure call; output parameters are read from it right after
        /// ExecuteNonQuery, before any other method replaces it.
        /// </summary>
        SqlCommand cmd;
        SqlDataAdapter da;
        /// <summary>
        /// dsDEFOWNER and dsDEFTRANSPORT are rebuilt on every DEFOWNERTRANSPORT call, each holding
        /// a table named PCSNP_PARTYMASTER.
        /// </summary>
        DataSet dsDEFOWNER, dsDEFTRANSPORT, dsCMPINFO, dsBILTYINFO, dsBILLTO, dsCONSIGNOR, dsCONSIGNEE, dsDRIVER;
        DataTable dt;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Default to false. They are set from PCSNP_USERPERMISSION only for users whose type is
        /// neither "Admin" nor "T"; for those two types they stay false here.
        /// </summary>
        bool modifybilty, modifybiltyweight, deletebilty;
        /// <summary>
        /// userid, password and gettype come from DATA, and organization and session from the owner
        /// form during load.
        /// </summary>
        string userid, password, gettype, session, organization = "", mname;
        string thctb = "N", thctbno = "", thcti = "N", thctino = "", tooltipresult = "", seriesprefix = "", passtext = "";
        string sno = "", driverlicno = "", gstno = "", cinno = "";
        string billtoid = "", consignorid = "", consigneeid = "", driverid = "";
        string billtoname = "", billtogstinno = "", billtoaddress = "", consignorname = "", consignorgstinno = "", consignoraddress = "", consigneename = "", consigneegstinno = "", consigneeaddress = "";
        string header = "";
        /// <summary>
        /// Starts at 2 and is replaced by the integer read from the settings file during load.
        /// </summary>
        int alloweddecimal = 2;

        /// <summary>
        /// Must run before the form loads, because the load handler calls gettype.Equals and a null
        /// gettype would throw there, ending the load with an error message.
        /// </summary>
        public void DATA(string uid, string pwd, string type)
        {
            userid = uid;
            password = pwd;
            gettype = type;
        }

        private void TRIPHISTORY_Load(object sender, EventArgs e)
        {
            try
            {
                // A form shown without a LOGIN owner makes this cast or the next line throw, and
                // the general catch below reports it.
                LOGIN li = (LOGIN)this.Owner;
                // Keeps the caption text after the first "->". For example, "TMS->ABC LOGISTICS"
                // gives "ABC LOGISTICS". With no "->", IndexOf returns -1, so only the first
                // character is dropped.
                organization = li.Text.Substring(li.Text.IndexOf("->") + 2);
                session = li.label13.Text;
                mname = Environment.MachineName;
                CLASS.IniFile ini = new CLASS.IniFile(@"C:\TMSOFTWAREREPORTS\SETTING.ini");
                // Text that is not an integer throws FormatException here, and the catch below
                // skips every later load step.
                alloweddecimal = Convert.ToInt32(ini.IniReadValue("SP", "DIBW"));
                // Runs before the permission query and closes con in its own finally, so the
                // adapters below start from a closed connection.
                DEFOWNERTRANSPORT();
                // string.Equals is case-sensitive, so only the exact values "Admin" and "T" skip
                // the permission lookup.
                if (!gettype.Equals("Admin") && !gettype.Equals("T"))
                {
                    string OPERATORPERMISSION = @"select MenuName,IsActive,IsTrue from PCSNP_USERPERMISSION where UserId=@UserId and MenuName IN ('MODIFY BILTY','MODIFY BILTY WEIGHT(ONLY)','DELETE BILTY')";
                    da = new SqlDataAdapter(OPERATORPERMISSION, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", userid);
                    DataTable dtMENU = new DataTable();
                    da.Fill(dtMENU);
                    foreach (DataRow dr in dtMENU.Rows)
                    {
                        // bool.Parse accepts "True" or "False" in any case; any other IsTrue value
                        // throws and aborts the load. If a MenuName appears twice, the later row
                        // wins.
                        if (dr["MenuName"].ToString().Equals("MODIFY BILTY"))
                            modifybilty = bool.Parse(dr["IsTrue"].ToString());
                        if (dr["MenuName"].ToString().Equals("MODIFY BILTY WEIGHT(ONLY)"))
                            modifybiltyweight = bool.Parse(dr["IsTrue"].ToString());
                        if (dr["MenuName"].ToString().Equals("DELETE BILTY"))
                            deletebilty = bool.Parse(dr["IsTrue"].ToString());
                    }
                }
                // The sub-firm list and the bilty number that the save, the look-ups and the
                // series read (cmbFIRM, txtBILTYNO).
                da = new SqlDataAdapter("select Organization_Name from PCSNP_FIRM", con);
                DataTable dtFIRM = new DataTable();
                da.Fill(dtFIRM);
                // With no firms, cmbFIRM stays unbound and GETBILTYSERIESBIND sends an empty
                // @SubFirm.
                if (dtFIRM.Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dtFIRM;
                    cmbFIRM.DisplayMember = "Organization_Name";
                    // Selecting the first firm sets cmbFIRM.Text, which GETBILTYSERIESBIND reads
                    // on the next line, so the binding must come first.
                    cmbFIRM.SelectedIndex = 0;
                }
                // Called last because it needs session, organization and the selected sub-firm,
                // all set above.
                GETBILTYSERIESBIND();
                ActiveControl = dateBilty;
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
                // Closes the connection even when a query in the try block failed partway.
                con.Close();
            }
        }

        /// <summary>
        /// Sends the trimmed vehicle number with action "1" to SP_VEHICLE_EXIST. Any exception also
        /// returns "Does Not Exist", so a failed call reads the same as a missing vehicle.
        /// </summary>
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
                // The output parameter is filled only after ExecuteNonQuery. A NULL output comes
                // back as DBNull, whose ToString gives an empty string.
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
        /// Checks txtFROMPARTYID through SP_LEDGER_EXIST with action "1". Like every check here, it
        /// maps any exception to "Does Not Exist".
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
        /// Same ledger check as SOURCEEXIST, but for txtTOPARTYID.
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
        /// Same ledger check, for the transporter id in txtTRANSPORTID.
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
        /// Same ledger check, for txtVEHPROID, which DEFOWNERTRANSPORT pre-fills with the default
        /// owner.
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
        /// Checks txtFROMLOCATION through SP_LOCATION_EXIST with action "FROMLOCATION".
        /// </summary>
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
        /// <summary>
        /// Checks txtTOLOCATION through SP_LOCATION_EXIST with action "TOLOCATION".
        /// </summary>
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
                // SQL errors are rethrown with their stack intact, so the caller must handle them;
                // the finally block still closes con first.
                throw;
            }
            catch (Exception)
            {
                // Errors other than SqlException still return "Does Not Exist".
                return "Does Not Exist";
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Same parameters as BUILTYEXIST but with action "6"; it also rethrows SQL errors.
        /// </summary>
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
        /// Fills the owner boxes and the transporter boxes from the first active party flagged
        /// DefOwner and DefTransport respectively. With no match, those boxes keep their current
        /// text. The query has no ORDER BY, so when several parties match, which one comes first is
        /// up to the database.
        /// </summary>
        private void DEFOWNERTRANSPORT()
        {
            try
            {
                string DEF = @"select PartyId,PartyName from PCSNP_PARTYMASTER where DefOwner=@DefOwner and Status='Active'";
                da = new SqlDataAdapter(DEF, con);
                // The flag is compared with the string "True", not a bit value.
                da.SelectCommand.Parameters.AddWithValue("@DefOwner", "True");
                dsDEFOWNER = new DataSet();
                da.Fill(dsDEFOWNER, "PCSNP_PARTYMASTER");
                if (dsDEFOWNER.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    txtVEHPROID.Text = dsDEFOWNER.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyId"].ToString();
                    txtVEHPRONAME.Text = dsDEFOWNER.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }

                // Runs even if no default owner was found; the two look-ups do not depend on each
                // other.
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
        private void GETBILTYSERIESBIND()
        {
            try
            {
                cmd = new SqlCommand("GETBILTYSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "BILTY");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;

                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // On an error this line is skipped, so txtBILTYNO keeps its previous text.
                txtBILTYNO.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Like GETBILTYSERIESBIND, but asks GETCURRBILTYSERIES for both a prefix and a number and
        /// joins them.
        /// </summary>
        private void GETCURRBILTYSERIESBIND()
        {
            try
            {
                cmd = new SqlCommand("GETCURRBILTYSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "BILTY");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrPrefix", SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrPrefix"].Direction = ParameterDirection.Output;
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // The prefix is also kept alone in seriesprefix. For example, prefix "BT/" and
                // number "105" give seriesprefix "BT/" and txtBILTYNO "BT/105".
                seriesprefix = cmd.Parameters["@CurrPrefix"].Value.ToString();
                txtBILTYNO.Text = cmd.Parameters["@CurrPrefix"].Value.ToString() + cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
    }
}
