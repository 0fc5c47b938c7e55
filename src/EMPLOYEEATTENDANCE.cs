/*
 * Runs a Windows Forms screen that records one day's attendance for employees and saves it to SQL
 * Server. Picking ADD or MODIFY in the combo box and pressing ADD builds the grid columns and
 * fills the rows. ADD lists active employees, with each row ticked absent. MODIFY reloads the rows
 * already saved for the picked date, with their stored flags. The bulk check boxes and per-cell
 * clicks keep at most one status per row, and SAVE writes each row as "Y"/"N" flags by inserting
 * for a new date or updating an existing one. Every handler shares one SqlConnection, opening it
 * for each statement and closing it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Net.Mail;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using System.Management;


namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Grid column indexes are fixed once ADD has run: 0 to 3 are the PRESENT, ABSENT, LEAVE and
    /// HOLIDAY check boxes, 4 is the employee id and 5 is the name. Every loop and query parameter
    /// in this class reads cells by these numbers.
    /// </summary>
    public class EMPLOYEEATTENDANCE : Form
    {
        // ============================
        // DLAC & CONNECTION
        // ============================
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Must build its connection before the constructor copies SqlCon.ConnectionString into
        /// con.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Filled in the Load handler. It stays empty when that query finds no row or throws,
        /// because the exception is discarded there.
        /// </summary>
        string sphno = "";

        // ============================
        // SQL COMPONENTS
        // ============================
        SqlDataAdapter da;
        /// <summary>
        /// Replaced with a new command for each statement, so it holds whichever statement ran
        /// last.
        /// </summary>
        SqlCommand cmd;
        DataSet ds;
        DataTable dt;

        // SQL READER
        SqlDataReader readEmpAtt;

        // ============================
        // ATTENDANCE STATUS STORAGE
        // ============================
        string p; // Present
        /// <summary>
        /// These four flags hold "Y" or "N". Both the load and save loops overwrite them for each
        /// grid row, so after a loop they keep the last row's values.
        /// </summary>
        string a; // Absent
        string l; // Leave
        string h; // Holiday

        // ============================
        // TIME
        // ============================
        string modtime;
        /// <summary>
        /// Both time strings are taken at the same moment in the "HH:mm" form. Time goes to inserts
        /// and modtime to the Mod_Time column on updates.
        /// </summary>
        string time;

        // ============================
        // MESSAGE (ABSENT LIST)
        // ============================
        string smsg;

        // ============================
        // GRID COLUMNS
        // ============================
        private DataGridViewCheckBoxColumn PRESENT;
        /// <summary>
        /// Each press of ADD creates new column objects. The combo's selection handler removes them
        /// through these references, so they must point at the columns actually in the grid.
        /// </summary>
        private DataGridViewCheckBoxColumn ABSENT;
        private DataGridViewCheckBoxColumn LEAVE;
        private DataGridViewCheckBoxColumn HOLIDAY;
        private DataGridViewTextBoxColumn EMPLOYEEID;
        private DataGridViewTextBoxColumn EMPLOYEENAME;

        // ============================
        // CONTROLS
        // ============================
        private IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private DateTimePicker dateATT;
        private Label label1;
        private Button btnADD;
        /// <summary>
        /// AllowUserToAddRows is false, so Rows.Count equals the number of bound rows and every
        /// loop over it touches only real employees.
        /// </summary>
        private DataGridView dgvAttendance;
        private Button btnClose;
        private Button btnOK;
        private Button btnReset;
        private Label label2;
        /// <summary>
        /// Holds "ADD" or "MODIFY". The key handlers block typing, so the text changes only by
        /// choosing from the list.
        /// </summary>
        private ComboBox cmbATYPE;
        private CheckBox chkPRESENT;
        private CheckBox chkUNPRESENT;
        private CheckBox chkUNABSENT;
        private CheckBox chkABSENT;
        private CheckBox chkUNLEAVE;
        private CheckBox chkLEAVE;
        private CheckBox chkUNHOLIDAY;
        private CheckBox chkHOLIDAY;

        /// <summary>
        /// CreateConnection must run first so that dlac.SqlCon exists when its connection string is
        /// read. con is a separate connection object that the handlers open and close themselves.
        /// </summary>
        public EMPLOYEEATTENDANCE()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        //=========================================================================================================================
        private void EMPLOYEEPRESENT_Load(object sender, EventArgs e)
        {
            // Runs once when the form loads. Any failure is swallowed and the form opens anyway
            // with sphno empty.
            try
            {
                string sqlStrnumber;
                sqlStrnumber = "select Phone_No from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(sqlStrnumber, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                // Only the first matching row is read, even if several organisation rows have
                // User_Level 'T'.
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    sphno = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Office_PhoneNo"].ToString();
                }
            }
            catch (SqlException se)
            {
                // The exception text is built and discarded, so nothing is shown to the user.
                se.ToString();
            }
            catch (Exception ee)
            {
                ee.ToString();
            }
            finally
            {
                // Fill opens and closes the connection itself, but closing here leaves con closed
                // on every path.
                con.Close();
            }
        }
        //=========================================================================================================================


        //=========================================================================================================================
        private void btnADD_Click(object sender, EventArgs e)
        {
            try
            {
                // The button stays disabled until the combo's selection changes, which removes
                // these columns. Without that, a second press would insert a duplicate set of
                // columns.
                btnADD.Enabled = false;
                EMPLOYEEID = new DataGridViewTextBoxColumn();
                EMPLOYEENAME = new DataGridViewTextBoxColumn();
                PRESENT = new DataGridViewCheckBoxColumn();
                ABSENT = new DataGridViewCheckBoxColumn();
                LEAVE = new DataGridViewCheckBoxColumn();
                HOLIDAY = new DataGridViewCheckBoxColumn();

                // The four check boxes go in ahead of the id and name, so the grid reads PRESENT,
                // ABSENT, LEAVE, HOLIDAY at 0 to 3 and the id and name at 4 and 5, the indexes the
                // rest of this form reads. EMPLOYEEID is hidden but still carries the bound id.
                dgvAttendance.Columns.Insert(0, EMPLOYEEID);
                EMPLOYEEID.HeaderText = "EMPLOYEE ID";
                EMPLOYEEID.Width = 120;
                EMPLOYEEID.Visible = false;

                dgvAttendance.Columns.Insert(1, EMPLOYEENAME);
                EMPLOYEENAME.HeaderText = "EMPLOYEE NAME";
                EMPLOYEENAME.Width = 230;

                dgvAttendance.Columns.Insert(0, PRESENT);
                PRESENT.HeaderText = "PRESENT";
                PRESENT.Width = 60;

                dgvAttendance.Columns.Insert(1, ABSENT);
                ABSENT.HeaderText = "ABSENT";
                ABSENT.Width = 60;

                dgvAttendance.Columns.Insert(2, LEAVE);
                LEAVE.HeaderText = "LEAVE";
                LEAVE.Width = 60;

                dgvAttendance.Columns.Insert(3, HOLIDAY);
                HOLIDAY.HeaderText = "HOLIDAY";
                HOLIDAY.Width = 60;
                
                // The comparison is exact after trimming, so only the texts "ADD" and "MODIFY"
                // load any rows.
                if (cmbATYPE.Text.Trim().Equals("ADD"))
                {
                    string sqlStrAdd;
                    sqlStrAdd = "select PartyId as Entity_Id,PartyName as Entity_Name from PCSNP_PARTYMASTER where PartyForm IN ('EmployeeMaster') and Status=@Status";
                    da = new SqlDataAdapter(sqlStrAdd, con);
                    // Only PartyMaster rows with Status "Active" whose PartyForm is EmployeeMaster
                    // are listed.
                    da.SelectCommand.Parameters.AddWithValue("@Status", "Active");
                    ds = new DataSet();
                    da.Fill(ds);
                    // With no active employees, the grid stays unbound and the loop below runs
                    // zero times.
                    if (ds.Tables[0].Rows.Count > 0)

                    {
                        // DataPropertyName binds columns 4 and 5 to the names Entity_Id and
                        // Entity_Name, so both the ADD and MODIFY queries must return columns
                        // under exactly these names.
                        dgvAttendance.Columns[4].DataPropertyName = "Entity_Id";
                        dgvAttendance.Columns[5].DataPropertyName = "Entity_Name";
                        dgvAttendance.DataSource = ds.Tables[0];
                        dgvAttendance.ClearSelection();
                    }
                    // Every row starts ticked as ABSENT, column 1. The user then ticks PRESENT,
                    // LEAVE or HOLIDAY, and the click handler clears the absent tick.
                    for (int i = 0; i < dgvAttendance.Rows.Count; i++)
                    {
                        DataGridViewCheckBoxCell dgvAC = dgvAttendance.Rows[i].Cells[1] as DataGridViewCheckBoxCell;
                        dgvAC.Value = true;
                    }
                }
                if (cmbATYPE.Text.Trim().Equals("MODIFY"))
                {
                    string sqlStrMod;
                    // Style 103 makes SQL Server read the string as day/month/year. That matches
                    // the picker's "dd/MM/yyyy" CustomFormat, which is why dateATT.Text can be
                    // passed here.
                    sqlStrMod = "select Entity_Id,Entity_Name from PCSNP_EMPLOYEEATTENDANCE where Date=Convert(DateTime,@Date,103)";
                    da = new SqlDataAdapter(sqlStrMod, con);
                    da.SelectCommand.Parameters.AddWithValue("@Date", dateATT.Text);
                    ds = new DataSet();
                    dt = new DataTable();
                    // The same query fills both ds and dt. ds is used only for the row count, and
                    // dt becomes the grid's data source.
                    da.Fill(ds);
                    da.Fill(dt);
                    if (ds.Tables[0].Rows.Count > 0)

                    {
                        dgvAttendance.Columns[4].DataPropertyName = "Entity_Id";
                        dgvAttendance.Columns[5].DataPropertyName = "Entity_Name";
                        dgvAttendance.DataSource = dt;
                        dgvAttendance.ClearSelection();
                    }
                    // Each bound row runs one more query to fetch its four stored flags, so a day
                    // with N employees costs N extra round trips.
                    for (int i = 0; i < dgvAttendance.Rows.Count; i++)
                    {
                        string sqlStrMod1;
                        sqlStrMod1 = "select Present,Absent,Leave,Holiday from PCSNP_EMPLOYEEATTENDANCE where Entity_Id=@Entity_Id and Date=Convert(DateTime,@Date,103)";
                        da = new SqlDataAdapter(sqlStrMod1, con);
                        // The id is read back from column 4, which is the hidden column bound to
                        // Entity_Id.
                        da.SelectCommand.Parameters.AddWithValue("@Entity_Id", Convert.ToString(dgvAttendance.Rows[i].Cells[4].Value));
                        da.SelectCommand.Parameters.AddWithValue("@Date", dateATT.Text);
                        ds = new DataSet();
                        da.Fill(ds);
                        // If no row matches, that grid row's check boxes keep whatever values they
                        // already had.
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            p = ds.Tables[0].Rows[0]["Present"].ToString();
                            a = ds.Tables[0].Rows[0]["Absent"].ToString();
                            l = ds.Tables[0].Rows[0]["Leave"].ToString();
                            h = ds.Tables[0].Rows[0]["Holiday"].ToString();
                            // Only the exact text "Y" ticks a box. Any other stored value,
                            // including a null read as "", leaves it unticked.
                            if (p == "Y")
                            {
                                dgvAttendance.Rows[i].Cells[0].Value = true;
                            }
                            else
                            {
                                dgvAttendance.Rows[i].Cells[0].Value = false;
                            }
                            if (a == "Y")
                            {
                                dgvAttendance.Rows[i].Cells[1].Value = true;
                            }
                            else
                            {
                                dgvAttendance.Rows[i].Cells[1].Value = false;
                            }
                            if (l == "Y")
                            {
                                dgvAttendance.Rows[i].Cells[2].Value = true;
                            }
                            else
                            {
                                dgvAttendance.Rows[i].Cells[2].Value = false;
                            }

                            if (h == "Y")
                            {
                                dgvAttendance.Rows[i].Cells[3].Value = true;
                            }
                            else
                            {
                                dgvAttendance.Rows[i].Cells[3].Value = false;
                            }
                        }
                    }
                }
            }
            catch (SqlException se)
            {
                // SQL errors and all other errors are shown with different captions, and the
                // finally block closes the connection either way.
                MessageBox.Show(se.Message, "ERROR 192", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, "ERROR 196", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        //=========================================================================================================================

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Both strings hold the same minute. Only one of them is written, depending on the
                // branch.
                time = DateTime.Now.ToString("HH:mm");
                modtime = DateTime.Now.ToString("HH:mm");
                // Any text other than "ADD", including "MODIFY", takes the update branch below.
                if (cmbATYPE.Text.Trim().Equals("ADD"))
                {
                    con.Open();
                    string sqlStrAddselect;
                    // Checks whether any attendance row exists for the picked date. The value is
                    // passed as a DateTime, so no format conversion applies.
                    sqlStrAddselect = "select Date from PCSNP_EMPLOYEEATTENDANCE where Date=@Date";
                    cmd = new SqlCommand(sqlStrAddselect, con);
                    // The picker's date is used.
                    cmd.Parameters.AddWithValue("@Date", dateATT.Value.Date);
                    readEmpAtt = cmd.ExecuteReader();
                    // HasRows is read before the connection closes, because the reader cannot be
                    // used afterwards.
                    bool alreadySaved = readEmpAtt != null && readEmpAtt.HasRows;
                    con.Close();
                    // One saved row for the date blocks the whole insert. A day is added once and
                    // afterwards only modified.
                    if (alreadySaved)
                    {
                        MessageBox.Show("Attendance Saved Successfully.. You Can Only Modify");
                    }
                    else
                    {
                        // Each grid row becomes one insert, so the saved rows match the grid rows
                        // at the moment of saving.
                        for (int i = 0; i < dgvAttendance.Rows.Count; i++)
                        {
                            // Convert.ToBoolean returns false for a null cell, so an untouched box
                            // is saved as "N".
                            if (Convert.ToBoolean(dgvAttendance.Rows[i].Cells[0].Value))
                            {
                                p = "Y";
                            }
                            else
                            {
                                p = "N";
                            }
                            if (Convert.ToBoolean(dgvAttendance.Rows[i].Cells[1].Value))
                            {
                                a = "Y";
                            }
                            else
                            {
                                a = "N";
                            }
                            if (Convert.ToBoolean(dgvAttendance.Rows[i].Cells[2].Value))
                            {
                                l = "Y";
                            }
                            else
                            {
                                l = "N";
                            }
                            if (Convert.ToBoolean(dgvAttendance.Rows[i].Cells[3].Value))
                            {
                                h = "Y";
                            }
                            else
                            {
                                h = "N";
                            }
                            string sqlStrAdd = "insert into PCSNP_EMPLOYEEATTENDANCE(Entity_Id,Entity_Name,Present,Absent,Leave,Holiday,Date,Time)values(@Entity_Id,@Entity_Name,@Present,@Absent,@Leave,@Holiday,@Date,@Time)";
                            cmd = new SqlCommand(sqlStrAdd, con);
                            // Id and name come from columns 4 and 5 as bound values. The date is
                            // stored without its time part.
                            cmd.Parameters.AddWithValue("@Entity_Id", dgvAttendance.Rows[i].Cells[4].Value);
                            cmd.Parameters.AddWithValue("@Entity_Name", dgvAttendance.Rows[i].Cells[5].Value);
                            cmd.Parameters.AddWithValue("@Present", p);
                            cmd.Parameters.AddWithValue("@Absent", a);
                            cmd.Parameters.AddWithValue("@Leave", l);
                            cmd.Parameters.AddWithValue("@Holiday", h);
                            cmd.Parameters.AddWithValue("@Date", dateATT.Value.Date);
                            cmd.Parameters.AddWithValue("@Time", time);
                            // The connection is opened and closed around each insert. A failure
                            // part way through leaves the earlier rows saved and skips the summary
                            // below.
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        // smsg is rebuilt from the database, not from the grid. For example, rows
                        // saved as present, leave and nothing ticked give smsg equal to the second
                        // and third names, each followed by "\n".
                        smsg = "";
                        string sqlStrAddSelectSMS;
                        // Present='N' matches every row that was not ticked present, so absent,
                        // leave, holiday and empty rows all appear in the list.
                        sqlStrAddSelectSMS = "select Entity_Name from PCSNP_EMPLOYEEATTENDANCE where Date=Convert(DateTime,@Date,103) and Present='N'";
                        da = new SqlDataAdapter(sqlStrAddSelectSMS, con);
                        da.SelectCommand.Parameters.AddWithValue("@Date", dateATT.Text);
                        dt = new DataTable();
                        da.Fill(dt);
                        foreach (DataRow dr in dt.AsEnumerable())
                        {
                            smsg = smsg + dr["Entity_Name"].ToString() + "\n";
                        }
                        MessageBox.Show("Employee Attendance Saved Successfully");
                    }
                }
                else
                {
                    // This is the same date check as the insert branch, but here a missing date is
                    // the error case.
                    con.Open();
                    string sqlStrModselect;
                    sqlStrModselect = "select Date from PCSNP_EMPLOYEEATTENDANCE where Date=@Date";
                    cmd = new SqlCommand(sqlStrModselect, con);
                    cmd.Parameters.AddWithValue("@Date", dateATT.Value.Date);
                    readEmpAtt = cmd.ExecuteReader();
                    bool alreadySaved = readEmpAtt != null && readEmpAtt.HasRows;
                    con.Close();
                    if (alreadySaved)
                    {
                        // Each grid row updates the stored row with the same id and date. A grid
                        // row with no stored row changes nothing.
                        for (int i = 0; i < dgvAttendance.Rows.Count; i++)
                        {
                            if (Convert.ToBoolean(dgvAttendance.Rows[i].Cells[0].Value))
                            {
                                p = "Y";
                            }
                            else
                            {
                                p = "N";
                            }
                            if (Convert.ToBoolean(dgvAttendance.Rows[i].Cells[1].Value))
                            {
                                a = "Y";
                            }
                            else
                            {
                                a = "N";
                            }
                            if (Convert.ToBoolean(dgvAttendance.Rows[i].Cells[2].Value))
                            {
                                l = "Y";
                            }
                            else
                            {
                                l = "N";
                            }
                            if (Convert.ToBoolean(dgvAttendance.Rows[i].Cells[3].Value))
                            {
                                h = "Y";
                            }
                            else
                            {
                                h = "N";
                            }
                            // The row is matched on Entity_Id and the exact date. Entity_Name and
                            // Time are left unchanged, and Mod_Time records this save.
                            string sqlStrMod = "update PCSNP_EMPLOYEEATTENDANCE set Present=@Present,Absent=@Absent,Leave=@Leave,Holiday=@Holiday,Mod_Time=@Mod_Time where Entity_Id=@Entity_Id  and Date=@Date ";
                            cmd = new SqlCommand(sqlStrMod, con);
                            cmd.Parameters.AddWithValue("@Entity_Id", dgvAttendance.Rows[i].Cells[4].Value);
                            cmd.Parameters.AddWithValue("@Entity_Name", dgvAttendance.Rows[i].Cells[5].Value);
                            cmd.Parameters.AddWithValue("@Present", p);
                            cmd.Parameters.AddWithValue("@Absent", a);
                            cmd.Parameters.AddWithValue("@Leave", l);
                            cmd.Parameters.AddWithValue("@Holiday", h);
                            cmd.Parameters.AddWithValue("@Date", dateATT.Value.Date);
                            cmd.Parameters.AddWithValue("@Mod_Time", modtime);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        // The absent-list rebuild works the same way as in the insert branch, so
                        // it reflects the updated flags.
                        smsg = "";
                        string sqlStrModSMS;
                        sqlStrModSMS = "select Entity_Name from PCSNP_EMPLOYEEATTENDANCE where Date=Convert(DateTime,@Date,103) and Present='N'";
                        da = new SqlDataAdapter(sqlStrModSMS, con);
                        da.SelectCommand.Parameters.AddWithValue("@Date", dateATT.Text);
                        dt = new DataTable();
                        da.Fill(dt);
                        foreach (DataRow dr in dt.AsEnumerable())
                        {
                            smsg = smsg + dr["Entity_Name"].ToString() + "\n";
                        }
                        MessageBox.Show("Attendance Modify Successfully");
                    }
                    else
                    {
                        // Reached when no row exists for the picked date. No update is attempted.
                        MessageBox.Show("First Add Attendance then Modify");
                    }
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message, "ERROR 192", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, "ERROR 196", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Each bulk check box works the same way. When it becomes checked, it clears the other
        /// seven and sets one status on every row.
        /// </summary>
        private void chkPRESENT_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPRESENT.Checked)
            {
                // Setting the other boxes to false raises their CheckedChanged handlers. Those
                // return at once because each acts only when it becomes checked, so the handlers
                // do not recurse.
                chkUNPRESENT.Checked = false;
                chkABSENT.Checked = false;
                chkUNABSENT.Checked = false;
                chkLEAVE.Checked = false;
                chkUNLEAVE.Checked = false;
                chkHOLIDAY.Checked = false;
                chkUNHOLIDAY.Checked = false;
                // Exactly one of the four cells is true in every row afterwards. With no rows
                // loaded, only the check boxes change.
                for (int i = 0; i < dgvAttendance.Rows.Count; i++)
                {
                    dgvAttendance.Rows[i].Cells[0].Value = true;
                    dgvAttendance.Rows[i].Cells[1].Value = false;
                    dgvAttendance.Rows[i].Cells[2].Value = false;
                    dgvAttendance.Rows[i].Cells[3].Value = false;

                }
            }
        }
        /// <summary>
        /// The UN- boxes clear all four status cells in every row, leaving each row with no status.
        /// Saving then writes "N" for all four flags.
        /// </summary>
        private void chkUNPRESENT_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUNPRESENT.Checked)
            {
                chkPRESENT.Checked = false;
                chkABSENT.Checked = false;
                chkUNABSENT.Checked = false;
                chkLEAVE.Checked = false;
                chkUNLEAVE.Checked = false;
                chkHOLIDAY.Checked = false;
                chkUNHOLIDAY.Checked = false;
                for (int i = 0; i < dgvAttendance.Rows.Count; i++)
                {
                    dgvAttendance.Rows[i].Cells[0].Value = false;
                    dgvAttendance.Rows[i].Cells[1].Value = false;
                    dgvAttendance.Rows[i].Cells[2].Value = false;
                    dgvAttendance.Rows[i].Cells[3].Value = false;
                }
            }
        }

        /// <summary>
        /// Marks every row absent only.
        /// </summary>
        private void chkABSENT_CheckedChanged(object sender, EventArgs e)
        {
            if (chkABSENT.Checked)
            {
                chkPRESENT.Checked = false;
                chkUNPRESENT.Checked = false;
                chkUNABSENT.Checked = false;
                chkLEAVE.Checked = false;
                chkUNLEAVE.Checked = false;
                chkHOLIDAY.Checked = false;
                chkUNHOLIDAY.Checked = false;
                for (int i = 0; i < dgvAttendance.Rows.Count; i++)
                {
                    dgvAttendance.Rows[i].Cells[0].Value = false;
                    dgvAttendance.Rows[i].Cells[1].Value = true;
                    dgvAttendance.Rows[i].Cells[2].Value = false;
                    dgvAttendance.Rows[i].Cells[3].Value = false;

                }
            }
        }

        /// <summary>
        /// Clears all four statuses on every row, the same as the other UN- boxes.
        /// </summary>
        private void chkUNABSENT_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUNABSENT.Checked)
            {
                chkPRESENT.Checked = false;
                chkUNPRESENT.Checked = false;
                chkABSENT.Checked = false;
                chkLEAVE.Checked = false;
                chkUNLEAVE.Checked = false;
                chkHOLIDAY.Checked = false;
                chkUNHOLIDAY.Checked = false;
                for (int i = 0; i < dgvAttendance.Rows.Count; i++)
                {
                    dgvAttendance.Rows[i].Cells[0].Value = false;
                    dgvAttendance.Rows[i].Cells[1].Value = false;
                    dgvAttendance.Rows[i].Cells[2].Value = false;
                    dgvAttendance.Rows[i].Cells[3].Value = false;
                }
            }
        }

        /// <summary>
        /// Marks every row on leave only.
        /// </summary>
        private void chkLEAVE_CheckedChanged(object sender, EventArgs e)
        {
            if (chkLEAVE.Checked)
            {
                chkPRESENT.Checked = false;
                chkUNPRESENT.Checked = false;
                chkABSENT.Checked = false;
                chkUNABSENT.Checked = false;
                chkUNLEAVE.Checked = false;
                chkHOLIDAY.Checked = false;
                chkUNHOLIDAY.Checked = false;
                for (int i = 0; i < dgvAttendance.Rows.Count; i++)
                {
                    dgvAttendance.Rows[i].Cells[0].Value = false;
                    dgvAttendance.Rows[i].Cells[1].Value = false;
                    dgvAttendance.Rows[i].Cells[2].Value = true;
                    dgvAttendance.Rows[i].Cells[3].Value = false;

                }
            }
        }

        /// <summary>
        /// Clears all four statuses on every row.
        /// </summary>
        private void chkUNLEAVE_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUNLEAVE.Checked)
            {
                chkPRESENT.Checked = false;
                chkUNPRESENT.Checked = false;
                chkABSENT.Checked = false;
                chkUNABSENT.Checked = false;
                chkLEAVE.Checked = false;
                chkHOLIDAY.Checked = false;
                chkUNHOLIDAY.Checked = false;
                for (int i = 0; i < dgvAttendance.Rows.Count; i++)
                {
                    dgvAttendance.Rows[i].Cells[0].Value = false;
                    dgvAttendance.Rows[i].Cells[1].Value = false;
                    dgvAttendance.Rows[i].Cells[2].Value = false;
                    dgvAttendance.Rows[i].Cells[3].Value = false;
                }
            }
        }

        /// <summary>
        /// Marks every row as holiday only.
        /// </summary>
        private void chkHOLIDAY_CheckedChanged(object sender, EventArgs e)
        {
            if (chkHOLIDAY.Checked)
            {
                chkPRESENT.Checked = false;
                chkUNPRESENT.Checked = false;
                chkABSENT.Checked = false;
                chkUNABSENT.Checked = false;
                chkLEAVE.Checked = false;
                chkUNLEAVE.Checked = false;
                chkUNHOLIDAY.Checked = false;
                for (int i = 0; i < dgvAttendance.Rows.Count; i++)
                {
                    dgvAttendance.Rows[i].Cells[0].Value = false;
                    dgvAttendance.Rows[i].Cells[1].Value = false;
                    dgvAttendance.Rows[i].Cells[2].Value = false;
                    dgvAttendance.Rows[i].Cells[3].Value = true;
                }
            }
        }

        /// <summary>
        /// Clears all four statuses on every row.
        /// </summary>
        private void chkUNHOLIDAY_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUNHOLIDAY.Checked)
            {
                chkPRESENT.Checked = false;
                chkUNPRESENT.Checked = false;
                chkABSENT.Checked = false;
                chkUNABSENT.Checked = false;
                chkLEAVE.Checked = false;
                chkUNLEAVE.Checked = false;
                chkHOLIDAY.Checked = false;
                for (int i = 0; i < dgvAttendance.Rows.Count; i++)
                {
                    dgvAttendance.Rows[i].Cells[0].Value = false;
                    dgvAttendance.Rows[i].Cells[1].Value = false;
                    dgvAttendance.Rows[i].Cells[2].Value = false;
                    dgvAttendance.Rows[i].Cells[3].Value = false;
                }
            }
        }
        //========================================================================================================================
        private void cmbATYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every key press handled stops typed characters, Backspace included, from
            // editing the combo text.
            e.Handled = true;
        }
        private void cmbATYPE_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete arrives as KeyDown rather than KeyPress, so it needs its own block.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        //=========================================================================================================================
        public static bool CheckInternetConnection()
        {
            // Reports whether a read stream to a public web address can be opened. Any exception,
            // such as no network or a DNS failure, gives false.
            try
            {
                // Both usings dispose the client and the stream as soon as the result is known.
                using (WebClient client = new WebClient())
                using (client.OpenRead("http://www.google.com"))
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }
        //=========================================================================================================================

        //=========================================================================================================================
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Sets only the ABSENT cell, column 1, to true in each row. The other three cells keep
            // their values.
            for (int i = 0; i < dgvAttendance.Rows.Count; i++)
            {
                DataGridViewCheckBoxCell dgvAC = dgvAttendance.Rows[i].Cells[1] as DataGridViewCheckBoxCell;
                dgvAC.Value = true;
            }
        }
        //=========================================================================================================================

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Only OK closes the form. Cancel or dismissing the box leaves it open.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void EMPLOYEEPRESENT_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is true, so the form sees Enter before the focused control does.
            if (e.KeyCode == Keys.Enter)
            {
                // SuppressKeyPress stops the Enter from reaching the focused control. Enter
                // therefore moves focus to the next tab stop, wrapping around, instead of acting
                // on the control.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            // Escape asks for the same confirmation as the close buttons.
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
                else
                {
                    return;
                }
            }
        }

        private void dgvAttendance_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click reports index -1, so it is ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            // The current cell's column, not e.ColumnIndex, decides which boxes are cleared.
            // Clicking a status box clears the other three in that row, so each row keeps at most
            // one status. Clicks in columns 4 and 5 change nothing.
            if (dgvAttendance.CurrentCell.ColumnIndex == 0)
            {
                (dgvAttendance.Rows[e.RowIndex].Cells[1] as DataGridViewCheckBoxCell).Value = false;
                (dgvAttendance.Rows[e.RowIndex].Cells[2] as DataGridViewCheckBoxCell).Value = false;
                (dgvAttendance.Rows[e.RowIndex].Cells[3] as DataGridViewCheckBoxCell).Value = false;
            }
            if (dgvAttendance.CurrentCell.ColumnIndex == 1)
            {
                (dgvAttendance.Rows[e.RowIndex].Cells[0] as DataGridViewCheckBoxCell).Value = false;
                (dgvAttendance.Rows[e.RowIndex].Cells[2] as DataGridViewCheckBoxCell).Value = false;
                (dgvAttendance.Rows[e.RowIndex].Cells[3] as DataGridViewCheckBoxCell).Value = false;
            }
            if (dgvAttendance.CurrentCell.ColumnIndex == 2)
            {
                (dgvAttendance.Rows[e.RowIndex].Cells[0] as DataGridViewCheckBoxCell).Value = false;
                (dgvAttendance.Rows[e.RowIndex].Cells[1] as DataGridViewCheckBoxCell).Value = false;
                (dgvAttendance.Rows[e.RowIndex].Cells[3] as DataGridViewCheckBoxCell).Value = false;
            }
            if (dgvAttendance.CurrentCell.ColumnIndex == 3)
            {
                (dgvAttendance.Rows[e.RowIndex].Cells[0] as DataGridViewCheckBoxCell).Value = false;
                (dgvAttendance.Rows[e.RowIndex].Cells[1] as DataGridViewCheckBoxCell).Value = false;
                (dgvAttendance.Rows[e.RowIndex].Cells[2] as DataGridViewCheckBoxCell).Value = false;
            }
        }

        /// <summary>
        /// Resets the grid so the next ADD press can rebuild it for the chosen mode.
        /// </summary>
        private void cmbATYPE_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                btnADD.Enabled = true;
                // The four status columns are removed before unbinding, and the id and name
                // columns after. Any exception, such as removing a column that is not in the grid,
                // is discarded and the remaining removals are skipped.
                dgvAttendance.Columns.Remove(PRESENT);
                dgvAttendance.Columns.Remove(ABSENT);
                dgvAttendance.Columns.Remove(LEAVE);
                dgvAttendance.Columns.Remove(HOLIDAY);
                // Clearing the data source drops the bound rows, so the grid is empty before the
                // next ADD press.
                dgvAttendance.DataSource = null;
                dgvAttendance.Columns.Remove(EMPLOYEEID);
                dgvAttendance.Columns.Remove(EMPLOYEENAME);
            }
            catch (SqlException se)
            {
                se.ToString();
            }
            catch (Exception ee)
            {
                ee.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            // The toolbar close button asks for the same confirmation as the CLOSE button.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        //=========================================================================================================================
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container when there is one, then lets the base
            // form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out every control and wires the handlers. Settings other code relies on
        /// include the picker's dd/MM/yyyy format, the combo's starting text "ADD",
        /// AllowUserToAddRows false on the grid, and KeyPreview true on the form.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EMPLOYEEATTENDANCE));
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.dateATT = new DateTimePicker();
            this.label1 = new Label();
            this.btnADD = new Button();
            this.dgvAttendance = new DataGridView();
            this.label2 = new Label();
            this.cmbATYPE = new ComboBox();
            this.btnReset = new Button();
            this.btnOK = new Button();
            this.btnClose = new Button();
            this.chkPRESENT = new CheckBox();
            this.chkUNPRESENT = new CheckBox();
            this.chkUNABSENT = new CheckBox();
            this.chkABSENT = new CheckBox();
            this.chkUNLEAVE = new CheckBox();
            this.chkLEAVE = new CheckBox();
            this.chkUNHOLIDAY = new CheckBox();
            this.chkHOLIDAY = new CheckBox();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)(this.dgvAttendance)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(961, 25);
            this.toolStrip1.TabIndex = 15;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new Size(23, 22);
            this.toolStripClose.Text = "toolStripButton1";
            this.toolStripClose.ToolTipText = "Close";
            this.toolStripClose.Click += new EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = Properties.Resources.new_icon;
            this.toolStripNew.ImageTransparentColor = Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new Size(23, 22);
            this.toolStripNew.Text = "toolStripButton2";
            this.toolStripNew.ToolTipText = "New";
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new Size(23, 22);
            this.toolStripAlert.Text = "toolStripButton3";
            this.toolStripAlert.ToolTipText = "Alert";
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new Size(23, 22);
            this.toolStripPrint.Text = "toolStripButton4";
            this.toolStripPrint.ToolTipText = "Print";
            // 
            // dateATT
            // 
            this.dateATT.CustomFormat = "dd/MM/yyyy";
            this.dateATT.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dateATT.Format = DateTimePickerFormat.Custom;
            this.dateATT.Location = new Point(90, 60);
            this.dateATT.Name = "dateATT";
            this.dateATT.Size = new Size(128, 27);
            this.dateATT.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(9, 60);
            this.label1.Name = "label1";
            this.label1.Size = new Size(43, 19);
            this.label1.TabIndex = 17;
            this.label1.Text = "Date";
            // 
            // btnADD
            // 
            this.btnADD.BackColor = SystemColors.ControlLightLight;
            this.btnADD.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnADD.Image = Properties.Resources.add;
            this.btnADD.ImageAlign = ContentAlignment.TopCenter;
            this.btnADD.Location = new Point(90, 93);
            this.btnADD.Name = "btnADD";
            this.btnADD.Size = new Size(73, 40);
            this.btnADD.TabIndex = 3;
            this.btnADD.Text = "ADD";
            this.btnADD.TextAlign = ContentAlignment.BottomCenter;
            this.btnADD.UseVisualStyleBackColor = false;
            this.btnADD.Click += new EventHandler(this.btnADD_Click);
            // 
            // dgvAttendance
            // 
            this.dgvAttendance.AllowUserToAddRows = false;
            alternatingStyle.BackColor = Color.FromArgb(192, 192, 255);
            alternatingStyle.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.dgvAttendance.AlternatingRowsDefaultCellStyle = alternatingStyle;
            this.dgvAttendance.BackgroundColor = Color.FromArgb(192, 255, 192);
            this.dgvAttendance.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAttendance.Location = new Point(262, 79);
            this.dgvAttendance.Name = "dgvAttendance";
            rowsStyle.BackColor = Color.FromArgb(255, 224, 192);
            rowsStyle.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            rowsStyle.WrapMode = DataGridViewTriState.True;
            this.dgvAttendance.RowsDefaultCellStyle = rowsStyle;
            this.dgvAttendance.Size = new Size(696, 393);
            this.dgvAttendance.TabIndex = 19;
            this.dgvAttendance.CellContentClick += new DataGridViewCellEventHandler(this.dgvAttendance_CellContentClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(9, 34);
            this.label2.Name = "label2";
            this.label2.Size = new Size(75, 19);
            this.label2.TabIndex = 23;
            this.label2.Text = "Att. Type";
            // 
            // cmbATYPE
            // 
            this.cmbATYPE.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbATYPE.FormattingEnabled = true;
            this.cmbATYPE.Items.AddRange(new object[] {
            "ADD",
            "MODIFY"});
            this.cmbATYPE.Location = new Point(90, 30);
            this.cmbATYPE.Name = "cmbATYPE";
            this.cmbATYPE.Size = new Size(112, 27);
            this.cmbATYPE.TabIndex = 1;
            this.cmbATYPE.Text = "ADD";
            this.cmbATYPE.SelectedIndexChanged += new EventHandler(this.cmbATYPE_SelectedIndexChanged);
            this.cmbATYPE.KeyDown += new KeyEventHandler(this.cmbATYPE_KeyDown);
            this.cmbATYPE.KeyPress += new KeyPressEventHandler(this.cmbATYPE_KeyPress);
            // 
            // btnReset
            // 
            this.btnReset.BackColor = SystemColors.ControlLightLight;
            this.btnReset.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnReset.Image = Properties.Resources.refresh;
            this.btnReset.ImageAlign = ContentAlignment.TopCenter;
            this.btnReset.Location = new Point(86, 428);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new Size(85, 45);
            this.btnReset.TabIndex = 22;
            this.btnReset.Text = "RESET";
            this.btnReset.TextAlign = ContentAlignment.BottomCenter;
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new EventHandler(this.btnReset_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = SystemColors.ControlLightLight;
            this.btnOK.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Image = Properties.Resources.save;
            this.btnOK.ImageAlign = ContentAlignment.TopCenter;
            this.btnOK.Location = new Point(2, 428);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(85, 45);
            this.btnOK.TabIndex = 21;
            this.btnOK.Text = "SAVE";
            this.btnOK.TextAlign = ContentAlignment.BottomCenter;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = SystemColors.ControlLightLight;
            this.btnClose.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = Properties.Resources.close_icon;
            this.btnClose.ImageAlign = ContentAlignment.TopCenter;
            this.btnClose.Location = new Point(170, 428);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(85, 45);
            this.btnClose.TabIndex = 20;
            this.btnClose.Text = "CLOSE";
            this.btnClose.TextAlign = ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // chkPRESENT
            // 
            this.chkPRESENT.AutoSize = true;
            this.chkPRESENT.BackColor = Color.Green;
            this.chkPRESENT.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.chkPRESENT.ForeColor = Color.White;
            this.chkPRESENT.Location = new Point(523, 28);
            this.chkPRESENT.Name = "chkPRESENT";
            this.chkPRESENT.Size = new Size(89, 23);
            this.chkPRESENT.TabIndex = 24;
            this.chkPRESENT.Text = "PRESENT";
            this.chkPRESENT.UseVisualStyleBackColor = false;
            this.chkPRESENT.CheckedChanged += new EventHandler(this.chkPRESENT_CheckedChanged);
            // 
            // chkUNPRESENT
            // 
            this.chkUNPRESENT.AutoSize = true;
            this.chkUNPRESENT.BackColor = Color.Red;
            this.chkUNPRESENT.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.chkUNPRESENT.ForeColor = Color.White;
            this.chkUNPRESENT.Location = new Point(523, 52);
            this.chkUNPRESENT.Name = "chkUNPRESENT";
            this.chkUNPRESENT.Size = new Size(115, 23);
            this.chkUNPRESENT.TabIndex = 25;
            this.chkUNPRESENT.Text = "UN-PRESENT";
            this.chkUNPRESENT.UseVisualStyleBackColor = false;
            this.chkUNPRESENT.CheckedChanged += new EventHandler(this.chkUNPRESENT_CheckedChanged);
            // 
            // chkUNABSENT
            // 
            this.chkUNABSENT.AutoSize = true;
            this.chkUNABSENT.BackColor = Color.Red;
            this.chkUNABSENT.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.chkUNABSENT.ForeColor = Color.White;
            this.chkUNABSENT.Location = new Point(639, 52);
            this.chkUNABSENT.Name = "chkUNABSENT";
            this.chkUNABSENT.Size = new Size(108, 23);
            this.chkUNABSENT.TabIndex = 27;
            this.chkUNABSENT.Text = "UN-ABSENT";
            this.chkUNABSENT.UseVisualStyleBackColor = false;
            this.chkUNABSENT.CheckedChanged += new EventHandler(this.chkUNABSENT_CheckedChanged);
            // 
            // chkABSENT
            // 
            this.chkABSENT.AutoSize = true;
            this.chkABSENT.BackColor = Color.Green;
            this.chkABSENT.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.chkABSENT.ForeColor = Color.White;
            this.chkABSENT.Location = new Point(639, 28);
            this.chkABSENT.Name = "chkABSENT";
            this.chkABSENT.Size = new Size(82, 23);
            this.chkABSENT.TabIndex = 26;
            this.chkABSENT.Text = "ABSENT";
            this.chkABSENT.UseVisualStyleBackColor = false;
            this.chkABSENT.CheckedChanged += new EventHandler(this.chkABSENT_CheckedChanged);
            // 
            // chkUNLEAVE
            // 
            this.chkUNLEAVE.AutoSize = true;
            this.chkUNLEAVE.BackColor = Color.Red;
            this.chkUNLEAVE.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.chkUNLEAVE.ForeColor = Color.White;
            this.chkUNLEAVE.Location = new Point(748, 52);
            this.chkUNLEAVE.Name = "chkUNLEAVE";
            this.chkUNLEAVE.Size = new Size(95, 23);
            this.chkUNLEAVE.TabIndex = 29;
            this.chkUNLEAVE.Text = "UN-LEAVE";
            this.chkUNLEAVE.UseVisualStyleBackColor = false;
            this.chkUNLEAVE.CheckedChanged += new EventHandler(this.chkUNLEAVE_CheckedChanged);
            // 
            // chkLEAVE
            // 
            this.chkLEAVE.AutoSize = true;
            this.chkLEAVE.BackColor = Color.Green;
            this.chkLEAVE.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.chkLEAVE.ForeColor = Color.White;
            this.chkLEAVE.Location = new Point(748, 28);
            this.chkLEAVE.Name = "chkLEAVE";
            this.chkLEAVE.Size = new Size(69, 23);
            this.chkLEAVE.TabIndex = 28;
            this.chkLEAVE.Text = "LEAVE";
            this.chkLEAVE.UseVisualStyleBackColor = false;
            this.chkLEAVE.CheckedChanged += new EventHandler(this.chkLEAVE_CheckedChanged);
            // 
            // chkUNHOLIDAY
            // 
            this.chkUNHOLIDAY.AutoSize = true;
            this.chkUNHOLIDAY.BackColor = Color.Red;
            this.chkUNHOLIDAY.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.chkUNHOLIDAY.ForeColor = Color.White;
            this.chkUNHOLIDAY.Location = new Point(844, 52);
            this.chkUNHOLIDAY.Name = "chkUNHOLIDAY";
            this.chkUNHOLIDAY.Size = new Size(113, 23);
            this.chkUNHOLIDAY.TabIndex = 31;
            this.chkUNHOLIDAY.Text = "UN-HOLIDAY";
            this.chkUNHOLIDAY.UseVisualStyleBackColor = false;
            this.chkUNHOLIDAY.CheckedChanged += new EventHandler(this.chkUNHOLIDAY_CheckedChanged);
            // 
            // chkHOLIDAY
            // 
            this.chkHOLIDAY.AutoSize = true;
            this.chkHOLIDAY.BackColor = Color.Green;
            this.chkHOLIDAY.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.chkHOLIDAY.ForeColor = Color.White;
            this.chkHOLIDAY.Location = new Point(844, 28);
            this.chkHOLIDAY.Name = "chkHOLIDAY";
            this.chkHOLIDAY.Size = new Size(87, 23);
            this.chkHOLIDAY.TabIndex = 30;
            this.chkHOLIDAY.Text = "HOLIDAY";
            this.chkHOLIDAY.UseVisualStyleBackColor = false;
            this.chkHOLIDAY.CheckedChanged += new EventHandler(this.chkHOLIDAY_CheckedChanged);
            // 
            // EMPLOYEEATTENDANCE
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(255, 255, 192);
            this.ClientSize = new Size(961, 476);
            this.Controls.Add(this.chkUNHOLIDAY);
            this.Controls.Add(this.chkHOLIDAY);
            this.Controls.Add(this.chkUNLEAVE);
            this.Controls.Add(this.chkLEAVE);
            this.Controls.Add(this.chkUNABSENT);
            this.Controls.Add(this.chkABSENT);
            this.Controls.Add(this.chkUNPRESENT);
            this.Controls.Add(this.chkPRESENT);
            this.Controls.Add(this.cmbATYPE);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.dgvAttendance);
            this.Controls.Add(this.btnADD);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateATT);
            this.Controls.Add(this.toolStrip1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "EMPLOYEEATTENDANCE";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "EMPLOYEE PRESENT";
            this.Load += new EventHandler(this.EMPLOYEEPRESENT_Load);
            this.KeyDown += new KeyEventHandler(this.EMPLOYEEPRESENT_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((ISupportInitialize)(this.dgvAttendance)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
