/*
 * Keeps the number series of transactions for one firm, split by session and sub-firm. On load it
 * reads the session, user and firm from the owning form, fills the sub-firm, session and
 * description lists, and shows the series of the chosen pair in the grid. Saving checks the inputs
 * in a fixed order and looks up whether a row with the same description, session, sub-firm and
 * firm exists. It then inserts a new series row or updates the prefix, auto flag and next number
 * of an existing one, and writes an operational log entry. One connection serves every query and
 * is closed again in each method's finally block.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// REFERENCE SETUP: keeps the number series of PCSNP_TRANSACTION per session and sub-firm
    /// (description, prefix, Ref_Auto and the next Reference_No) that every GET…SERIES /
    /// GETCURR…SERIES procedure reads. A new series is a row of the shape CREATEDELETESESSION
    /// copies into a new session (LTrnType 'Ssn', Transaction_Type = description); Modify changes
    /// the prefix, auto flag and next number of a series of the list.
    /// </summary>
    public partial class TRANSACTIONTYPE : Form
    {
        /// <summary>
        /// Shared by every query of the form; the data adapters open and close it themselves during
        /// Fill, while the reader and the insert or update commands open and close it explicitly.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// Reassigned by SERIESEXIST as well as by btnSAVE_Click, which works only because the
        /// existence check runs before the save branch builds its own command.
        /// </summary>
        SqlCommand cmd;
        SqlDataAdapter da;
        /// <summary>
        /// Only HasRows is read from it; closing the connection in SERIESEXIST also ends it.
        /// </summary>
        SqlDataReader readSERIES;
        /// <summary>
        /// dt first holds the firm's location lookup in Load, then is replaced by the grid's source
        /// in DGVSERIESBIND.
        /// </summary>
        DataTable dt, dtFIRM, dtSESSION, dtDESC;
        DataLAccess dlac = new DataLAccess();
        ToolTip toolTip = new ToolTip();
        /// <summary>
        /// Filled once in Load; organization is the Firm value of every query, and location stays
        /// empty when the firm has no PCSNP_ORGANIZATION row.
        /// </summary>
        string userid = "", session = "", organization = "", location = "", mname = "";

        public TRANSACTIONTYPE()
        {
            // The form keeps its own connection object, built from the string DataLAccess
            // prepares.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void TRANSACTIONTYPE_Load(object sender, EventArgs e)
        {
            try
            {
                // The owner must be the LOGIN form: the session is its label13, the user its
                // lbluid and the firm the text after the first "->" of its title.
                LOGIN main = (LOGIN)this.Owner;
                session = main.label13.Text;
                userid = main.lbluid.Text;
                // For a title "LOGIN->ACME" the index of "->" is 5, so the text from index 7 gives
                // "ACME".
                organization = main.Text.Substring(main.Text.IndexOf("->") + 2);
                mname = Environment.MachineName;
                this.Text = "REFERENCE SETUP->" + organization;

                // A new series takes the firm's location, as the seeded and copied rows carry it.
                da = new SqlDataAdapter("select Location from PCSNP_ORGANIZATION where Organization_Name=@Organization_Name", con);
                da.SelectCommand.Parameters.AddWithValue("@Organization_Name", organization);
                dt = new DataTable();
                da.Fill(dt);
                // With no matching row, new series are saved with an empty location.
                if (dt.Rows.Count > 0) { location = dt.Rows[0]["Location"].ToString(); }

                // Matches the default GETRESET restores, so the first Ref_Auto item is the
                // starting choice.
                cmbREFAUTO.SelectedIndex = 0;
                // The firm and session lists must be bound before DGVSERIESBIND, whose query reads
                // their text.
                BINDFIRM();
                BINDSESSION();
                BINDDESCRIPTION();
                DGVSERIESBIND();
                cmbDESCRIPTION.Focus();
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { con.Close(); }
        }

        /// <summary>
        /// The sub-firms are the PCSNP_FIRM rows, as every document lists them.
        /// </summary>
        private void BINDFIRM()
        {
            try
            {
                // All sub-firm rows are listed, not only those of the signed-in firm; with none,
                // the list stays empty and Save stops at its first check.
                da = new SqlDataAdapter("select Organization_Name from PCSNP_FIRM", con);
                dtFIRM = new DataTable();
                da.Fill(dtFIRM);
                if (dtFIRM.Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dtFIRM;
                    cmbFIRM.DisplayMember = "Organization_Name";
                    cmbFIRM.SelectedIndex = 0;
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// The firm's sessions; the signed-in session is chosen first.
        /// </summary>
        private void BINDSESSION()
        {
            try
            {
                da = new SqlDataAdapter("select Session from PCSNP_SESSION where Firm=@Firm order by Session", con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dtSESSION = new DataTable();
                da.Fill(dtSESSION);
                if (dtSESSION.Rows.Count > 0)
                {
                    cmbSESSION.DataSource = dtSESSION;
                    cmbSESSION.DisplayMember = "Session";
                    // Setting Text instead of an index picks the signed-in session by its value.
                    cmbSESSION.Text = session;
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// The descriptions the series procedures are called with are offered as the firm's
        /// session series already name them; another can be typed.
        /// </summary>
        private void BINDDESCRIPTION()
        {
            try
            {
                // Distinct across all sessions and sub-firms, so a description used in any session
                // of the firm is offered.
                da = new SqlDataAdapter("select distinct Transaction_Description from PCSNP_TRANSACTION where LTrnType='Ssn' and Firm=@Firm order by Transaction_Description", con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dtDESC = new DataTable();
                da.Fill(dtDESC);
                // Cleared first so that rebinding after a save does not repeat names.
                cmbDESCRIPTION.Items.Clear();
                foreach (DataRow dr in dtDESC.Rows)
                {
                    cmbDESCRIPTION.Items.Add(dr["Transaction_Description"].ToString());
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// The series of the chosen session and sub-firm.
        /// </summary>
        private void DGVSERIESBIND()
        {
            try
            {
                // The old source is detached before the new table is attached.
                dgvSERIES.DataSource = null;
                string strs = "select Transaction_Description,Prefix,Ref_Auto,Reference_No from PCSNP_TRANSACTION where LTrnType='Ssn' and Session=@Session and SubFirm=@SubFirm and Firm=@Firm order by Transaction_Description";
                da = new SqlDataAdapter(strs, con);
                da.SelectCommand.Parameters.AddWithValue("@Session", cmbSESSION.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dt = new DataTable();
                da.Fill(dt);
                // The grid's columns are defined elsewhere; their index order must stay
                // description, prefix, auto flag, next number, because the cell click reads cells
                // by the same positions.
                dgvSERIES.AutoGenerateColumns = false;
                dgvSERIES.Columns[0].DataPropertyName = "Transaction_Description";
                dgvSERIES.Columns[1].DataPropertyName = "Prefix";
                dgvSERIES.Columns[2].DataPropertyName = "Ref_Auto";
                dgvSERIES.Columns[3].DataPropertyName = "Reference_No";
                dgvSERIES.DataSource = dt;
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// True when any PCSNP_TRANSACTION row matches the description, session, sub-firm and firm,
        /// whatever its LTrnType. It opens the connection itself, so it must be called while the
        /// connection is closed.
        /// </summary>
        private bool SERIESEXIST()
        {
            con.Open();
            cmd = new SqlCommand("select Transaction_Description from PCSNP_TRANSACTION where Transaction_Description=@Transaction_Description and Session=@Session and SubFirm=@SubFirm and Firm=@Firm", con);
            cmd.Parameters.AddWithValue("@Transaction_Description", cmbDESCRIPTION.Text.Trim());
            cmd.Parameters.AddWithValue("@Session", cmbSESSION.Text.Trim());
            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
            cmd.Parameters.AddWithValue("@Firm", organization);
            readSERIES = cmd.ExecuteReader();
            bool a = (readSERIES != null && readSERIES.HasRows) ? true : false;
            con.Close();
            return a;
        }

        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                // Set by the TryParse check and passed to SERIESPARAMETERS only when that check
                // succeeded.
                int refno;
                // Checks run in order; only the first failure shows its tooltip and takes focus.
                if (string.IsNullOrEmpty(cmbFIRM.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("SUB FIRM SHOULDN'T EMPTY", cmbFIRM); cmbFIRM.Focus();
                }
                else if (string.IsNullOrEmpty(cmbSESSION.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("SESSION SHOULDN'T EMPTY", cmbSESSION); cmbSESSION.Focus();
                }
                else if (string.IsNullOrEmpty(cmbDESCRIPTION.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("DESCRIPTION SHOULDN'T EMPTY", cmbDESCRIPTION); cmbDESCRIPTION.Focus();
                }
                else if (!int.TryParse(txtREFERENCENO.Text.Trim(), out refno) || refno < 1)
                {
                    toolTip.ToolTipTitle = "WRONG INPUT"; toolTip.Show("NEXT NO. SHOULD BE A NUMBER FROM 1", txtREFERENCENO); txtREFERENCENO.Focus();
                }
                else if (rbtnNEW.Checked && SERIESEXIST())
                {
                    toolTip.ToolTipTitle = "DUPLICATE"; toolTip.Show("SERIES ALREADY EXIST", cmbDESCRIPTION); cmbDESCRIPTION.Focus();
                }
                else if (rbtnMODIFY.Checked && !SERIESEXIST())
                {
                    toolTip.ToolTipTitle = "WRONG INPUT"; toolTip.Show("SERIES DOESN'T EXIST", cmbDESCRIPTION); cmbDESCRIPTION.Focus();
                }
                else
                {
                    if (rbtnMODIFY.Checked)
                    {
                        // Every matching row is updated, of any LTrnType; the description itself
                        // cannot change here, because it is part of the match.
                        string strupd = "update PCSNP_TRANSACTION set Prefix=@Prefix,Ref_Auto=@Ref_Auto,Reference_No=@Reference_No where Transaction_Description=@Transaction_Description and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        cmd = new SqlCommand(strupd, con);
                        // cmd must be assigned before this call, because SERIESPARAMETERS adds to
                        // whatever command the field holds.
                        SERIESPARAMETERS(refno);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // Logged only after ExecuteNonQuery succeeds; a failing update jumps to
                        // the catch with no log entry.
                        CAPTUREOPERATIONALLOG("MODIFY");
                        MessageBox.Show("SERIES UPDATED SUCCESSFULLY");
                    }
                    else
                    {
                        // Only the insert sets Transaction_Type, LTrnType and
                        // Transaction_Location, which is why they are added here rather than in
                        // SERIESPARAMETERS.
                        string strins = "insert into PCSNP_TRANSACTION(Transaction_Type,Transaction_Description,LTrnType,Transaction_Location,Prefix,Ref_Auto,Reference_No,Session,SubFirm,Firm)values(@Transaction_Type,@Transaction_Description,@LTrnType,@Transaction_Location,@Prefix,@Ref_Auto,@Reference_No,@Session,@SubFirm,@Firm)";
                        cmd = new SqlCommand(strins, con);
                        SERIESPARAMETERS(refno);
                        // The type is stored as the same text as the description.
                        cmd.Parameters.AddWithValue("@Transaction_Type", cmbDESCRIPTION.Text.Trim());
                        cmd.Parameters.AddWithValue("@LTrnType", "Ssn");
                        cmd.Parameters.AddWithValue("@Transaction_Location", location);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        CAPTUREOPERATIONALLOG("ADD");
                        MessageBox.Show("SERIES SAVED SUCCESSFULLY");
                        // Only an insert can add a new name to the description list, so Modify
                        // does not rebind it.
                        BINDDESCRIPTION();
                    }
                    DGVSERIESBIND();
                    // The radio choice is kept; only the input fields return to their defaults.
                    GETRESET();
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Adds the seven parameters the insert and the update share; Ref_Auto is stored as the
        /// combo's text, and Reference_No as the parsed number.
        /// </summary>
        private void SERIESPARAMETERS(int refno)
        {
            cmd.Parameters.AddWithValue("@Transaction_Description", cmbDESCRIPTION.Text.Trim());
            cmd.Parameters.AddWithValue("@Prefix", txtPREFIX.Text.Trim());
            cmd.Parameters.AddWithValue("@Ref_Auto", cmbREFAUTO.Text.Trim());
            cmd.Parameters.AddWithValue("@Reference_No", refno);
            cmd.Parameters.AddWithValue("@Session", cmbSESSION.Text.Trim());
            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
            cmd.Parameters.AddWithValue("@Firm", organization);
        }

        private void CAPTUREOPERATIONALLOG(string operationaltype)
        {
            // Records the prefix, description and next number as text along with the user,
            // machine, sub-firm, firm and session; the remaining amount fields are written as
            // "0.00" and two text fields as empty strings.
            OperationalLog.SaveOperationalLog("REFERENCE SETUP", operationaltype, txtPREFIX.Text.Trim(), cmbDESCRIPTION.Text.Trim(), txtREFERENCENO.Text.Trim(), userid, mname, "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "", "", cmbFIRM.Text.Trim(), organization, cmbSESSION.Text.Trim());
        }

        /// <summary>
        /// A click on a series loads it for Modify.
        /// </summary>
        private void dgvSERIES_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report index -1 and load nothing.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) { return; }
            // Checking Modify does not clear the fields, since rbtnNEW_CheckedChanged resets only
            // when New becomes checked.
            rbtnMODIFY.Checked = true;
            DataGridViewRow row = dgvSERIES.Rows[e.RowIndex];
            cmbDESCRIPTION.Text = row.Cells[0].FormattedValue.ToString();
            txtPREFIX.Text = row.Cells[1].FormattedValue.ToString();
            // Any value other than "N", empty included, is shown as "Y".
            cmbREFAUTO.Text = row.Cells[2].FormattedValue.ToString().Equals("N") ? "N" : "Y";
            txtREFERENCENO.Text = row.Cells[3].FormattedValue.ToString();
            txtPREFIX.Focus();
        }

        private void dgvSERIES_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Leaves no row highlighted after each rebind, so nothing looks loaded until a row is
            // clicked.
            dgvSERIES.ClearSelection();
        }

        private void cmbFIRM_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A change of sub-firm shows that pair's series and clears the inputs, so a loaded
            // series of the old pair cannot be saved under the new one.
            DGVSERIESBIND();
            GETRESET();
        }

        private void cmbSESSION_SelectedIndexChanged(object sender, EventArgs e)
        {
            DGVSERIESBIND();
            GETRESET();
        }

        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when New is unchecked; the guard keeps a grid click that
            // selects Modify from wiping the values it just loaded.
            if (rbtnNEW.Checked) { GETRESET(); }
        }

        private void GETRESET()
        {
            toolTip.Hide(cmbDESCRIPTION);
            cmbDESCRIPTION.Text = "";
            txtPREFIX.Text = "";
            cmbREFAUTO.SelectedIndex = 0;
            // The next number starts at 1, the lowest value Save accepts.
            txtREFERENCENO.Text = "1";
            cmbDESCRIPTION.Focus();
        }

        private void btnRESET_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        private void toolStripNew_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        private void txtREFERENCENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtREFERENCENO);
            // Only digits and control keys such as Backspace get through; pasted text is not
            // filtered here, so Save's TryParse remains the check.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) { e.Handled = true; }
        }

        private void cmbDESCRIPTION_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(cmbDESCRIPTION);
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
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

        private void TRANSACTIONTYPE_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see keys first: Enter moves to the next control.
            if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; this.SelectNextControl(this.ActiveControl, true, true, true, true); }
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dr = (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information));
                if (dr == DialogResult.OK) { this.Close(); }
                // The early return also skips the F5 check for the same key event.
                if (dr == DialogResult.Cancel) { return; }
            }
            // F5 clears the inputs like the Reset button and the New menu item.
            if (e.KeyCode == Keys.F5) { GETRESET(); }
        }
    }
}
