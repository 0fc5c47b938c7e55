/*
 * A Windows Forms screen that adds, edits and deletes rows of PCSNP_PRODUCTMASTER and lists every
 * row whose TYPE is not MATERIAL. On load it reads the session and organization from the owning
 * LOGIN form, then fills the type, unit and tax combos and the product grid. The New and Modify
 * radio buttons decide whether Save inserts or updates. In Modify mode every change of the product
 * id box reloads the fields from the database. All queries share the single connection con and the
 * fields cmd and da, and each step opens and closes con around its own call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Form for adding, editing and removing the products of PCSNP_PRODUCTMASTER that the sale,
    /// purchase, credit and debit note screens look up by name: rates, purchase and sale tax
    /// structure, unit, opening stock (the start of QOH) and the default product.
    /// </summary>
    public partial class PARTICULARMASTER : Form
    {
        /// <summary>
        /// Shared by every query. PRODUCTPARAMETERS adds its values to whatever command is here, so
        /// the insert or update must be assigned to cmd just before that call. PRODUCTEXIST also
        /// replaces cmd.
        /// </summary>
        SqlCommand cmd;
        SqlDataAdapter da;
        SqlDataReader reader;
        /// <summary>
        /// One DataSet per lookup. dsTAX's table is bound straight to cmbPURTAX, and cmbTAX gets a
        /// copy of it.
        /// </summary>
        DataSet dsTYPE, dsUOM, dsTAX, dsPRODINFO;
        DataTable dt;
        /// <summary>
        /// This empty connection is replaced in the constructor. The form never keeps it open
        /// between calls.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// passuid, mname, organization and session go into every operational log entry. productid
        /// holds the id of the row being deleted.
        /// </summary>
        private string passuid, pwd, gettype, mname = "", productid = "", session = "", organization = "";
        ToolTip tooltip = new ToolTip();

        public PARTICULARMASTER()
        {
            // Builds a separate SqlConnection from the connection string of DataLAccess, so that
            // opening and closing con here does not touch DataLAccess's own connection.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// passuid is written into every operational log entry, so this must be called before a
        /// save or delete is logged.
        /// </summary>
        public void DATA(string uid, string pwd, string type)
        {
            this.passuid = uid;
            this.pwd = pwd;
            this.gettype = type;
        }

        private void PARTICULARMASTER_Load(object sender, EventArgs e)
        {
            try
            {
                // Owner must be a LOGIN. With no owner, reading label13 throws; the catch shows
                // the message and every bind below is skipped, leaving the combos and grid empty.
                LOGIN main = (LOGIN)this.Owner;
                session = main.label13.Text;
                // Takes the text after the first "->" in the owner's caption, so "MAIN->ORG1"
                // gives "ORG1". With no "->", IndexOf returns -1, and the start index 1 drops only
                // the first character.
                organization = main.Text.Substring(main.Text.IndexOf("->") + 2);
                mname = Environment.MachineName;
                this.Text = "PRODUCT MASTER->" + organization;

                // Each bind catches its own errors and closes con, so one failing lookup still
                // lets the later ones fill.
                BINDTYPE();
                BINDUOM();
                BINDTAX();
                DGVPRODUCTBIND();
                txtPRODUCTID.Focus();
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { con.Close(); }
        }

        /// <summary>
        /// The product types kept by OTHERMASTER.
        /// </summary>
        private void BINDTYPE()
        {
            try
            {
                cmbTYPE.DataSource = null;
                cmbTYPE.Text = "";
                string strglg = "select TYPENAME from PCSNP_TYPEID where TYPE=@TYPE order by TYPEID";
                da = new SqlDataAdapter(strglg, con);
                da.SelectCommand.Parameters.AddWithValue("@TYPE", "PRODUCT");
                dsTYPE = new DataSet();
                da.Fill(dsTYPE, "PCSNP_TYPEID");
                // When there are no PRODUCT types, the combo stays empty and Save always stops at
                // the empty type check.
                if (dsTYPE.Tables["PCSNP_TYPEID"].Rows.Count > 0)
                {
                    cmbTYPE.DataSource = dsTYPE.Tables["PCSNP_TYPEID"];
                    cmbTYPE.DisplayMember = "TYPENAME";
                    // No type is preselected, so the user must pick one. Typing is swallowed, so
                    // only a list choice passes Save's type check.
                    cmbTYPE.SelectedIndex = -1;
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void BINDUOM()
        {
            try
            {
                cmbUOM.DataSource = null;
                string str = "select UOM_Code from PCSNP_UOM where Status=@Status";
                da = new SqlDataAdapter(str, con);
                // Status must match "Active" exactly. Tax structures use their own status text,
                // "A-Active".
                da.SelectCommand.Parameters.AddWithValue("@Status", "Active");
                dsUOM = new DataSet();
                da.Fill(dsUOM, "PCSNP_UOM");
                if (dsUOM.Tables["PCSNP_UOM"].Rows.Count > 0)
                {
                    cmbUOM.DataSource = dsUOM.Tables["PCSNP_UOM"];
                    cmbUOM.DisplayMember = "UOM_Code";
                    // The first active unit is preselected, unlike the type.
                    cmbUOM.SelectedIndex = 0;
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// The active tax structures a document's tax list can hold, for either state type: the
        /// documents put the product's code into their own tax box. Each combo gets its own copy
        /// of the list, so choosing in one does not move the other.
        /// </summary>
        private void BINDTAX()
        {
            try
            {
                // Only structures whose STType is one of the three values bound below are listed,
                // in code order. The first one is preselected in both combos.
                string s = "select Tax_Structure_Code from PCSNP_TAXSTRUCTURE where Status=@Status and (STType=@STType1 or STType=@STType2 or STType=@STType3) order by Tax_Structure_Code";
                da = new SqlDataAdapter(s, con);
                da.SelectCommand.Parameters.AddWithValue("@Status", "A-Active");
                da.SelectCommand.Parameters.AddWithValue("@STType1", "INTRA");
                da.SelectCommand.Parameters.AddWithValue("@STType2", "INTER");
                da.SelectCommand.Parameters.AddWithValue("@STType3", "NE");
                dsTAX = new DataSet();
                da.Fill(dsTAX, "PCSNP_TAXSTRUCTURE");
                if (dsTAX.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                {
                    cmbPURTAX.DataSource = dsTAX.Tables["PCSNP_TAXSTRUCTURE"];
                    cmbPURTAX.DisplayMember = "Tax_Structure_Code";
                    cmbPURTAX.SelectedIndex = 0;
                    cmbTAX.DataSource = dsTAX.Tables["PCSNP_TAXSTRUCTURE"].Copy();
                    cmbTAX.DisplayMember = "Tax_Structure_Code";
                    cmbTAX.SelectedIndex = 0;
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Lists the products; the materials of CREATEMATERIAL (TYPE 'MATERIAL', no id) are kept
        /// there.
        /// </summary>
        private void DGVPRODUCTBIND()
        {
            try
            {
                // Unbinding first means an empty result leaves an empty grid. The search handler,
                // by contrast, keeps the old rows.
                dgvPRODUCT.DataSource = null;
                // Only these columns are listed. MRP, purchase rate, purchase tax, discount and
                // opening stock are read only when a product is loaded.
                string strm = "select PRODUCTID,PRODUCTNAME,SHORTNAME,TYPE,HSN,UOM,SALERATE,TAX,QOH from PCSNP_PRODUCTMASTER where TYPE<>@TYPE Order by PRODUCTNAME";
                da = new SqlDataAdapter(strm, con);
                da.SelectCommand.Parameters.AddWithValue("@TYPE", "MATERIAL");
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // Columns are mapped and auto-generation is turned off before binding.
                    // Otherwise the grid would add its own columns for the table.
                    DGVPRODUCTCOLUMNS();
                    dgvPRODUCT.DataSource = dt;
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Columns are matched by index to the designer order: the id at 0 (a click loads the
        /// product) and the unbound DELETE button at 9.
        /// </summary>
        private void DGVPRODUCTCOLUMNS()
        {
            dgvPRODUCT.AutoGenerateColumns = false;
            dgvPRODUCT.Columns[0].Name = "PRODUCTID"; dgvPRODUCT.Columns[0].DataPropertyName = "PRODUCTID";
            dgvPRODUCT.Columns[1].Name = "PRODUCTNAME"; dgvPRODUCT.Columns[1].DataPropertyName = "PRODUCTNAME";
            dgvPRODUCT.Columns[2].Name = "SHORTNAME"; dgvPRODUCT.Columns[2].DataPropertyName = "SHORTNAME";
            dgvPRODUCT.Columns[3].Name = "TYPE"; dgvPRODUCT.Columns[3].DataPropertyName = "TYPE";
            dgvPRODUCT.Columns[4].Name = "HSN"; dgvPRODUCT.Columns[4].DataPropertyName = "HSN";
            dgvPRODUCT.Columns[5].Name = "UOM"; dgvPRODUCT.Columns[5].DataPropertyName = "UOM";
            dgvPRODUCT.Columns[6].Name = "SALERATE"; dgvPRODUCT.Columns[6].DataPropertyName = "SALERATE";
            dgvPRODUCT.Columns[7].Name = "TAX"; dgvPRODUCT.Columns[7].DataPropertyName = "TAX";
            dgvPRODUCT.Columns[8].Name = "QOH"; dgvPRODUCT.Columns[8].DataPropertyName = "QOH";
        }

        /// <summary>
        /// Validates, then writes the row. On Modify it also recalculates the stock, then logs,
        /// rebinds the list and resets the fields.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks run in order; only the first failure shows its tooltip and takes focus.
                if (string.IsNullOrEmpty(txtPRODUCTID.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY"; tooltip.Show("PRODUCT ID SHOULDN'T EMPTY", txtPRODUCTID); txtPRODUCTID.Focus();
                }
                else if (string.IsNullOrEmpty(txtPRODUCTNAME.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY"; tooltip.Show("PRODUCT NAME SHOULDN'T EMPTY", txtPRODUCTNAME); txtPRODUCTNAME.Focus();
                }
                else if (string.IsNullOrEmpty(cmbTYPE.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY"; tooltip.Show("PRODUCT TYPE SHOULDN'T EMPTY", cmbTYPE); cmbTYPE.Focus();
                }
                else if (rbtnNEW.Checked && PRODUCTEXIST("select PRODUCTID from PCSNP_PRODUCTMASTER where PRODUCTID=@PRODUCTID"))
                {
                    tooltip.ToolTipTitle = "ALREADY EXIST"; tooltip.Show("PRODUCT ID ALREADY EXIST", txtPRODUCTID); txtPRODUCTID.Focus();
                }
                // The readers look products up by name, so no other row may carry it.
                else if (PRODUCTEXIST("select PRODUCTNAME from PCSNP_PRODUCTMASTER where PRODUCTNAME=@PRODUCTNAME and ISNULL(PRODUCTID,'')<>@PRODUCTID"))
                {
                    // Reached when a row with a different id already has this name. Modifying P1
                    // while keeping its own name passes, because the ISNULL test skips P1. A new
                    // P2 with P1's name is rejected.
                    tooltip.ToolTipTitle = "ALREADY EXIST"; tooltip.Show("PRODUCT NAME ALREADY EXIST", txtPRODUCTNAME); txtPRODUCTNAME.Focus();
                }
                else
                {
                    // Only one product is the default that the credit note takes first.
                    if (chkPRODEF.Checked)
                    {
                        // Clears the flag on every other row; ISNULL lets rows without an id
                        // compare as '' and be cleared too. This runs as its own statement before
                        // the write, so it has already taken effect if the write then fails.
                        cmd = new SqlCommand("update PCSNP_PRODUCTMASTER set PRODEF=0 where ISNULL(PRODUCTID,'')<>@PRODUCTID", con);
                        cmd.Parameters.AddWithValue("@PRODUCTID", txtPRODUCTID.Text.Trim());
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                    if (rbtnMODIFY.Checked)
                    {
                        // QOH is not set here. The stored procedure below recalculates it.
                        string strupd = "update PCSNP_PRODUCTMASTER set PRODUCTNAME=@PRODUCTNAME,SHORTNAME=@SHORTNAME,TYPE=@TYPE,HSN=@HSN,UOM=@UOM,MRP=@MRP," +
                            "PURRATE=@PURRATE,SALERATE=@SALERATE,PURTAX=@PURTAX,TAX=@TAX,DISCPER=@DISCPER,OPNBAL=@OPNBAL,PRODEF=@PRODEF where PRODUCTID=@PRODUCTID";
                        cmd = new SqlCommand(strupd, con);
                        PRODUCTPARAMETERS();
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // The stock on hand is worked out again from the new opening stock and the
                        // live documents of the product.
                        cmd = new SqlCommand("SP_MANAGEPRQOH", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "1");
                        cmd.Parameters.AddWithValue("@PARTICULARNAME", txtPRODUCTNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@imqoh", "0");
                        cmd.Parameters.AddWithValue("@PARTICULARTYPE", "");
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // The log entry is written only after both statements succeed. Any
                        // exception skips it and the success message.
                        CAPTUREOPERATIONALLOG("MODIFY", txtPRODUCTID.Text.Trim());
                        MessageBox.Show("PRODUCT RECORD UPDATED SUCCESSFULLY");
                    }
                    else
                    {
                        // The stock on hand starts from the opening stock.
                        string strins = "insert into PCSNP_PRODUCTMASTER(PRODUCTID,PRODUCTNAME,SHORTNAME,TYPE,HSN,UOM,MRP,PURRATE,SALERATE,PURTAX,TAX,DISCPER,OPNBAL,QOH,PRODEF)" +
                            "values(@PRODUCTID,@PRODUCTNAME,@SHORTNAME,@TYPE,@HSN,@UOM,@MRP,@PURRATE,@SALERATE,@PURTAX,@TAX,@DISCPER,@OPNBAL,@OPNBAL,@PRODEF)";
                        // OPNBAL is bound to both OPNBAL and QOH, so an opening stock of 25 gives
                        // a starting QOH of 25.
                        cmd = new SqlCommand(strins, con);
                        PRODUCTPARAMETERS();
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        CAPTUREOPERATIONALLOG("ADD", txtPRODUCTID.Text.Trim());
                        MessageBox.Show("PRODUCT RECORD SAVED SUCCESSFULLY");
                    }
                    // The grid is rebound before the reset. In Modify mode, clearing the id inside
                    // GETRESET fires TextChanged, which queries an empty id and leaves the form
                    // blank.
                    DGVPRODUCTBIND();
                    GETRESET();
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Adds the product's values to cmd, which must already hold the insert or update. An empty
        /// amount is sent as 0.
        /// </summary>
        private void PRODUCTPARAMETERS()
        {
            // Every value is trimmed. The rates, discount and opening stock go through
            // Convert.ToDecimal. A box holding only "." passes the key filter but throws here;
            // Save's handler shows the error, and by then any default clearing has already run.
            cmd.Parameters.AddWithValue("@PRODUCTID", txtPRODUCTID.Text.Trim());
            cmd.Parameters.AddWithValue("@PRODUCTNAME", txtPRODUCTNAME.Text.Trim());
            cmd.Parameters.AddWithValue("@SHORTNAME", txtSHORTNAME.Text.Trim());
            cmd.Parameters.AddWithValue("@TYPE", cmbTYPE.Text.Trim());
            cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
            cmd.Parameters.AddWithValue("@UOM", cmbUOM.Text.Trim());
            // MRP is sent as its trimmed text, not as a decimal, with "0" when blank. The server
            // converts it.
            cmd.Parameters.AddWithValue("@MRP", (txtMRP.Text.Trim().Length > 0 ? txtMRP.Text.Trim() : "0"));
            cmd.Parameters.AddWithValue("@PURRATE", !string.IsNullOrEmpty(txtPURRATE.Text.Trim()) ? Convert.ToDecimal(txtPURRATE.Text.Trim()) : (decimal)0.00);
            cmd.Parameters.AddWithValue("@SALERATE", !string.IsNullOrEmpty(txtSALERATE.Text.Trim()) ? Convert.ToDecimal(txtSALERATE.Text.Trim()) : (decimal)0.00);
            cmd.Parameters.AddWithValue("@PURTAX", cmbPURTAX.Text.Trim());
            cmd.Parameters.AddWithValue("@TAX", cmbTAX.Text.Trim());
            cmd.Parameters.AddWithValue("@DISCPER", !string.IsNullOrEmpty(txtDISCPER.Text.Trim()) ? Convert.ToDecimal(txtDISCPER.Text.Trim()) : (decimal)0.00);
            cmd.Parameters.AddWithValue("@OPNBAL", !string.IsNullOrEmpty(txtOPNBAL.Text.Trim()) ? Convert.ToDecimal(txtOPNBAL.Text.Trim()) : (decimal)0.00);
            // Stored as 1 or 0. The loader checks for the text "1".
            cmd.Parameters.AddWithValue("@PRODEF", chkPRODEF.Checked ? 1 : 0);
        }

        /// <summary>
        /// True when the query, given the typed id and name, finds a row.
        /// </summary>
        private bool PRODUCTEXIST(string strsearch)
        {
            // Opens con itself, so it must not be called while con is already open. The finally
            // block closes con after the return value is taken, which also ends the reader.
            try
            {
                con.Open();
                cmd = new SqlCommand(strsearch, con);
                // Both parameters are always added; each query uses only the ones it names.
                cmd.Parameters.AddWithValue("@PRODUCTID", txtPRODUCTID.Text.Trim());
                cmd.Parameters.AddWithValue("@PRODUCTNAME", txtPRODUCTNAME.Text.Trim());
                reader = cmd.ExecuteReader();
                return reader != null && reader.HasRows;
            }
            finally { con.Close(); }
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void PARTICULARMASTER_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the next control in tab order, wrapping at the end. Suppressing
            // the key stops it reaching the focused control.
            if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; this.SelectNextControl(this.ActiveControl, true, true, true, true); }
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dr = (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information));
                if (dr == DialogResult.OK) { this.Close(); }
                if (dr == DialogResult.Cancel) { return; }
            }
            // F5 clears the fields, keeping the current mode. F6 jumps to the search box.
            if (e.KeyCode == Keys.F5) { GETRESET(); }
            if (e.KeyCode == Keys.F6) { txtSEARCH.Focus(); }
        }

        private void toolStripNew_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void btnRESET_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        /// <summary>
        /// Type, unit and taxes keep their last values.
        /// </summary>
        private void GETRESET()
        {
            // Only the id tooltip is hidden. The name and type tooltips close when their own box
            // takes a key.
            tooltip.Hide(txtPRODUCTID);
            // In Modify mode, clearing the id fires txtPRODUCTID_TextChanged, which blanks the
            // fields again after an empty query.
            txtPRODUCTID.Text = ""; txtPRODUCTNAME.Text = ""; txtSHORTNAME.Text = ""; txtHSN.Text = "";
            txtMRP.Text = ""; txtPURRATE.Text = ""; txtSALERATE.Text = ""; txtDISCPER.Text = ""; txtOPNBAL.Text = "";
            chkPRODEF.Checked = false;
            txtPRODUCTID.Focus();
        }

        private void dgvPRODUCT_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Clears the selection after every rebind, so no row looks chosen after a reload or
            // search.
            dgvPRODUCT.ClearSelection();
        }

        private void dgvPRODUCT_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks come in with index -1 and are ignored.
                if (e.RowIndex < 0 || e.ColumnIndex < 0) { return; }

                if (e.ColumnIndex == 0)
                {
                    // Modify mode first, so that setting the id loads the product.
                    rbtnMODIFY.Checked = true;
                    // Clearing first forces TextChanged. Assigning the same id that is already in
                    // the box would raise no event, and the product would not reload.
                    txtPRODUCTID.Text = ""; txtPRODUCTID.Text = dgvPRODUCT.Rows[e.RowIndex].Cells[0].FormattedValue.ToString();
                }
                // Column 9 is the DELETE button: the product row is removed; the documents keep
                // the name they copied.
                if (e.ColumnIndex == 9)
                {
                    // The id is read from the clicked row's column 0, whatever the current sort or
                    // filter.
                    productid = dgvPRODUCT.Rows[e.RowIndex].Cells[0].FormattedValue.ToString();
                    string strdel = "delete from PCSNP_PRODUCTMASTER where PRODUCTID=@PRODUCTID";
                    cmd = new SqlCommand(strdel, con);
                    cmd.Parameters.AddWithValue("@PRODUCTID", productid);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // Logged with the deleted id. The grid is then reloaded from the database, so
                    // the row disappears and any search filter is dropped.
                    CAPTUREOPERATIONALLOG("DELETE", productid);
                    DGVPRODUCTBIND();
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void txtSEARCH_Enter(object sender, EventArgs e)
        {
            // Removes the placeholder text so the user types into an empty box.
            txtSEARCH.Clear();
        }

        private void txtSEARCH_Leave(object sender, EventArgs e)
        {
            // Leaving the box always restores the full list and puts the placeholder back,
            // whatever was searched.
            txtSEARCH.Text = ""; DGVPRODUCTBIND(); txtSEARCH.Text = "TYPE HERE TO SEARCH....";
        }

        private void txtSEARCH_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // The term is matched as a substring of id, name, short name or type. An empty
                // term matches every row through the @SearchTerm = '' clause. "SO" finds "SOAP".
                // Any % or _ typed in the term acts as a wildcard.
                string strs = "select PRODUCTID,PRODUCTNAME,SHORTNAME,TYPE,HSN,UOM,SALERATE,TAX,QOH from PCSNP_PRODUCTMASTER where (PRODUCTID like '%' + @SearchTerm + '%' or PRODUCTNAME like '%' + @SearchTerm + '%' or SHORTNAME like '%' + @SearchTerm + '%' or TYPE like '%' + @SearchTerm + '%' or @SearchTerm = '') and TYPE<>@TYPE Order by PRODUCTNAME";
                da = new SqlDataAdapter(strs, con);
                da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtSEARCH.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TYPE", "MATERIAL");
                dt = new DataTable();
                da.Fill(dt);
                // When nothing matches, the grid keeps the rows it showed before.
                if (dt.Rows.Count > 0)
                {
                    DGVPRODUCTCOLUMNS();
                    dgvPRODUCT.DataSource = dt;
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// In Modify mode the id is the key: any change blanks the fields and reloads them from the
        /// product with that id. In New mode the typed fields stay.
        /// </summary>
        private void txtPRODUCTID_TextChanged(object sender, EventArgs e)
        {
            // New mode returns at once, so typing an id there never overwrites what the user
            // entered.
            if (!rbtnMODIFY.Checked) { return; }
            try
            {
                // Fields are blanked before the query, so an id with no row leaves them empty.
                // Type, unit and tax combos keep their current values.
                txtPRODUCTNAME.Text = ""; txtSHORTNAME.Text = ""; txtHSN.Text = "";
                txtMRP.Text = ""; txtPURRATE.Text = ""; txtSALERATE.Text = ""; txtDISCPER.Text = ""; txtOPNBAL.Text = "";
                chkPRODEF.Checked = false;

                string strm = "select PRODUCTNAME,SHORTNAME,TYPE,HSN,UOM,MRP,PURRATE,SALERATE,PURTAX,TAX,DISCPER,OPNBAL,PRODEF from PCSNP_PRODUCTMASTER where PRODUCTID=@PRODUCTID";
                da = new SqlDataAdapter(strm, con);
                da.SelectCommand.Parameters.AddWithValue("@PRODUCTID", txtPRODUCTID.Text.Trim());
                dsPRODINFO = new DataSet();
                da.Fill(dsPRODINFO, "PCSNP_PRODUCTMASTER");
                if (dsPRODINFO.Tables["PCSNP_PRODUCTMASTER"].Rows.Count > 0)
                {
                    DataRow dr = dsPRODINFO.Tables["PCSNP_PRODUCTMASTER"].Rows[0];
                    txtPRODUCTNAME.Text = dr["PRODUCTNAME"].ToString();
                    txtSHORTNAME.Text = dr["SHORTNAME"].ToString();
                    cmbTYPE.Text = dr["TYPE"].ToString();
                    txtHSN.Text = dr["HSN"].ToString();
                    cmbUOM.Text = dr["UOM"].ToString();
                    txtMRP.Text = dr["MRP"].ToString();
                    txtPURRATE.Text = dr["PURRATE"].ToString();
                    txtSALERATE.Text = dr["SALERATE"].ToString();
                    cmbPURTAX.Text = dr["PURTAX"].ToString();
                    cmbTAX.Text = dr["TAX"].ToString();
                    txtDISCPER.Text = dr["DISCPER"].ToString();
                    txtOPNBAL.Text = dr["OPNBAL"].ToString();
                    // Checked only when the stored value reads back as the text "1".
                    chkPRODEF.Checked = dr["PRODEF"].ToString().Equals("1");
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked)
            {
                // Entering New mode clears every field, including any product loaded in Modify
                // mode.
                GETRESET();
            }
        }

        /// <summary>
        /// Switching to Modify empties the id, which blanks the form until an id is typed or a row
        /// of the list is clicked.
        /// </summary>
        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                // If the id box is already empty, no TextChanged fires and the fields stay as they
                // are.
                txtPRODUCTID.Text = "";
                txtPRODUCTID.Focus();
            }
        }

        private void txtPRODUCTID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key typed into the id box closes its warning tooltip.
            tooltip.Hide(txtPRODUCTID);
        }

        private void txtPRODUCTNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtPRODUCTNAME);
        }

        /// <summary>
        /// Type, unit and taxes come only from their lists.
        /// </summary>
        private void cmbTYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(cmbTYPE);
            // Swallows every typed character, so the type changes only through the list. The type
            // tooltip is also closed.
            e.Handled = true;
        }

        private void cmbLIST_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows every typed character, so the bound combos change only by picking from
            // their lists.
            e.Handled = true;
        }

        /// <summary>
        /// The amounts take digits, control keys and one decimal point.
        /// </summary>
        private void txtAMOUNT_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A point is refused when the trimmed text already has one, so "12.5" takes no second
            // point. A lone leading point is accepted.
            if (e.KeyChar == '.') { if (((TextBox)sender).Text.Trim().Contains(".")) { e.Handled = true; return; } }
            else if (!(char.IsDigit((e.KeyChar)) || char.IsControl(e.KeyChar)) && e.KeyChar != '.') { e.Handled = true; }
        }

        private void CAPTUREOPERATIONALLOG(string operationaltype, string id)
        {
            // Logs the screen name, operation and id with the user, machine, organization (twice)
            // and session. Every amount slot is "0.00".
            OperationalLog.SaveOperationalLog("PRODUCT MASTER", operationaltype, "", id, "", passuid, mname, "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "", "", organization, organization, session);
        }
    }
}
