/*
 * Makes a full SQL Server backup through SMO into a folder read from the database. Load reads the
 * folder from the first PCSNP_DRIVE row and shows it. BACKUP first runs checkdirectoryexist, which
 * checks that folder and also fills the server, database and login fields from the app's
 * connection string. Only then does it run BACKUPDB, which uses those fields, so BACKUPDB relies
 * on checkdirectoryexist having run before it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Backs the database up as CREATEDELETESESSION does before it deletes a session: SMO Backup
    /// to the folder that PCSNP_DRIVE names (D:\ when it names none).
    /// </summary>
    public partial class DATABASEBACKUP : Form
    {
        SqlConnection con;
        /// <summary>
        /// srv, conn and bkp are SMO objects created afresh on each BACKUPDB call.
        /// </summary>
        Server srv;
        ServerConnection conn;
        SqlDataAdapter da;
        DataSet ds;
        Backup bkp;
        DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// The fields below are set by checkdirectoryexist and read by BACKUPDB.
        /// </summary>
        String filedbbackupName = "";
        String servername = "";
        String databaseName = "";
        String dbuid = "";
        String dbpwd = "";
        String directory, firm;
        /// <summary>
        /// This is the default when PCSNP_DRIVE has no row; Load replaces it with the stored value.
        /// </summary>
        String drive = @"D:\";

        public DATABASEBACKUP()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void DATABASEBACKUP_Load(object sender, EventArgs e)
        {
            try
            {
                // The owner must be a LOGIN. firm is the text after "->" in its title and appears
                // only in the caption.
                LOGIN MDIParent1 = (LOGIN)this.Owner;
                firm = MDIParent1.Text.Substring(MDIParent1.Text.IndexOf("->") + 2);
                this.Text = "DATABASE BACKUP->" + firm;

                String getDrive = "select Drive from PCSNP_DRIVE";
                da = new SqlDataAdapter(getDrive, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_DRIVE");
                if (ds.Tables["PCSNP_DRIVE"].Rows.Count > 0)
                {
                    // Only the first row is used, and its value is taken exactly as stored.
                    drive = ds.Tables["PCSNP_DRIVE"].Rows[0]["Drive"].ToString();
                }
                else { drive = @"D:\"; }
                lblDRIVE.Text = drive;
                btnBACKUP.Focus();
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        private void btnBACKUP_Click(object sender, EventArgs e)
        {
            try
            {
                if (checkdirectoryexist() == true)
                {
                    BACKUPDB();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private bool checkdirectoryexist()
        {
            directory = drive;

            // Server, database, user and password are read by parsing the connection string, so
            // the backup logs in with the same SQL login the app uses.
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.ConnectionString = dlac.SqlCon.ConnectionString;

            servername = builder.DataSource;
            databaseName = builder.InitialCatalog;
            dbuid = builder.UserID;
            dbpwd = builder.Password;

            // This check runs on this machine, while the backup file itself is written at that
            // path by the SQL Server service.
            DirectoryInfo di = new DirectoryInfo(directory);
            if (!di.Exists)
            {
                MessageBox.Show("Backup Database directory doesn't Exist. Please create first.");
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// The file is directory + database name + timestamp + ".bak", so the drive value ends in
        /// its folder separator, as the default "D:\" does.
        /// </summary>
        public void BACKUPDB()
        {
            try
            {
                conn = new ServerConnection(servername, dbuid, dbpwd);
                srv = new Server(conn);

                bkp = new Backup();
                // The name is the folder, then the database name, then the current time as
                // two-digit day, month, four-digit year, 12-hour hour, minutes and seconds, then
                // ".bak". A database TMS backed up into D:\ gives D:\TMS followed by fourteen
                // digits and .bak.
                filedbbackupName = directory + databaseName + DateTime.Now.ToString("ddMMyyyyhhmmss") + ".bak";

                bkp.Action = BackupActionType.Database;
                bkp.Database = databaseName;
                bkp.Devices.AddDevice(filedbbackupName, DeviceType.File);

                // The backup runs synchronously, so the success message shows only after the call
                // has returned without an exception.
                bkp.SqlBackup(srv);
                MessageBox.Show("Database Backup Saved Successfully");
            }
            catch (SqlException se)
            {
                // Only SqlException is handled here; any other failure goes up to btnBACKUP_Click,
                // which shows it.
                MessageBox.Show(se.Message);
            }
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void DATABASEBACKUP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter moves focus to the next control in tab order instead of pressing the
                // focused one.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }
    }
}
