using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class TRIPHISTORYINWARD : Form
    {
        SqlConnection con;
        SqlCommand cmd;
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        DataLAccess dlac = new DataLAccess();
        string userid, password, gettype, session, organization = "", date, userlevel, buid, mname;
        string tooltipresult = "", helptext = "", seriesprefix = "", mandateonetrip = "Y", tripdate = "", tripdateenb = "Y", statetype = "";
        string ctbtype = "", passtype = "", fromdate = "", todate = "", pvtype = "", thid = "", subvalue1 = "";
        string stax = "", taxon = "", taxon1 = "", cumtype = "", Structaxtype = "";
        double calTaxAmt, calVAT, calVAT1, calVAT2, caldiscount, cessamt, cessper, gettt, nontax, quantity, rate, settamount, total, totamount, tottrip, value, vat, vat1, vat2;
        int row, throwindex = -1, id;

        public void DATA(string uid, string pwd, string type)
        {
            userid = uid;
            password = pwd;
            gettype = type;
        }

        public void PassTripNo(string p)
        {
            txtTRIPNO.Text = p;
        }

        private void INWARDTRIPHISTORY_Load(object sender, EventArgs e)
        {
            try
            {
                LOGIN frm = (LOGIN)this.Owner;
                date = frm.label9.Text;
                userlevel = frm.lbluserlevel.Text;
                organization = frm.Text.Substring(frm.Text.IndexOf("->") + 2);
                session = frm.label13.Text;
                buid = frm.lbluid.Text;
                mname = Environment.MachineName;
                IniFile iniobj = new IniFile(@"C:\TMSOFTWAREREPORTS\SETTING.ini");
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
                    cmbFIRM.SelectedIndex = 0;
                }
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
        private void BINDTAX()
        {
            try
            {
                cmbTAX.DataSource = null;
                string seltax1 = "select Tax_Structure_Code from PCSNP_TAXSTRUCTURE where Status='A-Active' and( STType=@STType or STType='NE') order by Tax_Structure_Code";
                da = new SqlDataAdapter(seltax1, con);
                da.SelectCommand.Parameters.AddWithValue("@STType", statetype);
                ds = new DataSet(); da.Fill(ds, "PCSNP_TAXSTRUCTURE");
                if (ds.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                {
                    cmbTAX.DataSource = ds.Tables["PCSNP_TAXSTRUCTURE"];
                    cmbTAX.DisplayMember = "Tax_Structure_Code"; cmbTAX.SelectedIndex = 0;
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message.ToString()); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
            finally { con.Close(); }
        }
        private void GETINWAREDREFERENCESERIESBIND()
        {
            try
            {
                cmd = new SqlCommand("GETINWARDREFERENCESERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Inward Reference");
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
