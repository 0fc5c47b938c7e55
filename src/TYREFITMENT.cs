/*
 * Records tyre fitments: the user picks a firm, collects tyre rows in dgvTYREPURCHASE and saves
 * them under one reference number as type "TF" rows of PCSNP_TYREHISTORY. The tyre, size, company,
 * position and vehicle boxes each drive a hidden lookup grid that KeyUp fills from a stored
 * procedure, and leaving the tyre box copies size and company from that tyre's latest history.
 * btnADD_Click validates and GETCALCULATE adds or overwrites a row keyed on tyre number.
 * btnSAVE_Click inserts the rows in new mode, or deletes and re-inserts them in one transaction in
 * modify mode. All queries share con, which each method closes in finally.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class TYREFITMENT : Form
    {
        /// <summary>
        /// Data access helper. The constructor calls its CreateConnection, and only its
        /// SqlCon.ConnectionString is used here, to build con.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// The one connection that every query on the form shares. Methods open it only around
        /// ExecuteNonQuery or a transaction and close it again in finally, because calling Open on
        /// a connection that is already open throws. SqlDataAdapter.Fill opens and closes the
        /// connection itself when it finds it closed.
        /// </summary>
        SqlConnection con;
        SqlDataAdapter da;
        SqlCommand cmd;
        /// <summary>
        /// ds holds the default-firm query, dsCMPINFO the firm list, dsTPINFO the header of a
        /// loaded reference and dsTYREINFO the newest history row of the typed tyre. Each is
        /// rebuilt on every query, so no result carries over from an earlier call.
        /// </summary>
        DataSet ds, dsCMPINFO, dsTPINFO, dsTYREINFO;
        /// <summary>
        /// dt is replaced by each typeahead query and bound directly to a lookup grid. dtTPDETAIL
        /// holds the rows of a loaded reference and becomes dgvTYREPURCHASE's DataSource, so in
        /// modify mode GETCALCULATE adds new tyres to this table.
        /// </summary>
        DataTable dt, dtTPDETAIL;
        /// <summary>
        /// One tooltip serves every validation message. Its title is set before each Show, and the
        /// KeyPress handlers of the input boxes hide it once the user starts typing again.
        /// </summary>
        ToolTip toolTip = new ToolTip();

        String date;
        String userlevel;
        String organization;
        String session;
        /// <summary>
        /// buid is the logged-in user id read from the LOGIN form; it is written as TR_CUid on
        /// insert and TR_DUid on delete. obuid receives the TR_CUid of a loaded reference and is
        /// cleared before each load.
        /// </summary>
        String buid = "", obuid = "";
        /// <summary>
        /// seriesprefix is the reference prefix. GETCURRREFRENCEBIND sets it on a new save and
        /// PassTyreFitmentReference sets it from TR_Prefix; it is written as TR_Prefix and passed
        /// to the operational log.
        /// </summary>
        String mname, seriesprefix = "", pvtype, statetype, helptext = "";
        /// <summary>
        /// Written as TR_FRemark when a modified reference is re-inserted. It starts as "OFFLINE"
        /// and is replaced by the loaded reference's stored value, so a modification keeps the
        /// original remark. New saves write "OFFLINE" directly and do not read this field.
        /// </summary>
        String fremark = "OFFLINE";
        /// <summary>
        /// row is the index of the last grid row that GETCALCULATE appended. prowindex is the index
        /// of the grid row whose tyre number matches the input, and -1 means no row matches.
        /// </summary>
        int row, prowindex = -1;

        public TYREFITMENT()
        {
            // con copies the connection string that this call builds, so CreateConnection has to
            // run before con is created.
            dlac.CreateConnection();
            this.con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Matches the signature of SEARCHFORM.TXTPDATA. pbREFHELP_Click and the F1 key use it to
        /// pass the help topic, session, firm combo and organization before the search form is
        /// shown.
        /// </summary>
        public delegate void delPassPV(String strhelp, String ssn, ComboBox subfm, String fm);

        /// <summary>
        /// Loads the saved fitment reference p for modification. It fills the grid with the
        /// reference's rows, restores its prefix, date, remark and creator, and then refreshes the
        /// tyre count. Both queries filter on the reference, type "TF", session, the firm in
        /// cmbFIRM and organization, so cmbFIRM must hold the firm the reference was saved under
        /// when this is called.
        /// </summary>
        public void PassTyreFitmentReference(String p)
        {
            try
            {
                // Unbinds and empties the grid first, so a reference with no rows leaves the grid
                // empty instead of still showing the previous one. obuid is reset for the same
                // reason.
                dgvTYREPURCHASE.DataSource = null;
                dgvTYREPURCHASE.Rows.Clear();
                obuid = "";

                // txtREFERENCENO swallows every key in its KeyPress handler, so its value is set
                // here rather than typed. The queries below read it back trimmed.
                txtREFERENCENO.Text = p;

                // Detail query that returns one history row per tyre. Its eleven fields come in
                // the same order as grid columns 0 to 10.
                String select1 = "select TR_ID,TR_TyreNo,TR_Size,TR_Position,TR_Company,TR_RunningKM,TR_VehicleNo,TR_VehicleType,TR_VehicleOdometer,TR_FSERDate,TR_Remark from PCSNP_TYREHISTORY where TR_No=@TR_No and TR_Type=@TR_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(select1, con);
                da.SelectCommand.Parameters.AddWithValue("@TR_No", txtREFERENCENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TR_Type", "TF");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dtTPDETAIL = new DataTable();
                da.Fill(dtTPDETAIL);
                if (dtTPDETAIL.Rows.Count > 0)
                {
                    // With auto-generation off, only the designer's columns are shown. Each of
                    // columns 0 to 10 is renamed and bound to the field of the same name, while
                    // column 11, the Remove image, stays unbound. Binding goes by position, so the
                    // column order must match this list; the index-based reads in GETCALCULATE and
                    // btnSAVE_Click rely on that.
                    dgvTYREPURCHASE.AutoGenerateColumns = false;
                    dgvTYREPURCHASE.Columns[0].Name = "TR_ID";
                    dgvTYREPURCHASE.Columns[0].DataPropertyName = "TR_ID";
                    dgvTYREPURCHASE.Columns[1].Name = "TR_TyreNo";
                    dgvTYREPURCHASE.Columns[1].DataPropertyName = "TR_TyreNo";
                    dgvTYREPURCHASE.Columns[2].Name = "TR_Size";
                    dgvTYREPURCHASE.Columns[2].DataPropertyName = "TR_Size";
                    dgvTYREPURCHASE.Columns[3].Name = "TR_Position";
                    dgvTYREPURCHASE.Columns[3].DataPropertyName = "TR_Position";
                    dgvTYREPURCHASE.Columns[4].Name = "TR_Company";
                    dgvTYREPURCHASE.Columns[4].DataPropertyName = "TR_Company";
                    dgvTYREPURCHASE.Columns[5].Name = "TR_RunningKM";
                    dgvTYREPURCHASE.Columns[5].DataPropertyName = "TR_RunningKM";
                    dgvTYREPURCHASE.Columns[6].Name = "TR_VehicleNo";
                    dgvTYREPURCHASE.Columns[6].DataPropertyName = "TR_VehicleNo";
                    dgvTYREPURCHASE.Columns[7].Name = "TR_VehicleType";
                    dgvTYREPURCHASE.Columns[7].DataPropertyName = "TR_VehicleType";
                    dgvTYREPURCHASE.Columns[8].Name = "TR_VehicleOdometer";
                    dgvTYREPURCHASE.Columns[8].DataPropertyName = "TR_VehicleOdometer";
                    dgvTYREPURCHASE.Columns[9].Name = "TR_FSERDate";
                    dgvTYREPURCHASE.Columns[9].DataPropertyName = "TR_FSERDate";
                    dgvTYREPURCHASE.Columns[10].Name = "TR_Remark";
                    dgvTYREPURCHASE.Columns[10].DataPropertyName = "TR_Remark";
                    // Once the grid is bound, GETCALCULATE in modify mode adds new tyres as
                    // DataRows of this table, because Rows.Add cannot be used on a data-bound
                    // grid.
                    dgvTYREPURCHASE.DataSource = dtTPDETAIL;
                }
                // Header query. DISTINCT folds the per-tyre copies of the header fields into a
                // single row when all the tyre rows carry the same values, and only row 0 is read.
                String select = "select distinct TR_Prefix,TR_InvNo,TR_BillToId,TR_BillToName,TR_InvDate,TR_EntryDate,TR_FRemark,TR_CUid from PCSNP_TYREHISTORY where TR_No=@TR_No and TR_Type=@TR_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(select, con);
                da.SelectCommand.Parameters.AddWithValue("@TR_No", txtREFERENCENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TR_Type", "TF");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dsTPINFO = new DataSet();
                da.Fill(dsTPINFO, "PCSNP_TYREHISTORY");
                if (dsTPINFO.Tables["PCSNP_TYREHISTORY"].Rows.Count > 0)
                {
                    seriesprefix = dsTPINFO.Tables["PCSNP_TYREHISTORY"].Rows[0]["TR_Prefix"].ToString();
                    // TR_InvDate goes through ToString and Convert.ToDateTime, so it is parsed
                    // with the current culture. The reference picker then shows the date in its
                    // dd/MM/yyyy format.
                    dateREFERENCE.Value = Convert.ToDateTime(dsTPINFO.Tables["PCSNP_TYREHISTORY"].Rows[0]["TR_InvDate"].ToString());
                    fremark = dsTPINFO.Tables["PCSNP_TYREHISTORY"].Rows[0]["TR_FRemark"].ToString();
                    obuid = dsTPINFO.Tables["PCSNP_TYREHISTORY"].Rows[0]["TR_CUid"].ToString();
                }
                // Runs even when no rows were found, in which case the total becomes 0.
                COUNTTYRE();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closes the shared connection whether or not a query failed; the Fill calls leave
                // it closed in any case.
                con.Close();
            }
        }

        /// <summary>
        /// Reads the login context from the owning LOGIN form, fills the firm list, picks a default
        /// firm, fetches a reference number and positions the lookup grids. The form has to be
        /// shown with a LOGIN owner: with any other owner the cast throws and the catch only shows
        /// the message.
        /// </summary>
        private void TYREFITMENT_Load(object sender, EventArgs e)
        {
            try
            {
                LOGIN lgn = (LOGIN)Owner;
                date = lgn.label9.Text;
                userlevel = lgn.lbluserlevel.Text;
                // organization is the owner's caption after the first "->". For a caption "LOGIN
                // ->ABC", IndexOf returns 6, the substring starts at 8 and gives "ABC". With no
                // "->" in the caption, IndexOf returns -1 and the text from index 1 onward is
                // used.
                organization = lgn.Text.Substring((lgn.Text.IndexOf("->")) + 2);
                session = lgn.label13.Text;
                buid = lgn.lbluid.Text;
                // The machine name is passed to the operational log with each logged action.
                mname = Environment.MachineName;

                this.Text = "TYRE FITMENT ENTRY ->" + organization;

                // BINDCOMPANY leaves no item selected; the default firm is set just below.
                BINDCOMPANY();

                String selectorg = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(selectorg, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    // Setting cmbFIRM.Text to a different value raises TextChanged, which runs
                    // GETRESET and so also fetches a reference in new mode.
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
                // Fetches the reference number explicitly. This also covers the case where no
                // organization row was found and TextChanged never fired.
                GETREFERENCEBIND();

                // The designer leaves the lookup grids tiny and off to the right. Here each one is
                // moved to y 200, just below the input row at y 172, and lined up with its text
                // box: x 8 for tyre no., 157 for size, 300 for company, 461 for position and 607
                // for vehicle. Each grid is 343 high.
                dgvTyreList.Size = new System.Drawing.Size(725, 343);
                dgvTyreList.Location = new System.Drawing.Point(8, 200);

                dgvTyreSizeList.Size = new System.Drawing.Size(287, 343);
                dgvTyreSizeList.Location = new System.Drawing.Point(157, 200);

                dgvTyreCompanyList.Size = new System.Drawing.Size(305, 343);
                dgvTyreCompanyList.Location = new System.Drawing.Point(300, 200);

                dgvTyrePositionList.Size = new System.Drawing.Size(430, 343);
                dgvTyrePositionList.Location = new System.Drawing.Point(461, 200);

                dgvVehOwnerList.Size = new System.Drawing.Size(600, 343);
                dgvVehOwnerList.Location = new System.Drawing.Point(607, 200);

                // Puts the first focus on the firm combo, where input begins.
                this.ActiveControl = cmbFIRM;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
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
        /// Binds cmbFIRM to every Organization_Name in PCSNP_FIRM. When the table is empty the
        /// binding is skipped, and the combo keeps whatever items it already had.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                String select = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(select, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    // Clears the first item that binding selects automatically, so no firm is
                    // shown until Load sets one.
                    cmbFIRM.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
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

        private void GETREFERENCEBIND()
        {
            try
            {
                cmd = new SqlCommand("GETTYREFITMENTSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "TF Reference");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                // An output parameter needs an explicit type and size; the 30-character size
                // limits the value that is read back.
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // Output values are only filled in after the command has run, so they are read
                // after ExecuteNonQuery.
                txtREFERENCENO.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        private String VEHICLEEXIST()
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
                return cmd.Parameters["@result"].Value.ToString();
            }
            catch (SqlException)
            {
                return "Does Not Exist";
            }
            catch (Exception)
            {
                return "Does Not Exist";
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Validates the input row, hands it to GETCALCULATE, refreshes the total and clears the
        /// inputs for the next tyre. The checks run in a fixed order: tyre no., size, company,
        /// odometer, vehicle no., vehicle existence, then the reference in modify mode. The first
        /// failure shows a tooltip on the offending box and stops. Position, remark and running km
        /// are not required.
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
            // The designer disables the size and company boxes, so only txtTYRENO_Leave fills them
            // from the tyre's history. An empty box here means that lookup did not accept the
            // tyre.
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
            if (string.IsNullOrEmpty(txtVEHICLEODOMETER.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("VEHICLE ODOMETER SHOULDN'T EMPTY", txtVEHICLEODOMETER);
                txtVEHICLEODOMETER.Focus();
                return;
            }
            if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("VEHICLE NO. SHOULDN'T EMPTY", txtVEHICLENO);
                txtVEHICLENO.Focus();
                return;
            }
            if (!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                // Every add queries the database to confirm the vehicle exists.
                String exist = VEHICLEEXIST();
                if (exist.Equals("Does Not Exist"))
                {
                    toolTip.ToolTipTitle = "WRONG INPUT";
                    toolTip.Show("VEHICLE NO. DOESN'T EXIST", txtVEHICLENO);
                    // Hides the vehicle list, because the form's Enter/Tab navigation only works
                    // while every lookup grid is hidden.
                    dgvVehOwnerList.DataSource = null;
                    dgvVehOwnerList.Visible = false;
                    txtVEHICLENO.Focus();
                    // Selects the whole entry so that typing replaces it.
                    txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().ToString().Length);
                    return;
                }
            }
            // In modify mode the reference only comes from a loaded record, so an empty reference
            // means nothing was loaded.
            if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()) && rbtnMODIFY.Checked == true)
            {
                MessageBox.Show("REFERENCE NO. SHOULDN'T EMPTY");
                return;
            }
            // GETCALCULATE appends the row or overwrites the row with the same tyre number.
            // ClearSelection removes any highlight, and COUNTTYRE shows the new total.
            GETCALCULATE();
            dgvTYREPURCHASE.ClearSelection();
            COUNTTYRE();

            // Clears every input, including the hidden running km and vehicle type, so no value
            // carries over to the next tyre. The dates and the firm are kept.
            txtTYRENO.Text = "";
            txtTYRESIZE.Text = "";
            txtTYREPOSITION.Text = "";
            txtTYRECOMPANY.Text = "";
            txtRUNNINGKM.Text = "";
            txtVEHICLENO.Text = "";
            txtVEHICLETYPE.Text = "";
            txtVEHICLEODOMETER.Text = "";
            txtREMARK.Text = "";
            txtTYRENO.Focus();
        }

        /// <summary>
        /// Writes the input row into dgvTYREPURCHASE, keyed on tyre number. A grid row whose column
        /// 1 equals the trimmed tyre number is overwritten in columns 2 to 10; otherwise a new row
        /// is appended. For example, adding T1, T2 and then T1 again leaves two rows, with the
        /// second T1 entry replacing the first row's values. How a row is appended depends on
        /// whether the grid is bound to a loaded reference.
        /// </summary>
        private void GETCALCULATE()
        {
            try
            {
                prowindex = -1;
                // The loop does not stop at a match, so if the grid already holds duplicates, the
                // last matching row wins. The comparison is case-sensitive; txtTYRENO upper-cases
                // what is typed, and loaded tyre numbers are compared exactly as stored.
                foreach (DataGridViewRow row in dgvTYREPURCHASE.Rows)
                {
                    if (row.Cells[1].FormattedValue.ToString().Equals(txtTYRENO.Text.Trim()))
                    {
                        prowindex = row.Index;
                    }
                }
                // After rbtnNEW_CheckedChanged or GETRESET the grid has no DataSource, so in new
                // mode rows are added to the grid directly.
                if (rbtnNEW.Checked == true)
                {
                    if (prowindex != -1)
                    {
                        dgvTYREPURCHASE[2, prowindex].Value = txtTYRESIZE.Text.Trim();
                        dgvTYREPURCHASE[3, prowindex].Value = txtTYREPOSITION.Text.Trim();
                        dgvTYREPURCHASE[4, prowindex].Value = txtTYRECOMPANY.Text.Trim();
                        // The designer hides the running km box, so this value is normally empty
                        // and is stored as "0".
                        dgvTYREPURCHASE[5, prowindex].Value = (string.IsNullOrEmpty(txtRUNNINGKM.Text.Trim()) ? "0" : txtRUNNINGKM.Text.Trim());
                        dgvTYREPURCHASE[6, prowindex].Value = txtVEHICLENO.Text.Trim();
                        dgvTYREPURCHASE[7, prowindex].Value = txtVEHICLETYPE.Text.Trim();
                        dgvTYREPURCHASE[8, prowindex].Value = txtVEHICLEODOMETER.Text.Trim();
                        // The fitment date is stored as the picker's display text in dd/MM/yyyy;
                        // btnSAVE_Click parses it back with Convert.ToDateTime.
                        dgvTYREPURCHASE[9, prowindex].Value = dateFITMENT.Text;
                        dgvTYREPURCHASE[10, prowindex].Value = txtREMARK.Text.Trim();
                    }
                    else
                    {
                        // AllowUserToAddRows is off, so the added row is the last one and Count -
                        // 1 is its index. Column 0, the hidden serial, is left empty for new rows.
                        dgvTYREPURCHASE.Rows.Add();
                        row = dgvTYREPURCHASE.Rows.Count - 1;
                        dgvTYREPURCHASE[1, row].Value = txtTYRENO.Text.Trim();
                        dgvTYREPURCHASE[2, row].Value = txtTYRESIZE.Text.Trim();
                        dgvTYREPURCHASE[3, row].Value = txtTYREPOSITION.Text.Trim();
                        dgvTYREPURCHASE[4, row].Value = txtTYRECOMPANY.Text.Trim();
                        dgvTYREPURCHASE[5, row].Value = (string.IsNullOrEmpty(txtRUNNINGKM.Text.Trim()) ? "0" : txtRUNNINGKM.Text.Trim());
                        dgvTYREPURCHASE[6, row].Value = txtVEHICLENO.Text.Trim();
                        dgvTYREPURCHASE[7, row].Value = txtVEHICLETYPE.Text.Trim();
                        dgvTYREPURCHASE[8, row].Value = txtVEHICLEODOMETER.Text.Trim();
                        dgvTYREPURCHASE[9, row].Value = dateFITMENT.Text;
                        dgvTYREPURCHASE[10, row].Value = txtREMARK.Text.Trim();
                    }
                }
                else
                {
                    if (prowindex == -1)
                    {
                        // Modify mode with nothing loaded: the grid is unbound, so the row is
                        // added directly, as in new mode.
                        if (dgvTYREPURCHASE.DataSource == null)
                        {
                            if (prowindex == -1)
                            {
                                dgvTYREPURCHASE.Rows.Add();
                                row = dgvTYREPURCHASE.Rows.Count - 1;
                                dgvTYREPURCHASE[1, row].Value = txtTYRENO.Text.Trim();
                                dgvTYREPURCHASE[2, row].Value = txtTYRESIZE.Text.Trim();
                                dgvTYREPURCHASE[3, row].Value = txtTYREPOSITION.Text.Trim();
                                dgvTYREPURCHASE[4, row].Value = txtTYRECOMPANY.Text.Trim();
                                dgvTYREPURCHASE[5, row].Value = (string.IsNullOrEmpty(txtRUNNINGKM.Text.Trim()) ? "0" : txtRUNNINGKM.Text.Trim());
                                dgvTYREPURCHASE[6, row].Value = txtVEHICLENO.Text.Trim();
                                dgvTYREPURCHASE[7, row].Value = txtVEHICLETYPE.Text.Trim();
                                dgvTYREPURCHASE[8, row].Value = txtVEHICLEODOMETER.Text.Trim();
                                dgvTYREPURCHASE[9, row].Value = dateFITMENT.Text;
                                dgvTYREPURCHASE[10, row].Value = txtREMARK.Text.Trim();
                            }
                            else
                            {
                                dgvTYREPURCHASE[2, prowindex].Value = txtTYRESIZE.Text.Trim();
                                dgvTYREPURCHASE[3, prowindex].Value = txtTYREPOSITION.Text.Trim();
                                dgvTYREPURCHASE[4, prowindex].Value = txtTYRECOMPANY.Text.Trim();
                                dgvTYREPURCHASE[5, prowindex].Value = (string.IsNullOrEmpty(txtRUNNINGKM.Text.Trim()) ? "0" : txtRUNNINGKM.Text.Trim());
                                dgvTYREPURCHASE[6, prowindex].Value = txtVEHICLENO.Text.Trim();
                                dgvTYREPURCHASE[7, prowindex].Value = txtVEHICLETYPE.Text.Trim();
                                dgvTYREPURCHASE[8, prowindex].Value = txtVEHICLEODOMETER.Text.Trim();
                                dgvTYREPURCHASE[9, prowindex].Value = dateFITMENT.Text;
                                dgvTYREPURCHASE[10, prowindex].Value = txtREMARK.Text.Trim();
                            }
                        }
                        else
                        {
                            // Modify mode after a reference was loaded: the grid is bound to
                            // dtTPDETAIL, so the new tyre becomes a DataRow of that table, and the
                            // grid shows it through the binding. TR_ID is left empty for this row.
                            DataTable dtTYRFIT = dgvTYREPURCHASE.DataSource as DataTable;
                            DataRow dr = dtTYRFIT.NewRow();
                            dr["TR_TyreNo"] = txtTYRENO.Text.Trim();
                            dr["TR_Size"] = txtTYRESIZE.Text.Trim();
                            dr["TR_Position"] = txtTYREPOSITION.Text.Trim();
                            dr["TR_Company"] = txtTYRECOMPANY.Text.Trim();
                            dr["TR_RunningKM"] = (string.IsNullOrEmpty(txtRUNNINGKM.Text.Trim()) ? "0" : txtRUNNINGKM.Text.Trim());
                            dr["TR_VehicleNo"] = txtVEHICLENO.Text.Trim();
                            dr["TR_VehicleType"] = txtVEHICLETYPE.Text.Trim();
                            dr["TR_VehicleOdometer"] = txtVEHICLEODOMETER.Text.Trim();
                            dr["TR_FSERDate"] = dateFITMENT.Text;
                            dr["TR_Remark"] = txtREMARK.Text.Trim();
                            dtTYRFIT.Rows.Add(dr);
                        }
                    }
                    else
                    {
                        // Modify mode with a matching row: its cells are overwritten, and for a
                        // bound row the new values go to the underlying DataRow.
                        dgvTYREPURCHASE[2, prowindex].Value = txtTYRESIZE.Text.Trim();
                        dgvTYREPURCHASE[3, prowindex].Value = txtTYREPOSITION.Text.Trim();
                        dgvTYREPURCHASE[4, prowindex].Value = txtTYRECOMPANY.Text.Trim();
                        dgvTYREPURCHASE[5, prowindex].Value = (string.IsNullOrEmpty(txtRUNNINGKM.Text.Trim()) ? "0" : txtRUNNINGKM.Text.Trim());
                        dgvTYREPURCHASE[6, prowindex].Value = txtVEHICLENO.Text.Trim();
                        dgvTYREPURCHASE[7, prowindex].Value = txtVEHICLETYPE.Text.Trim();
                        dgvTYREPURCHASE[8, prowindex].Value = txtVEHICLEODOMETER.Text.Trim();
                        dgvTYREPURCHASE[9, prowindex].Value = dateFITMENT.Text;
                        dgvTYREPURCHASE[10, prowindex].Value = txtREMARK.Text.Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown but not rethrown, so btnADD_Click still clears the inputs after
                // a failed add.
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows the number of grid rows as the total. With AllowUserToAddRows off there is no
        /// placeholder row, so three tyres show "3" and an empty grid shows "0".
        /// CAPTUREOPERATIONALLOG also reads this total.
        /// </summary>
        private void COUNTTYRE()
        {
            txtTOTALTYRE.Text = dgvTYREPURCHASE.Rows.Count.ToString();
        }

        /// <summary>
        /// Called by btnSAVE_Click in new mode just before inserting. GETCURRTYREFITMENTSERIES
        /// returns a prefix and a number; the prefix goes to seriesprefix, and the two joined
        /// become the reference, so a prefix "TF-" and a number "7" give "TF-7". Every row inserted
        /// by that save uses this value.
        /// </summary>
        private void GETCURRREFRENCEBIND()
        {
            try
            {
                cmd = new SqlCommand("GETCURRTYREFITMENTSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "TF Reference");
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
                seriesprefix = cmd.Parameters["@CurrPrefix"].Value.ToString();
                // On error only a message is shown, and txtREFERENCENO and seriesprefix keep their
                // earlier values; btnSAVE_Click then carries on with those.
                txtREFERENCENO.Text = cmd.Parameters["@CurrPrefix"].Value.ToString() + cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Saves all grid rows under one reference. New mode fetches the final reference and
        /// inserts each row with its own open and close of the connection. Modify mode deletes the
        /// stored rows and re-inserts the grid inside one transaction. Both paths then write the
        /// operational log, clear the form and fetch the next reference if new mode is selected.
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
                // A fitment needs at least one tyre row.
                if (dgvTYREPURCHASE.Rows.Count <= 0)
                {
                    MessageBox.Show("MUST BE ONE PARTICULAR IN A TYRE FITMENT");
                    return;
                }
                if (rbtnNEW.Checked == true)
                {
                    // Replaces the displayed reference with the one that is actually saved, before
                    // any row is written.
                    GETCURRREFRENCEBIND();
                    // Each row is a separate command with its own open and close and no
                    // surrounding transaction, so an error partway through leaves the rows already
                    // written in place.
                    for (int i = 0; i < dgvTYREPURCHASE.Rows.Count; i++)
                    {
                        String insert = "insert into PCSNP_TYREHISTORY(TR_Prefix,TR_No,TR_InvNo,TR_InvDate,TR_EntryDate,TR_AddDate,TR_BillToId,TR_BillToName,TR_TyreNo,TR_Size,TR_Position,TR_Company,TR_RunningKM,TR_VehicleNo,TR_VehicleType,TR_VehicleOdometer,TR_FSERDate,TR_Status,TR_CUid,TR_Type,TR_Remark,TR_FRemark,Session,SubFirm,Firm)values(@TR_Prefix,@TR_No,@TR_InvNo,@TR_InvDate,@TR_EntryDate,@TR_AddDate,@TR_BillToId,@TR_BillToName,@TR_TyreNo,@TR_Size,@TR_Position,@TR_Company,@TR_RunningKM,@TR_VehicleNo,@TR_VehicleType,@TR_VehicleOdometer,@TR_FSERDate,@TR_Status,@TR_CUid,@TR_Type,@TR_Remark,@TR_FRemark,@Session,@SubFirm,@Firm)";
                        cmd = new SqlCommand(insert, con);
                        // TR_No and TR_InvNo both get the reference; TR_InvDate and TR_EntryDate
                        // both get the reference date with the time of day removed. The bill-to
                        // fields are left empty for fitments.
                        cmd.Parameters.AddWithValue("@TR_Prefix", seriesprefix);
                        cmd.Parameters.AddWithValue("@TR_No", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TR_InvNo", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TR_InvDate", dateREFERENCE.Value.Date);
                        cmd.Parameters.AddWithValue("@TR_EntryDate", dateREFERENCE.Value.Date);
                        // Today without its time of day: 14:30 on a given day is stored as
                        // midnight of that day.
                        cmd.Parameters.AddWithValue("@TR_AddDate", DateTime.Now.Date);
                        cmd.Parameters.AddWithValue("@TR_BillToId", "");
                        cmd.Parameters.AddWithValue("@TR_BillToName", "");
                        // Cells are read as their formatted text in grid column order 1 to 10, so
                        // bound rows and unbound rows both give plain strings here.
                        cmd.Parameters.AddWithValue("@TR_TyreNo", dgvTYREPURCHASE.Rows[i].Cells[1].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TR_Size", dgvTYREPURCHASE.Rows[i].Cells[2].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TR_Position", dgvTYREPURCHASE.Rows[i].Cells[3].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TR_Company", dgvTYREPURCHASE.Rows[i].Cells[4].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TR_RunningKM", dgvTYREPURCHASE.Rows[i].Cells[5].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TR_VehicleNo", dgvTYREPURCHASE.Rows[i].Cells[6].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TR_VehicleType", dgvTYREPURCHASE.Rows[i].Cells[7].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TR_VehicleOdometer", dgvTYREPURCHASE.Rows[i].Cells[8].FormattedValue.ToString());
                        // The date text is parsed with the current culture, so the dd/MM/yyyy text
                        // written by GETCALCULATE reads back correctly only where that culture
                        // puts the day first.
                        cmd.Parameters.AddWithValue("@TR_FSERDate", Convert.ToDateTime(dgvTYREPURCHASE.Rows[i].Cells[9].FormattedValue.ToString()));
                        cmd.Parameters.AddWithValue("@TR_Remark", dgvTYREPURCHASE.Rows[i].Cells[10].FormattedValue.ToString());
                        // Status "C" marks a live row. btnDELETE_Click later sets it to "D", and
                        // txtTYRENO_Leave skips "D" rows. Type "TF" is the value that every query
                        // in this form filters on.
                        cmd.Parameters.AddWithValue("@TR_Status", "C");
                        cmd.Parameters.AddWithValue("@TR_CUid", buid);
                        cmd.Parameters.AddWithValue("@TR_Type", "TF");
                        cmd.Parameters.AddWithValue("@TR_FRemark", "OFFLINE");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                    // Logged before the fields are cleared, because CAPTUREOPERATIONALLOG reads
                    // the reference and the total from the form.
                    CAPTUREOPERATIONALLOG("ADD");
                    MessageBox.Show("TYRE FITMENT ENTRY SAVED SUCCESSFULLY");
                    // The lookup grids are emptied and hidden so that form-level Enter/Tab
                    // navigation works again after the save.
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
                    // In new mode the grid is unbound, so clearing its rows is enough.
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
                    COUNTTYRE();
                    if (rbtnNEW.Checked == true)
                    {
                        GETREFERENCEBIND();
                    }
                    cmbFIRM.Focus();
                }
                // This is a separate if, not an else. After the new-mode branch rbtnNEW is still
                // checked, so only one branch runs per click.
                if (rbtnMODIFY.Checked == true)
                {
                    // Modify replaces the whole reference: all its rows in this session, firm and
                    // organization are deleted, and the grid is re-inserted in the same
                    // transaction, so removed tyres disappear and edited ones are rewritten. If
                    // any command throws, Commit is never reached, and the finally closes the
                    // connection, which rolls back the pending transaction.
                    con.Open();
                    SqlTransaction tran = con.BeginTransaction();
                    String delete = "delete from PCSNP_TYREHISTORY where TR_No=@TR_No and TR_Type=@TR_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                    cmd = new SqlCommand(delete, con, tran);
                    cmd.Parameters.AddWithValue("@TR_No", txtREFERENCENO.Text.Trim());
                    cmd.Parameters.AddWithValue("@TR_Type", "TF");
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    cmd.ExecuteNonQuery();
                    for (int i = 0; i < dgvTYREPURCHASE.Rows.Count; i++)
                    {
                        String insert = "insert into PCSNP_TYREHISTORY(TR_Prefix,TR_No,TR_InvNo,TR_InvDate,TR_EntryDate,TR_AddDate,TR_BillToId,TR_BillToName,TR_TyreNo,TR_Size,TR_Position,TR_Company,TR_RunningKM,TR_VehicleNo,TR_VehicleType,TR_VehicleOdometer,TR_FSERDate,TR_Status,TR_CUid,TR_Type,TR_Remark,TR_FRemark,Session,SubFirm,Firm)values(@TR_Prefix,@TR_No,@TR_InvNo,@TR_InvDate,@TR_EntryDate,@TR_AddDate,@TR_BillToId,@TR_BillToName,@TR_TyreNo,@TR_Size,@TR_Position,@TR_Company,@TR_RunningKM,@TR_VehicleNo,@TR_VehicleType,@TR_VehicleOdometer,@TR_FSERDate,@TR_Status,@TR_CUid,@TR_Type,@TR_Remark,@TR_FRemark,@Session,@SubFirm,@Firm)";
                        cmd = new SqlCommand(insert, con, tran);
                        // seriesprefix and fremark come from the loaded reference, so the
                        // re-inserted rows keep the original prefix and remark. TR_CUid becomes
                        // the current user.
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
                        cmd.Parameters.AddWithValue("@TR_Type", "TF");
                        cmd.Parameters.AddWithValue("@TR_FRemark", fremark);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        cmd.ExecuteNonQuery();
                    }
                    // Commits before the connection is closed, leaving the shared connection ready
                    // for later Open calls.
                    tran.Commit();
                    con.Close();
                    CAPTUREOPERATIONALLOG("MODIFY");
                    MessageBox.Show("TYRE FITMENT ENTRY UPDATED SUCCESSFULLY");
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
                    // The grid may be bound to the loaded table, so it is unbound first;
                    // Rows.Clear is not allowed on a bound grid.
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
                    COUNTTYRE();
                    if (rbtnNEW.Checked == true)
                    {
                        GETREFERENCEBIND();
                    }
                    cmbFIRM.Focus();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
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

        private void btnRESET_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        /// <summary>
        /// Clears the grid and inputs, hides four lookup grids, sets both dates to today and, in
        /// new mode, fetches a fresh reference. It runs from the Reset button, the toolbar new
        /// button and every firm text change, so switching firms discards any unsaved rows.
        /// </summary>
        private void GETRESET()
        {
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;
            dgvTyreSizeList.DataSource = null;
            dgvTyreSizeList.Visible = false;
            dgvTyreCompanyList.DataSource = null;
            dgvTyreCompanyList.Visible = false;
            dgvTyrePositionList.DataSource = null;
            dgvTyrePositionList.Visible = false;
            // Unbinds first because the rows of a grid bound to a loaded reference cannot be
            // cleared directly.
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
            // Writes today as a dd/MM/yyyy string, the same pattern as the pickers' CustomFormat;
            // the picker turns the text into its Value.
            dateREFERENCE.Text = DateTime.Now.ToString("dd/MM/yyyy");
            dateFITMENT.Text = DateTime.Now.ToString("dd/MM/yyyy");
            statetype = "INTRA";
            COUNTTYRE();
            // The reference is cleared in modify mode as well, so a loaded reference has to be
            // picked again after a reset.
            txtREFERENCENO.Text = "";
            if (rbtnNEW.Checked == true)
            {
                GETREFERENCEBIND();
            }
            cmbFIRM.Focus();
        }

        /// <summary>
        /// Marks a loaded reference as deleted. Every row with that number in the current session,
        /// firm and organization gets status "D" and the current user as TR_DUid; the rows
        /// themselves stay in the table. This only works in modify mode; in new mode the click does
        /// nothing.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtnMODIFY.Checked == true)
                {
                    if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                    {
                        toolTip.ToolTipTitle = "EMPTY";
                        toolTip.Show("TYRE FITMENT REFERENCE NO. SHOULDN'T EMPTY", txtREFERENCENO);
                        txtREFERENCENO.Focus();
                    }
                    else
                    {
                        // txtTYRENO_Leave ignores "D" rows, so after this a tyre's lookup falls
                        // back to its newest remaining history row.
                        String Update = "update PCSNP_TYREHISTORY set TR_Status=@TR_Status,TR_DUid=@TR_DUid where TR_No=@TR_No and TR_Type=@TR_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        cmd = new SqlCommand(Update, con);
                        cmd.Parameters.AddWithValue("@TR_Status", "D");
                        cmd.Parameters.AddWithValue("@TR_DUid", buid);
                        cmd.Parameters.AddWithValue("@TR_No", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TR_Type", "TF");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // Logged before the fields are cleared, so the log still gets the
                        // reference and the tyre total.
                        CAPTUREOPERATIONALLOG("CANCEL");
                        MessageBox.Show("TYRE FITMENT ENTRY DELETED SUCCESSFULLY");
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
                        COUNTTYRE();
                        if (rbtnNEW.Checked == true)
                        {
                            GETREFERENCEBIND();
                        }
                        cmbFIRM.Focus();
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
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
        /// The close button, the toolbar close button and Escape all ask the same OK/Cancel
        /// question before closing.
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

        private void toolStripNew_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        /// <summary>
        /// CheckedChanged fires on both radio buttons whenever the choice switches, so each handler
        /// only acts for the button that became checked. New mode clears the entry, unbinds the
        /// grid and fetches a reference number.
        /// </summary>
        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked == true)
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
        /// Modify mode clears everything and leaves the reference empty. A reference is then chosen
        /// through the search that F1 or the help picture opens, and it is loaded through
        /// PassTyreFitmentReference.
        /// </summary>
        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked == true)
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
        /// Delete would clear the firm text without raising KeyPress, so it is blocked here.
        /// Together with the KeyPress handler below, this means a firm can only be picked from the
        /// list.
        /// </summary>
        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Swallows every typed character, Backspace included.
        /// </summary>
        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Any change to the firm resets the entry, because the firm filters the reference series
        /// and every history query.
        /// </summary>
        private void cmbFIRM_TextChanged(object sender, EventArgs e)
        {
            GETRESET();
        }

        /// <summary>
        /// Blocks Delete in the reference box, as for the firm combo. Its value comes only from the
        /// series procedures or from a loaded reference.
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
        /// In modify mode, opens SEARCHFORM for "Tyre Fitment Profile" with this form passed to its
        /// constructor. It hands over the session, firm combo and organization through TXTPDATA,
        /// then shows the search form non-modally with this form as owner. In new mode the click
        /// does nothing.
        /// </summary>
        private void pbREFHELP_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked == true)
            {
                helptext = "Tyre Fitment Profile";
                SEARCHFORM search = new SEARCHFORM(this);
                delPassPV del = search.TXTPDATA;
                del(helptext, session, cmbFIRM, organization);
                search.Owner = this;
                search.Show();
            }
        }

        /// <summary>
        /// Form-level keys, which this form sees before the focused control because KeyPreview is
        /// set. They only act while every lookup grid is hidden, so that while a list is open,
        /// Enter, Down and Escape reach the list and its typeahead box.
        /// </summary>
        private void TYREFITMENT_KeyDown(object sender, KeyEventArgs e)
        {
            if ((this.dgvTyreList.Visible == false) && (this.dgvVehOwnerList.Visible == false)
                && (this.dgvTyreSizeList.Visible == false) && (this.dgvTyrePositionList.Visible == false) && (this.dgvTyreCompanyList.Visible == false))
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    // An empty tyre number ends tyre entry: Enter or Tab there moves to Save
                    // instead of the next field.
                    if (this.txtTYRENO.Focused == true)
                    {
                        if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                        {
                            if (string.IsNullOrEmpty(this.txtTYRENO.Text.Trim()))
                            {
                                this.btnSAVE.Focus();
                            }
                            else
                            {
                                // SuppressKeyPress stops Enter from also reaching the box as a
                                // character. SelectNextControl moves forward in tab order among
                                // tab stops, including nested controls, and wraps at the end.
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
                    // Escape asks for confirmation; Cancel leaves the form open.
                    DialogResult dr = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    if (dr == DialogResult.OK)
                    {
                        this.Close();
                    }
                    if (dr == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                // F1 matches the "(F1)" hint on the reference label and opens the same search as
                // the help picture, only in modify mode.
                if (e.KeyCode == Keys.F1)
                {
                    if (rbtnMODIFY.Checked == true)
                    {
                        helptext = "Tyre Fitment Profile";
                        SEARCHFORM search = new SEARCHFORM(this);
                        delPassPV del = search.TXTPDATA;
                        del(helptext, session, cmbFIRM, organization);
                        search.Owner = this;
                        search.Show();
                    }
                }
            }
        }

        /// <summary>
        /// Typing hides any validation tooltip on the box.
        /// </summary>
        private void txtTYRESIZE_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtTYRESIZE);
        }

        /// <summary>
        /// Down moves focus into the size list and advances its selection by one row, stopping at
        /// the last row.
        /// </summary>
        private void txtTYRESIZE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = this.dgvTyreSizeList;
                if (this.dgvTyreSizeList.RowCount > 0 && this.dgvTyreSizeList.SelectedRows.Count > 0)
                {
                    var totalRows = dgvTyreSizeList.Rows.Count;
                    var selectedIndex = dgvTyreSizeList.SelectedCells[0].OwningRow.Index;
                    if (selectedIndex == totalRows - 1)
                    {
                        return;
                    }
                    dgvTyreSizeList.ClearSelection();
                    dgvTyreSizeList.Rows[selectedIndex + 1].Selected = true;
                    dgvTyreSizeList.CurrentCell = dgvTyreSizeList.Rows[selectedIndex + 1].Cells[0];
                }
            }
            // Enter in the box takes row 0, the first match, not a row reached with the arrows,
            // and then moves on to company.
            if (e.KeyCode == Keys.Enter)
            {
                if (this.dgvTyreSizeList.Visible == true && this.dgvTyreSizeList.Rows.Count > 0)
                {
                    this.txtTYRESIZE.Text = dgvTyreSizeList.Rows[0].Cells[0].FormattedValue.ToString();
                    this.dgvTyreSizeList.Focus();
                    this.dgvTyreSizeList.Visible = false;
                    txtTYRECOMPANY.Focus();
                }
            }
        }

        /// <summary>
        /// Keys.Back (8) OR Keys.LButton (1) is 9, the value of Keys.Tab, so this matches Shift+Tab
        /// and hides the list when the user tabs backward.
        /// </summary>
        private void txtTYRESIZE_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Back | Keys.LButton))
            {
                this.dgvTyreSizeList.Visible = false;
            }
        }

        /// <summary>
        /// Refreshes the size list on every key release. Non-blank text runs the query and selects
        /// the first match; blank text unbinds and hides the list.
        /// </summary>
        private void txtTYRESIZE_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtTYRESIZE.Text.Trim()))
            {
                this.dgvTyreSizeList.Visible = true;
                this.dgvTyreSizeList.DataSource = PopulateTyreSizeDataGridView();
                // With no match, the list stays visible but empty.
                if (dgvTyreSizeList.Rows.Count > 0)
                {
                    this.dgvTyreSizeList.Rows[0].Selected = true;
                    this.dgvTyreSizeList.CurrentCell = this.dgvTyreSizeList.Rows[0].Cells[0];
                }
            }
            else
            {
                this.dgvTyreSizeList.DataSource = null;
                this.dgvTyreSizeList.Visible = false;
            }
        }

        /// <summary>
        /// Runs SP_TYREMASTERKEYUP with action "TS" and the trimmed text as the search term. It
        /// returns null for blank text or a SqlException, which leaves the list unbound.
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
                return null;
            }
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Turns text made only of spaces into an empty string, so "   " becomes "".
        /// </summary>
        private void txtTYRESIZE_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTYRESIZE.Text.Trim()))
            {
                txtTYRESIZE.Text = "";
            }
        }

        /// <summary>
        /// Binding selects a row by default; clearing it here leaves the KeyUp handler to select
        /// row 0 itself.
        /// </summary>
        private void dgvTyreSizeList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvTyreSizeList.ClearSelection();
        }

        /// <summary>
        /// Inside the list, Up and Down move the selection. Enter copies the first cell of the
        /// current row into the box and moves on to company, and Escape returns to the box with its
        /// text selected.
        /// </summary>
        private void dgvTyreSizeList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveTyreSizeLedgerUp();
            }

            if (e.KeyCode == Keys.Down)
            {
                moveTyreSizeLedgerDown();
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (this.dgvTyreSizeList.Rows.Count > 0)
                {
                    this.txtTYRESIZE.Text = this.dgvTyreSizeList.Rows[this.dgvTyreSizeList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    this.dgvTyreSizeList.Visible = false;
                    txtTYRECOMPANY.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtTYRESIZE.Select(0, txtTYRESIZE.Text.Trim().Length);
                txtTYRESIZE.Focus();
            }
        }

        /// <summary>
        /// Moves the selection up one row. At row 0, or with nothing selected, it does nothing, and
        /// any exception is discarded.
        /// </summary>
        private void moveTyreSizeLedgerUp()
        {
            try
            {
                if (dgvTyreSizeList.RowCount > 0 && dgvTyreSizeList.SelectedRows.Count > 0)
                {
                    var totalRows = dgvTyreSizeList.Rows.Count;
                    var selectedIndex = dgvTyreSizeList.SelectedCells[0].OwningRow.Index;
                    if (selectedIndex == 0)
                    {
                        return;
                    }
                    dgvTyreSizeList.ClearSelection();
                    dgvTyreSizeList.Rows[selectedIndex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the selection down one row and stops at the last row: with 4 rows the selection
        /// stays at index 3.
        /// </summary>
        private void moveTyreSizeLedgerDown()
        {
            try
            {
                if (dgvTyreSizeList.RowCount > 0 && dgvTyreSizeList.SelectedRows.Count > 0)
                {
                    var totalRows = dgvTyreSizeList.Rows.Count;
                    var selectedIndex = dgvTyreSizeList.SelectedCells[0].OwningRow.Index;
                    if (selectedIndex == totalRows - 1)
                    {
                        return;
                    }
                    dgvTyreSizeList.ClearSelection();
                    dgvTyreSizeList.Rows[selectedIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void txtTYREPOSITION_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtTYREPOSITION);
        }

        /// <summary>
        /// Same lookup pattern as tyre size, for the position list.
        /// </summary>
        private void txtTYREPOSITION_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = this.dgvTyrePositionList;
                if (this.dgvTyrePositionList.RowCount > 0 && this.dgvTyrePositionList.SelectedRows.Count > 0)
                {
                    var totalRows = dgvTyrePositionList.Rows.Count;
                    var selectedIndex = dgvTyrePositionList.SelectedCells[0].OwningRow.Index;
                    if (selectedIndex == totalRows - 1)
                    {
                        return;
                    }
                    dgvTyrePositionList.ClearSelection();
                    dgvTyrePositionList.Rows[selectedIndex + 1].Selected = true;
                    dgvTyrePositionList.CurrentCell = dgvTyrePositionList.Rows[selectedIndex + 1].Cells[0];
                }
            }
            // Enter takes the first match and moves on to vehicle no.
            if (e.KeyCode == Keys.Enter)
            {
                if (this.dgvTyrePositionList.Visible == true && this.dgvTyrePositionList.Rows.Count > 0)
                {
                    this.txtTYREPOSITION.Text = dgvTyrePositionList.Rows[0].Cells[0].FormattedValue.ToString();
                    this.dgvTyrePositionList.Focus();
                    this.dgvTyrePositionList.Visible = false;
                    this.txtVEHICLENO.Focus();
                }
            }
        }

        private void txtTYREPOSITION_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Back | Keys.LButton))
            {
                this.dgvTyrePositionList.Visible = false;
            }
        }

        private void txtTYREPOSITION_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtTYREPOSITION.Text.Trim()))
            {
                this.dgvTyrePositionList.Visible = true;
                this.dgvTyrePositionList.DataSource = PopulateTyrePositionDataGridView();
                if (dgvTyrePositionList.Rows.Count > 0)
                {
                    this.dgvTyrePositionList.Rows[0].Selected = true;
                    this.dgvTyrePositionList.CurrentCell = this.dgvTyrePositionList.Rows[0].Cells[0];
                }
            }
            else
            {
                this.dgvTyrePositionList.DataSource = null;
                this.dgvTyrePositionList.Visible = false;
            }
        }

        /// <summary>
        /// Same query as the size lookup, with action "TP".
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
                return null;
            }
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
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
        /// Enter copies the current row into the position box and moves on to vehicle no.
        /// </summary>
        private void dgvTyrePositionList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveTyrePositionLedgerUp();
            }

            if (e.KeyCode == Keys.Down)
            {
                moveTyrePositionLedgerDown();
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (this.dgvTyrePositionList.Rows.Count > 0)
                {
                    this.txtTYREPOSITION.Text = this.dgvTyrePositionList.Rows[this.dgvTyrePositionList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    this.dgvTyrePositionList.Visible = false;
                    txtVEHICLENO.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtTYREPOSITION.Select(0, txtTYREPOSITION.Text.Trim().Length);
                txtTYREPOSITION.Focus();
            }
        }

        private void moveTyrePositionLedgerUp()
        {
            try
            {
                if (dgvTyrePositionList.RowCount > 0 && dgvTyrePositionList.SelectedRows.Count > 0)
                {
                    var totalRows = dgvTyrePositionList.Rows.Count;
                    var selectedIndex = dgvTyrePositionList.SelectedCells[0].OwningRow.Index;
                    if (selectedIndex == 0)
                    {
                        return;
                    }
                    dgvTyrePositionList.ClearSelection();
                    dgvTyrePositionList.Rows[selectedIndex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void moveTyrePositionLedgerDown()
        {
            try
            {
                if (dgvTyrePositionList.RowCount > 0 && dgvTyrePositionList.SelectedRows.Count > 0)
                {
                    var totalRows = dgvTyrePositionList.Rows.Count;
                    var selectedIndex = dgvTyrePositionList.SelectedCells[0].OwningRow.Index;
                    if (selectedIndex == totalRows - 1)
                    {
                        return;
                    }
                    dgvTyrePositionList.ClearSelection();
                    dgvTyrePositionList.Rows[selectedIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void txtTYRECOMPANY_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtTYRECOMPANY);
        }

        /// <summary>
        /// Same lookup pattern, for the company list. Enter takes the first match and moves on to
        /// position.
        /// </summary>
        private void txtTYRECOMPANY_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = this.dgvTyreCompanyList;
                if (this.dgvTyreCompanyList.RowCount > 0 && this.dgvTyreCompanyList.SelectedRows.Count > 0)
                {
                    var totalRows = dgvTyreCompanyList.Rows.Count;
                    var selectedIndex = dgvTyreCompanyList.SelectedCells[0].OwningRow.Index;
                    if (selectedIndex == totalRows - 1)
                    {
                        return;
                    }
                    dgvTyreCompanyList.ClearSelection();
                    dgvTyreCompanyList.Rows[selectedIndex + 1].Selected = true;
                    dgvTyreCompanyList.CurrentCell = dgvTyreCompanyList.Rows[selectedIndex + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (this.dgvTyreCompanyList.Visible == true && this.dgvTyreCompanyList.Rows.Count > 0)
                {
                    this.txtTYRECOMPANY.Text = dgvTyreCompanyList.Rows[0].Cells[0].FormattedValue.ToString();
                    this.dgvTyreCompanyList.Focus();
                    this.dgvTyreCompanyList.Visible = false;
                    this.txtTYREPOSITION.Focus();
                }
            }
        }

        private void txtTYRECOMPANY_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Back | Keys.LButton))
            {
                this.dgvTyreCompanyList.Visible = false;
            }
        }

        private void txtTYRECOMPANY_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtTYRECOMPANY.Text.Trim()))
            {
                this.dgvTyreCompanyList.Visible = true;
                this.dgvTyreCompanyList.DataSource = PopulateTyreCompanyDataGridView();
                if (dgvTyreCompanyList.Rows.Count > 0)
                {
                    this.dgvTyreCompanyList.Rows[0].Selected = true;
                    this.dgvTyreCompanyList.CurrentCell = this.dgvTyreCompanyList.Rows[0].Cells[0];
                }
            }
            else
            {
                this.dgvTyreCompanyList.DataSource = null;
                this.dgvTyreCompanyList.Visible = false;
            }
        }

        /// <summary>
        /// Same query as the size lookup, with action "TC".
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
                return null;
            }
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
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
        /// Enter copies the current row into the company box and moves on to position.
        /// </summary>
        private void dgvTyreCompanyList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveTyreCompanyLedgerUp();
            }

            if (e.KeyCode == Keys.Down)
            {
                moveTyreCompanyLedgerDown();
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (this.dgvTyreCompanyList.Rows.Count > 0)
                {
                    this.txtTYRECOMPANY.Text = this.dgvTyreCompanyList.Rows[this.dgvTyreCompanyList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    this.dgvTyreCompanyList.Visible = false;
                    this.txtTYREPOSITION.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtTYRECOMPANY.Select(0, txtTYRECOMPANY.Text.Trim().Length);
                txtTYRECOMPANY.Focus();
            }
        }

        private void moveTyreCompanyLedgerUp()
        {
            try
            {
                if (dgvTyreCompanyList.RowCount > 0 && dgvTyreCompanyList.SelectedRows.Count > 0)
                {
                    var totalRows = dgvTyreCompanyList.Rows.Count;
                    var selectedIndex = dgvTyreCompanyList.SelectedCells[0].OwningRow.Index;
                    if (selectedIndex == 0)
                    {
                        return;
                    }
                    dgvTyreCompanyList.ClearSelection();
                    dgvTyreCompanyList.Rows[selectedIndex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void moveTyreCompanyLedgerDown()
        {
            try
            {
                if (dgvTyreCompanyList.RowCount > 0 && dgvTyreCompanyList.SelectedRows.Count > 0)
                {
                    var totalRows = dgvTyreCompanyList.Rows.Count;
                    var selectedIndex = dgvTyreCompanyList.SelectedCells[0].OwningRow.Index;
                    if (selectedIndex == totalRows - 1)
                    {
                        return;
                    }
                    dgvTyreCompanyList.ClearSelection();
                    dgvTyreCompanyList.Rows[selectedIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void txtVEHICLENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtVEHICLENO);
        }

        /// <summary>
        /// In the vehicle list, column 0 is the vehicle number and column 1 the vehicle type. Enter
        /// in the box copies both from row 0 and moves on to the odometer.
        /// </summary>
        private void txtVEHICLENO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = this.dgvVehOwnerList;
                if (this.dgvVehOwnerList.RowCount > 0 && this.dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    var totalRows = dgvVehOwnerList.Rows.Count;
                    var selectedIndex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (selectedIndex == totalRows - 1)
                    {
                        return;
                    }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[selectedIndex + 1].Selected = true;
                    dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[selectedIndex + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (this.dgvVehOwnerList.Visible == true && this.dgvVehOwnerList.Rows.Count > 0)
                {
                    this.txtVEHICLENO.Text = dgvVehOwnerList.Rows[0].Cells[0].FormattedValue.ToString();
                    this.txtVEHICLETYPE.Text = dgvVehOwnerList.Rows[0].Cells[1].FormattedValue.ToString();
                    this.dgvVehOwnerList.Focus();
                    this.dgvVehOwnerList.Visible = false;
                    this.txtVEHICLEODOMETER.Focus();
                }
            }
        }

        private void txtVEHICLENO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Back | Keys.LButton))
            {
                this.dgvVehOwnerList.Visible = false;
            }
        }

        private void txtVEHICLENO_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtVEHICLENO.Text.Trim()))
            {
                this.dgvVehOwnerList.Visible = true;
                this.dgvVehOwnerList.DataSource = PopulateVehicleNoDataGridView();
                if (dgvVehOwnerList.Rows.Count > 0)
                {
                    this.dgvVehOwnerList.Rows[0].Selected = true;
                    this.dgvVehOwnerList.CurrentCell = this.dgvVehOwnerList.Rows[0].Cells[0];
                }
            }
            else
            {
                this.dgvVehOwnerList.DataSource = null;
                this.dgvVehOwnerList.Visible = false;
            }
        }

        /// <summary>
        /// Runs SP_LEDGERKEYUP with action "VEHICLE"; it returns null for blank text or a
        /// SqlException.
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
                return null;
            }
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Clears the hidden vehicle type when the number is blank, so that type is not added with
        /// the next row.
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
        /// Enter copies number and type from the current row and moves on to the odometer; Escape
        /// returns to the box with its text selected.
        /// </summary>
        private void dgvVehOwnerList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveVNumberLedgerUp();
            }

            if (e.KeyCode == Keys.Down)
            {
                moveVNumberLedgerDown();
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (this.dgvVehOwnerList.Rows.Count > 0)
                {
                    this.txtVEHICLENO.Text = this.dgvVehOwnerList.Rows[this.dgvVehOwnerList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    this.txtVEHICLETYPE.Text = this.dgvVehOwnerList.Rows[this.dgvVehOwnerList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    this.dgvVehOwnerList.Visible = false;
                    this.txtVEHICLEODOMETER.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().Length);
                txtVEHICLENO.Focus();
            }
        }

        private void moveVNumberLedgerUp()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    var totalRows = dgvVehOwnerList.Rows.Count;
                    var selectedIndex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (selectedIndex == 0)
                    {
                        return;
                    }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[selectedIndex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void moveVNumberLedgerDown()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    var totalRows = dgvVehOwnerList.Rows.Count;
                    var selectedIndex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (selectedIndex == totalRows - 1)
                    {
                        return;
                    }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[selectedIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void txtTYRENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtTYRENO);
        }

        /// <summary>
        /// Same lookup pattern, for the tyre list.
        /// </summary>
        private void txtTYRENO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = this.dgvTyreList;
                if (this.dgvTyreList.RowCount > 0 && this.dgvTyreList.SelectedRows.Count > 0)
                {
                    var totalRows = dgvTyreList.Rows.Count;
                    var selectedIndex = dgvTyreList.SelectedCells[0].OwningRow.Index;
                    if (selectedIndex == totalRows - 1)
                    {
                        return;
                    }
                    dgvTyreList.ClearSelection();
                    dgvTyreList.Rows[selectedIndex + 1].Selected = true;
                    dgvTyreList.CurrentCell = dgvTyreList.Rows[selectedIndex + 1].Cells[0];
                }
            }
            // Enter takes row 0 and focuses the tyre box before the position box. Moving focus on
            // to position then raises txtTYRENO_Leave while the list is already hidden, and that
            // handler loads size and company.
            if (e.KeyCode == Keys.Enter)
            {
                if (this.dgvTyreList.Visible == true && this.dgvTyreList.Rows.Count > 0)
                {
                    this.txtTYRENO.Text = dgvTyreList.Rows[0].Cells[0].FormattedValue.ToString();
                    this.dgvTyreList.Focus();
                    this.dgvTyreList.Visible = false;
                    this.txtTYRENO.Focus(); this.txtTYREPOSITION.Focus();
                }
            }
        }

        private void txtTYRENO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Back | Keys.LButton))
            {
                this.dgvTyreList.Visible = false;
            }
        }

        private void txtTYRENO_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtTYRENO.Text.Trim()))
            {
                this.dgvTyreList.Visible = true;
                this.dgvTyreList.DataSource = PopulateTyreDataGridView();
                if (dgvTyreList.Rows.Count > 0)
                {
                    this.dgvTyreList.Rows[0].Selected = true;
                    this.dgvTyreList.CurrentCell = this.dgvTyreList.Rows[0].Cells[0];
                }
            }
            else
            {
                this.dgvTyreList.DataSource = null;
                this.dgvTyreList.Visible = false;
            }
        }

        /// <summary>
        /// Same query as the other tyre lookups, with action "TFTYRE".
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
                    da.SelectCommand.Parameters.AddWithValue("@Action", "TFTYRE");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtTYRENO.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                return null;
            }
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// When focus leaves the tyre box while the list is hidden, this looks up the tyre's newest
        /// history row that is not marked "D" (highest TR_ID). If that row's type is "TF" or "TS",
        /// the tyre is refused and the other inputs are cleared; otherwise size and company are
        /// copied from it. A tyre with no such row is refused as well. A blank box clears the
        /// inputs and moves to Save.
        /// </summary>
        private void txtTYRENO_Leave(object sender, EventArgs e)
        {
            try
            {
                // While the list is open, leaving the box usually means moving into the list, so
                // the lookup waits until the list is hidden.
                if (this.dgvTyreList.Visible == false)
                {
                    if (!string.IsNullOrEmpty(txtTYRENO.Text.Trim()))
                    {
                        String select = "select TOP 1 TR_Size,TR_Company,TR_Position,TR_VehicleNo,TR_VehicleType,TR_Type from PCSNP_TYREHISTORY where TR_TyreNo=@TyreNo and TR_Status<>@TR_Status order by TR_ID DESC";
                        da = new SqlDataAdapter(select, con);
                        da.SelectCommand.Parameters.AddWithValue("@TyreNo", txtTYRENO.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@TR_Status", "D");
                        dsTYREINFO = new DataSet();
                        da.Fill(dsTYREINFO, "PCSNP_TYREHISTORY");
                        if (dsTYREINFO.Tables["PCSNP_TYREHISTORY"].Rows.Count > 0)
                        {
                            // For example, a newest row of type "TF" refuses the tyre, while a
                            // newest row of any other type fills size and company.
                            if ((dsTYREINFO.Tables["PCSNP_TYREHISTORY"].Rows[0]["TR_Type"].ToString().Equals("TF") || dsTYREINFO.Tables["PCSNP_TYREHISTORY"].Rows[0]["TR_Type"].ToString().Equals("TS")))
                            {
                                toolTip.ToolTipTitle = "NOT FOUND";
                                toolTip.Show("TYRE NO. NEITHER FOUND IN PURCHASE NOR TAKE OUT", txtTYRENO);
                                txtTYRESIZE.Text = "";
                                txtTYRECOMPANY.Text = "";
                                txtTYREPOSITION.Text = "";
                                txtVEHICLENO.Text = "";
                                txtVEHICLETYPE.Text = "";
                                txtVEHICLEODOMETER.Text = "";
                                txtTYRENO.Focus();
                            }
                            else
                            {
                                txtTYRESIZE.Text = dsTYREINFO.Tables["PCSNP_TYREHISTORY"].Rows[0]["TR_Size"].ToString();
                                txtTYRECOMPANY.Text = dsTYREINFO.Tables["PCSNP_TYREHISTORY"].Rows[0]["TR_Company"].ToString();
                            }
                        }
                        else
                        {
                            // No history row: the inputs are cleared and focus returns to the tyre
                            // box.
                            toolTip.ToolTipTitle = "NOT FOUND";
                            toolTip.Show("TYRE NO. NOT FOUND", txtTYRENO);
                            txtTYRESIZE.Text = "";
                            txtTYRECOMPANY.Text = "";
                            txtTYREPOSITION.Text = "";
                            txtVEHICLENO.Text = "";
                            txtVEHICLETYPE.Text = "";
                            txtVEHICLEODOMETER.Text = "";
                            txtTYRENO.Focus();
                        }
                    }
                    else
                    {
                        // A blank tyre number means the user has finished adding tyres, so focus
                        // goes to Save.
                        txtTYRESIZE.Text = "";
                        txtTYRECOMPANY.Text = "";
                        txtTYREPOSITION.Text = "";
                        txtVEHICLENO.Text = "";
                        txtVEHICLETYPE.Text = "";
                        txtVEHICLEODOMETER.Text = "";
                        btnSAVE.Focus();
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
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

        private void dgvTyreList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvTyreList.ClearSelection();
        }

        private void dgvTyreList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveTyreLedgerUp();
            }

            if (e.KeyCode == Keys.Down)
            {
                moveTyreLedgerDown();
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (this.dgvTyreList.Rows.Count > 0)
                {
                    this.txtTYRENO.Text = this.dgvTyreList.Rows[this.dgvTyreList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    this.dgvTyreList.Visible = false;
                    this.txtTYRENO.Focus(); this.txtTYREPOSITION.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtTYRENO.Select(0, txtTYRENO.Text.Trim().Length);
                txtTYRENO.Focus();
            }
        }

        private void moveTyreLedgerUp()
        {
            try
            {
                if (dgvTyreList.RowCount > 0 && dgvTyreList.SelectedRows.Count > 0)
                {
                    var totalRows = dgvTyreList.Rows.Count;
                    var selectedIndex = dgvTyreList.SelectedCells[0].OwningRow.Index;
                    if (selectedIndex == 0)
                    {
                        return;
                    }
                    dgvTyreList.ClearSelection();
                    dgvTyreList.Rows[selectedIndex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void moveTyreLedgerDown()
        {
            try
            {
                if (dgvTyreList.RowCount > 0 && dgvTyreList.SelectedRows.Count > 0)
                {
                    var totalRows = dgvTyreList.Rows.Count;
                    var selectedIndex = dgvTyreList.SelectedCells[0].OwningRow.Index;
                    if (selectedIndex == totalRows - 1)
                    {
                        return;
                    }
                    dgvTyreList.ClearSelection();
                    dgvTyreList.Rows[selectedIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Accepts only digits and control keys such as Backspace. The box itself is hidden in the
        /// designer.
        /// </summary>
        private void txtRUNNINGKM_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Clears the selection that binding makes when a reference is loaded.
        /// </summary>
        private void dgvTYREPURCHASE_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvTYREPURCHASE.ClearSelection();
        }

        /// <summary>
        /// Column 11 is the Remove image column. Clicking it removes the row, from the loaded table
        /// too when the grid is bound, and refreshes the total. Header clicks give a negative index
        /// and are ignored. The database only changes on save, when modify mode rewrites the
        /// reference without the removed row.
        /// </summary>
        private void dgvTYREPURCHASE_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            if (e.ColumnIndex == 11)
            {
                this.dgvTYREPURCHASE.Rows.RemoveAt(e.RowIndex);
                COUNTTYRE();
            }
        }

        /// <summary>
        /// Hides the tooltip and accepts only digits and control keys; MaxLength limits the entry
        /// to 10 characters.
        /// </summary>
        private void txtVEHICLEODOMETER_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtVEHICLEODOMETER);
            if (!(char.IsDigit(e.KeyChar)) && !(char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Writes one operational log entry through OperationalLog.SaveOperationalLog. It passes
        /// module "TYRE FITMENT", the operation ("ADD", "MODIFY" or "CANCEL"), the prefix, the
        /// reference twice, user, machine, the tyre total, firm, organization and session; the
        /// other numeric fields get "0.00" and two text fields are empty. It reads these values
        /// from the form, so callers must log before clearing it.
        /// </summary>
        private void CAPTUREOPERATIONALLOG(String operationaltype)
        {
            OperationalLog.SaveOperationalLog(Convert.ToString("TYRE FITMENT"), Convert.ToString(operationaltype), Convert.ToString(seriesprefix), Convert.ToString(txtREFERENCENO.Text.Trim().ToString()), Convert.ToString(txtREFERENCENO.Text.Trim().ToString()), Convert.ToString(buid), Convert.ToString(mname), Convert.ToString("0.00"), Convert.ToString("0.00"), Convert.ToString("0.00"), Convert.ToString("0.00"), Convert.ToString("0.00"), Convert.ToString("0.00"), Convert.ToString("0.00"), Convert.ToString(txtTOTALTYRE.Text.Trim().ToString()), Convert.ToString("0.00"), Convert.ToString(""), Convert.ToString(""), Convert.ToString(cmbFIRM.Text.Trim().ToString()), Convert.ToString(organization), Convert.ToString(session));
        }
    }
}
