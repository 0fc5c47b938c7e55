/*
 * Keeps a list of vehicles and edits one vehicle at a time in PCSNP_VEHICLEMASTER. Load reads the
 * user, session and firm from the owning form, then fills the type list, the owner-id suggestions,
 * the unit list and the grid. In Modify mode, setting the vehicle number runs a lookup that fills
 * every field, and setting the owner id runs a second lookup for the owner's name and contact.
 * Save checks the fields in order, then runs an insert or an update whose parameters
 * VEHICLEPARAMETERS adds to the shared cmd. It then writes a log entry, rebinds and resets. Every
 * method reuses the same con, cmd and da fields, so each must assign its own command or adapter
 * before using it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Form for adding, editing and deactivating vehicles in PCSNP_VEHICLEMASTER: the number, type,
    /// owner (a party), quantity and unit, status, the document dates the expiry reminders read and
    /// the GPS login. LOGIN opens it while PCSNP_DEFAULTFORM names no other vehicle master.
    /// </summary>
    public partial class VEHICLEMASTERONE : Form
    {
        /// <summary>
        /// The command most recently built by any method; VEHICLEPARAMETERS adds to whatever this
        /// holds, so the insert or update must be assigned to it just before that call.
        /// </summary>
        SqlCommand cmd;
        SqlDataAdapter da;
        /// <summary>
        /// Set only by VEHICLEEXIST, which reads HasRows from it before the connection is closed.
        /// </summary>
        SqlDataReader reader;
        /// <summary>
        /// Each set holds one result table, named after its source table so it can be read back by
        /// that name.
        /// </summary>
        DataSet dsVT, dsUOM, dsOWNER, dsVEHINFO;
        /// <summary>
        /// dt holds the rows currently bound to the grid and is replaced by both DGVVEHICLEBIND and
        /// the search; dtOWNERID feeds the owner-id suggestions.
        /// </summary>
        DataTable dt, dtOWNERID;
        /// <summary>
        /// One connection is shared by the whole form; each method opens it only around a single
        /// execute and closes it again in finally.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Used only in the constructor, to supply the connection string for con.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Built in Load; it requires exactly ten digits anchored at both ends, so "9876543210"
        /// matches while "987654321" or "+919876543210" do not.
        /// </summary>
        Regex number;
        /// <summary>
        /// userid, mname, session and organization are set in Load and go into every log entry;
        /// vehicleno holds the number of the row last deactivated from the grid.
        /// </summary>
        string userid = "", mname = "", vehicleno = "", session = "", organization = "";
        /// <summary>
        /// The VEHICLEID of the row last deactivated from the grid.
        /// </summary>
        int id;
        /// <summary>
        /// One tooltip serves every validation message; each KeyPress handler hides it only on its
        /// own control.
        /// </summary>
        ToolTip tooltip = new ToolTip();

        public VEHICLEMASTERONE()
        {
            // Only the helper's connection string is kept; con is created closed and is opened by
            // each method just for its own execute.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void VEHICLEMASTERONE_Load(object sender, EventArgs e)
        {
            try
            {
                // LOGIN opens this form without DATA, so the user, session and firm are read from
                // the owner, which must be the LOGIN form set before Show.
                LOGIN main = (LOGIN)this.Owner;
                session = main.label13.Text;
                userid = main.lbluid.Text;
                // Takes everything after the first "->" in the owner's caption: for "LOGIN->ABC
                // TRADERS" it yields "ABC TRADERS". With no "->", IndexOf gives -1, so
                // Substring(1) drops only the first character.
                organization = main.Text.Substring(main.Text.IndexOf("->") + 2);
                mname = Environment.MachineName;
                this.Text = "VEHICLE MASTER->" + organization;

                number = new Regex(@"^\d{10}$");

                // Each bind has its own try/catch, so a failure in one shows its message and the
                // following binds still run.
                BINDVEHICLETYPE();
                BINDOWNERID();
                BINDUOM();
                DGVVEHICLEBIND();
                txtVEHICLENO.Focus();
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { con.Close(); }
        }

        /// <summary>
        /// The types already given to vehicles, the list CREATEROUTE offers. A new type can still be
        /// typed, and it joins the list once a vehicle is saved with it.
        /// </summary>
        private void BINDVEHICLETYPE()
        {
            try
            {
                cmbVEHICLETYPE.DataSource = null;
                cmbVEHICLETYPE.Text = "";
                string str = "select distinct VEHICLETYPE from PCSNP_VEHICLEMASTER group by VEHICLEID, VEHICLETYPE";
                da = new SqlDataAdapter(str, con);
                dsVT = new DataSet();
                da.Fill(dsVT, "PCSNP_VEHICLEMASTER");
                if (dsVT.Tables["PCSNP_VEHICLEMASTER"].Rows.Count > 0)
                {
                    cmbVEHICLETYPE.DataSource = dsVT.Tables["PCSNP_VEHICLEMASTER"];
                    cmbVEHICLETYPE.DisplayMember = "VEHICLETYPE";
                    // Index -1 leaves the box blank instead of showing the first type.
                    cmbVEHICLETYPE.SelectedIndex = -1;
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Suggests the ids of the active parties (any party but a bank may own a vehicle).
        /// </summary>
        private void BINDOWNERID()
        {
            try
            {
                // Rebuilt on each call; save does not test membership in these suggestions and
                // relies on the owner-name lookup instead.
                AutoCompleteStringCollection acsc = new AutoCompleteStringCollection();
                string strc = "select PartyId from PCSNP_PARTYMASTER where Status=@Status and PartyForm NOT IN ('BankMaster') order by PartyId";
                da = new SqlDataAdapter(strc, con);
                da.SelectCommand.Parameters.AddWithValue("@Status", "Active");
                dtOWNERID = new DataTable();
                da.Fill(dtOWNERID);
                for (int i = 0; i < dtOWNERID.Rows.Count; i++)
                {
                    // Column 0 is PartyId, the only column selected.
                    acsc.Add(dtOWNERID.Rows[i][0].ToString());
                }
                // Suggest shows matching ids in a drop-down without completing the typed text.
                txtVEHICLEOWNERID.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtVEHICLEOWNERID.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtVEHICLEOWNERID.AutoCompleteCustomSource = acsc;
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Lists the active unit codes and selects the first one, so a new vehicle has a unit
        /// whenever at least one active unit exists. With none, the combo stays unbound.
        /// </summary>
        private void BINDUOM()
        {
            try
            {
                cmbVEHICLEUOM.DataSource = null;
                string str = "select UOM_Code from PCSNP_UOM where Status=@Status";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@Status", "Active");
                dsUOM = new DataSet();
                da.Fill(dsUOM, "PCSNP_UOM");
                if (dsUOM.Tables["PCSNP_UOM"].Rows.Count > 0)
                {
                    cmbVEHICLEUOM.DataSource = dsUOM.Tables["PCSNP_UOM"];
                    cmbVEHICLEUOM.DisplayMember = "UOM_Code";
                    cmbVEHICLEUOM.SelectedIndex = 0;
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Reloads every vehicle, InActive ones included, ordered by VEHICLEID. Because DataSource
        /// is cleared first, an empty table leaves the grid with no rows.
        /// </summary>
        private void DGVVEHICLEBIND()
        {
            try
            {
                dgvVEHICLE.DataSource = null;
                string strm = "select VEHICLEID,VEHICLENO,VEHICLETYPE,VEHICLEOWNER,VOCONTACT,VEHICLEQTY,VEHICLEUOM,VEHICLESTATUS from PCSNP_VEHICLEMASTER Order by VEHICLEID";
                da = new SqlDataAdapter(strm, con);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // The column mapping is applied before binding, so AutoGenerateColumns is
                    // already off when the table arrives and no extra columns are generated.
                    DGVVEHICLECOLUMNS();
                    dgvVEHICLE.DataSource = dt;
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Columns are matched by index to the designer order: the hidden VEHICLEID at 0, the
        /// number at 1 (a click loads the vehicle) and the unbound DELETE button at 8.
        /// </summary>
        private void DGVVEHICLECOLUMNS()
        {
            dgvVEHICLE.AutoGenerateColumns = false;
            dgvVEHICLE.Columns[0].Name = "VEHICLEID"; dgvVEHICLE.Columns[0].DataPropertyName = "VEHICLEID";
            dgvVEHICLE.Columns[1].Name = "VEHICLENO"; dgvVEHICLE.Columns[1].DataPropertyName = "VEHICLENO";
            dgvVEHICLE.Columns[2].Name = "VEHICLETYPE"; dgvVEHICLE.Columns[2].DataPropertyName = "VEHICLETYPE";
            dgvVEHICLE.Columns[3].Name = "VEHICLEOWNER"; dgvVEHICLE.Columns[3].DataPropertyName = "VEHICLEOWNER";
            dgvVEHICLE.Columns[4].Name = "VOCONTACT"; dgvVEHICLE.Columns[4].DataPropertyName = "VOCONTACT";
            dgvVEHICLE.Columns[5].Name = "VEHICLEQTY"; dgvVEHICLE.Columns[5].DataPropertyName = "VEHICLEQTY";
            dgvVEHICLE.Columns[6].Name = "VEHICLEUOM"; dgvVEHICLE.Columns[6].DataPropertyName = "VEHICLEUOM";
            dgvVEHICLE.Columns[7].Name = "VEHICLESTATUS"; dgvVEHICLE.Columns[7].DataPropertyName = "VEHICLESTATUS";
        }

        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks run in order; only the first failure shows its tooltip and takes focus.
                if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY"; tooltip.Show("VEHICLE NO. SHOULDN'T EMPTY", txtVEHICLENO); txtVEHICLENO.Focus();
                }
                else if (string.IsNullOrEmpty(cmbVEHICLETYPE.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY"; tooltip.Show("VEHICLE TYPE SHOULDN'T EMPTY", cmbVEHICLETYPE); cmbVEHICLETYPE.Focus();
                }
                else if (string.IsNullOrEmpty(txtVEHICLEOWNERID.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY"; tooltip.Show("VEHICLE OWNER SHOULDN'T EMPTY", txtVEHICLEOWNERID); txtVEHICLEOWNERID.Focus();
                }
                // The owner's name is filled only when the id is an active party.
                else if (string.IsNullOrEmpty(txtVEHICLEOWNER.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "WRONG INPUT"; tooltip.Show("VEHICLE OWNER DOESN'T EXIST", txtVEHICLEOWNERID); txtVEHICLEOWNERID.Focus();
                }
                else if (txtVOCONTACT.Text.Length > 0 && !number.IsMatch(txtVOCONTACT.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "WRONG INPUT"; tooltip.Show("MOBILE NO.(10 DIGIT) SHOULD BE IN CORRECT FORMAT", txtVOCONTACT); txtVOCONTACT.Focus();
                }
                else if (rbtnNEW.Checked && VEHICLEEXIST())
                {
                    // The existence check runs only in New mode. In Modify mode the number is
                    // meant to match an existing row.
                    tooltip.ToolTipTitle = "ALREADY EXIST"; tooltip.Show("VEHICLE NO. ALREADY EXIST", txtVEHICLENO); txtVEHICLENO.Focus();
                }
                else
                {
                    // Modify finds the row by VEHICLENO, so an update never changes the number
                    // itself; it is only the WHERE key.
                    if (rbtnMODIFY.Checked)
                    {
                        string strupd = "update PCSNP_VEHICLEMASTER set VEHICLETYPE=@VEHICLETYPE,VEHICLEOWNERID=@VEHICLEOWNERID,VEHICLEOWNER=@VEHICLEOWNER,VOCONTACT=@VOCONTACT," +
                            "VEHICLEQTY=@VEHICLEQTY,VEHICLEUOM=@VEHICLEUOM,VEHICLESTATUS=@VEHICLESTATUS,CHKVRD=@CHKVRD,VRDATE=@VRDATE,RVALID=@RVALID,CHKIRD=@CHKIRD,INSREGDATE=@INSREGDATE,INSVALID=@INSVALID," +
                            "CHKPRD=@CHKPRD,POLLUTIONREGDATE=@POLLUTIONREGDATE,POLLUTIONVALID=@POLLUTIONVALID,CHKRTRD=@CHKRTRD,ROADTAXREGDATE=@ROADTAXREGDATE,ROADTAXVALID=@ROADTAXVALID," +
                            "CHKFRD=@CHKFRD,FITNESSREGDATE=@FITNESSREGDATE,FITNESSVALID=@FITNESSVALID,CHKPVD=@CHKPVD,PERMITDATE=@PERMITDATE,VEHPERMITTYPE=@VEHPERMITTYPE,VEHPERMITSUBTYPE=@VEHPERMITSUBTYPE," +
                            "GPSNAME=@GPSNAME,GPSID=@GPSID,GPSPWD=@GPSPWD where VEHICLENO=@VEHICLENO";
                        cmd = new SqlCommand(strupd, con);
                        VEHICLEPARAMETERS();
                        // The connection is opened only after all parameters are added and closed
                        // straight after, so the log call and the rebinds below start with it
                        // closed.
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // Logged after the write succeeds; an exception above skips both the log
                        // and the message.
                        CAPTUREOPERATIONALLOG("MODIFY");
                        MessageBox.Show("VEHICLE RECORD UPDATED SUCCESSFULLY");
                    }
                    else
                    {
                        // Inserts every field except VEHICLEID, which is not in the column list.
                        string strins = "insert into PCSNP_VEHICLEMASTER(VEHICLENO,VEHICLETYPE,VEHICLEOWNERID,VEHICLEOWNER,VOCONTACT,VEHICLEQTY,VEHICLEUOM,VEHICLESTATUS," +
                            "CHKVRD,VRDATE,RVALID,CHKIRD,INSREGDATE,INSVALID,CHKPRD,POLLUTIONREGDATE,POLLUTIONVALID,CHKRTRD,ROADTAXREGDATE,ROADTAXVALID," +
                            "CHKFRD,FITNESSREGDATE,FITNESSVALID,CHKPVD,PERMITDATE,VEHPERMITTYPE,VEHPERMITSUBTYPE,GPSNAME,GPSID,GPSPWD)" +
                            "values(@VEHICLENO,@VEHICLETYPE,@VEHICLEOWNERID,@VEHICLEOWNER,@VOCONTACT,@VEHICLEQTY,@VEHICLEUOM,@VEHICLESTATUS," +
                            "@CHKVRD,@VRDATE,@RVALID,@CHKIRD,@INSREGDATE,@INSVALID,@CHKPRD,@POLLUTIONREGDATE,@POLLUTIONVALID,@CHKRTRD,@ROADTAXREGDATE,@ROADTAXVALID," +
                            "@CHKFRD,@FITNESSREGDATE,@FITNESSVALID,@CHKPVD,@PERMITDATE,@VEHPERMITTYPE,@VEHPERMITSUBTYPE,@GPSNAME,@GPSID,@GPSPWD)";
                        cmd = new SqlCommand(strins, con);
                        VEHICLEPARAMETERS();
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        CAPTUREOPERATIONALLOG("ADD");
                        MessageBox.Show("VEHICLE RECORD SAVED SUCCESSFULLY");
                    }
                    // Rebinding comes before GETRESET, because the reset clears the text fields
                    // but never reloads the lists or the grid.
                    BINDVEHICLETYPE();
                    DGVVEHICLEBIND();
                    GETRESET();
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Adds the vehicle's values to cmd, which must already hold the insert or update. Each
        /// document keeps its picker's check box ("True"/"False": the expiry reminders skip a
        /// "False") and its date, sent even when unchecked.
        /// </summary>
        private void VEHICLEPARAMETERS()
        {
            cmd.Parameters.AddWithValue("@VEHICLENO", txtVEHICLENO.Text.Trim());
            cmd.Parameters.AddWithValue("@VEHICLETYPE", cmbVEHICLETYPE.Text.Trim());
            cmd.Parameters.AddWithValue("@VEHICLEOWNERID", txtVEHICLEOWNERID.Text.Trim());
            cmd.Parameters.AddWithValue("@VEHICLEOWNER", txtVEHICLEOWNER.Text.Trim());
            cmd.Parameters.AddWithValue("@VOCONTACT", txtVOCONTACT.Text.Trim());
            // An empty quantity is sent as 0. "12.5" becomes 12.5m, but a lone "." passes the
            // KeyPress filter and makes Convert.ToDecimal throw. The caller's catch then shows the
            // message before the connection is opened, so nothing is written.
            cmd.Parameters.AddWithValue("@VEHICLEQTY", !string.IsNullOrEmpty(txtVEHICLEQTY.Text.Trim()) ? Convert.ToDecimal(txtVEHICLEQTY.Text.Trim()) : (decimal)0.00);
            cmd.Parameters.AddWithValue("@VEHICLEUOM", cmbVEHICLEUOM.Text.Trim());
            cmd.Parameters.AddWithValue("@VEHICLESTATUS", cmbVEHICLESTATUS.Text.Trim());
            // bool.ToString() gives "True" or "False", the exact text GETDOCUMENT compares when
            // the vehicle is loaded again.
            cmd.Parameters.AddWithValue("@CHKVRD", dateVRDATE.Checked.ToString());
            // .Date keeps only the day and drops the picker's time of day.
            cmd.Parameters.AddWithValue("@VRDATE", dateVRDATE.Value.Date);
            cmd.Parameters.AddWithValue("@RVALID", txtRVALID.Text.Trim());
            cmd.Parameters.AddWithValue("@CHKIRD", dateINSREGDATE.Checked.ToString());
            cmd.Parameters.AddWithValue("@INSREGDATE", dateINSREGDATE.Value.Date);
            cmd.Parameters.AddWithValue("@INSVALID", txtINSVALID.Text.Trim());
            cmd.Parameters.AddWithValue("@CHKPRD", datePOLLUTIONREGDATE.Checked.ToString());
            cmd.Parameters.AddWithValue("@POLLUTIONREGDATE", datePOLLUTIONREGDATE.Value.Date);
            cmd.Parameters.AddWithValue("@POLLUTIONVALID", txtPOLLUTIONVALID.Text.Trim());
            cmd.Parameters.AddWithValue("@CHKRTRD", dateROADTAXREGDATE.Checked.ToString());
            cmd.Parameters.AddWithValue("@ROADTAXREGDATE", dateROADTAXREGDATE.Value.Date);
            cmd.Parameters.AddWithValue("@ROADTAXVALID", txtROADTAXVALID.Text.Trim());
            cmd.Parameters.AddWithValue("@CHKFRD", dateFITNESSREGDATE.Checked.ToString());
            cmd.Parameters.AddWithValue("@FITNESSREGDATE", dateFITNESSREGDATE.Value.Date);
            cmd.Parameters.AddWithValue("@FITNESSVALID", txtFITNESSVALID.Text.Trim());
            cmd.Parameters.AddWithValue("@CHKPVD", datePERMITDATE.Checked.ToString());
            cmd.Parameters.AddWithValue("@PERMITDATE", datePERMITDATE.Value.Date);
            cmd.Parameters.AddWithValue("@VEHPERMITTYPE", txtVEHPERMITTYPE.Text.Trim());
            cmd.Parameters.AddWithValue("@VEHPERMITSUBTYPE", txtVEHPERMITSUBTYPE.Text.Trim());
            cmd.Parameters.AddWithValue("@GPSNAME", txtGPSNAME.Text.Trim());
            cmd.Parameters.AddWithValue("@GPSID", txtGPSID.Text.Trim());
            cmd.Parameters.AddWithValue("@GPSPWD", txtGPSPWD.Text.Trim());
        }

        /// <summary>
        /// True when any vehicle, active or not, already has this number.
        /// </summary>
        private bool VEHICLEEXIST()
        {
            try
            {
                // Unlike the adapter-based methods, this opens con itself because ExecuteReader
                // needs an open connection.
                con.Open();
                string strsearch = "select VEHICLENO from PCSNP_VEHICLEMASTER where VEHICLENO=@VEHICLENO";
                cmd = new SqlCommand(strsearch, con);
                cmd.Parameters.AddWithValue("@VEHICLENO", txtVEHICLENO.Text.Trim());
                reader = cmd.ExecuteReader();
                // The result is computed before finally runs, so closing the connection does not
                // affect the returned value. Whether case matters in the match depends on the
                // column's collation.
                return reader != null && reader.HasRows;
            }
            finally { con.Close(); }
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            // OK closes the form; Cancel leaves it open with its fields untouched.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void VEHICLEMASTERONE_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see keys before its controls do. Enter moves focus to the
            // next control.
            if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; this.SelectNextControl(this.ActiveControl, true, true, true, true); }
            // Escape asks before closing, as the Close button does.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dr = (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information));
                if (dr == DialogResult.OK) { this.Close(); }
                if (dr == DialogResult.Cancel) { return; }
            }
            // F5 clears the fields as the Reset button does; F6 jumps to the search box.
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
        /// Unit and status keep their last values; the documents start unchecked.
        /// </summary>
        private void GETRESET()
        {
            // Only the number's tooltip is hidden here; a tooltip on another control stays until a
            // key is pressed in that control.
            tooltip.Hide(txtVEHICLENO);
            // In Modify mode, clearing the number fires txtVEHICLENO_TextChanged, which blanks the
            // fields and queries with an empty number.
            txtVEHICLENO.Text = ""; cmbVEHICLETYPE.Text = "";
            // Clearing the owner id fires its TextChanged lookup once more, which blanks the owner
            // name first.
            txtVEHICLEOWNERID.Text = ""; txtVEHICLEOWNER.Text = ""; txtVOCONTACT.Text = ""; txtVEHICLEQTY.Text = "";
            txtRVALID.Text = ""; txtINSVALID.Text = ""; txtPOLLUTIONVALID.Text = ""; txtROADTAXVALID.Text = ""; txtFITNESSVALID.Text = "";
            txtVEHPERMITTYPE.Text = ""; txtVEHPERMITSUBTYPE.Text = "";
            txtGPSNAME.Text = ""; txtGPSID.Text = ""; txtGPSPWD.Text = "";
            // Unchecking the pickers is what marks each document as absent when the next vehicle
            // is saved.
            dateVRDATE.Checked = false; dateINSREGDATE.Checked = false; datePOLLUTIONREGDATE.Checked = false;
            dateROADTAXREGDATE.Checked = false; dateFITNESSREGDATE.Checked = false; datePERMITDATE.Checked = false;
            txtVEHICLENO.Focus();
        }

        private void dgvVEHICLE_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Binding leaves a cell selected; clearing the selection shows the list with no row
            // highlighted.
            dgvVEHICLE.ClearSelection();
        }

        private void dgvVEHICLE_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks arrive with index -1 and are ignored.
                if (e.RowIndex < 0 || e.ColumnIndex < 0) { return; }

                if (e.ColumnIndex == 1)
                {
                    // Modify mode first, so that setting the number loads the vehicle.
                    rbtnMODIFY.Checked = true;
                    // Clearing first forces a TextChanged even when the clicked number already
                    // fills the box, so the row is always reloaded.
                    txtVEHICLENO.Text = ""; txtVEHICLENO.Text = dgvVEHICLE.Rows[e.RowIndex].Cells[1].FormattedValue.ToString();
                }
                // Column 8 is the DELETE button: the vehicle is set InActive by VEHICLEID, so the
                // pick lists and existence checks no longer offer it; its documents keep it.
                if (e.ColumnIndex == 8)
                {
                    // The id comes from the hidden column 0, so the update hits exactly the
                    // clicked row even if two rows shared a number.
                    id = Convert.ToInt32(dgvVEHICLE.Rows[e.RowIndex].Cells[0].FormattedValue);
                    vehicleno = dgvVEHICLE.Rows[e.RowIndex].Cells[1].FormattedValue.ToString();
                    string strdel = "update PCSNP_VEHICLEMASTER set VEHICLESTATUS='InActive' where VEHICLEID = @VEHICLEID";
                    cmd = new SqlCommand(strdel, con);
                    cmd.Parameters.AddWithValue("@VEHICLEID", id);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    CAPTUREOPERATIONALLOGTWO("MODIFY");
                    // Rebinding shows the new InActive status; the row stays in the list.
                    DGVVEHICLEBIND();
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void txtSEARCH_Enter(object sender, EventArgs e)
        {
            // Empties the placeholder text as soon as the box gets focus.
            txtSEARCH.Clear();
        }

        private void txtSEARCH_Leave(object sender, EventArgs e)
        {
            // The full list is restored while the box is empty, and the placeholder is put back
            // afterwards.
            txtSEARCH.Text = ""; DGVVEHICLEBIND(); txtSEARCH.Text = "TYPE HERE TO SEARCH....";
        }

        private void txtSEARCH_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Runs on every key release. The term is searched anywhere in number, type or
                // owner name, so "12" matches both "MH12AB" and "KA01 1234"; an empty term matches
                // every row through the @SearchTerm = '' branch.
                string strs = "select VEHICLEID,VEHICLENO,VEHICLETYPE,VEHICLEOWNER,VOCONTACT,VEHICLEQTY,VEHICLEUOM,VEHICLESTATUS from PCSNP_VEHICLEMASTER where (VEHICLENO like '%' + @SearchTerm + '%' or VEHICLETYPE like '%' + @SearchTerm + '%' or VEHICLEOWNER like '%' + @SearchTerm + '%' or @SearchTerm = '') Order by VEHICLEID";
                da = new SqlDataAdapter(strs, con);
                da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtSEARCH.Text.Trim());
                dt = new DataTable();
                da.Fill(dt);
                // When nothing matches, the grid keeps the rows it showed before.
                if (dt.Rows.Count > 0)
                {
                    DGVVEHICLECOLUMNS();
                    dgvVEHICLE.DataSource = dt;
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// In Modify mode the number is the key: any change blanks the fields and reloads them from
        /// the vehicle with that number. In New mode the typed fields stay.
        /// </summary>
        private void txtVEHICLENO_TextChanged(object sender, EventArgs e)
        {
            // In New mode the method returns at once, so typing a number never triggers a lookup
            // or clears fields.
            if (!rbtnMODIFY.Checked) { return; }
            try
            {
                // Unit, status and the document pickers are not cleared here, so they keep their
                // previous values when no row matches.
                cmbVEHICLETYPE.Text = "";
                txtVEHICLEOWNERID.Text = ""; txtVEHICLEOWNER.Text = ""; txtVOCONTACT.Text = ""; txtVEHICLEQTY.Text = "";
                txtRVALID.Text = ""; txtINSVALID.Text = ""; txtPOLLUTIONVALID.Text = ""; txtROADTAXVALID.Text = ""; txtFITNESSVALID.Text = "";
                txtVEHPERMITTYPE.Text = ""; txtVEHPERMITSUBTYPE.Text = "";
                txtGPSNAME.Text = ""; txtGPSID.Text = ""; txtGPSPWD.Text = "";

                string strm = "select VEHICLETYPE,VEHICLEOWNERID,VEHICLEOWNER,VOCONTACT,VEHICLEQTY,VEHICLEUOM,VEHICLESTATUS,CHKVRD,VRDATE,RVALID,CHKIRD,INSREGDATE,INSVALID," +
                    "CHKPRD,POLLUTIONREGDATE,POLLUTIONVALID,CHKRTRD,ROADTAXREGDATE,ROADTAXVALID,CHKFRD,FITNESSREGDATE,FITNESSVALID,CHKPVD,PERMITDATE,VEHPERMITTYPE,VEHPERMITSUBTYPE," +
                    "GPSNAME,GPSID,GPSPWD from PCSNP_VEHICLEMASTER where VEHICLENO=@VEHICLENO";
                da = new SqlDataAdapter(strm, con);
                da.SelectCommand.Parameters.AddWithValue("@VEHICLENO", txtVEHICLENO.Text.Trim());
                dsVEHINFO = new DataSet();
                da.Fill(dsVEHINFO, "PCSNP_VEHICLEMASTER");
                // No match leaves the fields blank, which is the state after each keystroke until
                // the full number is typed: "MH1" finds nothing, and "MH12AB1234" loads its row.
                if (dsVEHINFO.Tables["PCSNP_VEHICLEMASTER"].Rows.Count > 0)
                {
                    DataRow dr = dsVEHINFO.Tables["PCSNP_VEHICLEMASTER"].Rows[0];
                    cmbVEHICLETYPE.Text = dr["VEHICLETYPE"].ToString();
                    // The owner id fills the owner's name and contact; the stored contact is put
                    // back after it.
                    txtVEHICLEOWNERID.Text = dr["VEHICLEOWNERID"].ToString();
                    txtVOCONTACT.Text = dr["VOCONTACT"].ToString();
                    // Quantity is shown as stored; the decimal's text goes into the box unchanged.
                    txtVEHICLEQTY.Text = dr["VEHICLEQTY"].ToString();
                    cmbVEHICLEUOM.Text = dr["VEHICLEUOM"].ToString();
                    cmbVEHICLESTATUS.Text = dr["VEHICLESTATUS"].ToString();
                    // Each document sets its picker through GETDOCUMENT, then its validity text is
                    // filled directly.
                    GETDOCUMENT(dateVRDATE, dr["CHKVRD"], dr["VRDATE"]); txtRVALID.Text = dr["RVALID"].ToString();
                    GETDOCUMENT(dateINSREGDATE, dr["CHKIRD"], dr["INSREGDATE"]); txtINSVALID.Text = dr["INSVALID"].ToString();
                    GETDOCUMENT(datePOLLUTIONREGDATE, dr["CHKPRD"], dr["POLLUTIONREGDATE"]); txtPOLLUTIONVALID.Text = dr["POLLUTIONVALID"].ToString();
                    GETDOCUMENT(dateROADTAXREGDATE, dr["CHKRTRD"], dr["ROADTAXREGDATE"]); txtROADTAXVALID.Text = dr["ROADTAXVALID"].ToString();
                    GETDOCUMENT(dateFITNESSREGDATE, dr["CHKFRD"], dr["FITNESSREGDATE"]); txtFITNESSVALID.Text = dr["FITNESSVALID"].ToString();
                    GETDOCUMENT(datePERMITDATE, dr["CHKPVD"], dr["PERMITDATE"]);
                    txtVEHPERMITTYPE.Text = dr["VEHPERMITTYPE"].ToString();
                    txtVEHPERMITSUBTYPE.Text = dr["VEHPERMITSUBTYPE"].ToString();
                    txtGPSNAME.Text = dr["GPSNAME"].ToString();
                    txtGPSID.Text = dr["GPSID"].ToString();
                    txtGPSPWD.Text = dr["GPSPWD"].ToString();
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// A document with no stored date keeps the picker's date, unchecked.
        /// </summary>
        private void GETDOCUMENT(DateTimePicker date, object check, object value)
        {
            // The date is assigned only when one is stored; otherwise the picker keeps whatever
            // date it showed before.
            if (value != DBNull.Value) { date.Value = Convert.ToDateTime(value); }
            // Ticked only when a date exists and the flag is exactly "True". For example, "True"
            // with a date ticks the box, while "False" or "true" leaves it unticked although the
            // date is still shown.
            date.Checked = value != DBNull.Value && check.ToString().Equals("True");
        }

        /// <summary>
        /// The owner is an active party other than a bank; its name and mobile number are filled
        /// from the party master, and left empty for an unknown id.
        /// </summary>
        private void txtVEHICLEOWNERID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The name is cleared on every change, so a partly typed id leaves it empty, and
                // save then refuses with "DOESN'T EXIST".
                txtVEHICLEOWNER.Text = "";
                string strm = "select PartyName,MobileNo from PCSNP_PARTYMASTER where PartyId=@PartyId and Status=@Status and PartyForm NOT IN ('BankMaster')";
                da = new SqlDataAdapter(strm, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", txtVEHICLEOWNERID.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Status", "Active");
                dsOWNER = new DataSet();
                da.Fill(dsOWNER, "PCSNP_PARTYMASTER");
                // Runs on every keystroke; the name appears only once the text equals a full
                // active, non-bank party id.
                if (dsOWNER.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    txtVEHICLEOWNER.Text = dsOWNER.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                    // Overwrites any contact typed earlier. When a vehicle is loaded, the stored
                    // contact is written back afterwards.
                    txtVOCONTACT.Text = dsOWNER.Tables["PCSNP_PARTYMASTER"].Rows[0]["MobileNo"].ToString();
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            // Switching to New clears every field. Since Modify is no longer checked, clearing the
            // number here does not start a lookup.
            if (rbtnNEW.Checked)
            {
                GETRESET();
            }
        }

        /// <summary>
        /// Switching to Modify empties the number, which blanks the form until a number is typed or
        /// a row of the list is clicked.
        /// </summary>
        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                txtVEHICLENO.Text = "";
                txtVEHICLENO.Focus();
            }
        }

        private void txtVEHICLENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing in the number box hides the tooltip that points at it.
            tooltip.Hide(txtVEHICLENO);
        }

        private void txtVEHICLEOWNERID_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtVEHICLEOWNERID);
        }

        private void cmbVEHICLETYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(cmbVEHICLETYPE);
        }

        private void txtVOCONTACT_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtVOCONTACT);
            // Only digits and control keys such as Backspace are accepted; text pasted in skips
            // this filter and is caught by the ten-digit check on save.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// A second '.' is refused by checking the current text, so "12.5" cannot become "12.5.";
        /// letters and other symbols are always refused.
        /// </summary>
        private void txtVEHICLEQTY_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, control keys and one decimal point.
            if (e.KeyChar == '.') { if (txtVEHICLEQTY.Text.Trim().Contains(".")) { e.Handled = true; return; } }
            else if (!(char.IsDigit((e.KeyChar)) || char.IsControl(e.KeyChar)) && e.KeyChar != '.') { e.Handled = true; }
        }

        /// <summary>
        /// The unit and status come only from their lists.
        /// </summary>
        private void cmbVEHICLEUOM_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallowing every character stops typing in the box; the arrow keys and the mouse
            // still change the selection, since they raise KeyDown, not KeyPress.
            e.Handled = true;
        }

        private void cmbVEHICLESTATUS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbVEHICLESTATUS_KeyDown(object sender, KeyEventArgs e)
        {
            // Back and Delete are also blocked in KeyDown so the status text cannot be erased.
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete) { e.Handled = true; }
        }

        /// <summary>
        /// Writes a log entry with the form name, the operation and the number in the text box,
        /// along with the user, machine, firm and session read at load.
        /// </summary>
        private void CAPTUREOPERATIONALLOG(string operationaltype)
        {
            // Runs before GETRESET clears the number it records.
            OperationalLog.SaveOperationalLog("VEHICLE MASTER", operationaltype, "", txtVEHICLENO.Text.Trim().ToString(), "", userid, mname, "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "", "", organization, organization, session);
        }

        /// <summary>
        /// Writes the same log entry as CAPTUREOPERATIONALLOG, but takes the number from vehicleno
        /// instead of the text box.
        /// </summary>
        private void CAPTUREOPERATIONALLOGTWO(string operationaltype)
        {
            // Records the number of the grid row being deactivated.
            OperationalLog.SaveOperationalLog("VEHICLE MASTER", operationaltype, "", vehicleno, "", userid, mname, "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "", "", organization, organization, session);
        }
    }
}
