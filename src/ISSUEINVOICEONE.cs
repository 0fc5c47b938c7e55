/*
 * Records products issued to vehicles as grid lines under one reference number and saves each line
 * as a trip-history row, calling a stock procedure for every line. On load the form reads the
 * session, organization and user from its LOGIN owner, fills the firm list and shows the next
 * reference number. Lookups come from inline lists that refresh on every key release, or from a
 * modeless SEARCHFORM whose callbacks fill the text boxes. btnADD validates a line and hands it to
 * GETCALCULATE, which merges it into an existing line or appends it, and RECALCULATE then totals
 * the grid. Save in modify mode deletes the stored lines before writing them again, and delete
 * marks them in one transaction. Every method shares the single connection con, which is opened
 * just before each command and closed right after it or in a finally block.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Issue entry (the variant LOGIN opens while PCSNP_DEFAULTFORM has no 'ISSUE ENTRY' row):
    /// products issued to vehicles, charged to a party, one PCSNP_TRIPHISTORY row of type ISSUE per
    /// line, written the way PURCHASEENTRYONE writes its purchase lines. A line is valued at MRP x
    /// quantity. The stock procedures count issue lines as going out.
    /// </summary>
    public partial class ISSUEINVOICEONE : Form
    {
        /// <summary>
        /// The one connection every method uses; nothing keeps it open between calls, because each
        /// command opens it only for its own execution and a finally block closes it again.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// Replaced by every stored-procedure call; methods read their output parameters from this
        /// field straight after ExecuteNonQuery, before any other call can overwrite it.
        /// </summary>
        SqlCommand cmd;
        /// <summary>
        /// Replaced by every query; Fill opens and closes con by itself when it is closed, so the
        /// select paths never call Open.
        /// </summary>
        SqlDataAdapter da;

        /// <summary>
        /// Used only to build the connection string in the constructor.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Shared by all validation messages, so its title is set again before every Show; typing
        /// in a box hides the tip shown on that box.
        /// </summary>
        ToolTip toolTip = new ToolTip();

        /// <summary>
        /// Receives each lookup query's result; every call creates a new table, so the three lookup
        /// lists never share rows.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// Lines of a loaded issue. While the grid is bound to it, GETCALCULATE adds new lines to
        /// this table rather than to the grid's rows, and GETRESET unbinds it.
        /// </summary>
        DataTable dtIEDETAIL;

        /// <summary>
        /// Used only at load, for the organization that is preselected in cmbFIRM.
        /// </summary>
        DataSet ds;
        /// <summary>
        /// Holds the product-master row of the typed particular, read by GETPARTICULARINFO.
        /// </summary>
        DataSet dsPARTICULARDETAIL;
        /// <summary>
        /// Holds the header columns of a loaded issue.
        /// </summary>
        DataSet dsIEINFO;
        /// <summary>
        /// Firm names bound to cmbFIRM.
        /// </summary>
        DataSet dsCMPINFO;

        /// <summary>
        /// Copied from the LOGIN owner at load; session and organization scope every query and
        /// every write on this form.
        /// </summary>
        string date;
        string userlevel;
        string organization;
        string session;
        /// <summary>
        /// User id of the login; written to TH_Uid on saved lines, to TH_CUid on delete, and passed
        /// to the operational log.
        /// </summary>
        string buid = "";
        /// <summary>
        /// Machine name, passed to SP_MANAGEPRBMQOH and to the operational log.
        /// </summary>
        string mname = "";
        /// <summary>
        /// The search kind handed to SEARCHFORM, set by each help button before the form opens.
        /// </summary>
        string helptext = "";
        /// <summary>
        /// TH_Uid of a loaded issue's header; cleared before each load, so it stays empty when
        /// nothing is found.
        /// </summary>
        string obuid = "";
        /// <summary>
        /// TYPE from the product master for the current particular; it is part of the key
        /// GETCALCULATE uses to merge lines and is saved as TH_TripType.
        /// </summary>
        string particulartype = "";
        /// <summary>
        /// Taken only from the second column of a material-list row the user picks; saved as
        /// TH_UOM.
        /// </summary>
        string particularuom = "";
        /// <summary>
        /// Filled by GETCURRREFRENCEBIND for a new issue or from TH_Prefix of a loaded one; written
        /// to TH_Prefix and to the log.
        /// </summary>
        string seriesprefix = "";

        /// <summary>
        /// Running sums built by RECALCULATE and shown in txtTOTQTY and txtGROSSAMOUNT.
        /// </summary>
        double totquantity;
        double totamount;

        /// <summary>
        /// Index of the grid line that matches the typed line in GETCALCULATE; -1 means no line
        /// matched.
        /// </summary>
        int prowindex = -1;
        /// <summary>
        /// Line number used while the grid is renumbered after a removal.
        /// </summary>
        int count = 1;

        public ISSUEINVOICEONE()
        {
            // The connection string is taken from DataLAccess once here; con itself is not opened
            // until a command needs it.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Matches SEARCHFORM.TXTPDATA; each help button binds an instance to it and calls it once
        /// to pass the search kind, session, firm combo and organization before showing the form.
        /// </summary>
        public delegate void delPassPV(string strhelp, String ssn, ComboBox subfm, string fm);

        /// <summary>
        /// Callback for a lookup form: puts the chosen party id into the supplier box.
        /// </summary>
        public void PassParticularSupp(string p)
        {
            txtSUPPLIERID.Text = p;
        }

        /// <summary>
        /// Callback for a lookup form: puts the chosen vehicle number into the vehicle box.
        /// </summary>
        public void PassVehicleNo(string p)
        {
            txtVEHICLENO.Text = p;
        }

        /// <summary>
        /// Callback for a lookup form: puts the chosen item name into the particular box and loads
        /// its MRP, type and stock.
        /// </summary>
        public void PassParticularItem(string p)
        {
            txtPARTICULAR.Text = p;
            // GETPARTICULARINFO reads the name from txtPARTICULAR, so the text has to be set
            // first.
            GETPARTICULARINFO();
        }

        /// <summary>
        /// Callback from the issue search: loads the lines and header of issue p (type ISSUE) of
        /// the session, selected firm and organization.
        /// </summary>
        public void PassParticularReference(string p)
        {
            try
            {
                // The grid is unbound before Rows.Clear, which a data-bound grid does not allow;
                // this also keeps lines typed earlier from mixing with the loaded ones.
                dgvITEM.DataSource = null;
                dgvITEM.Rows.Clear();
                obuid = "";
                // Zeroes the totals, so they are correct even when the load below finds nothing.
                RECALCULATE();
                // Both queries below read the reference back from this box, so it has to be set
                // before they run.
                txtREFERENCENO.Text = p;

                // The key here (TH_No, type ISSUE, session, sub-firm, firm) is the same one that
                // save deletes by and delete updates by, so all three act on the same rows.
                string s = "select TH_SNO,TH_VehicleNo,TH_PARTICULAR,TH_MRP,TH_QUANTITY,TH_AMOUNT,TH_TripType,TH_UOM from PCSNP_TRIPHISTORY " +
                    "where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(s, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "ISSUE");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dtIEDETAIL = new DataTable();
                da.Fill(dtIEDETAIL);
                // When nothing is found the grid stays unbound and empty, and later lines go
                // through the Rows.Add path in GETCALCULATE.
                if (dtIEDETAIL.Rows.Count > 0)
                {
                    // Columns are bound by position: 0 is the remove button and stays unbound.
                    dgvITEM.AutoGenerateColumns = false;
                    dgvITEM.Columns[1].Name = "TH_SNO";
                    dgvITEM.Columns[1].DataPropertyName = "TH_SNO";
                    dgvITEM.Columns[2].Name = "TH_VehicleNo";
                    dgvITEM.Columns[2].DataPropertyName = "TH_VehicleNo";
                    dgvITEM.Columns[3].Name = "TH_PARTICULAR";
                    dgvITEM.Columns[3].DataPropertyName = "TH_PARTICULAR";
                    dgvITEM.Columns[4].Name = "TH_MRP";
                    dgvITEM.Columns[4].DataPropertyName = "TH_MRP";
                    dgvITEM.Columns[5].Name = "TH_QUANTITY";
                    dgvITEM.Columns[5].DataPropertyName = "TH_QUANTITY";
                    dgvITEM.Columns[6].Name = "TH_AMOUNT";
                    dgvITEM.Columns[6].DataPropertyName = "TH_AMOUNT";
                    dgvITEM.Columns[7].Name = "TH_TripType";
                    dgvITEM.Columns[7].DataPropertyName = "TH_TripType";
                    dgvITEM.Columns[8].Name = "TH_UOM";
                    dgvITEM.Columns[8].DataPropertyName = "TH_UOM";
                    // From here on the rows come from dtIEDETAIL, so a bound grid cannot take
                    // Rows.Add, which is why GETCALCULATE checks DataSource.
                    dgvITEM.DataSource = dtIEDETAIL;
                }

                // Distinct over the header columns; if the lines of one issue differ in any of
                // these columns, several rows come back and only the first is used.
                string se = "select distinct TH_Prefix,TH_BillToId,TH_BillToName,TH_Date,TH_Remark,TH_Uid " +
                    "from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(se, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "ISSUE");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dsIEINFO = new DataSet();
                da.Fill(dsIEINFO, "PCSNP_TRIPHISTORY");
                if (dsIEINFO.Tables["PCSNP_TRIPHISTORY"].Rows.Count > 0)
                {
                    seriesprefix = dsIEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Prefix"].ToString();
                    // The date passes through a string and is parsed with the current culture.
                    dateINVOICE.Value = Convert.ToDateTime(dsIEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Date"].ToString());
                    txtREMARK.Text = dsIEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Remark"].ToString();
                    obuid = dsIEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Uid"].ToString();
                    txtSUPPLIERID.Text = dsIEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_BillToId"].ToString();
                    txtSUPPLIERNAME.Text = dsIEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_BillToName"].ToString();
                }
                // Totals are computed again from the loaded lines.
                RECALCULATE();
            }
            catch (SqlException sed)
            {
                MessageBox.Show(sed.Message);
            }
            catch (Exception eex)
            {
                MessageBox.Show(eex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        private void ISSUEINVOICEONE_Load(object sender, EventArgs e)
        {
            try
            {
                // The form must be opened with a LOGIN owner; with no owner, or an owner of
                // another type, the first member access or the cast throws, the message is shown,
                // and session and organization stay unset.
                LOGIN frm = (LOGIN)this.Owner;
                date = frm.label9.Text;
                userlevel = frm.lbluserlevel.Text;
                // Takes the text after "->" in the login caption: for "LOGIN->ABC", IndexOf gives
                // 5, Substring(7) gives "ABC". Without "->", IndexOf gives -1 and only the first
                // character is dropped.
                organization = frm.Text.Substring(frm.Text.IndexOf("->") + 2);
                session = frm.label13.Text;
                buid = frm.lbluid.Text;
                mname = Environment.MachineName;

                this.Text = "ISSUE ENTRY ->" + organization;

                BINDCOMPANY();
                // The first organization whose User_Level is 'T' becomes the preselected firm.
                string si = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(si, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
                // Shows the next reference number for the preselected firm; unlike GETRESET, this
                // call does not depend on the mode.
                GETREFERENCEBIND();

                // The lookup lists open just under their text boxes.
                dgvSupplierList.Size = new System.Drawing.Size(700, 200);
                dgvSupplierList.Location = new System.Drawing.Point(150, 176);

                dgvVehOwnerList.Size = new System.Drawing.Size(600, 200);
                dgvVehOwnerList.Location = new System.Drawing.Point(10, 266);

                dgvMaterialList.Size = new System.Drawing.Size(500, 200);
                dgvMaterialList.Location = new System.Drawing.Point(220, 266);

                // Input starts at the firm, the first field of the tab order the KeyDown handler
                // follows.
                this.ActiveControl = cmbFIRM;
            }
            catch (SqlException sex)
            {
                MessageBox.Show(sex.Message);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Binds the PCSNP_FIRM names to cmbFIRM; when the table is empty the combo is left
        /// unbound.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                string s = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(s, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    // Clears the selection that binding makes on its own, so no firm is chosen
                    // until load sets the text.
                    cmbFIRM.SelectedIndex = -1;
                }
            }
            catch (SqlException sex)
            {
                MessageBox.Show(sex.Message);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Shows the next number of the 'IS Reference' series for this session, sub-firm and firm.
        /// </summary>
        private void GETREFERENCEBIND()
        {
            try
            {
                // Returns only the number, in @CurrNo, with no prefix; save in new mode replaces
                // it with the prefix plus the number from GETCURRREFRENCEBIND.
                cmd = new SqlCommand("GETISREFERENCESERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "IS Reference");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                // A varchar output parameter needs its size declared, here 30 characters.
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // Output values are ready once ExecuteNonQuery returns; a DBNull result turns into
                // an empty box, which blocks save until a reference is entered.
                txtREFERENCENO.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        /// Called only by save in new mode, just before the lines are inserted, so the lines get
        /// the reference it returns, not necessarily the one shown earlier.
        /// </summary>
        private void GETCURRREFRENCEBIND()
        {
            try
            {
                cmd = new SqlCommand("GETCURRISREFERENCESERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "IS Reference");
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
                // seriesprefix must be set here, before the insert loop and the log read it.
                seriesprefix = cmd.Parameters["@CurrPrefix"].Value.ToString();
                // Prefix and number are joined with no separator; for example, prefix "IS" and
                // number "12" give "IS12".
                txtREFERENCENO.Text = cmd.Parameters["@CurrPrefix"].Value.ToString() + cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
                // Callers compare only against "Does Not Exist"; any other text, including the
                // empty string from a null output, counts as found.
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
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Same pattern as VEHICLEEXIST, for the typed particular; only btnADD calls it.
        /// </summary>
        private string PARTICULAREXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_PARTICULAR_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "PARTICULAR");
                cmd.Parameters.AddWithValue("@Particular", txtPARTICULAR.Text.Trim());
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
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Same pattern, for the typed ledger id; only save calls it, so a party is checked once
        /// for the whole issue.
        /// </summary>
        private string SUPPLIEREXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@LedgerId", txtSUPPLIERID.Text.Trim());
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
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Loads MRP, type and stock of the chosen particular.
        /// </summary>
        private void GETPARTICULARINFO()
        {
            try
            {
                // Matches the exact trimmed name; if several products match, only the first row is
                // used.
                string s = "select MRP,QOH,TYPE from PCSNP_PRODUCTMASTER where PRODUCTNAME=@PRODUCTNAME";
                da = new SqlDataAdapter(s, con);
                da.SelectCommand.Parameters.AddWithValue("@PRODUCTNAME", txtPARTICULAR.Text.Trim());
                dsPARTICULARDETAIL = new DataSet();
                da.Fill(dsPARTICULARDETAIL, "PCSNP_PRODUCTMASTER");
                if (dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows.Count > 0)
                {
                    // The MRP only fills the box; the user may still change it, and the amount is
                    // computed from the box.
                    txtMRP.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["MRP"].ToString();
                    particulartype = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["TYPE"].ToString();
                    // Stock is shown for information; btnADD does not compare the quantity with
                    // it.
                    lblStock.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["QOH"].ToString();
                }
                else
                {
                    MessageBox.Show("PARTICULAR NOT FOUND");
                    // After a failed lookup the line defaults to MRP 0 and quantity 1, and type
                    // and stock are cleared.
                    txtMRP.Text = "0";
                    txtQUANTITY.Text = "1";
                    lblStock.Text = "0";
                    particulartype = "";
                    txtPARTICULAR.Focus();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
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
        /// The checks run in this order and stop at the first failure; the database is asked about
        /// the particular and the vehicle only once their boxes are non-empty.
        /// </summary>
        private void btnADD_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPARTICULAR.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("PARTICULAR SHOULDN'T EMPTY", txtPARTICULAR);
                txtPARTICULAR.Focus();
            }
            else if (PARTICULAREXIST().Equals("Does Not Exist"))
            {
                toolTip.ToolTipTitle = "WRONG INPUT";
                toolTip.Show("PARTICULAR DOESN'T EXIST", txtPARTICULAR);
                dgvMaterialList.DataSource = null;
                dgvMaterialList.Visible = false;
                txtPARTICULAR.Focus();
                txtPARTICULAR.Select(0, txtPARTICULAR.Text.Trim().Length);
            }
            else if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("VEHICLE NO. SHOULDN'T EMPTY", txtVEHICLENO);
                txtVEHICLENO.Focus();
            }
            else if (VEHICLEEXIST().Equals("Does Not Exist"))
            {
                toolTip.ToolTipTitle = "WRONG INPUT";
                toolTip.Show("VEHICLE NO. DOESN'T EXIST", txtVEHICLENO);
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;
                txtVEHICLENO.Focus();
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().Length);
            }
            else if (string.IsNullOrEmpty(txtMRP.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("MRP SHOULDN'T EMPTY", txtMRP);
                txtMRP.Focus();
            }
            else if (string.IsNullOrEmpty(txtQUANTITY.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("QUANTITY SHOULDN'T EMPTY", txtQUANTITY);
                txtQUANTITY.Focus();
            }
            else if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()) && rbtnMODIFY.Checked == true)
            {
                MessageBox.Show("REFERENCE NO. SHOULDN'T EMPTY");
            }
            else
            {
                // The line is written first and the totals are computed after, so they include it.
                GETCALCULATE();
                RECALCULATE();
                // Leaves no grid row selected, so the next Enter is not taken by the grid.
                dgvITEM.ClearSelection();
                // The vehicle stays for its next line.
                txtPARTICULAR.Text = ""; particulartype = ""; particularuom = "";
                txtMRP.Text = ""; txtQUANTITY.Text = ""; lblStock.Text = "";
                txtPARTICULAR.Focus();
            }
        }

        /// <summary>
        /// Writes the typed line into the grid: into the line of the same vehicle, particular,
        /// MRP and type when there is one, else as a new line. Amount = MRP x quantity.
        /// </summary>
        private void GETCALCULATE()
        {
            try
            {
                int rowIndex = 1;
                // For example, MRP 12.5 and quantity 4 give "50.00". A box holding only "." fails
                // to convert; the catch shows the error and no line is added.
                string amount = (Convert.ToDouble(txtMRP.Text.Trim()) * Convert.ToDouble(txtQUANTITY.Text.Trim())).ToString("0.00");
                // Reset on every call, so a match left from the previous line is never reused.
                prowindex = -1;
                // The match key is vehicle, particular, MRP to two decimals, and type, so 12.5 in
                // the grid and 12.50 typed both compare as "12.50". The loop does not stop at a
                // match, so the last matching line wins.
                foreach (DataGridViewRow row in dgvITEM.Rows)
                {
                    if (row.Cells[2].FormattedValue.ToString().Equals(txtVEHICLENO.Text.Trim()) && row.Cells[3].FormattedValue.ToString().Equals(txtPARTICULAR.Text.Trim())
                        && Convert.ToDouble(row.Cells[4].FormattedValue).ToString("0.00").Equals(Convert.ToDouble(txtMRP.Text.Trim()).ToString("0.00"))
                        && row.Cells[7].FormattedValue.ToString().Equals(particulartype))
                    {
                        prowindex = row.Index;
                    }
                }
                if (prowindex != -1)
                {
                    // The quantity is replaced, not added to: typing 3 for a line that held 4
                    // leaves 3, with the amount recomputed from it.
                    dgvITEM[5, prowindex].Value = txtQUANTITY.Text.Trim();
                    dgvITEM[6, prowindex].Value = amount;
                    // The merged line takes the current UOM, which is empty unless a material-list
                    // row was picked.
                    dgvITEM[8, prowindex].Value = particularuom;
                    return;
                }
                if (dgvITEM.Rows.Count > 0)
                {
                    rowIndex = (from DataGridViewRow r in dgvITEM.Rows select Convert.ToInt32(r.Cells[1].Value)).Max() + 1;
                }
                if (dgvITEM.DataSource == null)
                {
                    // In an unbound grid a blank row is added and then filled cell by cell through
                    // the same column positions that a loaded issue is bound to.
                    dgvITEM.Rows.Add();
                    int row = dgvITEM.Rows.Count - 1;
                    dgvITEM[1, row].Value = rowIndex.ToString();
                    dgvITEM[2, row].Value = txtVEHICLENO.Text.Trim();
                    dgvITEM[3, row].Value = txtPARTICULAR.Text.Trim();
                    dgvITEM[4, row].Value = txtMRP.Text.Trim();
                    dgvITEM[5, row].Value = txtQUANTITY.Text.Trim();
                    dgvITEM[6, row].Value = amount;
                    dgvITEM[7, row].Value = particulartype;
                    dgvITEM[8, row].Value = particularuom;
                }
                else
                {
                    // A loaded issue is bound to its DataTable, so the new line goes into the table.
                    DataTable dd = dgvITEM.DataSource as DataTable;
                    // Values assigned as text are converted to the column types of the loaded
                    // table; a conversion that fails throws into the catch below, and the line is
                    // not added.
                    DataRow r4 = dd.NewRow();
                    r4["TH_SNO"] = rowIndex;
                    r4["TH_VehicleNo"] = txtVEHICLENO.Text.Trim();
                    r4["TH_PARTICULAR"] = txtPARTICULAR.Text.Trim();
                    r4["TH_MRP"] = txtMRP.Text.Trim();
                    r4["TH_QUANTITY"] = txtQUANTITY.Text.Trim();
                    r4["TH_AMOUNT"] = amount;
                    r4["TH_TripType"] = particulartype;
                    r4["TH_UOM"] = particularuom;
                    // Adding to the table shows the line at the end of the bound grid.
                    dd.Rows.Add(r4);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sums the displayed quantity and amount of every line. The totals are zeroed first, but
        /// the boxes are written only after the loop, so a cell that does not parse leaves the old
        /// totals on screen and shows the error.
        /// </summary>
        private void RECALCULATE()
        {
            try
            {
                totquantity = 0;
                totamount = 0;
                for (int k = 0; k < dgvITEM.Rows.Count; k++)
                {
                    // For example, lines of 4 at 12.50 and 2 at 3 give a quantity of 6 and an
                    // amount of 56.00.
                    totquantity = totquantity + Convert.ToDouble(dgvITEM.Rows[k].Cells[5].FormattedValue);
                    totamount = totamount + Convert.ToDouble(dgvITEM.Rows[k].Cells[6].FormattedValue);
                }
                // The quantity is shown without fixed decimals (6 or 2.5); the amount always has
                // two.
                txtTOTQTY.Text = Convert.ToString(totquantity);
                txtGROSSAMOUNT.Text = totamount.ToString("0.00");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                // The checks run in order: reference, party id, party exists, at least one line;
                // each one returns before anything is written.
                if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("REFERENCE NO. SHOULDN'T EMPTY", txtREFERENCENO);
                    txtREFERENCENO.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("SUPPLIER ID SHOULDN'T EMPTY", txtSUPPLIERID);
                    txtSUPPLIERID.Focus();
                    return;
                }
                if (SUPPLIEREXIST().Equals("Does Not Exist"))
                {
                    toolTip.ToolTipTitle = "WRONG INPUT";
                    toolTip.Show("SUPPLIER ID DOESN'T EXIST", txtSUPPLIERID);
                    dgvSupplierList.DataSource = null;
                    dgvSupplierList.Visible = false;
                    txtSUPPLIERID.Focus();
                    txtSUPPLIERID.Select(0, txtSUPPLIERID.Text.Trim().Length);
                    return;
                }
                if (dgvITEM.Rows.Count <= 0)
                {
                    MessageBox.Show("MUST BE ONE PARTICULAR IN AN ISSUE");
                    return;
                }

                if (rbtnNEW.Checked)
                {
                    // In new mode the reference is replaced with prefix plus number right before
                    // the lines are written, so every line and the log get the same value. If the
                    // call fails it shows an error, and saving goes on with the text in the box.
                    GETCURRREFRENCEBIND();
                }
                if (rbtnMODIFY.Checked)
                {
                    // The stock of the items on the stored lines is first taken back without
                    // them, then the lines are written again.
                    cmd = new SqlCommand("SP_MANAGEPRBMQOH", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "1");
                    cmd.Parameters.AddWithValue("@ReferenceNo", txtREFERENCENO.Text.Trim());
                    cmd.Parameters.AddWithValue("@MachName", mname);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    // Deletes every stored line of this reference whatever its TH_THStatus, so the
                    // loop below writes the complete issue from the grid.
                    string deletequery = "delete from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                    cmd = new SqlCommand(deletequery, con);
                    cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                    cmd.Parameters.AddWithValue("@TH_Type", "ISSUE");
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                // Each line is inserted and its stock call made before the next line starts; on an
                // exception the catch shows it, the lines already written stay, and the form is
                // not reset.
                for (int i = 0; i < dgvITEM.Rows.Count; i++)
                {
                    // An issue line has no tax: its value is all non-taxable, as the vehicle
                    // expense reports add TH_TAX, TH_TAXAMT and TH_NONTAXAMT of issue lines.
                    string insertQuery = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_Date,TH_AddDate,TH_BillToId,TH_BillToName,TH_SNO,TH_VehicleNo,TH_PARTICULAR,TH_MRP,TH_RATE,TH_QUANTITY,TH_AMOUNT,TH_NONTAXAMT,TH_TripType,TH_UOM,TH_THStatus,TH_Uid,TH_Type,TH_EntryType,TH_Remark,Session,SubFirm,Firm)" +
                                         "values(@TH_Prefix,@TH_No,@TH_Date,@TH_AddDate,@TH_BillToId,@TH_BillToName,@TH_SNO,@TH_VehicleNo,@TH_PARTICULAR,@TH_MRP,@TH_RATE,@TH_QUANTITY,@TH_AMOUNT,@TH_NONTAXAMT,@TH_TripType,@TH_UOM,@TH_THStatus,@TH_Uid,@TH_Type,@TH_EntryType,@TH_Remark,@Session,@SubFirm,@Firm)";
                    cmd = new SqlCommand(insertQuery, con);
                    // Every line of the issue gets the same prefix, number, date, party and
                    // remark; only the grid columns differ from one line to the next.
                    cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                    cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                    // TH_Date is the issue date without its time; TH_AddDate is the day of saving.
                    cmd.Parameters.AddWithValue("@TH_Date", dateINVOICE.Value.Date);
                    cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Now.Date);
                    cmd.Parameters.AddWithValue("@TH_BillToId", txtSUPPLIERID.Text.Trim());
                    cmd.Parameters.AddWithValue("@TH_BillToName", txtSUPPLIERNAME.Text.Trim());
                    // All cell values are passed as text from FormattedValue, and the server
                    // converts them to the column types.
                    cmd.Parameters.AddWithValue("@TH_SNO", dgvITEM.Rows[i].Cells[1].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@TH_VehicleNo", dgvITEM.Rows[i].Cells[2].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@TH_PARTICULAR", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@TH_MRP", dgvITEM.Rows[i].Cells[4].FormattedValue.ToString());
                    // TH_RATE gets the MRP as well, so rate and MRP are equal on an issue line.
                    cmd.Parameters.AddWithValue("@TH_RATE", dgvITEM.Rows[i].Cells[4].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@TH_QUANTITY", dgvITEM.Rows[i].Cells[5].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@TH_AMOUNT", dgvITEM.Rows[i].Cells[6].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@TH_NONTAXAMT", dgvITEM.Rows[i].Cells[6].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@TH_TripType", dgvITEM.Rows[i].Cells[7].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@TH_UOM", dgvITEM.Rows[i].Cells[8].FormattedValue.ToString());
                    // Every saved line gets status C; delete later changes this to D.
                    cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                    // On modify the lines are written again under the current user, because the
                    // old lines, and their TH_Uid, were deleted above.
                    cmd.Parameters.AddWithValue("@TH_Uid", buid);
                    cmd.Parameters.AddWithValue("@TH_Type", "ISSUE");
                    // DELETEDATA lists this screen's issues under 'ISSUE ENTRY(TH)'.
                    cmd.Parameters.AddWithValue("@TH_EntryType", "TH");
                    cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    //MANAGE MATERIAL QOH
                    cmd = new SqlCommand("SP_MANAGEPRQOH", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "1");
                    cmd.Parameters.AddWithValue("@PARTICULARNAME", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@imqoh", dgvITEM.Rows[i].Cells[5].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@PARTICULARTYPE", dgvITEM.Rows[i].Cells[7].FormattedValue.ToString());
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                // The log type follows the mode, ADD or MODIFY; it is written before the reset,
                // while the boxes still hold the saved reference and totals.
                if (rbtnNEW.Checked)
                {
                    CAPTUREOPERATIONALLOG("ADD");
                    MessageBox.Show("ISSUE ENTRY SAVED SUCCESSFULLY");
                }
                else
                {
                    CAPTUREOPERATIONALLOG("MODIFY");
                    MessageBox.Show("ISSUE ENTRY UPDATED SUCCESSFULLY");
                }
                GETRESET();
            }
            catch (SqlException sqe)
            {
                MessageBox.Show(sqe.Message);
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

        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                // Only an issue loaded in modify mode can be deleted; in new mode the click does
                // nothing.
                if (!rbtnMODIFY.Checked)
                    return;
                if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("ISSUE REFERENCE NO. SHOULDN'T EMPTY", txtREFERENCENO);
                    txtREFERENCENO.Focus();
                }
                else
                {
                    cmd = new SqlCommand("SP_MANAGEPRBMQOH", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "1");
                    cmd.Parameters.AddWithValue("@ReferenceNo", txtREFERENCENO.Text.Trim());
                    cmd.Parameters.AddWithValue("@MachName", mname);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    con.Open();
                    // The stock call and the status update share one transaction; if either
                    // throws, Commit is never reached, and closing the connection in finally rolls
                    // the pending work back.
                    SqlTransaction tran = con.BeginTransaction();
                    cmd.Transaction = tran;
                    cmd.ExecuteNonQuery();
                    // The issue stays in trip history with status D.
                    string cmdText = "update PCSNP_TRIPHISTORY set TH_THStatus=@TH_THStatus,TH_CUid=@TH_CUid where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                    // Commands on a connection with an open local transaction have to carry that
                    // transaction, hence the third argument.
                    cmd = new SqlCommand(cmdText, con, tran);
                    cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                    cmd.Parameters.AddWithValue("@TH_CUid", buid);
                    cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                    cmd.Parameters.AddWithValue("@TH_Type", "ISSUE");
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    cmd.ExecuteNonQuery();
                    tran.Commit();
                    con.Close();
                    // The log and the reset run only after the commit has succeeded.
                    CAPTUREOPERATIONALLOG("CANCEL");
                    MessageBox.Show("ISSUE ENTRY DELETED SUCCESSFULLY");
                    GETRESET();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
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
        /// Clears the lists, the lines, the inputs and the totals, sets today's date and, in new
        /// mode, shows the next reference number.
        /// </summary>
        private void GETRESET()
        {
            // All three lookup lists are hidden, so the form's KeyDown handler takes Enter and Tab
            // again.
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;
            dgvSupplierList.DataSource = null;
            dgvSupplierList.Visible = false;
            dgvMaterialList.DataSource = null;
            dgvMaterialList.Visible = false;
            // Unbinding comes before Rows.Clear, because a bound grid does not allow its rows to
            // be cleared.
            dgvITEM.DataSource = null;
            dgvITEM.Rows.Clear();
            // On the empty grid this shows 0 and 0.00.
            RECALCULATE();
            txtVEHICLENO.Text = "";
            txtSUPPLIERID.Text = "";
            txtSUPPLIERNAME.Text = "";
            txtPARTICULAR.Text = "";
            particulartype = "";
            particularuom = "";
            txtMRP.Text = "";
            txtQUANTITY.Text = "";
            txtREMARK.Text = "";
            lblStock.Text = "";
            dateINVOICE.Text = DateTime.Now.ToString("dd/MM/yyyy");
            txtREFERENCENO.Text = "";
            // In modify mode the reference stays empty until an issue is chosen from the search.
            if (rbtnNEW.Checked)
                GETREFERENCEBIND();
            cmbFIRM.Focus();
        }

        private void btnRESET_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        private void toolStripNew_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        /// <summary>
        /// Switching mode raises CheckedChanged on both buttons; each handler resets only when its
        /// own button becomes checked, so one switch resets once.
        /// </summary>
        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked)
                GETRESET();
        }

        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
                GETRESET();
        }

        /// <summary>
        /// Any change of firm, including the one load makes, clears the form, because every line
        /// and reference belongs to one sub-firm.
        /// </summary>
        private void cmbFIRM_TextChanged(object sender, EventArgs e)
        {
            GETRESET();
        }

        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            // With KeyPress dropping every character and KeyDown dropping Delete, the firm can be
            // changed only by choosing from the list.
            if (e.KeyCode == Keys.Delete)
                e.Handled = true;
        }

        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            // Closing asks first; Cancel keeps the form open with its unsaved lines.
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK)
                return;
            this.Close();
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK)
                return;
            this.Close();
        }

        private void pbREFHELP_Click(object sender, EventArgs e)
        {
            // The issue search opens only in modify mode; an issue chosen there comes back through
            // PassParticularReference.
            if (rbtnMODIFY.Checked)
            {
                helptext = "Issue Profile";
                SEARCHFORM SF = new SEARCHFORM(this);
                // The delegate hands SEARCHFORM its search kind and scope before Show; the form is
                // modeless and gets this form both as its constructor argument and as its owner.
                delPassPV a = new delPassPV(SF.TXTPDATA);
                a(helptext, session, cmbFIRM, organization);
                SF.Owner = this;
                SF.Show();
            }
        }

        private void pbSUPPLIERHELP_Click(object sender, EventArgs e)
        {
            // Opens the party search; the same call pattern as the issue search, with another
            // search kind and no mode check.
            helptext = "Issue Supplier Profile";
            SEARCHFORM SF = new SEARCHFORM(this);
            delPassPV a = new delPassPV(SF.TXTPDATA);
            a(helptext, session, cmbFIRM, organization);
            SF.Owner = this;
            SF.Show();
        }

        private void pbVEHICLEHELP_Click(object sender, EventArgs e)
        {
            // Opens the vehicle search; it is available in both modes.
            helptext = "Issue Vehicle Profile";
            SEARCHFORM SF = new SEARCHFORM(this);
            delPassPV a = new delPassPV(SF.TXTPDATA);
            a(helptext, session, cmbFIRM, organization);
            SF.Owner = this;
            SF.Show();
        }

        private void pbPRODUCTHELP_Click(object sender, EventArgs e)
        {
            // Opens the product search; it is available in both modes.
            helptext = "Issue Particular Profile";
            SEARCHFORM SF = new SEARCHFORM(this);
            delPassPV a = new delPassPV(SF.TXTPDATA);
            a(helptext, session, cmbFIRM, organization);
            SF.Owner = this;
            SF.Show();
        }

        /// <summary>
        /// Enter and Tab move on while no list is open; Enter on an empty particular goes to
        /// Save. Escape asks to close; F1 opens the issue search in modify mode.
        /// </summary>
        private void ISSUEINVOICEONE_KeyDown(object sender, KeyEventArgs e)
        {
            // Nothing is handled here while any lookup list is visible, so Enter, Escape and the
            // arrows go to that list's own handlers.
            if (!dgvSupplierList.Visible && !dgvVehOwnerList.Visible && !dgvMaterialList.Visible)
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    // Enter on an empty particular ends line entry and moves straight to Save.
                    if (txtPARTICULAR.Focused && string.IsNullOrEmpty(txtPARTICULAR.Text.Trim()))
                    {
                        btnSAVE.Focus();
                    }
                    else
                    {
                        // Suppressing the key stops the text box from acting on Enter;
                        // SelectNextControl moves forward through tab stops, including nested
                        // controls, and wraps at the end.
                        e.SuppressKeyPress = true;
                        this.SelectNextControl(this.ActiveControl, true, true, true, true);
                    }
                }
                if (e.KeyCode == Keys.Escape)
                {
                    if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                        this.Close();
                }
                // F1 repeats the issue-search button, with the same modify-only rule.
                if (e.KeyCode == Keys.F1 && rbtnMODIFY.Checked)
                {
                    helptext = "Issue Profile";
                    SEARCHFORM SF = new SEARCHFORM(this);
                    delPassPV a = new delPassPV(SF.TXTPDATA);
                    a(helptext, session, cmbFIRM, organization);
                    SF.Owner = this;
                    SF.Show();
                }
            }
        }

        private void txtMRP_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtMRP);
            // Accepts digits, control keys such as Backspace, and one dot; for example, with
            // "12.5" in the box another "." is refused.
            if (e.KeyChar == '.')
            {
                if (txtMRP.Text.Contains("."))
                    e.Handled = true;
            }
            else if (!Char.IsControl(e.KeyChar) && (!Char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void txtQUANTITY_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtQUANTITY);
            // Same filter as the MRP box, so a quantity may have decimals, as in 2.5.
            if (e.KeyChar == '.')
            {
                if (txtQUANTITY.Text.Contains("."))
                    e.Handled = true;
            }
            else if (!Char.IsControl(e.KeyChar) && (!Char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void dgvITEM_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            // Column 0 is the unbound remove button; clicks on the header row, or left of the
            // first column, are ignored above.
            if (e.ColumnIndex == 0)
            {
                // The lines are numbered again from 1 after a line is removed.
                dgvITEM.Rows.RemoveAt(e.RowIndex);
                count = 1;
                for (int index = 0; index < dgvITEM.Rows.Count; ++index)
                {
                    dgvITEM.Rows[index].Cells[1].Value = count.ToString();
                    ++count;
                }
                RECALCULATE();
            }
        }

        private void dgvITEM_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Binding selects a row on its own; clearing it leaves the grid with no highlighted
            // line.
            dgvITEM.ClearSelection();
        }

        private void txtSUPPLIERNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The name cannot be typed; it is filled from the party list or from a loaded issue.
            e.Handled = true;
        }

        private void txtSUPPLIERID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtSUPPLIERID);
        }

        private void txtSUPPLIERID_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves focus into the list and one row down, stopping at the last row.
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvSupplierList;
                if (dgvSupplierList.RowCount > 0 && dgvSupplierList.SelectedRows.Count > 0)
                {
                    int a = dgvSupplierList.Rows.Count;
                    int currentIndex = dgvSupplierList.SelectedCells[0].OwningRow.Index;
                    if (currentIndex == (a - 1)) { return; }
                    dgvSupplierList.ClearSelection();
                    dgvSupplierList.Rows[currentIndex + 1].Selected = true;
                    dgvSupplierList.CurrentCell = dgvSupplierList.Rows[currentIndex + 1].Cells[0];
                }
            }
            // Enter in the text box takes the first row of the list, not the highlighted one; the
            // focus then goes on to the remark.
            if (e.KeyCode == Keys.Return && dgvSupplierList.Visible && dgvSupplierList.Rows.Count > 0)
            {
                txtSUPPLIERID.Text = dgvSupplierList.Rows[0].Cells[0].FormattedValue.ToString();
                txtSUPPLIERNAME.Text = dgvSupplierList.Rows[0].Cells[1].FormattedValue.ToString();
                dgvSupplierList.Focus();
                dgvSupplierList.Visible = false;
                txtREMARK.Focus();
            }
        }

        private void txtSUPPLIERID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Shift+Tab hides the list, so the form's KeyDown handling works again once focus has
            // left.
            if (e.KeyData == (Keys.Shift | Keys.Tab))
                dgvSupplierList.Visible = false;
        }

        private void txtSUPPLIERID_KeyUp(object sender, KeyEventArgs e)
        {
            // Each key release queries again with the current text, so the list follows every
            // character; an empty box hides it.
            if (!string.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
            {
                dgvSupplierList.Visible = true;
                dgvSupplierList.DataSource = PopulateSupplierDataGridView();
                if (dgvSupplierList.Rows.Count > 0)
                {
                    dgvSupplierList.Rows[0].Selected = true;
                    dgvSupplierList.CurrentCell = dgvSupplierList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvSupplierList.DataSource = null;
                dgvSupplierList.Visible = false;
            }
        }

        /// <summary>
        /// Returns null for an empty box or an SQL error; binding null leaves the list with no
        /// rows.
        /// </summary>
        private DataTable PopulateSupplierDataGridView()
        {
            try
            {
                if (string.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
                    return null;
                cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER OTHER");
                da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtSUPPLIERID.Text.Trim());
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        private void txtSUPPLIERID_Leave(object sender, EventArgs e)
        {
            // Emptying the id also clears the name, so a name never stays without its id.
            if (string.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
                txtSUPPLIERNAME.Text = "";
        }

        private void dgvSupplierList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvSupplierList.ClearSelection();
        }

        private void dgvSupplierList_KeyDown(object sender, KeyEventArgs e)
        {
            // Up and Down move the selection through the helpers below; Enter takes id and name
            // from the current cell's row.
            if (e.KeyCode == Keys.Up)
                moveSupplierLedgerUp();
            if (e.KeyCode == Keys.Down)
                moveSupplierLedgerDown();
            if (e.KeyCode == Keys.Return && dgvSupplierList.Rows.Count > 0)
            {
                txtSUPPLIERID.Text = dgvSupplierList.Rows[dgvSupplierList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                txtSUPPLIERNAME.Text = dgvSupplierList.Rows[dgvSupplierList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                dgvSupplierList.Visible = false;
                txtREMARK.Focus();
            }
            // Escape goes back to the text box with its text selected; the list stays open.
            if (e.KeyCode == Keys.Escape)
            {
                txtSUPPLIERID.Select(0, txtSUPPLIERID.Text.Trim().Length);
                txtSUPPLIERID.Focus();
            }
        }

        private void txtVEHICLENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtVEHICLENO);
        }

        private void txtVEHICLENO_KeyDown(object sender, KeyEventArgs e)
        {
            // Same behaviour as the party box, for the vehicle list.
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvVehOwnerList;
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int a = dgvVehOwnerList.Rows.Count;
                    int currentIndex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (currentIndex == (a - 1)) { return; }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[currentIndex + 1].Selected = true;
                    dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[currentIndex + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Return && dgvVehOwnerList.Visible && dgvVehOwnerList.Rows.Count > 0)
            {
                // Only the vehicle number, in the first column, is taken; the focus then goes on
                // to the particular.
                txtVEHICLENO.Text = dgvVehOwnerList.Rows[0].Cells[0].FormattedValue.ToString();
                dgvVehOwnerList.Focus();
                dgvVehOwnerList.Visible = false;
                txtPARTICULAR.Focus();
            }
        }

        private void txtVEHICLENO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Hides the vehicle list on Shift+Tab, as for the party box.
            if (e.KeyData == (Keys.Shift | Keys.Tab))
                dgvVehOwnerList.Visible = false;
        }

        private void txtVEHICLENO_KeyUp(object sender, KeyEventArgs e)
        {
            // Queries again on every key release, as the party box does.
            if (!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                dgvVehOwnerList.Visible = true;
                dgvVehOwnerList.DataSource = PopulateVehicleNoDataGridView();
                if (dgvVehOwnerList.Rows.Count > 0)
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
        /// The vehicle search uses action VEHICLE and is not scoped by session or firm.
        /// </summary>
        private DataTable PopulateVehicleNoDataGridView()
        {
            try
            {
                if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
                    return null;
                cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "VEHICLE");
                da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtVEHICLENO.Text.Trim());
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        private void dgvVehOwnerList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvVehOwnerList.ClearSelection();
        }

        private void dgvVehOwnerList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
                moveVNumberLedgerUp();
            if (e.KeyCode == Keys.Down)
                moveVNumberLedgerDown();
            // Enter takes the vehicle of the current row and moves on to the particular.
            if (e.KeyCode == Keys.Return && dgvVehOwnerList.Rows.Count > 0)
            {
                txtVEHICLENO.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                dgvVehOwnerList.Visible = false;
                txtPARTICULAR.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().Length);
                txtVEHICLENO.Focus();
            }
        }

        private void txtPARTICULAR_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtPARTICULAR);
        }

        private void txtPARTICULAR_KeyDown(object sender, KeyEventArgs e)
        {
            // Same behaviour as the party box, for the material list.
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvMaterialList;
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int a = dgvMaterialList.Rows.Count;
                    int currentIndex = dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    if (currentIndex == (a - 1)) { return; }
                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[currentIndex + 1].Selected = true;
                    dgvMaterialList.CurrentCell = dgvMaterialList.Rows[currentIndex + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Return && dgvMaterialList.Visible && dgvMaterialList.Rows.Count > 0)
            {
                // Takes the name and the UOM from the first row, then loads MRP, type and stock,
                // and moves on to the quantity.
                txtPARTICULAR.Text = dgvMaterialList.Rows[0].Cells[0].FormattedValue.ToString();
                particularuom = dgvMaterialList.Rows[0].Cells[1].FormattedValue.ToString();
                dgvMaterialList.Focus();
                dgvMaterialList.Visible = false;
                GETPARTICULARINFO();
                txtQUANTITY.Focus();
            }
        }

        private void txtPARTICULAR_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Hides the material list on Shift+Tab, as for the other boxes.
            if (e.KeyData == (Keys.Shift | Keys.Tab))
                dgvMaterialList.Visible = false;
        }

        private void txtPARTICULAR_KeyUp(object sender, KeyEventArgs e)
        {
            // Queries again on every key release, as the other boxes do.
            if (!string.IsNullOrEmpty(txtPARTICULAR.Text.Trim()))
            {
                dgvMaterialList.Visible = true;
                dgvMaterialList.DataSource = PopulateMaterialDataGridView();
                if (dgvMaterialList.Rows.Count > 0)
                {
                    dgvMaterialList.Rows[0].Selected = true;
                    dgvMaterialList.CurrentCell = dgvMaterialList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvMaterialList.DataSource = null;
                dgvMaterialList.Visible = false;
            }
        }

        /// <summary>
        /// Unlike the party and vehicle searches, this one is also scoped by session and firm.
        /// </summary>
        private DataTable PopulateMaterialDataGridView()
        {
            try
            {
                if (string.IsNullOrEmpty(txtPARTICULAR.Text.Trim()))
                    return null;
                cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "PARTICULAR");
                da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtPARTICULAR.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        private void dgvMaterialList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvMaterialList.ClearSelection();
        }

        private void dgvMaterialList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
                moveMaterialLedgerUp();
            if (e.KeyCode == Keys.Down)
                moveMaterialLedgerDown();
            // Enter takes name and UOM from the current row, then loads the product details as the
            // text-box path does.
            if (e.KeyCode == Keys.Return && dgvMaterialList.Rows.Count > 0)
            {
                txtPARTICULAR.Text = dgvMaterialList.Rows[dgvMaterialList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                particularuom = dgvMaterialList.Rows[dgvMaterialList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                dgvMaterialList.Visible = false;
                GETPARTICULARINFO();
                txtQUANTITY.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtPARTICULAR.Select(0, txtPARTICULAR.Text.Trim().Length);
                txtPARTICULAR.Focus();
            }
        }

        /// <summary>
        /// Moves the selected row up by one, stopping at the first row; any exception is dropped,
        /// so a failed move changes nothing.
        /// </summary>
        void moveSupplierLedgerUp()
        {
            try
            {
                if (dgvSupplierList.RowCount > 0 && dgvSupplierList.SelectedRows.Count > 0)
                {
                    int currentIndex = dgvSupplierList.SelectedCells[0].OwningRow.Index;
                    if (currentIndex == 0) { return; }
                    dgvSupplierList.ClearSelection();
                    dgvSupplierList.Rows[currentIndex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the selected row down by one, stopping at the last row.
        /// </summary>
        void moveSupplierLedgerDown()
        {
            try
            {
                if (dgvSupplierList.RowCount > 0 && dgvSupplierList.SelectedRows.Count > 0)
                {
                    int a = dgvSupplierList.Rows.Count;
                    int currentIndex = dgvSupplierList.SelectedCells[0].OwningRow.Index;
                    if (currentIndex == (a - 1)) { return; }
                    dgvSupplierList.ClearSelection();
                    dgvSupplierList.Rows[currentIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Same move as for the party list, on the vehicle list.
        /// </summary>
        void moveVNumberLedgerUp()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int currentIndex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (currentIndex == 0) { return; }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[currentIndex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        void moveVNumberLedgerDown()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int a = dgvVehOwnerList.Rows.Count;
                    int currentIndex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (currentIndex == (a - 1)) { return; }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[currentIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Same move as for the party list, on the material list.
        /// </summary>
        void moveMaterialLedgerUp()
        {
            try
            {
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int currentIndex = dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    if (currentIndex == 0) { return; }
                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[currentIndex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        void moveMaterialLedgerDown()
        {
            try
            {
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int a = dgvMaterialList.Rows.Count;
                    int currentIndex = dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    if (currentIndex == (a - 1)) { return; }
                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[currentIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Reads the reference and totals from the boxes, so it must run before GETRESET clears
        /// them; it passes the reference twice and six fixed "0.00" values, with the gross amount
        /// in the slots around the quantity.
        /// </summary>
        private void CAPTUREOPERATIONALLOG(string operationaltype)
        {
            OperationalLog.SaveOperationalLog("ISSUE", operationaltype, seriesprefix, txtREFERENCENO.Text.Trim().ToString(), txtREFERENCENO.Text.Trim().ToString(), buid, mname,
                "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", txtGROSSAMOUNT.Text.Trim().ToString(),
                txtTOTQTY.Text.Trim().ToString(), txtGROSSAMOUNT.Text.Trim().ToString(), "", "", cmbFIRM.Text.Trim().ToString(), organization, session);
        }
    }
}
