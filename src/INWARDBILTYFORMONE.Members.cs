/*
 * Loads the login context and lookup lists into an inward bilty entry form, and wraps the
 * stored-procedure calls that check whether an entered vehicle, ledger, location or bilty number
 * exists and that fetch the reference number. Every method shares one connection field and
 * overwrites the shared command and adapter fields, so calls must never overlap. Load has to run
 * first: it sets the session, organization and firm selection that the duplicate check and both
 * reference-series calls send as parameters. Lookup failures are shown in a message box, while the
 * existence checks swallow errors and return "Does Not Exist".
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class INWARDBILTYFORMONE : Form
    {
        /// <summary>
        /// One connection for every method here; each opens it just around its own command and
        /// closes it again in finally.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// cmd is replaced on every stored-procedure call, so after a call its parameters,
        /// including the output values, belong only to that call.
        /// </summary>
        SqlCommand cmd, cmdASIB, cmdSETTIB;
        SqlDataAdapter da;
        DataSet dsDEFOWNER, dsDEFTRANSPORT, dsBANKNAME, dsSETTINFO;
        DataTable dt;
        DataLAccess dlac = new DataLAccess();
        bool modifybilty, modifybiltyweight, deletebilty;
        /// <summary>
        /// Set by Load from the owning LOGIN form; organization is empty until then, and session
        /// and organization go with every series and duplicate query.
        /// </summary>
        string userid, password, gettype, session, organization = "", buid;
        string thctb = "N", thctbno = "", thcti = "N", thctino = "", tooltipresult = "", seriesprefix = "", helptext = "", bankinfo = "", chequeinfo = "";
        double settamount = 0;
        int settrowindex, rowSETT;

        /// <summary>
        /// Copies the three values into fields as given, with no checking.
        /// </summary>
        public void DATA(string uid, string pwd, string type)
        {
            userid = uid;
            password = pwd;
            gettype = type;
        }

        // The login context, the sub-firm list (whose change resets the form and shows the next
        // reference number) and the settlement modes that the save, the series and the
        // settlement lines read.
        private void INWARDBILTYFORMONE_Load(object sender, EventArgs e)
        {
            try
            {
                // The owner must be the LOGIN form; if it is another form or missing, the cast or
                // the Text read throws, the generic catch shows it, and the lists and reference
                // number are not loaded.
                LOGIN frm = (LOGIN)this.Owner;
                // Takes the text after the first "->" in the owner's title: for "Main->North",
                // IndexOf finds 4, so Substring(6) gives "North".
                organization = frm.Text.Substring(frm.Text.IndexOf("->") + 2);
                session = frm.label13.Text;
                buid = frm.lbluid.Text;
                // Fill opens and closes the connection itself when it is closed, so these two
                // queries need no explicit Open.
                da = new SqlDataAdapter("select Settlement_Code from PCSNP_SETTLEMENTMASTER", con);
                dt = new DataTable();
                da.Fill(dt);
                // Cleared first, so filling the list again does not duplicate the codes.
                cmbSETTMODE.Items.Clear();
                foreach (DataRow r in dt.Rows)
                {
                    cmbSETTMODE.Items.Add(r["Settlement_Code"].ToString());
                }
                da = new SqlDataAdapter("select Organization_Name from PCSNP_FIRM", con);
                dt = new DataTable();
                da.Fill(dt);
                // With no firm rows the combo stays unbound, and the reference series is then
                // requested with an empty sub-firm.
                if (dt.Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dt;
                    cmbFIRM.DisplayMember = "Organization_Name";
                    // The first firm must be selected before GETREFERENCEBIND, because that call
                    // sends cmbFIRM.Text as the sub-firm.
                    cmbFIRM.SelectedIndex = 0;
                }
                GETREFERENCEBIND();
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
                // Also closes the connection when a failure happens midway; Close on a connection
                // that is already closed does nothing.
                con.Close();
            }
        }

        /// <summary>
        /// Puts the bank code that is passed in into a label, as given.
        /// </summary>
        public void PassBankCode(string p)
        {
            lblBankId.Text = p;
        }

        public void PassParticularReference(string p)
        {
            // Set before LOADBILTYDETAIL runs, so the new reference number is already in the
            // textbox when the details load.
            txtREFERENCENO.Text = p;
            LOADBILTYDETAIL();
        }

        private string VEHICLEEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_VEHICLE_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@VehicleNo", txtVEHICLENO.Text.Trim());
                // A varchar output parameter needs its type and size declared before the command
                // runs.
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // The output value is read after the connection closes; it was already filled in
                // when ExecuteNonQuery returned.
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
        /// Same pattern as VEHICLEEXIST, but checks the trimmed txtVEHPROID value through
        /// SP_LEDGER_EXIST.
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
        /// Differs from VEHPROEXIST only in the textbox, so the vehicle provider and the bill-to
        /// party are both checked as ledger ids.
        /// </summary>
        private string BILLTOEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@LedgerId", txtBILLTOID.Text.Trim());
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
        /// Checks the trimmed from-location text, with the "FROMLOCATION" action selecting which
        /// kind of location the procedure tests.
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
        private string INWARDBILTYEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_INWARDBILTY_MASTER", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "4");
                cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtBILTYNO.Text.Trim());
                cmd.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                cmd.Parameters.AddWithValue("@TH_Type", "Inward Bilty");
                cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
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
        /// Prefills the vehicle-provider id and name from the first active party flagged DefOwner,
        /// and the transport name from the first active party flagged DefTransport; when there is
        /// no match, the textboxes keep what they held.
        /// </summary>
        private void DEFOWNERTRANSPORT()
        {
            try
            {
                string DEF = @"select PartyId,PartyName from PCSNP_PARTYMASTER where DefOwner=@DefOwner and Status='Active'";
                da = new SqlDataAdapter(DEF, con);
                // The flag column is compared with the string "True".
                da.SelectCommand.Parameters.AddWithValue("@DefOwner", "True");
                dsDEFOWNER = new DataSet();
                da.Fill(dsDEFOWNER, "PCSNP_PARTYMASTER");
                if (dsDEFOWNER.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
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
        private void GETREFERENCEBIND()
        {
            try
            {
                cmd = new SqlCommand("GETINWARDREFERENCESERIES", con); cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Inward Reference");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrNo", System.Data.SqlDbType.VarChar,30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;

                con.Open(); cmd.ExecuteNonQuery(); con.Close();
                txtREFERENCENO.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { con.Close(); }
        }
        /// <summary>
        /// Like GETREFERENCEBIND, but GETCURRINWARDREFERENCESERIES returns the prefix and the
        /// number as separate outputs.
        /// </summary>
        private void GETCURRREFRENCEBIND()
        {
            try
            {
                cmd = new SqlCommand("GETCURRINWARDREFERENCESERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Inward Reference");
                cmd.Parameters.AddWithValue("@Session", session); cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrPrefix", SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrPrefix"].Direction = ParameterDirection.Output;
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // The prefix is kept in seriesprefix, and the textbox shows both parts joined:
                // prefix "IB/" and number "15" give "IB/15".
                seriesprefix = cmd.Parameters["@CurrPrefix"].Value.ToString();
                txtREFERENCENO.Text = cmd.Parameters["@CurrPrefix"].Value.ToString() + cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException EX)
            {
                MessageBox.Show(EX.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception EX)
            {
                MessageBox.Show(EX.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally { con.Close(); }
        }
    }
}
