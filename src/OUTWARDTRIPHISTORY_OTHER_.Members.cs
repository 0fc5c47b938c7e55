/*
 * Holds the shared state and data helpers of a second outward trip screen: the login context, the
 * look-up drop-downs, the slip-number duplicate checks and the trip-series reads. Load reads
 * session and organization from the owning LOGIN form and the MANDATEONETRIP setting, then fills
 * the location, particular and trip-type lists and the sub-firm list. It then fetches the next
 * trip number, which depends on the selected sub-firm. Every helper reuses one connection and the
 * da, dt and cmd fields, so each call replaces what the previous one left and closes the
 * connection in its finally block.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class OUTWARDTRIPHISTORY_OTHER_ : Form
    {
        /// <summary>
        /// One connection shared by every query here; each helper closes it when done.
        /// </summary>
        SqlConnection con;
        SqlCommand cmd;
        SqlDataAdapter da;
        DataSet dsFPID, dsLOCTRIPRATE, dsTPID, dsVEHICLETYPE, dsVPNAME;
        DataTable dt, dtSLIPSEARCH;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// userid, password and gettype stay null until DATA is called; session and organization
        /// are set in Load.
        /// </summary>
        string userid, password, gettype, session, organization = "";
        /// <summary>
        /// mandateonetrip holds "Y" until Load replaces it with the MANDATEONETRIP value from
        /// SETTING.ini.
        /// </summary>
        string tooltipresult = "", helptext = "", seriesprefix = "", mandateonetrip = "Y", tripdate = "", tripdateenb = "Y";
        int row, throwindex = -1, thtripindex = -1, id;

        /// <summary>
        /// Stores the caller's user id, password and type in fields; nothing here checks them.
        /// </summary>
        public void DATA(string uid, string pwd, string type)
        {
            userid = uid;
            password = pwd;
            gettype = type;
        }

        // The login context, the sub-firm list, the look-up lists and the trip number that the
        // save, the load, the slip check and the series read, as the sibling trip screens load them.
        private void OUTWARDTRIPHISTORY_OTHER__Load(object sender, EventArgs e)
        {
            try
            {
                LOGIN frm = (LOGIN)this.Owner;
                session = frm.label13.Text;
                // The text after the first "->" of the owner's caption, read the same way
                // OUTWARDTRIPHISTORYWOGST reads it.
                organization = frm.Text.Substring(frm.Text.IndexOf("->") + 2);
                IniFile iniobj = new IniFile(@"C:\TMSOFTWAREREPORTS\SETTING.ini");
                mandateonetrip = iniobj.IniReadValue("SP", "MANDATEONETRIP");
                BINDFROM();
                BINDTO();
                // This BINDPARTICULAR sends no session or firm, so its place before or after those
                // assignments makes no difference.
                BINDPARTICULAR();
                BINDTRIPTYPE();
                da = new SqlDataAdapter("select Organization_Name from PCSNP_FIRM", con);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dt;
                    cmbFIRM.DisplayMember = "Organization_Name";
                    cmbFIRM.SelectedIndex = 0;
                }
                // The series lookup uses cmbFIRM.Text, so it comes after the firm list is bound;
                // with no firms it is asked for an empty sub-firm.
                GETTRIPSERIESBIND();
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
                con.Close();
            }
        }

        /// <summary>
        /// Each Pass method only writes its text box and is public, so other code can push a value
        /// into this screen.
        /// </summary>
        public void PassVehicleNo(string p)
        {
            txtVEHICLENO.Text = p;
        }

        public void PassTripNo(string p)
        {
            txtTRIPNO.Text = p;
        }

        public void PassVehcileProviderId(string p)
        {
            txtVEHPROID.Text = p;
        }

        public void PassFromPartyId(string p)
        {
            txtFROMPARTYID.Text = p;
        }

        public void PassToPartyId(string p)
        {
            txtTOPARTYID.Text = p;
        }

        /// <summary>
        /// Both ends of a trip get the same distinct, sorted location list; Items are cleared first
        /// so repeated calls do not duplicate.
        /// </summary>
        private void BINDFROM()
        {
            try
            {
                string str = "select distinct Location from PCSNP_LOCATION order by Location";
                da = new SqlDataAdapter(str, con);
                dt = new DataTable();
                da.Fill(dt);
                cmbFROMLOCATION.Items.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    cmbFROMLOCATION.Items.Add(dt.Rows[i][0].ToString());
                }
            }
            catch (SqlException aa)
            {
                MessageBox.Show(aa.Message.ToString());
            }
            catch (Exception ab)
            {
                MessageBox.Show(ab.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        private void BINDTO()
        {
            try
            {
                string str = "select distinct Location from PCSNP_LOCATION order by Location";
                da = new SqlDataAdapter(str, con);
                dt = new DataTable();
                da.Fill(dt);
                cmbTOLOCATION.Items.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    cmbTOLOCATION.Items.Add(dt.Rows[i][0].ToString());
                }
            }
            catch (SqlException aa)
            {
                MessageBox.Show(aa.Message.ToString());
            }
            catch (Exception ab)
            {
                MessageBox.Show(ab.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Calls SP_LEDGERKEYUP for MATERIAL with an empty search term and, unlike
        /// OUTWARDTRIPHISTORYWOGST, with no session or firm parameters.
        /// </summary>
        private void BINDPARTICULAR()
        {
            try
            {
                string str = "SP_LEDGERKEYUP";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.SelectCommand.Parameters.AddWithValue("@Action", "MATERIAL");
                da.SelectCommand.Parameters.AddWithValue("@SearchTerm", "");
                dt = new DataTable();
                da.Fill(dt);
                cmbPARTICULAR.Items.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    cmbPARTICULAR.Items.Add(dt.Rows[i][0].ToString());
                }
            }
            catch (SqlException aa)
            {
                MessageBox.Show(aa.Message.ToString());
            }
            catch (Exception ab)
            {
                MessageBox.Show(ab.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        private void BINDTRIPTYPE()
        {
            try
            {
                string str = "select distinct TH_TripType from PCSNP_TRIPHISTORY where TH_Type=@TH_Type and TH_TripType is not null order by TH_TripType";
                da = new SqlDataAdapter(str, con);
                // Trip types come from PCSNP_TRIPHISTORY rows of type "Outward TH(O)", so the list
                // holds only types already saved for that type.
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Outward TH(O)");
                dt = new DataTable();
                da.Fill(dt);
                cmbTRIPTYPE.Items.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    cmbTRIPTYPE.Items.Add(dt.Rows[i][0].ToString());
                }
            }
            catch (SqlException aa)
            {
                MessageBox.Show(aa.Message.ToString());
            }
            catch (Exception ab)
            {
                MessageBox.Show(ab.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        private string CHECKDUPLICATESLIPNO()
        {
            try
            {
                string str = "select TH_No from PCSNP_TRIPHISTORY where TH_SlipNo=@TH_SlipNo and TH_Type=@TH_Type and TH_No<>@TH_No and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_SlipNo", txtSLIPNO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Outward TH(O)");
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtTRIPNO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dt = new DataTable();
                da.Fill(dt);
                return dt.Rows.Count > 0 ? "EXIST" : "NOT EXIST";
            }
            catch (SqlException)
            {
                // A database error is reported as "EXIST", so a failed check reads as a duplicate;
                // exceptions other than SqlException reach the caller.
                return "EXIST";
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Returns the index of the first dgvTHDETAIL row whose column 17 shows the same text as
        /// txtSLIPNO, or -1 when none does; it compares formatted text, so "0012" and "12" differ.
        /// </summary>
        private int CHECKGRIDDUPLICATESLIPNO()
        {
            foreach (DataGridViewRow rows in dgvTHDETAIL.Rows)
            {
                if (rows.Cells[17].FormattedValue.ToString().Equals(txtSLIPNO.Text.Trim()))
                {
                    return rows.Index;
                }
            }
            return -1;
        }

        private void GETTRIPSERIESBIND()
        {
            try
            {
                cmd = new SqlCommand("GETTRIPSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "OUTWARD TRIP HISTORY");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;

                // Opened explicitly because ExecuteNonQuery needs an open connection; if the call
                // throws, the finally closes it.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                txtTRIPNO.Text = cmd.Parameters["@CurrNo"].Value.ToString();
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
        private void GETCURRTRIPSERIESBIND()
        {
            try
            {
                cmd = new SqlCommand("GETCURRTRIPSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "OUTWARD TRIP HISTORY");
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
                // Keeps the prefix on its own in seriesprefix, while txtTRIPNO gets prefix and
                // number joined, so "OT/" and "15" give "OT/15".
                seriesprefix = cmd.Parameters["@CurrPrefix"].Value.ToString();
                txtTRIPNO.Text = cmd.Parameters["@CurrPrefix"].Value.ToString() + cmd.Parameters["@CurrNo"].Value.ToString();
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
