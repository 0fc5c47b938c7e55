/*
 * Lets a user add custom messages with a valid-until date and withdraw them from a grid, all
 * against PCSNP_CUSTOMMESSAGE through one shared connection. On load the form takes the
 * organization from its LOGIN owner's title and lists every row with STATUS 'C'. Saving inserts a
 * new 'C' row, and the delete button column sets matching rows to 'D'. Both then rebind the grid
 * from the database rather than editing it in place, and GETRESET returns the entry fields to a
 * blank message dated today.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Keeps the PCSNP_CUSTOMMESSAGE rows that the sign-in shows (SHOWCUSTOMMSGDIALOG): a message
    /// is in force with STATUS 'C' until its VALIDDATE; deleting one sets it 'D'.
    /// </summary>
    public partial class CUSTOMMESSAGECONFIG : Form
    {
        /// <summary>
        /// One connection, built from DataLAccess's connection string, serves every query. Each
        /// handler opens it just around its command and the finally blocks close it again, so it is
        /// not left open between events.
        /// </summary>
        SqlConnection con;
        SqlCommand cmd;
        SqlDataAdapter da;
        DataTable dt;
        DataLAccess dlac = new DataLAccess();
        ToolTip tooltip = new ToolTip();
        /// <summary>
        /// The text after "-&gt;" in the owner's title, used only for this form's caption.
        /// </summary>
        string organization = "";

        public CUSTOMMESSAGECONFIG()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void CUSTOMMESSAGECONFIG_Load(object sender, EventArgs e)
        {
            // The form must be shown with a LOGIN as Owner; any other owner, or none, throws here
            // before the grid is bound. With an owner title "MAIN->FIRM", IndexOf gives 4 and the
            // organization is "FIRM".
            LOGIN main = (LOGIN)this.Owner;
            organization = main.Text.Substring(main.Text.IndexOf("->") + 2);
            this.Text = "CONFIGURE CUSTOM MESSAGE->" + organization;
            DGVMESSAGEBIND();
            txtMESSAGE.Focus();
        }

        private void DGVMESSAGEBIND()
        {
            try
            {
                // Only the STATUS filter applies, so a 'C' message past its VALIDDATE still shows
                // here until it is deleted.
                string strmsg = "select MESSAGE,VALIDDATE from PCSNP_CUSTOMMESSAGE where STATUS=@STATUS";
                da = new SqlDataAdapter(strmsg, con);
                da.SelectCommand.Parameters.AddWithValue("@STATUS", "C");
                dt = new DataTable();
                da.Fill(dt);
                // The designer columns are kept and mapped by position: column 0 shows MESSAGE and
                // column 1 VALIDDATE. Column 2 stays the delete button that CellContentClick reads
                // by index.
                dgvMESSAGE.AutoGenerateColumns = false;
                dgvMESSAGE.Columns[0].DataPropertyName = "MESSAGE";
                dgvMESSAGE.Columns[1].DataPropertyName = "VALIDDATE";
                dgvMESSAGE.DataSource = dt;
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { con.Close(); }
        }

        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                // Blank or whitespace-only text inserts nothing, and the tooltip stays up until
                // GETRESET hides it.
                if (string.IsNullOrEmpty(txtMESSAGE.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY"; tooltip.Show("MESSAGE SHOULDN'T EMPTY", txtMESSAGE); txtMESSAGE.Focus();
                }
                else
                {
                    string strmsg = "insert into PCSNP_CUSTOMMESSAGE(MESSAGE,VALIDDATE,STATUS) values(@MESSAGE,@VALIDDATE,@STATUS)";
                    cmd = new SqlCommand(strmsg, con);
                    cmd.Parameters.AddWithValue("@MESSAGE", txtMESSAGE.Text.Trim());
                    // Only the date part is stored, so the time the picker holds is dropped.
                    cmd.Parameters.AddWithValue("@VALIDDATE", dateVALID.Value.Date);
                    cmd.Parameters.AddWithValue("@STATUS", "C");
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    MessageBox.Show("MESSAGE SAVED SUCCESSFULLY");
                    // Rebinding rereads the table so the new row appears. The same text and date
                    // may be saved twice, which gives two rows.
                    DGVMESSAGEBIND();
                    GETRESET();
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void dgvMESSAGE_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header cells report index -1 and are ignored.
                if (e.RowIndex < 0 || e.ColumnIndex < 0) { return; }
                // Column 2 is the DELETE button: the message goes out of force.
                if (e.ColumnIndex == 2)
                {
                    // Rows are found by text and date, so every current row with that same pair
                    // goes out of force at once. The 'C' condition leaves rows that are already
                    // deleted untouched.
                    string strdel = "update PCSNP_CUSTOMMESSAGE set STATUS='D' where MESSAGE=@MESSAGE and VALIDDATE=@VALIDDATE and STATUS='C'";
                    cmd = new SqlCommand(strdel, con);
                    cmd.Parameters.AddWithValue("@MESSAGE", dgvMESSAGE.Rows[e.RowIndex].Cells[0].Value.ToString());
                    cmd.Parameters.AddWithValue("@VALIDDATE", Convert.ToDateTime(dgvMESSAGE.Rows[e.RowIndex].Cells[1].Value));
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    DGVMESSAGEBIND();
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void dgvMESSAGE_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // This runs after every rebind, so no row looks selected.
            dgvMESSAGE.ClearSelection();
        }

        private void GETRESET()
        {
            tooltip.Hide(txtMESSAGE);
            txtMESSAGE.Text = "";
            dateVALID.Value = DateTime.Today;
            txtMESSAGE.Focus();
        }

        private void btnRESET_Click(object sender, EventArgs e)
        {
            GETRESET();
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

        private void CUSTOMMESSAGECONFIG_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the next control in tab order, wrapping at the end.
            // SuppressKeyPress stops the key from reaching the focused control.
            if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; this.SelectNextControl(this.ActiveControl, true, true, true, true); }
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dr = (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information));
                if (dr == DialogResult.OK) { this.Close(); }
                if (dr == DialogResult.Cancel) { return; }
            }
            // F5 clears the entry fields as the RESET button does.
            if (e.KeyCode == Keys.F5) { GETRESET(); }
        }
    }
}
