/*
 * Maintains the list of work names in TELRONO_WORKMASTER. The combo box takes a new name, and the
 * grid shows every row with a remove button. Both are reloaded from the table after each insert or
 * delete, so neither keeps showing rows that have changed. Each handler opens the shared
 * connection only around its own command and closes it in a finally block, so no step leaves it
 * open for the next. Saving first checks for an exact match of the trimmed name, then inserts;
 * removing deletes by the id held in the grid's hidden first column.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Keeps the work names of TELRONO_WORKMASTER that the sale entry (SALEENTRYONE) lists as the
    /// remark of a line (WorkStatus='Active'). A name is added (as 'Active') and removed as
    /// OTHERMASTER keeps its type lists.
    /// </summary>
    public partial class NAMEOFWORKMASTER : Form
    {
        /// <summary>
        /// One connection is shared by every query on the form. The adapters open and close it
        /// themselves, while the handlers that run commands open it just before and close it right
        /// after.
        /// </summary>
        SqlConnection con;
        SqlDataAdapter da;
        SqlDataReader readWORK;
        SqlCommand cmd;
        DataSet dsWORK;
        DataTable dtWORK;
        /// <summary>
        /// Holds the WorkId of the last row removed from the grid.
        /// </summary>
        int id;
        DataLAccess dlac = new DataLAccess();
        ToolTip toolTip = new ToolTip();

        public NAMEOFWORKMASTER()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void NAMEOFWORKMASTER_Load(object sender, EventArgs e)
        {
            try
            {
                // The combo is filled before the grid. Each bind catches and shows its own errors,
                // so a failed load still reaches the focus call.
                BINDWORK();
                BINDDGVWORK();
                cmbWORK.Focus();
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void BINDWORK()
        {
            try
            {
                // Clearing DataSource first drops the old list, so the rebind after a save or
                // delete starts fresh. If the table is empty, the combo stays unbound and blank.
                cmbWORK.DataSource = null;
                cmbWORK.Text = "";
                string query = "select WorkName from TELRONO_WORKMASTER order by WorkId";
                da = new SqlDataAdapter(query, con);
                dsWORK = new DataSet();
                da.Fill(dsWORK, "TELRONO_WORKMASTER");
                if (dsWORK.Tables["TELRONO_WORKMASTER"].Rows.Count > 0)
                {
                    cmbWORK.DataSource = dsWORK.Tables["TELRONO_WORKMASTER"];
                    cmbWORK.DisplayMember = "WorkName";
                    // No name is preselected, so the box opens empty for typing a new name.
                    cmbWORK.SelectedIndex = -1;
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void BINDDGVWORK()
        {
            try
            {
                dgvWORK.DataSource = null;
                string query = "select WorkId,WorkName from TELRONO_WORKMASTER order by WorkId";
                da = new SqlDataAdapter(query, con);
                dtWORK = new DataTable();
                da.Fill(dtWORK);
                // With no rows the grid keeps DataSource null, so deleting the last name leaves it
                // empty instead of showing old rows.
                if (dtWORK.Rows.Count > 0)
                {
                    // Columns follow the designer order: the hidden WORK ID first, the REMOVE
                    // button at index 2.
                    dgvWORK.AutoGenerateColumns = false;
                    dgvWORK.Columns[0].Name = "WorkId";
                    dgvWORK.Columns[0].DataPropertyName = "WorkId";
                    dgvWORK.Columns[1].Name = "WorkName";
                    dgvWORK.Columns[1].DataPropertyName = "WorkName";
                    // Binding last raises DataBindingComplete, which clears the selection.
                    dgvWORK.DataSource = dtWORK;
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Trim means a name of only spaces counts as empty. The same trimmed text is used
                // for the duplicate check and the insert, so ' Loading ' and 'Loading' count as
                // one name.
                if (String.IsNullOrEmpty(cmbWORK.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("WORK NAME SHOULDN'T EMPTY", cmbWORK);
                    cmbWORK.Focus();
                }
                else
                {
                    con.Open();
                    string selquery = "select WorkName from TELRONO_WORKMASTER where WorkName=@WorkName";
                    cmd = new SqlCommand(selquery, con);
                    cmd.Parameters.AddWithValue("@WorkName", cmbWORK.Text.Trim());
                    readWORK = cmd.ExecuteReader();
                    // HasRows is read before the Close, which also closes the reader.
                    bool a = (readWORK != null && readWORK.HasRows) ? true : false;
                    con.Close();
                    // A match leaves the table untouched and only shows the tooltip, which the
                    // next key press in the box hides.
                    if (a)
                    {
                        toolTip.ToolTipTitle = "DUPLICATE";
                        toolTip.Show("WORK NAME ALREADY EXIST", cmbWORK);
                        cmbWORK.Focus();
                    }
                    else
                    {
                        string query = "insert into TELRONO_WORKMASTER(WorkName,WorkStatus)values(@WorkName,@WorkStatus)";
                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@WorkName", cmbWORK.Text.Trim());
                        cmd.Parameters.AddWithValue("@WorkStatus", "Active");
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("WORK NAME SAVED SUCCESSFULLY");
                        // The box is cleared before rebinding; BINDWORK clears it again as well.
                        cmbWORK.Text = "";
                        BINDWORK();
                        BINDDGVWORK();
                        cmbWORK.Focus();
                    }
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void dgvWORK_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicks on the header row or header column give a negative index and are ignored.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (e.ColumnIndex == 2)
                {
                    // Cells[0] is the hidden WORK ID; the row is deleted at once with no
                    // confirmation, as OTHERMASTER removes a type.
                    id = Convert.ToInt32(dgvWORK.Rows[e.RowIndex].Cells[0].FormattedValue);
                    cmd = new SqlCommand("delete from TELRONO_WORKMASTER where WorkId = @WorkId", con);
                    cmd.Parameters.AddWithValue("@WorkId", id);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // Both lists are reloaded, so the removed name leaves the combo as well as the
                    // grid.
                    BINDWORK();
                    BINDDGVWORK();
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

        private void dgvWORK_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Runs after every bind, so no row appears picked when the grid is first shown or
            // reloaded.
            dgvWORK.ClearSelection();
        }

        private void cmbWORK_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Hides the EMPTY or DUPLICATE tooltip as soon as the user types again.
            toolTip.Hide(cmbWORK);
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            // Both close buttons and Escape ask the same question; only OK closes the form, and
            // Cancel leaves it open.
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

        private void NAMEOFWORKMASTER_KeyDown(object sender, KeyEventArgs e)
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
                // Enter moves focus to the next control in tab order, entering nested containers
                // and wrapping at the end. SuppressKeyPress keeps the Enter from also reaching the
                // focused control as a key press.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
    }
}
