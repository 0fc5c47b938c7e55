/*
 * Runs the login form's startup licence check. It reads feature switches from an INI file, builds
 * a machine identifier from processor, disk and WMI data, and looks up this machine's encrypted
 * enrollment row in the local database. Depending on the result it opens the
 * database-configuration form, opens the registration form, or goes on to the login screen. When
 * the enrollment row asks for it and a web request succeeds, UACTIVE first copies the matching
 * LICENSE_ACTIVE record into the local tables, and then LOGINLOAD fills the session list. The
 * steps share the fields da, ds and con, so each query replaces the previous DataSet.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;
using System.Speech.Synthesis;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Management;
using System.Net;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class LOGIN : Form
    {
        /// <summary>
        /// Connection to the database reached through dlac. It holds AUTOENROLL, the organization,
        /// session and login tables, and every local query and update in this form uses it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Connection built from dgac's connection string. It is used only for the LICENSE_ACTIVE
        /// select and update in UACTIVE.
        /// </summary>
        SqlConnection oconn = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        DataGAccess dgac = new DataGAccess();
        DataMYSAccess dmysac = new DataMYSAccess();
        SpeechSynthesizer speaker = new SpeechSynthesizer();
        string passuid = "";
        string textuid = "";
        string pwd = "";
        string getpwd = "";
        /// <summary>
        /// The "Y"/"N" switches below hold defaults that Form1_Load overwrites with values read
        /// from the INI file. Code compares them with "Y" exactly, so any other text counts as off.
        /// </summary>
        string checkpid = "Y";
        string checkhdid = "Y";
        string generatemachineuid = "Y";
        string playvoice = "Y";
        string vedocalertshow = "N";
        string vedocalertotshow = "N";
        string showcustommsg = "N";
        /// <summary>
        /// SoftBlink starts its colour loop only while this value is exactly "act".
        /// </summary>
        string applicationval = "act";
        string menuName = "";
        String isTrueMenu = "false";
        String exdate = "";
        String lexpdate = "";
        /// <summary>
        /// The l-prefixed strings hold decrypted flag text from AUTOENROLL or LICENSE_ACTIVE. They
        /// are compared with the literal strings "True" and "False", not parsed as booleans.
        /// </summary>
        String luactive = "False";
        string lactive = "False";
        string lactiveinfo = "False";
        string lactiveftpinfo = "False";
        string lactiveadminlicf = "False";
        string lactiveexpmsg = "False";
        String llicenseno = "";
        string lactivefeatures = "False";
        string defformname = "";
        string enbltyremenu = "Y";
        /// <summary>
        /// WMI product UUID of this machine. When it stays empty, enrolllic is used as the machine
        /// identifier in every lookup and update instead.
        /// </summary>
        string machineuid = "";
        string askclosemain = "N";

        /// <summary>
        /// Creates the connections before InitializeComponent and picks a speech voice for Play.
        /// </summary>
        public LOGIN()
        {
            dlac.CreateConnection();
            // Only the connection string is taken from the data-access object. The form then opens
            // and closes its own SqlConnection.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            dgac.CreateConnection();
            oconn = new SqlConnection(dgac.SqlCon.ConnectionString);
            dmysac.CreateConnection();
            mscon = new SqlConnection(dmysac.SqlCon.ConnectionString);
            // The loop overwrites voicename on each pass, so the last installed voice wins. With
            // no voices installed, voicename keeps whatever value it had before.
            foreach (InstalledVoice voice in speaker.GetInstalledVoices())
            {
                voicename = voice.VoiceInfo.Name;
            }
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                panel2.Hide();
                label9.Text = "";
                label10.Text = "";
                label11.Text = "";
                label12.Text = "";
                label13.Text = "";
                // Bitmaps load from a fixed folder. If a file is missing, the exception lands in
                // the general catch and the rest of the startup is skipped.
                this.BackgroundImage = new System.Drawing.Bitmap(@"C:\TMSOFTWAREREPORTS\transport.jpg");
                panel2.BackgroundImage = new System.Drawing.Bitmap(@"C:\TMSOFTWAREREPORTS\ISE.jpg");
                UpdateOpenFormsMenu();
                // Every switch comes from the "SP" section of SETTING.ini in the same folder.
                IniFile INI = new IniFile(@"C:\TMSOFTWAREREPORTS\SETTING.ini");
                checkpid = INI.IniReadValue("SP", "PROCID");
                checkhdid = INI.IniReadValue("SP", "HARDID");
                generatemachineuid = INI.IniReadValue("SP", "GENERATEMCHNUID");
                playvoice = INI.IniReadValue("SP", "PLAYVOICE");
                enbltyremenu = INI.IniReadValue("SP", "ENBLTYREMENU");
                vedocalertshow = INI.IniReadValue("SP", "VEDOCALERTSHOW");
                vedocalertotshow = INI.IniReadValue("SP", "VEDOCALERTOTSHOW");
                showcustommsg = INI.IniReadValue("SP", "SHWCMSG");
                askclosemain = INI.IniReadValue("SP", "ASKCLOSEMAIN");
                // The blinker picture is shown only when VEDOCALERTOTSHOW is exactly "Y".
                pbACTBLINKER.Visible = (vedocalertotshow.Equals("Y")) ? true : false;


                if (playvoice == "Y")
                {
                    // Speech runs asynchronously, so startup continues while the greeting plays.
                    Play("Welcome User Please Enjoy TELRONO and make your business more effective and responsive");
                }
                mname = System.Environment.MachineName;
                if (checkpid == "Y")
                {
                    pid = HardwareInfo.GetProcessorId();
                }
                if (checkhdid == "Y")
                {
                    hdid = HardwareInfo.GetHDDSerialNo();
                }
                if (generatemachineuid.Equals("Y"))
                {
                    string mn = "localhost";
                    // Connects to the local machine's CIMV2 WMI namespace with default
                    // credentials.
                    ManagementScope Scope = new ManagementScope(String.Format("\\\\{0}\\root\\CIMV2", mn), null);
                    Scope.Connect();
                    ObjectQuery Query = new ObjectQuery("SELECT UUID FROM Win32_ComputerSystemProduct");
                    ManagementObjectSearcher Searcher = new ManagementObjectSearcher(Scope, Query);

                    // If WMI returns several product objects, only the last UUID is kept.
                    foreach (ManagementObject WmiObject in Searcher.Get())
                    {
                        machineuid = WmiObject["UUID"].ToString();

                    }
                }

                // Builds the fallback licence string from slices of the processor and disk IDs.
                // For example, a processor ID "0123456789AB" gives Substring(3, 7) = "3456789".
                // The processor ID needs at least 10 characters, and the disk serial at least 7 or
                // 12 characters depending on the branch. A shorter ID throws
                // ArgumentOutOfRangeException, which reaches the general catch.
                if (checkpid == "Y")
                {
                    if (checkhdid == "Y")
                    {
                        enrolllic = "AUTO" + pid.Substring(3, 7) + "TELRONO" + hdid.Substring(2, 5) + "2015POS";
                    }
                    else
                    {
                        enrolllic = "AUTO" + pid.Substring(3, 7) + "TELRONO" + pid.Substring(6, 9) + "2015POS";
                    }
                }
                else
                {
                    if (checkhdid == "Y")
                    {
                        enrolllic = "AUTO" + hdid.Substring(4, 8) + "TELRONO" + hdid.Substring(2, 5) + "2015POS";
                    }
                    else
                    {
                        // With both hardware checks off, every machine gets this same fixed
                        // string.
                        enrolllic = "AUTOBFBFF00TELRONO4567892015POS";
                    }
                }




                // Only the first organization row is read. Its name and location become the firm
                // and location keys for the enrollment lookup.
                String cmdt2 = "select Organization_Name,Location from TELRONO_ORGANIZATION";
                da = new SqlDataAdapter(cmdt2, con);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_ORGANIZATION");
                if (ds.Tables["TELRONO_ORGANIZATION"].Rows.Count > 0)
                {
                    firm = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                    comlocation = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Location"].ToString();
                }
                // Looks up this machine's enrollment by encrypted machine identifier, machine
                // name, location and firm. No matching row is treated as an unconfigured database,
                // not as an unregistered machine.
                String cmdt1 = "select Status,MachineUId,MachineUIdBckUp,Enroll_No,ExpiryDate,BegDays,ActiveFlash,Message,BalAmount,UActive,ActiveAdminLicF,ActiveExpMsg from AUTOENROLL where MachineUId=@MachineUId and Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm";
                da = new SqlDataAdapter(cmdt1, con);
                // Encrypts the WMI UUID when one was found, otherwise the hardware-derived
                // enrolllic. The same choice is repeated wherever AUTOENROLL is matched, so all
                // the queries agree on the key.
                da.SelectCommand.Parameters.AddWithValue("@MachineUId", string.IsNullOrEmpty(machineuid) ? EDMachineUId.Encrypt(enrolllic) : EDMachineUId.Encrypt(machineuid));
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "AUTOENROLL");
                if (ds.Tables["AUTOENROLL"].Rows.Count > 0)
                {
                    // Each stored column is decrypted with the helper matching its kind. A value
                    // that cannot be decrypted throws CryptographicException and leads to the
                    // registration form.
                    llicenseno = EDLicense.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["Enroll_No"].ToString());
                    lexpdate = EDDate.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["ExpiryDate"].ToString());
                    luactive = EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["UActive"].ToString());
                    lactiveadminlicf = EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["ActiveAdminLicF"].ToString());
                    lactiveexpmsg = EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["ActiveExpMsg"].ToString());
                    // Registration is required when the decrypted Status is "False", when the
                    // enrollment number is empty, or when the stored MachineUId text differs from
                    // the freshly computed encrypted identifier.
                    if (EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["Status"].ToString()).Equals("False") || string.IsNullOrEmpty(ds.Tables["AUTOENROLL"].Rows[0]["Enroll_No"].ToString()) || !ds.Tables["AUTOENROLL"].Rows[0]["MachineUId"].ToString().Equals(string.IsNullOrEmpty(machineuid) ? EDMachineUId.Encrypt(enrolllic) : EDMachineUId.Encrypt(machineuid)))
                    {
                        REGISTRATION f3 = new REGISTRATION();
                        // A new REGISTRATION is shown, owned by the login form, only when no
                        // REGISTRATION is already open.
                        if (IsFormAlreadyOpen(typeof(REGISTRATION)) == null)
                        {
                            f3.Owner = this;
                            f3.Show();
                        }
                        else
                        {
                            f3.BringToFront();
                            f3.Focus();
                        }
                    }
                    else
                    {
                        // The expiry reminder is considered only when ActiveFlash decrypts to
                        // "True".
                        if (EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["ActiveFlash"].ToString()).Equals("True"))
                        {
                            DateTime ExpDt = Convert.ToDateTime(lexpdate);
                            // The date is formatted and parsed back to drop today's time of day,
                            // so the difference counts whole days. Example: expiry 10 days ahead
                            // with BegDays 15 gives 10 <= 15, so the reminder panel appears. With
                            // expiry 20 days ahead it does not.
                            if (ExpDt.Subtract(Convert.ToDateTime(DateTime.Now.ToString("dd/MM/yyyy"))).TotalDays <= Convert.ToDouble(ds.Tables["AUTOENROLL"].Rows[0]["BegDays"].ToString()))
                            {
                                pnlReminder.Visible = true;
                                // The day count is shown only when the ActiveExpMsg flag is not
                                // "False". Otherwise the label is cleared.
                                lbllicenseexp.Text = lactiveexpmsg.Equals("False") ? "" : (ExpDt.Subtract(Convert.ToDateTime(DateTime.Now.ToString("dd / MM / yyyy"))).TotalDays).ToString() + " Days to go to expire license.";
                                lblMessage.Text = ds.Tables["AUTOENROLL"].Rows[0]["Message"].ToString();
                                // The reminder, non-reminder and non-flash branches all end the
                                // same way. When UActive is "True", the licence refresh runs
                                // before LOGINLOAD, so the session list loads after the local
                                // tables are updated.
                                if (luactive == "True")
                                {
                                    UACTIVE();
                                }
                                LOGINLOAD();
                                txtUID.Focus();
                            }
                            else
                            {
                                if (luactive == "True")
                                {
                                    UACTIVE();
                                }
                                LOGINLOAD();
                                txtUID.Focus();
                            }
                        }
                        else
                        {
                            if (luactive == "True")
                            {
                                UACTIVE();
                            }
                            LOGINLOAD();
                            txtUID.Focus();
                        }
                    }

                }
                else
                {
                    // No enrollment row for this machine, firm and location opens the database
                    // configuration form.
                    CONFIGUREDATABASE f3 = new CONFIGUREDATABASE();
                    if (IsFormAlreadyOpen(typeof(CONFIGUREDATABASE)) == null)
                    {
                        f3.Owner = this;
                        f3.Show();
                    }
                    else
                    {
                        f3.BringToFront();
                        f3.Focus();
                    }
                }
            }
            catch (SqlException ex)
            {
                CONFIGUREDATABASE f3 = new CONFIGUREDATABASE();
                if (IsFormAlreadyOpen(typeof(CONFIGUREDATABASE)) == null)
                {
                    f3.Owner = this;
                    f3.Show();
                }
                else
                {
                    f3.BringToFront();
                    f3.Focus();
                }
            }
            catch (System.Security.Cryptography.CryptographicException ex)
            {
                REGISTRATION f3 = new REGISTRATION();
                if (IsFormAlreadyOpen(typeof(REGISTRATION)) == null)
                {
                    f3.Owner = this;
                    f3.Show();
                }
                else
                {
                    f3.BringToFront();
                    f3.Focus();
                }
            }
            catch (System.FormatException ex)
            {
                REGISTRATION f3 = new REGISTRATION();
                if (IsFormAlreadyOpen(typeof(REGISTRATION)) == null)
                {
                    f3.Owner = this;
                    f3.Show();
                }
                else
                {
                    f3.BringToFront();
                    f3.Focus();
                }
            }
            catch (Exception ex)
            {
                // The exception text is discarded. Only a generic message reaches the user.
                ex.ToString();
                MessageBox.Show("Please Run Software as an Administrator or Please Check Connection");
            }
            finally
            {
                // Runs after every path. It covers the case where an exception left the local
                // connection open.
                con.Close();
            }

        }

        /// <summary>
        /// Fills the session combo box from the local session table, then preselects the active
        /// session. The first query binds all sessions and clears the selection with index -1. The
        /// second query sets the combo text to the first session whose Status is 'True', so that
        /// item becomes selected. With no sessions at all, the combo stays unbound.
        /// </summary>
        private void LOGINLOAD()
        {
            try
            {
                String cmdt2 = "select Session from TELRONO_SESSION";
                // The adapter opens and closes the closed connection itself during Fill, so no
                // explicit Open is needed here.
                da = new SqlDataAdapter(cmdt2, con);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_SESSION");
                if (ds.Tables["TELRONO_SESSION"].Rows.Count > 0)
                {
                    cmbSession.DataSource = ds.Tables["TELRONO_SESSION"];
                    cmbSession.DisplayMember = "Session";
                    cmbSession.SelectedIndex = -1;
                }

                cmdt2 = "select Session from TELRONO_SESSION where Status='True'";
                da = new SqlDataAdapter(cmdt2, con);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_SESSION");
                if (ds.Tables["TELRONO_SESSION"].Rows.Count > 0)
                {
                    cmbSession.Text = ds.Tables["TELRONO_SESSION"].Rows[0]["Session"].ToString();
                }
            }
            catch (SqlException sqlEx)
            {
                MessageBox.Show(sqlEx.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Refreshes the local licence state from LICENSE_ACTIVE when a web request succeeds. If no
        /// web request succeeds, the method does nothing and the local values stay as they were. On
        /// a match, it copies expiry, amounts and flags into AUTOENROLL (encrypted), records this
        /// login on LICENSE_ACTIVE, writes the encrypted expiry to the organization table, and
        /// enables or disables users. With no match, it marks the local enrollment Status as
        /// encrypted "False", so the next start opens registration.
        /// </summary>
        private void UACTIVE()
        {
            try
            {
                if (CheckInternetConnection())
                {
                    String cmdt1 = "select ExpiryDate,BegDays,TotalAmount,PayAmount,BalAmount,Active,ActiveFlash,ActiveSms,UActive,LFTLIC,Message,ActiveInfo,ActiveFTPInfo,ActiveAdminLicF,ActiveExpMsg from LICENSE_ACTIVE where Firm=@Firm and Location=@Location and MachineName=@MachineName and LicenseNo=@LicenseNo and MachineUId=@MachineUId and SoftwareType=@SoftwareType";
                    da = new SqlDataAdapter(cmdt1, oconn);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                    da.SelectCommand.Parameters.AddWithValue("@MachineName", mname);
                    da.SelectCommand.Parameters.AddWithValue("@LicenseNo", llicenseno);
                    // LICENSE_ACTIVE is matched on the plain machine identifier. The AUTOENROLL
                    // statements below match on its encrypted form.
                    da.SelectCommand.Parameters.AddWithValue("@MachineUId", string.IsNullOrEmpty(machineuid) ? enrolllic : machineuid);
                    da.SelectCommand.Parameters.AddWithValue("@SoftwareType", "Transport");
                    dsOLICENSE = new DataSet();
                    da.Fill(dsOLICENSE, "LICENSE_ACTIVE");
                    if (dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows.Count > 0)
                    {
                        // Keeps the raw Active text. It later decides which login rows are
                        // activated or deactivated.
                        lactive = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["Active"].ToString();

                        cmdt1 = "update AUTOENROLL set ExpiryDate=@ExpiryDate,BegDays=@BegDays,Message=@Message,BalAmount=@BalAmount,Status=@Status,ActiveFlash=@ActiveFlash,ActiveSms=@ActiveSms,UActive=@UActive,LFTLIC=@LFTLIC,ActiveInfo=@ActiveInfo,ActiveFTPInfo=@ActiveFTPInfo,ActiveAdminLicF=@ActiveAdminLicF,ActiveExpMsg=@ActiveExpMsg where Machine_Name=@Machine_Name and MachineUId=@MachineUId and Enroll_No=@Enroll_No and Firm=@Firm";
                        cmd = new SqlCommand(cmdt1, con);
                        // The server's expiry is normalised to dd/MM/yyyy before encryption, so
                        // Form1_Load can decrypt and parse it on the next start.
                        cmd.Parameters.AddWithValue("@ExpiryDate", EDDate.Encrypt(Convert.ToDateTime(dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ExpiryDate"].ToString()).ToString("dd/MM/yyyy")));
                        // Convert.ToInt32 throws FormatException for a non-numeric BegDays. The
                        // general catch then shows the message and the updates below are skipped.
                        cmd.Parameters.AddWithValue("@BegDays", Convert.ToInt32(dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["BegDays"].ToString()));
                        cmd.Parameters.AddWithValue("@Message", dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["Message"].ToString());
                        cmd.Parameters.AddWithValue("@BalAmount", dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["BalAmount"].ToString());
                        cmd.Parameters.AddWithValue("@Status", EDIActive.Encrypt(dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["Active"].ToString()));
                        cmd.Parameters.AddWithValue("@ActiveFlash", EDIActive.Encrypt(dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveFlash"].ToString()));
                        cmd.Parameters.AddWithValue("@ActiveSms", EDIActive.Encrypt(dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveSms"].ToString()));
                        cmd.Parameters.AddWithValue("@UActive", EDIActive.Encrypt(dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["UActive"].ToString()));
                        cmd.Parameters.AddWithValue("@LFTLIC", EDIActive.Encrypt(dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["LFTLIC"].ToString()));
                        cmd.Parameters.AddWithValue("@ActiveInfo", EDIActive.Encrypt(dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveInfo"].ToString()));
                        cmd.Parameters.AddWithValue("@ActiveFTPInfo", EDIActive.Encrypt(dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveFTPInfo"].ToString()));
                        cmd.Parameters.AddWithValue("@ActiveAdminLicF", EDIActive.Encrypt(dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveAdminLicF"].ToString()));
                        cmd.Parameters.AddWithValue("@ActiveExpMsg", EDIActive.Encrypt(dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveExpMsg"].ToString()));
                        cmd.Parameters.AddWithValue("@Machine_Name", mname);
                        cmd.Parameters.AddWithValue("@MachineUId", string.IsNullOrEmpty(machineuid) ? EDMachineUId.Encrypt(enrolllic) : EDMachineUId.Encrypt(machineuid));
                        cmd.Parameters.AddWithValue("@Enroll_No", EDLicense.Encrypt(llicenseno));
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        // SqlCommand does not open its connection, so each statement is wrapped in
                        // its own Open/Close pair.
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        cmdt1 = "update LICENSE_ACTIVE set LastRunningDate=@LastRunningDate, LastAccessTime=@LastAccessTime, AccessForm=@AccessForm where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and MachineName=@MachineName and Location=@Location and Firm=@Firm";
                        gcmd = new SqlCommand(cmdt1, oconn);
                        // The date round-trips through a "dd MMMM yyyy" string, which stores the
                        // current date with a midnight time.
                        gcmd.Parameters.AddWithValue("@LastRunningDate", Convert.ToDateTime(DateTime.Now.ToString("dd MMMM yyyy")));
                        // The access time is stored as 12-hour text with an AM/PM marker.
                        gcmd.Parameters.AddWithValue("@LastAccessTime", DateTime.Now.ToString("hh:mm:ss tt"));
                        gcmd.Parameters.AddWithValue("@AccessForm", "Login");
                        gcmd.Parameters.AddWithValue("@SoftwareType", "Transport");
                        gcmd.Parameters.AddWithValue("@LicenseNo", llicenseno);
                        gcmd.Parameters.AddWithValue("@MachineName", mname);
                        gcmd.Parameters.AddWithValue("@Location", comlocation);
                        gcmd.Parameters.AddWithValue("@Firm", firm);
                        oconn.Open();
                        gcmd.ExecuteNonQuery();
                        oconn.Close();
                        // This update has no WHERE clause, so every organization row gets the new
                        // encrypted expiry.
                        cmdt1 = "update TELRONO_ORGANIZATION set Expiry_Date=@Expiry_Date";
                        cmd = new SqlCommand(cmdt1, con);
                        cmd.Parameters.AddWithValue("@Expiry_Date", EDDate.Encrypt(Convert.ToDateTime(dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ExpiryDate"].ToString()).ToString("dd/MM/yyyy")));
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // An active licence re-enables login rows of Type 'T'. An inactive one
                        // disables every login except those of Type 'Admin'.
                        if (lactive == "True")
                        {
                            cmdt1 = "update TELRONO_LOGIN set Status='Active' where Type='T'";
                            cmd = new SqlCommand(cmdt1, con);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        else
                        {
                            cmdt1 = "update TELRONO_LOGIN set Status='InActive' where Type<>'Admin'";
                            cmd = new SqlCommand(cmdt1, con);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }
                    else
                    {
                        // The server has no matching licence row, so the local enrollment is
                        // marked inactive. The matching keys are the same as in the AUTOENROLL
                        // update above.
                        cmdt1 = "update AUTOENROLL set Status=@Status where MachineUId=@MachineUId and Machine_Name=@Machine_Name and Enroll_No=@Enroll_No and Firm=@Firm";
                        cmd = new SqlCommand(cmdt1, con);
                        cmd.Parameters.AddWithValue("@Status", EDIActive.Encrypt("False"));
                        cmd.Parameters.AddWithValue("@MachineUId", string.IsNullOrEmpty(machineuid) ? EDMachineUId.Encrypt(enrolllic) : EDMachineUId.Encrypt(machineuid));
                        cmd.Parameters.AddWithValue("@Machine_Name", mname);
                        cmd.Parameters.AddWithValue("@Enroll_No", EDLicense.Encrypt(llicenseno));
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }

                }

            }
            catch (SqlException sqlEx)
            {
                MessageBox.Show(sqlEx.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Closes the local connection after any failure partway through the updates.
                con.Close();
            }

        }


        /// <summary>
        /// Returns true when a stream to a fixed public web address opens, and false on any
        /// exception. The response is never read, and both the stream and the client are disposed
        /// before returning.
        /// </summary>
        public static bool CheckInternetConnection()
        {
            try
            {
                using (var client = new WebClient())
                using (var stream = client.OpenRead("http://www.google.com"))
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Uses the voice name chosen in the constructor. SpeakAsync returns before speech ends.
        /// </summary>
        private void Play(string words)
        {
            speaker.SelectVoice(voicename);
            speaker.SpeakAsync(words);
        }

        /// <summary>
        /// Closes every open form whose Name is not "LOGIN". The forms are copied to a list first,
        /// because closing a form removes it from Application.OpenForms, and changing that
        /// collection while enumerating it would throw.
        /// </summary>
        private void closeAllActiveForm()
        {
            List<Form> lstForms = new List<Form>();
            foreach (Form frm in Application.OpenForms)
            {
                lstForms.Add(frm);
            }
            foreach (Form frm in lstForms)
            {
                if (frm.Name != "LOGIN")
                {
                    frm.Close();
                }
            }
        }

        /// <summary>
        /// Returns the first open form whose runtime type equals FormType exactly; a form of a
        /// derived type does not match. Returns null when no form of that type is open.
        /// </summary>
        public static Form IsFormAlreadyOpen(Type FormType)
        {
            foreach (Form OpenForm in Application.OpenForms)
            {
                if (OpenForm.GetType() == FormType)
                    return OpenForm;
            }

            return null;
        }
        /// <summary>
        /// Cycles the colour of ctrl back and forth between c2 and c1 once every CycleTime_ms,
        /// setting BackColor when BkClr is true and ForeColor otherwise. The loop has no exit
        /// condition. It stops only when an exception is thrown, and the empty catch discards that
        /// exception.
        /// </summary>
        private async void SoftBlink(Control ctrl, Color c1, Color c2, short CycleTime_ms, bool BkClr)
        {
            try
            {
                // Stores the stopwatch in a shared field, so a later call replaces the instance
                // the running loops keep reading through that field.
                sw = new System.Diagnostics.Stopwatch();
                sw.Start();
                // Example: CycleTime_ms 1000 gives halfCycle 500.
                Int16 halfCycle = (Int16)Math.Round(CycleTime_ms * 0.5);
                if (this.applicationval.Equals("act"))
                {
                    while (true)
                    {
                        // The one-millisecond await hands control back to the UI thread on each
                        // pass, so the form stays responsive.
                        await Task.Delay(1);
                        // f runs from 1 down to 0 and back within each cycle. With a 1000 ms
                        // cycle, elapsed 0 gives 1 (colour c2), elapsed 500 gives 0 (colour c1),
                        // and elapsed 250 gives 0.5 (the midpoint).
                        double f = (double)Math.Abs(sw.ElapsedMilliseconds % CycleTime_ms - halfCycle) / halfCycle;
                        // Each channel is interpolated linearly from c1 toward c2 by f. For
                        // example, c1.R 0 and c2.R 200 at f 0.5 give 100.
                        int r = (Int16)Math.Round((double)(c2.R - c1.R) * f) + c1.R;
                        int g = (Int16)Math.Round((double)(c2.G - c1.G) * f) + c1.G;
                        int b = (Int16)Math.Round((double)(c2.B - c1.B) * f) + c1.B;
                        Color col = Color.FromArgb(r, g, b);
                        if (BkClr) ctrl.BackColor = col;
                        else ctrl.ForeColor = col;
                    }

                }
            }
            catch { }
        }

    }
}
