/*
 * Lets a signed-in user replace their password. DATA is called first with the user id, and Load
 * shows that id in a read-only box. SAVE validates the three password boxes, checks the old
 * password against TELRONO_LOGIN, then updates it. Both the check and the update match the user by
 * either the plain id or its EDPassword.Encrypt form, and passwords reach the database only
 * through EDPassword.Encrypt. RESET and a successful save clear the password boxes, and Escape,
 * the close button and the toolbar icon all ask before closing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Changes the signed-in user's password in TELRONO_LOGIN, stored as EDPassword stores it; the
    /// old one is checked as the sign-in checks it.
    /// </summary>
    public partial class CHANGEPASSWORD : Form
    {
        private string passuid, pwd, gettype;
        SqlConnection con;
        SqlCommand cmd;
        SqlDataAdapter da;
        DataTable dt;
        /// <summary>
        /// Its SqlCon supplies the connection string in the constructor; con is a separate
        /// connection built from that string and shared by the check and the update.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        ToolTip tooltip = new ToolTip();

        public CHANGEPASSWORD()
        {
            // SqlCon's connection string is read only after CreateConnection has been called, and
            // both happen before InitializeComponent.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the form is shown, because Load copies passuid into the id box and
        /// every query in SAVE uses passuid.
        /// </summary>
        public void DATA(string uid, string pwd, string type)
        {
            this.passuid = uid;
            this.pwd = pwd;
            this.gettype = type;
        }

        private void CHANGEPASSWORD_Load(object sender, EventArgs e)
        {
            txtUSERID.Text = passuid;
            txtOLDPASSWORD.Focus();
        }

        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks run in order and stop at the first failure, each showing a tooltip on the
                // failing box and focusing it. Values are trimmed, so a password of only spaces
                // counts as empty and " ab " is compared and stored as "ab".
                if (string.IsNullOrEmpty(txtOLDPASSWORD.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY"; tooltip.Show("OLD PASSWORD SHOULDN'T EMPTY", txtOLDPASSWORD); txtOLDPASSWORD.Focus();
                }
                else if (string.IsNullOrEmpty(txtNEWPASSWORD.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY"; tooltip.Show("NEW PASSWORD SHOULDN'T EMPTY", txtNEWPASSWORD); txtNEWPASSWORD.Focus();
                }
                else if (!txtNEWPASSWORD.Text.Trim().Equals(txtCONFIRMPASSWORD.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "WRONG INPUT"; tooltip.Show("NEW PASSWORD AND CONFIRM PASSWORD SHOULD BE SAME", txtCONFIRMPASSWORD); txtCONFIRMPASSWORD.Focus();
                }
                else
                {
                    // Matching User_Id against both the raw id and its encrypted form finds the
                    // row whichever way the id is stored. The old password must equal the stored
                    // value once encrypted, so no row means the old password is wrong.
                    string strchk = "select User_Id from TELRONO_LOGIN where (User_Id=@User_Id or User_Id=@UID) and Password=@Password";
                    da = new SqlDataAdapter(strchk, con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", passuid);
                    da.SelectCommand.Parameters.AddWithValue("@UID", EDPassword.Encrypt(passuid));
                    da.SelectCommand.Parameters.AddWithValue("@Password", EDPassword.Encrypt(txtOLDPASSWORD.Text.Trim()));
                    dt = new DataTable();
                    // Fill opens the closed connection itself and closes it again, so this check
                    // needs no explicit Open.
                    da.Fill(dt);
                    if (dt.Rows.Count == 0)
                    {
                        tooltip.ToolTipTitle = "WRONG INPUT"; tooltip.Show("OLD PASSWORD IS WRONG", txtOLDPASSWORD); txtOLDPASSWORD.Focus();
                        // Returning here still runs the finally block, which leaves the connection
                        // closed.
                        return;
                    }

                    // Uses the same either-form id match as the check, so every row that predicate
                    // matches receives the new encrypted password.
                    string strupd = "update TELRONO_LOGIN set Password=@Password where User_Id=@User_Id or User_Id=@UID";
                    cmd = new SqlCommand(strupd, con);
                    cmd.Parameters.AddWithValue("@Password", EDPassword.Encrypt(txtNEWPASSWORD.Text.Trim()));
                    cmd.Parameters.AddWithValue("@User_Id", passuid);
                    cmd.Parameters.AddWithValue("@UID", EDPassword.Encrypt(passuid));
                    // Unlike Fill, the command needs an open connection; if ExecuteNonQuery
                    // throws, the finally block closes it.
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    MessageBox.Show("PASSWORD CHANGED SUCCESSFULLY");
                    GETRESET();
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Hides only the tooltip attached to the old-password box, empties the three password
        /// boxes and returns focus to the first one; txtUSERID keeps the loaded id.
        /// </summary>
        private void GETRESET()
        {
            tooltip.Hide(txtOLDPASSWORD);
            txtOLDPASSWORD.Text = ""; txtNEWPASSWORD.Text = ""; txtCONFIRMPASSWORD.Text = "";
            txtOLDPASSWORD.Focus();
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

        /// <summary>
        /// KeyPreview is set in the designer, so this handler sees keys before the focused control
        /// does. Enter is suppressed so the text box never receives it, and focus moves to the next
        /// tab stop, wrapping at the end; the read-only id box is not a tab stop and is skipped.
        /// Escape asks before closing, as the buttons do.
        /// </summary>
        private void CHANGEPASSWORD_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; this.SelectNextControl(this.ActiveControl, true, true, true, true); }
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dr = (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information));
                if (dr == DialogResult.OK) { this.Close(); }
                if (dr == DialogResult.Cancel) { return; }
            }
        }
    }
}
