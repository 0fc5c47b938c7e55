/*
 * A Windows Forms dialog that, when it loads, creates a SQL Server database with its data and log
 * files in a folder on a chosen drive, then creates and seeds tables for cities, states,
 * countries, connection details and the drive, and binds the lookup values to the city, state and
 * country combo boxes. The constructor takes the connection string from DataLAccess, and the Load
 * handler splits it with SqlConnectionStringBuilder. GETDRIVE must be called before the form is
 * shown, because Load reads the drive it stores. After seeding, LOADHPKEY fills the processor,
 * disk and machine UUID boxes as flags in an INI file allow, and ValidateFinancialYear checks a
 * yyyy-yyyy text against the end-date picker.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Principal;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;
using System.IO;
using System.Net;
using System.Management;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class REGISTEREDORGANIZATION : Form
    {
        /// <summary>
        /// The command, reader, adapter and data set fields are shared scratch objects; the Load
        /// handler replaces da and ds once for each lookup it fills.
        /// </summary>
        SqlCommand cmd, cmdLICENSEACTIVE;
        /// <summary>
        /// Both connection fields are replaced in the constructor by connections built from the
        /// data access helpers' connection strings.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlConnection oconn = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        DataGAccess dgac = new DataGAccess();
        SqlDataReader readerEnroll;
        SqlDataAdapter da;
        DataSet ds;
        /// <summary>
        /// The three flags start as "Y" and are overwritten from the INI file in LOADHPKEY; only
        /// the exact value "Y" turns on the matching key lookup.
        /// </summary>
        string checkpid = "Y";
        string checkhdid = "Y";
        string generatemachineuid = "Y";
        string encryptenroll;
        /// <summary>
        /// set1 receives the text passed to PdData.
        /// </summary>
        string getencrypt, set, set1, mpid, hdid, pid, padd, pcname, server, ipaddress;
        /// <summary>
        /// datasource, db, uid and pwd are split out of connectionstring in the Load handler; mdf
        /// and ldf are the database file paths built from drive and db.
        /// </summary>
        string connectionstring, db, datasource, mdf, ldf, uid, pwd, drive, strHostName, encryptpwd, adminpwd;
        string pip;
        string dnsaddress;
        string enroll;
        /// <summary>
        /// mscheck is stored by GETDRIVE together with the drive.
        /// </summary>
        string mscheck, unienroll, mname;
        ToolTip tooltip = new ToolTip();

        private IContainer components;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label13;
        private Label label14;
        private TextBox txtFIRM;
        private TextBox txtADDRESS1;
        private TextBox txtADDRESS2;
        private ComboBox cmbCITY;
        private TextBox txtPINCODE;
        private TextBox txtMOBNOO;
        private TextBox txtMOBNOR;
        private TextBox txtFAX;
        private TextBox txtEMAIL;
        private TextBox txtWEBSITE;
        private TextBox txtSUPERUID;
        private TextBox txtSUPERPWD;
        private Button btnSAVE;
        private Button btnCLOSE;
        private Label label19;
        private Label label20;
        private Label label18;
        private Label label17;
        private GroupBox groupBox1;
        private Label label21;
        private Label label16;
        /// <summary>
        /// The processor, hardware and machine UUID boxes are cleared and refilled by LOADHPKEY.
        /// </summary>
        private TextBox txtPROCESSORKEY;
        private TextBox txtHARDWAREKEY;
        private TextBox txtCONTACTPERSON;
        private Label label15;
        private ComboBox cmbCountry;
        private ComboBox cmbState;
        private Label label23;
        private Label label22;
        private TextBox txtCST;
        private Label label24;
        private TextBox txtGSTIN;
        private Label label1;
        private Label label26;
        private TextBox txtLOCATION;
        private Label label6;
        private PictureBox pbLoadHpKey;
        private Label label28;
        private Label label27;
        /// <summary>
        /// ValidateFinancialYear parses the text of these pickers; only the end picker's date is
        /// compared with the expected date.
        /// </summary>
        private DateTimePicker dateEnd;
        private DateTimePicker dateStart;
        private Label label12;
        private TextBox txtMachineUid;
        private MaskedTextBox txtSESSION;
        private TextBox txtMSMENo;
        private Label label25;
        private TextBox txtPANNo;
        private Label label29;

        /// <summary>
        /// Both data access helpers open their own connection strings first, and the local
        /// connection string comes from DataLAccess; InitializeComponent runs after, so the
        /// controls exist only once these fields are set.
        /// </summary>
        public REGISTEREDORGANIZATION()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);

            dgac.CreateConnection();
            oconn = new SqlConnection(dgac.SqlCon.ConnectionString);

            connectionstring = dlac.SqlCon.ConnectionString;
            InitializeComponent();
        }

        /// <summary>
        /// 274 is WM_SYSCOMMAND, and the low four bits of its WParam are masked off before the
        /// command is compared; 61456 is SC_MOVE, so the move command is dropped and the window
        /// cannot be dragged by its title bar or system menu. All other messages reach the base
        /// handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 274)
            {
                if ((m.WParam.ToInt32() & 0xFFF0) == 61456)
                {
                    return;
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Stores the given text in set1; a null argument throws here because ToString is called on
        /// it.
        /// </summary>
        public void PdData(string get)
        {
            set1 = get.ToString();
        }

        /// <summary>
        /// Records the drive text from the given combo box and the second argument; Load joins this
        /// drive straight onto the folder name, so it must be called before the form is first
        /// shown.
        /// </summary>
        public void GETDRIVE(ComboBox getdrive, string MS)
        {
            drive = getdrive.Text;
            mscheck = MS;
        }

        /// <summary>
        /// Pings the host and returns the address in the reply only when the status is Success; any
        /// other status gives null, which the Load handler turns into a null ipaddress.
        /// </summary>
        public static IPAddress GetIPAddress(string hostName)
        {
            Ping ping = new Ping();
            PingReply reply = ping.Send(hostName);
            if (reply.Status == IPStatus.Success)
            {
                return reply.Address;
            }
            return null;
        }

        /// <summary>
        /// Wraps a name as a T-SQL delimited identifier, doubling any closing bracket so it cannot
        /// end the identifier early: "a]b" becomes "[a]]b]".
        /// </summary>
        private static string QuoteName(string name)
        {
            return "[" + name.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Runs the whole setup in one pass: split the connection string, make the folder, create
        /// the database through master, create and seed the tables on the new database, bind the
        /// combo boxes, then read the hardware keys.
        /// </summary>
        private void REGISTEREDORGANIZATION_Load(object sender, EventArgs e)
        {
            // The builder gives back the parts of the DataLAccess connection string, so the
            // database name and server used below follow that string.
            mname = System.Environment.MachineName;
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.ConnectionString = connectionstring;

            datasource = builder.DataSource;
            db = builder.InitialCatalog;
            uid = builder.UserID;
            pwd = builder.Password;

            pcname = SystemInformation.ComputerName;
            // The host address is looked up by pinging the local host name; a failed ping leaves
            // ipaddress null.
            IPAddress hostaddress = GetIPAddress(Dns.GetHostName());
            ipaddress = hostaddress != null ? hostaddress.ToString() : null;
            // The server text has the form "tcp:PC01,1433": the tcp prefix selects TCP and the
            // number after the comma is the port.
            server = "tcp:" + pcname + ",1433";
            try
            {
                // drive is joined with no separator, so it must end in one: "D:\" gives
                // "D:\TELRONO_DATABASE". If GETDRIVE was never called, drive is null, the join
                // treats it as empty, and the path becomes relative to the working directory.
                string path = drive + "TELRONO_DATABASE";
                // CreateDirectory leaves an existing folder alone, so running this again on the
                // same drive does not fail at this step.
                Directory.CreateDirectory(path);
                // For a database named Fleet on drive "D:\" the files are
                // "D:\TELRONO_DATABASE\Fleet.mdf" and "D:\TELRONO_DATABASE\Fleet.ldf".
                mdf = path + "\\" + db + ".mdf";
                ldf = path + "\\" + db + ".ldf";
                DirectoryInfo info = new DirectoryInfo(path);

                // This connection points at master, because CREATE DATABASE cannot run inside the
                // database it creates.
                SqlConnection con = new SqlConnection("Server='" + datasource + "';uid='" + uid + "';pwd='" + pwd + "';Integrated Security=SSPI;database=master");
                if (!info.Exists)
                {
                    info.Delete();
                }

                // The folder was just created, so in the normal case it exists here and the
                // database is created.
                if (info.Exists == true)
                {
                    // Names are bracket-quoted with QuoteName and file paths have single quotes
                    // doubled so they stay inside the T-SQL string literals; both files start at
                    // 10 MB, grow by 10 percent and stop at 700 MB.
                    SqlCommand createcmd = new SqlCommand(" CREATE DATABASE  " + QuoteName(db) + "  ON PRIMARY (NAME = " + QuoteName(db + "_Data") + ", FILENAME = '" + mdf.Replace("'", "''") + "', SIZE = 10MB, MAXSIZE = 700MB, FILEGROWTH = 10%) LOG ON (NAME = " + QuoteName(db + "_Log") + ", FILENAME = '" + ldf.Replace("'", "''") + "', SIZE = 10MB, MAXSIZE = 700MB, FILEGROWTH = 10%)", con);
                    try
                    {
                        con.Open();
                        createcmd.ExecuteNonQuery();
                        MessageBox.Show("DataBase is Created Successfully", "Database Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception se)
                    {
                        // If creation fails, for example because the database already exists, the
                        // form closes and returns, so none of the table setup below runs.
                        MessageBox.Show(se.Message);
                        MessageBox.Show("Something wrong or Database Already Exist or You are Client ", "Database Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.Close();
                        return;
                    }
                    finally
                    {
                        if (con.State == ConnectionState.Open)
                        {
                            con.Close();
                        }
                    }
                }

                // This second connection targets the new database by name, so the tables below are
                // created inside it rather than in master.
                SqlConnection conn = new SqlConnection("Server='" + datasource + "';database='" + db + "';uid='" + uid + "';pwd='" + pwd + "';Integrated Security=SSPI");
                SqlCommand cmde = new SqlCommand("create table TELRONO_DRIVE(Drive varchar(MAX))", conn);
                SqlCommand cmdc = new SqlCommand("create table TELRONO_CITY(City nvarchar(120),State nvarchar(120),Country nvarchar(120))", conn);
                // The city rows fill only the City column; State and Country stay null.
                SqlCommand cmdc1 = new SqlCommand("insert into TELRONO_CITY(City)values('Kanpur')", conn);
                SqlCommand cmdc2 = new SqlCommand("insert into TELRONO_CITY(City)values('Dehradun')", conn);
                SqlCommand cmdc3 = new SqlCommand("insert into TELRONO_CITY(City)values('Lucknow')", conn);
                SqlCommand cmdc4 = new SqlCommand("insert into TELRONO_CITY(City)values('Merrut')", conn);
                SqlCommand cmdc5 = new SqlCommand("insert into TELRONO_CITY(City)values('Moradabad')", conn);
                SqlCommand cmdc6 = new SqlCommand("insert into TELRONO_CITY(City)values('Etawah')", conn);
                SqlCommand cmdc7 = new SqlCommand("insert into TELRONO_CITY(City)values('Ramnagar')", conn);
                SqlCommand cmdc8 = new SqlCommand("insert into TELRONO_CITY(City)values('Bareilly')", conn);
                SqlCommand cmdc9 = new SqlCommand("insert into TELRONO_CITY(City)values('Gurgaon')", conn);
                SqlCommand cmdc10 = new SqlCommand("insert into TELRONO_CITY(City)values('Faridabad')", conn);
                SqlCommand cmdc11 = new SqlCommand("insert into TELRONO_CITY(City)values('Bijnor')", conn);
                SqlCommand cmdc12 = new SqlCommand("insert into TELRONO_CITY(City)values('Haldwani')", conn);
                SqlCommand cmdc13 = new SqlCommand("insert into TELRONO_CITY(City)values('Haridwar')", conn);
                SqlCommand cmdc14 = new SqlCommand("insert into TELRONO_CITY(City)values('Rudrapur')", conn);
                SqlCommand cmdc15 = new SqlCommand("insert into TELRONO_CITY(City)values('Ghaziabad')", conn);
                // Bijnor is inserted twice; the distinct query used to fill the combo box shows it
                // once.
                SqlCommand cmdc16 = new SqlCommand("insert into TELRONO_CITY(City)values('Bijnor')", conn);
                SqlCommand cmdc17 = new SqlCommand("insert into TELRONO_CITY(City)values('Gandhinagar')", conn);
                SqlCommand cmdc18 = new SqlCommand("insert into TELRONO_CITY(City)values('Varansi')", conn);
                SqlCommand cmdc19 = new SqlCommand("insert into TELRONO_CITY(City)values('Pune')", conn);
                SqlCommand cmdc20 = new SqlCommand("insert into TELRONO_CITY(City)values('Bhopal')", conn);
                SqlCommand cmdc21 = new SqlCommand("create table TELRONO_STATE(Country nvarchar(120),State nvarchar(120))", conn);
                SqlCommand cmdc22 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Uttar Pradesh')", conn);
                SqlCommand cmdc23 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Delhi')", conn);
                SqlCommand cmdc24 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Uttarakhand')", conn);
                SqlCommand cmdc25 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Punjab')", conn);
                SqlCommand cmdc26 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Hariyana')", conn);
                SqlCommand cmdc27 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Maharashtra')", conn);
                SqlCommand cmdc28 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Rajsthan')", conn);
                SqlCommand cmdc29 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Gujrat')", conn);
                SqlCommand cmdc30 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','West Bengal')", conn);
                SqlCommand cmdc31 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Bihar')", conn);
                SqlCommand cmdc32 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Jharkhand')", conn);
                SqlCommand cmdc33 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Goa')", conn);
                SqlCommand cmdc34 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Chhattisgarh')", conn);
                SqlCommand cmdc35 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Odisha')", conn);
                SqlCommand cmdc36 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Karnataka')", conn);
                SqlCommand cmdc37 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Andhra Pradesh')", conn);
                SqlCommand cmdc38 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Chennai')", conn);
                SqlCommand cmdc39 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Arunanchal Pradesh')", conn);
                SqlCommand cmdc40 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Jammu & Kashmir')", conn);
                SqlCommand cmdc41 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Meghalya')", conn);
                SqlCommand cmdc42 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Sikkim')", conn);
                SqlCommand cmdc43 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Andman & Nicobar')", conn);
                SqlCommand cmdc44 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Nagaland')", conn);
                SqlCommand cmdc45 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Madhya Pradesh')", conn);
                SqlCommand cmdc46 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('Nepal','Kathmandu')", conn);
                SqlCommand cmdc47 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('China','Bizing')", conn);
                SqlCommand cmdn = new SqlCommand("create table TELRONO_CONNECTION(Server_Name nvarchar(200),Database_Name nvarchar(200),UserId nvarchar(20),Password nvarchar(100),Security nvarchar(100),Firm nvarchar(200),Session nvarchar(20))", conn);
                // Only five columns are filled; Firm and Session are left null, and Security is
                // stored as a fixed text rather than a parameter.
                SqlCommand cmdn1 = new SqlCommand("insert into TELRONO_CONNECTION(Server_Name,Database_Name,UserId,Password,Security)values(@Server_Name,@Database_Name,@UserId,@Password,'Integrated Security=true')", conn);
                // The null-coalescing keeps a missing builder value from being passed as a null
                // parameter and stores an empty string instead.
                cmdn1.Parameters.AddWithValue("@Server_Name", datasource ?? "");
                cmdn1.Parameters.AddWithValue("@Database_Name", db ?? "");
                cmdn1.Parameters.AddWithValue("@UserId", uid ?? "");
                cmdn1.Parameters.AddWithValue("@Password", pwd ?? "");
                SqlCommand cmdmm1 = new SqlCommand("insert into TELRONO_DRIVE(Drive)values(@Drive)", conn);
                // The drive text is stored as given, including its trailing separator, so later
                // code can rebuild the same folder path.
                cmdmm1.Parameters.AddWithValue("@Drive", drive ?? "");
                SqlCommand cmds1 = new SqlCommand("create table TELRONO_RPTFMT(Report_Format nvarchar(17))", conn);
                SqlCommand cmds4 = new SqlCommand("create table TELRONO_RPTPATH(Drive nvarchar(15),Type nvarchar(15),Folder_Name nvarchar(50))", conn);
                conn.Open();
                // Each create table must run before the inserts into that table: TELRONO_DRIVE is
                // created just before its row is added. An exception here stops the remaining
                // commands and goes to the generic error message below.
                cmdc.ExecuteNonQuery();
                cmdc1.ExecuteNonQuery();
                cmdc2.ExecuteNonQuery();
                cmdc3.ExecuteNonQuery();
                cmdc4.ExecuteNonQuery();
                cmdc5.ExecuteNonQuery();
                cmdc6.ExecuteNonQuery();
                cmdc7.ExecuteNonQuery();
                cmdc8.ExecuteNonQuery();
                cmdc9.ExecuteNonQuery();
                cmdc10.ExecuteNonQuery();
                cmdc11.ExecuteNonQuery();
                cmdc12.ExecuteNonQuery();
                cmdc13.ExecuteNonQuery();
                cmdc14.ExecuteNonQuery();
                cmdc15.ExecuteNonQuery();
                cmdc16.ExecuteNonQuery();
                cmdc17.ExecuteNonQuery();
                cmdc18.ExecuteNonQuery();
                cmdc19.ExecuteNonQuery();
                cmdc20.ExecuteNonQuery();
                cmdc21.ExecuteNonQuery();
                cmdc22.ExecuteNonQuery();
                cmdc23.ExecuteNonQuery();
                cmdc24.ExecuteNonQuery();
                cmdc25.ExecuteNonQuery();
                cmdc26.ExecuteNonQuery();
                cmdc27.ExecuteNonQuery();
                cmdc28.ExecuteNonQuery();
                cmdc29.ExecuteNonQuery();
                cmdc30.ExecuteNonQuery();
                cmdc31.ExecuteNonQuery();
                cmdc32.ExecuteNonQuery();
                cmdc33.ExecuteNonQuery();
                cmdc34.ExecuteNonQuery();
                cmdc35.ExecuteNonQuery();
                cmdc36.ExecuteNonQuery();
                cmdc37.ExecuteNonQuery();
                cmdc38.ExecuteNonQuery();
                cmdc39.ExecuteNonQuery();
                cmdc40.ExecuteNonQuery();
                cmdc41.ExecuteNonQuery();
                cmdc42.ExecuteNonQuery();
                cmdc43.ExecuteNonQuery();
                cmdc44.ExecuteNonQuery();
                cmdc45.ExecuteNonQuery();
                cmdc46.ExecuteNonQuery();
                cmdc47.ExecuteNonQuery();
                cmdn.ExecuteNonQuery();
                cmdn1.ExecuteNonQuery();
                cmds1.ExecuteNonQuery();
                cmds4.ExecuteNonQuery();
                cmde.ExecuteNonQuery();
                cmdmm1.ExecuteNonQuery();
                // The connection is closed before the adapters run, and each Fill call opens and
                // closes it again on its own.
                conn.Close();

                // Distinct removes repeated names such as the second Bijnor; setting SelectedIndex
                // to -1 after binding leaves the box empty so the user must choose.
                string fillcity = "select distinct City from TELRONO_CITY";
                da = new SqlDataAdapter(fillcity, conn);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_CITY");
                if (ds.Tables["TELRONO_CITY"].Rows.Count > 0)
                {
                    cmbCITY.DataSource = ds.Tables["TELRONO_CITY"];
                    cmbCITY.DisplayMember = "City";
                    cmbCITY.SelectedIndex = -1;
                }

                // States are read from TELRONO_STATE, not from the City table, whose State column
                // is never filled by the seed rows.
                string fillstate = "select distinct State from TELRONO_STATE";
                da = new SqlDataAdapter(fillstate, conn);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_STATE");
                if (ds.Tables["TELRONO_STATE"].Rows.Count > 0)
                {
                    cmbState.DataSource = ds.Tables["TELRONO_STATE"];
                    cmbState.DisplayMember = "State";
                    cmbState.SelectedIndex = -1;
                }

                // With the seeded rows this gives three countries, India, Nepal and China; a new
                // DataSet is used, so reusing the table name does not clash with the states bound
                // just above.
                string fillcountry = "select distinct Country from TELRONO_STATE";
                da = new SqlDataAdapter(fillcountry, conn);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_STATE");
                if (ds.Tables["TELRONO_STATE"].Rows.Count > 0)
                {
                    cmbCountry.DataSource = ds.Tables["TELRONO_STATE"];
                    cmbCountry.DisplayMember = "Country";
                    cmbCountry.SelectedIndex = -1;
                }
                // The hardware keys are read only after every table and combo box step has
                // succeeded, because any exception above jumps straight to the catch blocks.
                LOADHPKEY();
                txtFIRM.Focus();
            }
            catch (SqlException err)
            {
                err.ToString();
                MessageBox.Show("Drive doesn't Exist or Bad Database Name", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception err)
            {
                err.ToString();
                MessageBox.Show("Drive doesn't Exist or Bad Database Name", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Reads three Y/N flags from the settings INI file and fills each key box only when its
        /// flag is "Y"; the boxes are cleared first, so a key that is turned off shows as empty
        /// rather than keeping an old value.
        /// </summary>
        private void LOADHPKEY()
        {
            try
            {
                IniFile ini = new IniFile(@"C:\TMSOFTWAREREPORTS\SETTING.ini");
                checkpid = ini.IniReadValue("SP", "PROCID");
                checkhdid = ini.IniReadValue("SP", "HARDID");
                generatemachineuid = ini.IniReadValue("SP", "GENERATEMCHNUID");
                txtPROCESSORKEY.Text = "";
                txtHARDWAREKEY.Text = "";
                txtMachineUid.Text = "";
                if (checkpid == "Y")
                {
                    // The processor and disk values come from HardwareInfo and are kept in pid and
                    // hdid as well as shown in the boxes.
                    pid = HardwareInfo.GetProcessorId();
                    txtPROCESSORKEY.Text = pid;
                }
                if (checkhdid == "Y")
                {
                    hdid = HardwareInfo.GetHDDSerialNo();
                    txtHARDWAREKEY.Text = hdid;
                }
                if (generatemachineuid.Equals("Y"))
                {
                    // This local server shadows the field of the same name and only points the WMI
                    // scope at the local machine's root\CIMV2 namespace.
                    string server = "localhost";
                    ManagementScope scope = new System.Management.ManagementScope(string.Format("\\\\{0}\\root\\CIMV2", server), null);
                    scope.Connect();
                    ObjectQuery query = new ObjectQuery("SELECT UUID FROM Win32_ComputerSystemProduct");
                    ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
                    // If the query returns more than one product row, each one overwrites the box,
                    // so the last UUID is the one shown.
                    foreach (ManagementObject mm in searcher.Get())
                    {
                        txtMachineUid.Text = mm["UUID"].ToString();
                    }
                }
            }
            catch (Exception ert)
            {
                MessageBox.Show(ert.Message);
            }
        }

        /// <summary>
        /// Returns true only when the text is two four-digit years one apart and the end picker is
        /// on 31 March of the second year; each failed check shows its own message and returns
        /// false straight away.
        /// </summary>
        public bool ValidateFinancialYear(string financialYear)
        {
            // The pattern is anchored at both ends, so "2015-2016 " or "15-16" fail here before
            // any number is parsed.
            Regex regex = new Regex(@"^\d{4}-\d{4}$");
            if (!regex.IsMatch(financialYear))
            {
                MessageBox.Show("Invalid financial year format. Please use the format yyyy-yyyy.");
                return false;
            }

            // The regex guarantees two groups of four digits, so both parses succeed; for
            // "2015-2016" startYear is 2015 and endYear is 2016.
            string[] years = financialYear.Split('-');
            int startYear = int.Parse(years[0]);
            int endYear = int.Parse(years[1]);

            if (endYear < startYear)
            {
                MessageBox.Show("End year must be greater than or equal to start year.");
                return false;
            }

            // Years must be adjacent: "2015-2017" passes the order check above but fails here.
            if (startYear + 1 != endYear)
            {
                MessageBox.Show("The financial year should be in valid format.. Please use the format like 2015-2016.");
                return false;
            }

           // For "2015-2016" the expected range is 1 April 2015 to 31 March 2016; the picker texts
           // are parsed with the current culture.
           DateTime expectedStartDate = new DateTime(startYear, 4, 1);
           DateTime expectedEndDate = new DateTime(endYear, 3, 31);
           DateTime actualStartDate = DateTime.Parse(dateStart.Text);
           DateTime actualEndDate = DateTime.Parse(dateEnd.Text);
            // Equality also compares the time, so this passes only when the end picker's text
            // parses to midnight on 31 March of the end year.
            if (actualEndDate != expectedEndDate)
            {
                MessageBox.Show("The financial year end date must be correct.");
                return false;
            }

            // With adjacent years, 1 April of the start year always comes before 31 March of the
            // end year, so for text that reaches this point this check does not reject it.
            if (expectedStartDate > expectedEndDate)
            {
                MessageBox.Show("The financial year start date cannot be after the end date.");
                return false;
            }

            return true;
        }
    }
}
