/*
 * Stores, lists and runs SQL text kept in the PCSNP_CAQUERY table, split by CAType 'C' or 'A'
 * according to which of the two radio buttons is checked. Every grid load path (Load, CAGRIDBIND
 * and both CheckedChanged handlers) runs the same select for the current type, newest CADate
 * first, and binds it to three fixed grid columns, leaving the unbound RUN checkbox column for
 * picking rows. Save, delete, run and the reference-number handler all work on the connection con,
 * while import alone reads from gcon and copies missing rows across. Handlers open con only around
 * single commands and close it again in finally, so an exception does not leave it open for the
 * next event.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class CREATEALTERQUERY : Form
    {
        #region "    DECLARATION    "
        /// <summary>
        /// Source of the connection string for gcon, which only the import handler reads from.
        /// </summary>
        DataGAccess dgac = new DataGAccess();
        /// <summary>
        /// Source of the connection string for con, the connection every other query in this form
        /// uses.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Shared by all handlers; each one opens it just around a command and closes it again in
        /// finally.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// Built from dgac and read only by btnIMPORT_Click to fetch rows from AUTO_CAQUERY.
        /// </summary>
        SqlConnection gcon;
        /// <summary>
        /// Command, adapter, reader and table fields are replaced before each use, so they carry
        /// nothing from one event to the next.
        /// </summary>
        SqlCommand cmd, cmdtxtquery, cmdcagridquery;
        SqlDataAdapter da, daSERVER;
        /// <summary>
        /// Only HasRows is read from this reader; closing con right after ends it before the
        /// connection is reused.
        /// </summary>
        SqlDataReader readCAQuery;
        DataTable dt, dtSERVER;
        ToolTip tooltip = new ToolTip();
        /// <summary>
        /// -1 until a row header is clicked, then the grid's current row index.
        /// </summary>
        int index = -1;
        /// <summary>
        /// Copied from the owning LOGIN form on load; firm is appended to the title, and firm and
        /// session become the parameters of the reference-number queries.
        /// </summary>
        string mname, firm, session, date, userlevel,buid;
        #endregion

        #region "     CONNECTION    "
        /// <summary>
        /// Both connections are built before InitializeComponent, so they exist by the time Load
        /// fires; CreateConnection is called first because SqlCon is read right after it.
        /// </summary>
        public CREATEALTERQUERY()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            dgac.CreateConnection();
            gcon = new SqlConnection(dgac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        #endregion

        #region "     CREATEALTERQUERY_Load    "
        /// <summary>
        /// The owner must be the LOGIN form; any other owner makes the cast throw, the general
        /// catch shows the message, and the grid stays unbound.
        /// </summary>
        private void CREATEALTERQUERY_Load(object sender, EventArgs e)
        {
            try
            {
                LOGIN frm = (LOGIN)Owner;
                date = frm.label9.Text;
                userlevel = frm.lbluserlevel.Text;
                // The firm is whatever follows the first "->" in the owner's title: for "X->ABC",
                // IndexOf returns 1, plus 2 gives 3, and Substring yields "ABC"; with no "->",
                // IndexOf gives -1, so Substring(1) drops only the first character.
                firm = frm.Text.Substring(frm.Text.IndexOf("->") + 2);
                session = frm.label13.Text;
                buid = frm.lbluid.Text;

                mname = Environment.MachineName;
                this.Text = "CA QUERY->" + firm;

                // The create button is checked in the designer, so this branch is what runs on
                // first load; the alter list is loaded only through CAGRIDBIND or the alter
                // button's handler.
                if (rbtnCQUERY.Checked == true)
                {
                    // Fill opens and closes con on its own when it is closed, so no Open call is
                    // needed here.
                    string cmdstr = "select CAQuery,CADate,CAStatus from PCSNP_CAQUERY where CAType=@CAType order by CADate DESC";
                    da = new SqlDataAdapter(cmdstr, con);
                    da.SelectCommand.Parameters.AddWithValue("@CAType", "C");
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        // With auto-generation off, binding by DataPropertyName keeps the
                        // designer's columns and widths, and the RUN checkbox column, which has no
                        // data property, stays unbound.
                        dgvCAQUERY.AutoGenerateColumns = false;
                        dgvCAQUERY.Columns[0].Name = "CAQuery";
                        dgvCAQUERY.Columns[0].DataPropertyName = "CAQuery";
                        dgvCAQUERY.Columns[1].Name = "CADate";
                        dgvCAQUERY.Columns[1].DataPropertyName = "CADate";
                        dgvCAQUERY.Columns[2].Name = "CAStatus";
                        dgvCAQUERY.Columns[2].DataPropertyName = "CAStatus";
                        dgvCAQUERY.DataSource = dt;
                        dgvCAQUERY.ClearSelection();
                    }
                    else
                    {
                        // With no rows the grid is unbound rather than shown with an empty table.
                        dgvCAQUERY.DataSource = null;
                        dgvCAQUERY.ClearSelection();
                    }
                }
                txtQuery.Focus();
            }
            catch (SqlException sex)
            {
                MessageBox.Show(sex.Message);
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
        #endregion

        #region "     CAGRIDBIND    "
        /// <summary>
        /// Reloads the grid for whichever radio button is checked, 'C' for create and 'A' for
        /// alter. Save, delete, import, refresh and F1/F2 call it after changing data or mode, and
        /// because the rows are rebound, any ticked RUN boxes are cleared.
        /// </summary>
        private void CAGRIDBIND()
        {
            try
            {
                if (rbtnCQUERY.Checked == true)
                {
                    string cmdstr = "select CAQuery,CADate,CAStatus from PCSNP_CAQUERY where CAType=@CAType order by CADate DESC";
                    da = new SqlDataAdapter(cmdstr, con);
                    da.SelectCommand.Parameters.AddWithValue("@CAType", "C");
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        dgvCAQUERY.AutoGenerateColumns = false;
                        dgvCAQUERY.Columns[0].Name = "CAQuery";
                        dgvCAQUERY.Columns[0].DataPropertyName = "CAQuery";
                        dgvCAQUERY.Columns[1].Name = "CADate";
                        dgvCAQUERY.Columns[1].DataPropertyName = "CADate";
                        dgvCAQUERY.Columns[2].Name = "CAStatus";
                        dgvCAQUERY.Columns[2].DataPropertyName = "CAStatus";
                        dgvCAQUERY.DataSource = dt;
                        dgvCAQUERY.ClearSelection();
                    }
                    else
                    {
                        dgvCAQUERY.DataSource = null;
                        dgvCAQUERY.ClearSelection();
                    }
                }
                else
                {
                    string cmdstr = "select CAQuery,CADate,CAStatus from PCSNP_CAQUERY where CAType=@CAType order by CADate DESC";
                    da = new SqlDataAdapter(cmdstr, con);
                    da.SelectCommand.Parameters.AddWithValue("@CAType", "A");
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        dgvCAQUERY.AutoGenerateColumns = false;
                        dgvCAQUERY.Columns[0].Name = "CAQuery";
                        dgvCAQUERY.Columns[0].DataPropertyName = "CAQuery";
                        dgvCAQUERY.Columns[1].Name = "CADate";
                        dgvCAQUERY.Columns[1].DataPropertyName = "CADate";
                        dgvCAQUERY.Columns[2].Name = "CAStatus";
                        dgvCAQUERY.Columns[2].DataPropertyName = "CAStatus";
                        dgvCAQUERY.DataSource = dt;
                        dgvCAQUERY.ClearSelection();
                    }
                    else
                    {
                        dgvCAQUERY.DataSource = null;
                        dgvCAQUERY.ClearSelection();
                    }
                }
            }
            catch (SqlException sex)
            {
                MessageBox.Show(sex.Message);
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
        #endregion

        #region "     btnSAVE_Click    "
        /// <summary>
        /// Stores the trimmed text under the current type: if a row with the same text and type
        /// exists it is matched by an update, otherwise a new row is inserted. Both paths then
        /// rebind the grid and clear the text box.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                // Text that is only whitespace counts as empty; the tooltip disappears on the next
                // key press in txtQuery.
                if ((string.IsNullOrEmpty(txtQuery.Text.Trim())))
                {
                    tooltip.ToolTipTitle = "EMPTY";
                    tooltip.Show("QUERY SHOULDN'T EMPTY", txtQuery);
                    txtQuery.Focus();
                }
                else
                {
                    if (rbtnCQUERY.Checked == true)
                    {
                        con.Open();
                        string chkCQ = "select * from PCSNP_CAQUERY where CAQuery=@CAQuery and CAType=@CAType";
                        cmd = new SqlCommand(chkCQ, con);
                        cmd.Parameters.AddWithValue("@CAQuery", txtQuery.Text.Trim());
                        cmd.Parameters.AddWithValue("@CAType", "C");
                        readCAQuery = cmd.ExecuteReader();
                        // Only whether a matching row exists matters here; the reader's contents
                        // are never read.
                        bool CQ = readCAQuery.HasRows;
                        con.Close();
                        if (CQ == true)
                        {
                            // The row is matched on text and type, and CAType is written back with
                            // the same value, so CAStatus and CADate keep what is stored.
                            string strupque = "update PCSNP_CAQUERY set CAType=@CAType where CAQuery=@CAQuery and CAType=@CAType";
                            cmd = new SqlCommand(strupque, con);
                            cmd.Parameters.AddWithValue("@CAQuery", txtQuery.Text.Trim());
                            cmd.Parameters.AddWithValue("@CAType", "C");
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            MessageBox.Show("QUERY UPDATED SUCCESSFULLY");
                            CAGRIDBIND();
                            GETRESET();
                        }
                        else
                        {
                            string strquery = "insert into PCSNP_CAQUERY(CAQuery,CAType,CAStatus,CADate)values(@CAQuery,@CAType,@CAStatus,@CADate)";
                            cmd = new SqlCommand(strquery, con);
                            cmd.Parameters.AddWithValue("@CAQuery", txtQuery.Text.Trim());
                            cmd.Parameters.AddWithValue("@CAType", "C");
                            // New rows start with status '0', which btnRUN_Click changes to '1'
                            // once the query has been run.
                            cmd.Parameters.AddWithValue("@CAStatus", "0");
                            // Only the date part is stored; the time of day is dropped.
                            cmd.Parameters.AddWithValue("@CADate", DateTime.Now.Date);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            MessageBox.Show("QUERY SAVED SUCCESSFULLY");
                            CAGRIDBIND();
                            GETRESET();
                        }
                    }
                    else
                    {
                        // Alter branch: the same check, update or insert as above, with CAType
                        // 'A'.
                        con.Open();
                        string chkCQ = "select * from PCSNP_CAQUERY where CAQuery=@CAQuery and CAType=@CAType";
                        cmd = new SqlCommand(chkCQ, con);
                        cmd.Parameters.AddWithValue("@CAQuery", txtQuery.Text.Trim());
                        cmd.Parameters.AddWithValue("@CAType", "A");
                        readCAQuery = cmd.ExecuteReader();
                        bool CQ = readCAQuery.HasRows;
                        con.Close();
                        if (CQ == true)
                        {
                            string strupque = "update PCSNP_CAQUERY set CAType=@CAType where CAQuery=@CAQuery and CAType=@CAType";
                            cmd = new SqlCommand(strupque, con);
                            cmd.Parameters.AddWithValue("@CAQuery", txtQuery.Text.Trim());
                            cmd.Parameters.AddWithValue("@CAType", "A");
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            MessageBox.Show("QUERY UPDATED SUCCESSFULLY");
                            CAGRIDBIND();
                            GETRESET();
                        }
                        else
                        {
                            string strquery = "insert into PCSNP_CAQUERY(CAQuery,CAType,CAStatus,CADate)values(@CAQuery,@CAType,@CAStatus,@CADate)";
                            cmd = new SqlCommand(strquery, con);
                            cmd.Parameters.AddWithValue("@CAQuery", txtQuery.Text.Trim());
                            cmd.Parameters.AddWithValue("@CAType", "A");
                            cmd.Parameters.AddWithValue("@CAStatus", "0");
                            cmd.Parameters.AddWithValue("@CADate", DateTime.Now.Date);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            MessageBox.Show("QUERY SAVED SUCCESSFULLY");
                            CAGRIDBIND();
                            GETRESET();
                        }
                    }
                }
            }
            catch (SqlException sex)
            {
                MessageBox.Show(sex.Message);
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
        #endregion

        #region "     btnDELETE_Click    "
        /// <summary>
        /// Deletes by text alone, ignoring CAType, so a single delete removes every row with that
        /// text under both types.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                if ((string.IsNullOrEmpty(txtQuery.Text.Trim())))
                {
                    tooltip.ToolTipTitle = "EMPTY";
                    tooltip.Show("QUERY SHOULDN'T EMPTY", txtQuery);
                    txtQuery.Focus();
                }
                else
                {
                    con.Open();
                    // The existence check also ignores type, so text saved only under the other
                    // type is still found and deleted.
                    string chkCQ = "select * from PCSNP_CAQUERY where CAQuery=@CAQuery";
                    cmd = new SqlCommand(chkCQ, con);
                    cmd.Parameters.AddWithValue("@CAQuery", txtQuery.Text.Trim());
                    readCAQuery = cmd.ExecuteReader();
                    bool CQ = readCAQuery.HasRows;
                    con.Close();
                    if (CQ == true)
                    {
                        string strquery = "delete from PCSNP_CAQUERY where CAQuery=@CAQuery";
                        cmd = new SqlCommand(strquery, con);
                        cmd.Parameters.AddWithValue("@CAQuery", txtQuery.Text.Trim());
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("QUERY DELETED SUCCESSFULLY");
                        CAGRIDBIND();
                        GETRESET();
                    }
                    else
                    {
                        // A miss is reported by tooltip instead of a message box, and the text is
                        // left in place for editing.
                        tooltip.ToolTipTitle = "WRONG INPUT";
                        tooltip.Show("QUERY NOT FOUND", txtQuery);
                        txtQuery.Focus();
                    }
                }
            }
            catch (SqlException sex)
            {
                MessageBox.Show(sex.Message);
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
        #endregion

        #region "     btnCLOSE_Click    "
        /// <summary>
        /// Closes the form only after OK; Cancel leaves it open.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (dr == DialogResult.OK)
            {
               Close();
            }
        }
        #endregion

        #region "     btnRUN_Click    "
        /// <summary>
        /// Runs, in grid order, the stored SQL of every row whose RUN box is ticked, marks it as
        /// run and unticks it. Rows are handled one at a time, so if the second of three ticked
        /// rows fails, the first has already run and been marked '1', the error is shown, and the
        /// third is neither run nor marked.
        /// </summary>
        private void btnRUN_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < dgvCAQUERY.Rows.Count; i++)
                {
                    // Convert.ToBoolean turns an untouched unbound checkbox cell, whose value is
                    // null, into false, so only ticked rows run.
                    if (Convert.ToBoolean(dgvCAQUERY.Rows[i].Cells[3].Value) == true)
                    {
                        // The cell text is sent as the complete command text, with no parameters.
                        cmdcagridquery = new SqlCommand(dgvCAQUERY.Rows[i].Cells[0].Value.ToString(), con);
                        con.Open();
                        cmdcagridquery.ExecuteNonQuery();
                        con.Close();
                        cmdcagridquery.Parameters.Clear();

                        // Status is set by text alone, so rows with the same text under the other
                        // type are also marked '1'.
                        string strupquery = "update PCSNP_CAQUERY set CAStatus='1' where CAQuery=@CAQuery";
                        cmd = new SqlCommand(strupquery, con);
                        cmd.Parameters.AddWithValue("@CAQuery", dgvCAQUERY.Rows[i].Cells[0].Value.ToString());
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        cmd.Parameters.Clear();

                        // Unticking stops a second click from running the row again; the STATUS
                        // column is not reloaded here and shows '1' only after the next rebind.
                        dgvCAQUERY.Rows[i].Cells[3].Value = false;
                    }
                }
            }
            catch (SqlException sex)
            {
                MessageBox.Show(sex.Message);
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
        #endregion

        #region "     toolStripClose_Click    "
        /// <summary>
        /// Same confirmation as the CLOSE button: closes only after OK.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (dr == DialogResult.OK)
            {
                Close();
            }
        }
        #endregion

        #region "     toolStripNew_Click    "
        /// <summary>
        /// Clears only the text box; the selected mode and the grid are left as they are.
        /// </summary>
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            txtQuery.Text = "";
            txtQuery.Focus();
        }
        #endregion

        #region "     GETRESET    "
        /// <summary>
        /// Called after every successful save or delete and on F1/F2, leaving an empty, focused box
        /// ready for the next query.
        /// </summary>
        private void GETRESET()
        {
            txtQuery.Text = "";
            txtQuery.Focus();
        }
        #endregion

        #region "     CREATEALTERQUERY_KeyDown    "
        /// <summary>
        /// Sees keys before the focused control does, because the designer sets KeyPreview on the
        /// form.
        /// </summary>
        private void CREATEALTERQUERY_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key stops Enter from reaching the focused control; focus instead
                // moves to the next tab stop, wrapping around after the last one.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dr = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (dr == DialogResult.OK)
                {
                   Close();
                }
                if (dr == DialogResult.Cancel)
                {
                    return;
                }
            }
            if (e.KeyCode == Keys.F1)
            {
                // Setting Checked fires CheckedChanged, which binds the grid only when the value
                // actually changes; calling CAGRIDBIND afterwards also covers pressing F1 while
                // create is already checked, at the cost of a second bind otherwise.
                rbtnCQUERY.Checked = true;
                CAGRIDBIND();
                GETRESET();
            }
            if (e.KeyCode == Keys.F2)
            {
                // Same as F1, for alter mode and the 'A' rows.
                rbtnAQUERY.Checked = true;
                CAGRIDBIND();
                GETRESET();
            }
        }
        #endregion

        #region "     rbtnCQUERY_CheckedChanged    "
        /// <summary>
        /// Fires both when this button is checked and when it is unchecked; the guard means only
        /// the newly checked button loads its list, since the alter handler loads the 'A' rows.
        /// </summary>
        private void rbtnCQUERY_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtnCQUERY.Checked == true)
                {
                    string cmdstr = "select CAQuery,CADate,CAStatus from PCSNP_CAQUERY where CAType=@CAType order by CADate DESC";
                    da = new SqlDataAdapter(cmdstr, con);
                    da.SelectCommand.Parameters.AddWithValue("@CAType", "C");
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        dgvCAQUERY.AutoGenerateColumns = false;
                        dgvCAQUERY.Columns[0].Name = "CAQuery";
                        dgvCAQUERY.Columns[0].DataPropertyName = "CAQuery";
                        dgvCAQUERY.Columns[1].Name = "CADate";
                        dgvCAQUERY.Columns[1].DataPropertyName = "CADate";
                        dgvCAQUERY.Columns[2].Name = "CAStatus";
                        dgvCAQUERY.Columns[2].DataPropertyName = "CAStatus";
                        dgvCAQUERY.DataSource = dt;
                        dgvCAQUERY.ClearSelection();
                    }
                    else
                    {
                        dgvCAQUERY.DataSource = null;
                        dgvCAQUERY.ClearSelection();
                    }
                }
            }
            catch (SqlException sex)
            {
                MessageBox.Show(sex.Message);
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
        #endregion

        #region "     btnREFERENCENO_Click    "
        private void btnREFERENCENO_Click(object sender, EventArgs e)
        {
            try
            {
                string str = "select CAQuery from PCSNP_CAQUERY where QueryType=@QueryType";
                daSERVER = new SqlDataAdapter(str, con);
                daSERVER.SelectCommand.Parameters.AddWithValue("@QueryType", "Reference No Location");
                dtSERVER = new DataTable();
                daSERVER.Fill(dtSERVER);
                // The success message sits outside this check, so it also appears when no rows
                // match and nothing ran.
                if (dtSERVER.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtSERVER.AsEnumerable())
                    {
                        string stqueryrno = dr["CAQuery"].ToString();

                        // Each stored text runs as its own command; a failure stops the loop, and
                        // queries that ran before it stay applied.
                        cmd = new SqlCommand(stqueryrno, con);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.AddWithValue("@Session", session);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                }
                MessageBox.Show("CA QUERY FINISHED SUCCESSFULLY");
            }
            catch (SqlException sex)
            {
                MessageBox.Show(sex.Message);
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
        #endregion

        #region "     rbtnAQUERY_CheckedChanged    "
        /// <summary>
        /// Mirror of the create handler: only the newly checked alter button loads the 'A' rows.
        /// </summary>
        private void rbtnAQUERY_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtnAQUERY.Checked == true)
                {
                    string cmdstr = "select CAQuery,CADate,CAStatus from PCSNP_CAQUERY where CAType=@CAType order by CADate DESC";
                    da = new SqlDataAdapter(cmdstr, con);
                    da.SelectCommand.Parameters.AddWithValue("@CAType", "A");
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        dgvCAQUERY.AutoGenerateColumns = false;
                        dgvCAQUERY.Columns[0].Name = "CAQuery";
                        dgvCAQUERY.Columns[0].DataPropertyName = "CAQuery";
                        dgvCAQUERY.Columns[1].Name = "CADate";
                        dgvCAQUERY.Columns[1].DataPropertyName = "CADate";
                        dgvCAQUERY.Columns[2].Name = "CAStatus";
                        dgvCAQUERY.Columns[2].DataPropertyName = "CAStatus";
                        dgvCAQUERY.DataSource = dt;
                        dgvCAQUERY.ClearSelection();
                    }
                    else
                    {
                        dgvCAQUERY.DataSource = null;
                        dgvCAQUERY.ClearSelection();
                    }
                }
            }
            catch (SqlException sex)
            {
                MessageBox.Show(sex.Message);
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
        #endregion

        #region "     txtQuery_KeyPress    "
        /// <summary>
        /// Any key typed in the text box hides the empty or not-found tooltip left by an earlier
        /// click.
        /// </summary>
        private void txtQuery_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtQuery);
        }
        #endregion

        #region "     btnGREFRESH_Click    "
        /// <summary>
        /// Reloads the grid for the current mode, which also clears any ticked RUN boxes.
        /// </summary>
        private void btnGREFRESH_Click(object sender, EventArgs e)
        {
            CAGRIDBIND();
        }
        #endregion

        #region "     btnIMPORT_Click    "
        /// <summary>
        /// Copies 'Transport' rows from AUTO_CAQUERY on gcon, dated between the two pickers' dates
        /// inclusive, into PCSNP_CAQUERY on con, skipping any whose text and type already exist
        /// there; copied rows keep their source status and date.
        /// </summary>
        private void btnIMPORT_Click(object sender, EventArgs e)
        {
            try
            {
               
                string str = "select CAQuery,CAType,CAStatus,CADate from AUTO_CAQUERY where CADate between @FCADate and @TCADate and QueryType=@QueryType";
                daSERVER = new SqlDataAdapter(str, gcon);
                // The pickers' custom-format text shows no time, so parsing it back gives that
                // date at midnight.
                daSERVER.SelectCommand.Parameters.AddWithValue("@FCADate", Convert.ToDateTime(dateFCA.Text));
                daSERVER.SelectCommand.Parameters.AddWithValue("@TCADate", Convert.ToDateTime(dateTCA.Text));
                daSERVER.SelectCommand.Parameters.AddWithValue("@QueryType", "Transport");
                dtSERVER = new DataTable();
                daSERVER.Fill(dtSERVER);
                // With no source rows in range, no message is shown and the grid is not rebound.
                if (dtSERVER.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtSERVER.AsEnumerable())
                    {
                            con.Open();
                            string chkCQ = "select CAQuery from PCSNP_CAQUERY where CAQuery=@CAQuery and CAType=@CAType";
                            cmd = new SqlCommand(chkCQ, con);
                            cmd.Parameters.AddWithValue("@CAQuery", dr["CAQuery"].ToString());
                            cmd.Parameters.AddWithValue("@CAType", dr["CAType"].ToString());
                            readCAQuery = cmd.ExecuteReader();
                            bool CQ = readCAQuery.HasRows;
                            con.Close();
                            // Only rows missing locally are inserted, so importing the same range
                            // twice adds nothing the second time.
                            if (CQ == false)
                            {
                                string strquery = "insert into PCSNP_CAQUERY(CAQuery,CAType,CAStatus,CADate)values(@CAQuery,@CAType,@CAStatus,@CADate)";
                                cmd = new SqlCommand(strquery, con);
                                cmd.Parameters.AddWithValue("@CAQuery", dr["CAQuery"].ToString());
                                cmd.Parameters.AddWithValue("@CAType", dr["CAType"].ToString());
                                cmd.Parameters.AddWithValue("@CAStatus", dr["CAStatus"].ToString());
                                // The source date goes through its string form and back, so
                                // parsing depends on the current culture reading what ToString
                                // produced.
                                cmd.Parameters.AddWithValue("@CADate", Convert.ToDateTime(dr["CADate"].ToString()));
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                    }
                    // Shown once, after all rows are processed, whether or not any row was
                    // actually inserted.
                    MessageBox.Show("CA QUERY IMPORT SUCCESSFULLY");
                    CAGRIDBIND();
                }
            }
            catch (SqlException sex)
            {
                MessageBox.Show(sex.Message);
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
        #endregion

        #region "     dgvCAQUERY_RowHeaderMouseClick    "
        /// <summary>
        /// Copies the clicked row's query text into the box, so save, delete or RUN TEXT QUERY act
        /// on it next.
        /// </summary>
        private void dgvCAQUERY_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            index = -1;

            index = dgvCAQUERY.CurrentCell.RowIndex;
            txtQuery.Text = dgvCAQUERY[0, e.RowIndex].Value.ToString();
            txtQuery.Focus();
        }
        #endregion

        #region "     btnRTQUERY_Click    "
        /// <summary>
        /// Runs the text box contents directly as one command on con, without storing it or
        /// touching any CAStatus; the affected-row count is ignored, and only an error or the
        /// success message is shown.
        /// </summary>
        private void btnRTQUERY_Click(object sender, EventArgs e)
        {
            try
            {
                if ((string.IsNullOrEmpty(txtQuery.Text.Trim())))
                {
                    tooltip.ToolTipTitle = "EMPTY";
                    tooltip.Show("QUERY SHOULDN'T EMPTY", txtQuery);
                    txtQuery.Focus();
                }
                else
                {
                    cmdtxtquery = new SqlCommand(txtQuery.Text.Trim(), con);
                    con.Open();
                    cmdtxtquery.ExecuteNonQuery();
                    con.Close();
                    MessageBox.Show("QUERY EXECUTE SUCCESSFULLY");
                }
            }
            catch (SqlException sex)
            {
                MessageBox.Show(sex.Message);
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
        #endregion
    }
}
