/*
 * Lists the rows of PCSNP_BILLFORMATCONFIG in a grid and lets formats be added, edited and
 * deleted. The field id ties the steps together: a click on a row loads it into the boxes and sets
 * id; OK checks the name against other rows of the same bill type, then inserts when id is 0 or
 * updates that row; and CLEAR sets id back to 0. After every save or delete the grid is rebuilt
 * from the table. Each database step opens and closes the shared connection itself.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Keeps the bill formats of PCSNP_BILLFORMATCONFIG that the outward and inward bills offer in
    /// their format combo (BINDBILLFORMAT: FormatType 'OUTWARD BILL' or 'INWARD BILL', FormatStatus
    /// 'Active', in FormatId order). The name is the stem of the report the bill prints on
    /// (outward &lt;name&gt;GROUP.rpt, inward &lt;name&gt;INGROUP.rpt). Formats are added and
    /// removed as OTHERMASTER keeps its lists; a click on a listed format takes it back into the
    /// boxes, and OK then saves it over the same row, so a format is made InActive.
    /// </summary>
    public partial class BILLFORMATCONFIG : Form
    {
        /// <summary>
        /// Shared by every command; each method closes it in its finally, so it is never left open
        /// between clicks.
        /// </summary>
        SqlConnection con;
        SqlDataAdapter da;
        /// <summary>
        /// Used only to test whether the duplicate query returns a row; closing the connection ends
        /// it.
        /// </summary>
        SqlDataReader readFORMAT;
        SqlCommand cmd;
        DataTable dtFORMAT;
        // the FormatId taken back from the list; 0 while a new format is typed
        int id;
        DataLAccess dlac = new DataLAccess();
        ToolTip toolTip = new ToolTip();

        public BILLFORMATCONFIG()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void BILLFORMATCONFIG_Load(object sender, EventArgs e)
        {
            try
            {
                // A new form starts on the first bill type and Active before the grid is filled.
                cmbFORMATTYPE.SelectedIndex = 0;
                cmbSTATUS.SelectedIndex = 0;
                BINDDGVFORMAT();
                txtFORMATNAME.Focus();
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void BINDDGVFORMAT()
        {
            try
            {
                // Unbound first so that when the table has no rows, for example after the last
                // format is deleted, the grid is left empty rather than showing old rows.
                dgvFORMAT.DataSource = null;
                string query = "select FormatId,FormatName,FormatType,FormatStatus from PCSNP_BILLFORMATCONFIG order by FormatId";
                da = new SqlDataAdapter(query, con);
                dtFORMAT = new DataTable();
                da.Fill(dtFORMAT);
                if (dtFORMAT.Rows.Count > 0)
                {
                    // Columns follow the designer order: the hidden FORMAT ID first, the REMOVE
                    // button at index 4.
                    dgvFORMAT.AutoGenerateColumns = false;
                    string[] names = { "FormatId", "FormatName", "FormatType", "FormatStatus" };
                    for (int i = 0; i < names.Length; i++)
                    {
                        // DataPropertyName binds each designer column to the table column of the
                        // same name, so with AutoGenerateColumns off no extra columns appear and
                        // cells can be read by index.
                        dgvFORMAT.Columns[i].Name = names[i];
                        dgvFORMAT.Columns[i].DataPropertyName = names[i];
                    }
                    dgvFORMAT.DataSource = dtFORMAT;
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void CLEAR()
        {
            // Reset to 0 so the next OK inserts rather than updates; the bill type is left as it
            // was.
            id = 0;
            txtFORMATNAME.Text = "";
            cmbSTATUS.SelectedIndex = 0;
            txtFORMATNAME.Focus();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // A name of only spaces counts as empty.
                if (String.IsNullOrEmpty(txtFORMATNAME.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("FORMAT NAME SHOULDN'T EMPTY", txtFORMATNAME);
                    txtFORMATNAME.Focus();
                }
                else
                {
                    con.Open();
                    // A name is kept once per bill type; the row taken back from the list is not
                    // its own duplicate.
                    string selquery = "select FormatId from PCSNP_BILLFORMATCONFIG where FormatName=@FormatName and FormatType=@FormatType and FormatId<>@FormatId";
                    cmd = new SqlCommand(selquery, con);
                    cmd.Parameters.AddWithValue("@FormatName", txtFORMATNAME.Text.Trim());
                    cmd.Parameters.AddWithValue("@FormatType", cmbFORMATTYPE.Text);
                    // With row 3 taken back and its name unchanged, row 3 is excluded and nothing
                    // is found, so it saves over itself; for a new format id is 0 and any row with
                    // that name and type blocks the save.
                    cmd.Parameters.AddWithValue("@FormatId", id);
                    readFORMAT = cmd.ExecuteReader();
                    // Only whether a row exists matters; the connection is closed before the save
                    // opens it again.
                    bool a = (readFORMAT != null && readFORMAT.HasRows) ? true : false;
                    con.Close();
                    if (a)
                    {
                        toolTip.ToolTipTitle = "DUPLICATE";
                        toolTip.Show("FORMAT NAME ALREADY EXIST", txtFORMATNAME);
                        txtFORMATNAME.Focus();
                    }
                    else
                    {
                        // Both statements get the same four parameters; the insert simply does not
                        // refer to @FormatId.
                        string query = id == 0
                            ? "insert into PCSNP_BILLFORMATCONFIG(FormatName,FormatType,FormatStatus)values(@FormatName,@FormatType,@FormatStatus)"
                            : "update PCSNP_BILLFORMATCONFIG set FormatName=@FormatName,FormatType=@FormatType,FormatStatus=@FormatStatus where FormatId=@FormatId";
                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@FormatName", txtFORMATNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@FormatType", cmbFORMATTYPE.Text);
                        cmd.Parameters.AddWithValue("@FormatStatus", cmbSTATUS.Text);
                        cmd.Parameters.AddWithValue("@FormatId", id);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show(id == 0 ? "BILL FORMAT SAVED SUCCESSFULLY" : "BILL FORMAT UPDATED SUCCESSFULLY");
                        // Clears before rebinding, so the saved row is no longer held for editing.
                        CLEAR();
                        BINDDGVFORMAT();
                    }
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void dgvFORMAT_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                // Reads FormatId from the hidden first column for whichever column was clicked.
                int rowid = Convert.ToInt32(dgvFORMAT.Rows[e.RowIndex].Cells[0].FormattedValue);
                // Index 4 is the REMOVE button column; a click in any other column loads the row
                // for editing instead.
                if (e.ColumnIndex == 4)
                {
                    // Deleted at once with no confirmation, as OTHERMASTER removes a type.
                    cmd = new SqlCommand("delete from PCSNP_BILLFORMATCONFIG where FormatId = @FormatId", con);
                    cmd.Parameters.AddWithValue("@FormatId", rowid);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // Clears the boxes even if another row was being edited, so id never points at
                    // a removed row.
                    CLEAR();
                    BINDDGVFORMAT();
                }
                else
                {
                    // From here OK updates this row instead of inserting a new one.
                    id = rowid;
                    txtFORMATNAME.Text = dgvFORMAT.Rows[e.RowIndex].Cells[1].FormattedValue.ToString();
                    cmbFORMATTYPE.Text = dgvFORMAT.Rows[e.RowIndex].Cells[2].FormattedValue.ToString();
                    cmbSTATUS.Text = dgvFORMAT.Rows[e.RowIndex].Cells[3].FormattedValue.ToString();
                    cmbSTATUS.Focus();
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

        private void dgvFORMAT_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Leaves no row highlighted after each rebind.
            dgvFORMAT.ClearSelection();
        }

        private void txtFORMATNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any typing in the name box hides a shown EMPTY or DUPLICATE warning.
            toolTip.Hide(txtFORMATNAME);
        }

        private void toolStripNew_Click(object sender, EventArgs e)
        {
            CLEAR();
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
        /// KeyPreview is set in the designer, so the form receives these keys before the focused
        /// control does.
        /// </summary>
        private void BILLFORMATCONFIG_KeyDown(object sender, KeyEventArgs e)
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
                // Enter moves focus to the next tab stop, wrapping after the last control, and the
                // key itself is dropped so the focused control never handles it.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
    }
}
