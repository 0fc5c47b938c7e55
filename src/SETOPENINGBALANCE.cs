/*
 * Edits the single opening balance of one account for a chosen sub-firm. A master builds the form
 * with itself, then BANKOPNBALDATA hands over the account's live id and group controls, the
 * rights, user, form name, session and firm. Load copies the id and group, maps the account kind
 * to OpnPForm, binds the sub-firms and selects the 'T' organization. Every change of the sub-firm
 * text runs GETOPNBAL, which looks the row up by account, kind, session, sub-firm and firm. Save
 * sends the values to SP_OPNBAL_MASTER and Delete removes the row by the same five keys; both then
 * reload the shown balance.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// The opening balance of one party, employee or bank for the login session, firm and a
    /// sub-firm: a PCSNP_POPNBAL row (OpnType = the account's group, Dr or Cr), read by the
    /// vouchers, TRANSFEROPNBALANCE and the ledger and outstanding reports. Opened from the
    /// masters' SET OPENING BALANCE button, which hands over the live id and group controls and
    /// the modify and delete rights through BANKOPNBALDATA.
    /// </summary>
    public partial class SETOPENINGBALANCE : Form
    {
        /// <summary>
        /// Shared by every query; each step closes it again, and the adapters open and close it
        /// themselves.
        /// </summary>
        SqlConnection con;
        SqlCommand cmd;
        SqlDataAdapter da;
        DataSet ds, dsCMPINFO, dsOPNBAL;
        DataLAccess dlac = new DataLAccess();
        ToolTip toolTip = new ToolTip();

        /// <summary>
        /// Only the constructor that was used sets its master; the other two stay null.
        /// </summary>
        private EMPLOYEEMASTER eMPLOYEEMASTER;
        private PARTYMASTER pARTYMASTER;
        private BANKMASTER bANKMASTER;
        /// <summary>
        /// Set by BANKOPNBALDATA, except opnpform, which Load derives from helptext.
        /// </summary>
        private string helptext, passuserid, passformname, session, organization, opnpform;
        /// <summary>
        /// These are the master's own controls, not copies: the id is read at Load and the group
        /// again at each Save.
        /// </summary>
        private TextBox txtpcode;
        private ComboBox cmbpgrptype;
        /// <summary>
        /// mopnbal decides whether a kept balance may be saved over; dopnbal decides whether Delete
        /// is enabled.
        /// </summary>
        private bool modifyopnbal, deleteopnbal;

        public SETOPENINGBALANCE(EMPLOYEEMASTER eMPLOYEEMASTER)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.eMPLOYEEMASTER = eMPLOYEEMASTER;
            InitializeComponent();
        }

        public SETOPENINGBALANCE(PARTYMASTER pARTYMASTER)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.pARTYMASTER = pARTYMASTER;
            InitializeComponent();
        }

        public SETOPENINGBALANCE(BANKMASTER bANKMASTER)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.bANKMASTER = bANKMASTER;
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the form is shown. ht names the kind of account (EMPLOYEE, PARTY
        /// or BANK); pcode and pgrptype are the master's own id and group controls.
        /// </summary>
        public void BANKOPNBALDATA(string ht, TextBox pcode, ComboBox pgrptype, bool mopnbal, bool dopnbal, string passuserid, string passformname, string ssn, string fm)
        {
            // Only stores the values; Load is where they reach the controls.
            helptext = ht;
            txtpcode = pcode;
            cmbpgrptype = pgrptype;
            modifyopnbal = mopnbal;
            deleteopnbal = dopnbal;
            this.passuserid = passuserid;
            this.passformname = passformname;
            session = ssn;
            organization = fm;
        }

        private void SETOPENINGBALANCE_Load(object sender, EventArgs e)
        {
            try
            {
                // Any helptext other than EMPLOYEE or BANK, PARTY included, maps to PartyMaster on
                // the next line.
                this.Text = "SET OPENING BALANCE->" + organization;
                // OpnPForm is the PartyForm of the account's row, as TRANSFEROPNBALANCE maps
                // EMPLOYEE, BANK and PARTY.
                opnpform = helptext.Equals("EMPLOYEE") ? "EmployeeMaster" : helptext.Equals("BANK") ? "BankMaster" : "PartyMaster";
                // The id, the kind and the firm must be set before BINDCOMPANY, since binding the
                // combo can already raise cmbFIRM_TextChanged and run GETOPNBAL with them.
                txtPCODE.Text = txtpcode.Text.Trim();
                txtGROUPTYPE.Text = cmbpgrptype.Text.Trim();
                // Without the delete right the button stays disabled for the form's life; nothing
                // here enables it again.
                if (!deleteopnbal)
                {
                    btnDELETE.Enabled = false;
                }

                BINDCOMPANY();
                // The sub-firm starts at the organization's 'T' row, as the vouchers start.
                // Setting it runs cmbFIRM_TextChanged, which loads the balance kept for it.
                string getsmfirm = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(getsmfirm, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                // With no 'T' row the sub-firm stays blank, so Save stops at the empty firm check
                // until one is chosen.
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
                txtOPNBAL.Focus();
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void BINDCOMPANY()
        {
            try
            {
                // Every PCSNP_FIRM name is offered, the same list the header and footer form uses.
                string bindcmpinfo = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(bindcmpinfo, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    // An index of -1 leaves no sub-firm selected, so Load, not the first list row,
                    // decides the starting sub-firm.
                    cmbFIRM.SelectedIndex = -1;
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Shows the balance kept for the account in this session, sub-firm and firm. A kept
        /// balance can be saved again only with the modify right; with none, 0.00 Dr is offered.
        /// </summary>
        private void GETOPNBAL()
        {
            try
            {
                // The five keys match the delete below; the group and the amount are not part of
                // the key.
                string strbal = "select OpnBalType,OpnDebit,OpnCredit from PCSNP_POPNBAL where OpnPCode=@OpnPCode and OpnPForm=@OpnPForm and OpnSession=@OpnSession and OpnSubFirm=@OpnSubFirm and OpnFirm=@OpnFirm";
                da = new SqlDataAdapter(strbal, con);
                da.SelectCommand.Parameters.AddWithValue("@OpnPCode", txtPCODE.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@OpnPForm", opnpform);
                da.SelectCommand.Parameters.AddWithValue("@OpnSession", session);
                da.SelectCommand.Parameters.AddWithValue("@OpnSubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@OpnFirm", organization);
                dsOPNBAL = new DataSet();
                da.Fill(dsOPNBAL, "PCSNP_POPNBAL");
                if (dsOPNBAL.Tables["PCSNP_POPNBAL"].Rows.Count > 0)
                {
                    DataRow dr = dsOPNBAL.Tables["PCSNP_POPNBAL"].Rows[0];
                    cmbOPNBALTYPE.Text = dr["OpnBalType"].ToString();
                    // The type picks the column: a row of type Cr with OpnCredit 1500 shows Cr and
                    // 1500.00; any other type reads OpnDebit.
                    txtOPNBAL.Text = Convert.ToDecimal(cmbOPNBALTYPE.Text.Equals("Cr") ? dr["OpnCredit"] : dr["OpnDebit"]).ToString("0.00");
                    // A kept balance can be saved again only with the modify right, while a new
                    // one can always be saved.
                    btnSAVE.Enabled = modifyopnbal;
                }
                else
                {
                    // With no row for these keys the form offers 0.00 Dr.
                    cmbOPNBALTYPE.Text = "Dr";
                    txtOPNBAL.Text = "0.00";
                    btnSAVE.Enabled = true;
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Runs on every change of the text, selected or typed, so each keystroke queries again and
        /// a partly typed name shows the 0.00 Dr default.
        /// </summary>
        private void cmbFIRM_TextChanged(object sender, EventArgs e)
        {
            GETOPNBAL();
        }

        /// <summary>
        /// SP_OPNBAL_MASTER replaces the account's row of this session, sub-firm and firm, as
        /// TRANSFEROPNBALANCE writes it. The group is read from the master's control now, so a
        /// group changed there is the one kept.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                // txtPCODE is disabled, so this check catches a master that handed over an empty
                // id.
                if (String.IsNullOrEmpty(txtPCODE.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("ID SHOULDN'T EMPTY", txtPCODE);
                }
                else if (String.IsNullOrEmpty(cmbFIRM.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("FIRM SHOULDN'T EMPTY", cmbFIRM);
                    cmbFIRM.Focus();
                }
                else if (String.IsNullOrEmpty(txtOPNBAL.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("OPENING BALANCE SHOULDN'T EMPTY", txtOPNBAL);
                    txtOPNBAL.Focus();
                }
                else
                {
                    // @Action is sent as "1"; the procedure reports its outcome through @result,
                    // which is shown unchanged.
                    cmd = new SqlCommand("SP_OPNBAL_MASTER", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "1");
                    // The group comes from the master's control at this moment, not from
                    // txtGROUPTYPE.
                    cmd.Parameters.AddWithValue("@OpnType", cmbpgrptype.Text.Trim());
                    cmd.Parameters.AddWithValue("@OpnPForm", opnpform);
                    cmd.Parameters.AddWithValue("@OpnPCode", txtPCODE.Text.Trim());
                    cmd.Parameters.AddWithValue("@OpnBalType", cmbOPNBALTYPE.Text.Trim());
                    // The box takes only digits and one point, so "12.50" converts to 12.50, but a
                    // lone "." still fails Convert.ToDecimal and the catch shows the message.
                    cmd.Parameters.AddWithValue("@OpnBal", Convert.ToDecimal(txtOPNBAL.Text.Trim()));
                    cmd.Parameters.AddWithValue("@OpnUid", passuserid);
                    cmd.Parameters.AddWithValue("@OpnForm", passformname);
                    // The creator and modifier parameters both get the same user and form name.
                    cmd.Parameters.AddWithValue("@OpnMUid", passuserid);
                    cmd.Parameters.AddWithValue("@OpnMForm", passformname);
                    cmd.Parameters.AddWithValue("@OpnSession", session);
                    cmd.Parameters.AddWithValue("@OpnSubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@OpnFirm", organization);
                    // An output of up to 50 characters; it is declared before ExecuteNonQuery so
                    // its value can be read afterwards.
                    cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                    cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    MessageBox.Show(cmd.Parameters["@result"].Value.ToString());
                    // Refreshes the shown group to the one just saved.
                    txtGROUPTYPE.Text = cmbpgrptype.Text.Trim();
                    // Reloading re-reads the stored row and applies the modify right to the Save
                    // button again.
                    GETOPNBAL();
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                // Only Yes deletes; No leaves the row and the fields as they are.
                if (MessageBox.Show("ARE YOU SURE WANT TO DELETE?", "QUERY", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    string strdel = "delete from PCSNP_POPNBAL where OpnPCode=@OpnPCode and OpnPForm=@OpnPForm and OpnSession=@OpnSession and OpnSubFirm=@OpnSubFirm and OpnFirm=@OpnFirm";
                    cmd = new SqlCommand(strdel, con);
                    cmd.Parameters.AddWithValue("@OpnPCode", txtPCODE.Text.Trim());
                    cmd.Parameters.AddWithValue("@OpnPForm", opnpform);
                    cmd.Parameters.AddWithValue("@OpnSession", session);
                    cmd.Parameters.AddWithValue("@OpnSubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@OpnFirm", organization);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    MessageBox.Show("OPENING BALANCE DELETED SUCCESSFULLY");
                    // After a delete the lookup finds nothing, so the form shows 0.00 Dr with Save
                    // enabled.
                    GETOPNBAL();
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void txtOPNBAL_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, control keys and one decimal point.
            toolTip.Hide(txtOPNBAL);
            // The whole text is checked, so with "12.5" in the box a second point is refused even
            // when the first is selected for overwriting.
            if (e.KeyChar == '.') { if (txtOPNBAL.Text.Trim().Contains(".")) { e.Handled = true; return; } }
            else if (!(char.IsDigit((e.KeyChar)) || char.IsControl(e.KeyChar)) && e.KeyChar != '.') { e.Handled = true; }
        }

        private void cmbOPNBALTYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every typed character is dropped, so the type stays Dr or Cr; arrow keys and the
            // drop-down still change the selection because they raise no KeyPress.
            e.Handled = true;
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void SETOPENINGBALANCE_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the next tab stop, wrapping at the end; suppressing the key
            // press keeps the focused control from also handling it.
            if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; this.SelectNextControl(this.ActiveControl, true, true, true, true); }
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dr = (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information));
                if (dr == DialogResult.OK) { this.Close(); }
                // Cancel keeps the form open.
                if (dr == DialogResult.Cancel) { return; }
            }
        }
    }
}
