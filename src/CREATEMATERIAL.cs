/*
 * Maintains two name lists, materials and locations, on the two tabs of a tab control. Each tab
 * has a text box, save, reset and close buttons, and a grid with a delete image column. Each tab
 * has its own pair of bind methods: one fills the text box's suggestion list and the other the
 * grid, and every save or delete reruns both so they match the table. One connection field serves
 * both tabs: the adapters open and close it during Fill, the save and delete code opens it by hand
 * around each command, and every database handler closes it again in finally. The form previews
 * keys, so Enter, Escape, F1 and F2 work from any control.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// The lists of materials and locations that the bilty, trip and bill screens take their input
    /// from, each added to and removed from on its own tab. Materials are product master rows of
    /// TYPE 'MATERIAL', looked up by name; locations are rows of PCSNP_LOCATION.
    /// </summary>
    public partial class CREATEMATERIAL : Form
    {
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// One command, adapter and reader per tab, all sharing the single connection con; each is
        /// overwritten by the next call on its tab.
        /// </summary>
        SqlConnection con; SqlCommand cmdMATERIAL; SqlCommand cmdLOCATION; SqlDataAdapter daMATERIAL; SqlDataAdapter daLOCATION; SqlDataReader readerMATERIAL; SqlDataReader readerLOCATION;
        /// <summary>
        /// Each bind method puts a new table in dtMATERIAL or dtLOCATION. The grid bind always runs
        /// second, so the field ends up holding the grid's table. The one tooltip serves both text
        /// boxes.
        /// </summary>
        DataTable dtMATERIAL; DataTable dtLOCATION; ToolTip tooltiptitle = new ToolTip();

        /// <summary>
        /// Builds the form's own connection from dlac.SqlCon's connection string once
        /// CreateConnection has run.
        /// </summary>
        public CREATEMATERIAL()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Only the material tab is filled on load; the location tab is filled when it is selected.
        /// </summary>
        private void CREATEMATERIAL_Load(object sender, EventArgs e)
        {
            try
            {
                MATERIALBIND();
                DGVMATERIALBIND();
                // Puts the caret in the material box when the form first shows.
                this.ActiveControl = txtMATERIAL;
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Loads the saved materials as typing suggestions.
        /// </summary>
        private void MATERIALBIND()
        {
            try
            {
                // A new collection on each call means a deleted material drops out of the
                // suggestions and a saved one appears.
                AutoCompleteStringCollection filter = new AutoCompleteStringCollection();
                string str = "select PRODUCTNAME from PCSNP_PRODUCTMASTER where TYPE=@TYPE";
                daMATERIAL = new SqlDataAdapter(str, con);
                daMATERIAL.SelectCommand.Parameters.AddWithValue("@TYPE", "MATERIAL");
                dtMATERIAL = new DataTable();
                daMATERIAL.Fill(dtMATERIAL);
                // Column 0 is PRODUCTNAME; rows are added in the order the query returns them, as
                // this query has no ORDER BY.
                for (int i = 0; i < dtMATERIAL.Rows.Count; i++)
                {
                    filter.Add(dtMATERIAL.Rows[i][0].ToString());
                }
                // Suggest shows matching names in a dropdown as the user types but does not fill
                // the box in.
                txtMATERIAL.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtMATERIAL.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtMATERIAL.AutoCompleteCustomSource = filter;
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Rebinds the material grid: the name at 0 and the unbound delete image at 1.
        /// </summary>
        private void DGVMATERIALBIND()
        {
            try
            {
                dgvMaterial.DataSource = null;
                string str = "select PRODUCTNAME from PCSNP_PRODUCTMASTER where TYPE=@TYPE order by PRODUCTNAME";
                daMATERIAL = new SqlDataAdapter(str, con);
                daMATERIAL.SelectCommand.Parameters.AddWithValue("@TYPE", "MATERIAL");
                dtMATERIAL = new DataTable();
                daMATERIAL.Fill(dtMATERIAL);
                // With no materials the grid stays unbound after the null above and shows no rows.
                if (dtMATERIAL.Rows.Count > 0)
                {
                    dgvMaterial.AutoGenerateColumns = false;
                    // Only column 0 is bound. Column 1 is the designer's image column, which has
                    // no data field and shows the delete image on every row.
                    dgvMaterial.Columns[0].Name = "PRODUCTNAME";
                    dgvMaterial.Columns[0].DataPropertyName = "PRODUCTNAME";
                    dgvMaterial.DataSource = dtMATERIAL;
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Loads every Location into txtLOCATION's suggestion list the same way MATERIALBIND does
        /// for materials, with a new collection each call so removed names disappear.
        /// </summary>
        private void LOCATIONBIND()
        {
            try
            {
                AutoCompleteStringCollection filter = new AutoCompleteStringCollection();
                string str = "select Location from PCSNP_LOCATION";
                daLOCATION = new SqlDataAdapter(str, con);
                dtLOCATION = new DataTable();
                daLOCATION.Fill(dtLOCATION);
                for (int i = 0; i < dtLOCATION.Rows.Count; i++)
                {
                    filter.Add(dtLOCATION.Rows[i][0].ToString());
                }
                txtLOCATION.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtLOCATION.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtLOCATION.AutoCompleteCustomSource = filter;
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Rebinds the location grid in name order, with Location in column 0 and the unbound
        /// delete image in column 1. With zero rows the grid is left unbound and empty.
        /// </summary>
        private void DGVLOCATIONBIND()
        {
            try
            {
                dgvLocation.DataSource = null;
                string str = "select Location from PCSNP_LOCATION order by Location";
                daLOCATION = new SqlDataAdapter(str, con);
                dtLOCATION = new DataTable();
                daLOCATION.Fill(dtLOCATION);
                if (dtLOCATION.Rows.Count > 0)
                {
                    dgvLocation.AutoGenerateColumns = false;
                    dgvLocation.Columns[0].Name = "Location";
                    dgvLocation.Columns[0].DataPropertyName = "Location";
                    dgvLocation.DataSource = dtLOCATION;
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Adds a material after two checks: the trimmed text must not be blank, and no product
        /// master row may have this name already (the readers look materials up by name).
        /// </summary>
        private void btnMATERIALSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                // The box is set to upper case and the text is trimmed, so ' steel ' typed in is
                // checked and saved as 'STEEL'.
                if (string.IsNullOrEmpty(txtMATERIAL.Text.Trim()))
                {
                    tooltiptitle.ToolTipTitle = "EMPTY";
                    tooltiptitle.Show("MATERIAL SHOULDN'T EMPTY", txtMATERIAL);
                    txtMATERIAL.Focus();
                }
                else
                {
                    // ExecuteReader needs an open connection, unlike the adapter Fill calls.
                    con.Open();
                    string strsearch = "select PRODUCTNAME from PCSNP_PRODUCTMASTER where PRODUCTNAME=@PRODUCTNAME";
                    cmdMATERIAL = new SqlCommand(strsearch, con);
                    cmdMATERIAL.Parameters.AddWithValue("@PRODUCTNAME", txtMATERIAL.Text.Trim());
                    readerMATERIAL = cmdMATERIAL.ExecuteReader();
                    // HasRows is taken before con.Close, which also closes the reader, so the
                    // answer is kept in rowexists.
                    bool rowexists = readerMATERIAL != null && readerMATERIAL.HasRows;
                    con.Close();
                    if (rowexists)
                    {
                        tooltiptitle.ToolTipTitle = "ALREADY EXIST";
                        tooltiptitle.Show("MATERIAL ALREADY EXIST", txtMATERIAL);
                        txtMATERIAL.Focus();
                    }
                    else
                    {
                        // The row is written with TYPE 'MATERIAL' so that MATERIALBIND,
                        // DGVMATERIALBIND and the delete handler, which all filter on that type,
                        // see it.
                        string strins = "insert into PCSNP_PRODUCTMASTER(PRODUCTNAME,TYPE)values(@PRODUCTNAME,@TYPE)";
                        cmdMATERIAL = new SqlCommand(strins, con);
                        cmdMATERIAL.Parameters.AddWithValue("@PRODUCTNAME", txtMATERIAL.Text.Trim());
                        cmdMATERIAL.Parameters.AddWithValue("@TYPE", "MATERIAL");
                        // Reopened only for the insert and closed before the rebinds, whose Fill
                        // calls then open and close it themselves.
                        con.Open();
                        cmdMATERIAL.ExecuteNonQuery();
                        con.Close();
                        // Clearing the box and rebuilding both lists leaves the new name in the
                        // grid and the suggestions, ready for the next entry.
                        txtMATERIAL.Text = "";
                        MATERIALBIND();
                        DGVMATERIALBIND();
                        this.ActiveControl = txtMATERIAL;
                    }
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Clears only the material box; the grid and suggestions are left as they are.
        /// </summary>
        private void btnMATERIALRESET_Click(object sender, EventArgs e)
        {
            txtMATERIAL.Text = "";
            this.ActiveControl = txtMATERIAL;
        }

        /// <summary>
        /// Closes the whole form, not just the tab, after OK in the confirmation.
        /// </summary>
        private void btnMATERIALCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Same flow as btnMATERIALSAVE_Click for locations.
        /// </summary>
        private void btnLOCATIONSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtLOCATION.Text.Trim()))
                {
                    tooltiptitle.ToolTipTitle = "EMPTY";
                    tooltiptitle.Show("LOCATION SHOULDN'T EMPTY", txtLOCATION);
                    txtLOCATION.Focus();
                }
                else
                {
                    con.Open();
                    string strsearch = "select Location from PCSNP_LOCATION where Location=@Location";
                    cmdLOCATION = new SqlCommand(strsearch, con);
                    cmdLOCATION.Parameters.AddWithValue("@Location", txtLOCATION.Text.Trim());
                    readerLOCATION = cmdLOCATION.ExecuteReader();
                    bool rowexists = readerLOCATION != null && readerLOCATION.HasRows;
                    con.Close();
                    if (rowexists)
                    {
                        tooltiptitle.ToolTipTitle = "ALREADY EXIST";
                        tooltiptitle.Show("LOCATION ALREADY EXIST", txtLOCATION);
                        txtLOCATION.Focus();
                    }
                    else
                    {
                        // Only the Location column is written, and the duplicate check above looks
                        // only at PCSNP_LOCATION.
                        string strins = "insert into PCSNP_LOCATION(Location)values(@Location)";
                        cmdLOCATION = new SqlCommand(strins, con);
                        cmdLOCATION.Parameters.AddWithValue("@Location", txtLOCATION.Text.Trim());
                        con.Open();
                        cmdLOCATION.ExecuteNonQuery();
                        con.Close();
                        txtLOCATION.Text = "";
                        LOCATIONBIND();
                        DGVLOCATIONBIND();
                        this.ActiveControl = txtLOCATION;
                    }
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Same as btnMATERIALRESET_Click, for the location box.
        /// </summary>
        private void btnLOCATIONRESET_Click(object sender, EventArgs e)
        {
            txtLOCATION.Text = "";
            this.ActiveControl = txtLOCATION;
        }

        private void btnLOCATIONCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Typing hides the "EMPTY" or "ALREADY EXIST" hint shown by the save handler.
        /// </summary>
        private void txtMATERIAL_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltiptitle.Hide(txtMATERIAL);
        }

        /// <summary>
        /// Hides the location tab's hint the same way txtMATERIAL_KeyPress does.
        /// </summary>
        private void txtLOCATION_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltiptitle.Hide(txtLOCATION);
        }

        /// <summary>
        /// Column 1 is the delete image: the material of that row is removed.
        /// </summary>
        private void dgvMaterial_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks report a negative index and are ignored.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (e.ColumnIndex == 1)
                {
                    // The row is matched by the name in column 0 together with TYPE 'MATERIAL'.
                    // Every material row with that name goes, while a product of another type with
                    // the same name stays. The delete runs at once with no confirmation, then both
                    // lists are rebuilt.
                    string strdel = "delete from PCSNP_PRODUCTMASTER where PRODUCTNAME=@PRODUCTNAME and TYPE=@TYPE";
                    cmdMATERIAL = new SqlCommand(strdel, con);
                    cmdMATERIAL.Parameters.AddWithValue("@PRODUCTNAME", dgvMaterial.Rows[e.RowIndex].Cells[0].FormattedValue.ToString());
                    cmdMATERIAL.Parameters.AddWithValue("@TYPE", "MATERIAL");
                    con.Open();
                    cmdMATERIAL.ExecuteNonQuery();
                    con.Close();
                    MATERIALBIND();
                    DGVMATERIALBIND();
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Clears the selection after each rebind, so no row looks selected when the grid is
        /// refilled.
        /// </summary>
        private void dgvMaterial_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvMaterial.ClearSelection();
        }

        /// <summary>
        /// When the delete image in column 1 is clicked, removes every PCSNP_LOCATION row whose
        /// Location equals the name in column 0 of that row. Header clicks have a negative index
        /// and are skipped. There is no confirmation, and both location lists are rebuilt
        /// afterwards.
        /// </summary>
        private void dgvLocation_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (e.ColumnIndex == 1)
                {
                    string strdel = "delete from PCSNP_LOCATION where Location=@Location";
                    cmdLOCATION = new SqlCommand(strdel, con);
                    cmdLOCATION.Parameters.AddWithValue("@Location", dgvLocation.Rows[e.RowIndex].Cells[0].FormattedValue.ToString());
                    con.Open();
                    cmdLOCATION.ExecuteNonQuery();
                    con.Close();
                    LOCATIONBIND();
                    DGVLOCATIONBIND();
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Same as dgvMaterial_DataBindingComplete, for the location grid.
        /// </summary>
        private void dgvLocation_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvLocation.ClearSelection();
        }

        /// <summary>
        /// Every tab switch reloads that tab from the database and clears its box.
        /// </summary>
        private void tcMATERIALLOCATION_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tcMATERIALLOCATION.SelectedTab == tbMaterial)
            {
                MATERIALBIND();
                DGVMATERIALBIND();
                txtMATERIAL.Text = "";
                this.ActiveControl = txtMATERIAL;
            }
            else
            {
                LOCATIONBIND();
                DGVLOCATIONBIND();
                txtLOCATION.Text = "";
                this.ActiveControl = txtLOCATION;
            }
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form whatever control has focus. Enter is
        /// swallowed and moves focus to the next tab stop, wrapping at the end. Escape asks before
        /// closing. F1 and F2 switch to the material and location tabs, which through
        /// SelectedIndexChanged reloads that tab and clears its box.
        /// </summary>
        private void CREATEMATERIAL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult msg = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (msg == DialogResult.OK)
                {
                    this.Close();
                }
                if (msg == DialogResult.Cancel)
                {
                    return;
                }
            }
            // Setting SelectedTab to the tab already shown leaves the index unchanged, so no
            // reload happens then.
            if (e.KeyCode == Keys.F1)
            {
                tcMATERIALLOCATION.SelectedTab = tbMaterial;
            }
            if (e.KeyCode == Keys.F2)
            {
                tcMATERIALLOCATION.SelectedTab = tbLocation;
            }
        }

        /// <summary>
        /// Toolbar close, with the same OK/Cancel confirmation as the tab close buttons.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }
    }
}
