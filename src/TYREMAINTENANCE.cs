/*
 * Tyre maintenance entry form: once a firm is picked, a stored procedure supplies the next
 * reference number, and Add builds lines (vehicle, tyre, size, position, company, amount, remark)
 * in dgvTYREPURCHASE, each text box backed by a pop-up lookup grid that is re-queried on every key
 * release. Save stores the lines in TELRONO_TYREHISTORY, as separate inserts in NEW mode or as a
 * delete-and-reinsert transaction in MODIFY mode, where PassTyreMaintenanceReference first loads a
 * stored reference into the grid as a bound DataTable. Delete marks a reference's rows cancelled.
 * Every query uses one shared SqlConnection and the session, firm and user values Load reads from
 * the LOGIN owner, so Load must run first.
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
    public partial class TYREMAINTENANCE : Form
    {
        /// <summary>
        /// Used only to build the connection: the constructor calls CreateConnection and copies the
        /// resulting connection string into con.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// The one connection every method here uses. Methods that run ExecuteNonQuery open and
        /// close it around the call, and their finally blocks close it again; the adapters' Fill
        /// calls open and close it themselves when it starts closed, so it is normally closed
        /// between events.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// Shared adapter, replaced by each query; nothing relies on it between calls.
        /// </summary>
        SqlDataAdapter da;
        /// <summary>
        /// Shared command, replaced by each query. Methods read output parameters from it after
        /// ExecuteNonQuery, so no other query may replace it between the execute and that read.
        /// </summary>
        SqlCommand cmd;
        /// <summary>
        /// dsCMPINFO's TELRONO_FIRM table stays alive as cmbFIRM's data source; dsTPINFO holds the
        /// header fields of a loaded reference; ds is filled only during Load.
        /// </summary>
        DataSet ds, dsCMPINFO, dsTPINFO, dsTYREINFO;
        /// <summary>
        /// dt is replaced by every lookup query and handed to a pop-up grid as its data source.
        /// dtTPDETAIL is the table bound to dgvTYREPURCHASE after a reference is loaded, and
        /// GETCALCULATE adds new lines to it through the grid's DataSource.
        /// </summary>
        DataTable dt, dtTPDETAIL;
        /// <summary>
        /// One tooltip serves every validation message; each text box's KeyPress handler hides it
        /// for that box once the user types.
        /// </summary>
        ToolTip toolTip = new ToolTip();

        /// <summary>
        /// organization, session and buid come from the LOGIN owner in Load and take part in every
        /// query and insert; mname goes into the log. row is the index of the last line
        /// GETCALCULATE appended to an unbound grid. obuid holds the creator id read with a loaded
        /// reference.
        /// </summary>
        String date, userlevel, organization, session, mname, pvtype, statetype; int row; string buid = "", obuid = "";
        /// <summary>
        /// seriesprefix is set by GETCURRREFRENCEBIND or by loading a reference, and is written as
        /// TR_Prefix and to the log. fremark starts as OFFLINE and takes the stored TR_FRemark when
        /// a reference is loaded; only the MODIFY save writes it back.
        /// </summary>
        string seriesprefix = "", helptext = ""; string fremark = "OFFLINE";
        /// <summary>
        /// Index of the grid line that matches the entry being added, or -1 when none does.
        /// </summary>
        int prowindex = -1;

        /// <summary>
        /// Matches the argument list of SEARCHFORM.TXTPDATA, which the help handlers call through
        /// it with help text, session, the firm combo and the organization.
        /// </summary>
        public delegate void delPassPV(string strhelp, string ssn, ComboBox subfm, string fm);

        /// <summary>
        /// con is created before InitializeComponent wires the event handlers, so it exists by the
        /// time any handler runs; session and firm stay unset until Load.
        /// </summary>
        public TYREMAINTENANCE()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Loads a stored reference of type TM for the current session, sub-firm and organization,
        /// for MODIFY mode. The lines go into dtTPDETAIL, which is bound to the grid only when rows
        /// exist, and the header fields come from a second DISTINCT query over the same rows. With
        /// no matching rows the grid stays empty and unbound while the reference text stays set,
        /// and seriesprefix, the date and fremark keep their earlier values; obuid is cleared
        /// first.
        /// </summary>
        public void PassTyreMaintenanceReference(string p)
        {
            try
            {
                // The data source is dropped before Rows.Clear because a data-bound grid's rows
                // can't be cleared directly.
                dgvTYREPURCHASE.DataSource = null;
                dgvTYREPURCHASE.Rows.Clear();
                obuid = "";

                // Setting Text from code gets past txtREFERENCENO_KeyPress, which blocks typing;
                // both queries below read the number back from this box.
                txtREFERENCENO.Text = p;

                string TPQry = "select TR_ID,TR_TyreNo,TR_Size,TR_Position,TR_Company,TR_RunningKM,TR_VehicleNo,TR_VehicleType,"
                            + "TR_VehicleOdometer,TR_Amount,TR_FSERDate,TR_Remark from TELRONO_TYREHISTORY "
                            + "where TR_No=@TR_No and TR_Type=@TR_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(TPQry, con);
                da.SelectCommand.Parameters.AddWithValue("@TR_No", txtREFERENCENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TR_Type", "TM");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                // The sub-firm filter is whatever cmbFIRM shows now, so a reference is only found
                // under the firm it was saved with.
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dtTPDETAIL = new DataTable();
                da.Fill(dtTPDETAIL);
                // When no rows match, the grid is left unbound, and GETCALCULATE then appends
                // lines with Rows.Add instead of adding DataRows.
                if (dtTPDETAIL.Rows.Count > 0)
                {
                    // With auto-generation off, only the designer's 13 columns appear; each is
                    // tied to a result column by DataPropertyName, and the last, image column
                    // (index 12) stays unbound as the Remove button.
                    dgvTYREPURCHASE.AutoGenerateColumns = false;
                    // This mapping fixes the cell indexes used throughout: 1 vehicle no., 2
                    // vehicle type, 3 tyre no., 4 size, 5 position, 6 company, 7 running km, 8
                    // odometer, 9 amount, 10 date, 11 remark, with TR_ID in hidden index 0.
                    // GETCALCULATE and Save read and write cells in this same order.
                    dgvTYREPURCHASE.Columns[0].Name = "TR_ID";
                    dgvTYREPURCHASE.Columns[0].DataPropertyName = "TR_ID";
                    dgvTYREPURCHASE.Columns[1].Name = "TR_VehicleNo";
                    dgvTYREPURCHASE.Columns[1].DataPropertyName = "TR_VehicleNo";
                    dgvTYREPURCHASE.Columns[2].Name = "TR_VehicleType";
                    dgvTYREPURCHASE.Columns[2].DataPropertyName = "TR_VehicleType";
                    dgvTYREPURCHASE.Columns[3].Name = "TR_TyreNo";
                    dgvTYREPURCHASE.Columns[3].DataPropertyName = "TR_TyreNo";
                    dgvTYREPURCHASE.Columns[4].Name = "TR_Size";
                    dgvTYREPURCHASE.Columns[4].DataPropertyName = "TR_Size";
                    dgvTYREPURCHASE.Columns[5].Name = "TR_Position";
                    dgvTYREPURCHASE.Columns[5].DataPropertyName = "TR_Position";
                    dgvTYREPURCHASE.Columns[6].Name = "TR_Company";
                    dgvTYREPURCHASE.Columns[6].DataPropertyName = "TR_Company";
                    dgvTYREPURCHASE.Columns[7].Name = "TR_RunningKM";
                    dgvTYREPURCHASE.Columns[7].DataPropertyName = "TR_RunningKM";
                    dgvTYREPURCHASE.Columns[8].Name = "TR_VehicleOdometer";
                    dgvTYREPURCHASE.Columns[8].DataPropertyName = "TR_VehicleOdometer";
                    dgvTYREPURCHASE.Columns[9].Name = "TR_Amount";
                    dgvTYREPURCHASE.Columns[9].DataPropertyName = "TR_Amount";
                    dgvTYREPURCHASE.Columns[10].Name = "TR_FSERDate";
                    dgvTYREPURCHASE.Columns[10].DataPropertyName = "TR_FSERDate";
                    dgvTYREPURCHASE.Columns[11].Name = "TR_Remark";
                    dgvTYREPURCHASE.Columns[11].DataPropertyName = "TR_Remark";
                    dgvTYREPURCHASE.DataSource = dtTPDETAIL;
                }

                // Header fields are repeated on every line of a reference, so DISTINCT normally
                // collapses them to one row; if lines differ in them, only the first returned row
                // is used.
                string TPNOQRY = "select distinct TR_Prefix,TR_InvNo,TR_BillToId,TR_BillToName,TR_InvDate,TR_EntryDate,TR_FRemark,TR_CUid from TELRONO_TYREHISTORY "
                            + "where TR_No=@TR_No and TR_Type=@TR_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(TPNOQRY, con);
                da.SelectCommand.Parameters.AddWithValue("@TR_No", txtREFERENCENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TR_Type", "TM");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dsTPINFO = new DataSet();
                da.Fill(dsTPINFO, "TELRONO_TYREHISTORY");
                if (dsTPINFO.Tables["TELRONO_TYREHISTORY"].Rows.Count > 0)
                {
                    seriesprefix = dsTPINFO.Tables["TELRONO_TYREHISTORY"].Rows[0]["TR_Prefix"].ToString();
                    // TR_InvDate is turned into text and parsed back with Convert.ToDateTime under
                    // the current culture.
                    dateREFERENCE.Value = Convert.ToDateTime(dsTPINFO.Tables["TELRONO_TYREHISTORY"].Rows[0]["TR_InvDate"].ToString());
                    // Kept so the MODIFY save writes the same TR_FRemark back.
                    fremark = dsTPINFO.Tables["TELRONO_TYREHISTORY"].Rows[0]["TR_FRemark"].ToString();
                    obuid = dsTPINFO.Tables["TELRONO_TYREHISTORY"].Rows[0]["TR_CUid"].ToString();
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
                // Both Fill calls open and close the connection themselves; this Close covers an
                // exception path.
                con.Close();
            }
        }
        /// <summary>
        /// Runs when the form loads: reads user context from the owner, fills the firm list,
        /// preselects a firm, fetches the first reference number, and moves the pop-up lookup grids
        /// from their small hidden design-time size to their working size and place.
        /// </summary>
        private void TYREPUNCTURE_Load(object sender, EventArgs e)
        {
            try
            {
                // The form must be shown with a LOGIN owner; otherwise the cast or the null owner
                // throws, the message box shows it, and session, organization and buid stay null
                // for every later query.
                LOGIN owner = (LOGIN)this.Owner;
                date = owner.label9.Text;
                userlevel = owner.lbluserlevel.Text;
                // The organization is the owner's title after the first "->"; for a title
                // "HOME->NORTH", IndexOf gives 4 and Substring(6) gives "NORTH".
                organization = owner.Text.Substring(owner.Text.IndexOf("->") + 2);
                session = owner.label13.Text;
                buid = owner.lbluid.Text;
                // Machine name recorded in the operational log.
                mname = System.Environment.MachineName;

                this.Text = "TYRE MAINTENANCE ENTRY ->" + organization;

                // Fills cmbFIRM from TELRONO_FIRM with no selection, before a default firm is
                // chosen below.
                BINDCOMPANY();
                // The first organization with User_Level 'T' becomes the default firm. Assigning
                // cmbFIRM.Text raises TextChanged when the text changes, which runs GETRESET and,
                // in NEW mode, already fetches a reference.
                string strFirm = "select Organization_Name from TELRONO_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(strFirm, con);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_ORGANIZATION");
                if (ds.Tables["TELRONO_ORGANIZATION"].Rows.Count > 0)
                {
                    cmbFIRM.Text = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
                // Fetches the reference number for the firm now shown; on the TextChanged path
                // above this is a second fetch for the same firm.
                GETREFERENCEBIND();

                // The designer leaves the five lookup grids hidden and a few pixels tall. Here
                // they get their working size, all with their top at y 187 just below the entry
                // row, so when shown they lie over the line grid; the tyre and vehicle lists start
                // at the left edge and the size, position and company lists further right.
                dgvTyreList.Size = new Size(920, 346);
                dgvTyreList.Location = new Point(8, 187);
                dgvTyreSizeList.Size = new Size(770, 346);
                dgvTyreSizeList.Location = new Point(158, 187);
                dgvTyrePositionList.Size = new Size(626, 346);
                dgvTyrePositionList.Location = new Point(302, 187);
                dgvTyreCompanyList.Size = new Size(479, 346);
                dgvTyreCompanyList.Location = new Point(449, 187);
                dgvVehOwnerList.Size = new Size(1018, 344);
                dgvVehOwnerList.Location = new Point(8, 187);

                // Input starts at the firm combo.
                this.ActiveControl = cmbFIRM;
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
        /// This fills cmbFIRM from TELRONO_FIRM with nothing selected. On an empty table the combo
        /// gets no data source.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                string CMPQry = "select Organization_Name from TELRONO_FIRM";
                da = new SqlDataAdapter(CMPQry, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "TELRONO_FIRM");
                if (dsCMPINFO.Tables["TELRONO_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["TELRONO_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    cmbFIRM.SelectedIndex = -1;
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
        /// Asks the GETTYREMAINTENANCESERIES procedure for the next reference number of this
        /// session, sub-firm and organization under the description "TM Reference", and shows it
        /// bare, with no prefix. In NEW mode Save later replaces it with GETCURRREFRENCEBIND's
        /// prefix plus number. On failure an error box is shown and the box keeps whatever text it
        /// had; the callers here clear it just before.
        /// </summary>
        private void GETREFERENCEBIND()
        {
            try
            {
                cmd = new SqlCommand("GETTYREMAINTENANCESERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "TM Reference");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                // A varchar output parameter needs a size; this one caps the returned number at 30
                // characters.
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;

                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                // Output values are available once ExecuteNonQuery has returned, even with the
                // connection already closed.
                txtREFERENCENO.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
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

                // Only the exact text "Does Not Exist" stops btnADD_Click; any other result text
                // lets the line through.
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
        /// Validates the entry fields, hands them to GETCALCULATE to add or update a grid line, and
        /// clears the entry row for the next line. Checks run in this order and the first failure
        /// shows a tooltip on its field and stops: tyre no., size, company, vehicle no., vehicle
        /// existence, amount, and in MODIFY mode the reference no.; position and remark may be
        /// empty.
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
            if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("VEHICLE NO. SHOULDN'T EMPTY", txtVEHICLENO);
                txtVEHICLENO.Focus();
                return;
            }
            // A database round trip on every Add. On failure the vehicle pop-up is closed and the
            // number selected so it can be retyped at once.
            if (!String.IsNullOrEmpty(txtVEHICLENO.Text.Trim()) && VEHICLEEXIST().Equals("Does Not Exist") == true)
            {
                toolTip.ToolTipTitle = "WRONG INPUT";
                toolTip.Show("VEHICLE NO. DOESN'T EXIST", txtVEHICLENO);
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;
                txtVEHICLENO.Focus(); txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().ToString().Length);
                return;
            }
            if (string.IsNullOrEmpty(txtPUNCTUREAMT.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("AMOUNT SHOULDN'T EMPTY", txtPUNCTUREAMT);
                txtPUNCTUREAMT.Focus();
                return;
            }
            // Only MODIFY needs the reference here; in NEW mode Save fetches the number itself.
            if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()) && rbtnMODIFY.Checked == true)
            {
                MessageBox.Show("REFERENCE NO. SHOULDN'T EMPTY");
                return;
            }
            // GETCALCULATE shows its own error box and returns normally, so the fields below are
            // cleared even when the line could not be added.
            GETCALCULATE();
            dgvTYREPURCHASE.ClearSelection();

            // Clearing the vehicle no. also empties one of the tyre lookup's two conditions, so
            // the tyre pop-up stays closed until a vehicle is entered again.
            txtVEHICLENO.Text = ""; txtVEHICLETYPE.Text = ""; txtTYRENO.Text = ""; txtTYRESIZE.Text = "";
            txtTYREPOSITION.Text = ""; txtTYRECOMPANY.Text = ""; 
            txtPUNCTUREAMT.Text = ""; txtREMARK.Text = "";
            txtVEHICLENO.Focus();
        }
        /// <summary>
        /// Adds the entry row to dgvTYREPURCHASE, or overwrites an existing line with the same
        /// vehicle no. (cell 1) and tyre no. (cell 3). Running km and odometer are always written
        /// as "0" and the date as today; an empty amount becomes "0". An unbound grid takes a new
        /// row through Rows.Add, while a grid bound to a loaded reference takes a new DataRow in
        /// its DataTable, since rows can't be added to a bound grid directly.
        /// </summary>
        private void GETCALCULATE()
        {
            try
            {
                prowindex = -1;
                foreach (DataGridViewRow row in dgvTYREPURCHASE.Rows)
                {
                    if (row.Cells[1].FormattedValue.ToString().Equals(txtVEHICLENO.Text.Trim()) && row.Cells[3].FormattedValue.ToString().Equals(txtTYRENO.Text.Trim()))
                    {
                        prowindex = row.Index;
                    }
                }
                // In NEW mode the grid is used unbound; rbtnNEW_CheckedChanged drops any data
                // source when that mode is chosen.
                if (rbtnNEW.Checked == true)
                {
                    // A match is overwritten in place, so adding the same vehicle and tyre twice
                    // keeps one line holding the latest values.
                    if (prowindex != -1)
                    {
                        dgvTYREPURCHASE[1, prowindex].Value = txtVEHICLENO.Text.Trim();
                        dgvTYREPURCHASE[2, prowindex].Value = txtVEHICLETYPE.Text.Trim();
                        dgvTYREPURCHASE[3, prowindex].Value = txtTYRENO.Text.Trim();
                        dgvTYREPURCHASE[4, prowindex].Value = txtTYRESIZE.Text.Trim();
                        dgvTYREPURCHASE[5, prowindex].Value = txtTYREPOSITION.Text.Trim();
                        dgvTYREPURCHASE[6, prowindex].Value = txtTYRECOMPANY.Text.Trim();
                        dgvTYREPURCHASE[7, prowindex].Value = "0";
                        dgvTYREPURCHASE[8, prowindex].Value = "0";
                        dgvTYREPURCHASE[9, prowindex].Value = (string.IsNullOrEmpty(txtPUNCTUREAMT.Text.Trim()) ? "0" : txtPUNCTUREAMT.Text.Trim());
                        // Today's date, without the time of day.
                        dgvTYREPURCHASE[10, prowindex].Value = DateTime.Now.Date;
                        dgvTYREPURCHASE[11, prowindex].Value = txtREMARK.Text.Trim();
                    }
                    else
                    {
                        dgvTYREPURCHASE.Rows.Add();
                        // Here row is the int field again: the index of the row just added, which
                        // is the last one because the grid has no user new-row.
                        row = dgvTYREPURCHASE.Rows.Count - 1;
                        dgvTYREPURCHASE[1, row].Value = txtVEHICLENO.Text.Trim();
                        dgvTYREPURCHASE[2, row].Value = txtVEHICLETYPE.Text.Trim();
                        dgvTYREPURCHASE[3, row].Value = txtTYRENO.Text.Trim();
                        dgvTYREPURCHASE[4, row].Value = txtTYRESIZE.Text.Trim();
                        dgvTYREPURCHASE[5, row].Value = txtTYREPOSITION.Text.Trim();
                        dgvTYREPURCHASE[6, row].Value = txtTYRECOMPANY.Text.Trim();
                        dgvTYREPURCHASE[7, row].Value = "0";
                        dgvTYREPURCHASE[8, row].Value = "0";
                        dgvTYREPURCHASE[9, row].Value = (string.IsNullOrEmpty(txtPUNCTUREAMT.Text.Trim()) ? "0" : txtPUNCTUREAMT.Text.Trim());
                        dgvTYREPURCHASE[10, row].Value = DateTime.Now.Date;
                        dgvTYREPURCHASE[11, row].Value = txtREMARK.Text.Trim();
                    }
                }
                else
                {
                    // MODIFY mode: the grid may be bound to a loaded reference's DataTable or,
                    // when that reference had no rows, still unbound.
                    if (prowindex == -1)
                    {
                        // Unbound grid: append through Rows.Add as in NEW mode.
                        if (dgvTYREPURCHASE.DataSource == null)
                        {
                            if (prowindex == -1)
                            {
                                dgvTYREPURCHASE.Rows.Add();
                                row = dgvTYREPURCHASE.Rows.Count - 1;
                                dgvTYREPURCHASE[1, row].Value = txtVEHICLENO.Text.Trim();
                                dgvTYREPURCHASE[2, row].Value = txtVEHICLETYPE.Text.Trim();
                                dgvTYREPURCHASE[3, row].Value = txtTYRENO.Text.Trim();
                                dgvTYREPURCHASE[4, row].Value = txtTYRESIZE.Text.Trim();
                                dgvTYREPURCHASE[5, row].Value = txtTYREPOSITION.Text.Trim();
                                dgvTYREPURCHASE[6, row].Value = txtTYRECOMPANY.Text.Trim();
                                dgvTYREPURCHASE[7, row].Value = "0";
                                dgvTYREPURCHASE[8, row].Value = "0";
                                dgvTYREPURCHASE[9, row].Value = (string.IsNullOrEmpty(txtPUNCTUREAMT.Text.Trim()) ? "0" : txtPUNCTUREAMT.Text.Trim());
                                dgvTYREPURCHASE[10, row].Value = DateTime.Now.Date;
                                dgvTYREPURCHASE[11, row].Value = txtREMARK.Text.Trim();
                            }
                            else
                            {
                                dgvTYREPURCHASE[1, prowindex].Value = txtVEHICLENO.Text.Trim();
                                dgvTYREPURCHASE[2, prowindex].Value = txtVEHICLETYPE.Text.Trim();
                                dgvTYREPURCHASE[3, prowindex].Value = txtTYRENO.Text.Trim();
                                dgvTYREPURCHASE[4, prowindex].Value = txtTYRESIZE.Text.Trim();
                                dgvTYREPURCHASE[5, prowindex].Value = txtTYREPOSITION.Text.Trim();
                                dgvTYREPURCHASE[6, prowindex].Value = txtTYRECOMPANY.Text.Trim();
                                dgvTYREPURCHASE[7, prowindex].Value = "0";
                                dgvTYREPURCHASE[8, prowindex].Value = "0";
                                dgvTYREPURCHASE[9, prowindex].Value = (string.IsNullOrEmpty(txtPUNCTUREAMT.Text.Trim()) ? "0" : txtPUNCTUREAMT.Text.Trim());
                                dgvTYREPURCHASE[10, prowindex].Value = DateTime.Now.Date;
                                dgvTYREPURCHASE[11, prowindex].Value = txtREMARK.Text.Trim();
                            }
                        }
                        else
                        {
                            // Bound grid: this local dt and the DataRow row hide the fields of the
                            // same names. Adding the row to the table makes it appear in the grid
                            // through the binding.
                            DataTable dt = dgvTYREPURCHASE.DataSource as DataTable;
                            DataRow row = dt.NewRow();

                            // Values are set by result column name, so these names must match the
                            // columns selected in PassTyreMaintenanceReference or the assignment
                            // throws.
                            row["TR_VehicleNo"] = txtVEHICLENO.Text.Trim();
                            row["TR_VehicleType"] = txtVEHICLETYPE.Text.Trim();
                            row["TR_TyreNo"] = txtTYRENO.Text.Trim();
                            row["TR_Size"] = txtTYRESIZE.Text.Trim();
                            row["TR_Position"] = txtTYREPOSITION.Text.Trim();
                            row["TR_Company"] = txtTYRECOMPANY.Text.Trim();
                            row["TR_RunningKM"] = "0";
                            row["TR_VehicleOdometer"] = "0";
                            row["TR_Amount"] = (string.IsNullOrEmpty(txtPUNCTUREAMT.Text.Trim()) ? "0" : txtPUNCTUREAMT.Text.Trim());
                            row["TR_FSERDate"] = DateTime.Now.Date;
                            row["TR_Remark"] = txtREMARK.Text.Trim();

                            dt.Rows.Add(row);
                        }
                    }
                    else
                    {
                        // Existing line in MODIFY mode, bound or not: the cells are written
                        // through the grid, which for a bound grid passes the values on to the
                        // underlying DataTable row.
                        dgvTYREPURCHASE[1, prowindex].Value = txtVEHICLENO.Text.Trim();
                        dgvTYREPURCHASE[2, prowindex].Value = txtVEHICLETYPE.Text.Trim();
                        dgvTYREPURCHASE[3, prowindex].Value = txtTYRENO.Text.Trim();
                        dgvTYREPURCHASE[4, prowindex].Value = txtTYRESIZE.Text.Trim();
                        dgvTYREPURCHASE[5, prowindex].Value = txtTYREPOSITION.Text.Trim();
                        dgvTYREPURCHASE[6, prowindex].Value = txtTYRECOMPANY.Text.Trim();
                        dgvTYREPURCHASE[7, prowindex].Value = "0";
                        dgvTYREPURCHASE[8, prowindex].Value = "0";
                        dgvTYREPURCHASE[9, prowindex].Value = (string.IsNullOrEmpty(txtPUNCTUREAMT.Text.Trim()) ? "0" : txtPUNCTUREAMT.Text.Trim());
                        dgvTYREPURCHASE[10, prowindex].Value = DateTime.Now.Date;
                        dgvTYREPURCHASE[11, prowindex].Value = txtREMARK.Text.Trim();

                    }
                }
            }
            catch (Exception ea)
            {
                // Any failure while filling the line, such as a missing column, is reported here
                // and not rethrown.
                MessageBox.Show(ea.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Fetches the current prefix and number of the TM reference series through
        /// GETCURRTYREMAINTENANCESERIES, keeps the prefix in seriesprefix and shows prefix and
        /// number joined; for prefix P and number 7 the box shows P7. Save in NEW mode calls this
        /// just before inserting, so the saved number comes from here rather than from
        /// GETREFERENCEBIND.
        /// </summary>
        private void GETCURRREFRENCEBIND()
        {
            try
            {
                cmd = new SqlCommand("GETCURRTYREMAINTENANCESERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "TM Reference");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                // Each output is capped at 30 characters.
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
        /// Save writes one TELRONO_TYREHISTORY row per grid line, repeating the header fields on
        /// each. The radio buttons decide between a fresh insert and a delete-then-insert.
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
                }
                else if (dgvTYREPURCHASE.Rows.Count <= 0)
                {
                    // At least one line is required; AllowUserToAddRows is off, so Rows.Count
                    // counts real lines only.
                    MessageBox.Show("MUST BE ONE PARTICULAR IN A TYRE FITMENT");
                }
                else
                {
                    if (rbtnNEW.Checked == true)
                    {
                        // Overwrites the shown reference with the current prefix and number, so
                        // every insert below uses this number and seriesprefix.
                        GETCURRREFRENCEBIND();

                        // Each line is inserted with its own open and close, outside any
                        // transaction; if one insert fails, the lines already inserted stay and
                        // the error box is shown.
                        for (int i = 0; i < dgvTYREPURCHASE.Rows.Count; i++)
                        {
                            string TPINVQry = "insert into TELRONO_TYREHISTORY(TR_Prefix,TR_No,TR_InvNo,TR_InvDate,TR_EntryDate,TR_AddDate,TR_BillToId,TR_BillToName,"
                                            + "TR_VehicleNo,TR_VehicleType,TR_TyreNo,TR_Size,TR_Position,TR_Company,TR_RunningKM,TR_VehicleOdometer,TR_Amount,TR_FSERDate,"
                                            + "TR_Status,TR_CUid,TR_Type,TR_Remark,TR_FRemark,Session,SubFirm,Firm)"
                                            + "values(@TR_Prefix,@TR_No,@TR_InvNo,@TR_InvDate,@TR_EntryDate,@TR_AddDate,@TR_BillToId,@TR_BillToName,"
                                            + "@TR_VehicleNo,@TR_VehicleType,@TR_TyreNo,@TR_Size,@TR_Position,@TR_Company,@TR_RunningKM,@TR_VehicleOdometer,@TR_Amount,@TR_FSERDate,"
                                            + "@TR_Status,@TR_CUid,@TR_Type,@TR_Remark,@TR_FRemark,@Session,@SubFirm,@Firm)";
                            cmd = new SqlCommand(TPINVQry, con);
                            cmd.Parameters.AddWithValue("@TR_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TR_No", txtREFERENCENO.Text.Trim());
                            // The reference number is stored both as TR_No and as TR_InvNo.
                            cmd.Parameters.AddWithValue("@TR_InvNo", txtREFERENCENO.Text.Trim());
                            // The invoice and entry dates both take the picker's date, while
                            // TR_AddDate is today.
                            cmd.Parameters.AddWithValue("@TR_InvDate", dateREFERENCE.Value.Date);
                            cmd.Parameters.AddWithValue("@TR_EntryDate", dateREFERENCE.Value.Date);
                            cmd.Parameters.AddWithValue("@TR_AddDate", DateTime.Now.Date);
                            // Bill-to fields are written as empty strings.
                            cmd.Parameters.AddWithValue("@TR_BillToId", "");
                            cmd.Parameters.AddWithValue("@TR_BillToName", "");
                            // Cells are read as their formatted text, so each value is stored as
                            // the grid displays it.
                            cmd.Parameters.AddWithValue("@TR_VehicleNo", dgvTYREPURCHASE.Rows[i].Cells[1].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_VehicleType", dgvTYREPURCHASE.Rows[i].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_TyreNo", dgvTYREPURCHASE.Rows[i].Cells[3].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_Size", dgvTYREPURCHASE.Rows[i].Cells[4].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_Position", dgvTYREPURCHASE.Rows[i].Cells[5].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_Company", dgvTYREPURCHASE.Rows[i].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_RunningKM", dgvTYREPURCHASE.Rows[i].Cells[7].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_VehicleOdometer", dgvTYREPURCHASE.Rows[i].Cells[8].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_Amount", dgvTYREPURCHASE.Rows[i].Cells[9].FormattedValue.ToString());
                            // The line date is parsed back from its displayed text under the
                            // current culture.
                            cmd.Parameters.AddWithValue("@TR_FSERDate", Convert.ToDateTime(dgvTYREPURCHASE.Rows[i].Cells[10].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@TR_Remark", dgvTYREPURCHASE.Rows[i].Cells[11].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_Status", "C");
                            // New rows are stamped with status C, type TM and the id of the user
                            // saving.
                            cmd.Parameters.AddWithValue("@TR_CUid", buid);
                            cmd.Parameters.AddWithValue("@TR_Type", "TM");
                            // A NEW save writes OFFLINE whatever fremark holds.
                            cmd.Parameters.AddWithValue("@TR_FRemark", "OFFLINE");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);

                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        // The log reads txtREFERENCENO and seriesprefix, so it must run before the
                        // fields are cleared below.
                        CAPTUREOPERATIONALLOG("ADD");

                        MessageBox.Show("TYRE MAINTENANCE ENTRY SAVED SUCCESSFULLY");
                        dgvTyreList.DataSource = null; dgvTyreList.Visible = false;
                        dgvVehOwnerList.DataSource = null; dgvVehOwnerList.Visible = false;
                        dgvTyreSizeList.DataSource = null; dgvTyreSizeList.Visible = false;
                        dgvTyrePositionList.DataSource = null; dgvTyrePositionList.Visible = false;
                        dgvTyreCompanyList.DataSource = null; dgvTyreCompanyList.Visible = false;
                        // The grid is unbound in NEW mode, so its rows can be cleared without
                        // dropping a data source first.
                        dgvTYREPURCHASE.Rows.Clear();
                        txtVEHICLENO.Text = ""; txtVEHICLETYPE.Text = ""; txtTYRENO.Text = ""; txtTYRESIZE.Text = ""; 
                        txtTYREPOSITION.Text = ""; txtTYRECOMPANY.Text = ""; 
                        txtPUNCTUREAMT.Text = ""; txtREMARK.Text = "";
                        txtREFERENCENO.Text = ""; statetype = "INTRA";
                        // Always true in this branch: fetches the next number for the following
                        // entry.
                        if (rbtnNEW.Checked)
                            GETREFERENCEBIND();
                        cmbFIRM.Focus();
                    }
                    // Only one radio button can be checked, so at most one of the two branches
                    // runs; MODIFY expects a reference loaded through the search form.
                    if (rbtnMODIFY.Checked == true)
                    {
                        // Modify rewrites the whole reference: all its lines are deleted, then
                        // every grid line is inserted again, in one transaction. If an insert fails,
                        // the finally closes the connection before Commit, so the stored lines stay.
                        con.Open();
                        SqlTransaction tran = con.BeginTransaction();
                        string QRY1 = "delete from TELRONO_TYREHISTORY "
                                    + "where TR_No=@TR_No and TR_Type=@TR_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        // The delete and the inserts join the transaction through the command's
                        // third argument; while a transaction is open, SqlClient rejects commands
                        // on this connection that don't carry it.
                        cmd = new SqlCommand(QRY1, con, tran);
                        cmd.Parameters.AddWithValue("@TR_No", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TR_Type", "TM");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        // Removes every stored line of the reference for this session and firm,
                        // including lines already marked D, before the grid lines are written
                        // back.
                        cmd.ExecuteNonQuery();

                        for (int i = 0; i < dgvTYREPURCHASE.Rows.Count; i++)
                        {
                            string QRY2 = "insert into TELRONO_TYREHISTORY(TR_Prefix,TR_No,TR_InvNo,TR_InvDate,TR_EntryDate,TR_AddDate,TR_BillToId,TR_BillToName,"
                                        + "TR_VehicleNo,TR_VehicleType,TR_TyreNo,TR_Size,TR_Position,TR_Company,TR_RunningKM,TR_VehicleOdometer,TR_Amount,TR_FSERDate,"
                                        + "TR_Status,TR_CUid,TR_Type,TR_Remark,TR_FRemark,Session,SubFirm,Firm)"
                                        + "values(@TR_Prefix,@TR_No,@TR_InvNo,@TR_InvDate,@TR_EntryDate,@TR_AddDate,@TR_BillToId,@TR_BillToName,"
                                        + "@TR_VehicleNo,@TR_VehicleType,@TR_TyreNo,@TR_Size,@TR_Position,@TR_Company,@TR_RunningKM,@TR_VehicleOdometer,@TR_Amount,@TR_FSERDate,"
                                        + "@TR_Status,@TR_CUid,@TR_Type,@TR_Remark,@TR_FRemark,@Session,@SubFirm,@Firm)";
                            cmd = new SqlCommand(QRY2, con, tran);
                            // seriesprefix is the prefix read when the reference was loaded.
                            cmd.Parameters.AddWithValue("@TR_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TR_No", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TR_InvNo", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TR_InvDate", dateREFERENCE.Value.Date);
                            cmd.Parameters.AddWithValue("@TR_EntryDate", dateREFERENCE.Value.Date);
                            cmd.Parameters.AddWithValue("@TR_AddDate", DateTime.Now.Date);
                            cmd.Parameters.AddWithValue("@TR_BillToId", "");
                            cmd.Parameters.AddWithValue("@TR_BillToName", "");
                            cmd.Parameters.AddWithValue("@TR_VehicleNo", dgvTYREPURCHASE.Rows[i].Cells[1].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_VehicleType", dgvTYREPURCHASE.Rows[i].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_TyreNo", dgvTYREPURCHASE.Rows[i].Cells[3].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_Size", dgvTYREPURCHASE.Rows[i].Cells[4].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_Position", dgvTYREPURCHASE.Rows[i].Cells[5].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_Company", dgvTYREPURCHASE.Rows[i].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_RunningKM", dgvTYREPURCHASE.Rows[i].Cells[7].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_VehicleOdometer", dgvTYREPURCHASE.Rows[i].Cells[8].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_Amount", dgvTYREPURCHASE.Rows[i].Cells[9].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_FSERDate", Convert.ToDateTime(dgvTYREPURCHASE.Rows[i].Cells[10].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@TR_Remark", dgvTYREPURCHASE.Rows[i].Cells[11].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TR_Status", "C");
                            // TR_CUid takes the id of the user saving now, so a modify restamps
                            // every line with that user.
                            cmd.Parameters.AddWithValue("@TR_CUid", buid);
                            cmd.Parameters.AddWithValue("@TR_Type", "TM");
                            // Keeps the stored TR_FRemark read at load time.
                            cmd.Parameters.AddWithValue("@TR_FRemark", fremark);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);

                            cmd.ExecuteNonQuery();
                        }
                        // Commit makes the delete and all inserts permanent together.
                        tran.Commit();
                        con.Close();
                        // Logged after the commit and before the reference box is cleared.
                        CAPTUREOPERATIONALLOG("MODIFY");

                        MessageBox.Show("TYRE FITMENT ENTRY UPDATED SUCCESSFULLY");
                        dgvTyreList.DataSource = null; dgvTyreList.Visible = false;
                        dgvVehOwnerList.DataSource = null; dgvVehOwnerList.Visible = false;
                        dgvTyreSizeList.DataSource = null; dgvTyreSizeList.Visible = false;
                        dgvTyrePositionList.DataSource = null; dgvTyrePositionList.Visible = false;
                        dgvTyreCompanyList.DataSource = null; dgvTyreCompanyList.Visible = false;
                        // Dropping the data source first lets Rows.Clear empty a grid that was
                        // bound to the loaded reference.
                        dgvTYREPURCHASE.DataSource = null;
                        dgvTYREPURCHASE.Rows.Clear();
                        txtVEHICLENO.Text = ""; txtVEHICLETYPE.Text = ""; txtTYRENO.Text = ""; txtTYRESIZE.Text = ""; 
                        txtTYREPOSITION.Text = ""; txtTYRECOMPANY.Text = ""; 
                        txtPUNCTUREAMT.Text = ""; txtREMARK.Text = "";
                        txtREFERENCENO.Text = ""; statetype = "INTRA";
                        // False in MODIFY mode, so no new number is fetched and the reference box
                        // stays empty.
                        if (rbtnNEW.Checked)
                            GETREFERENCEBIND();
                        cmbFIRM.Focus();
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
        /// The RESET button and the toolbar's new item clear the form the same way.
        /// </summary>
        private void btnRESET_Click(object sender, EventArgs e)
        {
            GETRESET();
        }
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            GETRESET();
        }
        /// <summary>
        /// Clears the entry row, the line grid and four of the pop-up lists, resets the date to
        /// today, empties the reference box, and in NEW mode fetches a fresh reference number. It
        /// also runs on every firm change through cmbFIRM_TextChanged, so switching firms discards
        /// unsaved lines.
        /// </summary>
        private void GETRESET()
        {
            dgvVehOwnerList.DataSource = null; dgvVehOwnerList.Visible = false;
            dgvTyreSizeList.DataSource = null; dgvTyreSizeList.Visible = false;
            dgvTyreCompanyList.DataSource = null; dgvTyreCompanyList.Visible = false;
            dgvTyrePositionList.DataSource = null; dgvTyrePositionList.Visible = false;
            // The data source goes first so that Rows.Clear also works on a grid bound to a loaded
            // reference.
            dgvTYREPURCHASE.DataSource = null;
            dgvTYREPURCHASE.Rows.Clear();
            txtVEHICLENO.Text = ""; txtVEHICLETYPE.Text = ""; txtTYRENO.Text = ""; txtTYRESIZE.Text = ""; 
            txtTYREPOSITION.Text = ""; txtTYRECOMPANY.Text = ""; 
            txtPUNCTUREAMT.Text = ""; txtREMARK.Text = "";
            // Written in the picker's dd/MM/yyyy format so it parses as today's date.
            dateREFERENCE.Text = DateTime.Now.ToString("dd/MM/yyyy");
            statetype = "INTRA"; txtREFERENCENO.Text = "";
            // In MODIFY mode the reference stays empty until one is chosen through the search
            // form.
            if (rbtnNEW.Checked)
                GETREFERENCEBIND();
            cmbFIRM.Focus();
        }
        /// <summary>
        /// Cancels the loaded reference and then clears the form; in NEW mode it does nothing. All
        /// lines with this reference, type TM, session, sub-firm and organization are updated.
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
                        toolTip.Show("TYRE MAINTENANCE REFERENCE NO. SHOULDN'T EMPTY", txtREFERENCENO);
                        txtREFERENCENO.Focus();
                    }
                    else
                    {
                        // Cancel is a soft delete. The lines stay in TELRONO_TYREHISTORY with
                        // TR_Status D, and the current user is recorded as TR_DUid.
                        string QRY = "update TELRONO_TYREHISTORY set TR_Status=@TR_Status,TR_DUid=@TR_DUid "
                                    + "where TR_No=@TR_No and TR_Type=@TR_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        cmd = new SqlCommand(QRY, con);
                        cmd.Parameters.AddWithValue("@TR_Status", "D");
                        cmd.Parameters.AddWithValue("@TR_DUid", buid);
                        cmd.Parameters.AddWithValue("@TR_No", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TR_Type", "TM");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // Logged while txtREFERENCENO still holds the cancelled number.
                        CAPTUREOPERATIONALLOG("CANCEL");

                        MessageBox.Show("TYRE MAINTENANCE ENTRY DELETED SUCCESSFULLY");
                        dgvTyreList.DataSource = null; dgvTyreList.Visible = false;
                        dgvVehOwnerList.DataSource = null; dgvVehOwnerList.Visible = false;
                        dgvTyreSizeList.DataSource = null; dgvTyreSizeList.Visible = false;
                        dgvTyrePositionList.DataSource = null; dgvTyrePositionList.Visible = false;
                        dgvTyreCompanyList.DataSource = null; dgvTyreCompanyList.Visible = false;
                        dgvTYREPURCHASE.DataSource = null;
                        dgvTYREPURCHASE.Rows.Clear();
                        txtREFERENCENO.Text = ""; 
                        txtVEHICLENO.Text = ""; txtVEHICLETYPE.Text = ""; txtTYRENO.Text = ""; txtTYRESIZE.Text = "";
                        txtTYREPOSITION.Text = ""; txtTYRECOMPANY.Text = ""; 
                        txtPUNCTUREAMT.Text = ""; txtREMARK.Text = ""; statetype = "INTRA";
                        // False here, since this branch only runs in MODIFY mode.
                        if (rbtnNEW.Checked)
                            GETREFERENCEBIND();
                        cmbFIRM.Focus();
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
        /// Closes only after OK in the confirmation box; the toolbar close item and Escape ask the
        /// same question.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (res == DialogResult.OK)
            {
                Close();
            }
        }
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (res == DialogResult.OK)
            {
                Close();
            }
        }
        /// <summary>
        /// CheckedChanged fires on both buttons when the mode switches, once for the one losing the
        /// check and once for the one gaining it; each handler acts only when its own button is now
        /// checked.
        /// </summary>
        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked)
            {
                dgvVehOwnerList.DataSource = null; dgvVehOwnerList.Visible = false;
                dgvTyreSizeList.DataSource = null; dgvTyreSizeList.Visible = false;
                dgvTyrePositionList.DataSource = null; dgvTyrePositionList.Visible = false;
                dgvTyreCompanyList.DataSource = null; dgvTyreCompanyList.Visible = false;
                dgvTYREPURCHASE.DataSource = null;
                dgvTYREPURCHASE.Rows.Clear();
                txtREFERENCENO.Text = ""; 
                txtVEHICLENO.Text = ""; txtVEHICLETYPE.Text = ""; txtTYRENO.Text = ""; txtTYRESIZE.Text = "";
                txtTYRECOMPANY.Text = ""; txtTYREPOSITION.Text = ""; 
                txtPUNCTUREAMT.Text = ""; txtREMARK.Text = "";
                // NEW mode starts with a freshly fetched reference number.
                GETREFERENCEBIND();
                cmbFIRM.Focus();
            }
        }
        /// <summary>
        /// MODIFY clears the form the same way but leaves the reference empty; a reference is then
        /// chosen through the help picture or F1.
        /// </summary>
        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                dgvVehOwnerList.DataSource = null; dgvVehOwnerList.Visible = false;
                dgvTyreSizeList.DataSource = null; dgvTyreSizeList.Visible = false;
                dgvTyrePositionList.DataSource = null; dgvTyrePositionList.Visible = false;
                dgvTyreCompanyList.DataSource = null; dgvTyreCompanyList.Visible = false;
                dgvTYREPURCHASE.DataSource = null;
                dgvTYREPURCHASE.Rows.Clear();
                txtREFERENCENO.Text = ""; 
                txtVEHICLENO.Text = ""; txtVEHICLETYPE.Text = ""; txtTYRENO.Text = ""; txtTYRESIZE.Text = "";
                txtTYRECOMPANY.Text = ""; txtTYREPOSITION.Text = ""; 
                txtPUNCTUREAMT.Text = ""; txtREMARK.Text = "";
                cmbFIRM.Focus();
            }
        }
        /// <summary>
        /// Delete is swallowed so the firm text can't be erased from the keyboard.
        /// </summary>
        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Every typed character is discarded, so the firm can only be picked from the list.
        /// </summary>
        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Any firm change resets the whole entry, because every query and the reference series are
        /// keyed by the firm text.
        /// </summary>
        private void cmbFIRM_TextChanged(object sender, EventArgs e)
        {
            GETRESET();
        }
        /// <summary>
        /// Delete is swallowed here and every typed character in KeyPress below, so the reference
        /// box is filled by the series procedures or a loaded reference.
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
        /// In MODIFY mode, creates SEARCHFORM with this form as its argument, passes it the help
        /// text, session, firm combo and organization, and shows it non-modally with this form as
        /// owner.
        /// </summary>
        private void pbREFHELP_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked == true)
            {
                helptext = "Tyre Maintenance Profile";
                SEARCHFORM sf = new SEARCHFORM(this);
                // Invoking the delegate calls sf.TXTPDATA directly with these arguments.
                delPassPV del = new delPassPV(sf.TXTPDATA);
                del(helptext, session, cmbFIRM, organization);
                sf.Owner = this;
                sf.Show();
            }
        }
        /// <summary>
        /// KeyPreview is on, so the form sees keys before the focused control's own handlers. It
        /// acts only while no lookup grid is visible, leaving Enter and the arrows to the lookup
        /// handlers while a list is shown.
        /// </summary>
        private void TYREPUNCTURE_KeyDown(object sender, KeyEventArgs e)
        {
            if (!dgvTyreList.Visible && !dgvVehOwnerList.Visible && !dgvTyreSizeList.Visible && !dgvTyrePositionList.Visible && !dgvTyreCompanyList.Visible)
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    // On the tyre no. box, Enter or Tab with an empty box jumps to Save, so
                    // leaving the tyre no. blank ends line entry; with text it moves on like any
                    // other field.
                    if (txtTYRENO.Focused == true)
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
                                // SuppressKeyPress keeps the key from reaching the focused box,
                                // and SelectNextControl moves forward through tab stops, wrapping
                                // at the end.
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
                // Escape asks to close; Cancel just returns.
                if (e.KeyCode == Keys.Escape)
                {
                    DialogResult res = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    if (res == DialogResult.OK)
                    {
                        this.Close();
                    }
                    if (res == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                // F1 in MODIFY mode opens the same search form as the help picture, passing "Tyre
                // Fitment Profile" as its help text.
                if (e.KeyCode == Keys.F1 && rbtnMODIFY.Checked == true)
                {
                    helptext = "Tyre Fitment Profile";
                    SEARCHFORM sf = new SEARCHFORM(this);
                    delPassPV del = new delPassPV(sf.TXTPDATA);
                    del(helptext, session, cmbFIRM, organization);
                    sf.Owner = this;
                    sf.Show();
                }
            }
        }
        /// <summary>
        /// Clears the automatic selection after binding so no loaded line appears selected.
        /// </summary>
        private void dgvTYREPURCHASE_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvTYREPURCHASE.ClearSelection();
        }
        /// <summary>
        /// Index 12 is the image column headed Remove; clicking its cell removes that line from the
        /// grid only, and the database follows on the next Save.
        /// </summary>
        private void dgvTYREPURCHASE_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report index -1 and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex == 12)
            {
                dgvTYREPURCHASE.Rows.RemoveAt(e.RowIndex);
            }
        }
        //TYRE NO SEARCH
        private void txtTYRENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing hides the validation tooltip that Add may have left on this box.
            toolTip.Hide(txtTYRENO);
        }
        /// <summary>
        /// Down moves focus into the tyre list and steps its selection one row down, stopping at
        /// the last row. Enter while the list is visible takes the first row of the list, not the
        /// selected one, fills tyre no., size, position and company from its cells 0 to 3, hides
        /// the list and moves to the amount.
        /// </summary>
        private void txtTYRENO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvTyreList;
                if (dgvTyreList.RowCount > 0 && dgvTyreList.SelectedRows.Count > 0)
                {
                    int count = dgvTyreList.Rows.Count;
                    int index = dgvTyreList.SelectedCells[0].OwningRow.Index;
                    if (index == (count - 1))
                    {
                        return;
                    }
                    else
                    {
                        dgvTyreList.ClearSelection();
                        dgvTyreList.Rows[index + 1].Selected = true;
                        dgvTyreList.CurrentCell = dgvTyreList.Rows[index + 1].Cells[0];
                    }
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvTyreList.Visible == true && dgvTyreList.Rows.Count > 0)
                {
                    txtTYRENO.Text = dgvTyreList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtTYRESIZE.Text = dgvTyreList.Rows[0].Cells[1].FormattedValue.ToString();
                    txtTYREPOSITION.Text = dgvTyreList.Rows[0].Cells[2].FormattedValue.ToString();
                    txtTYRECOMPANY.Text = dgvTyreList.Rows[0].Cells[3].FormattedValue.ToString();
                    dgvTyreList.Focus();
                    dgvTyreList.Visible = false;
                    txtPUNCTUREAMT.Focus();
                }
            }
        }
        private void txtTYRENO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // The combination is Shift+Tab: Back (8) OR LButton (1) is Tab's key code 9, plus the
            // Shift modifier. Shift+Tab out of the box hides the list.
            if (e.KeyData == (Keys.Back | Keys.Shift | Keys.LButton))
            {
                dgvTyreList.Visible = false;
            }
        }
        /// <summary>
        /// Re-queries on every key release once both tyre no. and vehicle no. are filled, so the
        /// tyre search needs a vehicle first; otherwise the list is emptied and hidden.
        /// </summary>
        private void txtTYRENO_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtTYRENO.Text.Trim()) && !string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                dgvTyreList.Visible = true;
                // A failed query returns null, leaving the list shown but empty.
                dgvTyreList.DataSource = PopulateTyreDataGridView();
                if (dgvTyreList.Rows.Count > 0)
                {
                    // Selects and makes current the first row so that Down and Enter in the grid
                    // start from it.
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
        /// Runs SP_TYREMASTERKEYUP with action TTOTYRE, matching the typed tyre no. together with
        /// the vehicle no. Returns a new table in the shared dt, or null when either box is empty
        /// or on an SqlException; other exceptions reach the caller.
        /// </summary>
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
                else
                {
                    return null;
                }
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
        /// Replaces text made only of spaces with an empty box.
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
            dgvTyreList.ClearSelection();
        }
        /// <summary>
        /// Inside the list: Up and Down move the selection within its bounds, Enter copies the
        /// current row's cells 0 to 3 into tyre no., size, position and company and moves to the
        /// amount, and Escape returns to the tyre no. box with its text selected.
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
            if (e.KeyCode == Keys.Return)
            {
                if (dgvTyreList.Rows.Count > 0)
                {
                    txtTYRENO.Text = dgvTyreList.Rows[dgvTyreList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtTYRESIZE.Text = dgvTyreList.Rows[dgvTyreList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    txtTYREPOSITION.Text = dgvTyreList.Rows[dgvTyreList.CurrentCell.RowIndex].Cells[2].FormattedValue.ToString();
                    txtTYRECOMPANY.Text = dgvTyreList.Rows[dgvTyreList.CurrentCell.RowIndex].Cells[3].FormattedValue.ToString();
                    dgvTyreList.Visible = false;
                    txtPUNCTUREAMT.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtTYRENO.Select(0, txtTYRENO.Text.Trim().Length);
                txtTYRENO.Focus();
            }
        }
        /// <summary>
        /// Moves the selection one row up, doing nothing at row 0 or when nothing is selected. Any
        /// exception is discarded.
        /// </summary>
        private void moveTyreLedgerUp()
        {
            try
            {
                if (dgvTyreList.RowCount > 0 && dgvTyreList.SelectedRows.Count > 0)
                {
                    int count = dgvTyreList.Rows.Count;
                    int index = dgvTyreList.SelectedCells[0].OwningRow.Index;
                    if (index == 0)
                    {
                        return;
                    }
                    dgvTyreList.ClearSelection();
                    dgvTyreList.Rows[index - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Moves the selection one row down, stopping at the last row; with 5 rows and row 4
        /// selected nothing changes. Any exception is discarded.
        /// </summary>
        private void moveTyreLedgerDown()
        {
            try
            {
                if (dgvTyreList.RowCount > 0 && dgvTyreList.SelectedRows.Count > 0)
                {
                    int count = dgvTyreList.Rows.Count;
                    int index = dgvTyreList.SelectedCells[0].OwningRow.Index;
                    if (index == (count - 1))
                    {
                        return;
                    }
                    dgvTyreList.ClearSelection();
                    dgvTyreList.Rows[index + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        //END
        //TYRE SIZE SEARCH
        private void txtTYRESIZE_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtTYRESIZE);
        }
        /// <summary>
        /// The designer disables this box, so it is normally filled from the tyre lookup; when it
        /// is typed into, Down enters the size list and Enter takes the list's first row and moves
        /// to the position box.
        /// </summary>
        private void txtTYRESIZE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvTyreSizeList;
                if (dgvTyreSizeList.RowCount > 0 && dgvTyreSizeList.SelectedRows.Count > 0)
                {
                    int count = dgvTyreSizeList.Rows.Count;
                    int index = dgvTyreSizeList.SelectedCells[0].OwningRow.Index;
                    if (index == (count - 1))
                    {
                        return;
                    }
                    else
                    {
                        dgvTyreSizeList.ClearSelection();
                        dgvTyreSizeList.Rows[index + 1].Selected = true;
                        dgvTyreSizeList.CurrentCell = dgvTyreSizeList.Rows[index + 1].Cells[0];
                    }
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvTyreSizeList.Visible == true && dgvTyreSizeList.Rows.Count > 0)
                {
                    txtTYRESIZE.Text = dgvTyreSizeList.Rows[0].Cells[0].FormattedValue.ToString();
                    dgvTyreSizeList.Focus();
                    dgvTyreSizeList.Visible = false;
                    txtTYREPOSITION.Focus();
                }
            }
        }
        private void txtTYRESIZE_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Back | Keys.Shift | Keys.LButton))
            {
                dgvTyreSizeList.Visible = false;
            }
        }
        /// <summary>
        /// Re-queries on each key release while the box has text; unlike the tyre search, this one
        /// does not need a vehicle.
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
        /// SP_TYREMASTERKEYUP with action TS and the typed size; returns null when the box is empty
        /// or on an SqlException.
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
                else
                {
                    return null;
                }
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
        private void txtTYRESIZE_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTYRESIZE.Text.Trim()))
            {
                txtTYRESIZE.Text = "";
            }
        }
        private void dgvTyreSizeList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvTyreSizeList.ClearSelection();
        }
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
            // Enter in the size list copies the current row's cell 0 and moves focus to the
            // company box.
            if (e.KeyCode == Keys.Return)
            {
                if (dgvTyreSizeList.Rows.Count > 0)
                {
                    txtTYRESIZE.Text = dgvTyreSizeList.Rows[dgvTyreSizeList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    dgvTyreSizeList.Visible = false;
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
        /// Same bounded step as the tyre list: no move above row 0, any exception discarded.
        /// </summary>
        private void moveTyreSizeLedgerUp()
        {
            try
            {
                if (dgvTyreSizeList.RowCount > 0 && dgvTyreSizeList.SelectedRows.Count > 0)
                {
                    int count = dgvTyreSizeList.Rows.Count;
                    int index = dgvTyreSizeList.SelectedCells[0].OwningRow.Index;
                    if (index == 0)
                    {
                        return;
                    }
                    dgvTyreSizeList.ClearSelection();
                    dgvTyreSizeList.Rows[index - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        private void moveTyreSizeLedgerDown()
        {
            try
            {
                if (dgvTyreSizeList.RowCount > 0 && dgvTyreSizeList.SelectedRows.Count > 0)
                {
                    int count = dgvTyreSizeList.Rows.Count;
                    int index = dgvTyreSizeList.SelectedCells[0].OwningRow.Index;
                    if (index == (count - 1))
                    {
                        return;
                    }
                    dgvTyreSizeList.ClearSelection();
                    dgvTyreSizeList.Rows[index + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        //END
        //TYRE POSITION SEARCH
        private void txtTYREPOSITION_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtTYREPOSITION);
        }
        /// <summary>
        /// The designer disables this box too; Down enters the position list and Enter takes its
        /// first row and moves to the company box.
        /// </summary>
        private void txtTYREPOSITION_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvTyrePositionList;
                if (dgvTyrePositionList.RowCount > 0 && dgvTyrePositionList.SelectedRows.Count > 0)
                {
                    int count = dgvTyrePositionList.Rows.Count;
                    int index = dgvTyrePositionList.SelectedCells[0].OwningRow.Index;
                    if (index == (count - 1))
                    {
                        return;
                    }
                    else
                    {
                        dgvTyrePositionList.ClearSelection();
                        dgvTyrePositionList.Rows[index + 1].Selected = true;
                        dgvTyrePositionList.CurrentCell = dgvTyrePositionList.Rows[index + 1].Cells[0];
                    }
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
            if (e.KeyData == (Keys.Back | Keys.Shift | Keys.LButton))
            {
                dgvTyrePositionList.Visible = false;
            }
        }
        private void txtTYREPOSITION_KeyUp(object sender, KeyEventArgs e)
        {
            // Re-queries on each key release while the box has text; empty text empties and hides
            // the list.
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
        /// Accepts digits, control keys such as Backspace, and one decimal point: with "12.5" in
        /// the box a second "." is dropped, while with "125" it is accepted.
        /// </summary>
        private void txtPUNCTUREAMT_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtPUNCTUREAMT);
            if (e.KeyChar == '.')
            {
                if (txtPUNCTUREAMT.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// SP_TYREMASTERKEYUP with action TP and the typed position; returns null when the box is
        /// empty or on an SqlException.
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
                else
                {
                    return null;
                }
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
            // Enter in the position list copies the current row's cell 0 and moves to the company
            // box.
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
        private void moveTyrePositionLedgerUp()
        {
            try
            {
                if (dgvTyrePositionList.RowCount > 0 && dgvTyrePositionList.SelectedRows.Count > 0)
                {
                    int count = dgvTyrePositionList.Rows.Count;
                    int index = dgvTyrePositionList.SelectedCells[0].OwningRow.Index;
                    if (index == 0)
                    {
                        return;
                    }
                    dgvTyrePositionList.ClearSelection();
                    dgvTyrePositionList.Rows[index - 1].Selected = true;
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
                    int count = dgvTyrePositionList.Rows.Count;
                    int index = dgvTyrePositionList.SelectedCells[0].OwningRow.Index;
                    if (index == (count - 1))
                    {
                        return;
                    }
                    dgvTyrePositionList.ClearSelection();
                    dgvTyrePositionList.Rows[index + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        //END
        //TYRE COMPANY SEARCH
        private void txtTYRECOMPANY_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtTYRECOMPANY);
        }
        /// <summary>
        /// The designer disables this box as well; Down enters the company list and Enter takes its
        /// first row and moves to the amount.
        /// </summary>
        private void txtTYRECOMPANY_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvTyreCompanyList;
                if (dgvTyreCompanyList.RowCount > 0 && dgvTyreCompanyList.SelectedRows.Count > 0)
                {
                    int count = dgvTyreCompanyList.Rows.Count;
                    int index = dgvTyreCompanyList.SelectedCells[0].OwningRow.Index;
                    if (index == (count - 1))
                    {
                        return;
                    }
                    else
                    {
                        dgvTyreCompanyList.ClearSelection();
                        dgvTyreCompanyList.Rows[index + 1].Selected = true;
                        dgvTyreCompanyList.CurrentCell = dgvTyreCompanyList.Rows[index + 1].Cells[0];
                    }
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvTyreCompanyList.Visible == true && dgvTyreCompanyList.Rows.Count > 0)
                {
                    txtTYRECOMPANY.Text = dgvTyreCompanyList.Rows[0].Cells[0].FormattedValue.ToString();
                    dgvTyreCompanyList.Focus();
                    dgvTyreCompanyList.Visible = false;
                    txtPUNCTUREAMT.Focus();
                }
            }
        }
        private void txtTYRECOMPANY_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Back | Keys.Shift | Keys.LButton))
            {
                dgvTyreCompanyList.Visible = false;
            }
        }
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
        /// SP_TYREMASTERKEYUP with action TC and the typed company; returns null when the box is
        /// empty or on an SqlException.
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
                else
                {
                    return null;
                }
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
            // Enter in the company list copies the current row's cell 0 and moves to the amount.
            if (e.KeyCode == Keys.Return)
            {
                if (dgvTyreCompanyList.Rows.Count > 0)
                {
                    txtTYRECOMPANY.Text = dgvTyreCompanyList.Rows[dgvTyreCompanyList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    dgvTyreCompanyList.Visible = false;
                    txtPUNCTUREAMT.Focus();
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
                    int count = dgvTyreCompanyList.Rows.Count;
                    int index = dgvTyreCompanyList.SelectedCells[0].OwningRow.Index;
                    if (index == 0)
                    {
                        return;
                    }
                    dgvTyreCompanyList.ClearSelection();
                    dgvTyreCompanyList.Rows[index - 1].Selected = true;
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
                    int count = dgvTyreCompanyList.Rows.Count;
                    int index = dgvTyreCompanyList.SelectedCells[0].OwningRow.Index;
                    if (index == (count - 1))
                    {
                        return;
                    }
                    dgvTyreCompanyList.ClearSelection();
                    dgvTyreCompanyList.Rows[index + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        //END
        //VEHICLE NO SEARCH
        private void txtVEHICLENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtVEHICLENO);
        }
        /// <summary>
        /// Down enters the vehicle list; Enter while it is shown takes the first row's vehicle no.
        /// and type (cells 0 and 1), hides the list, and clears the tyre fields before moving to
        /// tyre no., since the tyre lookup depends on the vehicle.
        /// </summary>
        private void txtVEHICLENO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvVehOwnerList;
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int count = dgvVehOwnerList.Rows.Count;
                    int index = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (index == (count - 1))
                    {
                        return;
                    }
                    else
                    {
                        dgvVehOwnerList.ClearSelection();
                        dgvVehOwnerList.Rows[index + 1].Selected = true;
                        dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[index + 1].Cells[0];
                    }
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
                    txtTYRENO.Text = ""; txtTYRESIZE.Text = ""; txtTYREPOSITION.Text = ""; txtTYRECOMPANY.Text = "";
                    txtTYRENO.Focus();
                }
            }
        }
        private void txtVEHICLENO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Back | Keys.Shift | Keys.LButton))
            {
                dgvVehOwnerList.Visible = false;
            }
        }
        private void txtVEHICLENO_KeyUp(object sender, KeyEventArgs e)
        {
            // Re-queries on each key release while the box has text; empty text empties and hides
            // the list.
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
        /// Searches through SP_LEDGERKEYUP with action VEHICLE; the first two result columns are
        /// read as vehicle no. and vehicle type.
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
                else
                {
                    return null;
                }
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
        /// Leaving the box empty clears the hidden vehicle type, so a type picked for an earlier
        /// vehicle is not carried into the next line.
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
            // Enter in the list copies the current row's vehicle no. and type and clears the tyre
            // fields for the newly chosen vehicle.
            if (e.KeyCode == Keys.Return)
            {
                if (dgvVehOwnerList.Rows.Count > 0)
                {
                    txtVEHICLENO.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtVEHICLETYPE.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    dgvVehOwnerList.Visible = false;
                    txtTYRENO.Text = ""; txtTYRESIZE.Text = ""; txtTYREPOSITION.Text = ""; txtTYRECOMPANY.Text = "";
                    txtTYRENO.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().Length);
                txtVEHICLENO.Focus();
            }
        }
        /// <summary>
        /// Same bounded step as the other lists: no move above row 0, any exception discarded.
        /// </summary>
        private void moveVNumberLedgerUp()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int count = dgvVehOwnerList.Rows.Count;
                    int index = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (index == 0)
                    {
                        return;
                    }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[index - 1].Selected = true;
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
                    int count = dgvVehOwnerList.Rows.Count;
                    int index = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (index == (count - 1))
                    {
                        return;
                    }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[index + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Writes one operational log entry for this module with the given operation (ADD, MODIFY
        /// or CANCEL from the callers here), the series prefix, the reference number twice, user
        /// id, machine name, nine "0.00" values, two empty strings, the firm, organization and
        /// session. It reads the form's current reference, so callers log before clearing it.
        /// </summary>
        private void CAPTUREOPERATIONALLOG(String operationaltype)
        {
            CLASS.OperationalLog.SaveOperationalLog("TYRE MAINTENANCE", operationaltype, seriesprefix, txtREFERENCENO.Text.Trim().ToString(),
                                                    txtREFERENCENO.Text.Trim().ToString(), buid, mname, "0.00", "0.00", "0.00", "0.00", "0.00",
                                                    "0.00", "0.00", "0.00", "0.00", "", "", cmbFIRM.Text.Trim().ToString(), organization, session);
        }
    }
}
