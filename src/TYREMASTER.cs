/*
 * Keeps three lists of tyre master data (positions, companies and sizes) in one table,
 * PCSNP_TYREMASTER, where the EntryType value "TP", "TC" or "TS" tells the lists apart and TyrePCS
 * holds the text. Each tab pairs a loader that fills the text box's autocomplete suggestions
 * (TPBIND, TCBIND, TSBIND) with one that binds the tab's grid (DGVTPBIND, DGVTCBIND, DGVTSBIND).
 * Both loaders run for the position tab on load and for a tab again whenever it is selected.
 * Saving trims the typed text, rejects it if it is empty or already stored under the same
 * EntryType, inserts it and reruns both loaders; clicking the Delete column removes a row by
 * SerialId and reloads the same way. All database work shares the one connection con, which each
 * step opens only around its own command and which every handler closes again in finally.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class TYREMASTER : Form
    {
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Shared by every handler; each opens it only around its own command and closes it
        /// afterwards, so it is normally closed between user actions. The TP, TC and TS commands,
        /// adapters and readers are replaced with new objects on each use rather than reused.
        /// </summary>
        SqlConnection con; SqlCommand cmdTP; SqlCommand cmdTC; SqlCommand cmdTS; SqlDataAdapter daTP; SqlDataAdapter daTC; SqlDataAdapter daTS; SqlDataReader readerTP; SqlDataReader readerTC; SqlDataReader readerTS;
        /// <summary>
        /// dtTP, dtTC and dtTS are reassigned by every bind call; after a DGV bind runs, the field
        /// holds the table the grid shows, or an empty table when the grid was left unbound. One
        /// ToolTip serves the validation messages of all three text boxes.
        /// </summary>
        DataSet dsTP; DataSet dsTC; DataSet dsTS; DataTable dtTP; DataTable dtTC; DataTable dtTS; ToolTip tooltiptitle = new ToolTip();
        public TYREMASTER()
        {
            // CreateConnection is called before SqlCon is read, and the connection string is
            // copied into con once here, so con exists before Load, the first handler that uses
            // it, can run.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Only the Tyre Position tab is loaded here because it is the tab selected at start; the
        /// company and size lists load the first time their tab is selected, through
        /// tcTYRECOMPANY_SelectedIndexChanged.
        /// </summary>
        private void TYREPOSITIONMASTER_Load(object sender, EventArgs e)
        {
            try
            {
                // Each bind method catches its own errors and closes con itself, so failures there
                // show a message without stopping the focus change below.
                TPBIND();
                DGVTPBIND();
                this.ActiveControl = txtTYREPOSITION;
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
        /// Rebuilds the autocomplete suggestions from every stored position; a new collection is
        /// built on each call, so deleted values stop being suggested after a reload.
        /// </summary>
        private void TPBIND()
        {
            try
            {
                AutoCompleteStringCollection filter = new AutoCompleteStringCollection();
                string str = "select TyrePCS from PCSNP_TYREMASTER where EntryType=@EntryType"; 
                daTP = new SqlDataAdapter(str, con);
                daTP.SelectCommand.Parameters.AddWithValue("@EntryType", "TP");
                dtTP = new DataTable();
                // Fill opens con itself when it is closed and closes it again afterwards, so no
                // explicit Open is needed before it.
                daTP.Fill(dtTP);
                for (int i = 0; i < dtTP.Rows.Count; i++)
                {
                    // Column 0 is TyrePCS, the only column selected; a database null becomes an
                    // empty string through ToString.
                    filter.Add(dtTP.Rows[i][0].ToString());
                }
                // Suggest shows a drop-down of matching stored values but does not change the text
                // the user has typed.
                txtTYREPOSITION.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtTYREPOSITION.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtTYREPOSITION.AutoCompleteCustomSource = filter;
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
        /// Binds the position grid to the SerialId and TyrePCS of every row with EntryType "TP".
        /// </summary>
        private void DGVTPBIND()
        {
            try
            {
                // Clearing first means that when the query returns no rows the grid stays empty
                // instead of showing the previous list; deleting the last position, for example,
                // leaves DataSource null.
                dgvTyrePosition.DataSource = null;
                string str = "select SerialId,TyrePCS from PCSNP_TYREMASTER where EntryType=@EntryType";
                daTP = new SqlDataAdapter(str, con);
                daTP.SelectCommand.Parameters.AddWithValue("@EntryType", "TP");
                dtTP = new DataTable();
                daTP.Fill(dtTP);
                if(dtTP.Rows.Count>0)
                {
                    // With AutoGenerateColumns off only the three designer columns appear; column
                    // 0 (hidden Serial No.) is mapped to SerialId and column 1 to TyrePCS, while
                    // column 2, the Delete image column, has no data property and shows its fixed
                    // image.
                    dgvTyrePosition.AutoGenerateColumns=false;
                    dgvTyrePosition.Columns[0].Name = "SerialId";
                    dgvTyrePosition.Columns[0].DataPropertyName = "SerialId";
                    dgvTyrePosition.Columns[1].Name = "TyrePCS";
                    dgvTyrePosition.Columns[1].DataPropertyName = "TyrePCS";
                    // Binding raises DataBindingComplete, whose handler clears the grid's
                    // selection.
                    dgvTyrePosition.DataSource = dtTP;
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
        /// Same steps as TPBIND for EntryType "TC", feeding the suggestions of txtTYRECOMPANY.
        /// </summary>
        private void TCBIND()
        {
            try
            {
                AutoCompleteStringCollection filter = new AutoCompleteStringCollection();
                string str = "select TyrePCS from PCSNP_TYREMASTER where EntryType=@EntryType";
                daTC = new SqlDataAdapter(str, con);
                daTC.SelectCommand.Parameters.AddWithValue("@EntryType", "TC");
                dtTC = new DataTable();
                daTC.Fill(dtTC);
                for (int i = 0; i < dtTC.Rows.Count; i++)
                {
                    filter.Add(dtTC.Rows[i][0].ToString());
                }
                txtTYRECOMPANY.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtTYRECOMPANY.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtTYRECOMPANY.AutoCompleteCustomSource = filter;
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
        /// Same steps as DGVTPBIND for the company grid, filtered on EntryType "TC".
        /// </summary>
        private void DGVTCBIND()
        {
            try
            {
                dgvTyreCompany.DataSource = null;
                string str = "select SerialId,TyrePCS from PCSNP_TYREMASTER where EntryType=@EntryType";
                daTC = new SqlDataAdapter(str, con);
                daTC.SelectCommand.Parameters.AddWithValue("@EntryType", "TC");
                dtTC = new DataTable();
                daTC.Fill(dtTC);
                if (dtTC.Rows.Count > 0)
                {
                    dgvTyreCompany.AutoGenerateColumns = false;
                    dgvTyreCompany.Columns[0].Name = "SerialId";
                    dgvTyreCompany.Columns[0].DataPropertyName = "SerialId";
                    dgvTyreCompany.Columns[1].Name = "TyrePCS";
                    dgvTyreCompany.Columns[1].DataPropertyName = "TyrePCS";
                    dgvTyreCompany.DataSource = dtTC;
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
        /// Same steps as TPBIND for EntryType "TS", feeding the suggestions of txtTYRESIZE.
        /// </summary>
        private void TSBIND()
        {
            try
            {
                AutoCompleteStringCollection filter = new AutoCompleteStringCollection();
                string str = "select TyrePCS from PCSNP_TYREMASTER where EntryType=@EntryType";
                daTS = new SqlDataAdapter(str, con);
                daTS.SelectCommand.Parameters.AddWithValue("@EntryType", "TS");
                dtTS = new DataTable();
                daTS.Fill(dtTS);
                for (int i = 0; i < dtTS.Rows.Count; i++)
                {
                    filter.Add(dtTS.Rows[i][0].ToString());
                }
                txtTYRESIZE.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtTYRESIZE.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtTYRESIZE.AutoCompleteCustomSource = filter;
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
        /// Same steps as DGVTPBIND for the size grid, filtered on EntryType "TS".
        /// </summary>
        private void DGVTSBIND()
        {
            try
            {
                dgvTyreSize.DataSource = null;
                string str = "select SerialId,TyrePCS from PCSNP_TYREMASTER where EntryType=@EntryType";
                daTS = new SqlDataAdapter(str, con);
                daTS.SelectCommand.Parameters.AddWithValue("@EntryType", "TS");
                dtTS = new DataTable();
                daTS.Fill(dtTS);
                if (dtTS.Rows.Count > 0)
                {
                    dgvTyreSize.AutoGenerateColumns = false;
                    dgvTyreSize.Columns[0].Name = "SerialId";
                    dgvTyreSize.Columns[0].DataPropertyName = "SerialId";
                    dgvTyreSize.Columns[1].Name = "TyrePCS";
                    dgvTyreSize.Columns[1].DataPropertyName = "TyrePCS";
                    dgvTyreSize.DataSource = dtTS;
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
        /// Validates, checks for a duplicate and inserts a tyre position; for example "  Front Left
        /// " is trimmed to "Front Left" for both the check and the insert.
        /// </summary>
        private void btnTPSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                // Input made only of spaces counts as empty because of Trim; the tooltip shown
                // here is hidden again by txtTYREPOSITION_KeyPress as soon as the user types.
                if (string.IsNullOrEmpty(txtTYREPOSITION.Text.Trim()))
                {
                    tooltiptitle.ToolTipTitle = "EMPTY";
                    tooltiptitle.Show("TYRE POSITION SHOULDN'T EMPTY", txtTYREPOSITION);
                    txtTYREPOSITION.Focus();
                }
                else
                {
                    con.Open();
                    // The duplicate check is limited to EntryType "TP", so the same text can still
                    // be stored as a company or size entry.
                    string strsearch = "select TyrePCS from PCSNP_TYREMASTER where TyrePCS=@TyrePCS and EntryType=@EntryType";
                    cmdTP = new SqlCommand(strsearch, con);
                    cmdTP.Parameters.AddWithValue("@TyrePCS", txtTYREPOSITION.Text.Trim());
                    cmdTP.Parameters.AddWithValue("@EntryType", "TP");
                    readerTP = cmdTP.ExecuteReader();
                    // The result is kept in rowexists before con is closed, so the branch below
                    // does not need the reader.
                    bool rowexists = readerTP != null && readerTP.HasRows;
                    con.Close();
                    if (rowexists)
                    {
                        tooltiptitle.ToolTipTitle = "ALREADY EXIST";
                        tooltiptitle.Show("TYRE POSITION ALREADY EXIST", txtTYREPOSITION);
                        txtTYREPOSITION.Focus();
                    }
                    else
                    {
                        // SerialId is not supplied here; its value comes from the database and is
                        // what DGVTPBIND later reads back for deletes.
                        string strins = "insert into PCSNP_TYREMASTER(TyrePCS,EntryType)values(@TyrePCS,@EntryType)";
                        cmdTP = new SqlCommand(strins, con);
                        cmdTP.Parameters.AddWithValue("@TyrePCS", txtTYREPOSITION.Text.Trim());
                        cmdTP.Parameters.AddWithValue("@EntryType", "TP");
                        con.Open();
                        cmdTP.ExecuteNonQuery();
                        con.Close();
                        // Clearing the box and reloading both the suggestions and the grid makes
                        // the new value appear in each at once.
                        txtTYREPOSITION.Text = "";
                        TPBIND();
                        DGVTPBIND();
                        this.ActiveControl = txtTYREPOSITION;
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
                 // Closing an already closed SqlConnection does nothing, so this is harmless after
                 // the explicit Close calls above.
                 con.Close();
            }
        }

        /// <summary>
        /// Only clears the input and refocuses it; the grid and the suggestions are not reloaded.
        /// </summary>
        private void btnTPRESET_Click(object sender, EventArgs e)
        {
            txtTYREPOSITION.Text = "";
            this.ActiveControl = txtTYREPOSITION;
        }
    
        /// <summary>
        /// The form closes only when the user confirms with OK; Cancel leaves it open.
        /// </summary>
        private void btnTPCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Same flow as btnTPSAVE_Click, using EntryType "TC" and the company text box.
        /// </summary>
        private void btnTCSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtTYRECOMPANY.Text.Trim()))
                {
                    tooltiptitle.ToolTipTitle = "EMPTY";
                    tooltiptitle.Show("TYRE COMPANY SHOULDN'T EMPTY", txtTYRECOMPANY);
                    txtTYRECOMPANY.Focus();
                }
                else
                {
                    con.Open();
                    string strsearch = "select TyrePCS from PCSNP_TYREMASTER where TyrePCS=@TyrePCS and EntryType=@EntryType";
                    cmdTC = new SqlCommand(strsearch, con);
                    cmdTC.Parameters.AddWithValue("@TyrePCS", txtTYRECOMPANY.Text.Trim());
                    cmdTC.Parameters.AddWithValue("@EntryType", "TC");
                    readerTC = cmdTC.ExecuteReader();
                    bool rowexists = readerTC != null && readerTC.HasRows;
                    con.Close();
                    if (rowexists)
                    {
                        tooltiptitle.ToolTipTitle = "ALREADY EXIST";
                        tooltiptitle.Show("TYRE COMPANY ALREADY EXIST", txtTYRECOMPANY);
                        txtTYRECOMPANY.Focus();
                    }
                    else
                    {
                        string strins = "insert into PCSNP_TYREMASTER(TyrePCS,EntryType)values(@TyrePCS,@EntryType)";
                        cmdTC = new SqlCommand(strins, con);
                        cmdTC.Parameters.AddWithValue("@TyrePCS", txtTYRECOMPANY.Text.Trim());
                        cmdTC.Parameters.AddWithValue("@EntryType", "TC");
                        con.Open();
                        cmdTC.ExecuteNonQuery();
                        con.Close();
                        txtTYRECOMPANY.Text = "";
                        TCBIND();
                        DGVTCBIND();
                        this.ActiveControl = txtTYRECOMPANY;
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
        /// Only clears the company input and refocuses it; nothing is reloaded.
        /// </summary>
        private void btnTCRESET_Click(object sender, EventArgs e)
        {
            txtTYRECOMPANY.Text = "";
            this.ActiveControl = txtTYRECOMPANY;
        }

        private void btnTCCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Any key typed into the box hides the EMPTY or ALREADY EXIST tooltip left by the last
        /// save attempt.
        /// </summary>
        private void txtTYREPOSITION_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltiptitle.Hide(txtTYREPOSITION); 
        }

        private void txtTYRECOMPANY_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltiptitle.Hide(txtTYRECOMPANY); 
        }

        private void txtTYRESIZE_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltiptitle.Hide(txtTYRESIZE);
        }

        /// <summary>
        /// Same flow as btnTPSAVE_Click, using EntryType "TS" and the size text box.
        /// </summary>
        private void btnTSSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtTYRESIZE.Text.Trim()))
                {
                    tooltiptitle.ToolTipTitle = "EMPTY";
                    tooltiptitle.Show("TYRE SIZE SHOULDN'T EMPTY", txtTYRESIZE);
                    txtTYRESIZE.Focus();
                }
                else
                {
                    con.Open();
                    string strsearch = "select TyrePCS from PCSNP_TYREMASTER where TyrePCS=@TyrePCS and EntryType=@EntryType";
                    cmdTS = new SqlCommand(strsearch, con);
                    cmdTS.Parameters.AddWithValue("@TyrePCS", txtTYRESIZE.Text.Trim());
                    cmdTS.Parameters.AddWithValue("@EntryType", "TS");
                    readerTS = cmdTS.ExecuteReader();
                    bool rowexists = readerTS != null && readerTS.HasRows;
                    con.Close();
                    if (rowexists)
                    {
                        tooltiptitle.ToolTipTitle = "ALREADY EXIST";
                        tooltiptitle.Show("TYRE SIZE ALREADY EXIST", txtTYRESIZE);
                        txtTYRESIZE.Focus();
                    }
                    else
                    {
                        string strins = "insert into PCSNP_TYREMASTER(TyrePCS,EntryType)values(@TyrePCS,@EntryType)";
                        cmdTS = new SqlCommand(strins, con);
                        cmdTS.Parameters.AddWithValue("@TyrePCS", txtTYRESIZE.Text.Trim());
                        cmdTS.Parameters.AddWithValue("@EntryType", "TS");
                        con.Open();
                        cmdTS.ExecuteNonQuery();
                        con.Close();
                        txtTYRESIZE.Text = "";
                        TSBIND();
                        DGVTSBIND();
                        this.ActiveControl = txtTYRESIZE;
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
        /// Only clears the size input and refocuses it; nothing is reloaded.
        /// </summary>
        private void btnTSRESET_Click(object sender, EventArgs e)
        {
            txtTYRESIZE.Text = "";
            this.ActiveControl = txtTYRESIZE;
        }

        private void btnTSCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Handles clicks in the position grid; only column 2, the Delete image column set up in
        /// the designer, leads to a delete.
        /// </summary>
        private void dgvTyrePosition_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicks on headers arrive with an index of -1 and are ignored.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (e.ColumnIndex == 2)
                {
                    // The delete matches SerialId alone, not EntryType; the id comes from hidden
                    // column 0 of the clicked row, so a row whose Serial No. cell shows 7 deletes
                    // SerialId 7.
                    string strdel = "delete from PCSNP_TYREMASTER where SerialId=@SerialId";
                    cmdTP = new SqlCommand(strdel, con);
                    // If the formatted value is not a whole number, Convert.ToInt32 throws and the
                    // general catch shows the message.
                    cmdTP.Parameters.AddWithValue("@SerialId", Convert.ToInt32(dgvTyrePosition.Rows[e.RowIndex].Cells[0].FormattedValue));
                    con.Open();
                    cmdTP.ExecuteNonQuery();
                    con.Close();
                    // No confirmation is asked: one click deletes the row, then both the
                    // suggestions and the grid are reloaded.
                    TPBIND();
                    DGVTPBIND();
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
        /// Runs after each rebind and clears the selection the grid places on its first row, so no
        /// entry appears selected.
        /// </summary>
        private void dgvTyrePosition_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvTyrePosition.ClearSelection();
        }

        /// <summary>
        /// Same delete handling as dgvTyrePosition_CellContentClick, applied to the company grid
        /// and reloading its lists.
        /// </summary>
        private void dgvTyreCompany_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (e.ColumnIndex == 2)
                {
                    string strdel = "delete from PCSNP_TYREMASTER where SerialId=@SerialId";
                    cmdTC = new SqlCommand(strdel, con);
                    cmdTC.Parameters.AddWithValue("@SerialId", Convert.ToInt32(dgvTyreCompany.Rows[e.RowIndex].Cells[0].FormattedValue));
                    con.Open();
                    cmdTC.ExecuteNonQuery();
                    con.Close();
                    TCBIND();
                    DGVTCBIND();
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
        /// Clears the company grid's selection after each rebind.
        /// </summary>
        private void dgvTyreCompany_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvTyreCompany.ClearSelection();
        }

        /// <summary>
        /// Same delete handling as dgvTyrePosition_CellContentClick, applied to the size grid and
        /// reloading its lists.
        /// </summary>
        private void dgvTyreSize_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (e.ColumnIndex == 2)
                {
                    string strdel = "delete from PCSNP_TYREMASTER where SerialId=@SerialId";
                    cmdTS = new SqlCommand(strdel, con);
                    cmdTS.Parameters.AddWithValue("@SerialId", Convert.ToInt32(dgvTyreSize.Rows[e.RowIndex].Cells[0].FormattedValue));
                    con.Open();
                    cmdTS.ExecuteNonQuery();
                    con.Close();
                    TSBIND();
                    DGVTSBIND();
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
        /// Clears the size grid's selection after each rebind.
        /// </summary>
        private void dgvTyreSize_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvTyreSize.ClearSelection();
        }

        /// <summary>
        /// Whenever the selected tab changes, including through F1 to F3 in TYREMASTER_KeyDown,
        /// this reloads that tab's suggestions and grid and clears its text box; the else branch is
        /// the third tab, Tyre Size.
        /// </summary>
        private void tcTYRECOMPANY_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(tcTYRECOMPANY.SelectedTab==tbTyrePosition)
            {
                TPBIND();
                DGVTPBIND();
                txtTYREPOSITION.Text = "";
                this.ActiveControl = txtTYREPOSITION;
            }
            else if(tcTYRECOMPANY.SelectedTab==tbTyreCompany)
            {
                TCBIND();
                DGVTCBIND();
                txtTYRECOMPANY.Text = "";
                this.ActiveControl=txtTYRECOMPANY;
            }
            else
            {
                TSBIND();
                DGVTSBIND();
                txtTYRESIZE.Text = "";
                this.ActiveControl=txtTYRESIZE;
            }
        }

        /// <summary>
        /// KeyPreview is set in the designer, so this runs before the focused control sees the key.
        /// </summary>
        private void TYREMASTER_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter moves focus to the next control in tab order, wrapping at the end;
                // SuppressKeyPress keeps the key itself from reaching the focused control.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            // Escape asks for the same confirmation as the CLOSE buttons; Cancel returns early and
            // leaves the form open.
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
            // F1, F2 and F3 pick the position, company and size tabs; the tab change then triggers
            // the reload in tcTYRECOMPANY_SelectedIndexChanged.
            if (e.KeyCode == Keys.F1)
            {
                tcTYRECOMPANY.SelectedTab = tbTyrePosition;
            }
            if (e.KeyCode == Keys.F2)
            {
                tcTYRECOMPANY.SelectedTab = tbTyreCompany;
            }
            if (e.KeyCode == Keys.F3)
            {
                tcTYRECOMPANY.SelectedTab = tbTyreSize;
            }
        }

        /// <summary>
        /// The toolbar's close button uses the same confirmation as the CLOSE button on each tab.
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
