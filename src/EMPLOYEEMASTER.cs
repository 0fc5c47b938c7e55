/*
 * Keeps employee records as rows of PCSNP_PARTYMASTER tagged with PartyForm 'EmployeeMaster',
 * including four scanned images stored as JPEG bytes. Load reads session details from the owning
 * form, sets the opening-balance permission flags, fills the lookup lists and the grid, and puts a
 * series number in the ID box. The New and Modify radio buttons choose the path. In Modify, any
 * change to the ID box reloads the whole record; Save either updates that row or fetches the final
 * series ID and inserts a new one. All database work shares one SqlConnection field, which is
 * opened around each command and closed again in every finally block. The shared cmd field lets
 * the image helpers add parameters to whichever command Save has just built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;
using TRANSPORTMANAGEMENTSOFTWARE.REPORT;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public class EMPLOYEEMASTER : Form
    {
        /// <summary>
        /// Each method that runs a command reassigns this. btnSAVE_Click builds the insert or
        /// update here so that conv_photo and the other image helpers can add their parameters to
        /// it before it executes.
        /// </summary>
        SqlCommand cmd;
        /// <summary>
        /// Each lookup, grid or search query replaces this adapter. Fill opens and closes the
        /// shared connection by itself when it finds it closed.
        /// </summary>
        SqlDataAdapter da;
        /// <summary>
        /// dsEMPINFO holds the record loaded in Modify mode. ds is reused by BINDTYPEID and
        /// lblEMPLOYEEID_TextChanged, and dsGROUP backs the group combo box.
        /// </summary>
        DataSet ds, dsEMPINFO, dsGROUP;
        /// <summary>
        /// dt is the current grid source and is replaced by both the full bind and every search.
        /// The others hold lookup results that feed auto-complete lists or combo boxes.
        /// </summary>
        DataTable dt, dtCITY, dtSTATE, dtCOUNTRY, dtMENU;
        /// <summary>
        /// The constructor replaces this with a connection built from DataLAccess's connection
        /// string. Every method opens and closes this single connection rather than keeping it
        /// open.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Built in Load and used only by Save's validation: number needs exactly ten digits and
        /// pincode exactly six.
        /// </summary>
        Regex number, pincode;
        /// <summary>
        /// The record loader keeps each image's stream in these fields while its picture box shows
        /// the image built from it. The view buttons and save helpers overwrite them with fresh
        /// JPEG streams.
        /// </summary>
        MemoryStream msPHOTO, msAADHAR, msPAN, msLICENSE;
        /// <summary>
        /// Byte buffers for the four images, refilled by the record loader, the save helpers and
        /// the view buttons.
        /// </summary>
        byte[] photo_aray, aadhar_aray, pan_aray, license_aray;
        /// <summary>
        /// Load takes session, organization and date from the owning form. mname is the machine
        /// name sent to the operational log, formname goes to the opening-balance form, and empid
        /// holds the ID of the row last marked InActive from the grid.
        /// </summary>
        string userid, password, gettype, date, grouptype = "Creditor", helptext = "", mname = "", empid = "", formname = "EM", session = "", organization = "";
        /// <summary>
        /// Both flags start true, so Admin and T users keep both rights; for other user types Load
        /// may lower them from the user permission table.
        /// </summary>
        bool modifyopnbal = true, deleteopnbal = true;
        int id;
        /// <summary>
        /// One tooltip carries every validation message, and key presses in the flagged fields hide
        /// it again.
        /// </summary>
        ToolTip tooltip = new ToolTip();
        /// <summary>
        /// Holds the name as loaded in Modify mode. Save compares it with the edited name to decide
        /// whether to offer the ledger update; it is empty when nothing was loaded.
        /// </summary>
        string oldempname = "";

        private IContainer components = null;
        private Label label1;
        private Button btnSAVE;
        private Button btnCLOSE;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private TextBox txtMOBNO;
        private TextBox txtADDRESS;
        private TextBox txtCITY;
        private TextBox txtSTATE;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private ComboBox cmbTYPE;
        private DataGridView dgvEMPLOYEE;
        private RadioButton rbtnMODIFY;
        private RadioButton rbtnNEW;
        private Button btnRESET;
        private Label lblEMPLOYEEID;
        private TextBox txtSEARCH;
        private Label label7;
        private TextBox txtAADHARNO;
        private Label label8;
        private TextBox txtPANNO;
        private Label label9;
        private TextBox txtPINCODE;
        private Label label10;
        private TextBox txtCOUNTRY;
        private PictureBox pbEMPLOYEEHELP;
        private TextBox txtEMPLOYEEID;
        private Label label12;
        public TextBox txtEMPLOYEE;
        private Button btnSETOPNBAL;
        private Label label11;
        private ComboBox cmbSTATUS;
        private TextBox txtBANKNAME;
        private TextBox txtIFSCCODE;
        private TextBox txtACCOUNTNO;
        private Label label13;
        private Label label14;
        private Label label15;
        private Button btnEMPPHOTO;
        private Label label17;
        private PictureBox pbPHOTO;
        private Button btnEMPAADHAR;
        private Label label42;
        private PictureBox pbAADHAR;
        private Button btnEMPPAN;
        private Label label28;
        private PictureBox pbPAN;
        private Label label16;
        private TextBox txtLICENSENO;
        private DateTimePicker dateLICVALID;
        private Button btnEMPLICENSE;
        private Label label18;
        private PictureBox pbLICENSE;
        private Label label19;
        private Label label20;
        private DateTimePicker dateDOJ;
        private Label label21;
        private DateTimePicker dateDOL;
        private Label label22;
        private TextBox txtBASICSALARY;
        private Label label23;
        private TextBox txtFOODING;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewButtonColumn Column7;
        private Label label24;
        private ComboBox cmbGROUP;

        /// <summary>
        /// Each delegate type is bound to a child form's method and called once with this form's
        /// data, and only then is the child shown.
        /// </summary>
        public delegate void delPASSEMPINFO(TextBox txtempid, string fm);
        public delegate void delPASSMS(MemoryStream mspsi);
        public delegate void delPASSOPNBALDATA(string ht, TextBox pcode, ComboBox pgrptype, bool mopnbal, bool dopnbal, string passuserid, string passformname, string ssn, string fm);
        public delegate void delPassPGB(string strhelp, string ssn, string fm);

        /// <summary>
        /// DataLAccess supplies the connection string, and a separate SqlConnection is built from
        /// it, so this form works with its own connection object.
        /// </summary>
        public EMPLOYEEMASTER()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the form loads, because EMPLOYEE_Load reads gettype. A null type
        /// makes its Equals call throw; the generic catch reports it and every bind step is
        /// skipped.
        /// </summary>
        public void DATA(string uid, string pwd, string type)
        {
            userid = uid;
            password = pwd;
            gettype = type;
        }

        /// <summary>
        /// Setting the ID box runs txtEMPLOYEEID_TextChanged. In Modify mode this alone loads the
        /// matching record; in New mode it only changes the shown ID.
        /// </summary>
        public void PassEmployeeId(string p)
        {
            txtEMPLOYEEID.Text = p;
        }

        /// <summary>
        /// Reads session details and sets permissions, then fills the lookups and the grid. An
        /// exception before the bind calls skips all of them, leaving the form without a series ID,
        /// lists or grid rows.
        /// </summary>
        private void EMPLOYEE_Load(object sender, EventArgs e)
        {
            try
            {
                // The owner must be the LOGIN form. Any other owner fails the cast, and a missing
                // owner fails on the next line; both land in the generic catch.
                LOGIN main = (LOGIN)this.Owner;
                session = main.label13.Text;
                date = main.label9.Text;
                // Takes everything after the first '->' in the owner's title, e.g. 'MAIN->ABC'
                // gives 'ABC'. Without '->', IndexOf returns -1, so the substring starts at index
                // 1 and drops only the first character.
                organization = main.Text.Substring(main.Text.IndexOf("->") + 2);
                mname = Environment.MachineName;
                this.Text = "EMPLOYEE MASTER->" + organization;

                // Both patterns are anchored at both ends, so '98765432101' fails the ten-digit
                // test rather than matching its first ten digits.
                number = new Regex(@"^\d{10}$");
                pincode = new Regex(@"^\d{6}$");

                // Only users whose type is neither Admin nor T are checked. The query returns at
                // most the rows for the two opening-balance menu names.
                if (!gettype.Equals("Admin") && !gettype.Equals("T"))
                {
                    string strmenu = "select MenuName,IsActive,IsTrue from PCSNP_USERPERMISSION where UserId=@UserId and MenuName IN ('MODIFY OPENING BALANCE','DELETE OPENING BALANCE')";
                    da = new SqlDataAdapter(strmenu, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", userid);
                    dtMENU = new DataTable();
                    da.Fill(dtMENU);
                    // A menu name with no row keeps its flag at the true default; only a
                    // completely empty result turns both flags off.
                    if (dtMENU.Rows.Count > 0)
                    {
                        foreach (DataRow drmenu in dtMENU.AsEnumerable())
                        {
                            // bool.Parse accepts only True or False text, in any case. Anything
                            // else, including a NULL column read as an empty string, throws, and
                            // the catch then skips the rest of Load.
                            if (drmenu["MenuName"].ToString().Equals("MODIFY OPENING BALANCE")) { modifyopnbal = bool.Parse(drmenu["IsTrue"].ToString()); }
                            if (drmenu["MenuName"].ToString().Equals("DELETE OPENING BALANCE")) { deleteopnbal = bool.Parse(drmenu["IsTrue"].ToString()); }
                        }
                    }
                    else
                    {
                        modifyopnbal = false;
                        deleteopnbal = false;
                    }
                }

                // Fetches the ID first, so in New mode the box shows a series number; the later
                // binds do not depend on it.
                GETEMPLOYEESERIESBIND();
                BINDCITY();
                BINDSTATE();
                BINDCOUNTRY();
                BINDTYPEID();
                BINDGROUP();
                DGVEMPLOYEEBIND();
                txtEMPLOYEE.Focus();
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message.ToString(), "ERROR 55", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "ERROR 59", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { con.Close(); }
        }

        private void GETEMPLOYEESERIESBIND()
        {
            try
            {
                cmd = new SqlCommand("GETEMPLOYEESERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                // GETCURREMPLOYEESERIESBIND sends the same description and firm, so the shown
                // number and the saved ID are asked for with the same pair.
                cmd.Parameters.AddWithValue("@Transaction_Description", "EMPLOYEE CODE");
                cmd.Parameters.AddWithValue("@Firm", organization);
                // An output varchar parameter needs an explicit size, and 30 here bounds the
                // returned text.
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // Assigning the ID fires txtEMPLOYEEID_TextChanged, which returns at once unless
                // Modify is checked.
                txtEMPLOYEEID.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message.ToString(), "ERROR 115", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "ERROR 119", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Gives the City box suggestions from every distinct city. When the table is empty, the
        /// box keeps whatever suggestion source it had before.
        /// </summary>
        private void BINDCITY()
        {
            try
            {
                AutoCompleteStringCollection acsc = new AutoCompleteStringCollection();
                string strc = "select distinct City from PCSNP_CITY";
                da = new SqlDataAdapter(strc, con);
                dtCITY = new DataTable();
                da.Fill(dtCITY);
                if (dtCITY.Rows.Count > 0)
                {
                    // Rows are copied one by one into the collection, and it is attached only once
                    // it is complete.
                    for (int i = 0; i < dtCITY.Rows.Count; i++)
                    {
                        acsc.Add(dtCITY.Rows[i][0].ToString());
                    }
                    txtCITY.AutoCompleteMode = AutoCompleteMode.Suggest;
                    txtCITY.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    txtCITY.AutoCompleteCustomSource = acsc;
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message.ToString(), "ERROR 149", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "ERROR 153", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Same pattern as BINDCITY, applied to the State box with distinct states.
        /// </summary>
        private void BINDSTATE()
        {
            try
            {
                AutoCompleteStringCollection acsc = new AutoCompleteStringCollection();
                string strc = "select distinct State from PCSNP_STATE";
                da = new SqlDataAdapter(strc, con);
                dtSTATE = new DataTable();
                da.Fill(dtSTATE);
                if (dtSTATE.Rows.Count > 0)
                {
                    for (int i = 0; i < dtSTATE.Rows.Count; i++)
                    {
                        acsc.Add(dtSTATE.Rows[i][0].ToString());
                    }
                    txtSTATE.AutoCompleteMode = AutoCompleteMode.Suggest;
                    txtSTATE.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    txtSTATE.AutoCompleteCustomSource = acsc;
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message.ToString(), "ERROR 183", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "ERROR 187", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { con.Close(); }
        }

        private void BINDCOUNTRY()
        {
            try
            {
                AutoCompleteStringCollection acsc = new AutoCompleteStringCollection();
                // Country names are read from the state table, so only countries that have at
                // least one state row are suggested.
                string strc = "select distinct Country from PCSNP_STATE";
                da = new SqlDataAdapter(strc, con);
                dtCOUNTRY = new DataTable();
                da.Fill(dtCOUNTRY);
                if (dtCOUNTRY.Rows.Count > 0)
                {
                    for (int i = 0; i < dtCOUNTRY.Rows.Count; i++)
                    {
                        acsc.Add(dtCOUNTRY.Rows[i][0].ToString());
                    }
                    txtCOUNTRY.AutoCompleteMode = AutoCompleteMode.Suggest;
                    txtCOUNTRY.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    txtCOUNTRY.AutoCompleteCustomSource = acsc;
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message.ToString(), "ERROR 217", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "ERROR 221", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Fills the type combo with names whose TYPE is EMPLOYEE, in TYPEID order, and selects the
        /// first. Save stores the combo's text as SubGroupType.
        /// </summary>
        private void BINDTYPEID()
        {
            try
            {
                string strglg = "select TYPENAME from PCSNP_TYPEID where TYPE=@TYPE order by TYPEID";
                da = new SqlDataAdapter(strglg, con);
                da.SelectCommand.Parameters.AddWithValue("@TYPE", "EMPLOYEE");
                ds = new DataSet();
                da.Fill(ds, "PCSNP_TYPEID");
                if (ds.Tables["PCSNP_TYPEID"].Rows.Count > 0)
                {
                    cmbTYPE.DataSource = ds.Tables["PCSNP_TYPEID"];
                    cmbTYPE.DisplayMember = "TYPENAME";
                    // Selecting index 0 gives every new entry the first type until the user picks
                    // another.
                    cmbTYPE.SelectedIndex = 0;
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void BINDGROUP()
        {
            try
            {
                // Clears the source and text first so that a rebind starts from an empty combo. It
                // then binds GroupName in GroupId order and selects the first name.
                cmbGROUP.DataSource = null;
                cmbGROUP.Text = "";
                string strd = "select GroupName from PCSNP_GROUPMASTER ORDER BY GroupId";
                da = new SqlDataAdapter(strd, con);
                dsGROUP = new DataSet();
                da.Fill(dsGROUP, "PCSNP_GROUPMASTER");
                if (dsGROUP.Tables["PCSNP_GROUPMASTER"].Rows.Count > 0)
                {
                    cmbGROUP.DataSource = dsGROUP.Tables["PCSNP_GROUPMASTER"];
                    cmbGROUP.DisplayMember = "GroupName";
                    cmbGROUP.SelectedIndex = 0;
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Nulling the source first means an empty result leaves the grid empty. The search handler
        /// differs: it keeps the old rows when nothing matches.
        /// </summary>
        private void DGVEMPLOYEEBIND()
        {
            try
            {
                dgvEMPLOYEE.DataSource = null;

                // Lists only rows saved by this form, marked PartyForm 'EmployeeMaster'; InActive
                // rows still show, with their status in the last bound column.
                string strm = "select PId,PartyId,PartyName,MobileNo,City,State,BankName,AccountNo,SubGroupType,Status from PCSNP_PARTYMASTER where PartyForm IN ('EmployeeMaster') Order by PId";
                da = new SqlDataAdapter(strm, con);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // With AutoGenerateColumns off, the designer's first ten columns are bound to
                    // the query columns by DataPropertyName, and the eleventh, the DELETE button
                    // column, stays unbound. The click handlers' indexes 0, 1 and 10 rely on this
                    // order.
                    dgvEMPLOYEE.AutoGenerateColumns = false;
                    dgvEMPLOYEE.Columns[0].Name = "PId"; dgvEMPLOYEE.Columns[0].DataPropertyName = "PId";
                    dgvEMPLOYEE.Columns[1].Name = "PartyId"; dgvEMPLOYEE.Columns[1].DataPropertyName = "PartyId";
                    dgvEMPLOYEE.Columns[2].Name = "PartyName"; dgvEMPLOYEE.Columns[2].DataPropertyName = "PartyName";
                    dgvEMPLOYEE.Columns[3].Name = "MobileNo"; dgvEMPLOYEE.Columns[3].DataPropertyName = "MobileNo";
                    dgvEMPLOYEE.Columns[4].Name = "City"; dgvEMPLOYEE.Columns[4].DataPropertyName = "City";
                    dgvEMPLOYEE.Columns[5].Name = "State"; dgvEMPLOYEE.Columns[5].DataPropertyName = "State";
                    dgvEMPLOYEE.Columns[6].Name = "BankName"; dgvEMPLOYEE.Columns[6].DataPropertyName = "BankName";
                    dgvEMPLOYEE.Columns[7].Name = "AccountNo"; dgvEMPLOYEE.Columns[7].DataPropertyName = "AccountNo";
                    dgvEMPLOYEE.Columns[8].Name = "SubGroupType"; dgvEMPLOYEE.Columns[8].DataPropertyName = "SubGroupType";
                    dgvEMPLOYEE.Columns[9].Name = "Status"; dgvEMPLOYEE.Columns[9].DataPropertyName = "Status";

                    dgvEMPLOYEE.DataSource = dt;
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Runs GETCURREMPLOYEESERIES and writes prefix plus number into the ID box, e.g. prefix
        /// 'E' and number '15' give 'E15'. Save calls it just before the insert, so the stored
        /// PartyId comes from this procedure and not from the number shown since load.
        /// </summary>
        private void GETCURREMPLOYEESERIESBIND()
        {
            try
            {
                cmd = new SqlCommand("GETCURREMPLOYEESERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "EMPLOYEE CODE");
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrPrefix", SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrPrefix"].Direction = ParameterDirection.Output;
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                txtEMPLOYEEID.Text = cmd.Parameters["@CurrPrefix"].Value.ToString() + cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Validates in a fixed order and stops at the first failure, showing a tooltip on that
        /// field. Otherwise Modify updates the row by PartyId and New inserts a fresh row. Each
        /// branch then logs, reports, rebinds the grid and resets the form.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the ID, name, type and group are required. Mobile number and pincode are
                // checked only when something was typed.
                if (string.IsNullOrEmpty(txtEMPLOYEEID.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY"; tooltip.Show("EMPLOYEE ID SHOULDN'T EMPTY", txtEMPLOYEEID); txtEMPLOYEEID.Focus();
                }
                else if (string.IsNullOrEmpty(txtEMPLOYEE.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY"; tooltip.Show("EMPLOYEE NAME SHOULDN'T EMPTY", txtEMPLOYEE); txtEMPLOYEE.Focus();
                }
                else if (string.IsNullOrEmpty(cmbTYPE.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY"; tooltip.Show("EMPLOYEE TYPE SHOULDN'T EMPTY", cmbTYPE); cmbTYPE.Focus();
                }
                else if (txtMOBNO.Text.Length > 0 && !number.IsMatch(txtMOBNO.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "WRONG INPUT"; tooltip.Show("MOBILE NO.(10 DIGIT) SHOULD BE IN CORRECT FORMAT", txtMOBNO); txtMOBNO.Focus();
                }
                else if (txtPINCODE.Text.Length > 0 && !pincode.IsMatch(txtPINCODE.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "WRONG INPUT"; tooltip.Show("PINCODE(6 DIGIT) SHOULD BE IN CORRECT FORMAT", txtPINCODE); txtPINCODE.Focus();
                }
                else if (string.IsNullOrEmpty(cmbGROUP.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY"; tooltip.Show("GROUP TYPE SHOULDN'T EMPTY", cmbGROUP); cmbGROUP.Focus();
                }
                else
                {
                    // Modify updates by PartyId, so the ID box must still hold the ID of the
                    // record that was loaded.
                    if (rbtnMODIFY.Checked)
                    {
                        string strupd = "update PCSNP_PARTYMASTER set PartyName=@PartyName,MobileNo=@MobileNo,BankName=@BankName," +
                            "AccountNo=@AccountNo,IFSCCode=@IFSCCode,Address=@Address,City=@City,State=@State," +
                            "Pincode=@Pincode,Country=@Country,AadharNo=@AadharNo,PanNo=@PanNo,LicenseNo=@LicenseNo,LicenseValidDate=@LicenseValidDate,LicenseValidDateActive=@LicenseValidDateActive,SubGroupType=@SubGroupType," +
                            "GroupType=@GroupType,PhotoImage=@PhotoImage,AadharImage=@AadharImage,PanImage=@PanImage,LicenseImage=@LicenseImage,DOJ=@DOJ,DOJActive=@DOJActive,DOL=@DOL,DOLActive=@DOLActive,BasicSalary=@BasicSalary,Fooding=@Fooding,Status=@Status where PartyId=@PartyId";
                        // Every column in the update is sent on every save, so fields the user
                        // left blank overwrite stored values with empty text.
                        cmd = new SqlCommand(strupd, con);
                        cmd.Parameters.AddWithValue("@PartyName", txtEMPLOYEE.Text.Trim());
                        cmd.Parameters.AddWithValue("@MobileNo", txtMOBNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@BankName", txtBANKNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@AccountNo", txtACCOUNTNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@IFSCCode", txtIFSCCODE.Text.Trim());
                        cmd.Parameters.AddWithValue("@Address", txtADDRESS.Text.Trim());
                        cmd.Parameters.AddWithValue("@City", txtCITY.Text.Trim());
                        cmd.Parameters.AddWithValue("@State", txtSTATE.Text.Trim());
                        cmd.Parameters.AddWithValue("@Pincode", txtPINCODE.Text.Trim());
                        cmd.Parameters.AddWithValue("@Country", txtCOUNTRY.Text.Trim());
                        cmd.Parameters.AddWithValue("@AadharNo", txtAADHARNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@PanNo", txtPANNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@LicenseNo", txtLICENSENO.Text.Trim());
                        // The picker's date is sent even when the box is unchecked; the Active flag
                        // next to it records whether it counts.
                        cmd.Parameters.AddWithValue("@LicenseValidDate", dateLICVALID.Value.Date);
                        cmd.Parameters.AddWithValue("@LicenseValidDateActive", dateLICVALID.Checked);
                        cmd.Parameters.AddWithValue("@SubGroupType", cmbTYPE.Text.Trim());
                        cmd.Parameters.AddWithValue("@GroupType", cmbGROUP.Text.Trim());
                        cmd.Parameters.AddWithValue("@DOJ", dateDOJ.Value.Date);
                        cmd.Parameters.AddWithValue("@DOJActive", dateDOJ.Checked);
                        cmd.Parameters.AddWithValue("@DOL", dateDOL.Value.Date);
                        cmd.Parameters.AddWithValue("@DOLActive", dateDOL.Checked);
                        // Empty salary and fooding boxes send the string "0". Both values are sent
                        // as strings, so any conversion to the column type happens on the server.
                        cmd.Parameters.AddWithValue("@BasicSalary", (txtBASICSALARY.Text.Trim().Length > 0 ? txtBASICSALARY.Text.Trim() : "0"));
                        cmd.Parameters.AddWithValue("@Fooding", (txtFOODING.Text.Trim().Length > 0 ? txtFOODING.Text.Trim() : "0"));
                        cmd.Parameters.AddWithValue("@Status", cmbSTATUS.Text.Trim());
                        cmd.Parameters.AddWithValue("@PartyId", txtEMPLOYEEID.Text.Trim());

                        // The image helpers add the four image parameters to cmd. They must run
                        // after cmd is created and before it executes, and each save needs a new
                        // command so the names are not added twice.
                        conv_photo();
                        conv_aadhar();
                        conv_pan();
                        conv_license();

                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // A blank oldempname never equals the required non-empty name, so the
                        // prompt also appears when no record was loaded.
                        if (!oldempname.Equals(txtEMPLOYEE.Text.Trim()))
                        {
                            if (MessageBox.Show("Do you want to update ledger in all transaction?", "QUERY", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // Runs after the master update and reads the name and ID from the
                                // boxes, which is why GETRESET comes only later.
                                MODIFYUPDATELEDGER();
                            }
                        }

                        // Logged before GETRESET clears the ID box, because the log reads the ID
                        // from that box.
                        CAPTUREOPERATIONALLOG("MODIFY");
                        MessageBox.Show("EMPLOYEE RECORD UPDATED SUCCESSFULLY");
                        DGVEMPLOYEEBIND();
                        GETRESET();
                    }
                    else
                    {
                        // Replaces the displayed series number with the prefixed ID. New mode is
                        // checked, so this assignment does not trigger the record reload.
                        GETCURREMPLOYEESERIESBIND();

                        string strins = "insert into PCSNP_PARTYMASTER(PartyId,PartyName," +
                            "MobileNo,BankName,AccountNo,IFSCCode,Address,City,State,Pincode,Country,AadharNo,PanNo," +
                            "LicenseNo,LicenseValidDate,LicenseValidDateActive,SubGroupType,GroupType,PhotoImage,AadharImage,PanImage,LicenseImage,DOJ,DOJActive,DOL,DOLActive,BasicSalary,Fooding,Status,PartyForm)" +
                            "values(@PartyId,@PartyName,@MobileNo,@BankName,@AccountNo,@IFSCCode,@Address,@City,@State,@Pincode,@Country,@AadharNo,@PanNo,@LicenseNo,@LicenseValidDate,@LicenseValidDateActive,@SubGroupType,@GroupType,@PhotoImage,@AadharImage,@PanImage,@LicenseImage,@DOJ,@DOJActive,@DOL,@DOLActive,@BasicSalary,@Fooding,@Status,@PartyForm)";
                        // Same field list as the update, plus PartyId and PartyForm, with
                        // parameters added in a different order; only the names matter to
                        // SqlCommand.
                        cmd = new SqlCommand(strins, con);
                        cmd.Parameters.AddWithValue("@PartyId", txtEMPLOYEEID.Text.Trim());
                        cmd.Parameters.AddWithValue("@PartyName", txtEMPLOYEE.Text.Trim());
                        cmd.Parameters.AddWithValue("@MobileNo", txtMOBNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@BankName", txtBANKNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@AccountNo", txtACCOUNTNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@IFSCCode", txtIFSCCODE.Text.Trim());
                        cmd.Parameters.AddWithValue("@Address", txtADDRESS.Text.Trim());
                        cmd.Parameters.AddWithValue("@City", txtCITY.Text.Trim());
                        cmd.Parameters.AddWithValue("@State", txtSTATE.Text.Trim());
                        cmd.Parameters.AddWithValue("@Pincode", txtPINCODE.Text.Trim());
                        cmd.Parameters.AddWithValue("@Country", txtCOUNTRY.Text.Trim());
                        cmd.Parameters.AddWithValue("@AadharNo", txtAADHARNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@PanNo", txtPANNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@LicenseNo", txtLICENSENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@LicenseValidDate", dateLICVALID.Value.Date);
                        cmd.Parameters.AddWithValue("@LicenseValidDateActive", dateLICVALID.Checked);
                        cmd.Parameters.AddWithValue("@DOJ", dateDOJ.Value.Date);
                        cmd.Parameters.AddWithValue("@DOJActive", dateDOJ.Checked);
                        cmd.Parameters.AddWithValue("@DOL", dateDOL.Value.Date);
                        cmd.Parameters.AddWithValue("@DOLActive", dateDOL.Checked);
                        cmd.Parameters.AddWithValue("@SubGroupType", cmbTYPE.Text.Trim());
                        cmd.Parameters.AddWithValue("@GroupType", cmbGROUP.Text.Trim());
                        cmd.Parameters.AddWithValue("@BasicSalary", (txtBASICSALARY.Text.Trim().Length > 0 ? txtBASICSALARY.Text.Trim() : "0"));
                        cmd.Parameters.AddWithValue("@Fooding", (txtFOODING.Text.Trim().Length > 0 ? txtFOODING.Text.Trim() : "0"));
                        cmd.Parameters.AddWithValue("@Status", cmbSTATUS.Text.Trim());
                        // DGVEMPLOYEEBIND and the search both filter on this tag, so rows without
                        // it never appear in this form's grid.
                        cmd.Parameters.AddWithValue("@PartyForm", "EmployeeMaster");

                        conv_photo();
                        conv_aadhar();
                        conv_pan();
                        conv_license();

                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        CAPTUREOPERATIONALLOG("ADD");
                        MessageBox.Show("EMPLOYEE RECORD SAVED SUCCESSFULLY");
                        DGVEMPLOYEEBIND();
                        // In New mode the reset fetches the next series number for the following
                        // entry.
                        GETRESET();
                    }
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void conv_photo()
        {
            if (pbPHOTO.Image != null)
            {
                msPHOTO = new MemoryStream();
                pbPHOTO.Image.Save(msPHOTO, ImageFormat.Jpeg);
                photo_aray = msPHOTO.ToArray();
                msPHOTO.Position = 0;
                msPHOTO.Read(photo_aray, 0, photo_aray.Length);
                cmd.Parameters.AddWithValue("@PhotoImage", photo_aray);
            }
            else
            {
                // The NULL is typed as Image so that it matches the image column instead of
                // defaulting to a string parameter.
                cmd.Parameters.Add("@PhotoImage", SqlDbType.Image).Value = DBNull.Value;
            }
        }

        private void conv_aadhar()
        {
            if (pbAADHAR.Image != null)
            {
                msAADHAR = new MemoryStream();
                pbAADHAR.Image.Save(msAADHAR, ImageFormat.Jpeg);
                aadhar_aray = msAADHAR.ToArray(); //convert memory into binary
                msAADHAR.Position = 0;
                msAADHAR.Read(aadhar_aray, 0, aadhar_aray.Length);
                cmd.Parameters.AddWithValue("@AadharImage", aadhar_aray);
            }
            else
            {
                cmd.Parameters.Add("@AadharImage", SqlDbType.Image).Value = DBNull.Value;
            }
        }

        private void conv_pan()
        {
            if (pbPAN.Image != null)
            {
                msPAN = new MemoryStream();
                pbPAN.Image.Save(msPAN, ImageFormat.Jpeg);
                pan_aray = msPAN.ToArray(); //convert memory into binary
                msPAN.Position = 0;
                msPAN.Read(pan_aray, 0, pan_aray.Length);
                cmd.Parameters.AddWithValue("@PanImage", pan_aray);
            }
            else
            {
                cmd.Parameters.Add("@PanImage", SqlDbType.Image).Value = DBNull.Value;
            }
        }

        private void conv_license()
        {
            if (pbLICENSE.Image != null)
            {
                msLICENSE = new MemoryStream();
                pbLICENSE.Image.Save(msLICENSE, ImageFormat.Jpeg);
                license_aray = msLICENSE.ToArray(); //convert memory into binary
                msLICENSE.Position = 0;
                msLICENSE.Read(license_aray, 0, license_aray.Length);
                cmd.Parameters.AddWithValue("@LicenseImage", license_aray);
            }
            else
            {
                cmd.Parameters.Add("@LicenseImage", SqlDbType.Image).Value = DBNull.Value;
            }
        }

        /// <summary>
        /// Copies the edited name into trip history and salary sheet rows keyed by this employee's
        /// ID. The two updates run separately with no transaction, so if the second fails the first
        /// stays applied and only the message is shown.
        /// </summary>
        private void MODIFYUPDATELEDGER()
        {
            try
            {
                string strupd = "update PCSNP_TRIPHISTORY set TH_DriverName=@TH_DriverName where TH_DriverId=@TH_DriverId";
                cmd = new SqlCommand(strupd, con);
                cmd.Parameters.AddWithValue("@TH_DriverName", txtEMPLOYEE.Text.Trim());
                cmd.Parameters.AddWithValue("@TH_DriverId", txtEMPLOYEEID.Text.Trim());

                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                string strupd1 = "update PCSNP_EMPSALARYSHEET set EmpName=@EmpName where EmpId=@EmpId";
                cmd = new SqlCommand(strupd1, con);
                cmd.Parameters.AddWithValue("@EmpName", txtEMPLOYEE.Text.Trim());
                cmd.Parameters.AddWithValue("@EmpId", txtEMPLOYEEID.Text.Trim());

                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Asks before closing; Cancel leaves the form open and unchanged.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form before the focused control. Enter is
        /// swallowed and moves focus to the next tab stop, wrapping at the end. F1 opens the search
        /// form only in Modify mode, F5 resets and F6 jumps to the search box.
        /// </summary>
        private void EMPLOYEE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; this.SelectNextControl(this.ActiveControl, true, true, true, true); }
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dr = (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information));
                if (dr == DialogResult.OK) { this.Close(); }
                if (dr == DialogResult.Cancel) { return; }
            }
            if (e.KeyCode == Keys.F1)
            {
                if (rbtnMODIFY.Checked)
                {
                    helptext = "From Employee Profile";
                    // The search form receives this form through its constructor, and its help
                    // text, session and firm arrive through the TXTPSDATA delegate before it is
                    // shown.
                    SEARCHFORM frm_child = new SEARCHFORM(this);
                    delPassPGB pd; pd = frm_child.TXTPSDATA; pd(helptext, session, organization);
                    frm_child.Owner = this;
                    frm_child.Show();
                }
            }
            if (e.KeyCode == Keys.F5) { GETRESET(); }
            if (e.KeyCode == Keys.F6) { txtSEARCH.Focus(); }
        }

        private void toolStripNew_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        /// <summary>
        /// Clears the text boxes and pictures but leaves the combo boxes, date pickers and status
        /// as they are. Clearing lblEMPLOYEEID and txtEMPLOYEEID fires their TextChanged handlers,
        /// so in Modify mode this also runs lookups for an empty ID.
        /// </summary>
        private void GETRESET()
        {
            tooltip.Hide(txtEMPLOYEE);
            lblEMPLOYEEID.Text = ""; txtEMPLOYEEID.Text = ""; txtEMPLOYEE.Text = ""; txtMOBNO.Text = "";
            txtBANKNAME.Text = ""; txtACCOUNTNO.Text = ""; txtIFSCCODE.Text = "";
            txtADDRESS.Text = ""; txtCITY.Text = "";
            txtSTATE.Text = ""; txtPINCODE.Text = ""; txtCOUNTRY.Text = "";
            txtAADHARNO.Text = ""; txtPANNO.Text = ""; txtLICENSENO.Text = "";
            txtBASICSALARY.Text = ""; txtFOODING.Text = "";


            pbPHOTO.Image = null;
            pbAADHAR.Image = null;
            pbPAN.Image = null;
            pbLICENSE.Image = null;

            // Only New mode refills the ID with a series number; Modify leaves it blank until a
            // record is chosen.
            if (rbtnNEW.Checked) { GETEMPLOYEESERIESBIND(); }
            txtEMPLOYEE.Focus();
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Clears the highlight after each bind so that no row looks chosen.
        /// </summary>
        private void dgvEMPLOYEE_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvEMPLOYEE.ClearSelection();
        }

        /// <summary>
        /// Column 1 holds the employee ID and column 10 the DELETE button, in the order fixed by
        /// DGVEMPLOYEEBIND.
        /// </summary>
        private void dgvEMPLOYEE_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks come with index -1 and are ignored.
                if (e.RowIndex < 0 || e.ColumnIndex < 0) { return; }

                if (e.ColumnIndex == 1)
                {
                    // Blanking the box first makes the next assignment a real change, so clicking
                    // the same ID again still fires the reload.
                    txtEMPLOYEEID.Text = ""; txtEMPLOYEEID.Text = dgvEMPLOYEE.Rows[e.RowIndex].Cells[1].FormattedValue.ToString(); rbtnMODIFY.Checked = true;
                }
                // The DELETE button does not remove the row. With no confirmation, it sets Status
                // to InActive through the hidden PId in column 0 and logs the change as MODIFY
                // under the row's employee ID.
                if (e.ColumnIndex == 10)
                {
                    id = Convert.ToInt32(dgvEMPLOYEE.Rows[e.RowIndex].Cells[0].FormattedValue);
                    empid = dgvEMPLOYEE.Rows[e.RowIndex].Cells[1].FormattedValue.ToString();
                    string strdel = "update PCSNP_PARTYMASTER set Status='InActive' where PId = @PId";
                    cmd = new SqlCommand(strdel, con);
                    cmd.Parameters.AddWithValue("@PId", id);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // Logs the empid taken from the grid row, since the ID box may hold a
                    // different record.
                    CAPTUREOPERATIONALLOGTWO("MODIFY");
                    DGVEMPLOYEEBIND();
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Makes the same ID pick as the content-click handler, but fires for a click anywhere in
        /// the cell, not only on its text.
        /// </summary>
        private void dgvEMPLOYEE_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) { return; }

            if (e.ColumnIndex == 1)
            {
                txtEMPLOYEEID.Text = ""; txtEMPLOYEEID.Text = dgvEMPLOYEE.Rows[e.RowIndex].Cells[1].FormattedValue.ToString(); rbtnMODIFY.Checked = true;
            }
        }

        private void btnRESET_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        /// <summary>
        /// Blocks typing, so a type can only be picked from the list; KeyDown also blocks Delete.
        /// </summary>
        private void cmbTYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbTYPE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete) { e.Handled = true; }
        }

        /// <summary>
        /// Clears the placeholder so that searches run on the user's own text.
        /// </summary>
        private void txtSEARCH_Enter(object sender, EventArgs e)
        {
            txtSEARCH.Clear();
        }

        /// <summary>
        /// Leaving restores the full list and then puts the placeholder back. Setting Text from
        /// code fires no KeyUp, so the placeholder is never searched.
        /// </summary>
        private void txtSEARCH_Leave(object sender, EventArgs e)
        {
            txtSEARCH.Text = ""; DGVEMPLOYEEBIND(); txtSEARCH.Text = "TYPE HERE TO SEARCH....";
        }

        /// <summary>
        /// Runs a fresh query on every key release, matching the trimmed text anywhere in the
        /// hidden PId, name, mobile, city, state or type. An empty term matches every employee row.
        /// When no row matches, the grid keeps its previous rows, because the source is replaced
        /// only when rows come back.
        /// </summary>
        private void txtSEARCH_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                string strs = "select PId,PartyId,PartyName,MobileNo,City,State,BankName,AccountNo,SubGroupType,Status from PCSNP_PARTYMASTER where (Pid like '%' + @SearchTerm + '%' or PartyName like '%' + @SearchTerm + '%' or MobileNo like '%' + @SearchTerm + '%' or City like '%' + @SearchTerm + '%' or State like '%' + @SearchTerm + '%' or SubGroupType like '%' + @SearchTerm + '%' or @SearchTerm = '') and PartyForm IN ('EmployeeMaster') Order by PId";
                da = new SqlDataAdapter(strs, con);
                da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtSEARCH.Text.Trim());
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    dgvEMPLOYEE.AutoGenerateColumns = false;
                    dgvEMPLOYEE.Columns[0].Name = "PId"; dgvEMPLOYEE.Columns[0].DataPropertyName = "PId";
                    dgvEMPLOYEE.Columns[1].Name = "PartyId"; dgvEMPLOYEE.Columns[1].DataPropertyName = "PartyId";
                    dgvEMPLOYEE.Columns[2].Name = "PartyName"; dgvEMPLOYEE.Columns[2].DataPropertyName = "PartyName";
                    dgvEMPLOYEE.Columns[3].Name = "MobileNo"; dgvEMPLOYEE.Columns[3].DataPropertyName = "MobileNo";
                    dgvEMPLOYEE.Columns[4].Name = "City"; dgvEMPLOYEE.Columns[4].DataPropertyName = "City";
                    dgvEMPLOYEE.Columns[5].Name = "State"; dgvEMPLOYEE.Columns[5].DataPropertyName = "State";
                    dgvEMPLOYEE.Columns[6].Name = "BankName"; dgvEMPLOYEE.Columns[6].DataPropertyName = "BankName";
                    dgvEMPLOYEE.Columns[7].Name = "AccountNo"; dgvEMPLOYEE.Columns[7].DataPropertyName = "AccountNo";
                    dgvEMPLOYEE.Columns[8].Name = "SubGroupType"; dgvEMPLOYEE.Columns[8].DataPropertyName = "SubGroupType";
                    dgvEMPLOYEE.Columns[9].Name = "Status"; dgvEMPLOYEE.Columns[9].DataPropertyName = "Status";

                    dgvEMPLOYEE.DataSource = dt;
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Same as F1: opens the search form only in Modify mode.
        /// </summary>
        private void pbEMPLOYEEHELP_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                helptext = "From Employee Profile";
                SEARCHFORM frm_child = new SEARCHFORM(this);
                delPassPGB pd; pd = frm_child.TXTPSDATA; pd(helptext, session, organization);
                frm_child.Owner = this;
                frm_child.Show();
            }
        }

        /// <summary>
        /// Opens the opening-balance form only in Modify mode. It passes the ID box and group combo
        /// as controls rather than as text, together with both permission flags, the user,
        /// formname, session and firm.
        /// </summary>
        private void btnSETOPNBAL_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                helptext = "EMPLOYEE";
                SETOPENINGBALANCE SETOPENINGFRM_CHILD = new SETOPENINGBALANCE(this);
                delPASSOPNBALDATA pd; pd = SETOPENINGFRM_CHILD.BANKOPNBALDATA; pd(helptext, txtEMPLOYEEID, cmbGROUP, modifyopnbal, deleteopnbal, userid, formname, session, organization);
                SETOPENINGFRM_CHILD.Show();
            }
        }

        /// <summary>
        /// Looks up the PartyId for the PId held in the hidden label and writes it to the ID box,
        /// which in Modify mode loads that record. When GETRESET clears the label, this lookup also
        /// runs, with an empty PId.
        /// </summary>
        private void lblEMPLOYEEID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string strs = "select PartyId from PCSNP_PARTYMASTER where Pid=@PId";
                da = new SqlDataAdapter(strs, con);
                da.SelectCommand.Parameters.AddWithValue("@PId", lblEMPLOYEEID.Text);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_PARTYMASTER");
                if (ds.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    txtEMPLOYEEID.Text = ds.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyId"].ToString();
                }

            }
            catch (SqlException ex) { MessageBox.Show(ex.Message.ToString()); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Lets through only digits and control keys such as Backspace; typing also hides any
        /// mobile-number tooltip.
        /// </summary>
        private void txtMOBNO_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtMOBNO);
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtEMPLOYEE_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtEMPLOYEE);
        }

        /// <summary>
        /// Digits and control keys only, with MaxLength capping the entry at twelve characters.
        /// </summary>
        private void txtAADHARNO_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Digits and control keys only, six at most by MaxLength; typing also hides the pincode
        /// tooltip.
        /// </summary>
        private void txtPINCODE_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtPINCODE);
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// In Modify mode any change to the ID text, whether from code or from a grid click, first
        /// blanks every field and picture and then reloads from the row with that PartyId. When no
        /// row matches, the form stays blank and oldempname stays empty, so a later Modify save
        /// will not offer the ledger prompt. In New mode the ID is only the series number, and the
        /// save sets it just before the insert, so the typed fields must stay.
        /// </summary>
        private void txtEMPLOYEEID_TextChanged(object sender, EventArgs e)
        {
            if (!rbtnMODIFY.Checked) { return; }
            try
            {
                oldempname = "";
                txtEMPLOYEE.Text = ""; txtMOBNO.Text = "";
                txtBANKNAME.Text = ""; txtACCOUNTNO.Text = ""; txtIFSCCODE.Text = "";
                txtADDRESS.Text = ""; txtCITY.Text = "";
                txtSTATE.Text = ""; txtPINCODE.Text = ""; txtCOUNTRY.Text = "";
                txtAADHARNO.Text = ""; txtPANNO.Text = ""; txtLICENSENO.Text = "";
                txtBASICSALARY.Text = ""; txtFOODING.Text = "";


                pbPHOTO.Image = null;
                pbAADHAR.Image = null;
                pbPAN.Image = null;
                pbLICENSE.Image = null;

                // Only the first row is read if several rows share the PartyId.
                string strm = "select PartyName,MobileNo,BankName,AccountNo,IFSCCode,Address,City,State,Pincode,Country,AadharNo,GSTIN,PanNo,LicenseNo,LicenseValidDate,LicenseValidDateActive,GSTType,CustomerType,StateType,GroupType,SubGroupType,PhotoImage,AadharImage,PanImage,LicenseImage,DOJ,DOJActive,DOL,DOLActive,BasicSalary,Fooding,Status from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(strm, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", txtEMPLOYEEID.Text.Trim());
                dsEMPINFO = new DataSet();
                da.Fill(dsEMPINFO, "PCSNP_PARTYMASTER");
                if (dsEMPINFO.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    txtEMPLOYEE.Text = dsEMPINFO.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                    oldempname = dsEMPINFO.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                    txtMOBNO.Text = dsEMPINFO.Tables["PCSNP_PARTYMASTER"].Rows[0]["MobileNo"].ToString();
                    txtBANKNAME.Text = dsEMPINFO.Tables["PCSNP_PARTYMASTER"].Rows[0]["BankName"].ToString();
                    txtACCOUNTNO.Text = dsEMPINFO.Tables["PCSNP_PARTYMASTER"].Rows[0]["AccountNo"].ToString();
                    txtIFSCCODE.Text = dsEMPINFO.Tables["PCSNP_PARTYMASTER"].Rows[0]["IFSCCode"].ToString();
                    txtADDRESS.Text = dsEMPINFO.Tables["PCSNP_PARTYMASTER"].Rows[0]["Address"].ToString();
                    txtCITY.Text = dsEMPINFO.Tables["PCSNP_PARTYMASTER"].Rows[0]["City"].ToString();
                    txtSTATE.Text = dsEMPINFO.Tables["PCSNP_PARTYMASTER"].Rows[0]["State"].ToString();
                    txtPINCODE.Text = dsEMPINFO.Tables["PCSNP_PARTYMASTER"].Rows[0]["Pincode"].ToString();
                    txtCOUNTRY.Text = dsEMPINFO.Tables["PCSNP_PARTYMASTER"].Rows[0]["Country"].ToString();
                    txtAADHARNO.Text = dsEMPINFO.Tables["PCSNP_PARTYMASTER"].Rows[0]["AadharNo"].ToString();
                    txtPANNO.Text = dsEMPINFO.Tables["PCSNP_PARTYMASTER"].Rows[0]["PanNo"].ToString();
                    txtLICENSENO.Text = dsEMPINFO.Tables["PCSNP_PARTYMASTER"].Rows[0]["LicenseNo"].ToString();
                    // Dates are read by converting their text. A NULL date gives empty text, the
                    // conversion throws, and the catch leaves every field set after this point
                    // blank.
                    dateLICVALID.Value = Convert.ToDateTime(dsEMPINFO.Tables["PCSNP_PARTYMASTER"].Rows[0]["LicenseValidDate"].ToString());
                    dateLICVALID.Checked = Convert.ToBoolean(dsEMPINFO.Tables["PCSNP_PARTYMASTER"].Rows[0]["LicenseValidDateActive"]);
                    dateDOJ.Value = Convert.ToDateTime(dsEMPINFO.Tables["PCSNP_PARTYMASTER"].Rows[0]["DOJ"].ToString());
                    dateDOJ.Checked = Convert.ToBoolean(dsEMPINFO.Tables["PCSNP_PARTYMASTER"].Rows[0]["DOJActive"]);
                    dateDOL.Value = Convert.ToDateTime(dsEMPINFO.Tables["PCSNP_PARTYMASTER"].Rows[0]["DOL"].ToString());
                    dateDOL.Checked = Convert.ToBoolean(dsEMPINFO.Tables["PCSNP_PARTYMASTER"].Rows[0]["DOLActive"]);
                    cmbTYPE.Text = dsEMPINFO.Tables["PCSNP_PARTYMASTER"].Rows[0]["SubGroupType"].ToString();
                    cmbGROUP.Text = dsEMPINFO.Tables["PCSNP_PARTYMASTER"].Rows[0]["GroupType"].ToString();
                    txtBASICSALARY.Text = dsEMPINFO.Tables["PCSNP_PARTYMASTER"].Rows[0]["BasicSalary"].ToString();
                    txtFOODING.Text = dsEMPINFO.Tables["PCSNP_PARTYMASTER"].Rows[0]["Fooding"].ToString();
                    cmbSTATUS.Text = dsEMPINFO.Tables["PCSNP_PARTYMASTER"].Rows[0]["Status"].ToString();

                    // Each image column may be NULL. A non-NULL one is read back through a
                    // MemoryStream, and Image.FromStream needs that stream to stay open while the
                    // image is in use.
                    pbPHOTO.Image = null;
                    if (dsEMPINFO.Tables["PCSNP_PARTYMASTER"].Rows[0]["PhotoImage"] != DBNull.Value)
                    {
                        photo_aray = (byte[])dsEMPINFO.Tables["PCSNP_PARTYMASTER"].Rows[0]["PhotoImage"];
                        msPHOTO = new MemoryStream(photo_aray);
                        pbPHOTO.Image = System.Drawing.Image.FromStream(msPHOTO);
                    }

                    pbAADHAR.Image = null;
                    if (dsEMPINFO.Tables["PCSNP_PARTYMASTER"].Rows[0]["AadharImage"] != DBNull.Value)
                    {
                        aadhar_aray = (byte[])dsEMPINFO.Tables["PCSNP_PARTYMASTER"].Rows[0]["AadharImage"];
                        msAADHAR = new MemoryStream(aadhar_aray);
                        pbAADHAR.Image = System.Drawing.Image.FromStream(msAADHAR);
                    }

                    pbPAN.Image = null;
                    if (dsEMPINFO.Tables["PCSNP_PARTYMASTER"].Rows[0]["PanImage"] != DBNull.Value)
                    {
                        pan_aray = (byte[])dsEMPINFO.Tables["PCSNP_PARTYMASTER"].Rows[0]["PanImage"];
                        msPAN = new MemoryStream(pan_aray);
                        pbPAN.Image = System.Drawing.Image.FromStream(msPAN);
                    }

                    pbLICENSE.Image = null;
                    if (dsEMPINFO.Tables["PCSNP_PARTYMASTER"].Rows[0]["LicenseImage"] != DBNull.Value)
                    {
                        license_aray = (byte[])dsEMPINFO.Tables["PCSNP_PARTYMASTER"].Rows[0]["LicenseImage"];
                        msLICENSE = new MemoryStream(license_aray);
                        pbLICENSE.Image = System.Drawing.Image.FromStream(msLICENSE);
                    }
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Checking New fetches a fresh series number. The handler also fires on uncheck but does
        /// nothing then.
        /// </summary>
        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked)
            {
                GETEMPLOYEESERIESBIND();
                txtEMPLOYEE.Focus();
            }
        }

        /// <summary>
        /// Switching to Modify blanks the ID, which through txtEMPLOYEEID_TextChanged clears the
        /// typed fields, so half-entered New data is dropped.
        /// </summary>
        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                txtEMPLOYEEID.Text = "";
                txtEMPLOYEE.Focus();
            }
        }

        /// <summary>
        /// Status can only be picked from its list, Active or InActive; KeyDown also blocks
        /// Backspace and Delete.
        /// </summary>
        private void cmbSTATUS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbSTATUS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete) { e.Handled = true; }
        }

        /// <summary>
        /// Account numbers accept only digits and control keys, up to the box's MaxLength of 35.
        /// </summary>
        private void txtACCOUNTNO_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Loads the chosen file straight into the picture box. Image.FromFile keeps the file open
        /// for as long as the image is in use.
        /// </summary>
        private void pbPHOTO_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Image Files (*.jpg;*.jpeg;*.png;*.bmp;.*.gif;)|*.jpg;*.jpeg;*.png;*.bmp;.*.gif";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                pbPHOTO.Image = System.Drawing.Image.FromFile(openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Same as pbPHOTO_Click for the Aadhar picture.
        /// </summary>
        private void pbAADHAR_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Image Files (*.jpg;*.jpeg;*.png;*.bmp;.*.gif;)|*.jpg;*.jpeg;*.png;*.bmp;.*.gif";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                pbAADHAR.Image = System.Drawing.Image.FromFile(openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Same as pbPHOTO_Click for the PAN picture.
        /// </summary>
        private void pbPAN_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Image Files (*.jpg;*.jpeg;*.png;*.bmp;.*.gif;)|*.jpg;*.jpeg;*.png;*.bmp;.*.gif";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                pbPAN.Image = System.Drawing.Image.FromFile(openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Same as pbPHOTO_Click for the license picture.
        /// </summary>
        private void pbLICENSE_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Image Files (*.jpg;*.jpeg;*.png;*.bmp;.*.gif;)|*.jpg;*.jpeg;*.png;*.bmp;.*.gif";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                pbLICENSE.Image = System.Drawing.Image.FromFile(openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Re-encodes the shown photo as JPEG, hands the stream to a new ZOOMIMAGE through its DATA
        /// method, then shows that form. An empty box does nothing.
        /// </summary>
        private void btnEMPPHOTO_Click(object sender, EventArgs e)
        {
            if (pbPHOTO.Image != null)
            {
                msPHOTO = new MemoryStream();
                pbPHOTO.Image.Save(msPHOTO, ImageFormat.Jpeg);
                photo_aray = msPHOTO.ToArray();
                msPHOTO.Position = 0;
                msPHOTO.Read(photo_aray, 0, photo_aray.Length);

                delPASSMS dele;
                ZOOMIMAGE pi = new ZOOMIMAGE();
                dele = pi.DATA;
                dele(msPHOTO);
                pi.Show();
            }
        }

        /// <summary>
        /// Same as btnEMPPHOTO_Click for the Aadhar picture.
        /// </summary>
        private void btnEMPAADHAR_Click(object sender, EventArgs e)
        {
            if (pbAADHAR.Image != null)
            {
                msAADHAR = new MemoryStream();
                pbAADHAR.Image.Save(msAADHAR, ImageFormat.Jpeg);
                aadhar_aray = msAADHAR.ToArray(); //convert memory into binary
                msAADHAR.Position = 0;
                msAADHAR.Read(aadhar_aray, 0, aadhar_aray.Length);

                delPASSMS dele;
                ZOOMIMAGE pi = new ZOOMIMAGE();
                dele = pi.DATA;
                dele(msAADHAR);
                pi.Show();
            }
        }

        /// <summary>
        /// Same as btnEMPPHOTO_Click for the PAN picture.
        /// </summary>
        private void btnEMPPAN_Click(object sender, EventArgs e)
        {
            if (pbPAN.Image != null)
            {
                msPAN = new MemoryStream();
                pbPAN.Image.Save(msPAN, ImageFormat.Jpeg);
                pan_aray = msPAN.ToArray(); //convert memory into binary
                msPAN.Position = 0;
                msPAN.Read(pan_aray, 0, pan_aray.Length);

                delPASSMS dele;
                ZOOMIMAGE pi = new ZOOMIMAGE();
                dele = pi.DATA;
                dele(msPAN);
                pi.Show();
            }
        }

        /// <summary>
        /// Same as btnEMPPHOTO_Click for the license picture.
        /// </summary>
        private void btnEMPLICENSE_Click(object sender, EventArgs e)
        {
            if (pbLICENSE.Image != null)
            {
                msLICENSE = new MemoryStream();
                pbLICENSE.Image.Save(msLICENSE, ImageFormat.Jpeg);
                license_aray = msLICENSE.ToArray(); //convert memory into binary
                msLICENSE.Position = 0;
                msLICENSE.Read(license_aray, 0, license_aray.Length);

                delPASSMS dele;
                ZOOMIMAGE pi = new ZOOMIMAGE();
                dele = pi.DATA;
                dele(msLICENSE);
                pi.Show();
            }
        }

        /// <summary>
        /// Opens EMPLOYEEINFOFORM only in Modify mode with a non-blank ID, passing the ID box
        /// itself and the firm name.
        /// </summary>
        private void toolStripPrint_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked && !string.IsNullOrEmpty(txtEMPLOYEEID.Text.Trim()))
            {
                EMPLOYEEINFOFORM EIFC = new EMPLOYEEINFOFORM();
                delPASSEMPINFO dle; dle = EIFC.EMPDETAIL; dle(txtEMPLOYEEID, organization);
                EIFC.Show();
            }
        }

        /// <summary>
        /// Allows digits, control keys and one decimal point. A second '.' is refused whenever the
        /// text already has one, so typing '.' after '12.5' is ignored.
        /// </summary>
        private void txtBASICSALARY_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.') { if (txtBASICSALARY.Text.Trim().Contains(".")) { e.Handled = true; return; } } //allows 1 decimal point
            else if (!(char.IsDigit((e.KeyChar)) || char.IsControl(e.KeyChar)) && e.KeyChar != '.') { e.Handled = true; }
        }

        /// <summary>
        /// Same single-decimal rule as the salary box, applied to the fooding amount.
        /// </summary>
        private void txtFOODING_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.') { if (txtFOODING.Text.Trim().Contains(".")) { e.Handled = true; return; } } //allows 1 decimal point
            else if (!(char.IsDigit((e.KeyChar)) || char.IsControl(e.KeyChar)) && e.KeyChar != '.') { e.Handled = true; }
        }

        /// <summary>
        /// The group is chosen from the list only: Delete is blocked here, and typing in
        /// cmbGROUP_KeyPress.
        /// </summary>
        private void cmbGROUP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete) { e.Handled = true; }
        }

        private void cmbGROUP_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Clicking the combo hides a GROUP TYPE validation tooltip.
        /// </summary>
        private void cmbGROUP_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(cmbGROUP);
        }

        /// <summary>
        /// Logs under the ID currently in the ID box, so callers must log before GETRESET clears
        /// it. The other arguments are fixed values plus the user, machine, firm and session.
        /// </summary>
        private void CAPTUREOPERATIONALLOG(string operationaltype)
        {
            OperationalLog.SaveOperationalLog("EMPLOYEE MASTER", operationaltype, "", txtEMPLOYEEID.Text.Trim().ToString(), "", userid, mname, "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "", "", organization, organization, session);
        }

        /// <summary>
        /// Same log, but with the empid taken from the grid row that was marked InActive.
        /// </summary>
        private void CAPTUREOPERATIONALLOGTWO(string operationaltype)
        {
            OperationalLog.SaveOperationalLog("EMPLOYEE MASTER", operationaltype, "", empid, "", userid, mname, "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "", "", organization, organization, session);
        }

        /// <summary>
        /// Disposes the designer's components container, if one was created, before the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their events. New starts checked, so the form opens in New
        /// mode, and the ID box is disabled, so its text changes only from code. KeyPreview lets
        /// EMPLOYEE_KeyDown see keys first, and the grid columns are added in the order the click
        /// handlers index.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EMPLOYEEMASTER));
            this.label1 = new Label();
            this.txtEMPLOYEE = new TextBox();
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.txtMOBNO = new TextBox();
            this.txtADDRESS = new TextBox();
            this.txtCITY = new TextBox();
            this.txtSTATE = new TextBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.cmbTYPE = new ComboBox();
            this.dgvEMPLOYEE = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column8 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column9 = new DataGridViewTextBoxColumn();
            this.Column10 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column11 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewButtonColumn();
            this.rbtnMODIFY = new RadioButton();
            this.rbtnNEW = new RadioButton();
            this.lblEMPLOYEEID = new Label();
            this.txtSEARCH = new TextBox();
            this.label7 = new Label();
            this.txtAADHARNO = new TextBox();
            this.label8 = new Label();
            this.txtPANNO = new TextBox();
            this.label9 = new Label();
            this.txtPINCODE = new TextBox();
            this.label10 = new Label();
            this.txtCOUNTRY = new TextBox();
            this.txtEMPLOYEEID = new TextBox();
            this.label12 = new Label();
            this.label11 = new Label();
            this.cmbSTATUS = new ComboBox();
            this.txtBANKNAME = new TextBox();
            this.txtIFSCCODE = new TextBox();
            this.txtACCOUNTNO = new TextBox();
            this.label13 = new Label();
            this.label14 = new Label();
            this.label15 = new Label();
            this.btnEMPPHOTO = new Button();
            this.label17 = new Label();
            this.btnEMPAADHAR = new Button();
            this.label42 = new Label();
            this.btnEMPPAN = new Button();
            this.label28 = new Label();
            this.label16 = new Label();
            this.txtLICENSENO = new TextBox();
            this.dateLICVALID = new DateTimePicker();
            this.btnEMPLICENSE = new Button();
            this.label18 = new Label();
            this.label19 = new Label();
            this.label20 = new Label();
            this.dateDOJ = new DateTimePicker();
            this.label21 = new Label();
            this.dateDOL = new DateTimePicker();
            this.label22 = new Label();
            this.txtBASICSALARY = new TextBox();
            this.label23 = new Label();
            this.txtFOODING = new TextBox();
            this.pbLICENSE = new PictureBox();
            this.pbPAN = new PictureBox();
            this.pbAADHAR = new PictureBox();
            this.pbPHOTO = new PictureBox();
            this.btnSETOPNBAL = new Button();
            this.pbEMPLOYEEHELP = new PictureBox();
            this.btnRESET = new Button();
            this.btnCLOSE = new Button();
            this.btnSAVE = new Button();
            this.label24 = new Label();
            this.cmbGROUP = new ComboBox();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)(this.dgvEMPLOYEE)).BeginInit();
            ((ISupportInitialize)(this.pbLICENSE)).BeginInit();
            ((ISupportInitialize)(this.pbPAN)).BeginInit();
            ((ISupportInitialize)(this.pbAADHAR)).BeginInit();
            ((ISupportInitialize)(this.pbPHOTO)).BeginInit();
            ((ISupportInitialize)(this.pbEMPLOYEEHELP)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(4, 60);
            this.label1.Name = "label1";
            this.label1.Size = new Size(52, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "NAME";
            // 
            // txtEMPLOYEE
            // 
            this.txtEMPLOYEE.CharacterCasing = CharacterCasing.Upper;
            this.txtEMPLOYEE.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtEMPLOYEE.Location = new Point(113, 56);
            this.txtEMPLOYEE.MaxLength = 120;
            this.txtEMPLOYEE.Name = "txtEMPLOYEE";
            this.txtEMPLOYEE.Size = new Size(432, 27);
            this.txtEMPLOYEE.TabIndex = 2;
            this.txtEMPLOYEE.KeyPress += new KeyPressEventHandler(this.txtEMPLOYEE_KeyPress);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = Color.FromArgb(255, 224, 192);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(1223, 25);
            this.toolStrip1.TabIndex = 21;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.BackgroundImageLayout = ImageLayout.Center;
            this.toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new Size(23, 22);
            this.toolStripClose.Text = "CLOSE";
            this.toolStripClose.ToolTipText = "Close";
            this.toolStripClose.Click += new EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.BackgroundImageLayout = ImageLayout.Center;
            this.toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = ((System.Drawing.Image)(resources.GetObject("toolStripNew.Image")));
            this.toolStripNew.ImageTransparentColor = Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new Size(23, 22);
            this.toolStripNew.Text = "NEW";
            this.toolStripNew.ToolTipText = "New";
            this.toolStripNew.Click += new EventHandler(this.toolStripNew_Click);
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.BackgroundImageLayout = ImageLayout.Center;
            this.toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new Size(23, 22);
            this.toolStripAlert.Text = "ALERT";
            this.toolStripAlert.ToolTipText = "Alert";
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.BackgroundImageLayout = ImageLayout.Center;
            this.toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new Size(23, 22);
            this.toolStripPrint.Text = "PRINT";
            this.toolStripPrint.ToolTipText = "Print";
            this.toolStripPrint.Click += new EventHandler(this.toolStripPrint_Click);
            // 
            // txtMOBNO
            // 
            this.txtMOBNO.CharacterCasing = CharacterCasing.Upper;
            this.txtMOBNO.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtMOBNO.Location = new Point(113, 85);
            this.txtMOBNO.MaxLength = 11;
            this.txtMOBNO.Name = "txtMOBNO";
            this.txtMOBNO.Size = new Size(148, 27);
            this.txtMOBNO.TabIndex = 3;
            this.txtMOBNO.KeyPress += new KeyPressEventHandler(this.txtMOBNO_KeyPress);
            // 
            // txtADDRESS
            // 
            this.txtADDRESS.CharacterCasing = CharacterCasing.Upper;
            this.txtADDRESS.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtADDRESS.Location = new Point(113, 143);
            this.txtADDRESS.MaxLength = 75;
            this.txtADDRESS.Name = "txtADDRESS";
            this.txtADDRESS.Size = new Size(610, 27);
            this.txtADDRESS.TabIndex = 7;
            // 
            // txtCITY
            // 
            this.txtCITY.CharacterCasing = CharacterCasing.Upper;
            this.txtCITY.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtCITY.Location = new Point(113, 172);
            this.txtCITY.MaxLength = 45;
            this.txtCITY.Name = "txtCITY";
            this.txtCITY.Size = new Size(253, 27);
            this.txtCITY.TabIndex = 8;
            // 
            // txtSTATE
            // 
            this.txtSTATE.CharacterCasing = CharacterCasing.Upper;
            this.txtSTATE.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtSTATE.Location = new Point(536, 172);
            this.txtSTATE.MaxLength = 45;
            this.txtSTATE.Name = "txtSTATE";
            this.txtSTATE.Size = new Size(253, 27);
            this.txtSTATE.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(4, 89);
            this.label2.Name = "label2";
            this.label2.Size = new Size(93, 19);
            this.label2.TabIndex = 26;
            this.label2.Text = "MOBILE NO.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label3.Location = new Point(4, 147);
            this.label3.Name = "label3";
            this.label3.Size = new Size(76, 19);
            this.label3.TabIndex = 27;
            this.label3.Text = "ADDRESS";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label4.Location = new Point(4, 176);
            this.label4.Name = "label4";
            this.label4.Size = new Size(41, 19);
            this.label4.TabIndex = 28;
            this.label4.Text = "CITY";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label5.Location = new Point(370, 176);
            this.label5.Name = "label5";
            this.label5.Size = new Size(52, 19);
            this.label5.TabIndex = 29;
            this.label5.Text = "STATE";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label6.Location = new Point(4, 292);
            this.label6.Name = "label6";
            this.label6.Size = new Size(45, 19);
            this.label6.TabIndex = 30;
            this.label6.Text = "TYPE";
            // 
            // cmbTYPE
            // 
            this.cmbTYPE.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmbTYPE.FormattingEnabled = true;
            this.cmbTYPE.Location = new Point(113, 288);
            this.cmbTYPE.Name = "cmbTYPE";
            this.cmbTYPE.Size = new Size(190, 27);
            this.cmbTYPE.TabIndex = 18;
            this.cmbTYPE.KeyDown += new KeyEventHandler(this.cmbTYPE_KeyDown);
            this.cmbTYPE.KeyPress += new KeyPressEventHandler(this.cmbTYPE_KeyPress);
            // 
            // dgvEMPLOYEE
            // 
            this.dgvEMPLOYEE.AllowUserToAddRows = false;
            this.dgvEMPLOYEE.AllowUserToDeleteRows = false;
            this.dgvEMPLOYEE.AllowUserToOrderColumns = true;
            this.dgvEMPLOYEE.AllowUserToResizeRows = false;
            this.dgvEMPLOYEE.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvEMPLOYEE.BackgroundColor = Color.White;
            this.dgvEMPLOYEE.ColumnHeadersHeight = 31;
            this.dgvEMPLOYEE.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvEMPLOYEE.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column8,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column9,
            this.Column10,
            this.Column6,
            this.Column11,
            this.Column7});
            this.dgvEMPLOYEE.EnableHeadersVisualStyles = false;
            this.dgvEMPLOYEE.Location = new Point(3, 379);
            this.dgvEMPLOYEE.Name = "dgvEMPLOYEE";
            this.dgvEMPLOYEE.RowHeadersWidth = 30;
            this.dgvEMPLOYEE.RowTemplate.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgvEMPLOYEE.Size = new Size(1217, 274);
            this.dgvEMPLOYEE.TabIndex = 27;
            this.dgvEMPLOYEE.TabStop = false;
            this.dgvEMPLOYEE.CellClick += new DataGridViewCellEventHandler(this.dgvEMPLOYEE_CellClick);
            this.dgvEMPLOYEE.CellContentClick += new DataGridViewCellEventHandler(this.dgvEMPLOYEE_CellContentClick);
            this.dgvEMPLOYEE.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgvEMPLOYEE_DataBindingComplete);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "ID";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Visible = false;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "EMP. ID";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 80;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "NAME";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 200;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "MOBILE NO.";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "CITY";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 120;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "STATE";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 120;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "BANK";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Width = 170;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "ACCOUNT NO.";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Width = 140;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "TYPE";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // Column11
            // 
            this.Column11.HeaderText = "STATUS";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            this.Column11.Width = 75;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "DELETE";
            this.Column7.Name = "Column7";
            this.Column7.Text = "DELETE";
            this.Column7.UseColumnTextForButtonValue = true;
            this.Column7.Width = 55;
            // 
            // rbtnMODIFY
            // 
            this.rbtnMODIFY.AutoSize = true;
            this.rbtnMODIFY.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.rbtnMODIFY.ForeColor = Color.Purple;
            this.rbtnMODIFY.Location = new Point(375, 27);
            this.rbtnMODIFY.Name = "rbtnMODIFY";
            this.rbtnMODIFY.Size = new Size(77, 22);
            this.rbtnMODIFY.TabIndex = 95;
            this.rbtnMODIFY.Text = "&MODIFY";
            this.rbtnMODIFY.UseVisualStyleBackColor = true;
            this.rbtnMODIFY.CheckedChanged += new EventHandler(this.rbtnMODIFY_CheckedChanged);
            // 
            // rbtnNEW
            // 
            this.rbtnNEW.AutoSize = true;
            this.rbtnNEW.Checked = true;
            this.rbtnNEW.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.rbtnNEW.ForeColor = Color.Purple;
            this.rbtnNEW.Location = new Point(300, 27);
            this.rbtnNEW.Name = "rbtnNEW";
            this.rbtnNEW.Size = new Size(57, 22);
            this.rbtnNEW.TabIndex = 94;
            this.rbtnNEW.TabStop = true;
            this.rbtnNEW.Text = "&NEW";
            this.rbtnNEW.UseVisualStyleBackColor = true;
            this.rbtnNEW.CheckedChanged += new EventHandler(this.rbtnNEW_CheckedChanged);
            // 
            // lblEMPLOYEEID
            // 
            this.lblEMPLOYEEID.AutoSize = true;
            this.lblEMPLOYEEID.Location = new Point(479, 61);
            this.lblEMPLOYEEID.Name = "lblEMPLOYEEID";
            this.lblEMPLOYEEID.Size = new Size(11, 14);
            this.lblEMPLOYEEID.TabIndex = 97;
            this.lblEMPLOYEEID.Text = " ";
            this.lblEMPLOYEEID.Visible = false;
            this.lblEMPLOYEEID.TextChanged += new EventHandler(this.lblEMPLOYEEID_TextChanged);
            // 
            // txtSEARCH
            // 
            this.txtSEARCH.CharacterCasing = CharacterCasing.Upper;
            this.txtSEARCH.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtSEARCH.Location = new Point(3, 350);
            this.txtSEARCH.MaxLength = 120;
            this.txtSEARCH.Name = "txtSEARCH";
            this.txtSEARCH.Size = new Size(360, 27);
            this.txtSEARCH.TabIndex = 26;
            this.txtSEARCH.TabStop = false;
            this.txtSEARCH.Text = "TYPE HERE TO SEARCH....";
            this.txtSEARCH.Enter += new EventHandler(this.txtSEARCH_Enter);
            this.txtSEARCH.KeyUp += new KeyEventHandler(this.txtSEARCH_KeyUp);
            this.txtSEARCH.Leave += new EventHandler(this.txtSEARCH_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label7.Location = new Point(4, 234);
            this.label7.Name = "label7";
            this.label7.Size = new Size(99, 19);
            this.label7.TabIndex = 99;
            this.label7.Text = "AADHAR NO.";
            // 
            // txtAADHARNO
            // 
            this.txtAADHARNO.CharacterCasing = CharacterCasing.Upper;
            this.txtAADHARNO.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtAADHARNO.Location = new Point(113, 230);
            this.txtAADHARNO.MaxLength = 12;
            this.txtAADHARNO.Name = "txtAADHARNO";
            this.txtAADHARNO.Size = new Size(190, 27);
            this.txtAADHARNO.TabIndex = 12;
            this.txtAADHARNO.KeyPress += new KeyPressEventHandler(this.txtAADHARNO_KeyPress);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label8.Location = new Point(370, 234);
            this.label8.Name = "label8";
            this.label8.Size = new Size(66, 19);
            this.label8.TabIndex = 101;
            this.label8.Text = "PAN NO.";
            // 
            // txtPANNO
            // 
            this.txtPANNO.CharacterCasing = CharacterCasing.Upper;
            this.txtPANNO.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtPANNO.Location = new Point(536, 230);
            this.txtPANNO.MaxLength = 10;
            this.txtPANNO.Name = "txtPANNO";
            this.txtPANNO.Size = new Size(164, 27);
            this.txtPANNO.TabIndex = 13;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label9.Location = new Point(4, 205);
            this.label9.Name = "label9";
            this.label9.Size = new Size(73, 19);
            this.label9.TabIndex = 103;
            this.label9.Text = "PINCODE";
            // 
            // txtPINCODE
            // 
            this.txtPINCODE.CharacterCasing = CharacterCasing.Upper;
            this.txtPINCODE.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtPINCODE.Location = new Point(113, 201);
            this.txtPINCODE.MaxLength = 6;
            this.txtPINCODE.Name = "txtPINCODE";
            this.txtPINCODE.Size = new Size(127, 27);
            this.txtPINCODE.TabIndex = 10;
            this.txtPINCODE.KeyPress += new KeyPressEventHandler(this.txtPINCODE_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label10.Location = new Point(370, 205);
            this.label10.Name = "label10";
            this.label10.Size = new Size(76, 19);
            this.label10.TabIndex = 105;
            this.label10.Text = "COUNTRY";
            // 
            // txtCOUNTRY
            // 
            this.txtCOUNTRY.CharacterCasing = CharacterCasing.Upper;
            this.txtCOUNTRY.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtCOUNTRY.Location = new Point(536, 201);
            this.txtCOUNTRY.MaxLength = 45;
            this.txtCOUNTRY.Name = "txtCOUNTRY";
            this.txtCOUNTRY.Size = new Size(253, 27);
            this.txtCOUNTRY.TabIndex = 11;
            // 
            // txtEMPLOYEEID
            // 
            this.txtEMPLOYEEID.Enabled = false;
            this.txtEMPLOYEEID.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtEMPLOYEEID.Location = new Point(113, 27);
            this.txtEMPLOYEEID.MaxLength = 15;
            this.txtEMPLOYEEID.Name = "txtEMPLOYEEID";
            this.txtEMPLOYEEID.Size = new Size(124, 27);
            this.txtEMPLOYEEID.TabIndex = 1;
            this.txtEMPLOYEEID.TextChanged += new EventHandler(this.txtEMPLOYEEID_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label12.Location = new Point(4, 31);
            this.label12.Name = "label12";
            this.label12.Size = new Size(59, 19);
            this.label12.TabIndex = 125;
            this.label12.Text = "ID (F1)";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label11.Location = new Point(371, 321);
            this.label11.Name = "label11";
            this.label11.Size = new Size(61, 19);
            this.label11.TabIndex = 130;
            this.label11.Text = "STATUS";
            // 
            // cmbSTATUS
            // 
            this.cmbSTATUS.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmbSTATUS.FormattingEnabled = true;
            this.cmbSTATUS.Items.AddRange(new object[] {
            "Active",
            "InActive"});
            this.cmbSTATUS.Location = new Point(536, 317);
            this.cmbSTATUS.MaxLength = 10;
            this.cmbSTATUS.Name = "cmbSTATUS";
            this.cmbSTATUS.Size = new Size(136, 27);
            this.cmbSTATUS.TabIndex = 22;
            this.cmbSTATUS.Text = "Active";
            this.cmbSTATUS.KeyDown += new KeyEventHandler(this.cmbSTATUS_KeyDown);
            this.cmbSTATUS.KeyPress += new KeyPressEventHandler(this.cmbSTATUS_KeyPress);
            // 
            // txtBANKNAME
            // 
            this.txtBANKNAME.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtBANKNAME.Location = new Point(370, 85);
            this.txtBANKNAME.MaxLength = 110;
            this.txtBANKNAME.Name = "txtBANKNAME";
            this.txtBANKNAME.Size = new Size(353, 27);
            this.txtBANKNAME.TabIndex = 4;
            // 
            // txtIFSCCODE
            // 
            this.txtIFSCCODE.CharacterCasing = CharacterCasing.Upper;
            this.txtIFSCCODE.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtIFSCCODE.Location = new Point(555, 114);
            this.txtIFSCCODE.MaxLength = 15;
            this.txtIFSCCODE.Name = "txtIFSCCODE";
            this.txtIFSCCODE.Size = new Size(168, 27);
            this.txtIFSCCODE.TabIndex = 6;
            // 
            // txtACCOUNTNO
            // 
            this.txtACCOUNTNO.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtACCOUNTNO.Location = new Point(113, 114);
            this.txtACCOUNTNO.MaxLength = 35;
            this.txtACCOUNTNO.Name = "txtACCOUNTNO";
            this.txtACCOUNTNO.Size = new Size(343, 27);
            this.txtACCOUNTNO.TabIndex = 5;
            this.txtACCOUNTNO.KeyPress += new KeyPressEventHandler(this.txtACCOUNTNO_KeyPress);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label13.ForeColor = Color.Black;
            this.label13.Location = new Point(463, 118);
            this.label13.Name = "label13";
            this.label13.Size = new Size(83, 19);
            this.label13.TabIndex = 135;
            this.label13.Text = "IFSC CODE";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label14.ForeColor = Color.Black;
            this.label14.Location = new Point(4, 118);
            this.label14.Name = "label14";
            this.label14.Size = new Size(105, 19);
            this.label14.TabIndex = 134;
            this.label14.Text = "ACCOUNT NO.";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label15.Location = new Point(267, 89);
            this.label15.Name = "label15";
            this.label15.Size = new Size(97, 19);
            this.label15.TabIndex = 136;
            this.label15.Text = "BANK NAME";
            // 
            // btnEMPPHOTO
            // 
            this.btnEMPPHOTO.BackColor = Color.White;
            this.btnEMPPHOTO.Font = new Font("Calibri", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnEMPPHOTO.Location = new Point(874, 25);
            this.btnEMPPHOTO.Name = "btnEMPPHOTO";
            this.btnEMPPHOTO.Size = new Size(49, 23);
            this.btnEMPPHOTO.TabIndex = 254;
            this.btnEMPPHOTO.TabStop = false;
            this.btnEMPPHOTO.Text = "VIEW";
            this.btnEMPPHOTO.UseVisualStyleBackColor = false;
            this.btnEMPPHOTO.Click += new EventHandler(this.btnEMPPHOTO_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new Font("Calibri", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label17.ForeColor = Color.Maroon;
            this.label17.Location = new Point(881, 172);
            this.label17.Name = "label17";
            this.label17.Size = new Size(46, 15);
            this.label17.TabIndex = 255;
            this.label17.Text = "PHOTO";
            // 
            // btnEMPAADHAR
            // 
            this.btnEMPAADHAR.BackColor = Color.White;
            this.btnEMPAADHAR.Font = new Font("Calibri", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnEMPAADHAR.Location = new Point(1005, 25);
            this.btnEMPAADHAR.Name = "btnEMPAADHAR";
            this.btnEMPAADHAR.Size = new Size(49, 23);
            this.btnEMPAADHAR.TabIndex = 257;
            this.btnEMPAADHAR.TabStop = false;
            this.btnEMPAADHAR.Text = "VIEW";
            this.btnEMPAADHAR.UseVisualStyleBackColor = false;
            this.btnEMPAADHAR.Click += new EventHandler(this.btnEMPAADHAR_Click);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new Font("Calibri", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label42.ForeColor = Color.Navy;
            this.label42.Location = new Point(990, 172);
            this.label42.Name = "label42";
            this.label42.Size = new Size(87, 15);
            this.label42.TabIndex = 258;
            this.label42.Text = "AADHAR CARD";
            // 
            // btnEMPPAN
            // 
            this.btnEMPPAN.BackColor = Color.White;
            this.btnEMPPAN.Font = new Font("Calibri", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnEMPPAN.Location = new Point(1132, 25);
            this.btnEMPPAN.Name = "btnEMPPAN";
            this.btnEMPPAN.Size = new Size(49, 23);
            this.btnEMPPAN.TabIndex = 259;
            this.btnEMPPAN.TabStop = false;
            this.btnEMPPAN.Text = "VIEW";
            this.btnEMPPAN.UseVisualStyleBackColor = false;
            this.btnEMPPAN.Click += new EventHandler(this.btnEMPPAN_Click);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new Font("Calibri", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label28.ForeColor = Color.FromArgb(0, 64, 0);
            this.label28.Location = new Point(1128, 171);
            this.label28.Name = "label28";
            this.label28.Size = new Size(63, 15);
            this.label28.TabIndex = 261;
            this.label28.Text = "PAN CARD";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label16.Location = new Point(4, 263);
            this.label16.Name = "label16";
            this.label16.Size = new Size(97, 19);
            this.label16.TabIndex = 263;
            this.label16.Text = "LICENSE NO.";
            // 
            // txtLICENSENO
            // 
            this.txtLICENSENO.CharacterCasing = CharacterCasing.Upper;
            this.txtLICENSENO.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtLICENSENO.Location = new Point(113, 259);
            this.txtLICENSENO.MaxLength = 16;
            this.txtLICENSENO.Name = "txtLICENSENO";
            this.txtLICENSENO.Size = new Size(190, 27);
            this.txtLICENSENO.TabIndex = 14;
            // 
            // dateLICVALID
            // 
            this.dateLICVALID.CustomFormat = "dd/MM/yyyy";
            this.dateLICVALID.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dateLICVALID.Format = DateTimePickerFormat.Custom;
            this.dateLICVALID.Location = new Point(536, 259);
            this.dateLICVALID.Name = "dateLICVALID";
            this.dateLICVALID.ShowCheckBox = true;
            this.dateLICVALID.Size = new Size(136, 26);
            this.dateLICVALID.TabIndex = 15;
            // 
            // btnEMPLICENSE
            // 
            this.btnEMPLICENSE.BackColor = Color.White;
            this.btnEMPLICENSE.Font = new Font("Calibri", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnEMPLICENSE.Location = new Point(1132, 192);
            this.btnEMPLICENSE.Name = "btnEMPLICENSE";
            this.btnEMPLICENSE.Size = new Size(49, 23);
            this.btnEMPLICENSE.TabIndex = 265;
            this.btnEMPLICENSE.TabStop = false;
            this.btnEMPLICENSE.Text = "VIEW";
            this.btnEMPLICENSE.UseVisualStyleBackColor = false;
            this.btnEMPLICENSE.Click += new EventHandler(this.btnEMPLICENSE_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new Font("Calibri", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label18.ForeColor = Color.FromArgb(0, 64, 0);
            this.label18.Location = new Point(1137, 340);
            this.label18.Name = "label18";
            this.label18.Size = new Size(50, 15);
            this.label18.TabIndex = 267;
            this.label18.Text = "LICENSE";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label19.Location = new Point(371, 262);
            this.label19.Name = "label19";
            this.label19.Size = new Size(159, 19);
            this.label19.TabIndex = 268;
            this.label19.Text = "LICENSE VALID UPTO";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label20.Location = new Point(682, 262);
            this.label20.Name = "label20";
            this.label20.Size = new Size(35, 19);
            this.label20.TabIndex = 270;
            this.label20.Text = "DOJ";
            // 
            // dateDOJ
            // 
            this.dateDOJ.CustomFormat = "dd/MM/yyyy";
            this.dateDOJ.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dateDOJ.Format = DateTimePickerFormat.Custom;
            this.dateDOJ.Location = new Point(726, 259);
            this.dateDOJ.Name = "dateDOJ";
            this.dateDOJ.ShowCheckBox = true;
            this.dateDOJ.Size = new Size(142, 26);
            this.dateDOJ.TabIndex = 16;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label21.Location = new Point(872, 262);
            this.label21.Name = "label21";
            this.label21.Size = new Size(39, 19);
            this.label21.TabIndex = 272;
            this.label21.Text = "DOL";
            // 
            // dateDOL
            // 
            this.dateDOL.CustomFormat = "dd/MM/yyyy";
            this.dateDOL.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dateDOL.Format = DateTimePickerFormat.Custom;
            this.dateDOL.Location = new Point(916, 259);
            this.dateDOL.Name = "dateDOL";
            this.dateDOL.ShowCheckBox = true;
            this.dateDOL.Size = new Size(142, 26);
            this.dateDOL.TabIndex = 17;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label22.Location = new Point(371, 292);
            this.label22.Name = "label22";
            this.label22.Size = new Size(110, 19);
            this.label22.TabIndex = 274;
            this.label22.Text = "BASIC SALARY";
            // 
            // txtBASICSALARY
            // 
            this.txtBASICSALARY.CharacterCasing = CharacterCasing.Upper;
            this.txtBASICSALARY.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtBASICSALARY.Location = new Point(536, 288);
            this.txtBASICSALARY.MaxLength = 12;
            this.txtBASICSALARY.Name = "txtBASICSALARY";
            this.txtBASICSALARY.Size = new Size(136, 27);
            this.txtBASICSALARY.TabIndex = 19;
            this.txtBASICSALARY.TextAlign = HorizontalAlignment.Right;
            this.txtBASICSALARY.KeyPress += new KeyPressEventHandler(this.txtBASICSALARY_KeyPress);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label23.Location = new Point(682, 292);
            this.label23.Name = "label23";
            this.label23.Size = new Size(112, 19);
            this.label23.TabIndex = 276;
            this.label23.Text = "FOODING/DAY";
            // 
            // txtFOODING
            // 
            this.txtFOODING.CharacterCasing = CharacterCasing.Upper;
            this.txtFOODING.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtFOODING.Location = new Point(795, 288);
            this.txtFOODING.MaxLength = 12;
            this.txtFOODING.Name = "txtFOODING";
            this.txtFOODING.Size = new Size(73, 27);
            this.txtFOODING.TabIndex = 20;
            this.txtFOODING.TextAlign = HorizontalAlignment.Right;
            this.txtFOODING.KeyPress += new KeyPressEventHandler(this.txtFOODING_KeyPress);
            // 
            // pbLICENSE
            // 
            this.pbLICENSE.BackgroundImageLayout = ImageLayout.Stretch;
            this.pbLICENSE.BorderStyle = BorderStyle.FixedSingle;
            this.pbLICENSE.Location = new Point(1096, 216);
            this.pbLICENSE.Name = "pbLICENSE";
            this.pbLICENSE.Size = new Size(124, 121);
            this.pbLICENSE.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbLICENSE.TabIndex = 266;
            this.pbLICENSE.TabStop = false;
            this.pbLICENSE.Click += new EventHandler(this.pbLICENSE_Click);
            // 
            // pbPAN
            // 
            this.pbPAN.BackgroundImageLayout = ImageLayout.Stretch;
            this.pbPAN.BorderStyle = BorderStyle.FixedSingle;
            this.pbPAN.Location = new Point(1096, 48);
            this.pbPAN.Name = "pbPAN";
            this.pbPAN.Size = new Size(124, 121);
            this.pbPAN.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbPAN.TabIndex = 260;
            this.pbPAN.TabStop = false;
            this.pbPAN.Click += new EventHandler(this.pbPAN_Click);
            // 
            // pbAADHAR
            // 
            this.pbAADHAR.BackgroundImageLayout = ImageLayout.Stretch;
            this.pbAADHAR.BorderStyle = BorderStyle.FixedSingle;
            this.pbAADHAR.Location = new Point(967, 48);
            this.pbAADHAR.Name = "pbAADHAR";
            this.pbAADHAR.Size = new Size(124, 121);
            this.pbAADHAR.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbAADHAR.TabIndex = 256;
            this.pbAADHAR.TabStop = false;
            this.pbAADHAR.Click += new EventHandler(this.pbAADHAR_Click);
            // 
            // pbPHOTO
            // 
            this.pbPHOTO.BackgroundImageLayout = ImageLayout.Stretch;
            this.pbPHOTO.BorderStyle = BorderStyle.FixedSingle;
            this.pbPHOTO.Location = new Point(838, 48);
            this.pbPHOTO.Name = "pbPHOTO";
            this.pbPHOTO.Size = new Size(124, 121);
            this.pbPHOTO.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbPHOTO.TabIndex = 253;
            this.pbPHOTO.TabStop = false;
            this.pbPHOTO.Click += new EventHandler(this.pbPHOTO_Click);
            // 
            // btnSETOPNBAL
            // 
            this.btnSETOPNBAL.BackColor = SystemColors.ButtonHighlight;
            this.btnSETOPNBAL.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnSETOPNBAL.Image = Properties.Resources.rupeesimg;
            this.btnSETOPNBAL.ImageAlign = ContentAlignment.TopCenter;
            this.btnSETOPNBAL.Location = new Point(725, 27);
            this.btnSETOPNBAL.Name = "btnSETOPNBAL";
            this.btnSETOPNBAL.Size = new Size(107, 143);
            this.btnSETOPNBAL.TabIndex = 128;
            this.btnSETOPNBAL.Text = "SET OPENING BALANCE";
            this.btnSETOPNBAL.TextAlign = ContentAlignment.BottomCenter;
            this.btnSETOPNBAL.UseVisualStyleBackColor = false;
            this.btnSETOPNBAL.Click += new EventHandler(this.btnSETOPNBAL_Click);
            // 
            // pbEMPLOYEEHELP
            // 
            this.pbEMPLOYEEHELP.Image = Properties.Resources.help;
            this.pbEMPLOYEEHELP.Location = new Point(238, 29);
            this.pbEMPLOYEEHELP.Name = "pbEMPLOYEEHELP";
            this.pbEMPLOYEEHELP.Size = new Size(24, 23);
            this.pbEMPLOYEEHELP.TabIndex = 126;
            this.pbEMPLOYEEHELP.TabStop = false;
            this.pbEMPLOYEEHELP.Click += new EventHandler(this.pbEMPLOYEEHELP_Click);
            // 
            // btnRESET
            // 
            this.btnRESET.BackColor = SystemColors.ControlLightLight;
            this.btnRESET.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnRESET.Image = Properties.Resources.refresh;
            this.btnRESET.ImageAlign = ContentAlignment.TopCenter;
            this.btnRESET.Location = new Point(889, 319);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Size = new Size(85, 45);
            this.btnRESET.TabIndex = 24;
            this.btnRESET.Text = "&RESET";
            this.btnRESET.TextAlign = ContentAlignment.BottomCenter;
            this.btnRESET.UseVisualStyleBackColor = false;
            this.btnRESET.Click += new EventHandler(this.btnRESET_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = SystemColors.ControlLightLight;
            this.btnCLOSE.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnCLOSE.Image = Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new Point(973, 319);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new Size(85, 45);
            this.btnCLOSE.TabIndex = 25;
            this.btnCLOSE.Text = "&CLOSE";
            this.btnCLOSE.TextAlign = ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new EventHandler(this.btnCLOSE_Click);
            // 
            // btnSAVE
            // 
            this.btnSAVE.BackColor = SystemColors.ControlLightLight;
            this.btnSAVE.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnSAVE.Image = Properties.Resources.save;
            this.btnSAVE.ImageAlign = ContentAlignment.TopCenter;
            this.btnSAVE.Location = new Point(805, 319);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new Size(85, 45);
            this.btnSAVE.TabIndex = 23;
            this.btnSAVE.Text = "&SAVE";
            this.btnSAVE.TextAlign = ContentAlignment.BottomCenter;
            this.btnSAVE.UseVisualStyleBackColor = false;
            this.btnSAVE.Click += new EventHandler(this.btnSAVE_Click);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label24.ForeColor = Color.Black;
            this.label24.Location = new Point(5, 319);
            this.label24.Name = "label24";
            this.label24.Size = new Size(98, 19);
            this.label24.TabIndex = 278;
            this.label24.Text = "GROUP TYPE";
            // 
            // cmbGROUP
            // 
            this.cmbGROUP.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cmbGROUP.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbGROUP.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmbGROUP.FormattingEnabled = true;
            this.cmbGROUP.Location = new Point(113, 317);
            this.cmbGROUP.Name = "cmbGROUP";
            this.cmbGROUP.Size = new Size(190, 27);
            this.cmbGROUP.TabIndex = 21;
            this.cmbGROUP.KeyDown += new KeyEventHandler(this.cmbGROUP_KeyDown);
            this.cmbGROUP.KeyPress += new KeyPressEventHandler(this.cmbGROUP_KeyPress);
            this.cmbGROUP.MouseClick += new MouseEventHandler(this.cmbGROUP_MouseClick);
            // 
            // EMPLOYEEMASTER
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(1223, 655);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.cmbGROUP);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.txtFOODING);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.txtBASICSALARY);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.dateDOL);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.dateDOJ);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.btnEMPLICENSE);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.pbLICENSE);
            this.Controls.Add(this.dateLICVALID);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.txtLICENSENO);
            this.Controls.Add(this.btnEMPPAN);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.pbPAN);
            this.Controls.Add(this.btnEMPAADHAR);
            this.Controls.Add(this.label42);
            this.Controls.Add(this.pbAADHAR);
            this.Controls.Add(this.btnEMPPHOTO);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.pbPHOTO);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtIFSCCODE);
            this.Controls.Add(this.txtACCOUNTNO);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtBANKNAME);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cmbSTATUS);
            this.Controls.Add(this.btnSETOPNBAL);
            this.Controls.Add(this.pbEMPLOYEEHELP);
            this.Controls.Add(this.txtEMPLOYEEID);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtCOUNTRY);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtPINCODE);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtPANNO);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtAADHARNO);
            this.Controls.Add(this.txtSEARCH);
            this.Controls.Add(this.lblEMPLOYEEID);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.rbtnMODIFY);
            this.Controls.Add(this.rbtnNEW);
            this.Controls.Add(this.dgvEMPLOYEE);
            this.Controls.Add(this.cmbTYPE);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtSTATE);
            this.Controls.Add(this.txtCITY);
            this.Controls.Add(this.txtADDRESS);
            this.Controls.Add(this.txtMOBNO);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.txtEMPLOYEE);
            this.Controls.Add(this.label1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "EMPLOYEEMASTER";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "EMPLOYEE MASTER";
            this.Load += new EventHandler(this.EMPLOYEE_Load);
            this.KeyDown += new KeyEventHandler(this.EMPLOYEE_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((ISupportInitialize)(this.dgvEMPLOYEE)).EndInit();
            ((ISupportInitialize)(this.pbLICENSE)).EndInit();
            ((ISupportInitialize)(this.pbPAN)).EndInit();
            ((ISupportInitialize)(this.pbAADHAR)).EndInit();
            ((ISupportInitialize)(this.pbPHOTO)).EndInit();
            ((ISupportInitialize)(this.pbEMPLOYEEHELP)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
