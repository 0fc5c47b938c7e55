/*
 * Keeps the bank accounts that other screens list, as PCSNP_PARTYMASTER rows marked PartyForm
 * 'BankMaster', and lets the user add, modify and deactivate them. DATA must run before Load,
 * because Load reads the user type and id to work out the opening-balance rights. Load then fills
 * the name, type, group and sub-firm lists and the grid from the shared connection. In Modify mode
 * an id can come from typing, a grid click or SEARCHFORM calling PassBankId, and TextChanged
 * reloads the fields for it. Save checks the fields, then updates or inserts, logs the action,
 * rebinds the lists and clears the form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Form for adding, editing and deactivating bank accounts, rows of PCSNP_PARTYMASTER with
    /// PartyForm 'BankMaster'. The bank id is typed, and a new one must not exist anywhere in
    /// PCSNP_PARTYMASTER. An empty sub-firm lists the bank for every sub-firm.
    /// </summary>
    public partial class BANKMASTER : Form
    {
        /// <summary>
        /// Each save or deactivate builds a new command here, and BANKPARAMETERS fills this same
        /// field, so it must be created first.
        /// </summary>
        SqlCommand cmd;
        SqlDataAdapter da;
        /// <summary>
        /// Used only by the duplicate-id check in Save.
        /// </summary>
        SqlDataReader readBANK;
        DataSet dsBANKINFO, dsGROUP, dsTYPE, dsCMPINFO, dsBANKNAME;
        DataTable dt, dtMENU;
        /// <summary>
        /// Replaced in the constructor by a connection built from DataLAccess's connection string;
        /// every query on the form shares it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        Regex number;
        /// <summary>
        /// formname "BM" is handed to SETOPENINGBALANCE; bankid holds the id of the row last
        /// deactivated, for its log entry.
        /// </summary>
        string userid, password, gettype, helptext = "", mname = "", bankid = "", formname = "BM", session = "", organization = "";
        /// <summary>
        /// Both rights start as true and are lowered only by the permission check in Load.
        /// </summary>
        bool modifyopnbal = true, deleteopnbal = true;
        /// <summary>
        /// The PId of the grid row being deactivated.
        /// </summary>
        int id;
        ToolTip tooltip = new ToolTip();

        /// <summary>
        /// The signatures must match SETOPENINGBALANCE.BANKOPNBALDATA and SEARCHFORM.TXTPSDATA,
        /// which are bound to these delegates.
        /// </summary>
        public delegate void delPASSOPNBALDATA(string ht, TextBox pcode, ComboBox pgrptype, bool mopnbal, bool dopnbal, string passuserid, string passformname, string ssn, string fm);
        public delegate void delPassPGB(string strhelp, string ssn, string fm);

        public BANKMASTER()
        {
            // The connection string comes from DataLAccess, so the form talks to the same database
            // as the rest of the program.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// This must be called before the form loads, because Load reads gettype and userid to
        /// decide the opening-balance rights.
        /// </summary>
        public void DATA(string uid, string pwd, string type)
        {
            userid = uid;
            password = pwd;
            gettype = type;
        }

        public void PassBankId(string p)
        {
            // In Modify mode this fires txtBANKID_TextChanged, which reloads every field for the
            // chosen id.
            txtBANKID.Text = p;
        }

        private void BANKMASTER_Load(object sender, EventArgs e)
        {
            try
            {
                // Owner must be the LOGIN form; any other owner throws a cast error, which the
                // general catch reports, and none of the lists are bound.
                LOGIN main = (LOGIN)this.Owner;
                session = main.label13.Text;
                // The organization is the owner's title after "->": for "MAIN->ABC", IndexOf gives
                // 4, and Substring(6) yields "ABC".
                organization = main.Text.Substring(main.Text.IndexOf("->") + 2);
                mname = Environment.MachineName;
                this.Text = "BANK MASTER->" + organization;

                // Exactly ten digits, used only when a mobile number has been entered.
                number = new Regex(@"^\d{10}$");

                // The opening-balance rights as EMPLOYEEMASTER works them out.
                if (!gettype.Equals("Admin") && !gettype.Equals("T"))
                {
                    string strmenu = "select MenuName,IsActive,IsTrue from PCSNP_USERPERMISSION where UserId=@UserId and MenuName IN ('MODIFY OPENING BALANCE','DELETE OPENING BALANCE')";
                    da = new SqlDataAdapter(strmenu, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", userid);
                    dtMENU = new DataTable();
                    da.Fill(dtMENU);
                    if (dtMENU.Rows.Count > 0)
                    {
                        foreach (DataRow drmenu in dtMENU.AsEnumerable())
                        {
                            // IsTrue must read "True" or "False"; any other text makes bool.Parse
                            // throw, and the error skips the list binding below.
                            if (drmenu["MenuName"].ToString().Equals("MODIFY OPENING BALANCE")) { modifyopnbal = bool.Parse(drmenu["IsTrue"].ToString()); }
                            // If only one of the two menus has a permission row, the right for the
                            // other one stays true.
                            if (drmenu["MenuName"].ToString().Equals("DELETE OPENING BALANCE")) { deleteopnbal = bool.Parse(drmenu["IsTrue"].ToString()); }
                        }
                    }
                    else
                    {
                        // With no permission rows at all, the user gets neither right.
                        modifyopnbal = false;
                        deleteopnbal = false;
                    }
                }

                // The lists are bound before the grid; a failure in any bind is shown by that
                // method's own catch, so the later binds still run.
                BINDBANKNAME();
                BINDTYPEID();
                BINDGROUP();
                BINDCOMPANY();
                DGVBANKBIND();
                txtBANKID.Focus();
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { con.Close(); }
        }

        /// <summary>
        /// The names of the banks already kept, offered for a further account in the same bank.
        /// </summary>
        private void BINDBANKNAME()
        {
            try
            {
                // The source is cleared first so this can rebind after every save without keeping
                // the old list.
                cmbBankName.DataSource = null;
                cmbBankName.Text = "";
                // Distinct gives one entry per bank even when it holds several accounts; a name
                // not in the list can still be typed and is saved as typed.
                string strb = "select distinct PartyName from PCSNP_PARTYMASTER where PartyForm IN ('BankMaster')";
                da = new SqlDataAdapter(strb, con);
                dsBANKNAME = new DataSet();
                da.Fill(dsBANKNAME, "PCSNP_PARTYMASTER");
                if (dsBANKNAME.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    cmbBankName.DataSource = dsBANKNAME.Tables["PCSNP_PARTYMASTER"];
                    cmbBankName.DisplayMember = "PartyName";
                    // No name is preselected, so a new bank starts with an empty name.
                    cmbBankName.SelectedIndex = -1;
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// The account types are the 'BANK ACCOUNT' list that OTHERMASTER keeps.
        /// </summary>
        private void BINDTYPEID()
        {
            try
            {
                // With no 'BANK ACCOUNT' types the combo stays empty, and the account type is
                // saved as an empty string.
                cmbACCOUNTTYPE.DataSource = null;
                cmbACCOUNTTYPE.Text = "";
                string strglg = "select TYPENAME from PCSNP_TYPEID where TYPE=@TYPE order by TYPEID";
                da = new SqlDataAdapter(strglg, con);
                da.SelectCommand.Parameters.AddWithValue("@TYPE", "BANK ACCOUNT");
                dsTYPE = new DataSet();
                da.Fill(dsTYPE, "PCSNP_TYPEID");
                if (dsTYPE.Tables["PCSNP_TYPEID"].Rows.Count > 0)
                {
                    cmbACCOUNTTYPE.DataSource = dsTYPE.Tables["PCSNP_TYPEID"];
                    cmbACCOUNTTYPE.DisplayMember = "TYPENAME";
                    // The type with the lowest TYPEID is preselected.
                    cmbACCOUNTTYPE.SelectedIndex = 0;
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Fills the group list from PCSNP_GROUPMASTER in GroupId order and preselects the first,
        /// so the group check in Save passes unless the table is empty.
        /// </summary>
        private void BINDGROUP()
        {
            try
            {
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
        /// The sub-firms; nothing chosen leaves the bank to every sub-firm.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                // Unlike the other binds, this does not clear its source first, as it runs only
                // from Load.
                string bindcmpinfo = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(bindcmpinfo, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    // Nothing is preselected, so a bank saved without a choice gets an empty
                    // sub-firm.
                    cmbFIRM.SelectedIndex = -1;
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Rebinds the grid to every bank row, inactive ones included with their Status; with no
        /// rows the grid is left unbound and empty.
        /// </summary>
        private void DGVBANKBIND()
        {
            try
            {
                dgvBANK.DataSource = null;

                // Rows come in PId order, which is the order they were inserted.
                string strm = "select PId,PartyId,PartyName,AccountNo,IFSCCode,CustomerType,SubFirm,Status from PCSNP_PARTYMASTER where PartyForm IN ('BankMaster') Order by PId";
                da = new SqlDataAdapter(strm, con);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // Columns are set up before binding, so auto-generation is already off and no
                    // extra columns are added.
                    GRIDCOLUMNS();
                    dgvBANK.DataSource = dt;
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Columns are matched by index to the designer order: 0 is the hidden PId and 8 the
        /// unbound DELETE button.
        /// </summary>
        private void GRIDCOLUMNS()
        {
            // With auto-generation off, only the designer columns show, each bound by the
            // DataPropertyName set below; column 8 stays unbound.
            dgvBANK.AutoGenerateColumns = false;
            dgvBANK.Columns[0].Name = "PId"; dgvBANK.Columns[0].DataPropertyName = "PId";
            dgvBANK.Columns[1].Name = "PartyId"; dgvBANK.Columns[1].DataPropertyName = "PartyId";
            dgvBANK.Columns[2].Name = "PartyName"; dgvBANK.Columns[2].DataPropertyName = "PartyName";
            dgvBANK.Columns[3].Name = "AccountNo"; dgvBANK.Columns[3].DataPropertyName = "AccountNo";
            dgvBANK.Columns[4].Name = "IFSCCode"; dgvBANK.Columns[4].DataPropertyName = "IFSCCode";
            dgvBANK.Columns[5].Name = "CustomerType"; dgvBANK.Columns[5].DataPropertyName = "CustomerType";
            dgvBANK.Columns[6].Name = "SubFirm"; dgvBANK.Columns[6].DataPropertyName = "SubFirm";
            dgvBANK.Columns[7].Name = "Status"; dgvBANK.Columns[7].DataPropertyName = "Status";
        }

        /// <summary>
        /// The first check that fails shows its tooltip and stops. Modify updates the row with the
        /// typed id; New first refuses an id already used.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtBANKID.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY"; tooltip.Show("BANK ID SHOULDN'T EMPTY", txtBANKID); txtBANKID.Focus();
                }
                else if (string.IsNullOrEmpty(cmbBankName.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY"; tooltip.Show("BANK NAME SHOULDN'T EMPTY", cmbBankName); cmbBankName.Focus();
                }
                else if (txtMOBNO.Text.Length > 0 && !number.IsMatch(txtMOBNO.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "WRONG INPUT"; tooltip.Show("MOBILE NO.(10 DIGIT) SHOULD BE IN CORRECT FORMAT", txtMOBNO); txtMOBNO.Focus();
                }
                else if (string.IsNullOrEmpty(cmbGROUP.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY"; tooltip.Show("GROUP TYPE SHOULDN'T EMPTY", cmbGROUP); cmbGROUP.Focus();
                }
                else
                {
                    if (rbtnMODIFY.Checked)
                    {
                        // The row is found by PartyId alone; PartyForm is left as it was.
                        string strupd = "update PCSNP_PARTYMASTER set PartyName=@PartyName,AccountNo=@AccountNo,IFSCCode=@IFSCCode,CustomerType=@CustomerType,MobileNo=@MobileNo," +
                            "Address=@Address,City=@City,State=@State,Country=@Country,GroupType=@GroupType,SubFirm=@SubFirm,Status=@Status where PartyId=@PartyId";
                        cmd = new SqlCommand(strupd, con);
                        BANKPARAMETERS();
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // The log reads the id from txtBANKID, so it must run before GETRESET
                        // clears it.
                        CAPTUREOPERATIONALLOG("MODIFY");
                        MessageBox.Show("BANK RECORD UPDATED SUCCESSFULLY");
                        // Names are rebound so a newly typed bank name appears in the list.
                        BINDBANKNAME();
                        DGVBANKBIND();
                        GETRESET();
                    }
                    else
                    {
                        // The id is looked for in every row of PCSNP_PARTYMASTER, as
                        // SP_LEDGER_EXIST looks up any ledger id there.
                        con.Open();
                        cmd = new SqlCommand("select PartyId from PCSNP_PARTYMASTER where PartyId=@PartyId", con);
                        cmd.Parameters.AddWithValue("@PartyId", txtBANKID.Text.Trim());
                        readBANK = cmd.ExecuteReader();
                        // Any row with this PartyId, whatever its PartyForm, counts as a
                        // duplicate.
                        bool a = (readBANK != null && readBANK.HasRows) ? true : false;
                        con.Close();
                        // On a duplicate nothing is written, and the fields stay as typed so the
                        // id can be changed.
                        if (a)
                        {
                            tooltip.ToolTipTitle = "DUPLICATE"; tooltip.Show("BANK ID ALREADY EXIST", txtBANKID); txtBANKID.Focus();
                        }
                        else
                        {
                            string strins = "insert into PCSNP_PARTYMASTER(PartyId,PartyName,AccountNo,IFSCCode,CustomerType,MobileNo,Address,City,State,Country,GroupType,SubFirm,Status,PartyForm)" +
                                "values(@PartyId,@PartyName,@AccountNo,@IFSCCode,@CustomerType,@MobileNo,@Address,@City,@State,@Country,@GroupType,@SubFirm,@Status,@PartyForm)";
                            cmd = new SqlCommand(strins, con);
                            BANKPARAMETERS();
                            // "BankMaster" is the filter of the bank lists of every screen.
                            cmd.Parameters.AddWithValue("@PartyForm", "BankMaster");
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // Logged before the reset for the same reason as the update.
                            CAPTUREOPERATIONALLOG("ADD");
                            MessageBox.Show("BANK RECORD SAVED SUCCESSFULLY");
                            BINDBANKNAME();
                            DGVBANKBIND();
                            GETRESET();
                        }
                    }
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void BANKPARAMETERS()
        {
            cmd.Parameters.AddWithValue("@PartyId", txtBANKID.Text.Trim());
            cmd.Parameters.AddWithValue("@PartyName", cmbBankName.Text.Trim());
            cmd.Parameters.AddWithValue("@AccountNo", txtACCOUNTNO.Text.Trim());
            cmd.Parameters.AddWithValue("@IFSCCode", txtIFSCCODE.Text.Trim());
            cmd.Parameters.AddWithValue("@CustomerType", cmbACCOUNTTYPE.Text.Trim());
            cmd.Parameters.AddWithValue("@MobileNo", txtMOBNO.Text.Trim());
            cmd.Parameters.AddWithValue("@Address", txtADDRESS.Text.Trim());
            cmd.Parameters.AddWithValue("@City", txtCITY.Text.Trim());
            cmd.Parameters.AddWithValue("@State", txtSTATE.Text.Trim());
            cmd.Parameters.AddWithValue("@Country", txtCOUNTRY.Text.Trim());
            cmd.Parameters.AddWithValue("@GroupType", cmbGROUP.Text.Trim());
            // An empty sub-firm is the bank of every sub-firm (SEARCHFORM's bank lists).
            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
            // Status is saved as the combo's text, so a value set by TextChanged is written back
            // unchanged.
            cmd.Parameters.AddWithValue("@Status", cmbSTATUS.Text.Trim());
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            // The button, the tool strip and Escape all ask the same question before closing.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void BANKMASTER_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the next control in tab order, wrapping at the end, and is kept
            // from reaching the current control.
            if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; this.SelectNextControl(this.ActiveControl, true, true, true, true); }
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dr = (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information));
                if (dr == DialogResult.OK) { this.Close(); }
                if (dr == DialogResult.Cancel) { return; }
            }
            // F1 opens the bank list, which works only in Modify mode; F5 clears the form.
            if (e.KeyCode == Keys.F1) { OPENSEARCH(); }
            if (e.KeyCode == Keys.F5) { GETRESET(); }
        }

        private void pbBANKHELP_Click(object sender, EventArgs e)
        {
            OPENSEARCH();
        }

        /// <summary>
        /// The bank list opens only in Modify mode; SEARCHFORM calls PassBankId back with the
        /// chosen id.
        /// </summary>
        private void OPENSEARCH()
        {
            // In New mode the search does nothing.
            if (rbtnMODIFY.Checked)
            {
                helptext = "From Bank Profile";
                SEARCHFORM frm_child = new SEARCHFORM(this);
                // The help text, session and organization are passed to SEARCHFORM before it is
                // shown, so it opens with the bank list for this firm.
                delPassPGB pd; pd = frm_child.TXTPSDATA; pd(helptext, session, organization);
                // The child is shown modeless with this form as owner, so it can hand the chosen
                // id back through PassBankId.
                frm_child.Owner = this;
                frm_child.Show();
            }
        }

        private void toolStripNew_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        private void btnRESET_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        /// <summary>
        /// Account type, group, sub-firm and status keep their last values.
        /// </summary>
        private void GETRESET()
        {
            // Only the bank-name tooltip is hidden; the others close on the next key press in
            // their control.
            tooltip.Hide(cmbBankName);
            // In Modify mode, blanking the id fires TextChanged, which runs its lookup again with
            // the empty id.
            txtBANKID.Text = ""; cmbBankName.Text = ""; txtACCOUNTNO.Text = ""; txtIFSCCODE.Text = ""; txtMOBNO.Text = "";
            txtADDRESS.Text = ""; txtCITY.Text = ""; txtSTATE.Text = ""; txtCOUNTRY.Text = "";
            txtBANKID.Focus();
        }

        private void dgvBANK_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Each rebind leaves no row selected, so no bank looks chosen after a save or a
            // deactivation.
            dgvBANK.ClearSelection();
        }

        /// <summary>
        /// A click on header cells has a negative index and is ignored.
        /// </summary>
        private void dgvBANK_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) { return; }

            if (e.ColumnIndex == 1)
            {
                // Checking Modify first may clear the id through its own handler; the id is then
                // blanked and set, so TextChanged reloads the row even when the same id is clicked
                // twice.
                rbtnMODIFY.Checked = true; txtBANKID.Text = ""; txtBANKID.Text = dgvBANK.Rows[e.RowIndex].Cells[1].FormattedValue.ToString();
            }
        }

        /// <summary>
        /// Runs on a button-cell click; only column 8 acts, and it asks for no confirmation.
        /// </summary>
        private void dgvBANK_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) { return; }

                // Column 8 is the DELETE button: the bank is set 'InActive' by the hidden PId.
                if (e.ColumnIndex == 8)
                {
                    // The id comes from the hidden PId column, so the update hits exactly one row
                    // even if two rows share a PartyId.
                    id = Convert.ToInt32(dgvBANK.Rows[e.RowIndex].Cells[0].FormattedValue);
                    // Kept in a field because CAPTUREOPERATIONALLOGTWO logs this id, not the one
                    // in the text box.
                    bankid = dgvBANK.Rows[e.RowIndex].Cells[1].FormattedValue.ToString();
                    // The row is kept and only marked 'InActive', so it stays in the grid with
                    // that status.
                    string strdel = "update PCSNP_PARTYMASTER set Status='InActive' where PId = @PId";
                    cmd = new SqlCommand(strdel, con);
                    cmd.Parameters.AddWithValue("@PId", id);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    CAPTUREOPERATIONALLOGTWO("DELETE");
                    DGVBANKBIND();
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Opening balances need a saved bank, so this works only in Modify mode.
        /// </summary>
        private void btnSETOPNBAL_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                helptext = "BANK";
                SETOPENINGBALANCE SETOPENINGFRM_CHILD = new SETOPENINGBALANCE(this);
                // The id text box and group combo are passed as controls, with the rights, user,
                // form code, session and organization.
                delPASSOPNBALDATA pd; pd = SETOPENINGFRM_CHILD.BANKOPNBALDATA; pd(helptext, txtBANKID, cmbGROUP, modifyopnbal, deleteopnbal, userid, formname, session, organization);
                // Shown modeless, with no owner set.
                SETOPENINGFRM_CHILD.Show();
            }
        }

        private void txtMOBNO_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtMOBNO);
            // Only digits and control characters such as Backspace reach the box; pasted text is
            // left to the ten-digit check in Save.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtBANKID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key clears the empty or duplicate tooltip on the id box.
            tooltip.Hide(txtBANKID);
        }

        private void cmbBankName_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(cmbBankName);
        }

        private void txtACCOUNTNO_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits only; the account number has no length check.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// In Modify mode any change to the id, typed, from the grid or from SEARCHFORM, blanks
        /// the fields and reloads them from the row with that PartyId.
        /// </summary>
        private void txtBANKID_TextChanged(object sender, EventArgs e)
        {
            // In New mode typing an id loads nothing, so a fresh id can be entered.
            if (!rbtnMODIFY.Checked) { return; }
            try
            {
                // The text fields are blanked first, so an id with no row leaves them empty;
                // account type, group, sub-firm and status keep their old values.
                cmbBankName.Text = ""; txtACCOUNTNO.Text = ""; txtIFSCCODE.Text = ""; txtMOBNO.Text = "";
                txtADDRESS.Text = ""; txtCITY.Text = ""; txtSTATE.Text = ""; txtCOUNTRY.Text = "";

                string strm = "select PartyName,AccountNo,IFSCCode,CustomerType,MobileNo,Address,City,State,Country,GroupType,SubFirm,Status from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(strm, con);
                // The id is trimmed, so "  B01 " looks up "B01".
                da.SelectCommand.Parameters.AddWithValue("@PartyId", txtBANKID.Text.Trim());
                dsBANKINFO = new DataSet();
                da.Fill(dsBANKINFO, "PCSNP_PARTYMASTER");
                if (dsBANKINFO.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    // Only the first matching row is shown, whatever its PartyForm.
                    DataRow dr = dsBANKINFO.Tables["PCSNP_PARTYMASTER"].Rows[0];
                    cmbBankName.Text = dr["PartyName"].ToString();
                    txtACCOUNTNO.Text = dr["AccountNo"].ToString();
                    txtIFSCCODE.Text = dr["IFSCCode"].ToString();
                    cmbACCOUNTTYPE.Text = dr["CustomerType"].ToString();
                    txtMOBNO.Text = dr["MobileNo"].ToString();
                    txtADDRESS.Text = dr["Address"].ToString();
                    txtCITY.Text = dr["City"].ToString();
                    txtSTATE.Text = dr["State"].ToString();
                    txtCOUNTRY.Text = dr["Country"].ToString();
                    cmbGROUP.Text = dr["GroupType"].ToString();
                    cmbFIRM.Text = dr["SubFirm"].ToString();
                    cmbSTATUS.Text = dr["Status"].ToString();
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Switching to New clears the fields so a new bank starts blank.
        /// </summary>
        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked)
            {
                GETRESET();
            }
        }

        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                // Clearing the id fires TextChanged, which blanks the fields before a bank is
                // picked.
                txtBANKID.Text = "";
                cmbBankName.Focus();
            }
        }

        private void cmbSTATUS_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing is blocked, so status can only be picked from the list.
            e.Handled = true;
        }

        private void cmbSTATUS_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace and Delete are blocked as well, so the chosen status cannot be erased.
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete) { e.Handled = true; }
        }

        private void cmbGROUP_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The group can only be picked from the list, so it always matches a group name.
            e.Handled = true;
        }

        private void cmbGROUP_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete is blocked here; Backspace is already stopped by the KeyPress handler.
            if (e.KeyCode == Keys.Delete) { e.Handled = true; }
        }

        private void cmbGROUP_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(cmbGROUP);
        }

        private void CAPTUREOPERATIONALLOG(string operationaltype)
        {
            // Logs the id in txtBANKID with the user, machine, organization and session; every
            // amount argument is "0.00".
            OperationalLog.SaveOperationalLog("BANK MASTER", operationaltype, "", txtBANKID.Text.Trim().ToString(), "", userid, mname, "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "", "", organization, organization, session);
        }

        private void CAPTUREOPERATIONALLOGTWO(string operationaltype)
        {
            // Same entry as CAPTUREOPERATIONALLOG, but with the id taken from the deactivated grid
            // row.
            OperationalLog.SaveOperationalLog("BANK MASTER", operationaltype, "", bankid, "", userid, mname, "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "", "", organization, organization, session);
        }
    }
}
