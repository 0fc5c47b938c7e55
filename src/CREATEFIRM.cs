/*
 * Adds and edits sub-firm rows in PCSNP_FIRM from one form, where the New/Modify radio buttons
 * choose the action. Load reads the session, user and firm from the owning form and fills the
 * grid. Save validates the input, inserts or updates through the shared cmd that FIRMPARAMETERS
 * fills, writes an operational log entry, rebinds the grid and resets the form. In Modify mode
 * every change of the name text runs a lookup that refills the seven detail boxes, and a grid
 * click drives that path by switching to Modify and setting the name. Each database step opens and
 * closes the single form-level connection itself.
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
    /// CREATE FIRM: keeps the sub-firms, the PCSNP_FIRM rows that every document lists in its
    /// sub-firm combo (Organization_Name) and whose seven details the prints read (Phone_No,
    /// Mobile_No, Email_Id, TIN_No as the GSTIN, CST_No, MSME_No, PAN_No). The name is the key the
    /// documents store, so Modify changes only the details. The licence firm (PCSNP_ORGANIZATION)
    /// is not kept here. A new sub-firm prints once it has its series (REFERENCE SETUP) and its
    /// header row (SET HEADER & FOOTER).
    /// </summary>
    public partial class CREATEFIRM : Form
    {
        SqlConnection con;
        /// <summary>
        /// Shared between btnSAVE_Click and FIRMPARAMETERS: Save creates the command first and
        /// FIRMPARAMETERS then adds parameters to whatever cmd holds, so that call must come after
        /// the new SqlCommand.
        /// </summary>
        SqlCommand cmd;
        SqlDataAdapter da;
        SqlDataReader readFIRM;
        DataTable dt;
        DataSet dsFIRMINFO;
        DataLAccess dlac = new DataLAccess();
        ToolTip toolTip = new ToolTip();
        /// <summary>
        /// Matches exactly ten digits and nothing else: "9876543210" passes, while "98765" or
        /// "98765 43210" fail.
        /// </summary>
        Regex number = new Regex(@"^\d{10}$");
        /// <summary>
        /// Filled once in Load. Later they are passed only to the operational log.
        /// </summary>
        string userid = "", session = "", organization = "", mname = "";

        public CREATEFIRM()
        {
            dlac.CreateConnection();
            // The form owns this one connection built from the DataLAccess connection string.
            // Every method opens it just before use and closes it again, so it is closed between
            // events.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void CREATEFIRM_Load(object sender, EventArgs e)
        {
            try
            {
                // The owner must be the LOGIN form: the session is its label13, the user its
                // lbluid and the firm the text after the first "->" of its title.
                LOGIN main = (LOGIN)this.Owner;
                session = main.label13.Text;
                userid = main.lbluid.Text;
                // If the title has no "->", IndexOf returns -1, so the text from the title's
                // second character onward is taken.
                organization = main.Text.Substring(main.Text.IndexOf("->") + 2);
                mname = Environment.MachineName;
                this.Text = "CREATE FIRM->" + organization;
                DGVFIRMBIND();
                txtFIRMNAME.Focus();
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { con.Close(); }
        }

        private void DGVFIRMBIND()
        {
            try
            {
                // Unbinding first lets the designer columns be remapped before the new table is
                // attached.
                dgvFIRM.DataSource = null;
                da = new SqlDataAdapter("select Organization_Name,Phone_No,Mobile_No,TIN_No from PCSNP_FIRM", con);
                dt = new DataTable();
                da.Fill(dt);
                dgvFIRM.AutoGenerateColumns = false;
                // The designer columns are mapped by position. Column 0 holds the name, which
                // dgvFIRM_CellClick reads back.
                dgvFIRM.Columns[0].DataPropertyName = "Organization_Name";
                dgvFIRM.Columns[1].DataPropertyName = "Phone_No";
                dgvFIRM.Columns[2].DataPropertyName = "Mobile_No";
                dgvFIRM.Columns[3].DataPropertyName = "TIN_No";
                dgvFIRM.DataSource = dt;
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private bool FIRMEXIST()
        {
            // Opens the connection itself, so callers must have it closed. It closes the
            // connection again before returning, which leaves Save free to open it for the write.
            con.Open();
            cmd = new SqlCommand("select Organization_Name from PCSNP_FIRM where Organization_Name=@Organization_Name", con);
            cmd.Parameters.AddWithValue("@Organization_Name", txtFIRMNAME.Text.Trim());
            readFIRM = cmd.ExecuteReader();
            // True when at least one row has the trimmed name. The reader is not read further.
            bool a = (readFIRM != null && readFIRM.HasRows) ? true : false;
            con.Close();
            return a;
        }

        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks run in order; only the first failure shows its tooltip and takes focus.
                if (string.IsNullOrEmpty(txtFIRMNAME.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("FIRM NAME SHOULDN'T EMPTY", txtFIRMNAME); txtFIRMNAME.Focus();
                }
                else if (txtMOBILENO.Text.Trim().Length > 0 && !number.IsMatch(txtMOBILENO.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "WRONG INPUT"; toolTip.Show("MOBILE NO.(10 DIGIT) SHOULD BE IN CORRECT FORMAT", txtMOBILENO); txtMOBILENO.Focus();
                }
                else if (rbtnNEW.Checked && FIRMEXIST())
                {
                    toolTip.ToolTipTitle = "DUPLICATE"; toolTip.Show("FIRM NAME ALREADY EXIST", txtFIRMNAME); txtFIRMNAME.Focus();
                }
                else if (rbtnMODIFY.Checked && !FIRMEXIST())
                {
                    toolTip.ToolTipTitle = "WRONG INPUT"; toolTip.Show("FIRM NAME DOESN'T EXIST", txtFIRMNAME); txtFIRMNAME.Focus();
                }
                else
                {
                    if (rbtnMODIFY.Checked)
                    {
                        // Organization_Name appears only in the where clause, so a modify can
                        // never rename a firm.
                        string strupd = "update PCSNP_FIRM set Phone_No=@Phone_No,Mobile_No=@Mobile_No,Email_Id=@Email_Id,TIN_No=@TIN_No,CST_No=@CST_No,MSME_No=@MSME_No,PAN_No=@PAN_No where Organization_Name=@Organization_Name";
                        cmd = new SqlCommand(strupd, con);
                        FIRMPARAMETERS();
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        CAPTUREOPERATIONALLOG("MODIFY");
                        MessageBox.Show("FIRM UPDATED SUCCESSFULLY");
                    }
                    else
                    {
                        string strins = "insert into PCSNP_FIRM(Organization_Name,Phone_No,Mobile_No,Email_Id,TIN_No,CST_No,MSME_No,PAN_No)values(@Organization_Name,@Phone_No,@Mobile_No,@Email_Id,@TIN_No,@CST_No,@MSME_No,@PAN_No)";
                        cmd = new SqlCommand(strins, con);
                        FIRMPARAMETERS();
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        CAPTUREOPERATIONALLOG("ADD");
                        MessageBox.Show("FIRM SAVED SUCCESSFULLY");
                    }
                    // Rebinding shows the change. GETRESET then empties the boxes, and in Modify
                    // mode it also fires the name lookup with an empty name.
                    DGVFIRMBIND();
                    GETRESET();
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void FIRMPARAMETERS()
        {
            cmd.Parameters.AddWithValue("@Organization_Name", txtFIRMNAME.Text.Trim());
            cmd.Parameters.AddWithValue("@Phone_No", txtPHONENO.Text.Trim());
            cmd.Parameters.AddWithValue("@Mobile_No", txtMOBILENO.Text.Trim());
            cmd.Parameters.AddWithValue("@Email_Id", txtEMAILID.Text.Trim());
            cmd.Parameters.AddWithValue("@TIN_No", txtTINNO.Text.Trim());
            cmd.Parameters.AddWithValue("@CST_No", txtCSTNO.Text.Trim());
            cmd.Parameters.AddWithValue("@MSME_No", txtMSMENO.Text.Trim());
            cmd.Parameters.AddWithValue("@PAN_No", txtPANNO.Text.Trim());
        }

        private void CAPTUREOPERATIONALLOG(string operationaltype)
        {
            // Logs the trimmed firm name in two argument positions, with blank texts and nine
            // "0.00" amounts, followed by the user, machine, firm and session taken in Load.
            OperationalLog.SaveOperationalLog("CREATE FIRM", operationaltype, "", txtFIRMNAME.Text.Trim(), "", userid, mname, "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "", "", txtFIRMNAME.Text.Trim(), organization, session);
        }

        /// <summary>
        /// In Modify mode the name, typed or taken from the list, loads that firm's details.
        /// </summary>
        private void txtFIRMNAME_TextChanged(object sender, EventArgs e)
        {
            // In New mode the typed name is only a new key, so no lookup runs.
            if (!rbtnMODIFY.Checked) { return; }
            try
            {
                // Clearing first means a partial or unknown name, which finds no row, leaves every
                // detail box empty. The query runs on each keystroke.
                CLEARDETAILS();
                da = new SqlDataAdapter("select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No,MSME_No,PAN_No from PCSNP_FIRM where Organization_Name=@Organization_Name", con);
                da.SelectCommand.Parameters.AddWithValue("@Organization_Name", txtFIRMNAME.Text.Trim());
                dsFIRMINFO = new DataSet();
                da.Fill(dsFIRMINFO, "PCSNP_FIRM");
                if (dsFIRMINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    DataRow dr = dsFIRMINFO.Tables["PCSNP_FIRM"].Rows[0];
                    txtPHONENO.Text = dr["Phone_No"].ToString();
                    txtMOBILENO.Text = dr["Mobile_No"].ToString();
                    txtEMAILID.Text = dr["Email_Id"].ToString();
                    txtTINNO.Text = dr["TIN_No"].ToString();
                    txtCSTNO.Text = dr["CST_No"].ToString();
                    txtMSMENO.Text = dr["MSME_No"].ToString();
                    txtPANNO.Text = dr["PAN_No"].ToString();
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// A click on a firm of the list loads it for Modify.
        /// </summary>
        private void dgvFIRM_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the column header row give RowIndex -1, and clicks on the row header give
            // ColumnIndex -1. Both are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) { return; }
            // Checking Modify first fires rbtnMODIFY_CheckedChanged, which resets the form when
            // the mode actually changes. It also makes the name change below take the Modify
            // lookup path.
            rbtnMODIFY.Checked = true;
            // Emptying the text first guarantees that TextChanged fires on the next line even when
            // the same firm is clicked twice.
            txtFIRMNAME.Text = "";
            txtFIRMNAME.Text = dgvFIRM.Rows[e.RowIndex].Cells[0].FormattedValue.ToString();
            txtPHONENO.Focus();
        }

        private void dgvFIRM_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Leaves no row highlighted after each bind, so no firm looks selected before a click.
            dgvFIRM.ClearSelection();
        }

        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            // Switching mode clears everything, so details loaded under Modify are not saved as a
            // new firm.
            if (rbtnNEW.Checked) { GETRESET(); }
        }

        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked) { GETRESET(); }
        }

        private void CLEARDETAILS()
        {
            txtPHONENO.Text = ""; txtMOBILENO.Text = ""; txtEMAILID.Text = ""; txtTINNO.Text = "";
            txtCSTNO.Text = ""; txtMSMENO.Text = ""; txtPANNO.Text = "";
        }

        private void GETRESET()
        {
            // Clearing txtFIRMNAME in Modify mode fires the lookup again. That lookup finds no row
            // for an empty name, so the detail boxes stay blank.
            toolTip.Hide(txtFIRMNAME);
            txtFIRMNAME.Text = "";
            CLEARDETAILS();
            txtFIRMNAME.Focus();
        }

        private void btnRESET_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        private void toolStripNew_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        private void txtFIRMNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any typing in the name hides a tooltip left by the last failed check.
            toolTip.Hide(txtFIRMNAME);
        }

        private void txtMOBILENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtMOBILENO);
            // Only digits and control keys such as Backspace get through while typing. Pasted text
            // is not filtered here, which is why Save still applies the ten-digit pattern.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) { e.Handled = true; }
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            // The same confirmation guards the Close button, the tool strip Close and Escape. Only
            // OK closes the form.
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

        private void CREATEFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see keys first: Enter moves to the next control.
            if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; this.SelectNextControl(this.ActiveControl, true, true, true, true); }
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dr = (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information));
                if (dr == DialogResult.OK) { this.Close(); }
                if (dr == DialogResult.Cancel) { return; }
            }
            // F5 clears the form just like Reset and the tool strip New button.
            if (e.KeyCode == Keys.F5) { GETRESET(); }
        }
    }
}
