/*
 * Runs the vehicle maintenance entry form. The user picks a sub firm and a vehicle provider, then
 * adds item lines (vehicle, labour, amount, remark) into dgvITEM, and saving writes them to
 * PCSNP_TRIPHISTORY as type VM rows under one maintenance number. Each key release in the
 * provider, vehicle and labour boxes runs a stored procedure and shows a pop-up grid to pick from.
 * Search and ledger forms are opened through the delegates below, and they send choices back
 * through the public Pass methods. NEW mode takes its number from a series procedure and inserts.
 * MODIFY mode loads an existing number, deletes and reinserts its VM rows in one transaction, and
 * keeps a matching ARVM ledger row in step. The form's own queries share the single connection
 * con, which each method opens around its command and closes in finally.
 */
using System;
using System.Data;
using System.Linq;
using System.Speech.Synthesis;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;
using In = TRANSPORTMANAGEMENTSOFTWARE.CLASS.IniFile;
using RETURNCASHBAL = TRANSPORTMANAGEMENTSOFTWARE.CLASS.RETURNCASHBAL;
using System.Data.SqlClient;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class VEHICLEMAINTENANCETWO : Form
    {
        /// <summary>
        /// The one connection this form's queries use. Methods open it just around a command and
        /// close it in finally, because calling Open on a connection that is already open throws.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// A scratch adapter, replaced with a new one for each query, so nothing relies on what it
        /// held before.
        /// </summary>
        SqlDataAdapter da;
        SqlCommand cmd;
        /// <summary>
        /// ds holds the top organization row read in Load, dsVMINFO the header row of a loaded
        /// record, dsCMPINFO the sub firm list, dsSETTMODE the settlement codes, dsSETTINFO one
        /// code's cheque and bank flags, and dsLID and dsBANKNAME single party name lookups.
        /// </summary>
        DataSet ds, dsVM, dsVMINFO, dsVEHICLETYPE, dsSETTMODE, dsVT, dsVPNAME, dsLID,
            dsCMPINFO, dsSETTINFO, dsBANKNAME;
        /// <summary>
        /// Supplies the connection string. The constructor calls CreateConnection and copies
        /// dlac.SqlCon.ConnectionString into con.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// One tooltip reused for every validation message, so each Show replaces the previous
        /// title and text. The KeyPress handlers hide it once the user types in the flagged box.
        /// </summary>
        ToolTip toolTipTitle = new ToolTip();

        /// <summary>
        /// dtVMDETAIL is the table bound to dgvITEM when a record is loaded. dt is overwritten by
        /// each pop-up lookup and handed to that pop-up grid as its DataSource.
        /// </summary>
        DataTable dt, dtVMDETAIL, dtBILLSETTLE;
        Regex number;
        /// <summary>
        /// Session and setting values. date, userlevel, session, organization and buid come from
        /// the owner login form in Load. The INI flags start with the values written here and are
        /// overwritten with whatever IniReadValue returns. seriesprefix is set by
        /// GETCURRMAINTENANCESERIESBIND or PassMaintenanceNo and goes into TH_Prefix of every saved
        /// row.
        /// </summary>
        string frmdt, todt, session, thdate, date, tripdate, userlevel, organization, buid,
            sdw = "N", partycode = "", partyname = "", helptext = "", tooltipresult = "",
            tripdateenb = "Y", obuid = "", pvtype = "", chequeinfo = "", bankinfo = "",
            defgst = "", mname, billformat = "GA5-B1", cmpsettamt = "Y", billdate = "",
            billdateenb = "Y", billdatetop = "N", checkonesettmode = "N", seriesprefix = "",
            userid = "", password = "", gettype = "";
        /// <summary>
        /// settamount is the sum of the settlement grid and maintenanceamount the sum of the item
        /// grid's amount column. Their CALCULATE methods always rebuild them from zero by summing
        /// the grid, so a grid edit only shows up once the matching method runs again.
        /// </summary>
        double settamount, maintenanceamount;
        /// <summary>
        /// settrowindex and prowindex hold the index of the grid row matching the entry being
        /// added, or -1 when none matches. row and rowSETT hold the index of the row just appended,
        /// and count is the running serial while item rows are renumbered.
        /// </summary>
        int rowSETT, row, count, settrowindex = -1, prowindex = -1;

        /// <summary>
        /// Builds the connection object from the data access layer before the designer controls
        /// exist. The connection is not opened here, only inside the methods that query.
        /// </summary>
        public VEHICLEMAINTENANCETWO()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);

            InitializeComponent();
        }
        /// <summary>
        /// Called by the opener to hand over the user's id, password and a type string. userid is
        /// later written to the operational log by CAPTUREOPERATIONALLOG.
        /// </summary>
        public void DATA(string uid, string pwd, string type)
        {
            userid = uid;
            password = pwd;
            gettype = type;
        }
        /// <summary>
        /// Matches SEARCHFORM.TXTPGBSUBFMDATA: help text, date-enabled flag, date, session, the sub
        /// firm combo box and the firm. It is used for the maintenance number search, which needs
        /// the sub firm combo.
        /// </summary>
        public delegate void delPassPGBSUBFM(string strhelp, string bdenb, string bdate, string ssn,
            ComboBox subfm, string fm);
        /// <summary>
        /// Matches SEARCHFORM.TXTPGBDATA, the same arguments without the combo box. It is used for
        /// the vehicle, provider, labour and bank searches.
        /// </summary>
        public delegate void delPassPGB(string strhelp, string bdenb, string bdate, string ssn, string fm);
        /// <summary>
        /// Matches PARTYOUTSTANDINGLEDGERFORM.DATA: a caller label, from and to dates, party name
        /// and code, a flag, party type, session, sub firm combo and firm.
        /// </summary>
        public delegate void delPASSLEDGERDATA(string passfrmtext, string fdt, string tdt, string party,
            string pcode, string dw, string partytype, string ssn, ComboBox sbfm, string fm);

        /// <summary>
        /// Loads a maintenance record picked in the search form. It first empties the item grid,
        /// then runs two queries on PCSNP_TRIPHISTORY filtered by number, type VM, session, sub
        /// firm text and firm. The first query binds every item line to dgvITEM and the second
        /// reads header values from the first row. The current cmbFIRM text must already match the
        /// record's sub firm, or both queries return nothing and the form stays empty.
        /// </summary>
        public void PassMaintenanceNo(string p)
        {
            try
            {
                // The DataSource is cleared before Rows.Clear, because a data-bound grid does not
                // allow its rows to be cleared directly.
                dgvITEM.DataSource = null;
                dgvITEM.Rows.Clear();
                // obuid is cleared so a value from an earlier record can't survive when the header
                // query finds no row.
                obuid = "";
                // The number is written into the box first, because both queries below read it
                // back from there.
                txtMAINTENANCENO.Text = p;
                string strselect = "select TH_SNO,TH_VehicleNo,TH_VehicleType,TH_LabourId,TH_LabourName,TH_TAX,TH_AMOUNT,TH_Remark from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(strselect, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtMAINTENANCENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "VM");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dtVMDETAIL = new DataTable();
                da.Fill(dtVMDETAIL);
                if (dtVMDETAIL.Rows.Count > 0)
                {
                    // With AutoGenerateColumns off, the designer's columns are kept and mapped by
                    // index: 1 serial, 2 vehicle, 3 type, 4 labour id, 5 labour name, 6 amount, 7
                    // remark. The save code reads cells by these same indexes, so the two must
                    // change together. TH_TAX is fetched but mapped to no column.
                    dgvITEM.AutoGenerateColumns = false;
                    dgvITEM.Columns[1].Name = "TH_SNO";
                    dgvITEM.Columns[1].DataPropertyName = "TH_SNO";
                    dgvITEM.Columns[2].Name = "TH_VehicleNo";
                    dgvITEM.Columns[2].DataPropertyName = "TH_VehicleNo";
                    dgvITEM.Columns[3].Name = "TH_VehicleType";
                    dgvITEM.Columns[3].DataPropertyName = "TH_VehicleType";
                    dgvITEM.Columns[4].Name = "TH_LabourId";
                    dgvITEM.Columns[4].DataPropertyName = "TH_LabourId";
                    dgvITEM.Columns[5].Name = "TH_LabourName";
                    dgvITEM.Columns[5].DataPropertyName = "TH_LabourName";
                    dgvITEM.Columns[6].Name = "TH_AMOUNT";
                    dgvITEM.Columns[6].DataPropertyName = "TH_AMOUNT";
                    dgvITEM.Columns[7].Name = "TH_REMARK";
                    dgvITEM.Columns[7].DataPropertyName = "TH_REMARK";
                    // The grid is bound only when rows came back. With none it stays unbound, and
                    // GETCALCULATE then adds cells directly instead of going through a DataTable.
                    dgvITEM.DataSource = dtVMDETAIL;
                }

                // Every item row repeats the header fields, so only the first returned row is read
                // for them.
                string strselectt = "select TH_Prefix,TH_BillToId,TH_BillToName,TH_Date,TH_ENTRYDATE,TH_ISLEDGER,TH_Uid from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(strselectt, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtMAINTENANCENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "VM");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dsVMINFO = new DataSet();
                da.Fill(dsVMINFO, "PCSNP_TRIPHISTORY");
                if (dsVMINFO.Tables["PCSNP_TRIPHISTORY"].Rows.Count > 0)
                {
                    // The record's own prefix replaces seriesprefix, so a MODIFY save and its log
                    // entry keep the prefix the record was created with.
                    seriesprefix = dsVMINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Prefix"].ToString();
                    txtVEHPROID.Text = dsVMINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_BillToId"].ToString();
                    txtVEHPRONAME.Text = dsVMINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_BillToName"].ToString();
                    // Dates pass through ToString and Convert.ToDateTime with the current culture.
                    // A null date gives an empty string, which Convert.ToDateTime rejects, and the
                    // catch below then shows the message.
                    dateMaintenance.Value = Convert.ToDateTime(dsVMINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Date"].ToString());
                    dateENTRY.Value = Convert.ToDateTime(dsVMINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_ENTRYDATE"].ToString());
                    // The field object is converted directly, so a DBNull value here throws and is
                    // shown by the generic catch.
                    chkISLEDGER.Checked = Convert.ToBoolean(dsVMINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_ISLEDGER"]);
                    obuid = dsVMINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Uid"].ToString();
                }
                // Rebuilds lblAmount from the freshly bound rows. Saving compares the settled
                // total against that label and stores it as the ledger debit.
                CALCULATEMAINTENANCEAMOUNT();
            }
            catch (SqlException saexp)
            {
                MessageBox.Show(saexp.Message);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
            finally { con.Close(); }
        }
        /// <summary>
        /// Callback from the vehicle search. It fills only the number and leaves the vehicle type
        /// box as it was.
        /// </summary>
        public void PassVehicleNo(string p)
        {
            txtVEHICLENO.Text = p;
        }
        /// <summary>
        /// Callback from the provider search. txtVEHPROID_TextChanged does nothing, so this call
        /// leaves the provider name box unchanged.
        /// </summary>
        public void PassVehcileProviderId(string p)
        {
            txtVEHPROID.Text = p;
        }
        /// <summary>
        /// Callback from the labour search. Assigning the text raises txtLABOURID_TextChanged,
        /// which looks up and fills the labour name.
        /// </summary>
        public void PassLabourId(string p)
        {
            txtLABOURID.Text = p;
        }
        /// <summary>
        /// Callback from the bank search. Assigning the hidden label's text raises
        /// lblBankId_TextChanged, which fills txtBANKNAME.
        /// </summary>
        public void PassBankCode(string p)
        {
            lblBankId.Text = p;
        }
        /// <summary>
        /// Reads session values from the owner form, loads settings from the INI file, binds the
        /// sub firm and settlement lists, fetches the next number and places the three lookup
        /// grids. A missing Owner, or one that is not a LOGIN form, throws at the cast or the first
        /// field read. The catch shows that as a message and leaves the session fields null.
        /// </summary>
        private void VEHICLEMAINTENANCETWO_Load(object sender, EventArgs e)
        {
            try
            {
                LOGIN frmlogin = (LOGIN)this.Owner;
                date = frmlogin.label9.Text;
                userlevel = frmlogin.lbluserlevel.Text;
                // Takes the text after the first "->" in the login title, so "TMS->MAIN" gives
                // "MAIN". Without an arrow, IndexOf returns -1 and Substring(1) keeps everything
                // except the first character.
                organization = frmlogin.Text.Substring(frmlogin.Text.IndexOf("->") + 2);
                session = frmlogin.label13.Text;
                buid = frmlogin.lbluid.Text;
                mname = Environment.MachineName;

                number = new Regex(@"^\d{11}$");

                //REG SETTING 
                In sp = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.IniFile(@"C:\TMSOFTWAREREPORTS\SETTING.ini");
                // Each key is read from section SP. cmpsettamt decides, in btnSAVE_Click, whether
                // the settled total may exceed the maintenance total.
                defgst = sp.IniReadValue("SP", "DEFGST");
                billformat = sp.IniReadValue("SP", "BILLFORMAT");
                cmpsettamt = sp.IniReadValue("SP", "CMPSETTAMT");
                billdateenb = sp.IniReadValue("SP", "BILLDATEENB");
                billdatetop = sp.IniReadValue("SP", "BILLDATETOP");
                checkonesettmode = sp.IniReadValue("SP", "CHECKONESETTMODE");

                //BIND SUB FIRM
                BINDCOMPANY();
                // BINDCOMPANY leaves the combo with no selection. The first organization whose
                // User_Level is 'T' is then written into its text, which raises
                // cmbFIRM_TextChanged. Session and organization are already set at this point, as
                // that handler's queries need them.
                string strcompany = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(strcompany, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
                // The series procedure filters on cmbFIRM.Text, so this call has to come after the
                // sub firm text is set.
                GETMAINTENANCESERIESBIND();
                // Loads the settlement codes into cmbSETTMODE with nothing selected.
                BINDSETTMODE();

                //DESIGN DATAGRIDVIEW UI
                dgvVehOwnerList.Size = new System.Drawing.Size(602, 375);
                // The designer leaves the lookup grids at 266 by 4 pixels and hidden. Here each
                // one is sized and placed just under its text box: txtVEHICLENO ends at y 155 + 26
                // = 181, so its grid starts at 183.
                dgvVehOwnerList.Location = new System.Drawing.Point(189, 183);

                dgvVehicleProList.Size = new System.Drawing.Size(602, 416);
                // The provider grid starts at 143, under txtVEHPROID, which ends at 115 + 26 =
                // 141.
                dgvVehicleProList.Location = new System.Drawing.Point(189, 143);

                dgvLabourList.Size = new System.Drawing.Size(602, 348);
                // The labour grid starts at 211, under txtLABOURID (183 + 26 = 209). The heights
                // bring all three bottoms close together: 143 + 416 = 559, 211 + 348 = 559, 183 +
                // 375 = 558.
                dgvLabourList.Location = new System.Drawing.Point(189, 211);

                // Focus starts on the sub firm combo, the first stop of the Enter-driven field
                // order.
                this.ActiveControl = cmbFIRM;

            }
            catch (SqlException saex)
            {
                MessageBox.Show(saex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally { con.Close(); }
        }
        /// <summary>
        /// Fills the sub firm combo from PCSNP_FIRM. SelectedIndex -1 removes the first item that
        /// binding would otherwise select, so Load chooses the firm itself. An empty table leaves
        /// the combo unbound.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                string strbind = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(strbind, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    cmbFIRM.SelectedIndex = -1;
                }
            }
            catch (SqlException saex)
            {
                MessageBox.Show(saex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally { con.Close(); }
        }
        private void GETMAINTENANCESERIESBIND()
        {
            try
            {
                cmd = new SqlCommand("GETMAINTENANCESERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "VEHICLE MAINTENANCE");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                // The connection is open only around ExecuteNonQuery. Output parameter values stay
                // readable on cmd after Close.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // When the call throws, this assignment is skipped and the box keeps whatever
                // number it showed before.
                txtMAINTENANCENO.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally { con.Close(); }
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
                return cmd.Parameters["@result"].Value.ToString();
            }
            catch (SqlException)
            {
                return "Does Not Exist";
            }
            catch (Exception)
            {
                return "Does Not Exist";
            }
            finally { con.Close(); }
        }
        /// <summary>
        /// Same pattern on SP_LEDGER_EXIST for the provider id. btnSAVE_Click refuses to save when
        /// this returns "Does Not Exist", which also happens on any database error.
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
                return cmd.Parameters["@result"].Value.ToString();
            }
            catch (SqlException)
            {
                return "Does Not Exist";
            }
            catch (Exception)
            {
                return "Does Not Exist";
            }
            finally { con.Close(); }
        }
        /// <summary>
        /// The same SP_LEDGER_EXIST check, applied to the labour id box.
        /// </summary>
        private string LABOUREXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@LedgerId", txtLABOURID.Text.Trim());
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return cmd.Parameters["@result"].Value.ToString();
            }
            catch (SqlException)
            {
                return "Does Not Exist";
            }
            catch (Exception)
            {
                return "Does Not Exist";
            }
            finally { con.Close(); }
        }
        /// <summary>
        /// Gets the number a NEW record is saved under. GETCURRMAINTENANCESERIES returns a prefix
        /// and a number separately: the prefix is kept in seriesprefix for TH_Prefix, and the box
        /// gets both joined, so prefix "VM/" and number "15" give "VM/15". The display number from
        /// GETMAINTENANCESERIESBIND is replaced by this one.
        /// </summary>
        private void GETCURRMAINTENANCESERIESBIND()
        {
            try
            {
                cmd = new SqlCommand("GETCURRMAINTENANCESERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "VEHICLE MAINTENANCE");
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
                seriesprefix = cmd.Parameters["@CurrPrefix"].Value.ToString();
                // Both outputs are read after Close. The box now holds the full saved number that
                // the inserts and the operational log use.
                txtMAINTENANCENO.Text = cmd.Parameters["@CurrPrefix"].Value.ToString() + cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally { con.Close(); }
        }
        /// <summary>
        /// Validates the header, then saves by mode. NEW gets the final number, inserts one VM row
        /// per grid line through SP_TRIPHISTORY_MASTER action 2, and may add an ARVM ledger row.
        /// MODIFY deletes the number's VM rows and reinserts the grid in one transaction, then
        /// inserts, updates or closes the ARVM row. Every VM row carries the same header values:
        /// prefix, dates, provider and ledger flag.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                //TH_TYPE=VM(VEHICLE MAINTENANCE) TH_TYPE=ARVM(ACCOUNT RECEIVABLE VEHICLE MAINTENANCE)

                if (String.IsNullOrEmpty(txtMAINTENANCENO.Text.Trim()))
                {
                    // The checks run in order and stop at the first failure, leaving focus on the
                    // box that failed.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Maintenance No. Shouldn't Empty", txtMAINTENANCENO);
                    txtMAINTENANCENO.Focus();
                    return;
                }
                if (String.IsNullOrEmpty(txtVEHPROID.Text.Trim()))
                {
                    // A provider id is required before the ledger lookup below runs.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Vehicle Owner Shouldn't Empty", txtVEHPROID);
                    txtVEHPROID.Focus();
                    return;
                }
                else if (VEHPROEXIST().Equals("Does Not Exist"))
                {
                    // The provider reaches the ledger check only once it is non-empty. Its pop-up
                    // is closed so the tooltip shows, and the whole id is selected for retyping.
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("VEHICLE OWNER DOESN'T EXIST", txtVEHPROID);
                    dgvVehicleProList.DataSource = null;
                    dgvVehicleProList.Visible = false;
                    txtVEHPROID.Focus();
                    txtVEHPROID.Select(0, txtVEHPROID.Text.Trim().ToString().Length);
                    return;
                }
                else if (cmpsettamt == "Y")
                {
                    // With CMPSETTAMT set to "Y", a settled total above the item total stops the
                    // save: total 1000.00 with 1200 settled is refused, while equal amounts pass.
                    if (settamount > Convert.ToDouble(lblAmount.Text.Trim()))
                    {
                        MessageBox.Show("YOU CAN'T SETTLE MORE THAN VECHILE MAINETENANCE AMOUNT");
                        cmbSETTMODE.Focus();
                        return;
                    }
                }
                // The two mode tests are separate ifs. Both radio buttons sit on the form, so only
                // one is checked and only one branch runs.
                if (rbtnNEW.Checked)
                {
                    // Fetches prefix and number now, replacing the displayed value, so every row
                    // below uses the number current at save time.
                    GETCURRMAINTENANCESERIESBIND();
                    // Rows are inserted one command at a time with no transaction around them.
                    // Rows written before an exception stay in the table.
                    for (int i = 0; i < dgvITEM.Rows.Count; i++)
                    {
                        cmd = new SqlCommand("SP_TRIPHISTORY_MASTER", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "2");
                        cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                        cmd.Parameters.AddWithValue("@TH_No", txtMAINTENANCENO.Text.Trim());
                        // The pickers' dates are used.
                        cmd.Parameters.AddWithValue("@TH_Date", dateMaintenance.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateENTRY.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_BillToId", txtVEHPROID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_BillToName", txtVEHPRONAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                        // Cells are read by index through FormattedValue, so each value goes to
                        // the procedure as its display text.
                        cmd.Parameters.AddWithValue("@TH_SNO", dgvITEM.Rows[i].Cells[1].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_VehicleNo", dgvITEM.Rows[i].Cells[2].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_VehicleType", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_LabourId", dgvITEM.Rows[i].Cells[4].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_LabourName", dgvITEM.Rows[i].Cells[5].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_AMOUNT", dgvITEM.Rows[i].Cells[6].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_Remark", dgvITEM.Rows[i].Cells[7].FormattedValue.ToString());
                        // Item rows use VM as both trip type and type. The ledger row below uses
                        // type ARVM.
                        cmd.Parameters.AddWithValue("@TH_TripType", "VM");
                        cmd.Parameters.AddWithValue("@TH_Type", "VM");
                        cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                        cmd.Parameters.AddWithValue("@TH_Uid", buid);
                        // The ledger flag is stored on every item row, and PassMaintenanceNo reads
                        // it back from the first one.
                        cmd.Parameters.AddWithValue("@TH_ISLEDGER", chkISLEDGER.Checked);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                        cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                    // tooltipresult keeps the @result of the last command run in the loop.
                    tooltipresult = cmd.Parameters["@result"].Value.ToString();
                    // An ARVM row is written only for ledger entries that are not fully settled.
                    // It stores the total as TH_DR and the settled sum as TH_CR, so total 1500.00
                    // with nothing settled gives DR 1500.00 and CR 0. Its TH_ARReceiptNo is the
                    // maintenance number, which is how MODIFY finds it later.
                    if (chkISLEDGER.Checked == true && settamount < Convert.ToDouble(lblAmount.Text.Trim()))
                    {
                        string strinsert = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_ARRECEIPTNO,TH_Date,TH_ENTRYDATE,TH_BillToId,TH_BillToName,TH_PType,TH_AMOUNT,TH_DR,TH_CR,TH_TripType,TH_Type,TH_THStatus,TH_AddDate,TH_UId,Session,SubFirm,Firm)" +
                            "values(@TH_Prefix,@TH_No,@TH_ARRECEIPTNO,@TH_Date,@TH_ENTRYDATE,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_AMOUNT,@TH_DR,@TH_CR,@TH_TripType,@TH_Type,@TH_THStatus,@TH_AddDate,@TH_UId,@Session,@SubFirm,@Firm)";
                        cmd = new SqlCommand(strinsert, con);
                        cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                        cmd.Parameters.AddWithValue("@TH_No", txtMAINTENANCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtMAINTENANCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Date", dateMaintenance.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateENTRY.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_BillToId", txtVEHPROID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_BillToName", txtVEHPRONAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                        cmd.Parameters.AddWithValue("@TH_AMOUNT", lblAmount.Text.Trim());
                        // Both the amount and the debit come from the label's two-decimal text,
                        // the same total the check above compared against.
                        cmd.Parameters.AddWithValue("@TH_DR", lblAmount.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_CR", settamount);
                        cmd.Parameters.AddWithValue("@TH_TripType", "VM");
                        cmd.Parameters.AddWithValue("@TH_Type", "ARVM");
                        cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                        // Today's date, without the time of day.
                        cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Now.Date);
                        cmd.Parameters.AddWithValue("@TH_Uid", buid);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                    // Logging comes only after all writes, because an exception jumps to the catch
                    // and skips the log, the message and the reset.
                    CAPTUREOPERATIONALLOG("ADD");
                    MessageBox.Show("VEHCILE MAINTENACE RECORD SAVED SUCCESSFULLY", "Output", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // GETRESET clears the form and shows the next number, ready for another
                    // record.
                    GETRESET();
                }
                if (rbtnMODIFY.Checked)
                {
                    // MODIFY replaces the item rows as a whole. The delete and every insert share
                    // tran, so a thrown exception skips Commit, and the Close in finally rolls the
                    // open transaction back.
                    string strdelete = "delete from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                    // The connection must be open before BeginTransaction. Each command in the
                    // loop is given tran, because a command on a connection with a pending local
                    // transaction fails without it.
                    con.Open();
                    SqlTransaction tran = con.BeginTransaction();
                    cmd = new SqlCommand(strdelete, con, tran);
                    cmd.Parameters.AddWithValue("@TH_No", txtMAINTENANCENO.Text.Trim());
                    // Only VM rows are deleted. The ARVM ledger row for this number is handled
                    // separately after the commit.
                    cmd.Parameters.AddWithValue("@TH_Type", "VM");
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    cmd.ExecuteNonQuery();
                    for (int i = 0; i < dgvITEM.Rows.Count; i++)
                    {
                        cmd = new SqlCommand("SP_TRIPHISTORY_MASTER", con, tran);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "2");
                        // seriesprefix here is the one PassMaintenanceNo read from the loaded
                        // record, so the prefix stays the same on modify.
                        cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                        cmd.Parameters.AddWithValue("@TH_No", txtMAINTENANCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Date", dateMaintenance.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateENTRY.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_BillToId", txtVEHPROID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_BillToName", txtVEHPRONAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                        cmd.Parameters.AddWithValue("@TH_SNO", dgvITEM.Rows[i].Cells[1].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_VehicleNo", dgvITEM.Rows[i].Cells[2].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_VehicleType", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_LabourId", dgvITEM.Rows[i].Cells[4].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_LabourName", dgvITEM.Rows[i].Cells[5].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_AMOUNT", dgvITEM.Rows[i].Cells[6].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_Remark", dgvITEM.Rows[i].Cells[7].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TripType", "VM");
                        cmd.Parameters.AddWithValue("@TH_Type", "VM");
                        cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                        cmd.Parameters.AddWithValue("@TH_Uid", buid);
                        cmd.Parameters.AddWithValue("@TH_ISLEDGER", chkISLEDGER.Checked);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                        cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                        cmd.ExecuteNonQuery();
                    }
                    // Commit has to run before Close, because closing with the transaction still
                    // open would roll the rewritten rows back.
                    tran.Commit();
                    con.Close();
                    tooltipresult = cmd.Parameters["@result"].Value.ToString();
                    // With the ledger flag on, the ARVM row for this number is brought in line
                    // with the new total and settled sum.
                    if (chkISLEDGER.Checked == true)
                    {
                        // Not fully settled: update the existing ARVM row with the full header, or
                        // insert one if the record had none before.
                        if (settamount < Convert.ToDouble(lblAmount.Text.Trim()))
                        {
                            con.Open();
                            string strcheck = "select TH_ARReceiptNo from PCSNP_TRIPHISTORY where TH_ARReceiptNo=@TH_ARReceiptNo " +
                                "and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                            cmd = new SqlCommand(strcheck, con);
                            cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtMAINTENANCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Type", "ARVM");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            // HasRows is copied into rowExists before con.Close, because the
                            // reader can't be used once its connection is closed.
                            SqlDataReader dr = cmd.ExecuteReader();
                            bool rowExists = dr != null && dr.HasRows;
                            con.Close();
                            if (rowExists)
                            {
                                // TH_Type appears in both SET and WHERE and one parameter feeds
                                // both, so the row stays ARVM. TH_ModifyDate and TH_MUid record
                                // when and by whom it changed.
                                string strupdate = "update PCSNP_TRIPHISTORY set TH_No=@TH_No,TH_Date=@TH_Date,TH_ENTRYDATE=@TH_ENTRYDATE,TH_BillToId=@TH_BillToId,TH_BillToName=@TH_BillToName,TH_PType=@TH_PType,TH_AMOUNT=@TH_AMOUNT,TH_DR=@TH_DR,TH_CR=@TH_CR,TH_TripType=@TH_TripType,TH_Type=@TH_Type,TH_THStatus=@TH_THStatus,TH_ModifyDate=@TH_ModifyDate,TH_MUid=@TH_MUid where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                                cmd = new SqlCommand(strupdate, con);
                                cmd.Parameters.AddWithValue("@TH_No", txtMAINTENANCENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Date", dateMaintenance.Value.Date);
                                cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateENTRY.Value.Date);
                                cmd.Parameters.AddWithValue("@TH_BillToId", txtVEHPROID.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_BillToName", txtVEHPRONAME.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                                cmd.Parameters.AddWithValue("@TH_AMOUNT", lblAmount.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_DR", lblAmount.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_CR", settamount);
                                cmd.Parameters.AddWithValue("@TH_TripType", "VM");
                                cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                                cmd.Parameters.AddWithValue("@TH_ModifyDate", DateTime.Now.Date);
                                cmd.Parameters.AddWithValue("@TH_MUid", buid);
                                cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtMAINTENANCENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Type", "ARVM");
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            else
                            {
                                // The same insert as the NEW path, for a record that gains a
                                // ledger entry during modify.
                                string strinsert = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_ARRECEIPTNO,TH_Date,TH_ENTRYDATE,TH_BillToId,TH_BillToName,TH_PType,TH_AMOUNT,TH_DR,TH_CR,TH_TripType,TH_Type,TH_THStatus,TH_AddDate,TH_UId,Session,SubFirm,Firm)" +
                                    "values(@TH_Prefix,@TH_No,@TH_ARRECEIPTNO,@TH_Date,@TH_ENTRYDATE,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_AMOUNT,@TH_DR,@TH_CR,@TH_TripType,@TH_Type,@TH_THStatus,@TH_AddDate,@TH_UId,@Session,@SubFirm,@Firm)";
                                cmd = new SqlCommand(strinsert, con);
                                cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                                cmd.Parameters.AddWithValue("@TH_No", txtMAINTENANCENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtMAINTENANCENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Date", dateMaintenance.Value.Date);
                                cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateENTRY.Value.Date);
                                cmd.Parameters.AddWithValue("@TH_BillToId", txtVEHPROID.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_BillToName", txtVEHPRONAME.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                                cmd.Parameters.AddWithValue("@TH_AMOUNT", lblAmount.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_DR", lblAmount.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_CR", settamount);
                                cmd.Parameters.AddWithValue("@TH_TripType", "VM");
                                cmd.Parameters.AddWithValue("@TH_Type", "ARVM");
                                cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                                cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Now.Date);
                                cmd.Parameters.AddWithValue("@TH_Uid", buid);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }
                        else
                        {
                            // Settled in full or more: only an existing ARVM row gets the new
                            // debit and credit. No row is created.
                            con.Open();
                            string strcheck = "select TH_ARReceiptNo from PCSNP_TRIPHISTORY where TH_ARReceiptNo=@TH_ARReceiptNo " +
                                "and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                            cmd = new SqlCommand(strcheck, con);
                            cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtMAINTENANCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Type", "ARVM");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            SqlDataReader dr = cmd.ExecuteReader();
                            bool rowExists = dr != null && dr.HasRows;
                            con.Close();
                            if (rowExists)
                            {
                                string strupdate = "update PCSNP_TRIPHISTORY set TH_DR=@TH_DR,TH_CR=@TH_CR,TH_THStatus=@TH_THStatus where TH_ARReceiptNo=@TH_ARReceiptNo " +
                                    "and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                                cmd = new SqlCommand(strupdate, con);
                                cmd.Parameters.AddWithValue("@TH_DR", lblAmount.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_CR", settamount);
                                cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                                cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtMAINTENANCENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Type", "ARVM");
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }
                    }
                    // With the flag off, every row whose TH_ARReceiptNo equals this number in the
                    // same session and firms is set to status D, whatever its type. The user is
                    // recorded in TH_CUid.
                    if (chkISLEDGER.Checked == false)
                    {
                        string strupdate = "update PCSNP_TRIPHISTORY set TH_THStatus=@TH_THStatus,TH_CUid=@TH_CUid where TH_ARReceiptNo=@TH_ARReceiptNo and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        cmd = new SqlCommand(strupdate, con);
                        cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                        cmd.Parameters.AddWithValue("@TH_CUid", buid);
                        cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtMAINTENANCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                    CAPTUREOPERATIONALLOG("MODIFY");
                    MessageBox.Show("VEHCILE MAINTENACE RECORD UPDATED SUCCESSFULLY", "Output", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // GETMRESET clears the number as well, so the next modify starts from a new
                    // search.
                    GETMRESET();
                }
            }
            catch (SqlException saex)
            {
                MessageBox.Show(saex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally { con.Close(); }
        }
        /// <summary>
        /// Lets through only digits, control keys and one decimal point. A point is refused when
        /// the box already has one or is empty, so "12" then "." gives "12.", but "." in an empty
        /// box is dropped.
        /// </summary>
        private void txtAMOUNT_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Hides any validation tooltip left on the box as soon as the user types.
            toolTipTitle.Hide(txtAMOUNT);

            if (e.KeyChar == '.')
            {
                if (txtAMOUNT.Text.Trim().Contains(".") || txtAMOUNT.Text.Trim().ToString().Length == 0)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.'))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// The name is filled only by lookups, so every typed character is swallowed.
        /// </summary>
        private void txtVEHPRONAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Delete produces no KeyPress character, so it is caught in KeyDown instead.
        /// </summary>
        private void txtVEHPRONAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
                return;
            }
        }
        /// <summary>
        /// The labour name likewise comes only from lookups, so typed characters are swallowed.
        /// </summary>
        private void txtLABOURNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Delete is caught in KeyDown, as it produces no KeyPress.
        /// </summary>
        private void txtLABOURNAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
                return;
            }
        }
        /// <summary>
        /// A box left empty is reset to "0.00". Clicking ADD moves focus out first, so a blank
        /// amount is added as zero instead of tripping the empty check.
        /// </summary>
        private void txtAMOUNT_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
            {
                txtAMOUNT.Text = "0.00";
            }
        }
        /// <summary>
        /// A sub firm change discards the settlement rows and the entry boxes, because lookups and
        /// numbers are scoped by sub firm. CALCULATESETTAMOUNT then brings settamount back to zero,
        /// and NEW mode fetches a number for the new sub firm. dgvITEM keeps its rows.
        /// </summary>
        private void cmbFIRM_TextChanged(object sender, EventArgs e)
        {
            dgvSETTMODE.DataSource = null;
            dgvSETTMODE.Rows.Clear();

            txtVEHICLENO.Text = "";
            cmbVEHICLETYPE.Text = "";
            txtVEHPROID.Text = "";
            txtLABOURID.Text = "";
            txtAMOUNT.Text = "";
            txtREMARK.Text = "";
            CALCULATESETTAMOUNT();
            if (rbtnNEW.Checked)
            {
                GETMAINTENANCESERIESBIND();
            }
        }
        private void txtMAINTENANCENO_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Opens the outstanding ledger for the selected provider over a single day, with the
        /// maintenance date as both the from and to date. The ledger form gets this form in its
        /// constructor and is shown without blocking.
        /// </summary>
        private void btnLEDGER_Click(object sender, EventArgs e)
        {
            frmdt = dateMaintenance.Text;
            todt = dateMaintenance.Text;
            partyname = txtVEHPRONAME.Text;
            partycode = txtVEHPROID.Text.Trim();
            sdw = "N";

            TRANSPORTMANAGEMENTSOFTWARE.REPORT.PARTYOUTSTANDINGLEDGERFORM frmparty = new TRANSPORTMANAGEMENTSOFTWARE.REPORT.PARTYOUTSTANDINGLEDGERFORM(this);
            delPASSLEDGERDATA del = new delPASSLEDGERDATA(frmparty.DATA);
            del("VEHICLE MAINTENANCE(TWO)", frmdt, todt, partyname, partycode, sdw, pvtype, session, cmbFIRM, organization);
            frmparty.Show();
        }
        /// <summary>
        /// Clears the vehicle number and its type together, the same as Alt+1 in the form's
        /// KeyDown.
        /// </summary>
        private void pbCLEARVEHNO_Click(object sender, EventArgs e)
        {
            txtVEHICLENO.Text = "";
            cmbVEHICLETYPE.Text = "";
        }
        /// <summary>
        /// Clears the provider id, the same as Alt+2.
        /// </summary>
        private void pbCLEARVEHPRO_Click(object sender, EventArgs e)
        {
            txtVEHPROID.Text = "";
        }
        /// <summary>
        /// Clears the labour id, the same as Alt+3. The text change then empties the labour name.
        /// </summary>
        private void pbCLEARLABOUR_Click(object sender, EventArgs e)
        {
            txtLABOURID.Text = "";
        }

        /// <summary>
        /// Delete produces no KeyPress, so it is blocked here to keep the chosen mode from being
        /// erased.
        /// </summary>
        private void cmbSETTMODE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
                return;
            }
        }
        /// <summary>
        /// Swallows typed characters so a settlement mode can only come from the list.
        /// </summary>
        private void cmbSETTMODE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Same filter as txtAMOUNT_KeyPress, except that a leading point is allowed, so ".5" can
        /// be typed.
        /// </summary>
        private void txtSETTAMOUNT_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtSETTAMOUNT);

            if (e.KeyChar == '.')
            {
                if (txtSETTAMOUNT.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.'))
            {
                e.Handled = true;
            }
        }
        private void txtVEHPROID_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Binding selects the first row by default. Clearing the selection leaves nothing
        /// highlighted.
        /// </summary>
        private void dgvSETTMODE_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvSETTMODE.ClearSelection();
        }
        /// <summary>
        /// The reset used depends on the mode: NEW fetches a fresh number, MODIFY empties it.
        /// </summary>
        private void btnRESET_Click(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked)
            {
                GETRESET();
            }
            if (rbtnMODIFY.Checked)
            {
                GETMRESET();
            }
        }
        /// <summary>
        /// Full clear for NEW mode. It hides and unbinds the three lookup grids, empties the item
        /// and settlement grids and all entry boxes, zeroes both totals, sets the entry date to
        /// today and fetches the next number. Grids are unbound before Rows.Clear, as a bound
        /// grid's rows can't be cleared.
        /// </summary>
        private void GETRESET()
        {
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;

            dgvLabourList.DataSource = null;
            dgvLabourList.Visible = false;

            dgvVehicleProList.DataSource = null;
            dgvVehicleProList.Visible = false;

            dgvSETTMODE.DataSource = null;
            dgvSETTMODE.Rows.Clear();

            dgvITEM.DataSource = null;
            dgvITEM.Rows.Clear();

            txtVEHICLENO.Text = "";
            cmbVEHICLETYPE.Text = "";
            txtVEHPROID.Text = "";
            txtVEHPRONAME.Text = "";
            txtLABOURID.Text = "";
            txtLABOURNAME.Text = "";
            txtAMOUNT.Text = "";
            txtREMARK.Text = "";
            // settamount is reset directly because the settlement grid was cleared without calling
            // CALCULATESETTAMOUNT.
            settamount = 0.000;

            cmbSETTMODE.Text = "";
            txtSETTAMOUNT.Text = "";
            lblAmount.Text = "0.00";
            label24.Text = "(0.00)";
            
            // The text uses the picker's dd/MM/yyyy custom format, so it reads back as today.
            dateENTRY.Text = DateTime.Now.ToString("dd/MM/yyyy");
            GETMAINTENANCESERIESBIND();
            cmbFIRM.Focus();
        }
        /// <summary>
        /// The same clear for MODIFY mode, except that it empties the maintenance number instead of
        /// fetching one. In this mode the number comes from the F1 search.
        /// </summary>
        private void GETMRESET()
        {
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;

            dgvLabourList.DataSource = null;
            dgvLabourList.Visible = false;

            dgvVehicleProList.DataSource = null;
            dgvVehicleProList.Visible = false;

            dgvSETTMODE.DataSource = null;
            dgvSETTMODE.Rows.Clear();

            dgvITEM.DataSource = null;
            dgvITEM.Rows.Clear();

            txtMAINTENANCENO.Text = "";
            txtVEHICLENO.Text = "";
            cmbVEHICLETYPE.Text = "";
            txtVEHPROID.Text = "";
            txtVEHPRONAME.Text = "";
            txtLABOURID.Text = "";
            txtLABOURNAME.Text = "";
            txtAMOUNT.Text = "";
            txtREMARK.Text = "";
            settamount = 0.000;

            cmbSETTMODE.Text = "";
            txtSETTAMOUNT.Text = "";
            lblAmount.Text = "0.00";
            label24.Text = "(0.00)";

            dateENTRY.Text = DateTime.Now.ToString("dd/MM/yyyy");
            cmbFIRM.Focus();
        }
        /// <summary>
        /// Acts only in MODIFY mode. It calls SP_TRIPHISTORY_MASTER with action 3, the number and
        /// status D for this session and firms, logs a CANCEL and clears the form. It asks for no
        /// confirmation and passes an empty number as it is.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtnMODIFY.Checked)
                {
                    cmd = new SqlCommand("SP_TRIPHISTORY_MASTER", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "3");
                    cmd.Parameters.AddWithValue("@TH_No", txtMAINTENANCENO.Text.Trim());
                    cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                    cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    tooltipresult = cmd.Parameters["@result"].Value.ToString();
                    CAPTUREOPERATIONALLOG("CANCEL");
                    MessageBox.Show("VEHCILE MAINTENACE RECORD DELETED SUCCESSFULLY", "Output", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    GETMRESET();
                }
            }
            catch (SqlException saex)
            {
                MessageBox.Show(saex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally { con.Close(); }
        }
        /// <summary>
        /// Closes only after the user confirms with OK.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Form-wide keys, received first because the designer sets KeyPreview. Nothing happens
        /// while any lookup grid is showing, so Enter and arrows go to that grid's own handlers.
        /// Enter moves to the next control in tab order and Escape asks to close. F1 (MODIFY only)
        /// and F6 open searches, Alt+L opens the ledger, and Alt+1 to Alt+3 clear the vehicle,
        /// provider and labour boxes.
        /// </summary>
        private void VEHICLEMAINTENANCETWO_KeyDown(object sender, KeyEventArgs e)
        {
            if (!dgvVehOwnerList.Visible && !dgvVehicleProList.Visible && !dgvLabourList.Visible)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // An empty vehicle box ends item entry: Enter jumps to the ledger check box
                    // near the save buttons. With a number typed, Enter moves on normally.
                    if (txtVEHICLENO.Focused == true)
                    {
                        if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
                        {
                            if (String.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
                            {
                                chkISLEDGER.Focus();
                                return;
                            }
                            else
                            {
                                // SuppressKeyPress stops the Enter from also reaching the control
                                // that has focus.
                                e.SuppressKeyPress = true;
                                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                            }
                        }
                    }
                    else
                    {
                        e.SuppressKeyPress = true;
                        this.SelectNextControl(this.ActiveControl, true, true, true, true);
                    }
                }
                if (e.KeyCode == Keys.Escape)
                {

                    // Escape asks the same question as the CLOSE button. Cancel simply returns.
                    DialogResult result = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    if (result == DialogResult.OK)
                    {
                        this.Close();
                    }
                    if (result == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                if (e.KeyCode == Keys.F1)
                {
                    if (rbtnMODIFY.Checked)
                    {
                        toolTipTitle.Hide(txtMAINTENANCENO);
                        // The help text, maintenance date, session, sub firm combo and firm go to
                        // the search form, which is owned by this form and shown without blocking.
                        helptext = "Vehicle Maintenance Profile(Two)";
                        tripdate = dateMaintenance.Text;

                        SEARCHFORM frmsearch = new SEARCHFORM(this);
                        delPassPGBSUBFM del = new delPassPGBSUBFM(frmsearch.TXTPGBSUBFMDATA);
                        del(helptext, tripdateenb, tripdate, session, cmbFIRM, organization);
                        frmsearch.Owner = this;
                        frmsearch.Show();
                    }
                }
                if (e.KeyCode == Keys.F6)
                {
                    // F6 works in either mode. tripdate is whatever an earlier search set, or null
                    // if none has run yet.
                    helptext = "VM Bank Profile(Two)";

                    SEARCHFORM frmsearch = new SEARCHFORM(this);
                    delPassPGB del = new delPassPGB(frmsearch.TXTPGBDATA);
                    del(helptext, tripdateenb, tripdate, session, organization);
                    frmsearch.Owner = this;
                    frmsearch.Show();
                }
                // Does the same as the LEDGER button.
                if (e.Alt && e.KeyCode == Keys.L)
                {
                    frmdt = dateMaintenance.Text;
                    todt = dateMaintenance.Text;
                    partyname = txtVEHPRONAME.Text;
                    partycode = txtVEHPROID.Text.Trim();
                    sdw = "N";

                    TRANSPORTMANAGEMENTSOFTWARE.REPORT.PARTYOUTSTANDINGLEDGERFORM frmparty = new TRANSPORTMANAGEMENTSOFTWARE.REPORT.PARTYOUTSTANDINGLEDGERFORM(this);
                    delPASSLEDGERDATA del = new delPASSLEDGERDATA(frmparty.DATA);
                    del("VEHICLE MAINTENANCE(TWO)", frmdt, todt, partyname, partycode, sdw, pvtype, session, cmbFIRM, organization);
                    frmparty.Show();
                }
                // Alt+1 clears the vehicle number and type, Alt+2 the provider id, and Alt+3 the
                // labour id.
                if (e.Alt && e.KeyCode == Keys.D1)
                {
                    txtVEHICLENO.Text = "";
                    cmbVEHICLETYPE.Text = "";
                }
                if (e.Alt && e.KeyCode == Keys.D2)
                {
                    txtVEHPROID.Text = "";
                }
                if (e.Alt && e.KeyCode == Keys.D3)
                {
                    txtLABOURID.Text = "";
                }
            }
        }
        /// <summary>
        /// The mouse version of F1. It opens the maintenance number search only in MODIFY mode.
        /// </summary>
        private void pbMAINTENANCEHELP_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                toolTipTitle.Hide(txtMAINTENANCENO);
                helptext = "Vehicle Maintenance Profile(Two)";
                tripdate = dateMaintenance.Text;

                SEARCHFORM frmsearch = new SEARCHFORM(this);
                delPassPGBSUBFM del = new delPassPGBSUBFM(frmsearch.TXTPGBSUBFMDATA);
                del(helptext, tripdateenb, tripdate, session, cmbFIRM, organization);
                frmsearch.Owner = this;
                frmsearch.Show();
            }
        }
        /// <summary>
        /// Opens the vehicle number search with the current maintenance date.
        /// </summary>
        private void pbVEHICLENO_Click(object sender, EventArgs e)
        {
            toolTipTitle.Hide(txtVEHICLENO);
            helptext = "Maintenance Vehicle No. Profile(Two)";
            tripdate = dateMaintenance.Text;

            SEARCHFORM frmsearch = new SEARCHFORM(this);
            delPassPGB del = new delPassPGB(frmsearch.TXTPGBDATA);
            del(helptext, tripdateenb, tripdate, session, organization);
            frmsearch.Owner = this;
            frmsearch.Show();
        }
        /// <summary>
        /// Opens the vehicle provider search with the current maintenance date.
        /// </summary>
        private void pbVEHPROHELP_Click(object sender, EventArgs e)
        {
            helptext = "Maintenance Vehicle Provider Profile(Two)";
            tripdate = dateMaintenance.Text;

            SEARCHFORM frmsearch = new SEARCHFORM(this);
            delPassPGB del = new delPassPGB(frmsearch.TXTPGBDATA);
            del(helptext, tripdateenb, tripdate, session, organization);
            frmsearch.Owner = this;
            frmsearch.Show();
        }
        /// <summary>
        /// Switching to NEW clears everything and fetches a fresh number. CheckedChanged also fires
        /// when the button is unchecked, hence the Checked test.
        /// </summary>
        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked)
            {
                GETRESET();
            }
        }
        /// <summary>
        /// Switching to MODIFY clears everything, including the number, until a record is loaded
        /// through F1.
        /// </summary>
        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                GETMRESET();
            }
        }
        /// <summary>
        /// Opens the labour search with the current maintenance date.
        /// </summary>
        private void pbLABOURID_Click(object sender, EventArgs e)
        {
            helptext = "Maintenance Vehicle Labour Profile(Two)";
            tripdate = dateMaintenance.Text;

            SEARCHFORM frmsearch = new SEARCHFORM(this);
            delPassPGB del = new delPassPGB(frmsearch.TXTPGBDATA);
            del(helptext, tripdateenb, tripdate, session, organization);
            frmsearch.Owner = this;
            frmsearch.Show();
        }

        /// <summary>
        /// Looks up the labour name in PCSNP_PARTYMASTER on every text change. The name is cleared
        /// first, so an id with no match leaves it empty. Only SqlException is caught here.
        /// </summary>
        private void txtLABOURID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                txtLABOURNAME.Text = "";
                string strsearch = "select PartyName from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(strsearch, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", txtLABOURID.Text.Trim());
                dsLID = new DataSet();
                da.Fill(dsLID, "PCSNP_PARTYMASTER");
                if (dsLID.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    txtLABOURNAME.Text = dsLID.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }
            }
            catch (SqlException exsql)
            {
                MessageBox.Show(exsql.Message);
            }
            finally { con.Close(); }
        }

        /// <summary>
        /// Blocking typed characters keeps the sub firm text equal to a list entry, which every
        /// query filters on.
        /// </summary>
        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Delete is blocked in KeyDown, as it produces no KeyPress.
        /// </summary>
        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Adds or updates one item line. It requires a vehicle number that SP_VEHICLE_EXIST
        /// accepts and a non-empty amount, then GETCALCULATE writes the row, the total is rebuilt
        /// and the line boxes are cleared. The provider box is not cleared, because every line of a
        /// record shares it.
        /// </summary>
        private void btnADD_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                toolTipTitle.ToolTipTitle = "EMPTY";
                toolTipTitle.Show("VEHICLE NO. SHOULDN'T EMPTY", txtVEHICLENO);
                txtVEHICLENO.Focus();
                return;
            }
            // VEHICLEEXIST runs only for a typed number, so an empty box never reaches the
            // database.
            if (!String.IsNullOrEmpty(txtVEHICLENO.Text.Trim()) && VEHICLEEXIST().Equals("Does Not Exist"))
            {
                toolTipTitle.ToolTipTitle = "WRONG INPUT";
                toolTipTitle.Show("VEHICLE NO. DOESN'T EXIST", txtVEHICLENO);
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;
                txtVEHICLENO.Focus();
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().ToString().Length);
                return;
            }
            if (String.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
            {
                toolTipTitle.ToolTipTitle = "EMPTY";
                toolTipTitle.Show("AMOJNT SHOULDN'T EMPTY", txtAMOUNT);
                txtAMOUNT.Focus();
                return;
            }
            // The row must be written before CALCULATEMAINTENANCEAMOUNT sums the grid.
            GETCALCULATE();
            CALCULATEMAINTENANCEAMOUNT();
            dgvITEM.ClearSelection();
            // foe next entry data to remain fresh

            txtVEHICLENO.Text = "";
            cmbVEHICLETYPE.Text = "";
            txtLABOURID.Text = "";
            txtLABOURNAME.Text = "";
            txtAMOUNT.Text = "";
            txtREMARK.Text = "";
            txtVEHICLENO.Focus();
        }
        /// <summary>
        /// Looks for a row with the same vehicle number, labour id and remark as the boxes. A match
        /// only gets its amount replaced, not added to, so a row at 500 re-entered with 650 becomes
        /// 650. Otherwise a new row is appended with the serial one above the largest, so serials
        /// 1, 2, 4 give 5. In MODIFY with a bound table the new line goes in as a DataRow.
        /// </summary>
        private void GETCALCULATE()
        {
            try
            {
                int rowNum = 0;
                prowindex = -1;
                foreach (DataGridViewRow dgr in dgvITEM.Rows)
                {
                    // When several rows match, the last one wins, because the loop doesn't stop at
                    // the first match.
                    if (dgr.Cells[2].FormattedValue.ToString().Equals(txtVEHICLENO.Text.Trim()) && dgr.Cells[4].FormattedValue.ToString().Equals(txtLABOURID.Text.Trim())
                        && dgr.Cells[7].FormattedValue.ToString().Equals(txtREMARK.Text.Trim()))
                    {
                        prowindex = dgr.Index;
                    }
                }
                if (rbtnNEW.Checked)
                {
                    if (prowindex != -1)
                    {
                        // The amount was already checked non-empty by btnADD_Click. Text that
                        // isn't a number makes Convert.ToDecimal throw, and the catch below shows
                        // it.
                        dgvITEM[6, prowindex].Value = (Convert.ToInt32(txtAMOUNT.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtAMOUNT.Text.Trim()) : 0);
                    }
                    else
                    {
                        if (dgvITEM.Rows.Count > 0)
                        {
                            // Max over column 1 works whether serials are ints set here or strings
                            // written by renumbering, because Convert.ToInt32 accepts both.
                            rowNum = (dgvITEM.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[1].Value)));
                            rowNum += 1;
                        }
                        else
                        {
                            rowNum = 1;
                        }
                        dgvITEM.Rows.Add();
                        row = dgvITEM.Rows.Count - 1;
                        dgvITEM[1, row].Value = rowNum;
                        dgvITEM[2, row].Value = txtVEHICLENO.Text.Trim();
                        dgvITEM[3, row].Value = cmbVEHICLETYPE.Text.Trim();
                        dgvITEM[4, row].Value = txtLABOURID.Text.Trim();
                        dgvITEM[5, row].Value = txtLABOURNAME.Text.Trim();
                        dgvITEM[6, row].Value = (Convert.ToInt32(txtAMOUNT.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtAMOUNT.Text.Trim()) : 0);
                        dgvITEM[7, row].Value = txtREMARK.Text.Trim();
                    }
                }
                else // MODIFY  
                {
                    if (prowindex == -1)
                    {
                        // An unbound grid takes new cells directly through Rows.Add.
                        if (dgvITEM.DataSource == null)
                        {
                            if (prowindex == -1)
                            {
                                if (dgvITEM.Rows.Count > 0)
                                {
                                    rowNum = (dgvITEM.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[1].Value)));
                                    rowNum += 1;
                                }
                                else
                                {
                                    rowNum = 1;
                                }
                                dgvITEM.Rows.Add();
                                row = dgvITEM.Rows.Count - 1;
                                dgvITEM[1, row].Value = rowNum;
                                dgvITEM[2, row].Value = txtVEHICLENO.Text.Trim();
                                dgvITEM[3, row].Value = cmbVEHICLETYPE.Text.Trim();
                                dgvITEM[4, row].Value = txtLABOURID.Text.Trim();
                                dgvITEM[5, row].Value = txtLABOURNAME.Text.Trim();
                                dgvITEM[6, row].Value = (Convert.ToInt32(txtAMOUNT.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtAMOUNT.Text.Trim()) : 0);
                                dgvITEM[7, row].Value = txtREMARK.Text.Trim();
                            }
                            else
                            {
                                dgvITEM[6, prowindex].Value = (Convert.ToInt32(txtAMOUNT.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtAMOUNT.Text.Trim()) : 0);
                            }
                        }
                        else
                        {
                            if (dgvITEM.Rows.Count > 0)
                            {
                                rowNum = (dgvITEM.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[1].Value)));
                                rowNum += 1;
                            }
                            else
                            {
                                rowNum = 1;
                            }

                            // A bound grid does not allow Rows.Add, so the line goes into the
                            // underlying DataTable and appears through the binding.
                            DataTable dt = dgvITEM.DataSource as DataTable;
                            DataRow dr = dt.NewRow();
                            dr["TH_SNO"] = rowNum;
                            dr["TH_VEHICLENO"] = txtVEHICLENO.Text.Trim();
                            dr["TH_VEHICLETYPE"] = cmbVEHICLETYPE.Text.Trim();
                            dr["TH_LabourId"] = txtLABOURID.Text.Trim();
                            dr["TH_LabourName"] = txtLABOURNAME.Text.Trim();
                            dr["TH_AMOUNT"] = (Convert.ToInt32(txtAMOUNT.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtAMOUNT.Text.Trim()) : 0);
                            dr["TH_REMARK"] = txtREMARK.Text.Trim();
                            dt.Rows.Add(dr);
                        }
                    }
                    else
                    {
                        dgvITEM[6, prowindex].Value = (Convert.ToInt32(txtAMOUNT.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtAMOUNT.Text.Trim()) : 0);
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Sums column 6 of every item row as double and shows it with two decimals, so 150.5 and
        /// 49.5 give "200.00". btnSAVE_Click compares and saves this label's text.
        /// </summary>
        private void CALCULATEMAINTENANCEAMOUNT()
        {
            maintenanceamount = 0.00;
            for (int i = 0; i < dgvITEM.Rows.Count; i++)
            {
                maintenanceamount += Convert.ToDouble(dgvITEM.Rows[i].Cells[6].FormattedValue);
            }
            lblAmount.Text = maintenanceamount.ToString("0.00");
        }

        /// <summary>
        /// Looks up the chosen code's ChequeInfo and BankInfo flags. A flag reading "True" enables
        /// the cheque box or the bank search; otherwise the related value is cleared and disabled
        /// so it can't carry into the next line. An unknown code clears and disables every cheque
        /// and bank input. For "Cash", label16 shows the text RETURNCASHBAL.SendData returns for
        /// the session and sub firm.
        /// </summary>
        private void cmbSETTMODE_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string strsett = "select ChequeInfo, BankInfo from PCSNP_SETTLEMENTMASTER where Settlement_Code=@Settlement_Code";
                da = new SqlDataAdapter(strsett, con);
                da.SelectCommand.Parameters.AddWithValue("@Settlement_Code", cmbSETTMODE.Text.Trim());
                dsSETTINFO = new DataSet();
                da.Fill(dsSETTINFO, "PCSNP_SETTLEMENTMASTER");
                if (dsSETTINFO.Tables["PCSNP_SETTLEMENTMASTER"].Rows.Count > 0)
                {
                    // A boolean column's value prints as "True" or "False", so this text
                    // comparison matches a set flag.
                    if (dsSETTINFO.Tables["PCSNP_SETTLEMENTMASTER"].Rows[0]["ChequeInfo"].ToString().Equals("True"))
                    {
                        chequeinfo = "True";
                        txtCHEQUE.Enabled = true;
                    }
                    else
                    {
                        chequeinfo = "False";
                        txtCHEQUE.Text = "";
                        txtCHEQUE.Enabled = false;
                    }
                    if (dsSETTINFO.Tables["PCSNP_SETTLEMENTMASTER"].Rows[0]["BankInfo"].ToString().Equals("True"))
                    {
                        bankinfo = "True";
                        pbBANKHELP.Enabled = true;
                    }
                    else
                    {
                        bankinfo = "False";
                        lblBankId.Text = "";
                        pbBANKHELP.Enabled = false;
                    }
                    if (cmbSETTMODE.Text.Trim().Equals("Cash"))
                    {
                        label16.Text = RETURNCASHBAL.SendData(session, cmbFIRM.Text.Trim().ToString());
                    }
                    else
                    {
                        label16.Text = " ";
                    }
                }
                else
                {
                    if (cmbSETTMODE.Text.Trim().Equals("Cash"))
                    {
                        label16.Text = RETURNCASHBAL.SendData(session, cmbFIRM.Text.Trim().ToString());
                    }
                    else
                    {
                        label16.Text = " ";
                    }
                    chequeinfo = "False";
                    bankinfo = "False";
                    txtCHEQUE.Enabled = false;
                    txtBANKNAME.Enabled = false;
                    pbBANKHELP.Enabled = false;
                    txtCHEQUE.Text = "";
                    lblBankId.Text = "";
                    txtBANKNAME.Text = "";
                }
            }
            catch (SqlException dbex)
            {
                MessageBox.Show(dbex.Message, "ERROR 1009", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 1013", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally { con.Close(); }
        }
        /// <summary>
        /// Adds a settlement line, or overwrites the one with the same mode, cheque number and bank
        /// id, copying mode, amount, cheque, cheque date, bank and remark into columns 1 to 7. It
        /// then re-sums and empties mode and amount. Emptying the mode raises
        /// cmbSETTMODE_TextChanged, which clears the cheque and bank fields when no code matches
        /// the empty text.
        /// </summary>
        private void btnSETTADD_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(cmbSETTMODE.Text.Trim()))
            {
                toolTipTitle.ToolTipTitle = "EMPTY";
                toolTipTitle.Show("SETTLEMENT MODE SHOULDN'T EMPTY", cmbSETTMODE);
                cmbSETTMODE.Focus();
                return;
            }
            else if (String.IsNullOrEmpty(txtSETTAMOUNT.Text.Trim()))
            {
                toolTipTitle.ToolTipTitle = "EMPTY";
                toolTipTitle.Show("SETT. AMOUNT SHOULDN'T EMPTY", txtSETTAMOUNT);
                txtSETTAMOUNT.Focus();
                return;
            }
            else
            {
                settrowindex = -1;
                foreach (DataGridViewRow dgr in dgvSETTMODE.Rows)
                {
                    // Lines match on mode, cheque and bank id only, so a different amount updates
                    // the line instead of adding one.
                    if (dgr.Cells[1].FormattedValue.ToString().Equals(cmbSETTMODE.Text.Trim()) && dgr.Cells[3].FormattedValue.ToString().Equals(txtCHEQUE.Text.Trim()) &&
                        dgr.Cells[5].FormattedValue.ToString().Equals(lblBankId.Text.Trim()))
                    {
                        settrowindex = dgr.Index;
                    }
                }
                if (rbtnNEW.Checked)
                {
                    if (settrowindex != -1)
                    {
                        dgvSETTMODE[1, settrowindex].Value = cmbSETTMODE.Text.Trim();
                        dgvSETTMODE[2, settrowindex].Value = txtSETTAMOUNT.Text.Trim();
                        dgvSETTMODE[3, settrowindex].Value = txtCHEQUE.Text.Trim();
                        dgvSETTMODE[4, settrowindex].Value = dateCHEQUE.Text;
                        dgvSETTMODE[5, settrowindex].Value = lblBankId.Text.Trim();
                        dgvSETTMODE[6, settrowindex].Value = txtBANKNAME.Text.Trim();
                        dgvSETTMODE[7, settrowindex].Value = txtSETTREMARK.Text.Trim();
                        CALCULATESETTAMOUNT();
                        cmbSETTMODE.Text = "";
                        txtSETTAMOUNT.Text = "";
                        cmbSETTMODE.Focus();
                    }
                    else
                    {
                        dgvSETTMODE.Rows.Add();
                        rowSETT = dgvSETTMODE.Rows.Count - 1;
                        dgvSETTMODE[1, rowSETT].Value = cmbSETTMODE.Text.Trim();
                        dgvSETTMODE[2, rowSETT].Value = txtSETTAMOUNT.Text.Trim();
                        dgvSETTMODE[3, rowSETT].Value = txtCHEQUE.Text.Trim();
                        dgvSETTMODE[4, rowSETT].Value = dateCHEQUE.Text;
                        dgvSETTMODE[5, rowSETT].Value = lblBankId.Text.Trim();
                        dgvSETTMODE[6, rowSETT].Value = txtBANKNAME.Text.Trim();
                        dgvSETTMODE[7, rowSETT].Value = txtSETTREMARK.Text.Trim();
                        CALCULATESETTAMOUNT();
                        cmbSETTMODE.Text = "";
                        txtSETTAMOUNT.Text = "";
                        cmbSETTMODE.Focus();
                    }
                }
                else // MODIFY  
                {
                    if (settrowindex == -1)
                    {
                        if (dgvSETTMODE.DataSource == null)
                        {
                            if (settrowindex == -1)
                            {
                                dgvSETTMODE.Rows.Add();
                                rowSETT = dgvSETTMODE.Rows.Count - 1;
                                dgvSETTMODE[1, rowSETT].Value = cmbSETTMODE.Text.Trim();
                                dgvSETTMODE[2, rowSETT].Value = txtSETTAMOUNT.Text.Trim();
                                dgvSETTMODE[3, rowSETT].Value = txtCHEQUE.Text.Trim();
                                dgvSETTMODE[4, rowSETT].Value = dateCHEQUE.Text;
                                dgvSETTMODE[5, rowSETT].Value = lblBankId.Text.Trim();
                                dgvSETTMODE[6, rowSETT].Value = txtBANKNAME.Text.Trim();
                                dgvSETTMODE[7, rowSETT].Value = txtSETTREMARK.Text.Trim();
                                CALCULATESETTAMOUNT();
                                cmbSETTMODE.Text = "";
                                txtSETTAMOUNT.Text = "";
                                cmbSETTMODE.Focus();
                            }
                            else
                            {
                                dgvSETTMODE[1, settrowindex].Value = cmbSETTMODE.Text.Trim();
                                dgvSETTMODE[2, settrowindex].Value = txtSETTAMOUNT.Text.Trim();
                                dgvSETTMODE[3, settrowindex].Value = txtCHEQUE.Text.Trim();
                                dgvSETTMODE[4, settrowindex].Value = dateCHEQUE.Text;
                                dgvSETTMODE[5, settrowindex].Value = lblBankId.Text.Trim();
                                dgvSETTMODE[6, settrowindex].Value = txtBANKNAME.Text.Trim();
                                dgvSETTMODE[7, settrowindex].Value = txtSETTREMARK.Text.Trim();
                                CALCULATESETTAMOUNT();
                                cmbSETTMODE.Text = "";
                                txtSETTAMOUNT.Text = "";
                                cmbSETTMODE.Focus();
                            }
                        }
                        else
                        {
                            // With a bound DataTable, the line goes in as a DataRow keyed by the
                            // SETT column names.
                            DataTable dt = dgvSETTMODE.DataSource as DataTable;
                            DataRow dr = dt.NewRow();
                            dr["SETTBILLMODE"] = cmbSETTMODE.Text.Trim();
                            dr["SETTBILLAMOUNT"] = txtSETTAMOUNT.Text.Trim();
                            dr["SETTCHEQUE"] = txtCHEQUE.Text.Trim();
                            dr["SETTCHEQUEDATE"] = dateCHEQUE.Text;
                            dr["SETTBANKID"] = lblBankId.Text.Trim();
                            dr["SETTBANKNAME"] = txtBANKNAME.Text.Trim();
                            dr["SETTREMARK"] = txtSETTREMARK.Text.Trim();
                            dt.Rows.Add(dr);
                            CALCULATESETTAMOUNT();
                            cmbSETTMODE.Text = "";
                            txtSETTAMOUNT.Text = "";
                            cmbSETTMODE.Focus();
                        }
                    }
                    else
                    {
                        dgvSETTMODE[1, settrowindex].Value = cmbSETTMODE.Text.Trim();
                        dgvSETTMODE[2, settrowindex].Value = txtSETTAMOUNT.Text.Trim();
                        dgvSETTMODE[3, settrowindex].Value = txtCHEQUE.Text.Trim();
                        dgvSETTMODE[4, settrowindex].Value = dateCHEQUE.Text;
                        dgvSETTMODE[5, settrowindex].Value = lblBankId.Text.Trim();
                        dgvSETTMODE[6, settrowindex].Value = txtBANKNAME.Text.Trim();
                        dgvSETTMODE[7, settrowindex].Value = txtSETTREMARK.Text.Trim();
                        CALCULATESETTAMOUNT();
                        cmbSETTMODE.Text = "";
                        txtSETTAMOUNT.Text = "";
                        cmbSETTMODE.Focus();
                    }
                }
            }
        }
        /// <summary>
        /// Sums column 2 and shows the result in parentheses, so 100 and 50.25 give "(150.25)".
        /// settamount is what btnSAVE_Click compares with lblAmount and stores as TH_CR.
        /// </summary>
        private void CALCULATESETTAMOUNT()
        {
            settamount = 0.000;
            for (int i = 0; i < dgvSETTMODE.Rows.Count; i++)
            {
                settamount += Convert.ToDouble(dgvSETTMODE.Rows[i].Cells[2].FormattedValue);
            }
            label24.Text = "(" + settamount.ToString("0.00") + ")";
        }
        /// <summary>
        /// Opens the bank search. The chosen code returns through PassBankCode.
        /// </summary>
        private void pbBANKHELP_Click(object sender, EventArgs e)
        {
            helptext = "VM Bank Profile(Two)";

            SEARCHFORM frmsearch = new SEARCHFORM(this);
            delPassPGB del = new delPassPGB(frmsearch.TXTPGBDATA);
            del(helptext, tripdateenb, tripdate, session, organization);

            frmsearch.Owner = this;
            frmsearch.Show();
        }
        /// <summary>
        /// Reloads the settlement codes. The DataSource is cleared first so the list starts empty,
        /// and SelectedIndex -1 leaves no mode chosen.
        /// </summary>
        private void BINDSETTMODE()
        {
            try
            {
                cmbSETTMODE.DataSource = null;
                string strselect = "select Settlement_Code from PCSNP_SETTLEMENTMASTER";
                da = new SqlDataAdapter(strselect, con);
                dsSETTMODE = new DataSet();
                da.Fill(dsSETTMODE, "PCSNP_SETTLEMENTMASTER");
                if (dsSETTMODE.Tables["PCSNP_SETTLEMENTMASTER"].Rows.Count > 0)
                {
                    cmbSETTMODE.DataSource = dsSETTMODE.Tables["PCSNP_SETTLEMENTMASTER"];
                    cmbSETTMODE.DisplayMember = "Settlement_Code";
                    cmbSETTMODE.SelectedIndex = -1;
                }
            }
            catch (SqlException saex)
            {
                MessageBox.Show(saex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally { con.Close(); }
        }

        /// <summary>
        /// Column 0 is the REMOVE button. The row is dropped and the settled total re-summed, and
        /// header clicks (row -1) are ignored.
        /// </summary>
        private void dgvSETTMODE_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                dgvSETTMODE.Rows.RemoveAt(e.RowIndex);
                CALCULATESETTAMOUNT();
            }
        }

        /// <summary>
        /// Turns the bank id set by PassBankCode, or cleared by the mode handler, into a party
        /// name. No match empties the name.
        /// </summary>
        private void lblBankId_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string strbankname = "select PartyName from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(strbankname, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", lblBankId.Text.Trim());
                dsBANKNAME = new DataSet();
                da.Fill(dsBANKNAME, "PCSNP_PARTYMASTER");
                if (dsBANKNAME.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    txtBANKNAME.Text = dsBANKNAME.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }
                else
                {
                    txtBANKNAME.Text = "";
                }
            }
            catch (SqlException dbex)
            {
                MessageBox.Show(dbex.Message, "ERROR 1434", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 1438", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally { con.Close(); }
        }

        /// <summary>
        /// Hides the validation tooltip as soon as the user types in the vehicle box.
        /// </summary>
        private void txtVEHICLENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtVEHICLENO);
        }
        /// <summary>
        /// Down moves focus into the vehicle pop-up and its selection one row down, stopping at the
        /// last row. Enter while the pop-up shows takes its first row, not the highlighted one,
        /// fills number and type, hides the pop-up and moves to the labour id.
        /// </summary>
        private void txtVEHICLENO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvVehOwnerList;
                if ((dgvVehOwnerList.RowCount > 0) && (dgvVehOwnerList.SelectedRows.Count > 0))
                {
                    int c = dgvVehOwnerList.Rows.Count;
                    int a = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (a == (c - 1))
                    {
                        return;
                    }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[a + 1].Selected = true;
                    dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[a + 1].Cells[0];
                }
            }

            if (e.KeyCode == Keys.Enter)
            {
                if (dgvVehOwnerList.Visible == true && dgvVehOwnerList.Rows.Count > 0)
                {
                    txtVEHICLENO.Text = dgvVehOwnerList.Rows[0].Cells[0].FormattedValue.ToString();
                    cmbVEHICLETYPE.Text = dgvVehOwnerList.Rows[0].Cells[1].FormattedValue.ToString();
                    dgvVehOwnerList.Focus();
                    dgvVehOwnerList.Visible = false;
                    txtLABOURID.Focus();
                }
            }
        }
        /// <summary>
        /// Shift+Tab leaves the box backwards, so the pop-up is hidden. PreviewKeyDown sees Tab,
        /// which KeyDown would not receive.
        /// </summary>
        private void txtVEHICLENO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvVehOwnerList.Visible = false;
            }
        }
        /// <summary>
        /// Re-queries on every key release while the box has text, so the pop-up follows the
        /// current text with its first row selected. Empty text unbinds and hides it.
        /// </summary>
        private void txtVEHICLENO_KeyUp(object sender, KeyEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                dgvVehOwnerList.Visible = true;
                dgvVehOwnerList.DataSource = PopulateVehicleNoDataGridView();
                if (this.dgvVehOwnerList.Rows.Count > 0)
                {
                    dgvVehOwnerList.Rows[0].Selected = true;
                    dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[0].Cells[0];
                }

            }
            else
            {
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;
            }
        }
        /// <summary>
        /// Searches vehicles for the typed term through SP_LEDGERKEYUPVEHICLEPRO, also passing the
        /// provider id, so the results depend on which provider is entered. Empty text or a
        /// database error returns null, which leaves the grid empty.
        /// </summary>
        private DataTable PopulateVehicleNoDataGridView()
        {
            try
            {
                if (!String.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUPVEHICLEPRO", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Fill opens and closes the connection itself when it finds it closed, so no
                    // explicit Open is needed.
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "VEHICLEPRO");
                    da.SelectCommand.Parameters.AddWithValue("@VehicleProvider", txtVEHPROID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtVEHICLENO.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                return null;
            }
            catch (SqlException) { return null; }
            finally { con.Close(); }
        }

        /// <summary>
        /// An empty vehicle number also clears the type that came with it.
        /// </summary>
        private void txtVEHICLENO_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                cmbVEHICLETYPE.Text = "";
            }
        }
        /// <summary>
        /// Binding selects the first row. Clearing it here leaves the selection to KeyUp, which
        /// sets row 0 explicitly.
        /// </summary>
        private void dgvVehOwnerList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvVehOwnerList.ClearSelection();
        }
        /// <summary>
        /// Up and Down move the highlighted row. Enter copies the current cell's row into number
        /// and type, hides the grid and moves to the labour id. Escape returns to the text box with
        /// its text selected.
        /// </summary>
        private void dgvVehOwnerList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveVNumberLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveVNumberLedgerDown();
            }
            if (e.KeyCode == Keys.Enter && dgvVehOwnerList.Rows.Count > 0)
            {
                txtVEHICLENO.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                cmbVEHICLETYPE.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                dgvVehOwnerList.Visible = false;
                txtLABOURID.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().Length);
                txtVEHICLENO.Focus();
            }
        }
        /// <summary>
        /// Moves the selection up one row, stopping at the top. Only Selected changes, not
        /// CurrentCell, and exceptions are discarded.
        /// </summary>
        private void moveVNumberLedgerUp()
        {
            try
            {
                if ((dgvVehOwnerList.RowCount > 0) && (dgvVehOwnerList.SelectedRows.Count > 0))
                {
                    int c = dgvVehOwnerList.Rows.Count;
                    int a = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (a == 0)
                    {
                        return;
                    }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[a - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Moves the selection down one row, stopping at the last. Only Selected changes, and
        /// exceptions are discarded.
        /// </summary>
        private void moveVNumberLedgerDown()
        {
            try
            {
                if ((dgvVehOwnerList.RowCount > 0) && (dgvVehOwnerList.SelectedRows.Count > 0))
                {
                    int c = dgvVehOwnerList.Rows.Count;
                    int a = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (a == (c - 1))
                    {
                        return;
                    }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[a + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Hides the validation tooltip as soon as the user types in the provider box.
        /// </summary>
        private void txtVEHPROID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtVEHPROID);
        }
        /// <summary>
        /// Same pattern as the vehicle box. Enter takes the first pop-up row into provider id and
        /// name, then moves to the vehicle number.
        /// </summary>
        private void txtVEHPROID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvVehicleProList;
                if ((dgvVehicleProList.RowCount > 0) && (dgvVehicleProList.SelectedRows.Count > 0))
                {
                    int c = dgvVehicleProList.Rows.Count;
                    int a = dgvVehicleProList.SelectedCells[0].OwningRow.Index;
                    if (a == (c - 1))
                    {
                        return;
                    }
                    dgvVehicleProList.ClearSelection();
                    dgvVehicleProList.Rows[a + 1].Selected = true;
                    dgvVehicleProList.CurrentCell = dgvVehicleProList.Rows[a + 1].Cells[0];
                }
            }

            if (e.KeyCode == Keys.Enter)
            {
                if (dgvVehicleProList.Visible == true && dgvVehicleProList.Rows.Count > 0)
                {
                    txtVEHPROID.Text = dgvVehicleProList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtVEHPRONAME.Text = dgvVehicleProList.Rows[0].Cells[1].FormattedValue.ToString();
                    dgvVehicleProList.Focus();
                    dgvVehicleProList.Visible = false;
                    txtVEHICLENO.Focus();
                }
            }
        }
        /// <summary>
        /// Hides the provider pop-up when Shift+Tab leaves the box backwards.
        /// </summary>
        private void txtVEHPROID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvVehicleProList.Visible = false;
            }
        }
        /// <summary>
        /// Re-queries the provider list on each key release while text is present, and hides it
        /// when the box is empty.
        /// </summary>
        private void txtVEHPROID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtVEHPROID.Text.Trim()))
            {
                dgvVehicleProList.Visible = true;
                dgvVehicleProList.DataSource = PopulateVehicleProviderDataGridView();
                if (this.dgvVehicleProList.Rows.Count > 0)
                {
                    dgvVehicleProList.Rows[0].Selected = true;
                    dgvVehicleProList.CurrentCell = dgvVehicleProList.Rows[0].Cells[0];
                }

            }
            else
            {
                dgvVehicleProList.DataSource = null;
                dgvVehicleProList.Visible = false;
            }
        }
        /// <summary>
        /// Searches ledgers through SP_LEDGERKEYUP with action LEDGER. The labour lookup calls the
        /// same procedure with the same action. Empty text or a database error returns null.
        /// </summary>
        private DataTable PopulateVehicleProviderDataGridView()
        {
            try
            {
                if (!String.IsNullOrEmpty(txtVEHPROID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtVEHPROID.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                return null;
            }
            catch (SqlException) { return null; }
            finally { con.Close(); }
        }

        /// <summary>
        /// An empty id also clears the name, since the name box can't be edited.
        /// </summary>
        private void txtVEHPROID_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtVEHPROID.Text.Trim()))
            {
                txtVEHPRONAME.Text = "";
            }
        }
        /// <summary>
        /// Clears the default selection that binding makes.
        /// </summary>
        private void dgvVehicleProList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvVehicleProList.ClearSelection();
        }
        /// <summary>
        /// Enter copies the current cell's row into provider id and name and moves to the vehicle
        /// number. Escape returns to the id box with its text selected.
        /// </summary>
        private void dgvVehicleProList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveVehProLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveVehProLedgerDown();
            }
            if (e.KeyCode == Keys.Enter && dgvVehicleProList.Rows.Count > 0)
            {
                txtVEHPROID.Text = dgvVehicleProList.Rows[dgvVehicleProList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                txtVEHPRONAME.Text = dgvVehicleProList.Rows[dgvVehicleProList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                dgvVehicleProList.Visible = false;
                txtVEHICLENO.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtVEHPROID.Select(0, txtVEHPROID.Text.Trim().Length);
                txtVEHPROID.Focus();
            }
        }
        /// <summary>
        /// Moves the provider selection up one row, stopping at the top.
        /// </summary>
        private void moveVehProLedgerUp()
        {
            try
            {
                if ((dgvVehicleProList.RowCount > 0) && (dgvVehicleProList.SelectedRows.Count > 0))
                {
                    int c = dgvVehicleProList.Rows.Count;
                    int a = dgvVehicleProList.SelectedCells[0].OwningRow.Index;
                    if (a == 0)
                    {
                        return;
                    }
                    dgvVehicleProList.ClearSelection();
                    dgvVehicleProList.Rows[a - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Moves the provider selection down one row, stopping at the last.
        /// </summary>
        private void moveVehProLedgerDown()
        {
            try
            {
                if ((dgvVehicleProList.RowCount > 0) && (dgvVehicleProList.SelectedRows.Count > 0))
                {
                    int c = dgvVehicleProList.Rows.Count;
                    int a = dgvVehicleProList.SelectedCells[0].OwningRow.Index;
                    if (a == (c - 1))
                    {
                        return;
                    }
                    dgvVehicleProList.ClearSelection();
                    dgvVehicleProList.Rows[a + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Hides the validation tooltip as soon as the user types in the labour box.
        /// </summary>
        private void txtLABOURID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtLABOURID);
        }
        /// <summary>
        /// Same pattern again. Enter takes the first pop-up row into labour id and name, then moves
        /// to the amount.
        /// </summary>
        private void txtLABOURID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvLabourList;
                if ((dgvLabourList.RowCount > 0) && (dgvLabourList.SelectedRows.Count > 0))
                {
                    int c = dgvLabourList.Rows.Count;
                    int a = dgvLabourList.SelectedCells[0].OwningRow.Index;
                    if (a == (c - 1))
                    {
                        return;
                    }
                    dgvLabourList.ClearSelection();
                    dgvLabourList.Rows[a + 1].Selected = true;
                    dgvLabourList.CurrentCell = dgvLabourList.Rows[a + 1].Cells[0];
                }
            }

            if (e.KeyCode == Keys.Enter)
            {
                if (dgvLabourList.Visible == true && dgvLabourList.Rows.Count > 0)
                {
                    txtLABOURID.Text = dgvLabourList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtLABOURNAME.Text = dgvLabourList.Rows[0].Cells[1].FormattedValue.ToString();
                    dgvLabourList.Focus();
                    dgvLabourList.Visible = false;
                    txtAMOUNT.Focus();
                }
            }
        }
        /// <summary>
        /// Hides the labour pop-up when Shift+Tab leaves the box backwards.
        /// </summary>
        private void txtLABOURID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvLabourList.Visible = false;
            }
        }
        /// <summary>
        /// Re-queries the labour list on each key release while text is present, and hides it when
        /// the box is empty.
        /// </summary>
        private void txtLABOURID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtLABOURID.Text.Trim()))
            {
                dgvLabourList.Visible = true;
                dgvLabourList.DataSource = PopulateSourceDataGridView();
                if (this.dgvLabourList.Rows.Count > 0)
                {
                    dgvLabourList.Rows[0].Selected = true;
                    dgvLabourList.CurrentCell = dgvLabourList.Rows[0].Cells[0];
                }

            }
            else
            {
                dgvLabourList.DataSource = null;
                dgvLabourList.Visible = false;
            }
        }
        /// <summary>
        /// Same SP_LEDGERKEYUP search as the provider lookup, using the labour id text. It returns
        /// null for empty text or a database error.
        /// </summary>
        private DataTable PopulateSourceDataGridView()
        {
            try
            {
                if (!String.IsNullOrEmpty(txtLABOURID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtLABOURID.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                return null;
            }
            catch (SqlException) { return null; }
            finally { con.Close(); }
        }

        /// <summary>
        /// An empty id also clears the labour name.
        /// </summary>
        private void txtLABOURID_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtLABOURID.Text.Trim()))
            {
                txtLABOURNAME.Text = "";
            }
        }
        /// <summary>
        /// Clears the default selection that binding makes.
        /// </summary>
        private void dgvLabourList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvLabourList.ClearSelection();
        }
        /// <summary>
        /// Enter copies the current cell's row into labour id and name and moves to the amount.
        /// Escape returns to the id box with its text selected.
        /// </summary>
        private void dgvLabourList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveLabourLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveLabourLedgerDown();
            }
            if (e.KeyCode == Keys.Enter && dgvLabourList.Rows.Count > 0)
            {
                txtLABOURID.Text = dgvLabourList.Rows[dgvLabourList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                txtLABOURNAME.Text = dgvLabourList.Rows[dgvLabourList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                dgvLabourList.Visible = false;
                txtAMOUNT.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtLABOURID.Select(0, txtLABOURID.Text.Trim().Length);
                txtLABOURID.Focus();
            }
        }
        /// <summary>
        /// Moves the labour selection up one row, stopping at the top.
        /// </summary>
        private void moveLabourLedgerUp()
        {
            try
            {
                if ((dgvLabourList.RowCount > 0) && (dgvLabourList.SelectedRows.Count > 0))
                {
                    int c = dgvLabourList.Rows.Count;
                    int a = dgvLabourList.SelectedCells[0].OwningRow.Index;
                    if (a == 0)
                    {
                        return;
                    }
                    dgvLabourList.ClearSelection();
                    dgvLabourList.Rows[a - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Moves the labour selection down one row, stopping at the last.
        /// </summary>
        private void moveLabourLedgerDown()
        {
            try
            {
                if ((dgvLabourList.RowCount > 0) && (dgvLabourList.SelectedRows.Count > 0))
                {
                    int c = dgvLabourList.Rows.Count;
                    int a = dgvLabourList.SelectedCells[0].OwningRow.Index;
                    if (a == (c - 1))
                    {
                        return;
                    }
                    dgvLabourList.ClearSelection();
                    dgvLabourList.Rows[a + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Leaves no item row highlighted after a record is bound.
        /// </summary>
        private void dgvITEM_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvITEM.ClearSelection();
        }
        /// <summary>
        /// Column 0 removes the line. The remaining serials are rewritten 1 to n as strings, so
        /// removing serial 2 of 1, 2, 3 leaves 1, 2, and the total is rebuilt.
        /// </summary>
        private void dgvITEM_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex == 0)
            {
                dgvITEM.Rows.RemoveAt(e.RowIndex);
                count = 1;
                for (int i = 0; i < dgvITEM.Rows.Count; i++)
                {
                    dgvITEM.Rows[i].Cells[1].Value = count.ToString();
                    count++;
                }
                CALCULATEMAINTENANCEAMOUNT();
            }
        }
        /// <summary>
        /// Writes one operational log entry: the series prefix, the maintenance number passed
        /// twice, user id, machine name, eight zero amounts, the total, two empty strings, sub
        /// firm, firm and session. It runs after add, modify and delete have written their rows.
        /// </summary>
        void CAPTUREOPERATIONALLOG(string operationaltype)
        {
            OperationalLog.SaveOperationalLog("VEHICLE MAINTENANCE", operationaltype, seriesprefix, txtMAINTENANCENO.Text.Trim().ToString(), txtMAINTENANCENO.Text.Trim().ToString(),
                userid, mname, "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", lblAmount.Text.Trim().ToString(), "", "", cmbFIRM.Text.Trim().ToString(), organization, session);
        }
    }
}
