/*
 * Loads every unit code twice on start: once into cmbUOM as typing suggestions, and once with its
 * status into the grid. OK saves a trimmed, non-empty code that the table does not yet hold, then
 * reloads both lists. The grid's CHANGE button rewrites one row's Status and reloads only the
 * grid. Each handler opens and closes the shared connection con around its own command, and every
 * catch reports the error in a message box. Enter moves focus like Tab, and Escape asks before
 * closing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Keeps the units of PCSNP_UOM that the sale bill (SALEENTRYTWO) and the product master list
    /// where Status='Active'. A unit is added as OTHERMASTER keeps its type lists and is put out
    /// of (or back into) those lists by its CHANGE button, which turns Status between 'Active'
    /// and 'InActive'.
    /// </summary>
    public partial class UOMMASTER : Form
    {
        SqlConnection con;
        SqlDataAdapter da;
        SqlDataReader readUOM;
        SqlCommand cmd;
        DataSet dsUOM;
        DataTable dtUOM;
        String status;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// One tooltip is shared by the empty and duplicate warnings; typing in cmbUOM hides it.
        /// </summary>
        ToolTip toolTip = new ToolTip();

        public UOMMASTER()
        {
            dlac.CreateConnection();
            // Built from dlac's connection string, so this form opens and closes its own
            // connection.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void UOMMASTER_Load(object sender, EventArgs e)
        {
            try
            {
                // Both fetch through Fill, which opens and closes con on its own when it starts
                // closed.
                BINDUOM();
                BINDDGVUOM();
                cmbUOM.Focus();
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void BINDUOM()
        {
            try
            {
                // Unbinding first lets a refill after a save replace the list; on an empty table
                // the combo stays unbound and blank.
                cmbUOM.DataSource = null;
                cmbUOM.Text = "";
                string query = "select UOM_Code from PCSNP_UOM";
                da = new SqlDataAdapter(query, con);
                dsUOM = new DataSet();
                da.Fill(dsUOM, "PCSNP_UOM");
                if (dsUOM.Tables["PCSNP_UOM"].Rows.Count > 0)
                {
                    cmbUOM.DataSource = dsUOM.Tables["PCSNP_UOM"];
                    cmbUOM.DisplayMember = "UOM_Code";
                    cmbUOM.SelectedIndex = -1;
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void BINDDGVUOM()
        {
            try
            {
                // Cleared before the query, so a table that has become empty leaves an empty grid
                // instead of old rows.
                dgvUOM.DataSource = null;
                string query = "select UOM_Code,Status from PCSNP_UOM";
                da = new SqlDataAdapter(query, con);
                dtUOM = new DataTable();
                da.Fill(dtUOM);
                if (dtUOM.Rows.Count > 0)
                {
                    // Columns follow the designer order, the CHANGE button at index 2.
                    dgvUOM.AutoGenerateColumns = false;
                    // The names let cells be read by column name, and DataPropertyName ties each
                    // column to the query field of that name.
                    dgvUOM.Columns[0].Name = "UOM_Code";
                    dgvUOM.Columns[0].DataPropertyName = "UOM_Code";
                    dgvUOM.Columns[1].Name = "Status";
                    dgvUOM.Columns[1].DataPropertyName = "Status";
                    dgvUOM.DataSource = dtUOM;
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
                // Whitespace-only text counts as empty; the same trimmed text is used for the
                // check and the insert, so " KG " is stored as "KG".
                if (String.IsNullOrEmpty(cmbUOM.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("UOM SHOULDN'T EMPTY", cmbUOM);
                    cmbUOM.Focus();
                }
                else
                {
                    con.Open();
                    string selquery = "select UOM_Code from PCSNP_UOM where UOM_Code=@UOM_Code";
                    cmd = new SqlCommand(selquery, con);
                    cmd.Parameters.AddWithValue("@UOM_Code", cmbUOM.Text.Trim());
                    readUOM = cmd.ExecuteReader();
                    // HasRows is read before the Close, which also closes the reader.
                    bool a = (readUOM != null && readUOM.HasRows) ? true : false;
                    con.Close();
                    // A row with that code blocks the insert whatever its status, so an inactive
                    // unit comes back through CHANGE, not by adding it again.
                    if (a)
                    {
                        toolTip.ToolTipTitle = "DUPLICATE";
                        toolTip.Show("UOM ALREADY EXIST", cmbUOM);
                        cmbUOM.Focus();
                    }
                    else
                    {
                        string query = "insert into PCSNP_UOM(UOM_Code,Status)values(@UOM_Code,@Status)";
                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@UOM_Code", cmbUOM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Status", "Active");
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("UOM SAVED SUCCESSFULLY");
                        cmbUOM.Text = "";
                        // Both lists are reloaded so the new code shows in the suggestions and in
                        // the grid.
                        BINDUOM();
                        BINDDGVUOM();
                        cmbUOM.Focus();
                    }
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void dgvUOM_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks arrive with index -1 and are ignored.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                // Index 2 is the CHANGE button column; clicks on the code or status cells do
                // nothing.
                if (e.ColumnIndex == 2)
                {
                    // An active unit goes out of the sale and product lists, an inactive one comes
                    // back; the row itself stays, as products and bills keep its code as text.
                    status = dgvUOM.Rows[e.RowIndex].Cells[1].FormattedValue.ToString().Equals("Active") ? "InActive" : "Active";
                    // Traced toggle: a row showing "Active" gets "InActive", and any other text,
                    // "InActive" included, gets "Active". The row is matched by the code shown in
                    // cell 0.
                    cmd = new SqlCommand("update PCSNP_UOM set Status=@Status where UOM_Code = @UOM_Code", con);
                    cmd.Parameters.AddWithValue("@Status", status);
                    cmd.Parameters.AddWithValue("@UOM_Code", dgvUOM.Rows[e.RowIndex].Cells[0].FormattedValue.ToString());
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // Only the grid is reloaded; cmbUOM lists codes of every status, so it needs
                    // no change.
                    BINDDGVUOM();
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

        private void dgvUOM_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Runs after every rebind, so no row looks selected after load, save or CHANGE.
            dgvUOM.ClearSelection();
        }

        private void cmbUOM_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Hides the empty or duplicate warning as soon as the user types again.
            toolTip.Hide(cmbUOM);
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

        private void UOMMASTER_KeyDown(object sender, KeyEventArgs e)
        {
            // Reached before the focused control handles the key, because the form has KeyPreview
            // set.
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
                // Suppressing the key keeps the focused control from also handling Enter.
                e.SuppressKeyPress = true;
                // Moves forward through tab stops with wrapping: with this dialog's tab order,
                // Enter goes from cmbUOM to OK, then to CLOSE, then back to cmbUOM, since the grid
                // has TabStop off.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
    }
}
