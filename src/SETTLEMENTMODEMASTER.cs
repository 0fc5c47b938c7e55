/*
 * Keeps the settlement-mode table PCSNP_SETTLEMENTMASTER in step with a combo and a grid. Both are
 * refilled from the table on load and after every insert or delete, so they show the stored rows.
 * OK trims the typed mode, turns away an empty or already stored code, and inserts it with the
 * three check boxes as its flags. The REMOVE button column deletes a row by its code. All database
 * work shares the one connection con, which each step opens and closes itself; every handler
 * closes it again in finally so a failed step does not leave it open for the next.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Keeps the settlement modes of PCSNP_SETTLEMENTMASTER that every settlement-mode combo lists
    /// (SETTMODEBIND/BINDSETTMODE). ChequeInfo and BankInfo are kept as 'True'/'False', the text
    /// cmbSETTMODE_TextChanged compares to enable the cheque and bank boxes; LockInfo locks the
    /// amount of an older voucher on modify. A mode is added and removed as OTHERMASTER keeps its
    /// type lists.
    /// </summary>
    public partial class SETTLEMENTMODEMASTER : Form
    {
        /// <summary>
        /// The one connection every query and command below uses; it is created closed and is only
        /// open for the length of a single reader or command.
        /// </summary>
        SqlConnection con;
        SqlDataAdapter da;
        SqlDataReader readSETTMODE;
        SqlCommand cmd;
        DataSet dsSETTMODE;
        DataTable dtSETTMODE;
        /// <summary>
        /// Holds the code of the row most recently removed from the grid.
        /// </summary>
        String code;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// One tooltip serves both the empty and the duplicate warning; any key typed in the combo
        /// hides it again.
        /// </summary>
        ToolTip toolTip = new ToolTip();

        public SETTLEMENTMODEMASTER()
        {
            // CreateConnection must run first so SqlCon carries the connection string copied into
            // con.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void SETTLEMENTMODEMASTER_Load(object sender, EventArgs e)
        {
            try
            {
                // The combo is bound before the grid, and each bind closes con on its way out.
                BINDSETTMODE();
                BINDDGVSETTMODE();
                cmbSETTMODE.Focus();
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void BINDSETTMODE()
        {
            try
            {
                // Unbinding first lets Text be cleared. If the query then returns no rows,
                // DataSource stays null, so codes from an earlier bind are not left in the list.
                cmbSETTMODE.DataSource = null;
                cmbSETTMODE.Text = "";
                string query = "select Settlement_Code from PCSNP_SETTLEMENTMASTER";
                da = new SqlDataAdapter(query, con);
                dsSETTMODE = new DataSet();
                // Fill opens con itself when it is closed and closes it again afterwards, so no
                // Open call is needed here.
                da.Fill(dsSETTMODE, "PCSNP_SETTLEMENTMASTER");
                if (dsSETTMODE.Tables["PCSNP_SETTLEMENTMASTER"].Rows.Count > 0)
                {
                    cmbSETTMODE.DataSource = dsSETTMODE.Tables["PCSNP_SETTLEMENTMASTER"];
                    cmbSETTMODE.DisplayMember = "Settlement_Code";
                    // Without this the combo would show the first code after binding; -1 leaves it
                    // blank for a new entry.
                    cmbSETTMODE.SelectedIndex = -1;
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void BINDDGVSETTMODE()
        {
            try
            {
                // When the table has no rows DataSource stays null here, so after removing the
                // last mode the grid is empty rather than stale.
                dgvSETTMODE.DataSource = null;
                string query = "select Settlement_Code,ChequeInfo,BankInfo,LockInfo from PCSNP_SETTLEMENTMASTER";
                da = new SqlDataAdapter(query, con);
                dtSETTMODE = new DataTable();
                da.Fill(dtSETTMODE);
                if (dtSETTMODE.Rows.Count > 0)
                {
                    // Columns follow the designer order, the REMOVE button at index 4.
                    dgvSETTMODE.AutoGenerateColumns = false;
                    // Each designer column gets the name and field of the query column it shows;
                    // with AutoGenerateColumns off, the table's fields add no extra columns and
                    // the REMOVE column stays unbound.
                    dgvSETTMODE.Columns[0].Name = "Settlement_Code";
                    dgvSETTMODE.Columns[0].DataPropertyName = "Settlement_Code";
                    dgvSETTMODE.Columns[1].Name = "ChequeInfo";
                    dgvSETTMODE.Columns[1].DataPropertyName = "ChequeInfo";
                    dgvSETTMODE.Columns[2].Name = "BankInfo";
                    dgvSETTMODE.Columns[2].DataPropertyName = "BankInfo";
                    dgvSETTMODE.Columns[3].Name = "LockInfo";
                    dgvSETTMODE.Columns[3].DataPropertyName = "LockInfo";
                    dgvSETTMODE.DataSource = dtSETTMODE;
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
                // Spaces alone count as empty, since "   " trims to "".
                if (String.IsNullOrEmpty(cmbSETTMODE.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("SETTLEMENT MODE SHOULDN'T EMPTY", cmbSETTMODE);
                    cmbSETTMODE.Focus();
                }
                else
                {
                    // Unlike Fill, ExecuteReader needs the connection already open.
                    con.Open();
                    string selquery = "select Settlement_Code from PCSNP_SETTLEMENTMASTER where Settlement_Code=@Settlement_Code";
                    cmd = new SqlCommand(selquery, con);
                    // The trimmed text is both checked and stored, so " CASH " is tested and saved
                    // as "CASH".
                    cmd.Parameters.AddWithValue("@Settlement_Code", cmbSETTMODE.Text.Trim());
                    readSETTMODE = cmd.ExecuteReader();
                    // HasRows is read before the Close, which also closes the reader.
                    bool a = (readSETTMODE != null && readSETTMODE.HasRows) ? true : false;
                    con.Close();
                    if (a)
                    {
                        toolTip.ToolTipTitle = "DUPLICATE";
                        toolTip.Show("SETTLEMENT MODE ALREADY EXIST", cmbSETTMODE);
                        cmbSETTMODE.Focus();
                    }
                    else
                    {
                        // Checked.ToString() gives the 'True'/'False' the voucher screens compare.
                        string query = "insert into PCSNP_SETTLEMENTMASTER(Settlement_Code,ChequeInfo,BankInfo,LockInfo)values(@Settlement_Code,@ChequeInfo,@BankInfo,@LockInfo)";
                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Settlement_Code", cmbSETTMODE.Text.Trim());
                        cmd.Parameters.AddWithValue("@ChequeInfo", chkCHEQUEINFO.Checked.ToString());
                        cmd.Parameters.AddWithValue("@BankInfo", chkBANKINFO.Checked.ToString());
                        cmd.Parameters.AddWithValue("@LockInfo", chkLOCKINFO.Checked);
                        con.Open();
                        // The insert runs only after the reader's connection was closed above, so
                        // con is opened afresh for it.
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("SETTLEMENT MODE SAVED SUCCESSFULLY");
                        // The entry fields are reset before rebinding so the form is ready for the
                        // next mode.
                        cmbSETTMODE.Text = "";
                        chkCHEQUEINFO.Checked = false;
                        chkBANKINFO.Checked = false;
                        chkLOCKINFO.Checked = false;
                        // Rebinding makes the new mode appear at once in both the combo and the
                        // grid.
                        BINDSETTMODE();
                        BINDDGVSETTMODE();
                        cmbSETTMODE.Focus();
                    }
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void dgvSETTMODE_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicks on the column header row or the row header arrive with an index of -1 and
                // are ignored.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                // Index 4 is the REMOVE button column; clicks in the four read-only text columns
                // do nothing.
                if (e.ColumnIndex == 4)
                {
                    // The code is read from the first column's shown text, and the delete removes
                    // every row holding that code.
                    code = dgvSETTMODE.Rows[e.RowIndex].Cells[0].FormattedValue.ToString();
                    cmd = new SqlCommand("delete from PCSNP_SETTLEMENTMASTER where Settlement_Code = @Settlement_Code", con);
                    cmd.Parameters.AddWithValue("@Settlement_Code", code);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // Rebinding after the delete drops the mode from the combo and the grid; when
                    // it was the last one, both end up empty.
                    BINDSETTMODE();
                    BINDDGVSETTMODE();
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

        private void dgvSETTMODE_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Runs after every bind, so no row shows as selected when the grid is refilled.
            dgvSETTMODE.ClearSelection();
        }

        private void cmbSETTMODE_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(cmbSETTMODE);
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            // The close button, the tool-strip close button and Escape all ask the same OK/Cancel
            // question before closing.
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

        private void SETTLEMENTMODEMASTER_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so these keys reach this handler before the focused
            // control handles them.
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
                // Suppressing the key keeps Enter from reaching the control; SelectNextControl
                // then moves forward to the next tab-stop control, entering containers and
                // wrapping to the first control after the last.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
    }
}
