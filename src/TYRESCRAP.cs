/*
 * Runs the tyre scrap entry screen. The user picks a firm, builds a grid of tyres to scrap, and
 * saves them as rows of type "TS" in PCSNP_TYREHISTORY under one reference number. Typing a tyre
 * number runs a stored-procedure search into a lookup grid. Leaving the box fills size, company,
 * position and vehicle from the newest matching take-out ("TTO") row, and btnADD_Click passes the
 * fields to GETCALCULATE, which adds or overwrites a row of dgvTYREPURCHASE. In NEW mode a save
 * draws the number from GETCURRREFRENCEBIND and inserts each row; in MODIFY mode a reference
 * loaded through PassTyreScrapReference is rewritten in one transaction, and DELETE marks it "D".
 * Saves and deletes also tag or release the matching take-out rows with status "11" or "22" and
 * write an operational log, all over the one shared connection con.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class TYRESCRAP : Form
    { 
        /// <summary>
        /// Single connection shared by every query on this form, built from the connection string
        /// DataLAccess prepares; each method opens it around its own commands and closes it again,
        /// mostly in a finally block, so no method may assume it is already open.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// The adapter and command fields are reused by every method and replaced on each call, so
        /// an output parameter must be read from cmd before any other method builds a new command.
        /// </summary>
        SqlDataAdapter da;
        SqlCommand cmd;
        /// <summary>
        /// ds holds the firm lookup in Load, dsCMPINFO the firm list bound to cmbFIRM, dsTPINFO the
        /// header values of a loaded reference and dsTYREINFO the take-out row found for a typed
        /// tyre number.
        /// </summary>
        DataSet ds,dsCMPINFO,dsTPINFO,dsTYREINFO;
        /// <summary>
        /// dt receives each lookup-grid result and is handed straight to that grid as its
        /// DataSource; dtTPDETAIL holds the detail rows of a loaded reference and becomes the
        /// DataSource of dgvTYREPURCHASE, so MODIFY-mode additions later go through this table.
        /// </summary>
        DataTable dt,dtTPDETAIL;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// One ToolTip serves every field; its title is set just before each Show, and the
        /// key-press handlers hide it once the user types into the field it points at.
        /// </summary>
        ToolTip toolTip = new ToolTip();

        /// <summary>
        /// Filled in TYRESCRAP_Load from the owning LOGIN form; organization becomes the Firm
        /// filter and session the Session filter of every query, so queries run before Load would
        /// filter on empty strings.
        /// </summary>
        string date = "", userlevel = "", organization = "", session = "";
        /// <summary>
        /// buid is the logged-in user id written as TR_CUid on save and TR_DUid on delete; obuid
        /// takes the TR_CUid of a loaded reference; mname is the machine name passed to the
        /// operational log.
        /// </summary>
        string buid = "", obuid = "", mname = "";
        /// <summary>
        /// seriesprefix is written to TR_Prefix and logged; it is set by GETCURRREFRENCEBIND before
        /// a NEW save or from TR_Prefix when a saved reference is loaded.
        /// </summary>
        string seriesprefix="",pvtype="",statetype="",helptext="";
        /// <summary>
        /// TR_FRemark value reused when a loaded reference is rewritten in MODIFY mode; it starts
        /// as "OFFLINE", the value a NEW save always writes, and PassTyreScrapReference replaces it
        /// with the stored one.
        /// </summary>
        string fremark = "OFFLINE";
        /// <summary>
        /// Index of the dgvTYREPURCHASE row whose tyre number matches txtTYRENO, or -1 when none
        /// does; GETCALCULATE recomputes it on every ADD before choosing between overwrite and
        /// append.
        /// </summary>
        int prowindex = -1;

        /// <summary>
        /// Signature used to hand the help text, session, firm combo box and organization to
        /// SEARCHFORM.TXTPDATA before the search window is shown.
        /// </summary>
        public delegate void delPassPV(string strhelp, string ssn, ComboBox subfm, string fm);

        /// <summary>
        /// Prepares the shared connection before InitializeComponent, so con already exists when
        /// any designer-wired event handler first runs a query.
        /// </summary>
        public TYRESCRAP()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Loads the saved scrap reference p into the form for MODIFY. The detail query fills
        /// dgvTYREPURCHASE and the header query restores prefix, date, TR_FRemark and creator. Both
        /// filter on TR_Type "TS", the current session, the firm shown in cmbFIRM and organization,
        /// so the combo must already show the firm the reference was saved under.
        /// </summary>
        public void PassTyreScrapReference(string p)
        {
            try
            {
                // The grid is unbound and emptied first so rows entered earlier do not survive,
                // and obuid is reset so a reference without header rows leaves it empty.
                dgvTYREPURCHASE.DataSource = null;
                dgvTYREPURCHASE.Rows.Clear();
                obuid = "";
                // The box is filled before the queries because both read the reference back from
                // it, trimmed.
                txtREFERENCENO.Text = p;

                string myquery = "select TR_ID,TR_TyreNo,TR_Size,TR_Position,TR_Company,TR_RunningKM,TR_VehicleNo,TR_VehicleType,TR_VehicleOdometer,TR_FSERDate,TR_Remark from PCSNP_TYREHISTORY where TR_No=@TR_No and TR_Type=@TR_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(myquery, con);
                da.SelectCommand.Parameters.AddWithValue("@TR_No", txtREFERENCENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TR_Type", "TS");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dtTPDETAIL = new DataTable();
                da.Fill(dtTPDETAIL);

                // When no detail rows match, the grid stays unbound and empty and dtTPDETAIL is
                // simply discarded.
                if (dtTPDETAIL.Rows.Count > 0)
                {
                    // Columns are matched to the query by index 0 through 10, so the designer
                    // order of the grid columns must keep pace with the select list; column 11,
                    // the Remove image, has no data property. Turning AutoGenerateColumns off
                    // stops binding from appending a second set of columns.
                    dgvTYREPURCHASE.AutoGenerateColumns = false;
                    dgvTYREPURCHASE.Columns[0].Name = "TR_ID"; dgvTYREPURCHASE.Columns[0].DataPropertyName = "TR_ID";
                    dgvTYREPURCHASE.Columns[1].Name = "TR_TyreNo"; dgvTYREPURCHASE.Columns[1].DataPropertyName = "TR_TyreNo";
                    dgvTYREPURCHASE.Columns[2].Name = "TR_Size"; dgvTYREPURCHASE.Columns[2].DataPropertyName = "TR_Size";
                    dgvTYREPURCHASE.Columns[3].Name = "TR_Position"; dgvTYREPURCHASE.Columns[3].DataPropertyName = "TR_Position";
                    dgvTYREPURCHASE.Columns[4].Name = "TR_Company"; dgvTYREPURCHASE.Columns[4].DataPropertyName = "TR_Company";
                    dgvTYREPURCHASE.Columns[5].Name = "TR_RunningKM"; dgvTYREPURCHASE.Columns[5].DataPropertyName = "TR_RunningKM";
                    dgvTYREPURCHASE.Columns[6].Name = "TR_VehicleNo"; dgvTYREPURCHASE.Columns[6].DataPropertyName = "TR_VehicleNo";
                    dgvTYREPURCHASE.Columns[7].Name = "TR_VehicleType"; dgvTYREPURCHASE.Columns[7].DataPropertyName = "TR_VehicleType";
                    dgvTYREPURCHASE.Columns[8].Name = "TR_VehicleOdometer"; dgvTYREPURCHASE.Columns[8].DataPropertyName = "TR_VehicleOdometer";
                    dgvTYREPURCHASE.Columns[9].Name = "TR_FSERDate"; dgvTYREPURCHASE.Columns[9].DataPropertyName = "TR_FSERDate";
                    dgvTYREPURCHASE.Columns[10].Name = "TR_Remark"; dgvTYREPURCHASE.Columns[10].DataPropertyName = "TR_Remark";

                    // Once bound, dgvTYREPURCHASE no longer accepts Rows.Add, which is why
                    // GETCALCULATE adds MODIFY rows to this DataTable instead.
                    dgvTYREPURCHASE.DataSource = dtTPDETAIL;
                }

                // distinct collapses the per-tyre rows into the header values they share; only the
                // first returned row is read, so if differing headers existed, whichever comes
                // back first wins.
                string detailquery = "select distinct TR_Prefix,TR_InvNo,TR_BillToId,TR_BillToName,TR_InvDate,TR_EntryDate,TR_FRemark,TR_CUid from PCSNP_TYREHISTORY where TR_No=@TR_No and TR_Type=@TR_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(detailquery, con);
                da.SelectCommand.Parameters.AddWithValue("@TR_No", txtREFERENCENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TR_Type", "TS");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dsTPINFO = new DataSet();
                da.Fill(dsTPINFO, "PCSNP_TYREHISTORY");

                // With no header row, prefix, date, remark and creator keep whatever values they
                // held before.
                if (dsTPINFO.Tables["PCSNP_TYREHISTORY"].Rows.Count > 0)
                {
                    seriesprefix = dsTPINFO.Tables["PCSNP_TYREHISTORY"].Rows[0]["TR_Prefix"].ToString();
                    // TR_InvDate is turned into text and parsed again with Convert.ToDateTime, so
                    // it goes through the current culture's date format.
                    dateREFERENCE.Value = Convert.ToDateTime(dsTPINFO.Tables["PCSNP_TYREHISTORY"].Rows[0]["TR_InvDate"].ToString());
                    fremark = dsTPINFO.Tables["PCSNP_TYREHISTORY"].Rows[0]["TR_FRemark"].ToString();
                    obuid = dsTPINFO.Tables["PCSNP_TYREHISTORY"].Rows[0]["TR_CUid"].ToString();
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Takes the session context from the owner, binds the firm list, preselects the firm
        /// flagged User_Level 'T', fetches the next reference number and moves the hidden lookup
        /// grids into place. The form must be shown with a LOGIN as Owner; otherwise the cast
        /// throws and only an error message appears.
        /// </summary>
        private void TYRESCRAP_Load(object sender, EventArgs e)
        {
            try
            {
                // Owner is only available once the form is being shown, which is why these values
                // are read here and not in the constructor.
                LOGIN lgn = (LOGIN)Owner;
                date = lgn.label9.Text;
                userlevel = lgn.lbluserlevel.Text;
                // organization is the owner's caption after the "->" marker: for "MAIN->ABC"
                // IndexOf gives 4 and Substring(6) yields "ABC"; with no marker IndexOf gives -1
                // and the text from index 1 onward is taken.
                organization = lgn.Text.Substring(lgn.Text.IndexOf("->") + 2);
                session = lgn.label13.Text;
                buid = lgn.lbluid.Text;
                mname = Environment.MachineName;

                this.Text = "TYRE SCRAP ENTRY ->" + organization;
                // BINDCOMPANY runs after session and organization are set, because changing the
                // combo's text runs GETRESET, which can call GETREFERENCEBIND with those values.
                BINDCOMPANY();

                string orgquery = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(orgquery, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");

                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    // Assigning Text raises cmbFIRM_TextChanged, so the form is reset against this
                    // firm; when no organization has User_Level 'T' the combo stays blank.
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }

                // Called explicitly so the reference box shows the number for the firm now in the
                // combo, whether or not the text change above already fetched one.
                GETREFERENCEBIND();

                // The designer leaves the lookup grids only a few pixels high; here each gets its
                // working size and sits at y = 200, just under the entry row and below the field
                // it serves: tyre numbers at x 8, sizes 157, positions 300, companies 446,
                // vehicles 607.
                dgvTyreList.Size = new Size(1108, 342);
                dgvTyreList.Location = new Point(8, 200);

                dgvTyreSizeList.Size = new Size(360, 232);
                dgvTyreSizeList.Location = new Point(157, 200);

                dgvTyrePositionList.Size = new Size(360, 202);
                dgvTyrePositionList.Location = new Point(300, 200);

                dgvTyreCompanyList.Size = new Size(360, 202);
                dgvTyreCompanyList.Location = new Point(446, 200);

                dgvVehOwnerList.Size = new Size(492, 331);
                dgvVehOwnerList.Location = new Point(607, 200);

                // Focus starts on the firm combo, the first stop in the entry flow.
                ActiveControl = cmbFIRM;
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Fills cmbFIRM with Organization_Name from every row of PCSNP_FIRM; when the table is
        /// empty the combo is left unbound.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                string myquery = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(myquery, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    // Clearing the selection after binding stops the combo from showing the first
                    // firm by default, leaving the choice to Load or the user.
                    cmbFIRM.SelectedIndex = -1;
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Asks GETTYRESCRAPSERIES for the current number of the "TS Reference" series for this
        /// session, firm and organization and shows it in txtREFERENCENO. Only the bare number
        /// comes back; a NEW save replaces it with the prefixed value from GETCURRREFRENCEBIND.
        /// </summary>
        private void GETREFERENCEBIND()
        {
            try
            {
                cmd = new SqlCommand("GETTYRESCRAPSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "TS Reference");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                // @CurrNo is a 30-character output parameter; if the procedure sets it to NULL,
                // Value is DBNull and ToString leaves the box empty.
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                txtREFERENCENO.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException sqle) { MessageBox.Show(sqle.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { con.Close(); }
        }

        private string VEHICLEEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_VEHICLE_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@VehicleNo", txtVEHICLENO.Text.Trim());
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                // Output parameters are populated once ExecuteNonQuery returns, so reading the
                // result after the connection is closed still works.
                return cmd.Parameters["@result"].Value.ToString();
            }
            catch (SqlException) { return "Does Not Exist"; }
            catch (Exception) { return "Does Not Exist"; }
            finally { con.Close(); }
        }

        /// <summary>
        /// Checks tyre number, size and company in that order, stopping at the first blank one with
        /// a tooltip on it, then hands the fields to GETCALCULATE and clears them for the next
        /// tyre; position, vehicle and remark may be left blank.
        /// </summary>
        private void btnADD_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTYRENO.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("TYRE NO. SHOULDN'T EMPTY", txtTYRENO);
                txtTYRENO.Focus();
                return;
            }

            if (string.IsNullOrEmpty(txtTYRESIZE.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("TYRE SIZE SHOULDN'T EMPTY", txtTYRESIZE);
                txtTYRESIZE.Focus();
                return;
            }

            if (string.IsNullOrEmpty(txtTYRECOMPANY.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("TYRE COMPANY SHOULDN'T EMPTY", txtTYRECOMPANY);
                txtTYRECOMPANY.Focus();
                return;
            }

            // In MODIFY mode rows are only added once a reference number is present;
            // txtREFERENCENO takes no typing, so it gets one only from loading a saved reference.
            if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()) && rbtnMODIFY.Checked)
            {
                MessageBox.Show("REFERENCE NO. SHOULDN'T EMPTY");
                return;
            }

            GETCALCULATE();

            // After the row is written the grid is left unhighlighted and every entry field is
            // emptied, with focus back on the tyre number for the next tyre.
            dgvTYREPURCHASE.ClearSelection();
            txtTYRENO.Text = ""; txtTYRESIZE.Text = ""; txtTYREPOSITION.Text = ""; txtTYRECOMPANY.Text = "";
            txtRUNNINGKM.Text = ""; txtVEHICLENO.Text = ""; txtVEHICLETYPE.Text = "";
            txtVEHICLEODOMETER.Text = ""; txtREMARK.Text = "";

            txtTYRENO.Focus();
        }
        /// <summary>
        /// Writes the entry fields into dgvTYREPURCHASE, overwriting the row that already holds the
        /// same tyre number or else adding one. Blank running km and odometer become "0" and the
        /// scrapping date is stored as the picker's dd/MM/yyyy text. Any exception shows an error
        /// box, leaving the grid as far as the writes got.
        /// </summary>
        private void GETCALCULATE()
        {
            try
            {
                int row = -1;
                
                prowindex = -1;

                // The loop does not stop at the first hit, so a tyre number present twice updates
                // the last matching row. Example: rows hold T1 and T2; typing T2 sets prowindex to
                // 1 and rewrites that row, while T3 leaves -1 and appends row 2. The comparison is
                // exact and case-sensitive; txtTYRENO's upper casing keeps typed numbers
                // consistent.
                foreach (DataGridViewRow dgvr in dgvTYREPURCHASE.Rows)
                {
                    if (dgvr.Cells[1].FormattedValue.ToString().Equals(txtTYRENO.Text.Trim()))
                    {
                        prowindex = dgvr.Index;
                    }
                }

                // NEW mode works on an unbound grid, so both overwrite and append go straight to
                // the cells; column 0, the hidden id, stays empty for rows entered here.
                if (rbtnNEW.Checked)
                {
                    if (prowindex != -1)
                    {
                        dgvTYREPURCHASE[2, prowindex].Value = txtTYRESIZE.Text.Trim();
                        dgvTYREPURCHASE[3, prowindex].Value = txtTYREPOSITION.Text.Trim();
                        dgvTYREPURCHASE[4, prowindex].Value = txtTYRECOMPANY.Text.Trim();
                        dgvTYREPURCHASE[5, prowindex].Value = string.IsNullOrEmpty(txtRUNNINGKM.Text.Trim())?"0":txtRUNNINGKM.Text.Trim();
                        dgvTYREPURCHASE[6, prowindex].Value = txtVEHICLENO.Text.Trim();
                        dgvTYREPURCHASE[7, prowindex].Value = txtVEHICLETYPE.Text.Trim();
                        dgvTYREPURCHASE[8, prowindex].Value = string.IsNullOrEmpty(txtVEHICLEODOMETER.Text.Trim())?"0":txtVEHICLEODOMETER.Text.Trim();
                        dgvTYREPURCHASE[9, prowindex].Value = dateSCRAPPING.Text;
                        dgvTYREPURCHASE[10, prowindex].Value = txtREMARK.Text.Trim();
                    }
                    else
                    {
                        // Rows.Add appends at the end, so the new row's index is Count - 1;
                        // AllowUserToAddRows is off, so no blank new-row follows it.
                        dgvTYREPURCHASE.Rows.Add();
                        row = dgvTYREPURCHASE.Rows.Count - 1;

                        dgvTYREPURCHASE[1, row].Value = txtTYRENO.Text.Trim();
                        dgvTYREPURCHASE[2, row].Value = txtTYRESIZE.Text.Trim();
                        dgvTYREPURCHASE[3, row].Value = txtTYREPOSITION.Text.Trim();
                        dgvTYREPURCHASE[4, row].Value = txtTYRECOMPANY.Text.Trim();
                        dgvTYREPURCHASE[5, row].Value = string.IsNullOrEmpty(txtRUNNINGKM.Text.Trim()) ? "0" : txtRUNNINGKM.Text.Trim();
                        dgvTYREPURCHASE[6, row].Value = txtVEHICLENO.Text.Trim();
                        dgvTYREPURCHASE[7, row].Value = txtVEHICLETYPE.Text.Trim();
                        dgvTYREPURCHASE[8, row].Value = string.IsNullOrEmpty(txtVEHICLEODOMETER.Text.Trim()) ? "0" : txtVEHICLEODOMETER.Text.Trim();
                        dgvTYREPURCHASE[9, row].Value = dateSCRAPPING.Text;
                        dgvTYREPURCHASE[10, row].Value = txtREMARK.Text.Trim();
                    }
                }
                else
                {
                    // MODIFY mode first overwrites a matching row in place, whether or not the
                    // grid is bound.
                    if (prowindex != -1)
                    {
                        dgvTYREPURCHASE[2, prowindex].Value = txtTYRESIZE.Text.Trim();
                        dgvTYREPURCHASE[3, prowindex].Value = txtTYREPOSITION.Text.Trim();
                        dgvTYREPURCHASE[4, prowindex].Value = txtTYRECOMPANY.Text.Trim();
                        dgvTYREPURCHASE[5, prowindex].Value = string.IsNullOrEmpty(txtRUNNINGKM.Text.Trim()) ? "0" : txtRUNNINGKM.Text.Trim();
                        dgvTYREPURCHASE[6, prowindex].Value = txtVEHICLENO.Text.Trim();
                        dgvTYREPURCHASE[7, prowindex].Value = txtVEHICLETYPE.Text.Trim();
                        dgvTYREPURCHASE[8, prowindex].Value = string.IsNullOrEmpty(txtVEHICLEODOMETER.Text.Trim()) ? "0" : txtVEHICLEODOMETER.Text.Trim();
                        dgvTYREPURCHASE[9, prowindex].Value = dateSCRAPPING.Text;
                        dgvTYREPURCHASE[10, prowindex].Value = txtREMARK.Text.Trim();
                    }
                    else if(dgvTYREPURCHASE.DataSource==null)
                    {
                        if (prowindex == -1)
                        {
                            dgvTYREPURCHASE.Rows.Add();
                            row = dgvTYREPURCHASE.Rows.Count - 1;

                            dgvTYREPURCHASE[1, row].Value = txtTYRENO.Text.Trim();
                            dgvTYREPURCHASE[2, row].Value = txtTYRESIZE.Text.Trim();
                            dgvTYREPURCHASE[3, row].Value = txtTYREPOSITION.Text.Trim();
                            dgvTYREPURCHASE[4, row].Value = txtTYRECOMPANY.Text.Trim();
                            dgvTYREPURCHASE[5, row].Value = string.IsNullOrEmpty(txtRUNNINGKM.Text.Trim()) ? "0" : txtRUNNINGKM.Text.Trim();
                            dgvTYREPURCHASE[6, row].Value = txtVEHICLENO.Text.Trim();
                            dgvTYREPURCHASE[7, row].Value = txtVEHICLETYPE.Text.Trim();
                            dgvTYREPURCHASE[8, row].Value = string.IsNullOrEmpty(txtVEHICLEODOMETER.Text.Trim()) ? "0" : txtVEHICLEODOMETER.Text.Trim();
                            dgvTYREPURCHASE[9, row].Value = dateSCRAPPING.Text;
                            dgvTYREPURCHASE[10, row].Value = txtREMARK.Text.Trim();
                        }
                        else
                        {
                            dgvTYREPURCHASE[2, prowindex].Value = txtTYRESIZE.Text.Trim();
                            dgvTYREPURCHASE[3, prowindex].Value = txtTYREPOSITION.Text.Trim();
                            dgvTYREPURCHASE[4, prowindex].Value = txtTYRECOMPANY.Text.Trim();
                            dgvTYREPURCHASE[5, prowindex].Value = string.IsNullOrEmpty(txtRUNNINGKM.Text.Trim()) ? "0" : txtRUNNINGKM.Text.Trim();
                            dgvTYREPURCHASE[6, prowindex].Value = txtVEHICLENO.Text.Trim();
                            dgvTYREPURCHASE[7, prowindex].Value = txtVEHICLETYPE.Text.Trim();
                            dgvTYREPURCHASE[8, prowindex].Value = string.IsNullOrEmpty(txtVEHICLEODOMETER.Text.Trim()) ? "0" : txtVEHICLEODOMETER.Text.Trim();
                            dgvTYREPURCHASE[9, prowindex].Value = dateSCRAPPING.Text;
                            dgvTYREPURCHASE[10, prowindex].Value = txtREMARK.Text.Trim();
                        }
                    }
                    else
                    {
                        // A bound grid refuses Rows.Add, so the row goes into the DataTable behind
                        // it and shows up through binding; TR_ID is not assigned here because the
                        // row has not been saved.
                        DataTable tableTYRESCRAP = dgvTYREPURCHASE.DataSource as DataTable;
                        DataRow tableRowTYRESCRAP = tableTYRESCRAP.NewRow();

                        tableRowTYRESCRAP["TR_TyreNo"] = txtTYRENO.Text.Trim();
                        tableRowTYRESCRAP["TR_Size"] = txtTYRESIZE.Text.Trim();
                        tableRowTYRESCRAP["TR_Position"] = txtTYREPOSITION.Text.Trim();
                        tableRowTYRESCRAP["TR_Company"] = txtTYRECOMPANY.Text.Trim();
                        tableRowTYRESCRAP["TR_RunningKM"] = string.IsNullOrEmpty(txtRUNNINGKM.Text.Trim()) ? "0" : txtRUNNINGKM.Text.Trim();
                        tableRowTYRESCRAP["TR_VehicleNo"] = txtVEHICLENO.Text.Trim();
                        tableRowTYRESCRAP["TR_VehicleType"] = txtVEHICLETYPE.Text.Trim();
                        tableRowTYRESCRAP["TR_VehicleOdometer"] = string.IsNullOrEmpty(txtVEHICLEODOMETER.Text.Trim()) ? "0" : txtVEHICLEODOMETER.Text.Trim();
                        tableRowTYRESCRAP["TR_FSERDate"] = dateSCRAPPING.Text;
                        tableRowTYRESCRAP["TR_Remark"] = txtREMARK.Text.Trim();
                        tableTYRESCRAP.Rows.Add(tableRowTYRESCRAP);
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Calls GETCURRTYRESCRAPSERIES for the "TS Reference" series and sets seriesprefix and
        /// txtREFERENCENO, the latter as prefix followed by number: prefix "TS/" and number "15"
        /// give "TS/15". It runs at the start of every NEW save, so the saved reference can differ
        /// from the number shown when the form was reset.
        /// </summary>
        private void GETCURRREFRENCEBIND()
        {
            try
            {
                cmd = new SqlCommand("GETCURRTYRESCRAPSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "TS Reference");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrPrefix", SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrPrefix"].Direction = ParameterDirection.Output;
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                // The prefix is also kept on its own because the insert writes it to TR_Prefix,
                // while TR_No receives the combined text.
                seriesprefix = cmd.Parameters["@CurrPrefix"].Value.ToString();
                txtREFERENCENO.Text = cmd.Parameters["@CurrPrefix"].Value.ToString()+cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException sqle) { MessageBox.Show(sqle.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Saves the grid under the reference in txtREFERENCENO. NEW mode inserts each row and then
        /// tags its take-out rows, one statement at a time without a transaction; MODIFY mode
        /// rewrites the whole reference inside one transaction. Both paths then log, report success
        /// and clear the form. On failure a message is shown; in NEW mode, rows inserted before the
        /// failure stay in the table.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("REFERENCE NO. SHOULDN'T EMPTY", txtREFERENCENO);
                    txtREFERENCENO.Focus();
                    return;
                }

                // AllowUserToAddRows is off, so Rows.Count is exactly the number of tyres entered
                // and zero means there is nothing to save.
                if (dgvTYREPURCHASE.Rows.Count <= 0)
                {
                    MessageBox.Show("MUST BE ONE PARTICULAR IN A TYRE SCRAP");
                    return;
                }

                if (rbtnNEW.Checked)
                {
                    // Fetching the reference again here replaces the number on screen with the
                    // prefixed value that every inserted row and the log will use.
                    GETCURRREFRENCEBIND();

                    for (int i = 0; i < dgvTYREPURCHASE.Rows.Count; i++)
                    {
                        // One PCSNP_TYREHISTORY row per grid row, typed "TS" with TR_Status "C";
                        // TR_No and TR_InvNo both carry the reference, and the bill-to fields are
                        // left empty.
                        string myquery = "insert into PCSNP_TYREHISTORY(TR_Prefix,TR_No,TR_InvNo,TR_InvDate,TR_EntryDate,TR_AddDate,TR_BillToId,TR_BillToName,TR_TyreNo,TR_Size,TR_Position,TR_Company,TR_RunningKM,TR_VehicleNo,TR_VehicleType,TR_VehicleOdometer,TR_FSERDate,TR_Status,TR_CUid,TR_Type,TR_Remark,TR_FRemark,Session,SubFirm,Firm)values(@TR_Prefix,@TR_No,@TR_InvNo,@TR_InvDate,@TR_EntryDate,@TR_AddDate,@TR_BillToId,@TR_BillToName,@TR_TyreNo,@TR_Size,@TR_Position,@TR_Company,@TR_RunningKM,@TR_VehicleNo,@TR_VehicleType,@TR_VehicleOdometer,@TR_FSERDate,@TR_Status,@TR_CUid,@TR_Type,@TR_Remark,@TR_FRemark,@Session,@SubFirm,@Firm)";
                        cmd = new SqlCommand(myquery, con);
                        cmd.Parameters.AddWithValue("@TR_Prefix", seriesprefix);
                        cmd.Parameters.AddWithValue("@TR_No", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TR_InvNo", txtREFERENCENO.Text.Trim());
                        // The picker's date feeds TR_InvDate and TR_EntryDate.
                        cmd.Parameters.AddWithValue("@TR_InvDate", dateREFERENCE.Value.Date);
                        cmd.Parameters.AddWithValue("@TR_EntryDate", dateREFERENCE.Value.Date);
                        // The current date, without the time of day.
                        cmd.Parameters.AddWithValue("@TR_AddDate", DateTime.Now.Date);
                        cmd.Parameters.AddWithValue("@TR_BillToId", "");
                        cmd.Parameters.AddWithValue("@TR_BillToName", "");
                        // Values are taken from each cell's FormattedValue as text, so an empty
                        // cell is sent as an empty string rather than NULL.
                        cmd.Parameters.AddWithValue("@TR_TyreNo", dgvTYREPURCHASE.Rows[i].Cells[1].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TR_Size", dgvTYREPURCHASE.Rows[i].Cells[2].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TR_Position", dgvTYREPURCHASE.Rows[i].Cells[3].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TR_Company", dgvTYREPURCHASE.Rows[i].Cells[4].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TR_RunningKM", dgvTYREPURCHASE.Rows[i].Cells[5].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TR_VehicleNo", dgvTYREPURCHASE.Rows[i].Cells[6].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TR_VehicleType", dgvTYREPURCHASE.Rows[i].Cells[7].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TR_VehicleOdometer", dgvTYREPURCHASE.Rows[i].Cells[8].FormattedValue.ToString());
                        // The scrapping date cell holds dd/MM/yyyy text from dateSCRAPPING and is
                        // parsed with Convert.ToDateTime under the current culture before being
                        // sent.
                        cmd.Parameters.AddWithValue("@TR_FSERDate", Convert.ToDateTime(dgvTYREPURCHASE.Rows[i].Cells[9].FormattedValue.ToString()));
                        cmd.Parameters.AddWithValue("@TR_Remark", dgvTYREPURCHASE.Rows[i].Cells[10].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TR_Status", "C");
                        cmd.Parameters.AddWithValue("@TR_CUid", buid);
                        cmd.Parameters.AddWithValue("@TR_Type", "TS");
                        cmd.Parameters.AddWithValue("@TR_FRemark", "OFFLINE");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // Tags the tyre's take-out history as scrapped. Rows of type "TTO" that
                        // are not deleted, not already "11", and match vehicle, tyre number, size
                        // and company get status "11" and this reference in TR_TyreRefAgainst,
                        // which the delete path later uses to find them.
                        string uquery = "update PCSNP_TYREHISTORY set TR_TyreStatus=@TR_TyreStatus,TR_TyreRefAgainst=@TR_TyreRefAgainst where TR_VehicleNo=@TR_VehicleNo and TR_TyreNo=@TR_TyreNo and TR_Size=@TR_Size and TR_Company=@TR_Company and TR_Status<>'D' and TR_Type='TTO' and (TR_TyreStatus<>'11' or TR_TyreStatus is NULL)";
                        cmd = new SqlCommand(uquery, con);
                        cmd.Parameters.AddWithValue("@TR_TyreStatus", "11");
                        cmd.Parameters.AddWithValue("@TR_TyreRefAgainst", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TR_VehicleNo", dgvTYREPURCHASE.Rows[i].Cells[6].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TR_TyreNo", dgvTYREPURCHASE.Rows[i].Cells[1].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TR_Size", dgvTYREPURCHASE.Rows[i].Cells[2].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TR_Position", dgvTYREPURCHASE.Rows[i].Cells[3].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TR_Company", dgvTYREPURCHASE.Rows[i].Cells[4].FormattedValue.ToString());
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                    }

                    // The log is written before the fields are cleared because it reads
                    // seriesprefix and txtREFERENCENO.
                    CAPTUREOPERATIONALLOG("ADD");

                    MessageBox.Show("TYRE SCRAP ENTRY SAVED SUCCESSFULLY");

                    // Every lookup grid is hidden and unbound so none stays open over the emptied
                    // form.
                    dgvTyreList.DataSource = null;
                    dgvTyreList.Visible = false;
                    dgvVehOwnerList.DataSource = null;
                    dgvVehOwnerList.Visible = false;
                    dgvTyreSizeList.DataSource = null;
                    dgvTyreSizeList.Visible = false;
                    dgvTyrePositionList.DataSource = null;
                    dgvTyrePositionList.Visible = false;
                    dgvTyreCompanyList.DataSource = null;
                    dgvTyreCompanyList.Visible = false;

                    dgvTYREPURCHASE.Rows.Clear();
                    txtVEHICLENO.Text = "";
                    txtTYRENO.Text = "";
                    txtTYRESIZE.Text = "";
                    txtTYREPOSITION.Text = "";
                    txtTYRECOMPANY.Text = "";
                    txtRUNNINGKM.Text = "";
                    txtVEHICLENO.Text = "";
                    txtVEHICLETYPE.Text = "";
                    txtVEHICLEODOMETER.Text = "";
                    txtREMARK.Text = "";

                    // Emptying the reference and then calling GETREFERENCEBIND shows the next
                    // number for the following entry.
                    txtREFERENCENO.Text = "";
                    statetype = "INTRA";

                    if (rbtnNEW.Checked)
                    {
                        GETREFERENCEBIND();
                    }

                    cmbFIRM.Focus();
                }

                // A separate if rather than else; rbtnNEW and rbtnMODIFY sit in the same container
                // as a radio pair, so only one of the two blocks runs per click.
                if (rbtnMODIFY.Checked)
                {
                    // Everything below runs on one open connection inside mtran. If any step
                    // throws, the catch shows the message and the finally closes the connection,
                    // which rolls the uncommitted transaction back, so the reference keeps its old
                    // rows.
                    con.Open();
                    SqlTransaction mtran = con.BeginTransaction();
                    // UPDATETS_STATUS receives the reference and status "22", the status the
                    // delete path writes to release take-out rows tagged with a reference, before
                    // the old rows are removed.
                    using (SqlCommand dcmd = new SqlCommand("UPDATETS_STATUS", con, mtran))
                    {
                        dcmd.CommandType = CommandType.StoredProcedure;
                        dcmd.Parameters.AddWithValue("@TR_TyreRefAgainst", txtREFERENCENO.Text.Trim());
                        dcmd.Parameters.AddWithValue("@TR_TyreStatus", "22");
                        dcmd.ExecuteNonQuery();
                    }

                    // The reference's old TS rows are deleted outright and reinserted from the
                    // grid. Rows removed in the grid disappear, and the rest come back with new
                    // TR_ID values.
                    string dquery = "delete from PCSNP_TYREHISTORY where TR_No=@TR_No and TR_Type=@TR_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                    cmd = new SqlCommand(dquery, con, mtran);
                    cmd.Parameters.AddWithValue("@TR_No", txtREFERENCENO.Text.Trim());
                    cmd.Parameters.AddWithValue("@TR_Type", "TS");
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    cmd.ExecuteNonQuery();

                    for (int i = 0; i < dgvTYREPURCHASE.Rows.Count; i++)
                    {
                        string myquery = "insert into PCSNP_TYREHISTORY(TR_Prefix,TR_No,TR_InvNo,TR_InvDate,TR_EntryDate,TR_AddDate,TR_BillToId,TR_BillToName,TR_TyreNo,TR_Size,TR_Position,TR_Company,TR_RunningKM,TR_VehicleNo,TR_VehicleType,TR_VehicleOdometer,TR_FSERDate,TR_Status,TR_CUid,TR_Type,TR_Remark,TR_FRemark,Session,SubFirm,Firm)values(@TR_Prefix,@TR_No,@TR_InvNo,@TR_InvDate,@TR_EntryDate,@TR_AddDate,@TR_BillToId,@TR_BillToName,@TR_TyreNo,@TR_Size,@TR_Position,@TR_Company,@TR_RunningKM,@TR_VehicleNo,@TR_VehicleType,@TR_VehicleOdometer,@TR_FSERDate,@TR_Status,@TR_CUid,@TR_Type,@TR_Remark,@TR_FRemark,@Session,@SubFirm,@Firm)";
                        // This command is built without the transaction and gets it just before
                        // executing; on a connection with an open local transaction, SqlClient
                        // refuses to run a command that does not carry it.
                        cmd = new SqlCommand(myquery, con);
                        cmd.Parameters.AddWithValue("@TR_Prefix", seriesprefix);
                        cmd.Parameters.AddWithValue("@TR_No", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TR_InvNo", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TR_InvDate", dateREFERENCE.Value.Date);
                        cmd.Parameters.AddWithValue("@TR_EntryDate", dateREFERENCE.Value.Date);
                        cmd.Parameters.AddWithValue("@TR_AddDate", DateTime.Now.Date);
                        cmd.Parameters.AddWithValue("@TR_BillToId", "");
                        cmd.Parameters.AddWithValue("@TR_BillToName", "");
                        cmd.Parameters.AddWithValue("@TR_TyreNo", dgvTYREPURCHASE.Rows[i].Cells[1].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TR_Size", dgvTYREPURCHASE.Rows[i].Cells[2].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TR_Position", dgvTYREPURCHASE.Rows[i].Cells[3].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TR_Company", dgvTYREPURCHASE.Rows[i].Cells[4].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TR_RunningKM", dgvTYREPURCHASE.Rows[i].Cells[5].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TR_VehicleNo", dgvTYREPURCHASE.Rows[i].Cells[6].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TR_VehicleType", dgvTYREPURCHASE.Rows[i].Cells[7].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TR_VehicleOdometer", dgvTYREPURCHASE.Rows[i].Cells[8].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TR_FSERDate", Convert.ToDateTime(dgvTYREPURCHASE.Rows[i].Cells[9].FormattedValue.ToString()));
                        cmd.Parameters.AddWithValue("@TR_Remark", dgvTYREPURCHASE.Rows[i].Cells[10].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TR_Status", "C");
                        cmd.Parameters.AddWithValue("@TR_CUid", buid);
                        cmd.Parameters.AddWithValue("@TR_Type", "TS");
                        // The NEW path always writes "OFFLINE"; the rewrite instead keeps the
                        // TR_FRemark read when the reference was loaded.
                        cmd.Parameters.AddWithValue("@TR_FRemark", fremark);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        cmd.Transaction = mtran;
                        cmd.ExecuteNonQuery();

                        // The same take-out tagging as in NEW mode, now inside the transaction,
                        // re-tags the tyres still in the grid after the release above.
                        string uquery = "update PCSNP_TYREHISTORY set TR_TyreStatus=@TR_TyreStatus,TR_TyreRefAgainst=@TR_TyreRefAgainst where TR_VehicleNo=@TR_VehicleNo and TR_TyreNo=@TR_TyreNo and TR_Size=@TR_Size and TR_Company=@TR_Company and TR_Status<>'D' and TR_Type='TTO' and (TR_TyreStatus<>'11' or TR_TyreStatus is NULL)";
                        cmd = new SqlCommand(uquery, con, mtran);
                        cmd.Parameters.AddWithValue("@TR_TyreStatus", "11");
                        cmd.Parameters.AddWithValue("@TR_TyreRefAgainst", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TR_VehicleNo", dgvTYREPURCHASE.Rows[i].Cells[6].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TR_TyreNo", dgvTYREPURCHASE.Rows[i].Cells[1].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TR_Size", dgvTYREPURCHASE.Rows[i].Cells[2].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TR_Position", dgvTYREPURCHASE.Rows[i].Cells[3].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TR_Company", dgvTYREPURCHASE.Rows[i].Cells[4].FormattedValue.ToString());
                        cmd.ExecuteNonQuery();
                    }

                    // The commit comes only after every insert and update has succeeded; the log
                    // and message follow it.
                    mtran.Commit();
                    con.Close();

                    CAPTUREOPERATIONALLOG("MODIFY");

                    MessageBox.Show("TYRE SCRAP ENTRY UPDATED SUCCESSFULLY");

                    dgvTyreList.DataSource = null;
                    dgvTyreList.Visible = false;
                    dgvVehOwnerList.DataSource = null;
                    dgvVehOwnerList.Visible = false;
                    dgvTyreSizeList.DataSource = null;
                    dgvTyreSizeList.Visible = false;
                    dgvTyrePositionList.DataSource = null;
                    dgvTyrePositionList.Visible = false;
                    dgvTyreCompanyList.DataSource = null;
                    dgvTyreCompanyList.Visible = false;

                    // Unlike the NEW path, the grid is also unbound here, because a loaded
                    // reference leaves it bound to dtTPDETAIL.
                    dgvTYREPURCHASE.DataSource = null;
                    dgvTYREPURCHASE.Rows.Clear();
                    txtVEHICLENO.Text = "";
                    txtTYRENO.Text = "";
                    txtTYRESIZE.Text = "";
                    txtTYREPOSITION.Text = "";
                    txtTYRECOMPANY.Text = "";
                    txtRUNNINGKM.Text = "";
                    txtVEHICLENO.Text = "";
                    txtVEHICLETYPE.Text = "";
                    txtVEHICLEODOMETER.Text = "";
                    txtREMARK.Text = "";

                    txtREFERENCENO.Text = "";
                    statetype = "INTRA";

                    // In MODIFY mode rbtnNEW is not checked, so no number is fetched and the
                    // reference box stays empty until another reference is loaded.
                    if (rbtnNEW.Checked)
                    {
                        GETREFERENCEBIND();
                    }

                    cmbFIRM.Focus();
                }
            }
            catch (SqlException sqle) { MessageBox.Show(sqle.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void btnRESET_Click(object sender, EventArgs e)
        {
            GETRESET();
        }
        /// <summary>
        /// Returns the form to an empty entry. Lookup grids are hidden and unbound, the detail grid
        /// is unbound and cleared, entry fields are blanked, both dates are set to today, and in
        /// NEW mode the next reference number is fetched. It runs from btnRESET, the toolbar button
        /// and every text change of cmbFIRM, so switching firm discards unsaved rows.
        /// </summary>
        private void GETRESET()
        {
            dgvTyreList.DataSource = null;
            dgvTyreList.Visible = false;

            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;

            dgvTyreSizeList.DataSource = null;
            dgvTyreSizeList.Visible = false;

            dgvTyreCompanyList.DataSource = null;
            dgvTyreCompanyList.Visible = false;

            dgvTyrePositionList.DataSource = null;
            dgvTyrePositionList.Visible = false;

            dgvTYREPURCHASE.DataSource = null;
            dgvTYREPURCHASE.Rows.Clear();

            txtTYRENO.Text = "";
            txtTYRESIZE.Text = "";
            txtTYREPOSITION.Text = "";
            txtTYRECOMPANY.Text = "";
            txtRUNNINGKM.Text = "";
            txtVEHICLENO.Text = "";
            txtVEHICLETYPE.Text = "";
            txtVEHICLEODOMETER.Text = "";
            txtREMARK.Text = "";
            dateREFERENCE.Text = DateTime.Now.ToString("dd/MM/yyyy");
            dateSCRAPPING.Text = DateTime.Now.ToString("dd/MM/yyyy");

            statetype = "INTRA";
            txtREFERENCENO.Text = "";

            if (rbtnNEW.Checked)
            {
                GETREFERENCEBIND();
            }

            cmbFIRM.Focus();
        }

        /// <summary>
        /// Cancels the loaded reference, in MODIFY mode only. For each grid row, take-out rows
        /// tagged with this reference at status "11" go back to "22". Then every TS row of the
        /// reference gets TR_Status "D" and the user's id in TR_DUid, so the rows stay in the
        /// table, marked rather than removed. Each statement runs on its own, without a
        /// transaction.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtnMODIFY.Checked)
                {
                    if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                    {
                        toolTip.ToolTipTitle = "EMPTY";
                        toolTip.Show("TYRE SCRAP REFERENCE NO. SHOULDN'T EMPTY", txtREFERENCENO);
                        txtREFERENCENO.Focus();
                        return;
                    }

                    // An empty grid is refused before anything is changed, because the release
                    // step works from the grid's rows.
                    if (dgvTYREPURCHASE.Rows.Count <= 0)
                    {
                        MessageBox.Show("MUST BE ONE PARTICULAR IN A TYRE SCRAP");
                        return;
                    }

                    for (int i = 0; i < dgvTYREPURCHASE.Rows.Count; i++)
                    {
                        // Only rows currently "11" and tagged with this reference change, so tyres
                        // scrapped under another reference keep their tag.
                        string uquery = "update PCSNP_TYREHISTORY set TR_TyreStatus=@TR_TyreStatus where TR_TyreRefAgainst=@TR_TyreRefAgainst and TR_VehicleNo=@TR_VehicleNo and TR_TyreNo=@TR_TyreNo and TR_Size=@TR_Size and TR_Company=@TR_Company and TR_Status<>'D' and TR_Type='TTO' and TR_TyreStatus='11'";
                        cmd = new SqlCommand(uquery, con);
                        cmd.Parameters.AddWithValue("@TR_TyreStatus", "22");
                        cmd.Parameters.AddWithValue("@TR_TyreRefAgainst", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TR_VehicleNo", dgvTYREPURCHASE.Rows[i].Cells[6].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TR_TyreNo", dgvTYREPURCHASE.Rows[i].Cells[1].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TR_Size", dgvTYREPURCHASE.Rows[i].Cells[2].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TR_Position", dgvTYREPURCHASE.Rows[i].Cells[3].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TR_Company", dgvTYREPURCHASE.Rows[i].Cells[4].FormattedValue.ToString());
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }

                    string myquery = "update PCSNP_TYREHISTORY set TR_Status=@TR_Status,TR_DUid=@TR_DUid where TR_No=@TR_No and TR_Type=@TR_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                    cmd = new SqlCommand(myquery, con);
                    cmd.Parameters.AddWithValue("@TR_Status", "D");
                    cmd.Parameters.AddWithValue("@TR_DUid", buid);
                    cmd.Parameters.AddWithValue("@TR_No", txtREFERENCENO.Text.Trim());
                    cmd.Parameters.AddWithValue("@TR_Type", "TS");
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    // Logged as "CANCEL" before the reference box is cleared, since the log reads
                    // it.
                    CAPTUREOPERATIONALLOG("CANCEL");

                    MessageBox.Show("TYRE SCRAP ENTRY DELETED SUCCESSFULLY");

                    dgvTyreList.DataSource = null;
                    dgvTyreList.Visible = false;
                    dgvVehOwnerList.DataSource = null;
                    dgvVehOwnerList.Visible = false;
                    dgvTyreSizeList.DataSource = null;
                    dgvTyreSizeList.Visible = false;
                    dgvTyrePositionList.DataSource = null;
                    dgvTyrePositionList.Visible = false;
                    dgvTyreCompanyList.DataSource = null;
                    dgvTyreCompanyList.Visible = false;

                    dgvTYREPURCHASE.DataSource = null;
                    dgvTYREPURCHASE.Rows.Clear();

                    txtREFERENCENO.Text = "";
                    txtVEHICLENO.Text = "";
                    txtTYRENO.Text = "";
                    txtTYRESIZE.Text = "";
                    txtTYREPOSITION.Text = "";
                    txtTYRECOMPANY.Text = "";
                    txtRUNNINGKM.Text = "";
                    txtVEHICLENO.Text = "";
                    txtVEHICLETYPE.Text = "";
                    txtVEHICLEODOMETER.Text = "";
                    txtREMARK.Text = "";

                    statetype = "INTRA";

                    if (rbtnNEW.Checked)
                    {
                        GETREFERENCEBIND();
                    }

                    cmbFIRM.Focus();
                }
            }
            catch (SqlException sqle) { MessageBox.Show(sqle.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// The close button, the toolbar close and Escape each ask for confirmation; only OK closes
        /// the form.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// The toolbar's reset button behaves exactly like btnRESET.
        /// </summary>
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        /// <summary>
        /// CheckedChanged fires on both radio buttons when the choice flips, so each handler acts
        /// only for the one that became checked. Switching to NEW drops any loaded reference and
        /// grid rows and fetches a fresh number.
        /// </summary>
        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked)
            {
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;

                dgvTyreSizeList.DataSource = null;
                dgvTyreSizeList.Visible = false;

                dgvTyrePositionList.DataSource = null;
                dgvTyrePositionList.Visible = false;

                dgvTyreCompanyList.DataSource = null;
                dgvTyreCompanyList.Visible = false;

                dgvTYREPURCHASE.DataSource = null;
                dgvTYREPURCHASE.Rows.Clear();

                txtREFERENCENO.Text = "";
                txtTYRENO.Text = "";
                txtTYRESIZE.Text = "";
                txtTYRECOMPANY.Text = "";
                txtTYREPOSITION.Text = "";
                txtRUNNINGKM.Text = "";
                txtVEHICLENO.Text = "";
                txtVEHICLETYPE.Text = "";
                txtVEHICLEODOMETER.Text = "";
                txtREMARK.Text = "";
                GETREFERENCEBIND();

                cmbFIRM.Focus();
            }
        }

        /// <summary>
        /// Switching to MODIFY clears the form but fetches no number; the reference has to be
        /// picked through F1 or the help icon.
        /// </summary>
        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;

                dgvTyreSizeList.DataSource = null;
                dgvTyreSizeList.Visible = false;

                dgvTyrePositionList.DataSource = null;
                dgvTyrePositionList.Visible = false;

                dgvTyreCompanyList.DataSource = null;
                dgvTyreCompanyList.Visible = false;

                dgvTYREPURCHASE.DataSource = null;
                dgvTYREPURCHASE.Rows.Clear();

                txtREFERENCENO.Text = "";
                txtTYRENO.Text = "";
                txtTYRESIZE.Text = "";
                txtTYRECOMPANY.Text = "";
                txtTYREPOSITION.Text = "";
                txtRUNNINGKM.Text = "";
                txtVEHICLENO.Text = "";
                txtVEHICLETYPE.Text = "";
                txtVEHICLEODOMETER.Text = "";
                txtREMARK.Text = "";

                cmbFIRM.Focus();
            }
        }

        /// <summary>
        /// Delete here and every typed character in KeyPress are swallowed, so the firm changes
        /// only by picking from the list.
        /// </summary>
        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Every firm change, including the one Load makes, wipes the form through GETRESET.
        /// </summary>
        private void cmbFIRM_TextChanged(object sender, EventArgs e)
        {
            GETRESET();
        }

        /// <summary>
        /// The reference box takes no typing or Delete; its text comes only from the series
        /// procedures and from loading a saved reference.
        /// </summary>
        private void txtREFERENCENO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtREFERENCENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// In MODIFY mode this opens SEARCHFORM without blocking, owned by this form. The help text
        /// "Tyre Scrap Profile", the session, the firm combo and the organization are passed first
        /// through TXTPDATA. In NEW mode the click does nothing.
        /// </summary>
        private void pbREFHELP_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked){ helptext = "Tyre Scrap Profile";
                SEARCHFORM SF = new SEARCHFORM(this);
                delPassPV passpv = SF.TXTPDATA;
                passpv(helptext, session, cmbFIRM, organization);
                SF.Owner = this;
                SF.Show();
            }
        }

        /// <summary>
        /// With KeyPreview on, this sees keys before the focused control, but it acts only while
        /// every lookup grid is hidden, leaving Enter and the arrows to an open lookup.
        /// </summary>
        private void TYRESCRAP_KeyDown(object sender, KeyEventArgs e)
        {
            if ((dgvTyreList.Visible == false) &&(dgvVehOwnerList.Visible == false) && (dgvTyreSizeList.Visible == false) && (dgvTyrePositionList.Visible == false) && (dgvTyreCompanyList.Visible == false))
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    // Enter or Tab on an empty tyre number jumps to SAVE and ends the tyre list.
                    // On a filled tyre box, or on any other control, the key press is suppressed
                    // and focus moves to the next control in tab order.
                    if (txtTYRENO.Focused)
                    {
                        if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                        {
                            if (string.IsNullOrEmpty(txtTYRENO.Text.Trim()))
                            {
                                btnSAVE.Focus();
                            }
                            else
                            {
                                e.SuppressKeyPress = true;
                                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                            }
                        }
                    }
                    else
                    {
                        e.SuppressKeyPress = true;
                        this.SelectNextControl(this.ActiveControl, true, true, true, true);
                    }
                }

                if (e.KeyCode == Keys.Escape)
                {
                    DialogResult dlgrslt = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    if (dlgrslt == DialogResult.OK)
                    {
                        this.Close();
                    }

                    if (dlgrslt == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                // F1 opens the same search as the help icon, and only in MODIFY mode.
                if (e.KeyCode == Keys.F1 && rbtnMODIFY.Checked) { helptext = "Tyre Scrap Profile";
                    SEARCHFORM SF = new SEARCHFORM(this);
                    delPassPV passpv = SF.TXTPDATA;
                    passpv(helptext, session, cmbFIRM, organization);
                    SF.Owner = this;
                    SF.Show();
                }
            }
        }

        /// <summary>
        /// Typing in the field hides any EMPTY tooltip that btnADD_Click left on it.
        /// </summary>
        private void txtTYRESIZE_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtTYRESIZE);
        }

        /// <summary>
        /// Down moves focus into the size list and steps its selection one row, stopping at the
        /// last row. Enter while the list is open takes the top match, hides the list and moves on
        /// to the position box.
        /// </summary>
        private void txtTYRESIZE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvTyreSizeList;
                if ((dgvTyreSizeList.RowCount > 0) && (dgvTyreSizeList.SelectedRows.Count > 0))
                {
                    int count = dgvTyreSizeList.Rows.Count;
                    int ind = dgvTyreSizeList.SelectedCells[0].OwningRow.Index;

                    if (ind == count - 1) return;

                    dgvTyreSizeList.ClearSelection();
                    dgvTyreSizeList.Rows[ind + 1].Selected = true;
                    dgvTyreSizeList.CurrentCell = dgvTyreSizeList.Rows[ind + 1].Cells[0];
                }
            }


            if (e.KeyCode == Keys.Return)
            {
                if (dgvTyreSizeList.Visible == true && dgvTyreSizeList.Rows.Count > 0)
                {
                    // Rows[0], the top match, is taken here regardless of highlighting; choosing
                    // another row goes through Enter inside the list.
                    txtTYRESIZE.Text = dgvTyreSizeList.Rows[0].Cells[0].FormattedValue.ToString();
                    dgvTyreSizeList.Focus();
                    dgvTyreSizeList.Visible = false;
                    txtTYREPOSITION.Focus();
                }
            }
        }

        /// <summary>
        /// Shift+Tab leaves the field backwards without choosing, so the list is hidden before
        /// focus moves.
        /// </summary>
        private void txtTYRESIZE_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvTyreSizeList.Visible = false;
            }
        }

        /// <summary>
        /// Every key release with text present reruns the search and shows the list. Binding raises
        /// DataBindingComplete, which clears the selection; row 0 is then selected and made current
        /// so Down and Enter have a starting point. Blank text hides and unbinds the list.
        /// </summary>
        private void txtTYRESIZE_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtTYRESIZE.Text.Trim()))
            {
                dgvTyreSizeList.Visible = true;
                dgvTyreSizeList.DataSource = PopulateTyreSizeDataGridView();
                if (dgvTyreSizeList.Rows.Count > 0)
                {
                    dgvTyreSizeList.Rows[0].Selected = true;
                    dgvTyreSizeList.CurrentCell = dgvTyreSizeList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvTyreSizeList.DataSource = null;
                dgvTyreSizeList.Visible = false;
            }
        }

        /// <summary>
        /// Queries SP_TYREMASTERKEYUP with action "TS" and the trimmed size text. Blank text or a
        /// SQL error returns null, which leaves the bound grid empty; other exceptions are not
        /// caught here.
        /// </summary>
        private DataTable PopulateTyreSizeDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtTYRESIZE.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_TYREMASTERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "TS");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtTYRESIZE.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                else return null;
            }
            catch (SqlException) { return null; }
            finally { con.Close(); }
        }

        /// <summary>
        /// Whitespace-only text is reduced to empty so the box shows blank.
        /// </summary>
        private void txtTYRESIZE_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTYRESIZE.Text.Trim()))
            {
                txtTYRESIZE.Text = "";
            }
        }
        /// <summary>
        /// Binding leaves a row selected by default; clearing it here lets the key-up handler
        /// select row 0 itself.
        /// </summary>
        private void dgvTyreSizeList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvTyreSizeList.ClearSelection();
        }

        /// <summary>
        /// Inside the list, Up and Down step the selection. Enter copies the current row's first
        /// cell into the size box and moves to position. Escape returns to the size box with its
        /// text selected for retyping.
        /// </summary>
        private void dgvTyreSizeList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)//Up Arrow key pressed
            {
                moveTyreSizeLedgerUp();
            }

            if (e.KeyCode == Keys.Down)//Down Arrowkey pressed
            {
                moveTyreSizeLedgerDown();
            }

            if (e.KeyCode == Keys.Return)
            {
                if (dgvTyreSizeList.Rows.Count > 0)
                {
                    // CurrentCell, not the highlighted selection, decides which row is taken.
                    txtTYRESIZE.Text = dgvTyreSizeList.Rows[dgvTyreSizeList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    dgvTyreSizeList.Visible = false;
                    txtTYREPOSITION.Focus();
                }
            }

            if (e.KeyCode == Keys.Escape)
            {
                txtTYRESIZE.Select(0, txtTYRESIZE.Text.Trim().Length);
                txtTYRESIZE.Focus();
            }
        }

        /// <summary>
        /// Moves the size list's selection up one row, stopping at the first row and doing nothing
        /// without a selected row; any exception is discarded.
        /// </summary>
        private void moveTyreSizeLedgerUp()
        {
            try
            {
                if ((dgvTyreSizeList.RowCount > 0) && (dgvTyreSizeList.SelectedRows.Count > 0))
                {
                    int count = dgvTyreSizeList.Rows.Count;
                    int ind = dgvTyreSizeList.SelectedCells[0].OwningRow.Index;

                    if (ind == 0) return;

                    dgvTyreSizeList.ClearSelection();
                    dgvTyreSizeList.Rows[ind - 1].Selected = true;
                }
            }
            catch (Exception ex) { ex.ToString(); }
        }
        /// <summary>
        /// Moves the selection down one row, stopping at the last; with no selected row nothing
        /// happens, and any exception is discarded.
        /// </summary>
        private void moveTyreSizeLedgerDown()
        {
            try
            {
                if ((dgvTyreSizeList.RowCount > 0) && (dgvTyreSizeList.SelectedRows.Count > 0))
                {
                    int count = dgvTyreSizeList.Rows.Count;
                    int ind = dgvTyreSizeList.SelectedCells[0].OwningRow.Index;

                    if (ind == count - 1) return;

                    dgvTyreSizeList.ClearSelection();
                    dgvTyreSizeList.Rows[ind + 1].Selected = true;
                }
            }
            catch (Exception ex) { ex.ToString(); }
        }

        private void txtTYREPOSITION_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtTYREPOSITION);
        }
        /// <summary>
        /// Same pattern as the size field, over the position list; Enter here takes the top
        /// position and moves on to the company box.
        /// </summary>
        private void txtTYREPOSITION_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvTyrePositionList;
                if ((dgvTyrePositionList.RowCount > 0) && (dgvTyrePositionList.SelectedRows.Count > 0))
                {
                    int count = dgvTyrePositionList.Rows.Count;
                    int ind = dgvTyrePositionList.SelectedCells[0].OwningRow.Index;

                    if (ind == count - 1) return;

                    dgvTyrePositionList.ClearSelection();
                    dgvTyrePositionList.Rows[ind + 1].Selected = true;
                    dgvTyrePositionList.CurrentCell = dgvTyrePositionList.Rows[ind + 1].Cells[0];
                }
            }

            if (e.KeyCode == Keys.Return)
            {
                if (dgvTyrePositionList.Visible == true && dgvTyrePositionList.Rows.Count > 0)
                {
                    txtTYREPOSITION.Text = dgvTyrePositionList.Rows[0].Cells[0].FormattedValue.ToString();
                    dgvTyrePositionList.Focus();
                    dgvTyrePositionList.Visible = false;
                    txtTYRECOMPANY.Focus();
                }
            }
        }

        private void txtTYREPOSITION_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvTyrePositionList.Visible = false;
            }
        }

        /// <summary>
        /// Reruns the position search on every key release and preselects row 0, or hides the list
        /// when the box is blank.
        /// </summary>
        private void txtTYREPOSITION_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtTYREPOSITION.Text.Trim()))
            {
                dgvTyrePositionList.Visible = true;
                dgvTyrePositionList.DataSource = PopulateTyrePositionDataGridView();
                if (dgvTyrePositionList.Rows.Count > 0)
                {
                    dgvTyrePositionList.Rows[0].Selected = true;
                    dgvTyrePositionList.CurrentCell = dgvTyrePositionList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvTyrePositionList.DataSource = null;
                dgvTyrePositionList.Visible = false;
            }
        }

        /// <summary>
        /// Position search: SP_TYREMASTERKEYUP with action "TP" and the trimmed text; null on blank
        /// text or SQL error.
        /// </summary>
        private DataTable PopulateTyrePositionDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtTYREPOSITION.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_TYREMASTERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "TP");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtTYREPOSITION.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                else return null;
            }
            catch (SqlException) { return null; }
            finally { con.Close(); }
        }

        private void txtTYREPOSITION_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTYREPOSITION.Text.Trim()))
            {
                txtTYREPOSITION.Text = "";
            }
        }
        private void dgvTyrePositionList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvTyrePositionList.ClearSelection();
        }

        /// <summary>
        /// Enter copies the current row's position and moves to the company box; Escape returns to
        /// the position box with its text selected.
        /// </summary>
        private void dgvTyrePositionList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)//Up Arrow key pressed
            {
                moveTyrePositionLedgerUp();
            }

            if (e.KeyCode == Keys.Down)//Down Arrowkey pressed
            {
                moveTyrePositionLedgerDown();
            }

            if (e.KeyCode == Keys.Return)
            {
                if (dgvTyrePositionList.Rows.Count > 0)
                {
                    txtTYREPOSITION.Text = dgvTyrePositionList.Rows[dgvTyrePositionList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    dgvTyrePositionList.Visible = false;
                    txtTYRECOMPANY.Focus();
                }
            }

            if (e.KeyCode == Keys.Escape)
            {
                txtTYREPOSITION.Select(0, txtTYREPOSITION.Text.Trim().Length);
                txtTYREPOSITION.Focus();
            }
        }

        /// <summary>
        /// Up one row in the position list, bounded at the first row; exceptions are discarded.
        /// </summary>
        private void moveTyrePositionLedgerUp()
        {
            try
            {
                if ((dgvTyrePositionList.RowCount > 0) && (dgvTyrePositionList.SelectedRows.Count > 0))
                {
                    int count = dgvTyrePositionList.Rows.Count;
                    int ind = dgvTyrePositionList.SelectedCells[0].OwningRow.Index;

                    if (ind == 0) return;

                    dgvTyrePositionList.ClearSelection();
                    dgvTyrePositionList.Rows[ind - 1].Selected = true;
                }
            }
            catch (Exception ex) { ex.ToString(); }
        }
        private void moveTyrePositionLedgerDown()
        {
            try
            {
                if ((dgvTyrePositionList.RowCount > 0) && (dgvTyrePositionList.SelectedRows.Count > 0))
                {
                    int count = dgvTyrePositionList.Rows.Count;
                    int ind = dgvTyrePositionList.SelectedCells[0].OwningRow.Index;

                    if (ind == count - 1) return;

                    dgvTyrePositionList.ClearSelection();
                    dgvTyrePositionList.Rows[ind + 1].Selected = true;
                }
            }
            catch (Exception ex) { ex.ToString(); }
        }

        private void txtTYRECOMPANY_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtTYRECOMPANY);
        }
        /// <summary>
        /// Company field, same pattern; Enter takes the top company and sends focus toward the
        /// vehicle number box.
        /// </summary>
        private void txtTYRECOMPANY_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvTyreCompanyList;
                if ((dgvTyreCompanyList.RowCount > 0) && (dgvTyreCompanyList.SelectedRows.Count > 0))
                {
                    int count = dgvTyreCompanyList.Rows.Count;
                    int ind = dgvTyreCompanyList.SelectedCells[0].OwningRow.Index;

                    if (ind == count - 1) return;

                    dgvTyreCompanyList.ClearSelection();
                    dgvTyreCompanyList.Rows[ind + 1].Selected = true;
                    dgvTyreCompanyList.CurrentCell = dgvTyreCompanyList.Rows[ind + 1].Cells[0];
                }
            }

            if (e.KeyCode == Keys.Return)
            {
                if (dgvTyreCompanyList.Visible == true && dgvTyreCompanyList.Rows.Count > 0)
                {
                    txtTYRECOMPANY.Text = dgvTyreCompanyList.Rows[0].Cells[0].FormattedValue.ToString();
                    dgvTyreCompanyList.Focus();
                    dgvTyreCompanyList.Visible = false;
                    txtVEHICLENO.Focus();
                }
            }
        }
        private void txtTYRECOMPANY_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvTyreCompanyList.Visible = false;
            }
        }
        /// <summary>
        /// Reruns the company search on every key release, preselecting row 0, or hides the list
        /// when blank.
        /// </summary>
        private void txtTYRECOMPANY_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtTYRECOMPANY.Text.Trim()))
            {
                dgvTyreCompanyList.Visible = true;
                dgvTyreCompanyList.DataSource = PopulateTyreCompanyDataGridView();
                if (dgvTyreCompanyList.Rows.Count > 0)
                {
                    dgvTyreCompanyList.Rows[0].Selected = true;
                    dgvTyreCompanyList.CurrentCell = dgvTyreCompanyList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvTyreCompanyList.DataSource = null;
                dgvTyreCompanyList.Visible = false;
            }
        }
        /// <summary>
        /// Company search: SP_TYREMASTERKEYUP with action "TC"; null on blank text or SQL error.
        /// </summary>
        private DataTable PopulateTyreCompanyDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtTYRECOMPANY.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_TYREMASTERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "TC");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtTYRECOMPANY.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                else return null;
            }
            catch (SqlException) { return null; }
            finally { con.Close(); }
        }

        private void txtTYRECOMPANY_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTYRECOMPANY.Text.Trim()))
            {
                txtTYRECOMPANY.Text = "";
            }
        }
        private void dgvTyreCompanyList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvTyreCompanyList.ClearSelection();
        }

        /// <summary>
        /// Enter copies the current company and moves on toward the vehicle number; Escape returns
        /// with the company text selected.
        /// </summary>
        private void dgvTyreCompanyList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)//Up Arrow key pressed
            {
                moveTyreCompanyLedgerUp();
            }

            if (e.KeyCode == Keys.Down)//Down Arrowkey pressed
            {
                moveTyreCompanyLedgerDown();
            }

            if (e.KeyCode == Keys.Return)
            {
                if (dgvTyreCompanyList.Rows.Count > 0)
                {
                    txtTYRECOMPANY.Text = dgvTyreCompanyList.Rows[dgvTyreCompanyList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    dgvTyreCompanyList.Visible = false;
                    txtVEHICLENO.Focus();
                }
            }

            if (e.KeyCode == Keys.Escape)
            {
                txtTYRECOMPANY.Select(0, txtTYRECOMPANY.Text.Trim().Length);
                txtTYRECOMPANY.Focus();
            }
        }

        /// <summary>
        /// Up and down through the company list, each bounded at the list's ends; exceptions are
        /// discarded.
        /// </summary>
        private void moveTyreCompanyLedgerUp()
        {
            try
            {
                if ((dgvTyreCompanyList.RowCount > 0) && (dgvTyreCompanyList.SelectedRows.Count > 0))
                {
                    int count = dgvTyreCompanyList.Rows.Count;
                    int ind = dgvTyreCompanyList.SelectedCells[0].OwningRow.Index;

                    if (ind == 0) return;

                    dgvTyreCompanyList.ClearSelection();
                    dgvTyreCompanyList.Rows[ind - 1].Selected = true;
                }
            }
            catch (Exception ex) { ex.ToString(); }
        }
        private void moveTyreCompanyLedgerDown()
        {
            try
            {
                if ((dgvTyreCompanyList.RowCount > 0) && (dgvTyreCompanyList.SelectedRows.Count > 0))
                {
                    int count = dgvTyreCompanyList.Rows.Count;
                    int ind = dgvTyreCompanyList.SelectedCells[0].OwningRow.Index;

                    if (ind == count - 1) return;

                    dgvTyreCompanyList.ClearSelection();
                    dgvTyreCompanyList.Rows[ind + 1].Selected = true;
                }
            }
            catch (Exception ex) { ex.ToString(); }
        }

        private void txtVEHICLENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtVEHICLENO);
        }

        /// <summary>
        /// Vehicle field: Enter copies both cells 0 and 1 of the top row, vehicle number and
        /// vehicle type, then moves toward the odometer box.
        /// </summary>
        private void txtVEHICLENO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvVehOwnerList;
                if ((dgvVehOwnerList.RowCount > 0) && (dgvVehOwnerList.SelectedRows.Count > 0))
                {
                    int count = dgvVehOwnerList.Rows.Count;
                    int ind = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;

                    if (ind == count - 1) return;

                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[ind + 1].Selected = true;
                    dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[ind + 1].Cells[0];
                }
            }


            if (e.KeyCode == Keys.Return)
            {
                if (dgvVehOwnerList.Visible == true && dgvVehOwnerList.Rows.Count > 0)
                {
                    txtVEHICLENO.Text = dgvVehOwnerList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtVEHICLETYPE.Text = dgvVehOwnerList.Rows[0].Cells[1].FormattedValue.ToString();
                    dgvVehOwnerList.Focus();
                    dgvVehOwnerList.Visible = false;
                    txtVEHICLEODOMETER.Focus();
                }
            }
        }
        private void txtVEHICLENO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvVehOwnerList.Visible = false;
            }
        }

        /// <summary>
        /// Reruns the vehicle search on each key release and preselects row 0, or hides the list
        /// when blank.
        /// </summary>
        private void txtVEHICLENO_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                dgvVehOwnerList.Visible = true;
                dgvVehOwnerList.DataSource = PopulateVehicleNoDataGridView();
                if (dgvVehOwnerList.Rows.Count > 0)
                {
                    dgvVehOwnerList.Rows[0].Selected = true;
                    dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;
            }
        }

        /// <summary>
        /// Vehicle search goes to SP_LEDGERKEYUP with action "VEHICLE", a different procedure from
        /// the tyre lists; its second column feeds txtVEHICLETYPE.
        /// </summary>
        private DataTable PopulateVehicleNoDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "VEHICLE");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtVEHICLENO.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                else return null;
            }
            catch (SqlException) { return null; }
            finally { con.Close(); }
        }
        /// <summary>
        /// A blank vehicle number also clears the vehicle type, which is only ever filled together
        /// with it.
        /// </summary>
        private void txtVEHICLENO_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                txtVEHICLETYPE.Text = "";
            }
        }
        private void dgvVehOwnerList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvVehOwnerList.ClearSelection();
        }

        /// <summary>
        /// Enter takes number and type from the current row, the same two cells the text box's
        /// Enter reads from row 0.
        /// </summary>
        private void dgvVehOwnerList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)//Up Arrow key pressed
            {
                moveVNumberLedgerUp();
            }

            if (e.KeyCode == Keys.Down)//Down Arrowkey pressed
            {
                moveVNumberLedgerDown();
            }

            if (e.KeyCode == Keys.Return)
            {
                if (dgvVehOwnerList.Rows.Count > 0)
                {
                    txtVEHICLENO.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtVEHICLETYPE.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    dgvVehOwnerList.Visible = false;
                    txtVEHICLEODOMETER.Focus();
                }
            }

            if (e.KeyCode == Keys.Escape)
            {
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().Length);
                txtVEHICLENO.Focus();
            }
        }

        /// <summary>
        /// Up and down through the vehicle list, each bounded at the ends; exceptions are
        /// discarded.
        /// </summary>
        private void moveVNumberLedgerUp()
        {
            try
            {
                if ((dgvVehOwnerList.RowCount > 0) && (dgvVehOwnerList.SelectedRows.Count > 0))
                {
                    int count = dgvVehOwnerList.Rows.Count;
                    int ind = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;

                    if (ind == 0) return;

                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[ind - 1].Selected = true;
                }
            }
            catch (Exception ex) { ex.ToString(); }
        }
        private void moveVNumberLedgerDown()
        {
            try
            {
                if ((dgvVehOwnerList.RowCount > 0) && (dgvVehOwnerList.SelectedRows.Count > 0))
                {
                    int count = dgvVehOwnerList.Rows.Count;
                    int ind = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;

                    if (ind == count - 1) return;

                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[ind + 1].Selected = true;
                }
            }
            catch (Exception ex) { ex.ToString(); }
        }

        private void txtTYRENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtTYRENO);
        }
        /// <summary>
        /// Enter takes the top tyre number, hides the list and passes focus through the tyre box to
        /// the scrapping date. That last move off txtTYRENO, made with the list hidden, runs
        /// txtTYRENO_Leave, which fills the other tyre fields.
        /// </summary>
        private void txtTYRENO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvTyreList;
                if ((dgvTyreList.RowCount > 0) && (dgvTyreList.SelectedRows.Count > 0))
                {
                    int count = dgvTyreList.Rows.Count;
                    int ind = dgvTyreList.SelectedCells[0].OwningRow.Index;

                    if (ind == count - 1) return;

                    dgvTyreList.ClearSelection();
                    dgvTyreList.Rows[ind + 1].Selected = true;
                    dgvTyreList.CurrentCell = dgvTyreList.Rows[ind + 1].Cells[0];
                }
            }

            if (e.KeyCode == Keys.Return)
            {
                if (dgvTyreList.Visible == true && dgvTyreList.Rows.Count > 0)
                {
                    txtTYRENO.Text = dgvTyreList.Rows[0].Cells[0].FormattedValue.ToString();
                    dgvTyreList.Focus();
                    dgvTyreList.Visible = false;
                    txtTYRENO.Focus();
                    dateSCRAPPING.Focus();
                }
            }
        }

        /// <summary>
        /// Reruns the tyre search on every key release, preselecting row 0, or hides the list when
        /// blank.
        /// </summary>
        private void txtTYRENO_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtTYRENO.Text.Trim()))
            {
                dgvTyreList.Visible = true;
                dgvTyreList.DataSource = PopulateTyreDataGridView();
                if (dgvTyreList.Rows.Count > 0)
                {
                    dgvTyreList.Rows[0].Selected = true;
                    dgvTyreList.CurrentCell = dgvTyreList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvTyreList.DataSource = null;
                dgvTyreList.Visible = false;
            }
        }
        /// <summary>
        /// Tyre search: SP_TYREMASTERKEYUP with action "TSTYRE" and the typed tyre number; null on
        /// blank text or SQL error.
        /// </summary>
        private DataTable PopulateTyreDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtTYRENO.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_TYREMASTERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "TSTYRE");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtTYRENO.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                else return null;
            }
            catch (SqlException) { return null; }
            finally { con.Close(); }
        }
        private void txtTYRENO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvTyreList.Visible = false;
            }
        }

        /// <summary>
        /// Fills the tyre's details once the user leaves the box with the lookup closed. While the
        /// list is open, moving into it must not start the lookup, hence the visibility check. A
        /// blank number clears the dependent fields and sends focus to SAVE.
        /// </summary>
        private void txtTYRENO_Leave(object sender, EventArgs e)
        {
            try
            {
                if (dgvTyreList.Visible == false)
                {
                    if (!string.IsNullOrEmpty(txtTYRENO.Text.Trim()))
                    {
                        // Takes the latest take-out row for the tyre, highest TR_ID first. Deleted
                        // rows and rows already tagged "11" are skipped, so a tyre scrapped under
                        // a reference is not offered again.
                        string myquery = "select TOP 1 TR_Size,TR_Company,TR_Position,TR_VehicleNo,TR_VehicleType,TR_Type from PCSNP_TYREHISTORY where TR_TyreNo=@TyreNo and TR_Status<>@TR_Status and TR_Type='TTO' and (TR_TyreStatus<>'11' or TR_TyreStatus is NULL) order by TR_ID DESC";
                        da = new SqlDataAdapter(myquery, con);
                        da.SelectCommand.Parameters.AddWithValue("@TyreNo", txtTYRENO.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@TR_Status", "D");
                        dsTYREINFO = new DataSet();
                        da.Fill(dsTYREINFO, "PCSNP_TYREHISTORY");

                        if (dsTYREINFO.Tables["PCSNP_TYREHISTORY"].Rows.Count > 0)
                        {
                            if(dsTYREINFO.Tables["PCSNP_TYREHISTORY"].Rows[0]["TR_Type"].ToString().Equals("TF") 
                            || dsTYREINFO.Tables["PCSNP_TYREHISTORY"].Rows[0]["TR_Type"].ToString().Equals("TS")
                            || dsTYREINFO.Tables["PCSNP_TYREHISTORY"].Rows[0]["TR_Type"].ToString().Equals("TP"))
                            {
                                toolTip.ToolTipTitle = "NOT FOUND";
                                toolTip.Show("TYRE NO. NOT FOUND IN TAKE OUT", txtTYRENO); 
                                txtTYRESIZE.Text = ""; txtTYRECOMPANY.Text = ""; txtTYREPOSITION.Text = ""; txtVEHICLENO.Text = ""; txtVEHICLETYPE.Text = ""; txtVEHICLEODOMETER.Text = ""; txtTYRENO.Focus();
                            }
                            else
                            {
                                // Size, company, position, vehicle number and type come from that
                                // row; the odometer and running km boxes keep what they held.
                                txtTYRESIZE.Text = dsTYREINFO.Tables["PCSNP_TYREHISTORY"].Rows[0]["TR_Size"].ToString();
                                txtTYRECOMPANY.Text = dsTYREINFO.Tables["PCSNP_TYREHISTORY"].Rows[0]["TR_Company"].ToString();
                                txtTYREPOSITION.Text = dsTYREINFO.Tables["PCSNP_TYREHISTORY"].Rows[0]["TR_Position"].ToString();
                                txtVEHICLENO.Text= dsTYREINFO.Tables["PCSNP_TYREHISTORY"].Rows[0]["TR_VehicleNo"].ToString();
                                txtVEHICLETYPE.Text= dsTYREINFO.Tables["PCSNP_TYREHISTORY"].Rows[0]["TR_VehicleType"].ToString();
                            }
                        }
                        else
                        {
                            // With no take-out row, a NOT FOUND tooltip appears, the dependent
                            // fields are cleared and focus stays on the tyre box.
                            toolTip.ToolTipTitle = "NOT FOUND";
                            toolTip.Show("TYRE NO. NOT FOUND", txtTYRENO); txtTYRESIZE.Text = "";
                            txtTYRECOMPANY.Text = ""; txtTYREPOSITION.Text = "";txtVEHICLENO.Text = ""; txtVEHICLETYPE.Text = ""; txtVEHICLEODOMETER.Text = ""; txtTYRENO.Focus();
                        }
                    }
                    else
                    {
                        txtTYRESIZE.Text="";txtTYRECOMPANY.Text="";txtTYREPOSITION.Text="";txtVEHICLENO.Text=""; txtVEHICLETYPE.Text=""; txtVEHICLEODOMETER.Text="";btnSAVE.Focus();
                    }
                }
            }
            catch (SqlException sqle) { MessageBox.Show(sqle.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }
        private void dgvTyreList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvTyreList.ClearSelection();
        }

        /// <summary>
        /// Enter in the list follows the same focus route as the text box's Enter, so leaving
        /// txtTYRENO runs the lookup for the chosen number; Escape returns with the tyre text
        /// selected.
        /// </summary>
        private void dgvTyreList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)//Up Arrow key pressed
            {
                moveTyreLedgerUp();
            }

            if (e.KeyCode == Keys.Down)//Down Arrowkey pressed
            {
                moveTyreLedgerDown();
            }

            if (e.KeyCode == Keys.Return)
            {
                if (dgvTyreList.Rows.Count > 0)
                {
                    txtTYRENO.Text = dgvTyreList.Rows[dgvTyreList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    dgvTyreList.Visible = false;
                    txtTYRENO.Focus();
                    dateSCRAPPING.Focus();
                }
            }

            if (e.KeyCode == Keys.Escape)
            {
                txtTYRENO.Select(0, txtTYRENO.Text.Trim().Length);
                txtTYRENO.Focus();
            }
        }

        /// <summary>
        /// Up and down through the tyre list, each bounded at the ends; exceptions are discarded.
        /// </summary>
        private void moveTyreLedgerUp()
        {
            try
            {
                if ((dgvTyreList.RowCount > 0) && (dgvTyreList.SelectedRows.Count > 0))
                {
                    int count = dgvTyreList.Rows.Count;
                    int ind = dgvTyreList.SelectedCells[0].OwningRow.Index;

                    if (ind == 0) return;

                    dgvTyreList.ClearSelection();
                    dgvTyreList.Rows[ind - 1].Selected = true;
                }
            }
            catch (Exception ex) { ex.ToString(); }
        }
        private void moveTyreLedgerDown()
        {
            try
            {
                if ((dgvTyreList.RowCount > 0) && (dgvTyreList.SelectedRows.Count > 0))
                {
                    int count = dgvTyreList.Rows.Count;
                    int ind = dgvTyreList.SelectedCells[0].OwningRow.Index;

                    if (ind == count - 1) return;

                    dgvTyreList.ClearSelection();
                    dgvTyreList.Rows[ind + 1].Selected = true;
                }
            }
            catch (Exception ex) { ex.ToString(); }
        }

        /// <summary>
        /// Only digits and control characters such as Backspace get through; every other typed
        /// character is swallowed.
        /// </summary>
        private void txtRUNNINGKM_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Binding a loaded reference leaves no row highlighted.
        /// </summary>
        private void dgvTYREPURCHASE_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvTYREPURCHASE.ClearSelection();
        }

        /// <summary>
        /// Header clicks report index -1 and are ignored. A click in column 11, the Remove image,
        /// deletes that row from the grid only; the database is unchanged until SAVE.
        /// </summary>
        private void dgvTYREPURCHASE_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            if (e.ColumnIndex == 11)
            {
                dgvTYREPURCHASE.Rows.RemoveAt(e.RowIndex);
            }
        }

        /// <summary>
        /// Hides the tooltip, then lets through only digits and control characters.
        /// </summary>
        private void txtVEHICLEODOMETER_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtVEHICLEODOMETER);
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Writes one operational-log entry for module "TYRE SCRAP". It passes the operation name,
        /// the prefix, the reference number twice, user, machine, nine "0.00" amounts, two empty
        /// strings, firm, organization and session. It reads the form's current values, so it must
        /// run before they are cleared.
        /// </summary>
        private void CAPTUREOPERATIONALLOG(string operationaltype)
        {
            OperationalLog.SaveOperationalLog("TYRE SCRAP", operationaltype, seriesprefix, txtREFERENCENO.Text.Trim().ToString(), txtREFERENCENO.Text.Trim().ToString(), buid, mname, "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "", "", cmbFIRM.Text.Trim().ToString(), organization, session);
        }
    }
}
