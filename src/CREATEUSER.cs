/*
 * Lists every row of PCSNP_CREATEUSER in a grid, saves a new user as one row there plus one login
 * row in TELRONO_LOGIN, and marks a user InActive from the grid's button column. All database work
 * goes through the single connection con, which each command opens just before it runs and closes
 * right after, with a finally block closing it again on error. The constructor must build con
 * before any handler runs. Load needs an Owner of type LOGIN, so the form has to be shown with
 * that owner set.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Creates the users that USERPERMISSIONTWO lists (PCSNP_CREATEUSER) with the login row the
    /// sign-in reads (TELRONO_LOGIN, id and password stored as EDPassword stores them), and sets a
    /// user InActive.
    /// </summary>
    public partial class CREATEUSER : Form
    {
        /// <summary>
        /// Each method that runs a query replaces cmd and da with new objects, so their values
        /// never carry from one call to the next; dt stays the grid's DataSource until the next
        /// rebind.
        /// </summary>
        SqlConnection con;
        SqlCommand cmd;
        SqlDataAdapter da;
        DataTable dt;
        DataLAccess dlac = new DataLAccess();
        ToolTip tooltip = new ToolTip();
        string organization = "";

        public CREATEUSER()
        {
            // CreateConnection runs before SqlCon is read, and the form then keeps its own
            // SqlConnection built from that connection string.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void CREATEUSER_Load(object sender, EventArgs e)
        {
            // No try here: a null Owner throws NullReferenceException, and an Owner that is not a
            // LOGIN throws InvalidCastException.
            LOGIN main = (LOGIN)this.Owner;
            // For an owner titled "LOGIN->North", IndexOf gives 5, plus 2 gives 7, and
            // Substring(7) is "North". Without "->", IndexOf gives -1 and the text from the second
            // character on is taken.
            organization = main.Text.Substring(main.Text.IndexOf("->") + 2);
            this.Text = "CREATE USER->" + organization;
            DGVUSERBIND();
            txtUSERID.Focus();
        }

        private void DGVUSERBIND()
        {
            try
            {
                string strusr = "select UserId,Status from PCSNP_CREATEUSER";
                da = new SqlDataAdapter(strusr, con);
                dt = new DataTable();
                // Fill opens and closes the connection itself when it is closed, so no Open call
                // is needed here.
                da.Fill(dt);
                // Turning off auto-generation keeps the three designer columns. Only the first two
                // are bound by name; the button column shows its fixed "DELETE" text.
                dgvUSER.AutoGenerateColumns = false;
                dgvUSER.Columns[0].DataPropertyName = "UserId";
                dgvUSER.Columns[1].DataPropertyName = "Status";
                dgvUSER.DataSource = dt;
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { con.Close(); }
        }

        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                // Trim makes a whitespace-only entry count as empty. The checks run in order, so
                // only the first one that fails shows a tooltip.
                if (string.IsNullOrEmpty(txtUSERID.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY"; tooltip.Show("USER ID SHOULDN'T EMPTY", txtUSERID); txtUSERID.Focus();
                }
                else if (string.IsNullOrEmpty(txtPASSWORD.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY"; tooltip.Show("PASSWORD SHOULDN'T EMPTY", txtPASSWORD); txtPASSWORD.Focus();
                }
                else if (USEREXIST())
                {
                    tooltip.ToolTipTitle = "DUPLICATE"; tooltip.Show("USER ID ALREADY EXIST", txtUSERID); txtUSERID.Focus();
                }
                else
                {
                    // The two inserts are separate commands. If the second one throws, the
                    // PCSNP_CREATEUSER row written by the first stays.
                    string strusr = "insert into PCSNP_CREATEUSER(UserId,Status) values(@UserId,@Status)";
                    cmd = new SqlCommand(strusr, con);
                    cmd.Parameters.AddWithValue("@UserId", txtUSERID.Text.Trim());
                    cmd.Parameters.AddWithValue("@Status", "Active");
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    // The login row is written as the seeded admin's: id and password encrypted,
                    // a type other than Admin/T so that the user's permissions apply.
                    string strlogin = "insert into TELRONO_LOGIN(User_Id,Password,Type,Status,Logged) values(@User_Id,@Password,@Type,@Status,@Logged)";
                    cmd = new SqlCommand(strlogin, con);
                    cmd.Parameters.AddWithValue("@User_Id", EDPassword.Encrypt(txtUSERID.Text.Trim()));
                    cmd.Parameters.AddWithValue("@Password", EDPassword.Encrypt(txtPASSWORD.Text.Trim()));
                    cmd.Parameters.AddWithValue("@Type", "User");
                    cmd.Parameters.AddWithValue("@Status", "Active");
                    // A new login starts with Logged set to "0".
                    cmd.Parameters.AddWithValue("@Logged", "0");
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    MessageBox.Show("USER SAVED SUCCESSFULLY");
                    DGVUSERBIND();
                    GETRESET();
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// The id is looked up as the sign-in looks it up, plain or encrypted, so the admin's id is
        /// taken too.
        /// </summary>
        private bool USEREXIST()
        {
            // Only TELRONO_LOGIN is searched, and InActive rows match too, so an id that was set
            // InActive cannot be created again.
            string strchk = "select User_Id from TELRONO_LOGIN where User_Id=@User_Id or User_Id=@UID";
            da = new SqlDataAdapter(strchk, con);
            da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUSERID.Text.Trim());
            da.SelectCommand.Parameters.AddWithValue("@UID", EDPassword.Encrypt(txtUSERID.Text.Trim()));
            DataTable dtchk = new DataTable();
            da.Fill(dtchk);
            return dtchk.Rows.Count > 0;
        }

        private void dgvUSER_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A click on a header cell gives an index of -1, which is ignored here.
                if (e.RowIndex < 0 || e.ColumnIndex < 0) { return; }
                // Column 2 is the DELETE button: the user is set InActive in both tables, so the
                // sign-in refuses it and USERPERMISSIONTWO no longer lists it.
                if (e.ColumnIndex == 2)
                {
                    // The id comes from the displayed text of the UserId column, in the plain form
                    // it is stored in PCSNP_CREATEUSER.
                    string uid = dgvUSER.Rows[e.RowIndex].Cells[0].FormattedValue.ToString();
                    string strdel = "update PCSNP_CREATEUSER set Status='InActive' where UserId=@UserId";
                    cmd = new SqlCommand(strdel, con);
                    cmd.Parameters.AddWithValue("@UserId", uid);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    // The match covers both the plain and the encrypted id, the same way USEREXIST
                    // searches.
                    string strlogin = "update TELRONO_LOGIN set Status='InActive' where User_Id=@User_Id or User_Id=@UID";
                    cmd = new SqlCommand(strlogin, con);
                    cmd.Parameters.AddWithValue("@User_Id", uid);
                    cmd.Parameters.AddWithValue("@UID", EDPassword.Encrypt(uid));
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // The list query has no status filter, so the user stays in the grid showing
                    // InActive. Clicking DELETE again reruns both updates with no further change.
                    DGVUSERBIND();
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void dgvUSER_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Clearing the selection after every binding leaves no row highlighted, both on load
            // and after each refresh.
            dgvUSER.ClearSelection();
        }

        private void GETRESET()
        {
            // Any tooltip left on the id box from a failed save is hidden before the fields are
            // emptied.
            tooltip.Hide(txtUSERID);
            txtUSERID.Text = ""; txtPASSWORD.Text = "";
            txtUSERID.Focus();
        }

        private void btnRESET_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        private void toolStripNew_Click(object sender, EventArgs e)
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

        private void CREATEUSER_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see keys before the focused control. Enter moves focus
            // forward in tab order and wraps around, and SuppressKeyPress stops the key from
            // reaching the control.
            if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; this.SelectNextControl(this.ActiveControl, true, true, true, true); }
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dr = (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information));
                if (dr == DialogResult.OK) { this.Close(); }
                if (dr == DialogResult.Cancel) { return; }
            }
            // F5 clears the fields the same way the RESET button does.
            if (e.KeyCode == Keys.F5) { GETRESET(); }
        }
    }
}
