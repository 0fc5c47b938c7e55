/*
 * Records tyre take-out entries for a firm and session. The user picks a vehicle and one of its
 * tyres through type-ahead lookup grids, collects lines in the dgvTYREPURCHASE grid, and saves
 * them as 'TTO' rows in PCSNP_TYREHISTORY under one reference number. In NEW mode the reference
 * comes from the series stored procedures, and SAVE inserts each line, then marks the matching
 * 'TF' rows with status '1' and this reference. In MODIFY mode the help icon or F1 opens
 * SEARCHFORM, and PassTyreTakeOutReference loads a given reference into the grid; SAVE then
 * rewrites that reference inside one transaction, while DELETE releases the marks and flags the
 * lines with status 'D'. Load copies firm, session, date and user id from the owning login form,
 * and every query depends on those fields being set first.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class TYRETAKEOUT : Form
    {
        
        #region DECLARATIONS

        //CONNECTION FOR DATABASE
        private SqlConnection con;
        /// <summary>
        /// Shared adapter. Every query method replaces it with a new one bound to con, so no method
        /// relies on an adapter left behind by another.
        /// </summary>
        private SqlDataAdapter da;
        /// <summary>
        /// Shared command field that most methods overwrite before use. In the MODIFY save, the
        /// using block declares a local of the same name; the assignments after that block go back
        /// to this field.
        /// </summary>
        private SqlCommand cmd;
        /// <summary>
        /// DataSets filled by Load, BINDCOMPANY and PassTyreTakeOutReference. The table in
        /// dsCMPINFO stays bound to cmbFIRM as its item list, so replacing it changes the firm
        /// choices.
        /// </summary>
        private DataSet ds, dsCMPINFO, dsTPINFO, dsTYREINFO;
        /// <summary>
        /// dt receives each type-ahead lookup result and is replaced by a new table on every
        /// search. dtTPDETAIL holds the lines of a loaded reference and becomes the grid's
        /// DataSource, which GETCALCULATE may then extend with new DataRows.
        /// </summary>
        private DataTable dt, dtTPDETAIL;
        /// <summary>
        /// Values taken from the owning login form in Load. session and organization go into every
        /// WHERE clause and insert, so they must be set before any query runs. statetype is set to
        /// "INTRA" after each save, delete and reset.
        /// </summary>
        string date, userlevel, organization, session, mname, pvtype, statetype;
        /// <summary>
        /// Index of the row GETCALCULATE last appended to the unbound grid, taken as Rows.Count - 1
        /// right after Rows.Add.
        /// </summary>
        int row;
        /// <summary>
        /// One tooltip shows every validation message. Each field's KeyPress handler hides the
        /// tooltip on that field as soon as the user types.
        /// </summary>
        private ToolTip toolTip = new ToolTip();
        /// <summary>
        /// Logged-in user id. It is written as TR_CUid on insert and TR_DUid on delete, and passed
        /// to the operational log.
        /// </summary>
        String buid = "";
        /// <summary>
        /// Receives TR_CUid of a loaded reference, and is emptied before each load so it never
        /// keeps the value of an earlier reference.
        /// </summary>
        String obuid = "";
        /// <summary>
        /// Prefix of the reference series. GETCURRREFRENCEBIND sets it before a NEW save, or it is
        /// read from TR_Prefix when a reference is loaded. It is written to TR_Prefix and passed to
        /// the operational log.
        /// </summary>
        String seriesprefix = "";
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Search topic handed to SEARCHFORM. The help icon and F1 both set it to the same profile
        /// text before opening the search.
        /// </summary>
        string helptext = "";
        /// <summary>
        /// Written to TR_FRemark when a MODIFY save rewrites the lines. It starts as "OFFLINE" and
        /// takes the stored TR_FRemark when a reference is loaded, whereas NEW saves always write
        /// the literal "OFFLINE".
        /// </summary>
        string fremark = "OFFLINE";
        /// <summary>
        /// Index of the grid row whose vehicle and tyre numbers match the entry boxes, or -1 when
        /// none does. GETCALCULATE resets it and scans again on every call.
        /// </summary>
        int prowindex = -1;

        #endregion


        #region CONSTRUCTORS

        /// <summary>
        /// One connection built from the DataLAccess connection string serves every query. It is
        /// opened and closed around each command or transaction, and every finally closes it again.
        /// </summary>
        public TYRETAKEOUT()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);

            InitializeComponent();
        }

        /// <summary>
        /// Loads a stored take-out reference into the form for editing. Two reads run with the same
        /// five filters: the first fetches the lines and binds them to the grid, the second reads
        /// the header values that every line repeats. Both use cmbFIRM's current text, the session
        /// and the organization, so Load must have run and the combo must show the reference's
        /// firm.
        /// </summary>
        public void PassTyreTakeOutReference(string p)
        {
            try
            {
                // The grid is unbound before Rows.Clear, because Clear is refused on a data-bound
                // grid. This also keeps lines typed earlier from mixing with the loaded ones.
                dgvTYREPURCHASE.DataSource = null;
                dgvTYREPURCHASE.Rows.Clear();
                obuid = "";

                // The reference box rejects keyboard input, so code like this is the only way it
                // gets a value. The queries below read it back trimmed.
                txtREFERENCENO.Text = p;

                string query = "select TR_ID,TR_TyreNo,TR_Size,TR_Position,TR_Company,TR_RunningKM,TR_VehicleNo,TR_VehicleType,TR_VehicleOdometer,TR_FSERDate,TR_Remark from PCSNP_TYREHISTORY where TR_No=@TR_No and TR_Type=@TR_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@TR_No", txtREFERENCENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TR_Type", "TTO");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dtTPDETAIL = new DataTable();
                da.Fill(dtTPDETAIL);
                // When no line matches, the grid stays empty and unbound, and GETCALCULATE will
                // then append plain unbound rows instead of DataRows.
                if (dtTPDETAIL.Rows.Count > 0)
                {
                    // AutoGenerateColumns is off so the designer columns are reused. Each of the
                    // first eleven is tied by name and DataPropertyName to a query column, in the
                    // index order the rest of the form reads cells: 1 date, 2 vehicle no., 3 type,
                    // 4 tyre no., 5 size, 6 position, 7 company, 8 running km, 9 odometer, 10
                    // remark.
                    dgvTYREPURCHASE.AutoGenerateColumns = false;

                    // Column 0 is hidden and carries TR_ID; rows added later through GETCALCULATE
                    // leave it empty. Column 11, the remove image, is not bound and keeps its
                    // designer image.
                    dgvTYREPURCHASE.Columns[0].Name = "TR_ID";
                    dgvTYREPURCHASE.Columns[0].DataPropertyName = "TR_ID";
                    dgvTYREPURCHASE.Columns[1].Name = "TR_FSERDate";
                    dgvTYREPURCHASE.Columns[1].DataPropertyName = "TR_FSERDate";
                    dgvTYREPURCHASE.Columns[2].Name = "TR_VehicleNo";
                    dgvTYREPURCHASE.Columns[2].DataPropertyName = "TR_VehicleNo";
                    dgvTYREPURCHASE.Columns[3].Name = "TR_VehicleType";
                    dgvTYREPURCHASE.Columns[3].DataPropertyName = "TR_VehicleType";
                    dgvTYREPURCHASE.Columns[4].Name = "TR_TyreNo";
                    dgvTYREPURCHASE.Columns[4].DataPropertyName = "TR_TyreNo";
                    dgvTYREPURCHASE.Columns[5].Name = "TR_Size";
                    dgvTYREPURCHASE.Columns[5].DataPropertyName = "TR_Size";
                    dgvTYREPURCHASE.Columns[6].Name = "TR_Position";
                    dgvTYREPURCHASE.Columns[6].DataPropertyName = "TR_Position";
                    dgvTYREPURCHASE.Columns[7].Name = "TR_Company";
                    dgvTYREPURCHASE.Columns[7].DataPropertyName = "TR_Company";
                    dgvTYREPURCHASE.Columns[8].Name = "TR_RunningKM";
                    dgvTYREPURCHASE.Columns[8].DataPropertyName = "TR_RunningKM";
                    dgvTYREPURCHASE.Columns[9].Name = "TR_VehicleOdometer";
                    dgvTYREPURCHASE.Columns[9].DataPropertyName = "TR_VehicleOdometer";
                    dgvTYREPURCHASE.Columns[10].Name = "TR_Remark";
                    dgvTYREPURCHASE.Columns[10].DataPropertyName = "TR_Remark";
                    // Once bound, the grid's rows are views of dtTPDETAIL. Cell edits in
                    // GETCALCULATE write into the table, and new lines have to be added to the
                    // table as DataRows.
                    dgvTYREPURCHASE.DataSource = dtTPDETAIL;
                }

                // distinct collapses the header fields repeated on every line. Only the first
                // returned row is read, so if lines of one reference differ in these fields,
                // whichever comes back first sets the form.
                query = "select distinct TR_Prefix,TR_InvNo,TR_BillToId,TR_BillToName,TR_InvDate,TR_EntryDate,TR_FRemark,TR_CUid from PCSNP_TYREHISTORY where TR_No=@TR_No and TR_Type=@TR_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@TR_No", txtREFERENCENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TR_Type", "TTO");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dsTPINFO = new DataSet();
                da.Fill(dsTPINFO, "PCSNP_TYREHISTORY");
                if (dsTPINFO.Tables["PCSNP_TYREHISTORY"].Rows.Count > 0)
                {
                    seriesprefix = dsTPINFO.Tables["PCSNP_TYREHISTORY"].Rows[0]["TR_Prefix"].ToString();
                    // TR_InvDate goes through ToString and then Convert.ToDateTime, which parses
                    // with the current culture, before it reaches the reference date picker.
                    dateREFERENCE.Value = Convert.ToDateTime(dsTPINFO.Tables["PCSNP_TYREHISTORY"].Rows[0]["TR_InvDate"].ToString());
                    // Kept so a MODIFY save rewrites the lines with the remark they were stored
                    // with.
                    fremark = dsTPINFO.Tables["PCSNP_TYREHISTORY"].Rows[0]["TR_FRemark"].ToString();
                    obuid = dsTPINFO.Tables["PCSNP_TYREHISTORY"].Rows[0]["TR_CUid"].ToString();
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
            finally
            {
                // Fill opens and closes a closed connection by itself. This Close leaves con
                // closed on every exit path, the same guard the other methods use.
                con.Close();
            }
        }
        #endregion


        #region LOAD EVENT

        /// <summary>
        /// Runs when the form loads. It reads context from the owning login form, fills the firm
        /// list, preselects a firm, draws a new reference number and places the lookup grids. Owner
        /// must be a LOGIN; any other owner makes the cast throw, and the catch only shows the
        /// message, leaving session and organization unset.
        /// </summary>
        private void TYRETAKEOUT_Load(object sender, EventArgs e)
        {
            try
            {
                LOGIN login = (LOGIN)Owner;
                date = login.label9.Text;
                userlevel = login.lbluserlevel.Text;
                // organization is the part of the login caption after "->": a caption
                // "LOGIN->NORTH" gives "NORTH". If the caption has no "->", IndexOf returns -1, so
                // Substring(1) drops just the first character.
                organization = login.Text.Substring(login.Text.IndexOf("->") + 2);
                session = login.label13.Text;
                buid = login.lbluid.Text;
                mname = Environment.MachineName;

                Text = "TYRE TAKE OUT ENTRY ->" + organization;

                // The firm list is bound first with nothing selected. The preselection below then
                // chooses a firm by text.
                BINDCOMPANY();

                // The first organization with User_Level 'T' becomes the firm shown. When there is
                // none, the combo stays blank and the later queries filter on an empty SubFirm.
                string query = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(query, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    // Changing cmbFIRM.Text raises TextChanged, which runs GETRESET and, in NEW
                    // mode, already draws a reference. The call below draws it again once the firm
                    // is in place.
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }

                // GETREFERENCEBIND reads cmbFIRM, session and organization, so it can only run
                // after all three are set.
                GETREFERENCEBIND();

                //GRIDVIEW CONFIG
                dgvTyreList.Size = new System.Drawing.Size(756, 343);
                // The designer leaves the lookup grids a few pixels tall at the side. Here each
                // gets a full size and is moved to y = 200, just under the entry row, with its
                // left edge at the x of the box it serves: 129 vehicle no., 257 tyre no., 406
                // size, 549 company, 710 position.
                dgvTyreList.Location = new Point(257, 200);
                dgvTyreSizeList.Size = new System.Drawing.Size(449, 343);
                dgvTyreSizeList.Location = new Point(406, 200);
                dgvTyreCompanyList.Size = new System.Drawing.Size(305, 343);
                dgvTyreCompanyList.Location = new Point(549, 200);
                dgvTyrePositionList.Size = new System.Drawing.Size(303, 343);
                dgvTyrePositionList.Location = new Point(710, 200);
                dgvVehOwnerList.Size = new System.Drawing.Size(885, 341);
                dgvVehOwnerList.Location = new Point(129, 200);

                // Focus starts on the firm combo, and the form's Enter handling walks the tab
                // order from there.
                ActiveControl = cmbFIRM;
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
            finally
            {
                con.Close();
            }
        }

        #endregion


        #region BINDCOMPANY

        /// <summary>
        /// Fills cmbFIRM from every PCSNP_FIRM row. SelectedIndex -1 leaves nothing chosen, so Load
        /// can pick the firm by text. With no firm rows, the combo is left unbound.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                string query = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(query, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    cmbFIRM.SelectedIndex = -1;

                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
            finally
            {
                con.Close();
            }
        }

        #endregion

        #region GETREFERENCEBIND

        /// <summary>
        /// Asks GETTYRETAKEOUTSERIES for the next number of the 'TTO Reference' series within
        /// session, firm and organization, and shows it in txtREFERENCENO. Only the number is read
        /// here, not a prefix. A NEW save replaces this text with the prefix and number from
        /// GETCURRREFRENCEBIND.
        /// </summary>
        private void GETREFERENCEBIND()
        {
            try
            {
                cmd = new SqlCommand("GETTYRETAKEOUTSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "TTO Reference");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                // Output parameters need an explicit type and size, here a varchar of up to 30
                // characters.
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                // The output value is kept in the parameter after the call, so it can be read
                // after the connection is closed.
                con.Close();

                // If the procedure leaves the output unset, the parameter holds DBNull, and
                // ToString turns that into an empty reference box.
                txtREFERENCENO.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        #endregion


        #region VEHICLELEXIST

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
                // A return inside try still runs the finally block, which calls Close again;
                // closing an already closed connection does nothing.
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

        #endregion

        
        #region ADD

        /// <summary>
        /// Validates the entry row and hands it to GETCALCULATE, which adds or updates a grid line.
        /// Checks run in fixed order and stop at the first failure, showing a tooltip on the box
        /// concerned: tyre no., size, company, odometer, then vehicle no. and whether it exists.
        /// Tyre position and remark may be left empty.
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

            // Reached only with a non-empty vehicle number, and costs one database call per ADD.
            // When the vehicle is unknown, its lookup list is hidden and the text is selected for
            // retyping.
            if (!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()) && VEHICLEEXIST().Equals("Does Not Exist"))
            {
                toolTip.ToolTipTitle = "WRONG INPUT";
                toolTip.Show("VEHICLE NO. DOESN'T EXIST", txtVEHICLENO);
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;
                txtVEHICLENO.Focus();
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().ToString().Length);
                return;
            }

            // In MODIFY mode a line can only join a loaded reference. In NEW mode the box may be
            // empty, because SAVE draws the number.
            if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()) && rbtnMODIFY.Checked == true)
            {
                MessageBox.Show("REFERENCE NO. SHOULDN'T EMPTY");
                return;
            }

            // The entry boxes are cleared only after GETCALCULATE has read them. Focus then
            // returns to the take-out date for the next line.
            GETCALCULATE();
            dgvTYREPURCHASE.ClearSelection();
            txtTYRENO.Text = "";
            txtTYRESIZE.Text = "";
            txtTYREPOSITION.Text = "";
            txtTYRECOMPANY.Text = "";
            txtRUNNINGKM.Text = "";
            txtVEHICLENO.Text = "";
            txtVEHICLETYPE.Text = "";
            txtVEHICLEODOMETER.Text = "";
            txtREMARK.Text = "";
            dateTAKEOUT.Focus();
        }
        #endregion


        #region GETCALCULATE

        /// <summary>
        /// Turns the entry boxes into a grid line. A line is keyed by vehicle number (column 2)
        /// plus tyre number (column 4): a match is overwritten in place, otherwise a line is added.
        /// An empty running km is stored as "0". Any exception is shown in a message box, and the
        /// grid keeps whatever was written up to that point.
        /// </summary>
        private void GETCALCULATE()
        {
            try
            {
                prowindex = -1;
                // The loop has no break, so the last matching row wins: with matches at rows 0 and
                // 3, prowindex ends at 3.
                foreach (DataGridViewRow row in dgvTYREPURCHASE.Rows)
                {
                    if (row.Cells[2].FormattedValue.ToString().Equals(txtVEHICLENO.Text.Trim()) && row.Cells[4].FormattedValue.ToString().Equals(txtTYRENO.Text.Trim()))
                    {
                        prowindex = row.Index;
                    }
                }

                // NEW mode works on an unbound grid and adds rows directly with Rows.Add.
                if (rbtnNEW.Checked == true)
                {
                    if (prowindex != -1)
                    {
                        // The matched row already holds this vehicle and tyre, so the vehicle
                        // cells are left alone. Vehicle type keeps the value from when the line
                        // was first added.
                        dgvTYREPURCHASE[1, prowindex].Value = dateTAKEOUT.Text;
                        dgvTYREPURCHASE[4, prowindex].Value = txtTYRENO.Text.Trim();
                        dgvTYREPURCHASE[5, prowindex].Value = txtTYRESIZE.Text.Trim();
                        dgvTYREPURCHASE[6, prowindex].Value = txtTYREPOSITION.Text.Trim();
                        dgvTYREPURCHASE[7, prowindex].Value = txtTYRECOMPANY.Text.Trim();
                        dgvTYREPURCHASE[8, prowindex].Value = string.IsNullOrEmpty(txtRUNNINGKM.Text.Trim()) ? "0" : txtRUNNINGKM.Text.Trim();
                        dgvTYREPURCHASE[9, prowindex].Value = txtVEHICLEODOMETER.Text.Trim();
                        dgvTYREPURCHASE[10, prowindex].Value = txtREMARK.Text.Trim();
                    }
                    else
                    {
                        // AllowUserToAddRows is off, so the grid has no blank new-row placeholder
                        // at the end. That makes Count - 1 the row just added.
                        dgvTYREPURCHASE.Rows.Add();
                        row = dgvTYREPURCHASE.Rows.Count - 1;
                        dgvTYREPURCHASE[1, row].Value = dateTAKEOUT.Text;
                        dgvTYREPURCHASE[2, row].Value = txtVEHICLENO.Text.Trim();
                        dgvTYREPURCHASE[3, row].Value = txtVEHICLETYPE.Text.Trim();
                        dgvTYREPURCHASE[4, row].Value = txtTYRENO.Text.Trim();
                        dgvTYREPURCHASE[5, row].Value = txtTYRESIZE.Text.Trim();
                        dgvTYREPURCHASE[6, row].Value = txtTYREPOSITION.Text.Trim();
                        dgvTYREPURCHASE[7, row].Value = txtTYRECOMPANY.Text.Trim();
                        dgvTYREPURCHASE[8, row].Value = string.IsNullOrEmpty(txtRUNNINGKM.Text.Trim()) ? "0" : txtRUNNINGKM.Text.Trim();
                        dgvTYREPURCHASE[9, row].Value = txtVEHICLEODOMETER.Text.Trim();
                        dgvTYREPURCHASE[10, row].Value = txtREMARK.Text.Trim();
                    }
                }
                else
                {
                    // MODIFY mode. The grid is either bound to a loaded reference's DataTable or,
                    // when nothing was loaded, still unbound.
                    if (prowindex == -1)
                    {
                        // An unbound grid takes rows directly, as in NEW mode.
                        if (dgvTYREPURCHASE.DataSource == null)
                        {
                            if (prowindex == -1)
                            {
                                dgvTYREPURCHASE.Rows.Add();
                                row = dgvTYREPURCHASE.Rows.Count - 1;
                                dgvTYREPURCHASE[1, row].Value = dateTAKEOUT.Text;
                                dgvTYREPURCHASE[2, row].Value = txtVEHICLENO.Text.Trim();
                                dgvTYREPURCHASE[3, row].Value = txtVEHICLETYPE.Text.Trim();
                                dgvTYREPURCHASE[4, row].Value = txtTYRENO.Text.Trim();
                                dgvTYREPURCHASE[5, row].Value = txtTYRESIZE.Text.Trim();
                                dgvTYREPURCHASE[6, row].Value = txtTYREPOSITION.Text.Trim();
                                dgvTYREPURCHASE[7, row].Value = txtTYRECOMPANY.Text.Trim();
                                dgvTYREPURCHASE[8, row].Value = string.IsNullOrEmpty(txtRUNNINGKM.Text.Trim()) ? "0" : txtRUNNINGKM.Text.Trim();
                                dgvTYREPURCHASE[9, row].Value = txtVEHICLEODOMETER.Text.Trim();
                                dgvTYREPURCHASE[10, row].Value = txtREMARK.Text.Trim();
                            }
                            else
                            {
                                dgvTYREPURCHASE[1, prowindex].Value = dateTAKEOUT.Text;
                                dgvTYREPURCHASE[5, prowindex].Value = txtTYRESIZE.Text.Trim();
                                dgvTYREPURCHASE[6, prowindex].Value = txtTYREPOSITION.Text.Trim();
                                dgvTYREPURCHASE[7, prowindex].Value = txtTYRECOMPANY.Text.Trim();
                                dgvTYREPURCHASE[8, prowindex].Value = string.IsNullOrEmpty(txtRUNNINGKM.Text.Trim()) ? "0" : txtRUNNINGKM.Text.Trim();
                                dgvTYREPURCHASE[9, prowindex].Value = txtVEHICLEODOMETER.Text.Trim();
                                dgvTYREPURCHASE[10, row].Value = txtREMARK.Text.Trim();
                            }
                        }
                        else
                        {
                            // A data-bound grid refuses Rows.Add, so the line goes into the
                            // underlying DataTable and appears through binding. TR_ID stays unset
                            // on this row.
                            DataTable dt = dgvTYREPURCHASE.DataSource as DataTable;
                            DataRow dr = dt.NewRow();
                            dr["TR_TyreNo"] = txtTYRENO.Text.Trim();
                            dr["TR_Size"] = txtTYRESIZE.Text.Trim();
                            dr["TR_Position"] = txtTYREPOSITION.Text.Trim();
                            dr["TR_Company"] = txtTYRECOMPANY.Text.Trim();
                            dr["TR_RunningKM"] = string.IsNullOrEmpty(txtRUNNINGKM.Text.Trim()) ? "0" : txtRUNNINGKM.Text.Trim();
                            dr["TR_VehicleNo"] = txtVEHICLENO.Text.Trim();
                            dr["TR_VehicleType"] = txtVEHICLETYPE.Text.Trim();
                            dr["TR_VehicleOdometer"] = txtVEHICLEODOMETER.Text.Trim();
                            dr["TR_FSERDate"] = dateTAKEOUT.Text;
                            dr["TR_Remark"] = txtREMARK.Text.Trim();
                            dt.Rows.Add(dr);
                        }
                    }
                    else
                    {
                        // A matched line in MODIFY mode. Setting cells writes through to the bound
                        // table when there is one. Vehicle and tyre numbers are the match key and
                        // stay unchanged.
                        dgvTYREPURCHASE[1, prowindex].Value = dateTAKEOUT.Text;
                        dgvTYREPURCHASE[5, prowindex].Value = txtTYRESIZE.Text.Trim();
                        dgvTYREPURCHASE[6, prowindex].Value = txtTYREPOSITION.Text.Trim();
                        dgvTYREPURCHASE[7, prowindex].Value = txtTYRECOMPANY.Text.Trim();
                        dgvTYREPURCHASE[8, prowindex].Value = string.IsNullOrEmpty(txtRUNNINGKM.Text.Trim()) ? "0" : txtRUNNINGKM.Text.Trim();
                        dgvTYREPURCHASE[9, prowindex].Value = txtVEHICLEODOMETER.Text.Trim();
                        dgvTYREPURCHASE[10, prowindex].Value = txtREMARK.Text.Trim();
                    }
                }
            }
            catch (Exception se)
            {
               MessageBox.Show(se.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion


        #region GETCURRREFRENCEBIND

        /// <summary>
        /// Reads the current prefix and number of the 'TTO Reference' series from
        /// GETCURRTYRETAKEOUTSERIES just before a NEW save. The reference is the prefix followed by
        /// the number: prefix "TT" and number "15" give "TT15" in the box, while seriesprefix keeps
        /// "TT" alone for TR_Prefix and the log.
        /// </summary>
        private void GETCURRREFRENCEBIND()
        {
            try
            {
                cmd = new SqlCommand("GETCURRTYRETAKEOUTSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "TTO Reference");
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
                txtREFERENCENO.Text = cmd.Parameters["@CurrPrefix"].Value.ToString() + cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        #endregion


        #region SAVE

        /// <summary>
        /// Writes the grid lines for the current reference. NEW inserts each line as a 'TTO' row
        /// and marks the matching 'TF' rows. MODIFY releases, deletes and rewrites the whole
        /// reference in one transaction. Both paths then log, report, clear the form and, in NEW
        /// mode, draw the next reference.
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
                else if (dgvTYREPURCHASE.Rows.Count <= 0)
                {
                    MessageBox.Show("MUST BE ONE PARTICULAR IN A TYRE TAKE OUT");
                }
                else
                {
                    if (rbtnNEW.Checked == true)
                    {
                        // The number is fetched at save time and overwrites the reference box
                        // before the loop reads it for TR_No, TR_InvNo and TR_TyreRefAgainst.
                        GETCURRREFRENCEBIND();
                        for (int i = 0; i < dgvTYREPURCHASE.Rows.Count; i++)
                        {
                            // TR_No and TR_InvNo both take the reference, and the bill-to fields
                            // are written empty. Cells are read through FormattedValue, so what
                            // the grid displays is what gets stored.
                            String query = "insert into PCSNP_TYREHISTORY(TR_Prefix,TR_No,TR_InvNo,TR_InvDate,TR_EntryDate,TR_AddDate,TR_BillToId,TR_BillToName,TR_FSERDate,TR_VehicleNo,TR_VehicleType,TR_TyreNo,TR_Size,TR_Position,TR_Company,TR_RunningKM,TR_VehicleOdometer,TR_Status,TR_CUid,TR_Type,TR_Remark,TR_FRemark,Session,SubFirm,Firm)values(@TR_Prefix,@TR_No,@TR_InvNo,@TR_InvDate,@TR_EntryDate,@TR_AddDate,@TR_BillToId,@TR_BillToName,@TR_FSERDate,@TR_VehicleNo,@TR_VehicleType,@TR_TyreNo,@TR_Size,@TR_Position,@TR_Company,@TR_RunningKM,@TR_VehicleOdometer,@TR_Status,@TR_CUid,@TR_Type,@TR_Remark,@TR_FRemark,@Session,@SubFirm,@Firm)";

                            cmd = new SqlCommand(query, con);
                            cmd.Parameters.AddWithValue("@TR_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TR_No", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TR_InvNo", txtREFERENCENO.Text.Trim().ToString());
                            // The picker's date is used.
                            cmd.Parameters.AddWithValue("@TR_InvDate", dateREFERENCE.Value.Date);
                            cmd.Parameters.AddWithValue("@TR_EntryDate", dateREFERENCE.Value.Date);
                            // Today's date, without the time of day.
                            cmd.Parameters.AddWithValue("@TR_AddDate", DateTime.Now.Date);
                            cmd.Parameters.AddWithValue("@TR_BillToId", "");
                            cmd.Parameters.AddWithValue("@TR_BillToName", "");
                            // Column 1 holds the take-out date as the picker's dd/MM/yyyy text and
                            // is parsed back with the current culture. Text that does not parse
                            // throws, and the catch ends the save.
                            cmd.Parameters.AddWithValue("@TR_FSERDate", Convert.ToDateTime(dgvTYREPURCHASE.Rows[i].Cells[1].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@TR_VehicleNo", dgvTYREPURCHASE.Rows[i].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_VehicleType", dgvTYREPURCHASE.Rows[i].Cells[3].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_TyreNo", dgvTYREPURCHASE.Rows[i].Cells[4].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_Size", dgvTYREPURCHASE.Rows[i].Cells[5].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_Position", dgvTYREPURCHASE.Rows[i].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_Company", dgvTYREPURCHASE.Rows[i].Cells[7].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_RunningKM", dgvTYREPURCHASE.Rows[i].Cells[8].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_VehicleOdometer", dgvTYREPURCHASE.Rows[i].Cells[9].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_Remark", dgvTYREPURCHASE.Rows[i].Cells[10].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_Status", "C");
                            cmd.Parameters.AddWithValue("@TR_CUid", buid);
                            cmd.Parameters.AddWithValue("@TR_Type", "TTO");
                            cmd.Parameters.AddWithValue("@TR_FRemark", "OFFLINE");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            // Each statement opens and closes con on its own, with no transaction
                            // around the loop. An exception on the third grid row leaves the first
                            // two rows already inserted and marked.
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // Marks the tyre's 'TF' rows that are not deleted and not yet at
                            // status '1' as taken out against this reference. Rows are matched on
                            // vehicle, tyre no., size and company.
                            query = "update PCSNP_TYREHISTORY set TR_TyreStatus=@TR_TyreStatus,TR_TyreRefAgainst=@TR_TyreRefAgainst where TR_VehicleNo=@TR_VehicleNo and TR_TyreNo=@TR_TyreNo and TR_Size=@TR_Size and TR_Company=@TR_Company and TR_Status<>'D' and TR_Type='TF' and (TR_TyreStatus<>'1' or TR_TyreStatus is NULL)";
                            cmd = new SqlCommand(query, con);
                            cmd.Parameters.AddWithValue("@TR_TyreStatus", "1");
                            cmd.Parameters.AddWithValue("@TR_TyreRefAgainst", txtREFERENCENO.Text.Trim().ToString());
                            cmd.Parameters.AddWithValue("@TR_VehicleNo", dgvTYREPURCHASE.Rows[i].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_TyreNo", dgvTYREPURCHASE.Rows[i].Cells[4].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_Size", dgvTYREPURCHASE.Rows[i].Cells[5].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_Position", dgvTYREPURCHASE.Rows[i].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_Company", dgvTYREPURCHASE.Rows[i].Cells[7].FormattedValue.ToString());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }

                        // Logged only after every row is written, using the reference just drawn.
                        // If the loop throws, no log entry is made.
                        CAPTUREOPERATIONALLOG("ADD");
                        MessageBox.Show("TYRE TAKE OUT ENTRY SAVED SUCCESSFULLY");
                        dgvVehOwnerList.DataSource = null;
                        dgvVehOwnerList.Visible = false;
                        dgvTyreList.DataSource = null;
                        dgvTyreList.Visible = false;
                        dgvTyreSizeList.DataSource = null;
                        dgvTyreSizeList.Visible = false;
                        dgvTyrePositionList.DataSource = null;
                        dgvTyrePositionList.Visible = false;
                        dgvTyreCompanyList.DataSource = null;
                        dgvTyreCompanyList.Visible = false;
                        // Rows.Clear is enough only while the grid is unbound; the MODIFY path
                        // below unbinds first.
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

                        // Still in NEW mode here, so the next reference is drawn for the following
                        // entry.
                        if (rbtnNEW.Checked == true)
                        {
                            GETREFERENCEBIND();
                        }
                        cmbFIRM.Focus();
                    }

                    if (rbtnMODIFY.Checked == true)
                    {
                        // Before the lines are rewritten, this procedure is called with the
                        // reference and status '0'. The re-marking below only touches fitted rows
                        // whose status is not '1' (or is NULL). So a fitted row still at '1' for
                        // this reference would keep its old mark rather than be marked again.
                        // The release, delete, reinsert and re-mark run in one transaction. Closing
                        // the connection before Commit rolls it back.
                        con.Open();
                        SqlTransaction tran = con.BeginTransaction();
                        // Inside this using block, cmd is a local that hides the field and is
                        // disposed when the block ends.
                        using (var cmd = new SqlCommand("UPDATETTO_STATUS", con, tran))
                        {
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@TR_TyreRefAgainst", txtREFERENCENO.Text.Trim().ToString());
                            cmd.Parameters.AddWithValue("@TR_TyreStatus", "0");                 
                            cmd.ExecuteNonQuery();
                        }

                        // Deletes every stored line of the reference, including lines the user
                        // removed from the grid. Only the grid's current lines survive the
                        // rewrite.
                        string query = "delete from PCSNP_TYREHISTORY where TR_No=@TR_No and TR_Type=@TR_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        cmd = new SqlCommand(query, con, tran);
                        cmd.Parameters.AddWithValue("@TR_No", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TR_Type", "TTO");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        cmd.ExecuteNonQuery();

                        // The same insert and mark as a NEW save, but on the transaction. It
                        // reuses the existing seriesprefix and reference, writes the loaded
                        // fremark instead of "OFFLINE", and records the current user as TR_CUid.
                        for (int i = 0; i < dgvTYREPURCHASE.Rows.Count; i++)
                        {
                            String query1 = "insert into PCSNP_TYREHISTORY(TR_Prefix,TR_No,TR_InvNo,TR_InvDate,TR_EntryDate,TR_AddDate,TR_BillToId,TR_BillToName,TR_FSERDate,TR_VehicleNo,TR_VehicleType,TR_TyreNo,TR_Size,TR_Position,TR_Company,TR_RunningKM,TR_VehicleOdometer,TR_Status,TR_CUid,TR_Type,TR_Remark,TR_FRemark,Session,SubFirm,Firm)values(@TR_Prefix,@TR_No,@TR_InvNo,@TR_InvDate,@TR_EntryDate,@TR_AddDate,@TR_BillToId,@TR_BillToName,@TR_FSERDate,@TR_VehicleNo,@TR_VehicleType,@TR_TyreNo,@TR_Size,@TR_Position,@TR_Company,@TR_RunningKM,@TR_VehicleOdometer,@TR_Status,@TR_CUid,@TR_Type,@TR_Remark,@TR_FRemark,@Session,@SubFirm,@Firm)";

                            cmd = new SqlCommand(query1, con, tran);
                            cmd.Parameters.AddWithValue("@TR_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TR_No", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TR_InvNo", txtREFERENCENO.Text.Trim().ToString());
                            cmd.Parameters.AddWithValue("@TR_InvDate", dateREFERENCE.Value.Date);
                            cmd.Parameters.AddWithValue("@TR_EntryDate", dateREFERENCE.Value.Date);
                            cmd.Parameters.AddWithValue("@TR_AddDate", DateTime.Now.Date);
                            cmd.Parameters.AddWithValue("@TR_BillToId", "");
                            cmd.Parameters.AddWithValue("@TR_BillToName", "");
                            cmd.Parameters.AddWithValue("@TR_FSERDate", Convert.ToDateTime(dgvTYREPURCHASE.Rows[i].Cells[1].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@TR_VehicleNo", dgvTYREPURCHASE.Rows[i].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_VehicleType", dgvTYREPURCHASE.Rows[i].Cells[3].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_TyreNo", dgvTYREPURCHASE.Rows[i].Cells[4].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_Size", dgvTYREPURCHASE.Rows[i].Cells[5].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_Position", dgvTYREPURCHASE.Rows[i].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_Company", dgvTYREPURCHASE.Rows[i].Cells[7].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_RunningKM", dgvTYREPURCHASE.Rows[i].Cells[8].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_VehicleOdometer", dgvTYREPURCHASE.Rows[i].Cells[9].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_Remark", dgvTYREPURCHASE.Rows[i].Cells[10].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_Status", "C");
                            cmd.Parameters.AddWithValue("@TR_CUid", buid);
                            cmd.Parameters.AddWithValue("@TR_Type", "TTO");
                            cmd.Parameters.AddWithValue("@TR_FRemark", fremark);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            cmd.ExecuteNonQuery();

                            string query2 = "update PCSNP_TYREHISTORY set TR_TyreStatus=@TR_TyreStatus,TR_TyreRefAgainst=@TR_TyreRefAgainst where TR_VehicleNo=@TR_VehicleNo and TR_TyreNo=@TR_TyreNo and TR_Size=@TR_Size and TR_Company=@TR_Company and TR_Status<>'D' and TR_Type='TF' and (TR_TyreStatus<>'1' or TR_TyreStatus is NULL)";
                            cmd = new SqlCommand(query2, con, tran);
                            cmd.Parameters.AddWithValue("@TR_TyreStatus", "1");
                            cmd.Parameters.AddWithValue("@TR_TyreRefAgainst", txtREFERENCENO.Text.Trim().ToString());
                            cmd.Parameters.AddWithValue("@TR_VehicleNo", dgvTYREPURCHASE.Rows[i].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_TyreNo", dgvTYREPURCHASE.Rows[i].Cells[4].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_Size", dgvTYREPURCHASE.Rows[i].Cells[5].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_Position", dgvTYREPURCHASE.Rows[i].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_Company", dgvTYREPURCHASE.Rows[i].Cells[7].FormattedValue.ToString());
                            cmd.ExecuteNonQuery();
                        }
                        // The release, delete and rewrite become visible together only once every
                        // line has been inserted and marked.
                        tran.Commit();
                        con.Close();

                        CAPTUREOPERATIONALLOG("MODIFY");
                        MessageBox.Show("TYRE TAKE OUT ENTRY UPDATED SUCCESSFULLY");
                        dgvVehOwnerList.DataSource = null;
                        dgvVehOwnerList.Visible = false;
                        dgvTyreList.DataSource = null;
                        dgvTyreList.Visible = false;
                        dgvTyreSizeList.DataSource = null;
                        dgvTyreSizeList.Visible = false;
                        dgvTyrePositionList.DataSource = null;
                        dgvTyrePositionList.Visible = false;
                        dgvTyreCompanyList.DataSource = null;
                        dgvTyreCompanyList.Visible = false;
                        // A loaded reference leaves the grid bound to its DataTable, so it is
                        // unbound before its rows are cleared.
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

                        // This path runs in MODIFY mode, so the test fails and the reference box
                        // stays empty until another reference is chosen.
                        if (rbtnNEW.Checked == true)
                        {
                            GETREFERENCEBIND();
                        }

                        cmbFIRM.Focus();
                    }
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
            finally
            {
                con.Close();
            }
        }
        #endregion


        #region RESET

        /// <summary>
        /// Clears the form through GETRESET, as the toolbar's new button does.
        /// </summary>
        private void btnRESET_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        #endregion


        #region GETRESET

        /// <summary>
        /// Returns the form to an empty entry. It hides and unbinds each lookup grid, empties the
        /// line grid and entry boxes, sets both dates to today and clears the reference. In NEW
        /// mode a fresh reference is drawn at once; in MODIFY mode the box stays empty. This also
        /// runs whenever the firm text changes.
        /// </summary>
        private void GETRESET()
        {
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;
            dgvTyreList.DataSource = null;
            dgvTyreList.Visible = false;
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
            // The string uses the same dd/MM/yyyy pattern the pickers display.
            dateREFERENCE.Text = DateTime.Now.ToString("dd/MM/yyyy");
            dateTAKEOUT.Text = DateTime.Now.ToString("dd/MM/yyyy");
            statetype = "INTRA";
            txtREFERENCENO.Text = "";
            if (rbtnNEW.Checked == true)
            {
                GETREFERENCEBIND();
            }
            cmbFIRM.Focus();
        }
        #endregion


        #region DELETE

        /// <summary>
        /// Cancels a loaded reference, and does nothing in NEW mode. First, for each grid line, the
        /// matching 'TF' rows pointing at this reference go from status '1' back to '0'. Then every
        /// stored line of the reference gets TR_Status 'D' and the current user in TR_DUid. The
        /// rows are flagged, not removed.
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
                        toolTip.Show("TYRE TAKE OUT REFERENCE NO. SHOULDN'T EMPTY", txtREFERENCENO);
                        txtREFERENCENO.Focus();
                        return;
                    }
                    else if (dgvTYREPURCHASE.Rows.Count <= 0)
                    {
                        MessageBox.Show("MUST BE ONE PARTICULAR IN A TYRE TAKE OUT");
                    }
                    else
                    {
                        string query;
                        // One release update per grid line, each with its own open and close. No
                        // transaction spans these updates or the flagging below.
                        for (int i = 0; i < dgvTYREPURCHASE.Rows.Count; i++)
                        {
                            query = "update PCSNP_TYREHISTORY set TR_TyreStatus=@TR_TyreStatus where TR_TyreRefAgainst=@TR_TyreRefAgainst and TR_VehicleNo=@TR_VehicleNo and TR_TyreNo=@TR_TyreNo and TR_Size=@TR_Size and TR_Company=@TR_Company and TR_Status<>'D' and TR_Type='TF' and TR_TyreStatus='1'";
                            cmd = new SqlCommand(query, con);
                            cmd.Parameters.AddWithValue("@TR_TyreStatus", "0");
                            cmd.Parameters.AddWithValue("@TR_TyreRefAgainst", txtREFERENCENO.Text.Trim().ToString());
                            cmd.Parameters.AddWithValue("@TR_VehicleNo", dgvTYREPURCHASE.Rows[i].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_TyreNo", dgvTYREPURCHASE.Rows[i].Cells[4].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_Size", dgvTYREPURCHASE.Rows[i].Cells[5].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_Position", dgvTYREPURCHASE.Rows[i].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_Company", dgvTYREPURCHASE.Rows[i].Cells[7].FormattedValue.ToString());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }

                        // Flags by reference, session, firm and organization, so all stored lines
                        // of the reference are cancelled at once.
                        query = "update PCSNP_TYREHISTORY set TR_Status=@TR_Status,TR_DUid=@TR_DUid where TR_No=@TR_No and TR_Type=@TR_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@TR_Status", "D");
                        cmd.Parameters.AddWithValue("@TR_DUid", buid);
                        cmd.Parameters.AddWithValue("@TR_No", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TR_Type", "TTO");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // Logged as "CANCEL" while the reference box still holds the number,
                        // before the form is cleared.
                        CAPTUREOPERATIONALLOG("CANCEL");
                        MessageBox.Show("TYRE TAKE OUT ENTRY DELETED SUCCESSFULLY");
                        dgvVehOwnerList.DataSource = null;
                        dgvVehOwnerList.Visible = false;
                        dgvTyreList.DataSource = null;
                        dgvTyreList.Visible = false;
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
                        if (rbtnNEW.Checked == true)
                        {
                            GETREFERENCEBIND();
                        }
                        cmbFIRM.Focus();
                    }
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
            finally
            {
                con.Close();
            }
        }

        #endregion


        #region CLOSE

        /// <summary>
        /// Asks before closing; Cancel leaves the form open with its entries intact.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (res == DialogResult.OK)
            {
                Close();
            }
        }
        #endregion

        #region TOOLSTRIP EVENTS
        /// <summary>
        /// The same confirmation as the CLOSE button.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (res == DialogResult.OK)
            {
                Close();
            }
        }

        /// <summary>
        /// The toolbar button whose text is RESET runs the same reset as btnRESET.
        /// </summary>
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        #endregion


        #region RADIOBUTTON EVENTS

        /// <summary>
        /// Both radio handlers fire when the mode flips, so each acts only when its own button
        /// becomes checked. Switching to NEW clears lines and inputs, unbinds the grid and draws a
        /// fresh reference.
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
        /// Switching to MODIFY clears everything the same way but leaves the reference empty. The
        /// help icon and F1 open the search form only in this mode.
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

        #endregion


        #region FIRM EVENTS

        /// <summary>
        /// Delete is swallowed here, and KeyPress below swallows every typed character. The firm
        /// can therefore change only by choosing from the dropdown list.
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
        /// Any change of firm wipes the entry. In NEW mode it also draws a reference again, because
        /// the series procedure takes the firm as input.
        /// </summary>
        private void cmbFIRM_TextChanged(object sender, EventArgs e)
        {
            GETRESET();
        }
        #endregion


        #region TXT REFERENCE NO EVENTS

        /// <summary>
        /// Keyboard edits of the reference are blocked the same way as for the firm, so the text is
        /// set only by code.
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

        #endregion


        #region PB REFERENCE NO EVENT

        /// <summary>
        /// Opens the search form for 'Tyre Take Out Profile', in MODIFY mode only. It passes the
        /// session, the firm combo itself and the organization. Show is used rather than
        /// ShowDialog, so this form stays usable as the search form's owner.
        /// </summary>
        private void pbREFHELP_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked == true)
            {
                helptext = "Tyre Take Out Profile";
                SEARCHFORM frmTCR = new SEARCHFORM(this);
                frmTCR.TXTPDATA(helptext, session, cmbFIRM, organization);
                frmTCR.Owner = this;
                frmTCR.Show();
            }
        }
        #endregion


        #region KEY EVENTS

        /// <summary>
        /// KeyPreview is on, so this runs before the focused control's own KeyDown. It acts only
        /// while every lookup grid is hidden, leaving Enter inside a lookup to the text box and
        /// grid handlers that pick a row.
        /// </summary>
        private void TYRETAKEOUT_KeyDown(object sender, KeyEventArgs e)
        {
            if (dgvVehOwnerList.Visible == false && dgvTyreList.Visible == false && dgvTyreSizeList.Visible == false && dgvTyrePositionList.Visible == false && dgvTyreCompanyList.Visible == false)
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
                {
                    // Enter or Tab on an empty vehicle number skips the rest of the entry row and
                    // puts focus on SAVE. A filled vehicle number moves on like any other field.
                    if (txtVEHICLENO.Focused)
                    {
                        if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
                        {
                            if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
                            {
                                btnSAVE.Focus();
                            }
                            else
                            {
                                // SuppressKeyPress keeps the key from also producing a KeyPress on
                                // the control. SelectNextControl then moves forward through tab
                                // stops, including nested ones, and wraps past the last control.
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

                else if (e.KeyCode == Keys.Escape)
                {
                    // Escape asks before closing, like the close buttons; Cancel just returns.
                    DialogResult result = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    if (result == DialogResult.OK)
                    {
                        Close();
                    }
                    if (result == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                else if (e.KeyCode == Keys.F1 && rbtnMODIFY.Checked == true)
                {
                    // F1 is the keyboard route to the same search as the help icon, and works only
                    // in MODIFY mode.
                    helptext = "Tyre Take Out Profile";
                    SEARCHFORM frmTCR = new SEARCHFORM(this);
                    frmTCR.TXTPDATA(helptext, session, cmbFIRM, organization);
                    frmTCR.Owner = this;
                    frmTCR.Show();
                }
            }
        }

        #endregion


        #region TYRE SIZE FUNCS

        /// <summary>
        /// Typing hides any validation tooltip left on this box.
        /// </summary>
        private void txtTYRESIZE_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtTYRESIZE);
        }

        #endregion


        #region TYRESIZE EVENTS

        /// <summary>
        /// Down moves focus into the size list and advances the selection one row from where KeyUp
        /// left it, at row 0. CurrentCell is set too, so the grid's own Enter reads the same row.
        /// On the last row, nothing moves.
        /// </summary>
        private void txtTYRESIZE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvTyreSizeList;
                if (dgvTyreSizeList.RowCount > 0 && dgvTyreSizeList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvTyreSizeList.Rows.Count;
                    int index = dgvTyreSizeList.SelectedCells[0].OwningRow.Index;
                    if (index == rowCount - 1)
                    {
                        return;
                    }
                    dgvTyreSizeList.ClearSelection();
                    dgvTyreSizeList.Rows[index + 1].Selected = true;
                    dgvTyreSizeList.CurrentCell = dgvTyreSizeList.Rows[index + 1].Cells[0];
                }
            }

            // Enter while the list is open takes row 0, the first match, without going into the
            // list, then moves on to the company box.
            if (e.KeyCode == Keys.Enter && dgvTyreSizeList.Visible == true && dgvTyreSizeList.Rows.Count > 0)
            {
                txtTYRESIZE.Text = dgvTyreSizeList.Rows[0].Cells[0].FormattedValue.ToString();
                dgvTyreSizeList.Focus();
                dgvTyreSizeList.Visible = false;
                txtTYRECOMPANY.Focus();
            }
        }

        /// <summary>
        /// The key data is Shift plus LButton | Back, and LButton (1) | Back (8) makes 9, the Tab
        /// code. So Shift+Tab closes the size list before focus moves backwards.
        /// </summary>
        private void txtTYRESIZE_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvTyreSizeList.Visible = false;
            }
        }

        /// <summary>
        /// Every key release with text re-runs the search and shows the list. Binding clears the
        /// selection, and row 0 is then selected so Down and Enter start from it. Empty text
        /// unbinds and hides the list.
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
        /// Queries SP_TYREMASTERKEYUP with action "TS" and the trimmed text as the search term. It
        /// returns null, which unbinds the grid, for empty text or a SqlException, so a failed
        /// search shows an empty list instead of an error.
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
        /// Replaces whitespace-only text with an empty string, so the box looks as empty as the
        /// trimmed checks treat it.
        /// </summary>
        private void txtTYRESIZE_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTYRESIZE.Text.Trim()))
            {
                txtTYRESIZE.Text = "";
            }
        }

        private void dgvTyreSizeList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            //SET NOTHING SELECTED ON FIRST LOAD
            dgvTyreSizeList.ClearSelection();
        }

        /// <summary>
        /// Up and Down move the highlighted row. Enter copies column 0 of the current cell's row
        /// into the size box, hides the list and continues to company. Escape goes back to the text
        /// box with its text selected.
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

            if (e.KeyCode == Keys.Enter && dgvTyreSizeList.Rows.Count > 0)
            {
                txtTYRESIZE.Text = dgvTyreSizeList.Rows[dgvTyreSizeList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                dgvTyreSizeList.Visible = false;
                txtTYRECOMPANY.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtTYRESIZE.Select(0, txtTYRESIZE.Text.Trim().Length);
                txtTYRESIZE.Focus();
            }
        }

        /// <summary>
        /// Moves the selection one row up and stops at row 0. Only Selected changes here, not
        /// CurrentCell, and any error is ignored.
        /// </summary>
        private void moveTyreSizeLedgerUp()
        {
            try
            {
                if (dgvTyreSizeList.RowCount > 0)
                {
                    if (dgvTyreSizeList.SelectedRows.Count > 0)
                    {
                        int rowCount = dgvTyreSizeList.Rows.Count;
                        int index = dgvTyreSizeList.SelectedCells[0].OwningRow.Index;
                        if (index == 0)
                        {
                            return;
                        }
                        dgvTyreSizeList.ClearSelection();
                        dgvTyreSizeList.Rows[index - 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the selection one row down and stops where index equals Rows.Count - 1: with 4
        /// rows, index 3 returns unchanged.
        /// </summary>
        private void moveTyreSizeLedgerDown()
        {
            try
            {
                if (dgvTyreSizeList.RowCount > 0)
                {
                    if (dgvTyreSizeList.SelectedRows.Count > 0)
                    {
                        int rowCount = dgvTyreSizeList.Rows.Count;
                        int index = dgvTyreSizeList.SelectedCells[0].OwningRow.Index;
                        if (index == rowCount - 1)
                        {
                            return;
                        }
                        dgvTyreSizeList.ClearSelection();
                        dgvTyreSizeList.Rows[index + 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        #endregion


        #region TYRE POSITION FUNCS

        /// <summary>
        /// Typing hides the position box's tooltip.
        /// </summary>
        private void txtTYREPOSITION_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtTYREPOSITION);
        }

        #endregion


        #region TYRE POSITION EVENTS

        /// <summary>
        /// Same Down and Enter rules as the size box. Enter takes the first match and goes to the
        /// odometer, the next box after the lookups in the entry row.
        /// </summary>
        private void txtTYREPOSITION_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvTyrePositionList;
                if (dgvTyrePositionList.RowCount > 0 && dgvTyrePositionList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvTyrePositionList.Rows.Count;
                    int index = dgvTyrePositionList.SelectedCells[0].OwningRow.Index;
                    if (index == rowCount - 1)
                    {
                        return;
                    }
                    dgvTyrePositionList.ClearSelection();
                    dgvTyrePositionList.Rows[index + 1].Selected = true;
                    dgvTyrePositionList.CurrentCell = dgvTyrePositionList.Rows[index + 1].Cells[0];
                }
            }

            if (e.KeyCode == Keys.Enter && dgvTyrePositionList.Visible == true && dgvTyrePositionList.Rows.Count > 0)
            {
                txtTYREPOSITION.Text = dgvTyrePositionList.Rows[0].Cells[0].FormattedValue.ToString();
                dgvTyrePositionList.Focus();
                dgvTyrePositionList.Visible = false;
                txtVEHICLEODOMETER.Focus();
            }
        }
        
        /// <summary>
        /// Shift+Tab closes the position list, as for the other lookups.
        /// </summary>
        private void txtTYREPOSITION_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvTyrePositionList.Visible = false;
            }
        }

        /// <summary>
        /// Re-queries on every key release; an empty box hides and unbinds the list.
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
        /// The same lookup procedure with action "TP". Returns null on empty text or a
        /// SqlException.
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
            //SET NOTHING SELECTED ON FIRST LOAD
            dgvTyrePositionList.ClearSelection();
        }

        /// <summary>
        /// Picking a position with Enter goes on to the odometer box. From there, the form's Enter
        /// handling walks on through tab order to remark and ADD.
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
            if (e.KeyCode == Keys.Enter && dgvTyrePositionList.Rows.Count > 0)
            {
                txtTYREPOSITION.Text = dgvTyrePositionList.Rows[dgvTyrePositionList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                dgvTyrePositionList.Visible = false;
                txtVEHICLEODOMETER.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtTYREPOSITION.Select(0, txtTYREPOSITION.Text.Trim().Length);
                txtTYREPOSITION.Focus();
            }
        }

        /// <summary>
        /// Up stops at the first row. The index comes from the row that owns the first selected
        /// cell.
        /// </summary>
        private void moveTyrePositionLedgerUp()
        {
            try
            {
                if (dgvTyrePositionList.RowCount > 0)
                {
                    if (dgvTyrePositionList.SelectedRows.Count > 0)
                    {
                        int rowCount = dgvTyrePositionList.Rows.Count;
                        int index = dgvTyrePositionList.SelectedCells[0].OwningRow.Index;
                        if (index == 0)
                        {
                            return;
                        }
                        dgvTyrePositionList.ClearSelection();
                        dgvTyrePositionList.Rows[index - 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Down stops at the last row, where index equals Rows.Count - 1.
        /// </summary>
        private void moveTyrePositionLedgerDown()
        {
            try
            {
                if (dgvTyrePositionList.RowCount > 0)
                {
                    if (dgvTyrePositionList.SelectedRows.Count > 0)
                    {
                        int rowCount = dgvTyrePositionList.Rows.Count;
                        int index = dgvTyrePositionList.SelectedCells[0].OwningRow.Index;
                        if (index == rowCount - 1)
                        {
                            return;
                        }
                        dgvTyrePositionList.ClearSelection();
                        dgvTyrePositionList.Rows[index + 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        #endregion


        #region TYRE COMPANY FUNCS

        private void txtTYRECOMPANY_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtTYRECOMPANY);
        }


        #endregion


        #region TYRE COMPANY EVENTS
        /// <summary>
        /// Enter takes the first company match and moves to the position box, following the
        /// left-to-right order size, company, position.
        /// </summary>
        private void txtTYRECOMPANY_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvTyreCompanyList;
                if (dgvTyreCompanyList.RowCount > 0 && dgvTyreCompanyList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvTyreCompanyList.Rows.Count;
                    int index = dgvTyreCompanyList.SelectedCells[0].OwningRow.Index;
                    if (index == rowCount - 1)
                    {
                        return;
                    }
                    dgvTyreCompanyList.ClearSelection();
                    dgvTyreCompanyList.Rows[index + 1].Selected = true;
                    dgvTyreCompanyList.CurrentCell = dgvTyreCompanyList.Rows[index + 1].Cells[0];
                }
            }

            if (e.KeyCode == Keys.Enter && dgvTyreCompanyList.Visible == true && dgvTyreCompanyList.Rows.Count > 0)
            {
                txtTYRECOMPANY.Text = dgvTyreCompanyList.Rows[0].Cells[0].FormattedValue.ToString();
                dgvTyreCompanyList.Focus();
                dgvTyreCompanyList.Visible = false;
                txtTYREPOSITION.Focus();
            }
        }

        private void txtTYRECOMPANY_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvTyreCompanyList.Visible = false;
            }
        }

        /// <summary>
        /// The company list follows every key release, like the other lookups.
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
        /// The same lookup procedure with action "TC". Returns null on empty text or a
        /// SqlException.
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
            //SET NOTHING SELECTED ON FIRST LOAD
            dgvTyreCompanyList.ClearSelection();
        }

        /// <summary>
        /// Enter copies the current row's company and continues to position. Escape goes back to
        /// the text with it selected.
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

            if (e.KeyCode == Keys.Enter && dgvTyreCompanyList.Rows.Count > 0)
            {
                txtTYRECOMPANY.Text = dgvTyreCompanyList.Rows[dgvTyreCompanyList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                dgvTyreCompanyList.Visible = false;
                txtTYREPOSITION.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtTYRECOMPANY.Select(0, txtTYRECOMPANY.Text.Trim().Length);
                txtTYRECOMPANY.Focus();
            }
        }

        /// <summary>
        /// Up stops at the first company row; only the selection moves.
        /// </summary>
        private void moveTyreCompanyLedgerUp()
        {
            try
            {
                if (dgvTyreCompanyList.RowCount > 0)
                {
                    if (dgvTyreCompanyList.SelectedRows.Count > 0)
                    {
                        int rowCount = dgvTyreCompanyList.Rows.Count;
                        int index = dgvTyreCompanyList.SelectedCells[0].OwningRow.Index;
                        if (index == 0)
                        {
                            return;
                        }
                        dgvTyreCompanyList.ClearSelection();
                        dgvTyreCompanyList.Rows[index - 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Down stops at the last company row; only the selection moves.
        /// </summary>
        private void moveTyreCompanyLedgerDown()
        {
            try
            {
                if (dgvTyreCompanyList.RowCount > 0)
                {
                    if (dgvTyreCompanyList.SelectedRows.Count > 0)
                    {
                        int rowCount = dgvTyreCompanyList.Rows.Count;
                        int index = dgvTyreCompanyList.SelectedCells[0].OwningRow.Index;
                        if (index == rowCount - 1)
                        {
                            return;
                        }
                        dgvTyreCompanyList.ClearSelection();
                        dgvTyreCompanyList.Rows[index + 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        #endregion


        #region VEHICLE NO. FUNCS

        /// <summary>
        /// Typing hides the vehicle number's tooltip, including the not-found message from ADD.
        /// </summary>
        private void txtVEHICLENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtVEHICLENO);
        }

        #endregion


        #region VEHICLE NO. EVENTS

        /// <summary>
        /// Enter takes the first match's vehicle number and type (columns 0 and 1) and clears the
        /// tyre fields. The tyre lookup is filtered by the chosen vehicle, so earlier tyre values
        /// may belong to another vehicle.
        /// </summary>
        private void txtVEHICLENO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvVehOwnerList;
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvVehOwnerList.Rows.Count;
                    int index = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (index == rowCount - 1)
                    {
                        return;
                    }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[index + 1].Selected = true;
                    dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[index + 1].Cells[0];
                }
            }

            if (e.KeyCode == Keys.Enter && dgvVehOwnerList.Visible == true && dgvVehOwnerList.Rows.Count > 0)
            {
                txtVEHICLENO.Text = dgvVehOwnerList.Rows[0].Cells[0].FormattedValue.ToString();
                txtVEHICLETYPE.Text = dgvVehOwnerList.Rows[0].Cells[1].FormattedValue.ToString();
                dgvVehOwnerList.Focus();
                dgvVehOwnerList.Visible = false;
                txtTYRENO.Text = "";
                txtTYRESIZE.Text = "";
                txtTYREPOSITION.Text = "";
                txtTYRECOMPANY.Text = "";
                txtTYRENO.Focus();
            }
        }

        private void txtVEHICLENO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvVehOwnerList.Visible = false;
            }
        }

        /// <summary>
        /// The vehicle list follows every key release, like the other lookups.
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
        /// Searches through SP_LEDGERKEYUP with action "VEHICLE". The pick handlers read column 0
        /// of the result as the vehicle number and column 1 as its type.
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
        /// Leaving an empty vehicle box also clears the hidden vehicle type, so a later line cannot
        /// carry the type of a vehicle that is no longer entered.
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
            //SET NOTHING SELECTED ON FIRST LOAD
            dgvVehOwnerList.ClearSelection();
        }

        /// <summary>
        /// Enter fills the number and the hidden type from the current row, and clears the tyre
        /// fields before focusing tyre no.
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

            if (e.KeyCode == Keys.Enter && dgvVehOwnerList.Rows.Count > 0)
            {
                txtVEHICLENO.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                txtVEHICLETYPE.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                dgvVehOwnerList.Visible = false;
                txtTYRENO.Text = "";
                txtTYRESIZE.Text = "";
                txtTYREPOSITION.Text = "";
                txtTYRECOMPANY.Text = "";
                txtTYRENO.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().Length);
                txtVEHICLENO.Focus();
            }
        }

        /// <summary>
        /// Up stops at the first vehicle row; only the selection moves.
        /// </summary>
        private void moveVNumberLedgerUp()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0)
                {
                    if (dgvVehOwnerList.SelectedRows.Count > 0)
                    {
                        int rowCount = dgvVehOwnerList.Rows.Count;
                        int index = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                        if (index == 0)
                        {
                            return;
                        }
                        dgvVehOwnerList.ClearSelection();
                        dgvVehOwnerList.Rows[index - 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Down stops at the last vehicle row; only the selection moves.
        /// </summary>
        private void moveVNumberLedgerDown()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0)
                {
                    if (dgvVehOwnerList.SelectedRows.Count > 0)
                    {
                        int rowCount = dgvVehOwnerList.Rows.Count;
                        int index = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                        if (index == rowCount - 1)
                        {
                            return;
                        }
                        dgvVehOwnerList.ClearSelection();
                        dgvVehOwnerList.Rows[index + 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        #endregion


        #region TYRE NO FUNCS

        /// <summary>
        /// Typing hides the tyre number's tooltip.
        /// </summary>
        private void txtTYRENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtTYRENO);
        }

        #endregion


        #region TYRE NO EVENTS

        /// <summary>
        /// Enter takes row 0 and fills tyre no., size, position and company from its columns 0 to
        /// 3. It then goes straight to the odometer, since the other tyre fields are already
        /// filled.
        /// </summary>
        private void txtTYRENO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvTyreList;
                if (dgvTyreList.RowCount > 0 && dgvTyreList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvTyreList.Rows.Count;
                    int index = dgvTyreList.SelectedCells[0].OwningRow.Index;
                    if (index == rowCount - 1)
                    {
                        return;
                    }
                    dgvTyreList.ClearSelection();
                    dgvTyreList.Rows[index + 1].Selected = true;
                    dgvTyreList.CurrentCell = dgvTyreList.Rows[index + 1].Cells[0];
                }
            }

            if (e.KeyCode == Keys.Enter && dgvTyreList.Visible == true && dgvTyreList.Rows.Count > 0)
            {
                txtTYRENO.Text = dgvTyreList.Rows[0].Cells[0].FormattedValue.ToString();
                txtTYRESIZE.Text = dgvTyreList.Rows[0].Cells[1].FormattedValue.ToString();
                txtTYREPOSITION.Text = dgvTyreList.Rows[0].Cells[2].FormattedValue.ToString();
                txtTYRECOMPANY.Text = dgvTyreList.Rows[0].Cells[3].FormattedValue.ToString();
                dgvTyreList.Focus();
                dgvTyreList.Visible = false;
                txtVEHICLEODOMETER.Focus();
            }
        }

        private void txtTYRENO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvTyreList.Visible = false;
            }
        }

        /// <summary>
        /// The tyre list needs both a tyre number and a vehicle number. With either one empty it
        /// stays hidden, so the vehicle has to be entered first.
        /// </summary>
        private void txtTYRENO_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtTYRENO.Text.Trim()) && !string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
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

        private DataTable PopulateTyreDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtTYRENO.Text.Trim()) && !string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_TYREMASTERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "TTOTYRE");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtTYRENO.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@SearchTermVehicle", txtVEHICLENO.Text.Trim());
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
        /// Replaces whitespace-only tyre text with an empty string.
        /// </summary>
        private void txtTYRENO_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTYRENO.Text.Trim()))
            {
                txtTYRENO.Text = "";
            }
        }

        private void dgvTyreList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            //SET NOTHING SELECTED ON FIRST LOAD
            dgvTyreList.ClearSelection();
        }

        /// <summary>
        /// Enter copies four columns of the current row into the tyre fields. The size, company and
        /// position boxes are disabled in the designer, so a tyre pick is how they get their values
        /// before ADD checks them.
        /// </summary>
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

            if (e.KeyCode == Keys.Enter && dgvTyreList.Rows.Count > 0)
            {
                txtTYRENO.Text = dgvTyreList.Rows[dgvTyreList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                txtTYRESIZE.Text = dgvTyreList.Rows[dgvTyreList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                txtTYREPOSITION.Text = dgvTyreList.Rows[dgvTyreList.CurrentCell.RowIndex].Cells[2].FormattedValue.ToString();
                txtTYRECOMPANY.Text = dgvTyreList.Rows[dgvTyreList.CurrentCell.RowIndex].Cells[3].FormattedValue.ToString();
                dgvTyreList.Visible = false;
                txtVEHICLEODOMETER.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtTYRENO.Select(0, txtTYRENO.Text.Trim().Length);
                txtTYRENO.Focus();
            }
        }

        /// <summary>
        /// Up stops at the first tyre row; only the selection moves.
        /// </summary>
        private void moveTyreLedgerUp()
        {
            try
            {
                if (dgvTyreList.RowCount > 0)
                {
                    if (dgvTyreList.SelectedRows.Count > 0)
                    {
                        int rowCount = dgvTyreList.Rows.Count;
                        int index = dgvTyreList.SelectedCells[0].OwningRow.Index;
                        if (index == 0)
                        {
                            return;
                        }
                        dgvTyreList.ClearSelection();
                        dgvTyreList.Rows[index - 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Down stops at the last tyre row; only the selection moves.
        /// </summary>
        private void moveTyreLedgerDown()
        {
            try
            {
                if (dgvTyreList.RowCount > 0)
                {
                    if (dgvTyreList.SelectedRows.Count > 0)
                    {
                        int rowCount = dgvTyreList.Rows.Count;
                        int index = dgvTyreList.SelectedCells[0].OwningRow.Index;
                        if (index == rowCount - 1)
                        {
                            return;
                        }
                        dgvTyreList.ClearSelection();
                        dgvTyreList.Rows[index + 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        #endregion


        #region RUNNING KM. EVENTS

        /// <summary>
        /// Allows only digits and control keys such as Backspace. The box is hidden and out of tab
        /// order, and the code here only ever clears it, so lines added on this form store a
        /// running km of "0".
        /// </summary>
        private void txtRUNNINGKM_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        #endregion


        #region DATAGRIDVIEW EVENTS
        private void dgvTYREPURCHASE_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            //SET NOTHING SELECTED ON FIRST LOAD
            dgvTYREPURCHASE.ClearSelection();
        }

        /// <summary>
        /// Header clicks give index -1 and are ignored. Column 11 is the Remove image column, and
        /// clicking it drops that line from the grid. SAVE writes only the grid's lines, so a
        /// MODIFY save then leaves the removed line out.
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
        #endregion


        #region VEHICLE ODOMETER EVENTS

        /// <summary>
        /// Accepts only digits and control keys, up to the designer's limit of 10 characters, and
        /// typing also hides its tooltip.
        /// </summary>
        private void txtVEHICLEODOMETER_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtVEHICLEODOMETER);
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        #endregion


        #region PASSING PARAMETER

        /// <summary>
        /// Delegate whose parameters match the arguments passed to SEARCHFORM.TXTPDATA: help topic,
        /// session, firm combo and organization.
        /// </summary>
        public delegate void delPassPV(string strhelp, string ssn, ComboBox subfm, string fm);

        #endregion


        #region CAPTURE OPERATIONAL LOG

        /// <summary>
        /// Logs the operation under "TYRE TAKEOUT" with the series prefix, the reference passed
        /// twice, the user id, the machine name, nine "0.00" amounts, two empty strings, then firm,
        /// organization and session. Callers pass "ADD", "MODIFY" or "CANCEL" and call it before
        /// clearing the form, because it reads txtREFERENCENO.
        /// </summary>
        private void CAPTUREOPERATIONALLOG(string operationaltype)
        {
            OperationalLog.SaveOperationalLog("TYRE TAKEOUT", operationaltype, seriesprefix, txtREFERENCENO.Text.Trim().ToString(), txtREFERENCENO.Text.Trim().ToString(), buid, mname, "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "", "", cmbFIRM.Text.Trim().ToString(), organization, session);
        }

        #endregion

    }
}
