/*
 * Lets the user create, re-flag or delete a financial-year session for the firm named in the
 * owning LOGIN form's caption, with all reads and writes going through the one SqlConnection held
 * in con. Session_Load reads the user, firm and previous session from the owner, the firm's active
 * FileName and the backup drive, then fills the session combo through sessionBind. Each change of
 * the combo text runs cmbSession_TextChanged, which copies the stored dates and default flag into
 * the pickers and checkbox. btnSave_Click either updates an existing session or validates and
 * inserts a new one, copying the previous session's 'Ssn' transaction rows, while btnDelete_Click
 * backs up the database through SMO and then removes the session's rows from several tables. Both
 * end by marking the user logged off and calling Application.Exit, and every command opens and
 * closes con around itself, with no transaction spanning them.
 */
using System;

using System.Data;


using System.Windows.Forms;

using System.Data.SqlClient;

using TRANSPORTMANAGEMENTSOFTWARE.CLASS;

using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
using System.IO;
using System.Text.RegularExpressions;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class CREATEDELETESESSION : Form
    {
        /// <summary>
        /// Shared by every handler; each command opens it just before executing and closes it right
        /// after, and the finally blocks close it again so a failure never leaves it open.
        /// </summary>
        SqlConnection con;
        Server srv;
        ServerConnection conn;

        SqlCommand cmd;
        SqlDataAdapter da;

        DataTable dt;
        DataTable dtCMPINFO;

        DataSet ds;
        DataSet dsSSN;

        SqlDataReader readSession;
        Backup bkp;

        DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// Set only through DATA; it stays empty unless DATA is called, and it feeds both the
        /// start-year exemption in ValidateFinancialYear and the logoff update after save or
        /// delete.
        /// </summary>
        String userid = "";
        String filetext = "";
        String firm, date;
        String userlevel, previoussession, buid;
        /// <summary>
        /// Written into SsnType for every newly inserted session; nothing here changes it.
        /// </summary>
        String ssntype = "AS";
        /// <summary>
        /// These backup fields are filled by checkdirectoryexist and read by BACKUPDB, so
        /// checkdirectoryexist has to run first or the backup gets empty server, database and path
        /// values.
        /// </summary>
        String filedbbackupName = "";
        String sZipFile = "";
        String servername = "";
        String databaseName = "";
        String dbuid = "";
        String dbpwd = "";
        String directory, mname;
        String connectionString;
        /// <summary>
        /// Fallback used when PCSNP_DRIVE has no row; Session_Load overwrites it with the stored
        /// value.
        /// </summary>
        String drive = @"D:\";

        public CREATEDELETESESSION()
        {
            // CreateConnection must run before SqlCon is read, because the form's own connection
            // is built from its connection string.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);

            InitializeComponent();
        }

        /// <summary>
        /// Only uid is kept; pwd and type are accepted but not stored.
        /// </summary>
        public void DATA(String uid, String pwd, String type)
        {

            this.userid = uid;
        }

        /// <summary>
        /// Pulls context from the owning form, then loads the firm's active FileName, the backup
        /// drive and the session list.
        /// </summary>
        private void Session_Load(object sender, EventArgs e)
        {
            try
            {
                // The form must be shown with a LOGIN owner; any other owner type or no owner
                // makes the following lines throw, and the general catch below reports it.
                LOGIN MDIParent1 = (LOGIN)this.Owner;

                date = MDIParent1.label9.Text;
                userlevel = MDIParent1.lbluserlevel.Text;
                // Takes everything after the first "->" in the owner's caption; "MAIN->ABC" gives
                // "ABC", and a caption without "->" gives IndexOf -1, so Substring(1) just drops
                // the first character.
                firm = MDIParent1.Text.Substring(MDIParent1.Text.IndexOf("->") + 2);
                // Expected as "yyyy-yyyy", because ValidateFinancialYear and the prefix rewrite in
                // btnSave_Click split and parse it that way.
                previoussession = MDIParent1.label13.Text;
                buid = MDIParent1.lbluid.Text;

                mname = System.Environment.MachineName;

                this.Text = "SESSION->" + firm;

                // Only the first active row for this firm is used; with none, filetext stays empty
                // and new sessions are inserted with an empty FileName.
                String getSession = "select FileName from PCSNP_SESSION where Status='True' and Firm=@Firm";
                da = new SqlDataAdapter(getSession, con);

                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                ds = new DataSet();
                // Fill opens and closes a closed connection by itself, so no explicit Open is
                // needed for these adapter reads.
                da.Fill(ds, "PCSNP_SESSION");

                if (ds.Tables["PCSNP_SESSION"].Rows.Count > 0)
                {
                    filetext = ds.Tables["PCSNP_SESSION"].Rows[0]["FileName"].ToString();
                }

                String getDrive = "select Drive from PCSNP_DRIVE";
                da = new SqlDataAdapter(getDrive, con);

                ds = new DataSet();
                da.Fill(ds, "PCSNP_DRIVE");

                if (ds.Tables["PCSNP_DRIVE"].Rows.Count > 0)
                {
                    // Used verbatim as the backup folder, and BACKUPDB appends the database name
                    // directly to it, so the stored value needs its trailing separator.
                    drive = ds.Tables["PCSNP_DRIVE"].Rows[0]["Drive"].ToString();
                }
                else { drive = @"D:\"; }

                sessionBind();
                cmbSession.Focus();
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message, "Error 81", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 85", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Lists sessions from every firm, because the query has no Firm filter; with zero rows the
        /// combo keeps whatever DataSource it already had.
        /// </summary>
        public void sessionBind()
        {
            try
            {
                String getSession = "select Session from PCSNP_SESSION";
                da = new SqlDataAdapter(getSession, con);

                ds = new DataSet();
                da.Fill(ds, "PCSNP_SESSION");

                if (ds.Tables["PCSNP_SESSION"].Rows.Count > 0)
                {
                    cmbSession.DataSource = ds.Tables["PCSNP_SESSION"];
                    cmbSession.DisplayMember = "Session";
                    // Clears the selection so the combo starts empty rather than showing the first
                    // session.
                    cmbSession.SelectedIndex = -1;
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message, "Error 110", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 114", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Accepts a new session name only when it is "yyyy-yyyy", starts after the previous
        /// session's start year, spans exactly one year, and the pickers show 1 April and 31 March
        /// of those years.
        /// </summary>
        public bool ValidateFinancialYear(string financialYear)
        {
            // Guarantees both parts are four digits, which the int.Parse calls below and the
            // Substring(2, 2) calls in btnSave_Click depend on.
            Regex reg = new Regex(@"^\d{4}-\d{4}$");
            if (!reg.IsMatch(financialYear))
            {
                MessageBox.Show("Invalid financial year format. Please use the format yyyy-yyyy.");
                return false;
            }

            // previoussession has no format check here; if it is not two numbers split by '-',
            // int.Parse throws and btnSave_Click's general catch shows the error.
            string[] currentYears = previoussession.Split('-');
            int currentStartYear = int.Parse(currentYears[0]);
            int currentEndYear = int.Parse(currentYears[1]);

            string[] years = financialYear.Split('-');
            int startYear = int.Parse(years[0]);
            int endYear = int.Parse(years[1]);

            // This check is skipped when userid equals one fixed string. Example: with previous
            // "2023-2024", a new "2023-2024" or "2022-2023" is rejected, while "2024-2025" passes.
            if (startYear <= currentStartYear && userid != "PIHlZKfFEF0bPqV7JNtVNufaE/F4KEh6H1KrFgTxq9c=")
            {
                MessageBox.Show("The new financial year must be after the current year");
                return false;
            }

            if (endYear < startYear)
            {
                MessageBox.Show("End year must be greater than or equal to start year.");
                return false;
            }
            else if ((startYear+1) != endYear)
            {
                MessageBox.Show("The financial year should be in valid format.. Please use the format like "+previoussession+".");
                return false;
            }

            DateTime startDate = new DateTime(startYear, 4, 1);
            DateTime endDate = new DateTime(endYear, 3, 31);

            // The pickers show "dd MMMM yyyy", so parsing their Text gives midnight of the shown
            // day, which lets the exact != comparison with the constructed dates work; parsing
            // uses the current culture.
            DateTime date1 = DateTime.Parse(dateStart.Text);
            DateTime date2 = DateTime.Parse(dateEnd.Text);

            // For "2024-2025" the pickers must read 01 April 2024 and 31 March 2025; any other day
            // fails, even one within the year.
            if (date1 != startDate || date2 != endDate)
            {
                MessageBox.Show("The financial year start date and end date must be correct.");
                return false;
            }

            if (startDate > endDate)
            {
                MessageBox.Show("The financial year start date cannot be after the end date.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Used when the session already exists: only the end picker is compared, and it must equal
        /// 31 March of the second year; the start picker is not checked.
        /// </summary>
        public bool ValidateFinancialYearUpdate(string financialYear)
        {
            // No format check precedes this; the name already matched a stored session, and any
            // parse failure throws to btnSave_Click's catch.
            string[] years = financialYear.Split('-');
            int startYear = int.Parse(years[0]);
            int endYear = int.Parse(years[1]);

            DateTime startDate = new DateTime(startYear, 4, 1);
            DateTime endDate = new DateTime(endYear, 3, 31);

            DateTime date1 = DateTime.Parse(dateStart.Text);
            DateTime date2 = DateTime.Parse(dateEnd.Text);

            if (date2 != endDate)
            {
                MessageBox.Show("The financial year end date must be correct.");
                return false;
            }

            if (startDate > endDate)
            {
                MessageBox.Show("The financial year start date cannot be after the end date.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Existing session: apply the default flag, and if checked also save the picker dates. New
        /// session: validate, insert, copy transactions, apply the default flag, log off and exit.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmbSession.Text.Trim().Equals(""))
                {
                    MessageBox.Show("Session Shouldn't Empty");
                    return;
                }
                else
                {
                    // ExecuteReader needs an open connection, unlike the adapter Fill calls
                    // elsewhere.
                    con.Open();

                    // The existence check is per firm, so the same session name may exist
                    // separately for different firms.
                    String checkSession = "select Session from PCSNP_SESSION where Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(checkSession, con);

                    cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());                    
                    cmd.Parameters.AddWithValue("@Firm", firm); 

                    readSession = cmd.ExecuteReader();

                    if ((readSession != null) && (readSession.HasRows))
                    {
                        
                        // Closed here because each following command reopens con itself.
                        con.Close();
                        if (ValidateFinancialYearUpdate(cmbSession.Text.Trim().ToString())==true)
                        {
                            if (chkSession.Checked == true)
                            {
                                // Clearing Status for the whole firm first, then setting it on
                                // this session, leaves at most one 'True' session for the firm
                                // once both updates succeed.
                                String setDefaultFalse = "update PCSNP_SESSION set Status='False' where Firm=@Firm";
                                cmd = new SqlCommand(setDefaultFalse, con);

                                cmd.Parameters.AddWithValue("@Firm", firm);

                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // On this path the stored StartDate and EndDate are also
                                // overwritten with the picker values.
                                String setDefaultTrue = "update PCSNP_SESSION set Status='True',StartDate=@StartDate,EndDate=@EndDate where Session=@Session and Firm=@Firm";
                                cmd = new SqlCommand(setDefaultTrue, con);

                                cmd.Parameters.AddWithValue("@StartDate", Convert.ToDateTime(dateStart.Text));
                                cmd.Parameters.AddWithValue("@EndDate", Convert.ToDateTime(dateEnd.Text));
                                cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());                                
                                cmd.Parameters.AddWithValue("@Firm", firm);

                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            if (chkSession.Checked == false)
                            {
                                // Unchecked only clears this session's flag; other sessions of the
                                // firm keep theirs.
                                String setDefaultFalse = "update PCSNP_SESSION set Status='False' where Session=@Session and Firm=@Firm";
                                cmd = new SqlCommand(setDefaultFalse, con);

                                cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());                                
                                cmd.Parameters.AddWithValue("@Firm", firm);

                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }

                            // Shown after the updates above have already been applied, then the
                            // combo is cleared.
                            MessageBox.Show("Session Already Exist");

                            cmbSession.Text = "";
                            cmbSession.Focus();
                        }
                    }
                    else
                    {
                        // New session path; nothing is written unless the full validation passes.
                        con.Close();
                        if (ValidateFinancialYear(cmbSession.Text.Trim().ToString()) == true)
                        {
                            // Inserted with Status 'False'; the default flag is applied later,
                            // after the transaction rows are copied.
                            String createSession = "insert into PCSNP_SESSION(Session,StartDate,EndDate,SsnType,FileName,Status,Firm)values(@Session,@StartDate,@EndDate,@SsnType,@FileName,@Status,@Firm)";
                            cmd = new SqlCommand(createSession, con);

                            cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                            cmd.Parameters.AddWithValue("@StartDate", Convert.ToDateTime(dateStart.Text));
                            cmd.Parameters.AddWithValue("@EndDate", Convert.ToDateTime(dateEnd.Text));
                            cmd.Parameters.AddWithValue("@SsnType", ssntype);
                            cmd.Parameters.AddWithValue("@FileName", filetext);
                            cmd.Parameters.AddWithValue("@Status", "False");
                            cmd.Parameters.AddWithValue("@Firm", firm);

                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // Two-digit year pairs for rewriting prefixes: previous "2023-2024"
                            // gives ["23","24"], and new "2024-2025" gives ["24","25"].
                            string[] years = previoussession.Split('-');
                            string[] fyears = (years[0].Substring(2, 2)+"-"+years[1].Substring(2, 2)).Split('-');

                            string[] years1 = cmbSession.Text.Trim().Split('-');
                            string[] fyears1 = (years1[0].Substring(2, 2) + "-" + years1[1].Substring(2, 2)).Split('-');

                            //to company name selection
                            String getCompany = "select Organization_Name from PCSNP_FIRM";
                            // Every row of PCSNP_FIRM is treated as a sub-firm, and the previous
                            // session's 'Ssn' transaction rows are copied separately for each one.
                            da = new SqlDataAdapter(getCompany, con);

                            dtCMPINFO = new DataTable();

                            da.Fill(dtCMPINFO);

                            if (dtCMPINFO.Rows.Count > 0)
                            {
                                foreach (DataRow dr in dtCMPINFO.AsEnumerable())
                                {

                                    // Reads from the previous session, not the new one, so
                                    // transaction definitions carry over into the year being
                                    // created.
                                    String createTransaction = "select Transaction_Type,Transaction_Description,Transaction_Location,Prefix,Ref_Auto from PCSNP_TRANSACTION where LTrnType='Ssn' and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                                    da = new SqlDataAdapter(createTransaction, con);

                                    da.SelectCommand.Parameters.AddWithValue("@Session", previoussession);
                                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", dr["Organization_Name"].ToString());
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                                    dt = new DataTable();

                                    da.Fill(dt);

                                    if (dt.Rows.Count > 0)
                                    {
                                        foreach (DataRow drs in dt.AsEnumerable())
                                        {
                                            String transactionType = drs["Transaction_Type"].ToString();
                                            String transactionDesc = drs["Transaction_Description"].ToString();
                                            String LTrnType = "Ssn";
                                            String transactionLoc = drs["Transaction_Location"].ToString();
                                            // Rewrites the year pair inside the prefix:
                                            // "INV/23-24/" becomes "INV/24-25/"; a prefix without
                                            // "23-24" is copied unchanged.
                                            String prefix = drs["Prefix"].ToString().Replace(fyears[0] + "-" + fyears[1], fyears1[0] + "-" + fyears1[1]);
                                            String refAuto = drs["Ref_Auto"].ToString();

                                            String insertTransaction = "insert into PCSNP_TRANSACTION(Transaction_Type,Transaction_Description,LTrnType,Transaction_Location,Prefix,Ref_Auto,Reference_No,Session,SubFirm,Firm)values(@Transaction_Type,@Transaction_Description,@LTrnType,@Transaction_Location,@Prefix,@Ref_Auto,@Reference_No,@Session,@SubFirm,@Firm)";
                                            cmd = new SqlCommand(insertTransaction, con);

                                            cmd.Parameters.AddWithValue("@Transaction_Type", transactionType);
                                            cmd.Parameters.AddWithValue("@Transaction_Description", transactionDesc);
                                            cmd.Parameters.AddWithValue("@LTrnType", LTrnType);
                                            cmd.Parameters.AddWithValue("@Transaction_Location", transactionLoc);
                                            cmd.Parameters.AddWithValue("@Prefix", prefix);
                                            cmd.Parameters.AddWithValue("@Ref_Auto", refAuto);
                                            // Numbering restarts at "1" in the new session for
                                            // each copied transaction type.
                                            cmd.Parameters.AddWithValue("@Reference_No", "1");
                                            cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                                            cmd.Parameters.AddWithValue("@SubFirm", dr["Organization_Name"].ToString());
                                            cmd.Parameters.AddWithValue("@Firm", firm);

                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                        }
                                    }
                                }
                            }

                            // Same default-flag handling as the existing-session path, but the
                            // dates inserted above are left as they are.
                            if (chkSession.Checked == true)
                            {
                                String setDefaultFalse = "update PCSNP_SESSION set Status='False' where Firm=@Firm";
                                cmd = new SqlCommand(setDefaultFalse, con);

                                cmd.Parameters.AddWithValue("@Firm", firm);

                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                String setDefaultTrue = "update PCSNP_SESSION set Status='True' where Session=@Session and Firm=@Firm";
                                cmd = new SqlCommand(setDefaultTrue, con);

                                cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());                                
                                cmd.Parameters.AddWithValue("@Firm", firm);

                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            if (chkSession.Checked == false)
                            {
                                String setDefaultFalse = "update PCSNP_SESSION set Status='False' where Session=@Session and Firm=@Firm";
                                cmd = new SqlCommand(setDefaultFalse, con);

                                cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());                                
                                cmd.Parameters.AddWithValue("@Firm", firm);

                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }

                            MessageBox.Show("Session Saved Successfully");

                            // Matches a login row whose User_Id equals either the raw userid or
                            // its EDPassword.Encrypt value; with DATA never called, userid is
                            // empty.
                            String createLogoff = "update PCSNP_LOGIN set Logged='0' where User_Id=@User_Id or User_Id=@UID";
                            cmd = new SqlCommand(createLogoff, con);

                            cmd.Parameters.AddWithValue("@User_Id", userid);
                            cmd.Parameters.AddWithValue("@UID", EDPassword.Encrypt(userid));

                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            cmbSession.Text = "";

                            sessionBind();

                            // Ends the whole application after the new session is saved, so any
                            // further work starts from a fresh launch.
                            Application.Exit();
                        }
                    }
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message, "Error 421", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 425", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Clearing the text also fires cmbSession_TextChanged, which resets the pickers to now and
        /// unticks the default box.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            cmbSession.Text = "";
            cmbSession.Focus();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Besides checking that the backup folder exists, it copies server, database and SQL login
        /// details from the connection string into fields for BACKUPDB.
        /// </summary>
        private bool checkdirectoryexist()
        {
            directory = drive;

            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.ConnectionString = dlac.SqlCon.ConnectionString;

            servername = builder.DataSource;
            databaseName = builder.InitialCatalog;
            // SqlConnectionStringBuilder returns empty strings when the connection string has no
            // user or password, and those empty values go to ServerConnection unchanged.
            dbuid = builder.UserID;
            dbpwd = builder.Password;

            // Checked on this machine, while SQL Server itself writes the backup file, so the path
            // has to exist where the server can reach it too.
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
        /// After a confirmation prompt, deletes the session only if a row with the same name, firm,
        /// start date and end date exists.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmbSession.Text.Trim().Equals(""))
                {
                    MessageBox.Show("Session Shouldn't Empty");
                    return;
                }
                else
                {
                    if (MessageBox.Show("Are you really sure about to delete session...all session data will be lost", "Delete Session", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        con.Open();

                        // The picker dates take part in the match; they are filled from the stored
                        // row by cmbSession_TextChanged, so a session still matches as long as the
                        // pickers are not changed after it is chosen.
                        String checkSession = "select Session from PCSNP_SESSION where StartDate=@StartDate and EndDate=@EndDate and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(checkSession, con);

                        cmd.Parameters.AddWithValue("@StartDate", Convert.ToDateTime(dateStart.Text));
                        cmd.Parameters.AddWithValue("@EndDate", Convert.ToDateTime(dateEnd.Text));
                        cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);                        

                        readSession = cmd.ExecuteReader();

                        if ((readSession != null) && (readSession.HasRows))
                        {
                            // If the folder check fails, nothing is backed up or deleted, and the
                            // shown message is the only result.
                            con.Close();
                            if (checkdirectoryexist()==true)
                            {
                                //backup database before Deleting Session
                                BACKUPDB();

                                //Delete Session information
                                String deleteSession = "delete from PCSNP_SESSION where Session=@Session and Firm=@Firm";
                                cmd = new SqlCommand(deleteSession, con);

                                cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);

                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                //Delete Transaction information
                                String deleteTransaction = "delete from PCSNP_TRANSACTION where LTrnType='Ssn' and Session=@Session and Firm=@Firm";
                                cmd = new SqlCommand(deleteTransaction, con);

                                cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);

                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                //Delete Trip Information
                                String deleteTripHis = "delete from PCSNP_TRIPHISTORY where Session=@Session and Firm=@Firm";
                                cmd = new SqlCommand(deleteTripHis, con);

                                cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);

                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                //Delete Tyre Information
                                String deleteTyreHis = "delete from PCSNP_TYREHISTORY where Session=@Session and Firm=@Firm";
                                cmd = new SqlCommand(deleteTyreHis, con);

                                cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);

                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                //Delete Set Bill Information
                                String deleteSetBillMaster = "delete from PCSNP_SETTBILLMASTER where Session=@Session and Firm=@Firm";
                                cmd = new SqlCommand(deleteSetBillMaster, con);

                                cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);

                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                //Delete Salary Information
                                String deleteSalarySheet = "delete from PCSNP_EMPSALARYSHEET where Session=@Session and Firm=@Firm";
                                cmd = new SqlCommand(deleteSalarySheet, con);

                                cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);

                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                MessageBox.Show("Session Deleted Successfully");

                                String createLogoff = "update PCSNP_LOGIN set Logged='0' where User_Id=@User_Id or User_Id=@UID";
                                cmd = new SqlCommand(createLogoff, con);

                                cmd.Parameters.AddWithValue("@User_Id", userid);
                                cmd.Parameters.AddWithValue("@UID", EDPassword.Encrypt(userid));

                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                cmbSession.Text = "";

                                sessionBind();

                                // Ends the application after deletion, just like a successful
                                // save.
                                Application.Exit();
                            }
                        }
                        else
                        {
                            // Also reached when the name exists but the picker dates were changed
                            // and no longer match the stored ones.
                            MessageBox.Show("Either session or their parameter doesn't exist");
                            cmbSession.Text = "";
                            cmbSession.Focus();
                        }
                    }
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message, "Error 572", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 576", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Runs a full database backup through SMO, using the server, login, database and folder
        /// fields set by checkdirectoryexist.
        /// </summary>
        public void BACKUPDB()
        {
            try
            {
                conn = new ServerConnection(servername, dbuid, dbpwd);

                srv = new Server(conn);

                bkp = new Backup();
                // The name is folder + database + timestamp + ".bak"; with folder "D:\", database
                // "DataDb" and time 15:05:09, the time part reads "030509" because "hh" is the
                // 12-hour clock.
                filedbbackupName = directory + databaseName + DateTime.Now.ToString("ddMMyyyyhhmmss") + ".bak";

                bkp.Action = BackupActionType.Database;
                bkp.Database = databaseName;
                bkp.Devices.AddDevice(filedbbackupName, DeviceType.File);

                // Only SqlException is caught here, so after one the caller goes on to the
                // deletions; any other exception type reaches btnDelete_Click's catch before
                // anything is deleted.
                bkp.SqlBackup(srv);
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
            }
        }

        //Toolstrip

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form gets keys before the focused control.
        /// </summary>
        private void Session_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter moves focus to the next tab stop, wrapping at the end, and suppressing the
                // key press stops the control from handling Enter itself.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape asks for the same confirmation as the Close buttons.
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Runs on every keystroke and selection change and reads the firm's row for the typed
        /// name, so the pickers follow whatever session name is currently in the box.
        /// </summary>
        private void cmbSession_TextChanged(object sender, EventArgs e)
        {
            try
            {
                String getSessionDate = "select StartDate,EndDate,SsnType,Status from PCSNP_SESSION where Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(getSessionDate, con);

                da.SelectCommand.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                dsSSN = new DataSet();
                da.Fill(dsSSN, "PCSNP_SESSION");

                if (dsSSN.Tables["PCSNP_SESSION"].Rows.Count > 0)
                {
                    // Values go through ToString and Convert.ToDateTime, both of which use the
                    // current culture.
                    dateStart.Value = Convert.ToDateTime(dsSSN.Tables["PCSNP_SESSION"].Rows[0]["StartDate"].ToString());
                    dateEnd.Value = Convert.ToDateTime(dsSSN.Tables["PCSNP_SESSION"].Rows[0]["EndDate"].ToString());

                    if (dsSSN.Tables["PCSNP_SESSION"].Rows[0]["SsnType"].ToString().Equals("AS"))
                    {
                        rbtnAttachSame.Checked = true;
                    }
                    else
                    {
                        rbtnAttachSame.Checked = true;
                    }

                    // The box mirrors the stored Status, so saving an existing session unchanged
                    // keeps its default flag.
                    if (dsSSN.Tables["PCSNP_SESSION"].Rows[0]["Status"].ToString().Equals("True"))
                    {
                        chkSession.Checked = true;
                    }
                    else
                    {
                        chkSession.Checked = false;
                    }
                }
                else
                {
                    // An unknown name, such as one still being typed, resets both pickers to now,
                    // so the dates for a new session have to be set after its name is typed.
                    dateStart.Value = DateTime.Now;
                    dateEnd.Value = DateTime.Now;
                    rbtnAttachSame.Checked = true;
                    chkSession.Checked = false;
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message, "Error 677", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 681", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
    }
}
