/*
 * Maintains the PCSNP_TYPEID lookup table, where each row holds a TYPEID, a TYPENAME and a TYPE
 * category. One tab serves each category group: employee, daybook head, trip head, day trip,
 * product/bill/bank account, and Excel generation method. Each group has a pair of bind methods,
 * one filling the tab's combo box with names and one filling its grid with ids and names. Every
 * insert, delete and tab switch calls both again, so the two views stay in step with the table.
 * All database work goes through the single shared connection con, which is opened only around
 * explicit commands and closed again in each method's finally block; DATA has to be called before
 * the form loads, because the load handler reads the role it stores.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class OTHERMASTER : Form
    {
        ////////////  === Variable Declaration === ////////////
        SqlConnection con;
        /// <summary>
        /// Shared by every bind method and by both text-changed lookups; each call replaces it with
        /// a new adapter, so it only holds the most recent query.
        /// </summary>
        SqlDataAdapter da;
        /// <summary>
        /// Used only to test HasRows in the duplicate checks of btnOK_Click, one reader per tab;
        /// the connection is closed right after each test.
        /// </summary>
        SqlDataReader readPERMIT;
        SqlDataReader readDBTYPE;
        SqlDataReader readTRIPTYPE;
        SqlDataReader readDAYTRIP;
        SqlDataReader readPBTYPE;
        SqlDataReader readEXCELGENTYPE;
        SqlCommand cmd;
        DataSet ds;
        /// <summary>
        /// Back the combo boxes; each bind call creates a new dataset, so the combo is rebound to
        /// fresh rows rather than to an updated old table.
        /// </summary>
        DataSet dsPT;
        DataSet dsDBHEAD;
        DataSet dsTRIPHEAD;
        DataSet dsDAYTRIP;
        DataSet dsPBTYPE;
        DataSet dsPBTYPENAME;
        DataSet dsEXCELGENTYPE;
        DataSet dsEXCLEGENTYPEFORM;
        /// <summary>
        /// Back the grids; the hidden first column of each grid reads TYPEID from these tables, and
        /// the delete handlers depend on that value.
        /// </summary>
        DataTable dtPT;
        DataTable dtDBHEAD;
        DataTable dtTRIPHEAD;
        DataTable dtDAYTRIP;
        DataTable dtPBTYPE;
        DataTable dtEXCELGENTYPE;
        /// <summary>
        /// Stored by DATA; userid and password are only kept here, while gettype decides in the
        /// load handler whether the Excel tab stays.
        /// </summary>
        String userid;
        String password;
        String gettype;
        /// <summary>
        /// TYPEID of the row being removed, set by whichever grid delete handler ran last.
        /// </summary>
        int id;
        /// <summary>
        /// Created together with the form; the constructor copies its connection string into con.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// One tooltip serves all tabs; its title is set to EMPTY or DUPLICATE right before each
        /// Show call, so the same instance carries both kinds of message.
        /// </summary>
        ToolTip toolTip = new ToolTip();

        ////////////  === Constructor - Initialization === ////////////
        public OTHERMASTER()
        {
            // The data-access connection must be created before its connection string can be
            // copied; con itself stays closed until a command needs it.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        ////////////  === Passing Data === ////////////
        public void DATA(String uid, String pwd, String type)
        {
            // Must be called before the form is shown: the load handler calls gettype.Equals, so a
            // null role raises an exception there, the message box shows it and no tab is bound.
            userid = uid;
            password = pwd;
            gettype = type;
        }

        ////////////  === Load Function === ////////////
        private void OTHERMASTER_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the exact, case-sensitive role string Admin keeps the Excel generation tab;
                // for any other role the page is removed, so it can never become the selected tab.
                if (!gettype.Equals("Admin"))
                {
                    tabOTHERMASTER.TabPages.Remove(tbEXCELGENMETHOD);
                }
                // Only the first tab is filled here; the other tabs are filled on demand by
                // tabOTHERMASTER_SelectedIndexChanged when they are selected.
                BINDEMPLOYEETYPE();
                BINDDGVEMPLOYEETYPE();
                cmbEMPLOYEETYPE.Focus();
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        ////////////  === Bind Function === ////////////
        private void BINDEMPLOYEETYPE()
        {
            try
            {
                // Detaching the old source first lets Text be cleared, and it ensures that an
                // empty result leaves the combo with no items instead of the previous list.
                cmbEMPLOYEETYPE.DataSource = null;
                cmbEMPLOYEETYPE.Text = "";
                string query = "select TYPENAME from PCSNP_TYPEID WHERE TYPE=@TYPE order by TYPEID";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@TYPE", "EMPLOYEE");
                dsPT = new DataSet();
                // Fill opens and closes con by itself when it is closed, so no explicit Open is
                // needed before it.
                da.Fill(dsPT, "PCSNP_TYPEID");
                // With no EMPLOYEE rows, DataSource stays null and the list stays empty; free
                // typed text is still accepted by btnOK_Click.
                if (dsPT.Tables["PCSNP_TYPEID"].Rows.Count > 0)
                {
                    cmbEMPLOYEETYPE.DataSource = dsPT.Tables["PCSNP_TYPEID"];
                    cmbEMPLOYEETYPE.DisplayMember = "TYPENAME";
                    // Binding selects the first row by default; resetting to -1 leaves the box
                    // blank, so the user types a new name instead of seeing an existing one.
                    cmbEMPLOYEETYPE.SelectedIndex = -1;
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Refills the employee grid with the same filter as the combo, but also fetches TYPEID,
        /// which the hidden first column holds for the REMOVE button.
        /// </summary>
        private void BINDDGVEMPLOYEETYPE()
        {
            try
            {
                // Clearing first means that when the last EMPLOYEE row has been deleted and the
                // query returns nothing, the grid shows no rows rather than the stale table.
                dgvPERMIT.DataSource = null;
                string query = "select TYPEID,TYPENAME from PCSNP_TYPEID WHERE TYPE=@TYPE order by TYPEID";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@TYPE", "EMPLOYEE");
                dtPT = new DataTable();
                da.Fill(dtPT);
                if (dtPT.Rows.Count > 0)
                {
                    // Designer columns are mapped by position: index 0 is the hidden TYPE ID
                    // column and index 1 the name column. AutoGenerateColumns false stops extra
                    // columns being added for the query fields, and the REMOVE button column at
                    // index 2 has no data property.
                    dgvPERMIT.AutoGenerateColumns = false;
                    dgvPERMIT.Columns[0].Name = "TYPEID";
                    dgvPERMIT.Columns[0].DataPropertyName = "TYPEID";
                    dgvPERMIT.Columns[1].Name = "TYPENAME";
                    dgvPERMIT.Columns[1].DataPropertyName = "TYPENAME";
                    // Binding raises DataBindingComplete, whose handler clears the default
                    // selection.
                    dgvPERMIT.DataSource = dtPT;
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Same pattern as BINDEMPLOYEETYPE for rows whose TYPE is DB HEAD, feeding the daybook
        /// head combo.
        /// </summary>
        private void BINDDBHEADTYPE()
        {
            try
            {
                cmbDBHEAD.DataSource = null;
                cmbDBHEAD.Text = "";
                string query = "select TYPENAME from PCSNP_TYPEID WHERE TYPE=@TYPE order by TYPEID";
                da = new SqlDataAdapter(query, con);
                // This literal must match the one in BINDDGVDBHEADTYPE and in the insert in
                // btnOK_Click, or newly saved rows will not show in this tab.
                da.SelectCommand.Parameters.AddWithValue("@TYPE", "DB HEAD");
                dsDBHEAD = new DataSet();
                da.Fill(dsDBHEAD, "PCSNP_TYPEID");
                if (dsDBHEAD.Tables["PCSNP_TYPEID"].Rows.Count > 0)
                {
                    cmbDBHEAD.DataSource = dsDBHEAD.Tables["PCSNP_TYPEID"];
                    cmbDBHEAD.DisplayMember = "TYPENAME";
                    cmbDBHEAD.SelectedIndex = -1;
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Grid counterpart of BINDDBHEADTYPE; columns are mapped by the same position rule as the
        /// employee grid, with REMOVE at index 2.
        /// </summary>
        private void BINDDGVDBHEADTYPE()
        {
            try
            {
                dgvDBHEAD.DataSource = null;
                string query = "select TYPEID,TYPENAME from PCSNP_TYPEID WHERE TYPE=@TYPE order by TYPEID";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@TYPE", "DB HEAD");
                dtDBHEAD = new DataTable();
                da.Fill(dtDBHEAD);
                if (dtDBHEAD.Rows.Count > 0)
                {
                    dgvDBHEAD.AutoGenerateColumns = false;
                    dgvDBHEAD.Columns[0].Name = "TYPEID";
                    dgvDBHEAD.Columns[0].DataPropertyName = "TYPEID";
                    dgvDBHEAD.Columns[1].Name = "TYPENAME";
                    dgvDBHEAD.Columns[1].DataPropertyName = "TYPENAME";
                    dgvDBHEAD.DataSource = dtDBHEAD;
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Combo bind for rows whose TYPE is TRIP HEAD, shown on the trip type tab.
        /// </summary>
        private void BINDTRIPHEADTYPE()
        {
            try
            {
                cmbTRIPHEAD.DataSource = null;
                cmbTRIPHEAD.Text = "";
                string query = "select TYPENAME from PCSNP_TYPEID WHERE TYPE=@TYPE order by TYPEID";
                da = new SqlDataAdapter(query, con);
                // Same literal as in BINDDGVTRIPHEADTYPE and in the trip branch of btnOK_Click.
                da.SelectCommand.Parameters.AddWithValue("@TYPE", "TRIP HEAD");
                dsTRIPHEAD = new DataSet();
                da.Fill(dsTRIPHEAD, "PCSNP_TYPEID");
                if (dsTRIPHEAD.Tables["PCSNP_TYPEID"].Rows.Count > 0)
                {
                    cmbTRIPHEAD.DataSource = dsTRIPHEAD.Tables["PCSNP_TYPEID"];
                    cmbTRIPHEAD.DisplayMember = "TYPENAME";
                    cmbTRIPHEAD.SelectedIndex = -1;
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Grid bind for TRIP HEAD rows; REMOVE sits at column index 2, which
        /// dgvTRIPHEAD_CellContentClick checks.
        /// </summary>
        private void BINDDGVTRIPHEADTYPE()
        {
            try
            {
                dgvTRIPHEAD.DataSource = null;
                string query = "select TYPEID,TYPENAME from PCSNP_TYPEID WHERE TYPE=@TYPE order by TYPEID";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@TYPE", "TRIP HEAD");
                dtTRIPHEAD = new DataTable();
                da.Fill(dtTRIPHEAD);
                if (dtTRIPHEAD.Rows.Count > 0)
                {
                    dgvTRIPHEAD.AutoGenerateColumns = false;
                    dgvTRIPHEAD.Columns[0].Name = "TYPEID";
                    dgvTRIPHEAD.Columns[0].DataPropertyName = "TYPEID";
                    dgvTRIPHEAD.Columns[1].Name = "TYPENAME";
                    dgvTRIPHEAD.Columns[1].DataPropertyName = "TYPENAME";
                    dgvTRIPHEAD.DataSource = dtTRIPHEAD;
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Combo bind for rows whose TYPE is DAY TRIP.
        /// </summary>
        private void BINDDAYTRIPTYPE()
        {
            try
            {
                cmbDAYTRIP.DataSource = null;
                cmbDAYTRIP.Text = "";
                string query = "select TYPENAME from PCSNP_TYPEID WHERE TYPE=@TYPE order by TYPEID";
                da = new SqlDataAdapter(query, con);
                // Same literal as in BINDDGVDAYTRIPTYPE and in the day trip branch of btnOK_Click.
                da.SelectCommand.Parameters.AddWithValue("@TYPE", "DAY TRIP");
                dsDAYTRIP = new DataSet();
                da.Fill(dsDAYTRIP, "PCSNP_TYPEID");
                if (dsDAYTRIP.Tables["PCSNP_TYPEID"].Rows.Count > 0)
                {
                    cmbDAYTRIP.DataSource = dsDAYTRIP.Tables["PCSNP_TYPEID"];
                    cmbDAYTRIP.DisplayMember = "TYPENAME";
                    cmbDAYTRIP.SelectedIndex = -1;
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Grid bind for DAY TRIP rows; REMOVE sits at column index 2, which
        /// dgvDAYTRIP_CellContentClick checks.
        /// </summary>
        private void BINDDGVDAYTRIPTYPE()
        {
            try
            {
                dgvDAYTRIP.DataSource = null;
                string query = "select TYPEID,TYPENAME from PCSNP_TYPEID WHERE TYPE=@TYPE order by TYPEID";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@TYPE", "DAY TRIP");
                dtDAYTRIP = new DataTable();
                da.Fill(dtDAYTRIP);
                if (dtDAYTRIP.Rows.Count > 0)
                {
                    dgvDAYTRIP.AutoGenerateColumns = false;
                    dgvDAYTRIP.Columns[0].Name = "TYPEID";
                    dgvDAYTRIP.Columns[0].DataPropertyName = "TYPEID";
                    dgvDAYTRIP.Columns[1].Name = "TYPENAME";
                    dgvDAYTRIP.Columns[1].DataPropertyName = "TYPENAME";
                    dgvDAYTRIP.DataSource = dtDAYTRIP;
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Fills the name combo with names from all three categories at once, so a name picked here
        /// may belong to PRODUCT, BILL or BANK ACCOUNT; cmbTYPENAME_TextChanged then finds its
        /// category.
        /// </summary>
        private void BINDPBTYPE()
        {
            try
            {
                cmbTYPENAME.DataSource = null;
                cmbTYPENAME.Text = "";
                // The three parameter values match the three fixed items of cmbTYPE, whose text
                // supplies TYPE when this tab saves.
                string query = "select TYPENAME from PCSNP_TYPEID WHERE TYPE=@TYPE1 or TYPE=@TYPE2 or TYPE=@TYPE3 order by TYPEID";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@TYPE1", "PRODUCT");
                da.SelectCommand.Parameters.AddWithValue("@TYPE2", "BILL");
                da.SelectCommand.Parameters.AddWithValue("@TYPE3", "BANK ACCOUNT");
                dsDAYTRIP = new DataSet();
                da.Fill(dsDAYTRIP, "PCSNP_TYPEID");
                if (dsDAYTRIP.Tables["PCSNP_TYPEID"].Rows.Count > 0)
                {
                    cmbTYPENAME.DataSource = dsDAYTRIP.Tables["PCSNP_TYPEID"];
                    cmbTYPENAME.DisplayMember = "TYPENAME";
                    cmbTYPENAME.SelectedIndex = -1;
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Grid bind for the three categories; unlike the single-category grids it also shows the
        /// TYPE column, so the REMOVE button moves to index 3.
        /// </summary>
        private void BINDDGVPBTYPE()
        {
            try
            {
                dgvPBTYPE.DataSource = null;
                string query = "select TYPEID,TYPENAME,TYPE from PCSNP_TYPEID WHERE TYPE=@TYPE1 or TYPE=@TYPE2 or TYPE=@TYPE3 order by TYPEID";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@TYPE1", "PRODUCT");
                da.SelectCommand.Parameters.AddWithValue("@TYPE2", "BILL");
                da.SelectCommand.Parameters.AddWithValue("@TYPE3", "BANK ACCOUNT");
                dtPBTYPE = new DataTable();
                da.Fill(dtPBTYPE);
                if (dtPBTYPE.Rows.Count > 0)
                {
                    dgvPBTYPE.AutoGenerateColumns = false;
                    // Index 2 is the visible TYPE column here, which is why the delete handler for
                    // this grid checks column 3.
                    dgvPBTYPE.Columns[0].Name = "TYPEID";
                    dgvPBTYPE.Columns[0].DataPropertyName = "TYPEID";
                    dgvPBTYPE.Columns[1].Name = "TYPENAME";
                    dgvPBTYPE.Columns[1].DataPropertyName = "TYPENAME";
                    dgvPBTYPE.Columns[2].Name = "TYPE";
                    dgvPBTYPE.Columns[2].DataPropertyName = "TYPE";
                    dgvPBTYPE.DataSource = dtPBTYPE;
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Fills the method combo with names from the three Excel generation categories.
        /// </summary>
        private void BINDEXCELGENTYPE()
        {
            try
            {
                cmbEXCELGENMETHODTYPE.DataSource = null;
                cmbEXCELGENMETHODTYPE.Text = "";
                // These are the same three literals listed as fixed items of cmbEXCELGENFORMTYPE,
                // whose text supplies TYPE when this tab saves.
                string query = "select TYPENAME from PCSNP_TYPEID WHERE TYPE=@TYPE1 or TYPE=@TYPE2 or TYPE=@TYPE3 order by TYPEID";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@TYPE1", "BILTYTOBILL");
                da.SelectCommand.Parameters.AddWithValue("@TYPE2", "GSTPURCHASETOEXCEL");
                da.SelectCommand.Parameters.AddWithValue("@TYPE3", "GSTSALETOEXCEL");
                dsEXCELGENTYPE = new DataSet();
                da.Fill(dsEXCELGENTYPE, "PCSNP_TYPEID");
                if (dsEXCELGENTYPE.Tables["PCSNP_TYPEID"].Rows.Count > 0)
                {
                    cmbEXCELGENMETHODTYPE.DataSource = dsEXCELGENTYPE.Tables["PCSNP_TYPEID"];
                    cmbEXCELGENMETHODTYPE.DisplayMember = "TYPENAME";
                    cmbEXCELGENMETHODTYPE.SelectedIndex = -1;
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Grid bind for the Excel generation rows; like dgvPBTYPE it has four columns, so REMOVE
        /// is at index 3.
        /// </summary>
        private void BINDDGVEXCELGENTYPE()
        {
            try
            {
                dgvEXCELGENTYPE.DataSource = null;
                string query = "select TYPEID,TYPENAME,TYPE from PCSNP_TYPEID WHERE TYPE=@TYPE1 or TYPE=@TYPE2 or TYPE=@TYPE3 order by TYPEID";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@TYPE1", "BILTYTOBILL");
                da.SelectCommand.Parameters.AddWithValue("@TYPE2", "GSTPURCHASETOEXCEL");
                da.SelectCommand.Parameters.AddWithValue("@TYPE3", "GSTSALETOEXCEL");
                dtEXCELGENTYPE = new DataTable();
                da.Fill(dtEXCELGENTYPE);
                if (dtEXCELGENTYPE.Rows.Count > 0)
                {
                    dgvEXCELGENTYPE.AutoGenerateColumns = false;
                    dgvEXCELGENTYPE.Columns[0].Name = "TYPEID";
                    dgvEXCELGENTYPE.Columns[0].DataPropertyName = "TYPEID";
                    dgvEXCELGENTYPE.Columns[1].Name = "TYPENAME";
                    dgvEXCELGENTYPE.Columns[1].DataPropertyName = "TYPENAME";
                    dgvEXCELGENTYPE.Columns[2].Name = "TYPE";
                    dgvEXCELGENTYPE.Columns[2].DataPropertyName = "TYPE";
                    dgvEXCELGENTYPE.DataSource = dtEXCELGENTYPE;
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        ////////////  === Button Function === ////////////
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Saves the text of the selected tab's name combo as a new PCSNP_TYPEID row. Each
            // branch trims the text, rejects an empty value, checks for a row with the same name
            // and category, inserts only when none is found, and then rebinds that tab's combo and
            // grid.
            try
            {
                // The branches are separate if statements, but SelectedTab matches at most one
                // page, so at most one branch runs per click.
                if (tabOTHERMASTER.SelectedTab == tbEMPLOYEETYPEMASTER)
                {
                    // Trimming first makes text of only spaces count as empty: "   " becomes "",
                    // and the EMPTY tooltip is shown without touching the database.
                    if (String.IsNullOrEmpty(cmbEMPLOYEETYPE.Text.Trim()))
                    {
                        toolTip.ToolTipTitle = "EMPTY";
                        toolTip.Show("EMPLOYEE TYPE SHOULDN'T EMPTY", cmbEMPLOYEETYPE);
                        cmbEMPLOYEETYPE.Focus();
                    }
                    else
                    {
                        // The duplicate test matches the trimmed name and the fixed category: with
                        // a row (DRIVER, EMPLOYEE) present, typing " DRIVER " trims to DRIVER, the
                        // reader has rows, and the DUPLICATE tooltip is shown instead of
                        // inserting.
                        con.Open();
                        string selquery = "select TYPENAME from PCSNP_TYPEID where TYPENAME=@TYPENAME and TYPE=@TYPE";
                        cmd = new SqlCommand(selquery, con);
                        cmd.Parameters.AddWithValue("@TYPENAME", cmbEMPLOYEETYPE.Text.Trim());
                        cmd.Parameters.AddWithValue("@TYPE", "EMPLOYEE");
                        readPERMIT = cmd.ExecuteReader();
                        // Only HasRows is needed, so no row is read; the result is copied to a
                        // local before con.Close because a reader cannot be used once its
                        // connection is closed.
                        bool a = (readPERMIT != null && readPERMIT.HasRows) ? true : false;
                        con.Close();
                        if (a)
                        {
                            toolTip.ToolTipTitle = "DUPLICATE";
                            toolTip.Show("EMPLOYEE TYPE ALREADY EXIST", cmbEMPLOYEETYPE);
                            cmbEMPLOYEETYPE.Focus();
                        }
                        else
                        {
                            // TYPEID is not supplied, so its value is left for the table to
                            // assign.
                            string query = "insert into PCSNP_TYPEID(TYPENAME,TYPE)values(@TYPENAME,@TYPE)";
                            cmd = new SqlCommand(query, con);
                            cmd.Parameters.AddWithValue("@TYPENAME", cmbEMPLOYEETYPE.Text.Trim());
                            cmd.Parameters.AddWithValue("@TYPE", "EMPLOYEE");
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            MessageBox.Show("EMPLOYEE TYPE SAVED SUCCESSFULLY");
                            cmbEMPLOYEETYPE.Text = "";
                            // Rebinding both views after the insert makes the new name appear in
                            // the combo list and in the grid; the combo bind also clears the text
                            // again.
                            BINDEMPLOYEETYPE();
                            BINDDGVEMPLOYEETYPE();
                            cmbEMPLOYEETYPE.Focus();
                        }
                    }
                }
                // Same sequence as the employee branch, with the DB HEAD category.
                if (tabOTHERMASTER.SelectedTab == tbDBHEADMASTER)
                {
                    if (String.IsNullOrEmpty(cmbDBHEAD.Text.Trim()))
                    {
                        toolTip.ToolTipTitle = "EMPTY";
                        toolTip.Show("DAYBOOK HEAD TYPE SHOULDN'T EMPTY", cmbDBHEAD);
                        cmbDBHEAD.Focus();
                    }
                    else
                    {
                        con.Open();
                        string selquery = "select TYPENAME from PCSNP_TYPEID where TYPENAME=@TYPENAME and TYPE=@TYPE";
                        cmd = new SqlCommand(selquery, con);
                        cmd.Parameters.AddWithValue("@TYPENAME", cmbDBHEAD.Text.Trim());
                        cmd.Parameters.AddWithValue("@TYPE", "DB HEAD");
                        readDBTYPE = cmd.ExecuteReader();
                        bool a = (readDBTYPE != null && readDBTYPE.HasRows) ? true : false;
                        con.Close();
                        if (a)
                        {
                            toolTip.ToolTipTitle = "DUPLICATE";
                            toolTip.Show("DAYBOOK HEAD ALREADY EXIST", cmbDBHEAD);
                            cmbDBHEAD.Focus();
                        }
                        else
                        {
                            string query = "insert into PCSNP_TYPEID(TYPENAME,TYPE)values(@TYPENAME,@TYPE)";
                            cmd = new SqlCommand(query, con);
                            cmd.Parameters.AddWithValue("@TYPENAME", cmbDBHEAD.Text.Trim());
                            cmd.Parameters.AddWithValue("@TYPE", "DB HEAD");
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            MessageBox.Show("DAYBOOK HEAD SAVED SUCCESSFULLY");
                            cmbDBHEAD.Text = "";
                            BINDDBHEADTYPE();
                            BINDDGVDBHEADTYPE();
                            cmbDBHEAD.Focus();
                        }
                    }
                }
                // Same sequence, with the TRIP HEAD category.
                if (tabOTHERMASTER.SelectedTab == tbTRIPTYPEMASTER)
                {
                    if (String.IsNullOrEmpty(cmbTRIPHEAD.Text.Trim()))
                    {
                        toolTip.ToolTipTitle = "EMPTY";
                        toolTip.Show("TRIP TYPE SHOULDN'T EMPTY", cmbTRIPHEAD);
                        cmbTRIPHEAD.Focus();
                    }
                    else
                    {
                        con.Open();
                        string selquery = "select TYPENAME from PCSNP_TYPEID where TYPENAME=@TYPENAME and TYPE=@TYPE";
                        cmd = new SqlCommand(selquery, con);
                        cmd.Parameters.AddWithValue("@TYPENAME", cmbTRIPHEAD.Text.Trim());
                        cmd.Parameters.AddWithValue("@TYPE", "TRIP HEAD");
                        readTRIPTYPE = cmd.ExecuteReader();
                        bool a = (readTRIPTYPE != null && readTRIPTYPE.HasRows) ? true : false;
                        con.Close();
                        if (a)
                        {
                            toolTip.ToolTipTitle = "DUPLICATE";
                            toolTip.Show("TRIP TYPE ALREADY EXIST", cmbTRIPHEAD);
                            cmbTRIPHEAD.Focus();
                        }
                        else
                        {
                            string query = "insert into PCSNP_TYPEID(TYPENAME,TYPE)values(@TYPENAME,@TYPE)";
                            cmd = new SqlCommand(query, con);
                            cmd.Parameters.AddWithValue("@TYPENAME", cmbTRIPHEAD.Text.Trim());
                            cmd.Parameters.AddWithValue("@TYPE", "TRIP HEAD");
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            MessageBox.Show("TRIP TYPE SAVED SUCCESSFULLY");
                            cmbTRIPHEAD.Text = "";
                            BINDTRIPHEADTYPE();
                            BINDDGVTRIPHEADTYPE();
                            cmbTRIPHEAD.Focus();
                        }
                    }
                }
                // Same sequence, with the DAY TRIP category.
                if (tabOTHERMASTER.SelectedTab == tbDAYTRIP)
                {
                    if (String.IsNullOrEmpty(cmbDAYTRIP.Text.Trim()))
                    {
                        toolTip.ToolTipTitle = "EMPTY";
                        toolTip.Show("DAY TRIP SHOULDN'T EMPTY", cmbDAYTRIP);
                        cmbDAYTRIP.Focus();
                    }
                    else
                    {
                        con.Open();
                        string selquery = "select TYPENAME from PCSNP_TYPEID where TYPENAME=@TYPENAME and TYPE=@TYPE";
                        cmd = new SqlCommand(selquery, con);
                        cmd.Parameters.AddWithValue("@TYPENAME", cmbDAYTRIP.Text.Trim());
                        cmd.Parameters.AddWithValue("@TYPE", "DAY TRIP");
                        readDAYTRIP = cmd.ExecuteReader();
                        bool a = (readDAYTRIP != null && readDAYTRIP.HasRows) ? true : false;
                        con.Close();
                        if (a)
                        {
                            toolTip.ToolTipTitle = "DUPLICATE";
                            toolTip.Show("DAY TRIP ALREADY EXIST", cmbDAYTRIP);
                            cmbDAYTRIP.Focus();
                        }
                        else
                        {
                            string query = "insert into PCSNP_TYPEID(TYPENAME,TYPE)values(@TYPENAME,@TYPE)";
                            cmd = new SqlCommand(query, con);
                            cmd.Parameters.AddWithValue("@TYPENAME", cmbDAYTRIP.Text.Trim());
                            cmd.Parameters.AddWithValue("@TYPE", "DAY TRIP");
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            MessageBox.Show("DAY TRIP SAVED SUCCESSFULLY");
                            cmbDAYTRIP.Text = "";
                            BINDDAYTRIPTYPE();
                            BINDDGVDAYTRIPTYPE();
                            cmbDAYTRIP.Focus();
                        }
                    }
                }
                // Here the category is not fixed but read from cmbTYPE, so one name may be saved
                // once per category: a name that exists as PRODUCT can still be added as BILL.
                if (tabOTHERMASTER.SelectedTab == tbPDBILLTYPE)
                {
                    if (String.IsNullOrEmpty(cmbTYPENAME.Text.Trim()))
                    {
                        toolTip.ToolTipTitle = "EMPTY";
                        toolTip.Show("PRODUCT/BILL/ACCOUNT TYPE SHOULDN'T EMPTY", cmbTYPENAME);
                        cmbTYPENAME.Focus();
                    }
                    else
                    {
                        con.Open();
                        string selquery = "select TYPENAME from PCSNP_TYPEID where TYPENAME=@TYPENAME and TYPE=@TYPE";
                        cmd = new SqlCommand(selquery, con);
                        cmd.Parameters.AddWithValue("@TYPENAME", cmbTYPENAME.Text.Trim());
                        // cmbTYPE starts as PRODUCT and cannot be typed into, so its text is one
                        // of its list items or a value copied in by cmbTYPENAME_TextChanged.
                        cmd.Parameters.AddWithValue("@TYPE", cmbTYPE.Text.Trim());
                        readPBTYPE = cmd.ExecuteReader();
                        bool a = (readPBTYPE != null && readPBTYPE.HasRows) ? true : false;
                        con.Close();
                        if (a)
                        {
                            toolTip.ToolTipTitle = "DUPLICATE";
                            toolTip.Show("PRODUCT/BILL/ACCOUNT TYPE ALREADY EXIST", cmbTYPENAME);
                            cmbTYPENAME.Focus();
                        }
                        else
                        {
                            string query = "insert into PCSNP_TYPEID(TYPENAME,TYPE)values(@TYPENAME,@TYPE)";
                            cmd = new SqlCommand(query, con);
                            cmd.Parameters.AddWithValue("@TYPENAME", cmbTYPENAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TYPE", cmbTYPE.Text.Trim());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            MessageBox.Show("PRODUCT/BILL/ACCOUNT TYPE SAVED SUCCESSFULLY");
                            cmbTYPENAME.Text = "";
                            BINDPBTYPE();
                            BINDDGVPBTYPE();
                            cmbTYPENAME.Focus();
                        }
                    }
                }
                // Reachable only for the Admin role, since the load handler removes this page for
                // others; the category comes from cmbEXCELGENFORMTYPE, just as the product/bill
                // branch takes it from cmbTYPE.
                if (tabOTHERMASTER.SelectedTab == tbEXCELGENMETHOD)
                {
                    if (String.IsNullOrEmpty(cmbEXCELGENMETHODTYPE.Text.Trim()))
                    {
                        toolTip.ToolTipTitle = "EMPTY";
                        toolTip.Show("EXCEL GEN. METHOD SHOULDN'T EMPTY", cmbEXCELGENMETHODTYPE);
                        cmbEXCELGENMETHODTYPE.Focus();
                    }
                    else
                    {
                        con.Open();
                        string selquery = "select TYPENAME from PCSNP_TYPEID where TYPENAME=@TYPENAME and TYPE=@TYPE";
                        cmd = new SqlCommand(selquery, con);
                        cmd.Parameters.AddWithValue("@TYPENAME", cmbEXCELGENMETHODTYPE.Text.Trim());
                        // cmbEXCELGENFORMTYPE starts as BILTYTOBILL and blocks typing, so the
                        // category is picked from its list or set by
                        // cmbEXCELGENMETHODTYPE_TextChanged.
                        cmd.Parameters.AddWithValue("@TYPE", cmbEXCELGENFORMTYPE.Text.Trim());
                        readEXCELGENTYPE = cmd.ExecuteReader();
                        bool a = (readEXCELGENTYPE != null && readEXCELGENTYPE.HasRows) ? true : false;
                        con.Close();
                        if (a)
                        {
                            toolTip.ToolTipTitle = "DUPLICATE";
                            toolTip.Show("EXCEL GEN. METHOD ALREADY EXIST", cmbEXCELGENMETHODTYPE);
                            cmbEXCELGENMETHODTYPE.Focus();
                        }
                        else
                        {
                            string query = "insert into PCSNP_TYPEID(TYPENAME,TYPE)values(@TYPENAME,@TYPE)";
                            cmd = new SqlCommand(query, con);
                            cmd.Parameters.AddWithValue("@TYPENAME", cmbEXCELGENMETHODTYPE.Text.Trim());
                            cmd.Parameters.AddWithValue("@TYPE", cmbEXCELGENFORMTYPE.Text.Trim());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            MessageBox.Show("EXCEL GEN. METHOD SAVED SUCCESSFULLY");
                            cmbEXCELGENMETHODTYPE.Text = "";
                            BINDEXCELGENTYPE();
                            BINDDGVEXCELGENTYPE();
                            cmbEXCELGENMETHODTYPE.Focus();
                        }
                    }
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Asks for confirmation, and Cancel leaves the form open; the tool strip close button and
        /// the Escape key use the same prompt.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Without this the grid would show its first row selected after each rebind.
        /// </summary>
        private void dgvPERMIT_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvPERMIT.ClearSelection();
        }

        /////////////////// Key Property //////////////////////////
        private void cmbTYPE_KeyDown(object sender, KeyEventArgs e)
        {
            // Blocks the Delete key so the category text cannot be erased; together with
            // cmbTYPE_KeyPress, this combo changes only through its drop-down list or through
            // code.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Removes the clicked row from PCSNP_TYPEID when its REMOVE button is pressed, with no
        /// confirmation, and then rebinds both views of the product/bill/account tab.
        /// </summary>
        private void dgvPBTYPE_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header cells report an index of -1 and are ignored.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                // In this four-column grid the REMOVE button is column 3; clicks on the other
                // columns do nothing.
                if (e.ColumnIndex == 3)
                {
                    // Column 0 is the hidden TYPEID; its formatted text is parsed back to a
                    // number, so "12" becomes 12. Only SqlException is caught in this handler.
                    id = Convert.ToInt32(dgvPBTYPE.Rows[e.RowIndex].Cells[0].FormattedValue);
                    cmd = new SqlCommand("delete from PCSNP_TYPEID where TYPEID = @TYPEID", con);
                    cmd.Parameters.AddWithValue("@TYPEID", id);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // The delete may remove the last row of the group; the bind methods then leave
                    // the combo and grid empty, because they detach their sources before querying.
                    BINDPBTYPE();
                    BINDDGVPBTYPE();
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
        /// Copies into cmbTYPE the category of an existing row whose name equals the typed text, so
        /// picking a known name shows its category. The lookup does not filter by category, so the
        /// first row returned decides; with no match cmbTYPE keeps its current text.
        /// </summary>
        private void cmbTYPENAME_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!String.IsNullOrEmpty(cmbTYPENAME.Text.Trim()))
                {
                    // Runs on every text change, including each typed character and the clears
                    // made by the bind methods; empty text skips the query.
                    string query = "select TYPE from PCSNP_TYPEID where TYPENAME=@TYPENAME";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@TYPENAME", cmbTYPENAME.Text.Trim());
                    dsPBTYPENAME = new DataSet();
                    da.Fill(dsPBTYPENAME, "PCSNP_TYPEID");
                    if (dsPBTYPENAME.Tables["PCSNP_TYPEID"].Rows.Count > 0)
                    {
                        cmbTYPE.Text = dsPBTYPENAME.Tables["PCSNP_TYPEID"].Rows[0]["TYPE"].ToString();
                    }
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Delete handler for the Excel generation grid, with the same steps as
        /// dgvPBTYPE_CellContentClick.
        /// </summary>
        private void dgvEXCELGENTYPE_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                // This grid also has four columns, so REMOVE is index 3.
                if (e.ColumnIndex == 3)
                {
                    id = Convert.ToInt32(dgvEXCELGENTYPE.Rows[e.RowIndex].Cells[0].FormattedValue);
                    cmd = new SqlCommand("delete from PCSNP_TYPEID where TYPEID = @TYPEID", con);
                    cmd.Parameters.AddWithValue("@TYPEID", id);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    BINDEXCELGENTYPE();
                    BINDDGVEXCELGENTYPE();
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
        /// Clears the default first-row selection after each rebind of this grid.
        /// </summary>
        private void dgvEXCELGENTYPE_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvEXCELGENTYPE.ClearSelection();
        }

        /// <summary>
        /// Mirrors cmbTYPENAME_TextChanged for the Excel tab: the category of an existing row with
        /// the typed name is copied into cmbEXCELGENFORMTYPE. The query is not limited to the three
        /// Excel categories.
        /// </summary>
        private void cmbEXCELGENMETHODTYPE_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!String.IsNullOrEmpty(cmbEXCELGENMETHODTYPE.Text.Trim()))
                {
                    string query = "select TYPE from PCSNP_TYPEID where TYPENAME=@TYPENAME";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@TYPENAME", cmbEXCELGENMETHODTYPE.Text.Trim());
                    dsEXCLEGENTYPEFORM = new DataSet();
                    da.Fill(dsEXCLEGENTYPEFORM, "PCSNP_TYPEID");
                    if (dsEXCLEGENTYPEFORM.Tables["PCSNP_TYPEID"].Rows.Count > 0)
                    {
                        // Setting Text works even though typing into this combo is blocked,
                        // because the key handlers only filter keyboard input.
                        cmbEXCELGENFORMTYPE.Text = dsEXCLEGENTYPEFORM.Tables["PCSNP_TYPEID"].Rows[0]["TYPE"].ToString();
                    }
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Marks every typed character as handled, so nothing can be typed into cmbTYPE; choosing
        /// from the drop-down still changes it.
        /// </summary>
        private void cmbTYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbTYPENAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Upper-cases each typed character before the combo receives it, so typing d inserts
            // D; digits, spaces and control keys such as Backspace pass through unchanged.
            e.KeyChar = e.KeyChar.ToString().ToUpper()[0];
        }

        /// <summary>
        /// Clears the default selection after each rebind of the product/bill/account grid.
        /// </summary>
        private void dgvPBTYPE_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvPBTYPE.ClearSelection();
        }

        /// <summary>
        /// Clears the default selection after each rebind of the trip grid.
        /// </summary>
        private void dgvTRIPHEAD_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvTRIPHEAD.ClearSelection();
        }

        /// <summary>
        /// Delete handler for the trip type grid, following the same steps as the other grids.
        /// </summary>
        private void dgvTRIPHEAD_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                // Three-column grid, so REMOVE is column 2; column 1 holds the name.
                if (e.ColumnIndex == 2)
                {
                    id = Convert.ToInt32(dgvTRIPHEAD.Rows[e.RowIndex].Cells[0].FormattedValue);
                    cmd = new SqlCommand("delete from PCSNP_TYPEID where TYPEID = @TYPEID", con);
                    cmd.Parameters.AddWithValue("@TYPEID", id);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    BINDTRIPHEADTYPE();
                    BINDDGVTRIPHEADTYPE();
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
        /// Delete handler for the grid on the employee tab.
        /// </summary>
        private void dgvPERMIT_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (e.ColumnIndex == 2)
                {
                    // Reads the hidden TYPEID from column 0; the delete matches by id alone, so
                    // the row's category plays no part.
                    id = Convert.ToInt32(dgvPERMIT.Rows[e.RowIndex].Cells[0].FormattedValue);
                    cmd = new SqlCommand("delete from PCSNP_TYPEID where TYPEID = @TYPEID", con);
                    cmd.Parameters.AddWithValue("@TYPEID", id);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    BINDEMPLOYEETYPE();
                    BINDDGVEMPLOYEETYPE();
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
        /// Clears the default selection after each rebind of the daybook head grid.
        /// </summary>
        private void dgvDBHEAD_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvDBHEAD.ClearSelection();
        }

        /// <summary>
        /// Delete handler for the daybook head grid.
        /// </summary>
        private void dgvDBHEAD_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                // REMOVE is column 2 in this three-column grid.
                if (e.ColumnIndex == 2)
                {
                    id = Convert.ToInt32(dgvDBHEAD.Rows[e.RowIndex].Cells[0].FormattedValue);
                    cmd = new SqlCommand("delete from PCSNP_TYPEID where TYPEID = @TYPEID", con);
                    cmd.Parameters.AddWithValue("@TYPEID", id);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    BINDDBHEADTYPE();
                    BINDDGVDBHEADTYPE();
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
        /// Same confirmation as btnCLOSE_Click.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Rebinds a tab each time it becomes selected, so rows added or removed on other visits
        /// show up, and then clears and focuses its name combo. Setting SelectedTab from
        /// OTHERMASTER_KeyDown also lands here.
        /// </summary>
        private void tabOTHERMASTER_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (tabOTHERMASTER.SelectedTab == tbEMPLOYEETYPEMASTER)
                {
                    BINDEMPLOYEETYPE();
                    BINDDGVEMPLOYEETYPE();
                    cmbEMPLOYEETYPE.Text = "";
                    cmbEMPLOYEETYPE.Focus();
                }
                if (tabOTHERMASTER.SelectedTab == tbDBHEADMASTER)
                {
                    BINDDBHEADTYPE();
                    BINDDGVDBHEADTYPE();
                    cmbDBHEAD.Text = "";
                    cmbDBHEAD.Focus();
                }
                if (tabOTHERMASTER.SelectedTab == tbTRIPTYPEMASTER)
                {
                    BINDTRIPHEADTYPE();
                    BINDDGVTRIPHEADTYPE();
                    cmbTRIPHEAD.Text = "";
                    cmbTRIPHEAD.Focus();
                }
                if (tabOTHERMASTER.SelectedTab == tbDAYTRIP)
                {
                    BINDDAYTRIPTYPE();
                    BINDDGVDAYTRIPTYPE();
                    cmbDAYTRIP.Text = "";
                    cmbDAYTRIP.Focus();
                }
                if (tabOTHERMASTER.SelectedTab == tbPDBILLTYPE)
                {
                    BINDPBTYPE();
                    BINDDGVPBTYPE();
                    cmbTYPENAME.Text = "";
                    cmbTYPENAME.Focus();
                }
                // Fires only for the Admin role, because for other roles this page was removed at
                // load.
                if (tabOTHERMASTER.SelectedTab == tbEXCELGENMETHOD)
                {
                    BINDEXCELGENTYPE();
                    BINDDGVEXCELGENTYPE();
                    cmbEXCELGENMETHODTYPE.Text = "";
                    cmbEXCELGENMETHODTYPE.Focus();
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// KeyPreview is on, so the form sees these keys before the focused control does.
        /// </summary>
        private void OTHERMASTER_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // OK closes the form; Cancel leaves it open.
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
                // Stops Enter from reaching the focused control, so Enter works like Tab instead.
                e.SuppressKeyPress = true;
                // Moves forward through tab-stop controls, including those nested in tab pages,
                // and wraps from the last control to the first.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            // F1 to F4 jump to the first four tabs, and the selection change triggers their
            // rebind; no key is mapped to the product/bill/account or Excel tabs.
            if (e.KeyCode == Keys.F1)
            {
                tabOTHERMASTER.SelectedTab = tbEMPLOYEETYPEMASTER;
            }
            if (e.KeyCode == Keys.F2)
            {
                tabOTHERMASTER.SelectedTab = tbDBHEADMASTER;
            }
            if (e.KeyCode == Keys.F3)
            {
                tabOTHERMASTER.SelectedTab = tbTRIPTYPEMASTER;
            }
            if (e.KeyCode == Keys.F4)
            {
                tabOTHERMASTER.SelectedTab = tbDAYTRIP;
            }
        }

        /// <summary>
        /// Clears the default selection after each rebind of the day trip grid.
        /// </summary>
        private void dgvDAYTRIP_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvDAYTRIP.ClearSelection();
        }

        /// <summary>
        /// Delete handler for the day trip grid.
        /// </summary>
        private void dgvDAYTRIP_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                // REMOVE is column 2 in this three-column grid.
                if (e.ColumnIndex == 2)
                {
                    id = Convert.ToInt32(dgvDAYTRIP.Rows[e.RowIndex].Cells[0].FormattedValue);
                    cmd = new SqlCommand("delete from PCSNP_TYPEID where TYPEID = @TYPEID", con);
                    cmd.Parameters.AddWithValue("@TYPEID", id);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    BINDDAYTRIPTYPE();
                    BINDDGVDAYTRIPTYPE();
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
        /// Upper-cases typed characters, as cmbTYPENAME_KeyPress does, so typing g inserts G.
        /// </summary>
        private void cmbEXCELGENMETHODTYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = e.KeyChar.ToString().ToUpper()[0];
        }

        /// <summary>
        /// Blocks the Delete key so the category text cannot be erased from the keyboard.
        /// </summary>
        private void cmbEXCELGENFORMTYPE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Rejects all typed characters, so the category comes only from the drop-down list or from
        /// cmbEXCELGENMETHODTYPE_TextChanged.
        /// </summary>
        private void cmbEXCELGENFORMTYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
    }
}
