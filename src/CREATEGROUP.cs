/*
 * Lets the user add account group names to PCSNP_GROUPMASTER and delete them, with a combo box for
 * entry and a grid listing every group. All database work goes through one connection field. Each
 * step opens it just before a command and closes it after, and every handler that touches the
 * database closes it again in finally, so an error never leaves it open. After any insert or
 * delete, BINDGROUP and then BINDDGVGROUP are rerun so the dropdown and the grid both show the
 * table as it now stands. Enter moves focus through the controls, and Escape and both close
 * buttons ask before closing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Keeps the account groups of PCSNP_GROUPMASTER, the GroupType that the party, employee and
    /// bank masters, the opening balances and the debtor/creditor report take. A group is added
    /// and removed as OTHERMASTER keeps its type lists.
    /// </summary>
    public partial class CREATEGROUP : Form
    {
        /// <summary>
        /// Shared by every query on the form. The adapters' Fill calls open and close it themselves
        /// when they find it closed, while the reader and the commands need it opened by hand.
        /// </summary>
        SqlConnection con;
        SqlDataAdapter da;
        SqlDataReader readGROUP;
        SqlCommand cmd;
        DataSet dsGROUP;
        DataTable dtGROUP;
        /// <summary>
        /// GroupId of the row last removed from the grid; it is set only in
        /// dgvGROUP_CellContentClick.
        /// </summary>
        int id;
        DataLAccess dlac = new DataLAccess();
        ToolTip toolTip = new ToolTip();

        /// <summary>
        /// The form keeps its own SqlConnection, built from the connection string of dlac.SqlCon
        /// after CreateConnection has run.
        /// </summary>
        public CREATEGROUP()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Fills the dropdown first and then the grid, and puts the caret in the combo box so a
        /// name can be typed at once.
        /// </summary>
        private void CREATEGROUP_Load(object sender, EventArgs e)
        {
            try
            {
                BINDGROUP();
                BINDDGVGROUP();
                cmbGROUP.Focus();
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Rebuilds the combo's dropdown from every GroupName in GroupId order. The DataSource and
        /// text are cleared first, so with zero rows the combo is left empty instead of showing old
        /// names. With rows, SelectedIndex -1 keeps the box blank rather than showing the first
        /// group, leaving it free for a new name.
        /// </summary>
        private void BINDGROUP()
        {
            try
            {
                cmbGROUP.DataSource = null;
                cmbGROUP.Text = "";
                string query = "select GroupName from PCSNP_GROUPMASTER order by GroupId";
                da = new SqlDataAdapter(query, con);
                dsGROUP = new DataSet();
                da.Fill(dsGROUP, "PCSNP_GROUPMASTER");
                if (dsGROUP.Tables["PCSNP_GROUPMASTER"].Rows.Count > 0)
                {
                    cmbGROUP.DataSource = dsGROUP.Tables["PCSNP_GROUPMASTER"];
                    cmbGROUP.DisplayMember = "GroupName";
                    cmbGROUP.SelectedIndex = -1;
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void BINDDGVGROUP()
        {
            try
            {
                dgvGROUP.DataSource = null;
                string query = "select GroupId,GroupName from PCSNP_GROUPMASTER order by GroupId";
                da = new SqlDataAdapter(query, con);
                dtGROUP = new DataTable();
                da.Fill(dtGROUP);
                // With zero groups the grid stays unbound after the null above, so it shows no
                // rows.
                if (dtGROUP.Rows.Count > 0)
                {
                    // Columns follow the designer order: the hidden GROUP ID first, the REMOVE
                    // button at index 2.
                    dgvGROUP.AutoGenerateColumns = false;
                    // Index 0 is tied to GroupId and index 1 to GroupName by name at runtime; the
                    // remove handler reads the id back from Cells[0].
                    dgvGROUP.Columns[0].Name = "GroupId";
                    dgvGROUP.Columns[0].DataPropertyName = "GroupId";
                    dgvGROUP.Columns[1].Name = "GroupName";
                    dgvGROUP.Columns[1].DataPropertyName = "GroupName";
                    dgvGROUP.DataSource = dtGROUP;
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Saves the combo text as a new group after two checks on its trimmed value: it must not
        /// be blank, and no row may already have that exact GroupName. For example, '  CASH ' is
        /// both checked and stored as 'CASH'. Either failure shows a hint on the combo and writes
        /// nothing. On success the box is cleared and both lists are rebuilt.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (String.IsNullOrEmpty(cmbGROUP.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("GROUP NAME SHOULDN'T EMPTY", cmbGROUP);
                    cmbGROUP.Focus();
                }
                else
                {
                    // ExecuteReader, unlike Fill, needs the connection already open.
                    con.Open();
                    string selquery = "select GroupName from PCSNP_GROUPMASTER where GroupName=@GroupName";
                    cmd = new SqlCommand(selquery, con);
                    cmd.Parameters.AddWithValue("@GroupName", cmbGROUP.Text.Trim());
                    readGROUP = cmd.ExecuteReader();
                    // HasRows is read before the Close, which also closes the reader.
                    bool a = (readGROUP != null && readGROUP.HasRows) ? true : false;
                    con.Close();
                    if (a)
                    {
                        toolTip.ToolTipTitle = "DUPLICATE";
                        toolTip.Show("GROUP NAME ALREADY EXIST", cmbGROUP);
                        cmbGROUP.Focus();
                    }
                    else
                    {
                        string query = "insert into PCSNP_GROUPMASTER(GroupName)values(@GroupName)";
                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@GroupName", cmbGROUP.Text.Trim());
                        // The connection was closed after the check, so it is reopened just for
                        // the insert. It is closed again before the rebinds, whose Fill calls then
                        // open and close it themselves.
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("GROUP SAVED SUCCESSFULLY");
                        cmbGROUP.Text = "";
                        BINDGROUP();
                        BINDDGVGROUP();
                        cmbGROUP.Focus();
                    }
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Removes the group of the clicked row when the click is in column 2. Header clicks come
        /// with a negative row or column index and are ignored. After the delete, both the dropdown
        /// and the grid are rebuilt, so the removed name can be added again.
        /// </summary>
        private void dgvGROUP_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (e.ColumnIndex == 2)
                {
                    // Cells[0] is the hidden GROUP ID; the row is deleted at once with no
                    // confirmation, as OTHERMASTER removes a type.
                    id = Convert.ToInt32(dgvGROUP.Rows[e.RowIndex].Cells[0].FormattedValue);
                    cmd = new SqlCommand("delete from PCSNP_GROUPMASTER where GroupId = @GroupId", con);
                    cmd.Parameters.AddWithValue("@GroupId", id);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    BINDGROUP();
                    BINDDGVGROUP();
                }
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Runs after each rebind, so no row stays highlighted when the grid is refilled.
        /// </summary>
        private void dgvGROUP_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvGROUP.ClearSelection();
        }

        /// <summary>
        /// Any keystroke in the combo hides the EMPTY or DUPLICATE hint left by btnOK_Click.
        /// </summary>
        private void cmbGROUP_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(cmbGROUP);
        }

        /// <summary>
        /// Closes only after the user confirms with OK; Cancel keeps the form open with nothing
        /// changed.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Same confirmation as btnCLOSE_Click, for the toolbar button.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Escape asks before closing, as the close buttons do. Enter is swallowed so the focused
        /// control does not act on it. Focus then moves to the next tab stop, wrapping from the
        /// last one back to the first.
        /// </summary>
        private void CREATEGROUP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dlgrslt = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (dlgrslt == DialogResult.OK)
                {
                    this.Close();
                }
                else if (dlgrslt == DialogResult.Cancel)
                {
                    return;
                }
            }
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
    }
}
