/*
 * Windows form for creating, editing and cancelling journal voucher rows in PCSNP_TRIPHISTORY,
 * each with an optional settlement row in PCSNP_SETTBILLMASTER keyed by the same voucher number.
 * Load reads the date, session, organization and user id from the owning LOGIN form, applies the
 * user's rights, fills the firm, day-book head and settlement-mode lists, and asks a stored
 * procedure for the next voucher number. Search forms opened from this form call back into
 * PassJournalNo, PassPartyCode or PassBankCode to fill fields. Typing a party id fills
 * dgvJournalList from SP_LEDGERKEYUP, and the arrow keys and Enter pick a row from it. Save
 * inserts in NEW mode; in MODIFY mode it updates the header and rewrites the settlement row inside
 * one transaction. Delete only changes status columns, and every method that queries through the
 * shared connection con closes it in a finally block.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;
using System.Drawing;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.REPORT;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class JOURNALVOUCHERENTRYTWO : Form
    {
        /// <summary>
        /// Its only job here is to supply the connection string that the constructor copies into
        /// con.
        /// </summary>
        DataLAccess dlac = new DataLAccess();

        //MAKE CONNECTION
        SqlConnection con;

        //SQL COMPONENTS
        SqlDataAdapter da;
        /// <summary>
        /// Each command-based method replaces this before use. The series binders read output
        /// parameters back from it, so nothing may rebuild cmd between ExecuteNonQuery and that
        /// read.
        /// </summary>
        SqlCommand cmd;
        /// <summary>
        /// Each DataSet holds the result of one lookup and is replaced on every call, so no value
        /// in them lasts beyond the method that filled it.
        /// </summary>
        DataSet ds, dsCMPINFO, dsTOPDATE, dsSETTMODE,dsJOURNALINFO;
        DataSet dsARPVID;
        DataSet dsSETTINFO,dsBANKNAME,dsDBHEAD,dsJVSETTLE;
        DataTable dt, dtCJVSETTLE;
        /// <summary>
        /// Both flags start false. The amount lock in dateJOURNAL_ValueChanged applies only when
        /// both are true, and Load sets modifylockpayment only for users other than Admin and T.
        /// </summary>
        DataTable dtMENU; bool modifylockpayment, lockinfo;

        #region GLOBAL DECLARATION
        /// <summary>
        /// One tooltip is shared by every validation message in Save and Delete. The KeyPress
        /// handlers of the amount and party id boxes hide it again on the next key.
        /// </summary>
        ToolTip toolTip = new ToolTip();

        /// <summary>
        /// userid, password and gettype come from DATA, while date, session and organization are
        /// read from the owner in Load. Load calls gettype.Equals, so DATA must run before the form
        /// loads. Otherwise Load throws, the catch shows the message, and the rights checks, grid
        /// sizing and MaxDate are all skipped.
        /// </summary>
        string userid = null, password = null, gettype = null, userlevel = null, mname, session = null, organization = null,
                date = null, frmdt = null, todt = null, partyname = null, partycode = null;
        /// <summary>
        /// Both start true, so Admin and T users keep both rights; Load clears them for other users
        /// according to PCSNP_USERPERMISSION.
        /// </summary>
        bool modifyjournal = true, modifyjournaldate = true; 
       
        /// <summary>
        /// Tells SEARCHFORM which lookup to show; it is set right before each search form is
        /// opened.
        /// </summary>
        string helptext="";
        /// <summary>
        /// arjournaldatenb and arjournaldatetop are overwritten from the settings INI in Load.
        /// arjournaldate is a snapshot of the picker text, taken when the voucher search opens.
        /// </summary>
        string arjournaldate = "", arjournaldatenb = "N", arjournaldatetop = "N";
        /// <summary>
        /// buid is the signed-in user's id from the owner form and is written as creator or
        /// modifier. obuid is the creator id of the voucher loaded by PassJournalNo and is kept as
        /// TH_Uid on update.
        /// </summary>
        string buid="", obuid="";
        /// <summary>
        /// pvtype is written as TH_PType and SETTBILLPVTYPE; only PassPartyCode and PassJournalNo
        /// set it from GroupType, and picking a party from the grid does not change it. With its
        /// initial "Y", checkaronesettmode makes the head type required in Save. sdw goes to the
        /// ledger form as "N".
        /// </summary>
        string pvtype = "Creditor",checkaronesettmode = "Y",sdw = "N";
        /// <summary>
        /// bankinfo holds the string "True" or "False" and gates the F3 key and pbBANKHELP.
        /// rpinvoiceno is read from a loaded voucher, but both save paths write an empty
        /// TH_RPInvoiceNo.
        /// </summary>
        string journalformat = "GA5-AR1",chequeinfo="False",bankinfo="False",rpinvoiceno="";
        /// <summary>
        /// seriesprefix comes from the loaded voucher or from GETCURRJOURNALSERIESBIND. It is
        /// written to TH_Prefix and SETTBILLPREFIX and is logged. saveviaremark is the loaded
        /// TH_ERTripRemark, written back on update, whereas a new insert always writes "OFFLINE".
        /// </summary>
        string seriesprefix = "",saveviaremark="OFFLINE"; 
        /// <summary>
        /// Every reset path sets this back to 0.
        /// </summary>
        double settamount; 

        #endregion

        //CONSTRUCTOR
        public JOURNALVOUCHERENTRYTWO()
        {
            // CreateConnection must run first so that SqlCon exists. con is a separate connection
            // built from the same string, and each method opens and closes it around its own work.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            // The designer sets lblBankId's initial text before it attaches the TextChanged
            // handler, so building the form does not trigger a bank lookup.
            InitializeComponent();
        }

        /// <summary>
        /// Callback used by the voucher search to load one voucher by number. It reads the header
        /// with TH_Type JOURNAL for the current session, subfirm and organization, then the party
        /// from PCSNP_PARTYMASTER, then the settlement row. Setting the date, settlement mode and
        /// bank id fires those controls' handlers, so the steps below have to stay in this order.
        /// </summary>
        public void PassJournalNo(string p)
        {
            try
            {
                // The amount is enabled first because setting the date further down fires
                // dateJOURNAL_ValueChanged, which can disable it again when the payment lock
                // applies to a past date.
                txtAMOUNT.Enabled = true;
                // These are reset so a number with no stored row leaves the defaults. In that case
                // a later update writes an empty TH_Uid and "OFFLINE".
                obuid = ""; saveviaremark = "OFFLINE";
                // Clearing the mode runs cmbSETTMODE_TextChanged with an empty code. Unless a
                // settlement code is stored as empty, no row matches, which sets bankinfo to False
                // and clears the bank id and name. A voucher without a settlement row therefore
                // shows no bank left over from an earlier one.
                cmbSETTMODE.Text = "";

                // The number is shown before the query runs, and the query reads the trimmed box
                // text.
                txtJOURNALNO.Text = p;

                // The key is number, type, session, subfirm (the firm combo text) and
                // organization. The same number in another subfirm or session is a different
                // voucher, so the firm must be chosen before the voucher is picked.
                string getJOURNALDATAsqlquery = "select TH_Prefix,TH_BillToId,TH_PType,TH_Date,TH_RPInvoiceNo,TH_AMOUNT,TH_EXTRALABEL1,TH_EXTRALABEL2,TH_EXTRALABEL3,TH_REMARK,TH_ERTripRemark,TH_Uid from PCSNP_TRIPHISTORY where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(getJOURNALDATAsqlquery, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_ARReceiptNo", txtJOURNALNO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "JOURNAL");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dsJOURNALINFO = new DataSet();
                da.Fill(dsJOURNALINFO, "PCSNP_TRIPHISTORY");
                // When no header row matches, every field except the number, the amount state and
                // the settlement mode keeps its earlier value. When several rows match, only the
                // first is used.
                if (dsJOURNALINFO.Tables["PCSNP_TRIPHISTORY"].Rows.Count > 0)
                {
                    seriesprefix = dsJOURNALINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Prefix"].ToString();
                    // The stored date goes through a string and Convert.ToDateTime under the
                    // current culture. A stored date later than today is beyond the MaxDate that
                    // Load sets, so the assignment throws, the catch shows the message, and the
                    // settlement lookup below is skipped.
                    dateJOURNAL.Value = Convert.ToDateTime(dsJOURNALINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Date"].ToString());
                    cmbTYPE.Text = dsJOURNALINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_EXTRALABEL1"].ToString();                    
                    txtHEADNAME.Text = dsJOURNALINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_EXTRALABEL2"].ToString();
                    cmbDBHEAD.Text = dsJOURNALINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_EXTRALABEL3"].ToString();
                    txtAMOUNT.Text = dsJOURNALINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_AMOUNT"].ToString();
                    txtREMARK.Text = dsJOURNALINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_REMARK"].ToString();
                    // Kept so the update writes back the original TH_ERTripRemark instead of
                    // "OFFLINE".
                    saveviaremark = dsJOURNALINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_ERTripRemark"].ToString();
                    // Kept so the update leaves the original creator in TH_Uid; the current user
                    // goes to TH_MUid.
                    obuid = dsJOURNALINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Uid"].ToString();
                    rpinvoiceno= dsJOURNALINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_RPInvoiceNo"].ToString();
                    // A programmatic set fires only TextChanged, which is empty, and not KeyUp, so
                    // the party grid stays hidden.
                    txtPVID.Text = dsJOURNALINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_BillToId"].ToString();
                    // The second lookup supplies the name, the mobile number and the GroupType
                    // that becomes pvtype for the next save.
                    string getARPVIDsqlquery = "select PartyName,MobileNo,GroupType from PCSNP_PARTYMASTER where PartyId=@PartyId";
                    da = new SqlDataAdapter(getARPVIDsqlquery, con);
                    da.SelectCommand.Parameters.AddWithValue("@PartyId", txtPVID.Text.Trim());
                    dsARPVID = new DataSet();
                    da.Fill(dsARPVID, "PCSNP_PARTYMASTER");
                    // If the party id is missing from the master, the name, mobile and pvtype stay
                    // as they were.
                    if (dsARPVID.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                    {
                        txtPVNAME.Text = dsARPVID.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                        txtPVMOBILENO.Text = dsARPVID.Tables["PCSNP_PARTYMASTER"].Rows[0]["MobileNo"].ToString();
                        pvtype= dsARPVID.Tables["PCSNP_PARTYMASTER"].Rows[0]["GroupType"].ToString();
                    }
                }

                // The settlement row is matched by voucher number, session, subfirm and
                // organization. This is the same key Delete cancels and Save deletes and
                // re-inserts.
                string getSETTBILLDATAsqlquery = "select SETTBILLMODE,SETTBANKID,SETTBANKNAME from PCSNP_SETTBILLMASTER where SETTBILLNO=@SETTBILLNO and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                da = new SqlDataAdapter(getSETTBILLDATAsqlquery, con);
                da.SelectCommand.Parameters.AddWithValue("@SETTBILLNO", txtJOURNALNO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@FIRM", organization);
                dsJVSETTLE = new DataSet();
                da.Fill(dsJVSETTLE, "PCSNP_SETTBILLMASTER");

                // If there is no settlement row, the mode stays empty from the clear at the top,
                // and the bank fields stay as that clear left them.
                if (dsJVSETTLE.Tables["PCSNP_SETTBILLMASTER"].Rows.Count > 0)
                {
                    // This fires cmbSETTMODE_TextChanged. When the code's BankInfo is not "True",
                    // that handler clears lblBankId, which the next two lines then overwrite.
                    cmbSETTMODE.Text = dsJVSETTLE.Tables["PCSNP_SETTBILLMASTER"].Rows[0]["SETTBILLMODE"].ToString();

                    // Setting the id fires lblBankId_TextChanged, which looks up a name in the
                    // party master. The next line then replaces that name with the name stored on
                    // the settlement row, so the stored name is the one shown.
                    lblBankId.Text = dsJVSETTLE.Tables["PCSNP_SETTBILLMASTER"].Rows[0]["SETTBANKID"].ToString();
                    txtBANKNAME.Text = dsJVSETTLE.Tables["PCSNP_SETTBILLMASTER"].Rows[0]["SETTBANKNAME"].ToString();
                }
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message);
            }
            catch (System.Exception exp)
            {
                // On either error the fields filled so far remain, and finally closes con.
                MessageBox.Show(exp.Message);
            }
            finally { con.Close(); }
        }
        //cmbFIRM Text Change
        private void cmbFIRM_TextChanged(object sender, EventArgs e)
        {
            //CLEAR GRID
            dgvJournalList.DataSource = null;
            // Voucher numbers are scoped to a subfirm, so changing the firm drops the party grid
            // and the voucher-specific fields that belonged to the previous firm.
            dgvJournalList.Visible = false;

            // In MODIFY mode the number stays empty until a voucher is picked through F1 or the
            // help image.
            txtJOURNALNO.Text = "";

            txtHEADNAME.Text = "";
            cmbDBHEAD.Text = "";
            cmbSETTMODE.Text = "";
            // Cleared so an update cannot carry the creator id of a voucher from another firm.
            obuid = "";

            //IF NEW CHECKED
            if (rbtnNEW.Checked)
            {
                // In NEW mode the preview number is fetched again for the newly chosen subfirm.
                GETJOURNALSERIESBIND();
            }
        }

        /// <summary>
        /// Callback used by a party search. It sets the id and fills the name, mobile and pvtype
        /// from PCSNP_PARTYMASTER. The DataSet table name is only a local label for that result.
        /// </summary>
        public void PassPartyCode(string p)
        {
            try
            {
                txtPVID.Text = p;

                string getpartysqlquery = "select PartyName,MobileNo,GroupType from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(getpartysqlquery, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", txtPVID.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "PCSNP_PATEINT");
                // With no match, the name, mobile and pvtype keep their previous values.
                if (ds.Tables["PCSNP_PATEINT"].Rows.Count > 0)
                {
                    txtPVNAME.Text = ds.Tables["PCSNP_PATEINT"].Rows[0]["PartyName"].ToString();
                    txtPVMOBILENO.Text = ds.Tables["PCSNP_PATEINT"].Rows[0]["MobileNo"].ToString();
                    pvtype = ds.Tables["PCSNP_PATEINT"].Rows[0]["GroupType"].ToString();
                }
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message);
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
            finally { con.Close(); }
        }

        /// <summary>
        /// Setting the label fires lblBankId_TextChanged, which fills txtBANKNAME. Passing the id
        /// that is already shown raises no change, so no lookup runs.
        /// </summary>
        public void PassBankCode(string p)
        {
            lblBankId.Text = p;
        }
        
        /// <summary>
        /// Must be called before the form is shown, because Load reads gettype and the permission
        /// query uses userid.
        /// </summary>
        public void DATA(string uid, string pwd, string type)
        {
            userid = uid;
            password = pwd;
            gettype = type;
        }

        /// <summary>
        /// Reads context from the owner, loads the INI settings, binds the lists, sets the subfirm
        /// and first number, then applies the rights. An exception at any step skips the rest,
        /// including the rights checks and the date limit.
        /// </summary>
        private void ARSETTLEMENT_Load(object sender, EventArgs e)
        {
            try
            {
                LOGIN parent;
                // The owner must be the LOGIN form; any other owner, or none, ends in the catch
                // below.
                parent = (LOGIN)this.Owner;
                date = parent.label9.Text;
                userlevel = parent.lbluserlevel.Text;

                //GET ORGANIZATION NAME
                int index = parent.Text.IndexOf(@"->") + 2;
                // organization is the caption text after the first "->". For a caption "APP->FIRM
                // A", IndexOf gives 3, index becomes 5, and Substring returns "FIRM A". Without
                // "->", IndexOf gives -1, so index is 1 and everything except the first character
                // is used.
                organization = parent.Text.Substring(index);
                // session scopes every voucher, series and settlement query in this form.
                session = parent.label13.Text;
                // buid is written as TH_Uid on insert, TH_MUid on update and TH_CUid on delete.
                buid = parent.lbluid.Text;

                //GET MACHINE NAME
                mname = System.Environment.MachineName;

                //SET TO TEXT PROPERTY
                this.Text = "JOURNAL VOUCHER->" + organization;

                //GET SETTING
                TRANSPORTMANAGEMENTSOFTWARE.CLASS.IniFile INIS = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.IniFile(@"C:\TMSOFTWAREREPORTS\SETTING.ini");
                // The INI values replace the field defaults outright, whatever IniReadValue
                // returns. arjournaldatenb is later passed to the voucher search.
                journalformat = INIS.IniReadValue("SP", "JVFORMAT");
                arjournaldatenb = INIS.IniReadValue("SP", "ARRECEIPTDATENB");
                arjournaldatetop = INIS.IniReadValue("SP", "ARRECEIPTDATETOP");

                //BIND COMPANY
                BINDCOMPANY();

                //BIND DBHEAD
                DGVDBHEADBIND();

                //GET SUBFIRM
                string getsubfirmqlquery = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                // The subfirm is the first organization whose User_Level is 'T'. Setting cmbFIRM's
                // text fires cmbFIRM_TextChanged, which in NEW mode already fetches a number
                // before Load fetches it again.
                da = new SqlDataAdapter(getsubfirmqlquery, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    // With no row, the firm combo keeps the empty selection from BINDCOMPANY, and
                    // the series is requested with an empty subfirm.
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }

                //BIND JOURNAL VOUCHER SERIES
                GETJOURNALSERIESBIND();

                //BIND SETTLEMENT MODE
                SETTMODEBIND(); //BIND SETTMODE

                // Admin and T users skip the permission query entirely and keep modifyjournal and
                // modifyjournaldate true and modifylockpayment false.
                if (!gettype.Equals("Admin") && !gettype.Equals("T"))
                {
                    // Only the three rights named in the IN list are read for this user.
                    string selectsqlquery = "select MenuName,IsActive,IsTrue from PCSNP_USERPERMISSION where UserId=@UserId and MenuName IN ('MODIFY JOURNAL','MODIFY JOURNAL DATE','MODIFY LOCK PAYMENT')";
                    da = new SqlDataAdapter(selectsqlquery, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", userid);
                    dtMENU = new DataTable();
                    da.Fill(dtMENU);

                    if (dtMENU.Rows.Count > 0)
                    {
                        // Once any rows exist, both rights start false, so a right without its own
                        // row is denied. modifylockpayment keeps its false default unless its row
                        // is present.
                        modifyjournal = false; modifyjournaldate = false; 
                        foreach (DataRow dr in dtMENU.AsEnumerable())
                        {
                            if (dr["MenuName"].ToString().Equals("MODIFY JOURNAL"))
                            {
                                // bool.Parse accepts "True" or "False" in any case. Any other
                                // IsTrue text, including an empty one from a null, throws, and
                                // Load stops at its catch.
                                modifyjournal = bool.Parse(dr["IsTrue"].ToString());
                            }
                            if (dr["MenuName"].ToString().Equals("MODIFY JOURNAL DATE"))
                            {
                                modifyjournaldate = bool.Parse(dr["IsTrue"].ToString());
                            }
                            if (dr["MenuName"].ToString().Equals("MODIFY LOCK PAYMENT"))
                            {
                                modifylockpayment = bool.Parse(dr["IsTrue"].ToString());
                            }
                        }
                    }
                    else
                    {
                        // A user with no permission rows loses all three rights.
                        modifyjournal = false; modifyjournaldate = false; modifylockpayment = false;
                    }
                }

                // Disabling the radio is one guard. rbtnMODIFY_CheckedChanged, pbBILLHELP_Click
                // and the F1 key each check modifyjournal again.
                if (!modifyjournal)
                {
                    rbtnMODIFY.Enabled = false;
                }
                if (!modifyjournaldate)
                {
                    dateJOURNAL.Enabled = false;
                }

                // The designer gives the grid a small hidden placeholder size. Here it is moved
                // and enlarged to 660x218 at 131,154 so that it overlays the entry area when a
                // party search shows it.
                dgvJournalList.Size = new Size(660, 218);
                dgvJournalList.Location = new Point(131, 154);

                //DON'T ALLOW FUTURE DATE
                dateJOURNAL.MaxDate = DateTime.Today;

                //ACTIVE CONTROL
                this.ActiveControl = cmbFIRM;
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message);
            }
            catch(System.Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
            finally { con.Close(); }
        }

        /// <summary>
        /// Binds all PCSNP_FIRM names to the firm combo. An empty table leaves the combo unbound.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                string getCOMPANY = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(getCOMPANY, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    // An index of -1 leaves no firm selected until Load sets the subfirm text
                    // itself.
                    cmbFIRM.SelectedIndex = -1;
                }
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message);
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
            finally { con.Close(); }
        }
        /// <summary>
        /// Fills the day-book head combo with PCSNP_PARTYMASTER names whose PartyForm is
        /// DayBookMaster, in PId order. The combo's text, not a selected item, is what Save writes
        /// to TH_EXTRALABEL3.
        /// </summary>
        private void DGVDBHEADBIND()
        {
            try
            {
                // The data source is detached first so that a repeat call can rebind cleanly.
                cmbDBHEAD.DataSource = null;
                string getDBHEAD = "select PartyName from PCSNP_PARTYMASTER where PartyForm IN ('DayBookMaster') Order by PId";
                da = new SqlDataAdapter(getDBHEAD, con);
                dsDBHEAD = new DataSet();
                da.Fill(dsDBHEAD, "PCSNP_PARTYMASTER");
                if (dsDBHEAD.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    cmbDBHEAD.DataSource = dsDBHEAD.Tables["PCSNP_PARTYMASTER"];
                    cmbDBHEAD.DisplayMember = "PartyName";
                    cmbDBHEAD.SelectedIndex = -1;
                }
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message);
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
            finally { con.Close(); }
        }

        /// <summary>
        /// Lists the settlement codes. Picking or typing one fires cmbSETTMODE_TextChanged, which
        /// decides whether a bank can be chosen.
        /// </summary>
        private void SETTMODEBIND()
        {
            try
            {
                // The data source is detached before the rebind, in the same way as the head list.
                cmbSETTMODE.DataSource = null;
                string getSEttmode = "select Settlement_Code from PCSNP_SETTLEMENTMASTER";
                da = new SqlDataAdapter(getSEttmode, con);
                dsSETTMODE = new DataSet();
                da.Fill(dsSETTMODE, "PCSNP_SETTLEMENTMASTER");
                if (dsSETTMODE.Tables["PCSNP_SETTLEMENTMASTER"].Rows.Count > 0)
                {
                    cmbSETTMODE.DataSource = dsSETTMODE.Tables["PCSNP_SETTLEMENTMASTER"];
                    cmbSETTMODE.DisplayMember = "Settlement_Code";
                    cmbSETTMODE.SelectedIndex = -1;
                }
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message.ToString());
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(exp.Message.ToString());
            }
            finally { con.Close(); }
        }

        //TAKE JOURNAL DATE
        private void dateJOURNAL_ValueChanged(object sender, EventArgs e)
        {
            txtAMOUNT.Enabled = true;
            // The lock needs both the lock right and lockinfo. For example, with today the 10th
            // and the picker set to the 9th, 10 > 9 locks the amount, while the 10th itself stays
            // editable.
            if (modifylockpayment && lockinfo)
            {
                // Both sides are cut to the day. So the lock applies only to a date before today,
                // never to today itself.
                if (DateTime.Now.Date > dateJOURNAL.Value.Date)
                {
                    // A new voucher on a locked date has its amount forced to zero, which Save
                    // then rejects because the amount must be greater than 0. A voucher in MODIFY
                    // mode keeps its loaded amount but cannot edit it.
                    if (rbtnNEW.Checked)
                    {
                        txtAMOUNT.Text = "0.00";
                    }
                    txtAMOUNT.Enabled = false;
                }
            }
        }

        //TAKE TOP DATE
        private void TOPDATE()
        {
            // Sets the picker to the most recent day-book open/close date for this session and
            // organization, or to today when there is none.
            try
            {
                string gettopdatesqlquery = "select TOP 1 OpnClsDate from PCSNP_DAYBOOK_OPNCLS where OpnClsSession=@OpnClsSession and OpnClsFirm=@OpnClsFirm order by OpnClsDate DESC";
                da = new SqlDataAdapter(gettopdatesqlquery, con);
                da.SelectCommand.Parameters.AddWithValue("@OpnClsSession", session);
                da.SelectCommand.Parameters.AddWithValue("@OpnClsFirm", organization);
                dsTOPDATE = new DataSet();
                da.Fill(dsTOPDATE, "PCSNP_DAYBOOK_OPNCLS");
                if (dsTOPDATE.Tables["PCSNP_DAYBOOK_OPNCLS"].Rows.Count > 0)
                {
                    // Setting Value fires dateJOURNAL_ValueChanged, and a date beyond MaxDate
                    // throws into the catch.
                    dateJOURNAL.Value = Convert.ToDateTime(dsTOPDATE.Tables["PCSNP_DAYBOOK_OPNCLS"].Rows[0]["OpnClsDate"].ToString());

                }
                else
                {
                    // The Text setter parses the string, and the picker fires ValueChanged if the
                    // day changes.
                    dateJOURNAL.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
                }
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(exp.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally { con.Close(); }
        }

        //GET JOURNAL VOUCHER SERIES
        private void GETJOURNALSERIESBIND()
        {
            //SP
            try
            {
                //CALL STORED PROCEDURE
                cmd = new SqlCommand("GETJOURNALVOUCHERSERIES", con);
                // The next number comes back through the @CurrNo output parameter. It is only a
                // preview, because Save replaces it with prefix plus number from
                // GETCURRJOURNALSERIESBIND before inserting.
                cmd.CommandType = CommandType.StoredProcedure;
                // The description picks the journal series, and session, subfirm and organization
                // scope it, so cmbFIRM must hold the subfirm before this call.
                cmd.Parameters.AddWithValue("@Transaction_Description", "Journal Voucher");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                // The output parameter needs an explicit type and size; 30 characters is the most
                // it can return.
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);

                //OUTPUT PARAMETERS
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                // The connection is opened only around the call; the finally block also closes it
                // if the call throws.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                //SET DATA TO TEXT
                txtJOURNALNO.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(exp.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally { con.Close(); }
        }

        //SET TO NEW
        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both radios when the mode switches, so work happens only
            // when NEW becomes checked. The remark, firm and bank id are not cleared here.
            if (rbtnNEW.Checked)
            {
                //CLEAR GRID
                dgvJournalList.DataSource = null;
                dgvJournalList.Visible = false;

                // "Creditor" is the default party type until a party lookup sets GroupType.
                pvtype = "Creditor";
                txtPVID.Text = "";
                txtPVNAME.Text = "";
                txtPVMOBILENO.Text = "";
                txtAMOUNT.Enabled = true;
                txtAMOUNT.Text = "0.00";

                txtHEADNAME.Text = "";
                cmbDBHEAD.Text = "";

                // Clearing the mode runs cmbSETTMODE_TextChanged, which normally clears the bank
                // fields as well.
                cmbSETTMODE.Text = "";

                //SET DATE
                dateJOURNAL.Text = System.DateTime.Now.ToString("dd/MM/yyyy");

                //GET JOURNAL VOUCHER NO
                GETJOURNALSERIESBIND();

                //FOCUS TO FIRM
                cmbFIRM.Focus();
            }
        }

        //SET TO MODIFY
        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            // This acts only with the modify right; without it, Load has already disabled the
            // radio. No series is fetched, because the user picks an existing voucher next.
            if (rbtnMODIFY.Checked && modifyjournal)
            {
                //CLEAR GRID
                dgvJournalList.DataSource = null;
                dgvJournalList.Visible = false;

                pvtype = "Creditor";
                // The number is cleared so Save and Delete refuse to run until a voucher is loaded
                // through PassJournalNo.
                txtJOURNALNO.Text = "";
                txtAMOUNT.Text = "0.00";
                txtPVID.Text = "";
                txtPVNAME.Text = "";
                txtPVMOBILENO.Text = "";
                txtHEADNAME.Text = "";
                cmbDBHEAD.Text = "";
                cmbSETTMODE.Text = "";

                //SET FOCUS TO FIRM
                cmbFIRM.Focus();
            }
        }

        //ALLOW ONLY INTEGER AND FLOAT IN TEXTBOX
        private void txtAMOUNT_KeyPress(object sender, KeyPressEventArgs e)
        {
            //FIRST OF ALL HIDE THE TOOLTIP
            toolTip.Hide(this.txtAMOUNT);

            //ONLY FLOATING ALLOWED
            if (e.KeyChar == '.')
            {
                // Only one dot is allowed. With "12.5" in the box a second '.' is rejected. This
                // check reads the whole text, so a dot is rejected even while an existing dot is
                // selected and about to be replaced.
                if (txtAMOUNT.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.')
            {
                // Digits and control keys such as Backspace pass; every other character is
                // swallowed. MaxLength 13 limits the total length.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Toolbar reset. Unlike btnRESET, it clears rpinvoiceno and relabels label6, but it leaves
        /// the amount's enabled state, the head fields and the settlement mode as they are.
        /// </summary>
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            //CLEAR GRID
            dgvJournalList.DataSource = null;
            dgvJournalList.Visible = false;

            txtPVNAME.Text = "";
            txtPVMOBILENO.Text = "";

            txtAMOUNT.Text = "0.00";

            rpinvoiceno = "";
            txtREMARK.Text = "";

            // label6 starts as "HEAD NAME" in the designer, and no other method in this form sets
            // it back.
            label6.Text = "ADVANCE AMOUNT";

            settamount = 0;

            //SET JOURNAL VOUCHER NO
            txtJOURNALNO.Text = "";
            txtPVID.Text = "";

            //SET DATE
            dateJOURNAL.Text = System.DateTime.Now.ToString("dd/MM/yyyy");

            //GET JOURNAL VOUCHER NO
            if (rbtnNEW.Checked)
            {
                // Only NEW mode gets a preview number; in MODIFY mode the number stays empty.
                GETJOURNALSERIESBIND();
            }

            //FOCUS TO FIRM
            cmbFIRM.Focus();
        }

        //ONLY INTEGER ALLOWED
        private void txtPVMOBILENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys get through; MaxLength 11 limits the length.
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        //KEY CONTROL FOR DELETE COMBOBOX SELECTION
        private void cmbTYPE_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete is a KeyDown key, not a typed character, so it has to be blocked here.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void cmbTYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every typed character, including Backspace, is swallowed. The type can then change
            // only through list selection, the arrow keys or code.
            e.Handled = true;
        }

        //OPEN PV LEDGER
        private void btnLEDGER_Click(object sender, EventArgs e)
        {
            //SET ONLY SUMMARY NO DETAIL SHOULD BE TAKEN 
            sdw = "N";
            // From and to are both the journal date, so the ledger covers that one day.
            frmdt = dateJOURNAL.Text;
            todt = dateJOURNAL.Text;
            partyname = txtPVNAME.Text;
            partycode = txtPVID.Text.Trim();
            //PASS VALUES TO CR/DB FORM
            PARTYOUTSTANDINGLEDGERFORM b = new PARTYOUTSTANDINGLEDGERFORM(this);
            // The delegate is bound to the ledger form's DATA method. The form receives this
            // window in its constructor, and the firm combo itself is passed rather than its text.
            delPASSDATA passcrdbdata = new delPASSDATA(b.DATA);
            passcrdbdata("JOURNAL VOUCHER ENTRY(TWO)",frmdt, todt, partyname, partycode, sdw, pvtype, session, cmbFIRM, organization);
            b.Show();
        }

        //MAKE AMOUNT ZERO IF EMPTY
        private void txtAMOUNT_Leave(object sender, EventArgs e)
        {
            //NULL ENTRY IN AMOUNT
            if (String.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
            {
                // An empty amount becomes "0.00", so Save usually fails on the greater-than-zero
                // check rather than on the empty check.
                txtAMOUNT.Text = "0.00";
            }
        }

        /// <summary>
        /// Opens SEARCHFORM with the "Journal Voucher Profile" lookup. This form is passed to the
        /// constructor and set as Owner, and the search form decides which Pass method it calls
        /// back.
        /// </summary>
        private void pbPVHELP_Click(object sender, EventArgs e)
        {
                helptext = "Journal Voucher Profile";
                SEARCHFORM b = new SEARCHFORM(this);
                delPassPV passdata = new delPassPV(b.TXTPDATA);
                passdata(helptext, session, cmbFIRM, organization);
                b.Owner = this;
                b.Show();
        }

        //TEXT CHANGE FOR PARTY TEXTBOX
        private void txtPVID_TextChanged(object sender, EventArgs e)
        {

        }

        //BILL HELP CLICK FOR SEARCH FORM OF JOURNAL VOUCHER
        private void pbBILLHELP_Click(object sender, EventArgs e)
        {
            // This mirrors the F1 key: it needs MODIFY mode and the modify right, or nothing
            // happens.
            if (rbtnMODIFY.Checked && modifyjournal)
            {
                //SEARCH FORM FOR JOURNAL VOUCHER
                helptext = "Journal Voucher Profile(Two)";

                //TAKE JOURNAL DATE
                arjournaldate = dateJOURNAL.Text;

                //SEARCH FORM
                SEARCHFORM b = new SEARCHFORM(this);
                delPassPGBSUBFIRM passdata = new delPassPGBSUBFIRM(b.TXTPGBSUBFMDATA);
                // The flag from the INI and the picker text go to the search form, together with
                // the firm combo, to scope the voucher list.
                passdata(helptext,arjournaldatenb, arjournaldate, session, cmbFIRM, organization);
                b.Owner = this;
                b.Show();
            }
        }

        //GET CURRENT SERIES
        private void GETCURRJOURNALSERIESBIND()
        {
            //SP
            try
            {
                //CALL STORED PROCEDURE
                cmd = new SqlCommand("GETCURRJOURNALVOUCHERSERIES", con);
                // This is called by Save just before the insert. It returns the prefix and the
                // number as separate outputs.
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Journal Voucher");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrPrefix", SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);

                //OUTPUT PARAMETERS
                cmd.Parameters["@CurrPrefix"].Direction = ParameterDirection.Output;
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                //SET DATA TO TEXT
                seriesprefix = cmd.Parameters["@CurrPrefix"].Value.ToString();
                // The saved number is prefix followed by number; prefix "JV/" and number "15" give
                // "JV/15". This replaces whatever preview was shown. If the call fails, the catch
                // shows a message and Save continues with the previous number and prefix.
                txtJOURNALNO.Text = cmd.Parameters["@CurrPrefix"].Value.ToString()+ cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(exp.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally { con.Close(); }
        }

        //GET CURRENT VISITOR
        private void GETCURRVISITORIDBIND()
        {
            //SP
            try
            {
                //CALL STORED PROCEDURE
                cmd = new SqlCommand("GETCURRVISITORID", con);
                // A "Visitor Code" series scoped only by organization; its result is written into
                // the party id box.
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Visitor Code");
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);

                //OUTPUT PARAMETERS
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                //SET DATA TO TEXT
                txtPVID.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(exp.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally { con.Close(); }
        }

		        //P V ID Exist Or not
        private string PVIDEXIST()
        {
            //SP
            try
            {
                // Asks SP_LEDGER_EXIST, with action "1", whether the party id is a ledger, and
                // returns the output text.
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@LedgerId", txtPVID.Text.Trim());
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // Save treats only the exact text "Does Not Exist" as missing; any other result
                // lets it continue.
                return cmd.Parameters["@result"].Value.ToString();
            }
            catch (SqlException)
            {
                // A database error is reported as "Does Not Exist", so Save refuses the party
                // instead of showing the error.
                return "Does Not Exist";
            }
            catch (System.Exception)
            {
                return "Does Not Exist";
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// The validation chain stops at the first failure, shows a tooltip and moves focus there.
        /// Its order is: number, party id, party existence (a database call), head type, empty
        /// amount, amount above zero. Only after every check passes does the NEW or MODIFY block
        /// run.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                    // In NEW mode the number is normally pre-filled, while in MODIFY mode it stays
                    // empty until a voucher is loaded.
                    if (string.IsNullOrEmpty(txtJOURNALNO.Text.Trim()))
                    {
                        toolTip.ToolTipTitle = "EMPTY";
                        toolTip.Show("JOURNAL VOUCHER NO. SHOULDN'T EMPTY", this.txtJOURNALNO);
                        txtJOURNALNO.Focus();
                    }

                    //IF PARTY ID IS EMPTY
                    else if (string.IsNullOrEmpty(txtPVID.Text.Trim()))
                    {
                        toolTip.ToolTipTitle = "EMPTY";
                        toolTip.Show("PARTY ID SHOULDN'T EMPTY", this.txtPVID);
                        txtPVID.Focus();
                    }

                    //PARTY ID EXIST
                    else if (PVIDEXIST().Equals("Does Not Exist"))
                    {
                        // A missing party also hides the grid and selects the id text so it can be
                        // retyped.
                        toolTip.ToolTipTitle = "WRONG INPUT";
                        toolTip.Show("PARTY ID DOESN'T EXIST", this.txtPVID);
                        dgvJournalList.DataSource = null;
                        dgvJournalList.Visible = false;
                        txtPVID.Focus();
                        txtPVID.Select(0, txtPVID.Text.Trim().ToString().Length);
                    }
                    //HEAD TYPE IS EMPTY
                    else if (checkaronesettmode == "Y" && string.IsNullOrEmpty(cmbTYPE.Text.Trim()))
                    {
                        // checkaronesettmode keeps its initial "Y" in this form, so this check
                        // always applies.
                        toolTip.ToolTipTitle = "EMPTY";
                        toolTip.Show("HEAD TYPE SHOULD NOT BE EMPTY", this.cmbTYPE);
                        cmbTYPE.Focus();
                    }

                    //IF AMOUNT IS EMPTY
                    else if (string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                    {
                        toolTip.ToolTipTitle = "EMPTY";
                        toolTip.Show("AMOUNT SHOULDN'T EMPTY", this.txtAMOUNT);
                        txtAMOUNT.Focus();
                    }

                    else if (Convert.ToDouble(txtAMOUNT.Text.Trim()) <= 0)
                    {
                        toolTip.ToolTipTitle = "EMPTY";
                        toolTip.Show("AMOUNT SHOULD BE GREATER THAN 0", this.txtAMOUNT);
                        txtAMOUNT.Focus();
                    }

                    else
                    {
                        //WHEN NEW
                        if (rbtnNEW.Checked)
                        {
                            //GET CURRENT SERIES
                            GETCURRJOURNALSERIESBIND();

                            // INSERT JOURNAL VOUCHER
                            string insertsqlquery =
                                "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_ARReceiptNo,TH_RPInvoiceNo,TH_Date,TH_ENTRYDATE,TH_BillToId,TH_PType,TH_FPartyName,TH_AMOUNT,TH_PREVBALAMOUNT,TH_EXTRALABEL1,TH_EXTRALABEL2,TH_EXTRALABEL3,TH_DR,TH_CR,TH_REMARK,TH_ERTripRemark,TH_THStatus,TH_Uid,TH_TripType,TH_Type,Session,SubFirm,Firm)values(@TH_Prefix,@TH_ARReceiptNo,@TH_RPInvoiceNo,@TH_Date,@TH_ENTRYDATE,@TH_BillToId,@TH_PType,@TH_FPartyName,@TH_AMOUNT,@TH_PREVBALAMOUNT,@TH_EXTRALABEL1,@TH_EXTRALABEL2,@TH_EXTRALABEL3,@TH_DR,@TH_CR,@TH_REMARK,@TH_ERTripRemark,@TH_THStatus,@TH_Uid,@TH_TripType,@TH_Type,@Session,@SubFirm,@Firm)";
                            // By this point GETCURRJOURNALSERIESBIND has replaced txtJOURNALNO and
                            // seriesprefix, so the insert uses the number just issued.
                            cmd = new SqlCommand(insertsqlquery, con);
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtJOURNALNO.Text.Trim());
                            // Both save paths always write an empty TH_RPInvoiceNo.
                            cmd.Parameters.AddWithValue("@TH_RPInvoiceNo", "");
                            // The voucher date and entry date both get the picker's date with the
                            // time dropped.
                            cmd.Parameters.AddWithValue("@TH_Date", dateJOURNAL.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateJOURNAL.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_BillToId", txtPVID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                            cmd.Parameters.AddWithValue("@TH_FPartyName", txtPVNAME.Text.Trim());
                            // Validation has already made the text non-empty, so the
                            // Convert.ToDecimal branch is the one that runs.
                            cmd.Parameters.AddWithValue("@TH_AMOUNT", !string.IsNullOrEmpty(txtAMOUNT.Text.Trim()) ? Convert.ToDecimal(txtAMOUNT.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_PREVBALAMOUNT", "0.00");
                            cmd.Parameters.AddWithValue("@TH_EXTRALABEL1", cmbTYPE.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_EXTRALABEL2", txtHEADNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_EXTRALABEL3", cmbDBHEAD.Text.Trim());
                            // The raw trimmed text is written to one side only. With DR and "500",
                            // TH_DR gets "500" and TH_CR gets "0.00".
                            cmd.Parameters.AddWithValue("@TH_DR", cmbTYPE.Text.Trim().Equals("DR") ? txtAMOUNT.Text.Trim() : "0.00");
                            cmd.Parameters.AddWithValue("@TH_CR", cmbTYPE.Text.Trim().Equals("CR") ? txtAMOUNT.Text.Trim() : "0.00");
                            cmd.Parameters.AddWithValue("@TH_REMARK", txtREMARK.Text.Trim());
                            // A new row is always marked "OFFLINE"; an update keeps the loaded
                            // remark instead.
                            cmd.Parameters.AddWithValue("@TH_ERTripRemark", "OFFLINE");
                            // "C" marks a live row, and Delete later changes it to "D".
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                            // The current user is stored as creator, and the update path keeps
                            // this value through obuid.
                            cmd.Parameters.AddWithValue("@TH_Uid", buid);
                            cmd.Parameters.AddWithValue("@TH_TripType", "JOURNAL");
                            cmd.Parameters.AddWithValue("@TH_Type", "JOURNAL");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            // The header insert opens and closes the connection for itself, and
                            // the settlement insert below is a separate command.
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            //WRITE SETTBILLMASTER
                            if (!String.IsNullOrEmpty(txtBANKNAME.Text.Trim()) || !String.IsNullOrEmpty(cmbSETTMODE.Text.Trim()))
                            {
                                // A settlement row is written only when a bank name or a
                                // settlement mode is present. With both empty, no row is written.
                                string insertsettqsqlquery = "insert into PCSNP_SETTBILLMASTER(SETTDBTYPE,SETTDBHEAD,SETTFORM,SETTBILLPREFIX,SETTBILLNO,SETTBILLPVID,SETTBILLPVTYPE,SETTBILLDATE,SETTBILLMODE,SETTBILLAMOUNT,SETTCHEQUE,SETTCHEQUEDATE,SETTBANKID,SETTBANKNAME,SETTREMARK,SETTBILLSTATUS,SESSION,SUBFIRM,FIRM)values(@SETTDBTYPE,@SETTDBHEAD,@SETTFORM,@SETTBILLPREFIX,@SETTBILLNO,@SETTBILLPVID,@SETTBILLPVTYPE,@SETTBILLDATE,@SETTBILLMODE,@SETTBILLAMOUNT,@SETTCHEQUE,@SETTCHEQUEDATE,@SETTBANKID,@SETTBANKNAME,@SETTREMARK,@SETTBILLSTATUS,@SESSION,@SUBFIRM,@FIRM)";
                                cmd = new SqlCommand(insertsettqsqlquery, con);
                                // DR maps to PAYMENT and "AS PAYMENT", and any other type maps to
                                // RECEIPT and "AR RECEIPT".
                                cmd.Parameters.AddWithValue("@SETTDBTYPE", cmbTYPE.Text.Trim().Equals("DR") ? "PAYMENT" : "RECEIPT");
                                cmd.Parameters.AddWithValue("@SETTDBHEAD", cmbTYPE.Text.Trim().Equals("DR") ? "AS PAYMENT" : "AR RECEIPT");
                                cmd.Parameters.AddWithValue("@SETTFORM", "JOURNAL VOUCHER");
                                cmd.Parameters.AddWithValue("@SETTBILLPREFIX", seriesprefix);
                                // SETTBILLNO uses the voucher number, which is the key
                                // PassJournalNo, Save and Delete use to find this row.
                                cmd.Parameters.AddWithValue("@SETTBILLNO", txtJOURNALNO.Text.Trim());
                                cmd.Parameters.AddWithValue("@SETTBILLPVID", txtPVID.Text.Trim());
                                cmd.Parameters.AddWithValue("@SETTBILLPVTYPE", pvtype);
                                cmd.Parameters.AddWithValue("@SETTBILLDATE", dateJOURNAL.Value.Date);
                                cmd.Parameters.AddWithValue("@SETTBILLMODE", cmbSETTMODE.Text.Trim());
                                cmd.Parameters.AddWithValue("@SETTBILLAMOUNT", !string.IsNullOrEmpty(txtAMOUNT.Text.Trim()) ? Convert.ToDecimal(txtAMOUNT.Text.Trim()) : 0);
                                cmd.Parameters.AddWithValue("@SETTCHEQUE", "");
                                // The cheque date is today at day precision, not the journal date.
                                cmd.Parameters.AddWithValue("@SETTCHEQUEDATE", System.DateTime.Now.Date);
                                // The bank id is read from the label, which PassBankCode or
                                // PassJournalNo filled.
                                cmd.Parameters.AddWithValue("@SETTBANKID", lblBankId.Text.Trim());
                                cmd.Parameters.AddWithValue("@SETTBANKNAME", txtBANKNAME.Text.Trim());
                                cmd.Parameters.AddWithValue("@SETTREMARK", "");
                                // New settlement rows are COMPLETED, and Delete later sets them to
                                // CANCELLED.
                                cmd.Parameters.AddWithValue("@SETTBILLSTATUS", "COMPLETED");
                                cmd.Parameters.AddWithValue("@SESSION", session);
                                cmd.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@FIRM", organization);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }

                            //OPERATIONAL LOG
                            CAPTUREOPERATIONALLOG("ADD");

                            // The log call above has to run before the fields are cleared, because
                            // it reads the number, type, amount and heads from the controls.
                            MessageBox.Show("JOURNAL VOUCHER ENTRY SAVED SUCCESSFULLY");

                            //CLEAR GRID
                            dgvJournalList.DataSource = null;
                            dgvJournalList.Visible = false;

                            txtPVNAME.Text = "";
                            txtPVMOBILENO.Text = "";
                            txtAMOUNT.Text = "0.00";

                            rpinvoiceno = "";
                            txtREMARK.Text = "";

                            txtHEADNAME.Text = "";
                            cmbDBHEAD.Text = "";

                            settamount = 0;

                            //CLEAR ENTERIES
                            txtJOURNALNO.Text = "";
                            txtPVID.Text = "";
                            cmbSETTMODE.Text = "";
                            // Resetting the date can fire dateJOURNAL_ValueChanged, which
                            // re-enables the amount unless the lock applies.
                            dateJOURNAL.Text = System.DateTime.Now.ToString("dd/MM/yyyy");

                            //GET JOURNAL VOUCHER NO
                            if (rbtnNEW.Checked)
                            {
                                // NEW is still checked here, so the next preview number is
                                // fetched.
                                GETJOURNALSERIESBIND();
                            }

                            //FOCUS TO FIRM
                            cmbFIRM.Focus();
                        }

                        //WHEN MODIFY
                        if (rbtnMODIFY.Checked)
                        {
                                // This is a separate if rather than an else, but the NEW branch
                                // leaves NEW checked, so only one branch runs per click. TH_Prefix
                                // is not in the SET list, so the stored prefix stays.
                                string updateqsqlquery = "update PCSNP_TRIPHISTORY set TH_RPInvoiceNo=@TH_RPInvoiceNo,TH_Date=@TH_Date,TH_ENTRYDATE=@TH_ENTRYDATE,TH_BillToId=@TH_BillToId,TH_PType=@TH_PType,TH_FPartyName=@TH_FPartyName,TH_AMOUNT=@TH_AMOUNT,TH_PREVBALAMOUNT=@TH_PREVBALAMOUNT,TH_EXTRALABEL1=@TH_EXTRALABEL1,TH_EXTRALABEL2=@TH_EXTRALABEL2,TH_EXTRALABEL3=@TH_EXTRALABEL3,TH_DR=@TH_DR,TH_CR=@TH_CR,TH_REMARK=@TH_REMARK,TH_ERTripRemark=@TH_ERTripRemark,TH_THStatus=@TH_THStatus,TH_Uid=@TH_Uid,TH_MUid=@TH_MUid where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                                // Header, delete and re-inserts run in one transaction. Closing the
                                // connection before Commit rolls it back.
                                con.Open();
                                // Every command inside the transaction must be built with tran. A
                                // command on con without it would throw while the transaction is
                                // open.
                                SqlTransaction tran = con.BeginTransaction();
                                cmd = new SqlCommand(updateqsqlquery, con, tran);
                                cmd.Parameters.AddWithValue("@TH_RPInvoiceNo", "");
                                cmd.Parameters.AddWithValue("@TH_Date", dateJOURNAL.Value.Date);
                                cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateJOURNAL.Value.Date);
                                cmd.Parameters.AddWithValue("@TH_BillToId", txtPVID.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                                cmd.Parameters.AddWithValue("@TH_FPartyName", txtPVNAME.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_AMOUNT", !string.IsNullOrEmpty(txtAMOUNT.Text.Trim()) ? Convert.ToDecimal(txtAMOUNT.Text.Trim()) : 0);
                                cmd.Parameters.AddWithValue("@TH_PREVBALAMOUNT", "0.00");
                                cmd.Parameters.AddWithValue("@TH_EXTRALABEL1", cmbTYPE.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_EXTRALABEL2", txtHEADNAME.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_EXTRALABEL3", cmbDBHEAD.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_DR", cmbTYPE.Text.Trim().Equals("DR") ? txtAMOUNT.Text.Trim() : "0.00");
                                cmd.Parameters.AddWithValue("@TH_CR", cmbTYPE.Text.Trim().Equals("CR") ? txtAMOUNT.Text.Trim() : "0.00");
                                cmd.Parameters.AddWithValue("@TH_REMARK", txtREMARK.Text.Trim());
                                // The remark read in PassJournalNo is written back unchanged.
                                cmd.Parameters.AddWithValue("@TH_ERTripRemark", saveviaremark);
                                cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                                // The original creator stays in TH_Uid, and the user making the
                                // change is stored in TH_MUid.
                                cmd.Parameters.AddWithValue("@TH_Uid", obuid);
                                cmd.Parameters.AddWithValue("@TH_MUid", buid);
                                cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtJOURNALNO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Type", "JOURNAL");
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                // If no header row matches the key, nothing is updated and no
                                // error is raised; the settlement delete and re-insert still run.
                                cmd.ExecuteNonQuery();

                            //UPDATE SETTBILLMASTER
                            //DELETE REMOVE SETTBILLMASTER
                            string deleteqsqlquery = "delete from PCSNP_SETTBILLMASTER where SETTBILLNO=@SETTBILLNO and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                            // All settlement rows for the number are removed before the re-insert.
                            // Clearing both the mode and the bank on a modify therefore leaves the
                            // voucher with no settlement row.
                            cmd = new SqlCommand(deleteqsqlquery, con, tran);
                            cmd.Parameters.AddWithValue("@SETTBILLNO", txtJOURNALNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@SESSION", session);
                            cmd.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@FIRM", organization);
                            cmd.ExecuteNonQuery();

                            //WRITE SETTBILLMASTER
                            if (!String.IsNullOrEmpty(txtBANKNAME.Text.Trim()) || !String.IsNullOrEmpty(cmbSETTMODE.Text.Trim()))
                            {
                                // Same row shape as the NEW path, but enlisted in the transaction.
                                string insertsettqsqlquery = "insert into PCSNP_SETTBILLMASTER(SETTDBTYPE,SETTDBHEAD,SETTFORM,SETTBILLPREFIX,SETTBILLNO,SETTBILLPVID,SETTBILLPVTYPE,SETTBILLDATE,SETTBILLMODE,SETTBILLAMOUNT,SETTCHEQUE,SETTCHEQUEDATE,SETTBANKID,SETTBANKNAME,SETTREMARK,SETTBILLSTATUS,SESSION,SUBFIRM,FIRM)values(@SETTDBTYPE,@SETTDBHEAD,@SETTFORM,@SETTBILLPREFIX,@SETTBILLNO,@SETTBILLPVID,@SETTBILLPVTYPE,@SETTBILLDATE,@SETTBILLMODE,@SETTBILLAMOUNT,@SETTCHEQUE,@SETTCHEQUEDATE,@SETTBANKID,@SETTBANKNAME,@SETTREMARK,@SETTBILLSTATUS,@SESSION,@SUBFIRM,@FIRM)";
                                cmd = new SqlCommand(insertsettqsqlquery, con, tran);
                                cmd.Parameters.AddWithValue("@SETTDBTYPE", cmbTYPE.Text.Trim().Equals("DR") ? "PAYMENT" : "RECEIPT");
                                cmd.Parameters.AddWithValue("@SETTDBHEAD", cmbTYPE.Text.Trim().Equals("DR") ? "AS PAYMENT" : "AR RECEIPT");
                                cmd.Parameters.AddWithValue("@SETTFORM", "JOURNAL VOUCHER");
                                // seriesprefix is the prefix of the loaded voucher, set in
                                // PassJournalNo.
                                cmd.Parameters.AddWithValue("@SETTBILLPREFIX", seriesprefix);
                                cmd.Parameters.AddWithValue("@SETTBILLNO", txtJOURNALNO.Text.Trim());
                                cmd.Parameters.AddWithValue("@SETTBILLPVID", txtPVID.Text.Trim());
                                cmd.Parameters.AddWithValue("@SETTBILLPVTYPE", pvtype);
                                cmd.Parameters.AddWithValue("@SETTBILLDATE", dateJOURNAL.Value.Date);
                                cmd.Parameters.AddWithValue("@SETTBILLMODE", cmbSETTMODE.Text.Trim());
                                cmd.Parameters.AddWithValue("@SETTBILLAMOUNT", !string.IsNullOrEmpty(txtAMOUNT.Text.Trim()) ? Convert.ToDecimal(txtAMOUNT.Text.Trim()) : 0);
                                cmd.Parameters.AddWithValue("@SETTCHEQUE", "");
                                cmd.Parameters.AddWithValue("@SETTCHEQUEDATE", System.DateTime.Now.Date);
                                cmd.Parameters.AddWithValue("@SETTBANKID", lblBankId.Text.Trim());
                                cmd.Parameters.AddWithValue("@SETTBANKNAME", txtBANKNAME.Text.Trim());
                                cmd.Parameters.AddWithValue("@SETTREMARK", "");
                                cmd.Parameters.AddWithValue("@SETTBILLSTATUS", "COMPLETED");
                                cmd.Parameters.AddWithValue("@SESSION", session);
                                cmd.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@FIRM", organization);
                                cmd.ExecuteNonQuery();
                            }

                            // Nothing is stored until this Commit. The log and the message come
                            // after it, so an exception in the log leaves the change committed and
                            // the catch shows that error.
                            tran.Commit();
                            con.Close();
                            //OPERATIONAL LOG
                            CAPTUREOPERATIONALLOG("MODIFY");

                            // The log has already captured the fields, which are cleared next.
                            MessageBox.Show("JOURNAL VOUCHER ENTRY UPDATED SUCCESSFULLY");

                            //CLEAR GRID
                            dgvJournalList.DataSource = null;
                            dgvJournalList.Visible = false;

                            txtPVNAME.Text = "";
                            txtPVMOBILENO.Text = "";
                            txtAMOUNT.Text = "0.00";

                            rpinvoiceno = "";
                            txtREMARK.Text = "";

                            txtHEADNAME.Text = "";
                            cmbDBHEAD.Text = "";

                            settamount = 0;

                            //CLEAR ENTERIES
                            txtJOURNALNO.Text = "";
                            txtPVID.Text = "";
                            cmbSETTMODE.Text = "";
                            dateJOURNAL.Text = System.DateTime.Now.ToString("dd/MM/yyyy");

                            //GET JOURNAL VOUCHER NO
                            if (rbtnNEW.Checked)
                            {
                                // MODIFY is still checked, so no number is fetched, and the next
                                // voucher has to be picked again.
                                GETJOURNALSERIESBIND();
                            }

                            //FOCUS TO FIRM
                            cmbFIRM.Focus();
                        }
                    }
                }

            catch (SqlException sqle)
            {
                // An error before Commit leaves the transaction uncommitted when finally closes
                // con.
                MessageBox.Show(sqle.Message);
            }
            catch(System.Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
            finally { con.Close(); }
        }

        /// <summary>
        /// Empty handler; the designer keeps this button hidden.
        /// </summary>
        private void toolStripView_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty handler; the designer keeps this button hidden.
        /// </summary>
        private void toolStripPrint_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clears the entry and re-enables the amount. The firm, type, remark-independent bank id
        /// and mode radio keep their values.
        /// </summary>
        private void btnRESET_Click(object sender, EventArgs e)
        {
            //CLEAR GRID
            dgvJournalList.DataSource = null;
            dgvJournalList.Visible = false;

            txtPVNAME.Text = "";
            txtPVMOBILENO.Text = "";
            // The amount is re-enabled in case the date lock had disabled it; the date reset below
            // can lock it again.
            txtAMOUNT.Enabled = true;
            txtAMOUNT.Text = "0.00";

            txtREMARK.Text = "";

            txtHEADNAME.Text = "";
            cmbDBHEAD.Text = "";

            settamount = 0;

            //CLEAR ENTERIES
            txtJOURNALNO.Text = "";
            txtPVID.Text = "";
            cmbSETTMODE.Text = "";
            dateJOURNAL.Text = System.DateTime.Now.ToString("dd/MM/yyyy");

            //GET JOURNAL VOUCHER NO
            if (rbtnNEW.Checked)
            {
                GETJOURNALSERIESBIND();
            }

            //FOCUS TO FIRM
            cmbFIRM.Focus();
        }



        /// <summary>
        /// A soft delete with no confirmation prompt. It only works in MODIFY mode on a loaded
        /// number.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                // In NEW mode the click does nothing.
                if (rbtnMODIFY.Checked)
                {
                    //JOURNAL NO EMPTY
                    if (string.IsNullOrEmpty(txtJOURNALNO.Text.Trim()))
                    {
                        toolTip.ToolTipTitle = "EMPTY";
                        toolTip.Show("JOURNAL VOUCHER NO. SHOULDN'T EMPTY", this.txtJOURNALNO);
                        txtJOURNALNO.Focus();
                    }
                    else
                    {
                        //REMOVE TRIPHISTORY
                        string updateqsqlquery = "update PCSNP_TRIPHISTORY set TH_THStatus=@TH_THStatus,TH_CUid=@TH_CUid where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        // The header row keeps its data. TH_THStatus becomes "D" and the deleting
                        // user goes to TH_CUid.
                        cmd = new SqlCommand(updateqsqlquery, con);
                        cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                        cmd.Parameters.AddWithValue("@TH_CUid", buid);
                        cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtJOURNALNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Type", "JOURNAL");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        //REMOVE SETTBILLMASTER
                        string selectsMqlquery = "update PCSNP_SETTBILLMASTER set SETTBILLSTATUS=@SETTBILLSTATUS where SETTBILLNO=@SETTBILLNO and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                        // The second step is a separate command outside any transaction. It marks
                        // the settlement rows for the same key CANCELLED.
                        cmd = new SqlCommand(selectsMqlquery, con);
                        cmd.Parameters.AddWithValue("@SETTBILLSTATUS", "CANCELLED");
                        cmd.Parameters.AddWithValue("@SETTBILLNO", txtJOURNALNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@SESSION", session);
                        cmd.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@FIRM", organization);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        //OPERATIONAL LOG
                        CAPTUREOPERATIONALLOG("CANCEL");
                        // The log runs before the clears, because it reads the number and amount
                        // from the controls.
                        MessageBox.Show("JOURNAL VOUCHER ENTRY DELETED SUCCESSFULLY");

                        //CLEAR GRID
                        dgvJournalList.DataSource = null;
                        dgvJournalList.Visible = false;

                        txtPVNAME.Text = "";
                        txtPVMOBILENO.Text = "";
                        txtAMOUNT.Text = "0.00";
                        txtREMARK.Text = "";
                        txtHEADNAME.Text = "";
                        cmbDBHEAD.Text = "";

                        settamount = 0;

                        //CLEAR ENTERIES
                        txtJOURNALNO.Text = "";
                        txtPVID.Text = "";
                        cmbSETTMODE.Text = "";
                        dateJOURNAL.Text = System.DateTime.Now.ToString("dd/MM/yyyy");

                        //GET JOURNAL VOUCHER NO
                        if (rbtnNEW.Checked)
                        {
                            // MODIFY is checked here, so no number is fetched, and focus moves to
                            // the date.
                            GETJOURNALSERIESBIND();
                        }
                        //FOCUS TO DATE
                        dateJOURNAL.Focus();
                    }
                }
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message);
            }
            catch(System.Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
            finally { con.Close(); }
        }
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            // Closes only after OK; Cancel keeps the form and its data.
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
        /// KeyPreview is true, so the form sees keys before the focused control. While the party
        /// grid is visible, this handler does nothing, and Enter and Escape reach the id box or
        /// grid handlers instead.
        /// </summary>
        private void ARSETTLEMENT_KeyDown(object sender, KeyEventArgs e)
        {
            //IF PARTY GRID IS NOT VISIBLE THEN FOCUS IS HAPPEN AS NORMAL IN CONTROLS
            if (dgvJournalList.Visible == false)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Suppressing the key stops Enter from reaching the focused control and from
                    // making the default beep.
                    e.SuppressKeyPress = true;
                    // Moves forward through tab stops, including nested controls such as panel2,
                    // and wraps around after the last one.
                    SelectNextControl(ActiveControl, true, true, true, true);
                }

                // Escape asks before closing, the same way the Close buttons do.
                if (e.KeyCode == Keys.Escape)
                {
                    DialogResult exit = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    if (exit == DialogResult.OK)
                    {
                        this.Close();
                    }
                    else if (exit == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                //JOURNAL VOUCHER CALL FUNCTION
                if (e.KeyCode == Keys.F1)
                {
                    // Same checks and call as pbBILLHELP_Click.
                    if (rbtnMODIFY.Checked && modifyjournal)
                    {
                        //SEARCH FORM FOR JOURNAL VOUCHER
                        helptext = "Journal Voucher Profile(Two)";

                        //TAKE JOURNAL DATE
                        arjournaldate = dateJOURNAL.Text;

                        //SEARCH FORM
                        SEARCHFORM b = new SEARCHFORM(this);
                        delPassPGBSUBFIRM passdata = new delPassPGBSUBFIRM(b.TXTPGBSUBFMDATA);
                        passdata(helptext,arjournaldatenb, arjournaldate, session, cmbFIRM, organization);
                        b.Owner = this;
                        b.Show();
                    }
                }

                //BANK CALL FUNCTION
                if (e.KeyCode == Keys.F3)
                {
                    // The bank lookup opens only after cmbSETTMODE_TextChanged has set bankinfo to
                    // "True".
                    if (bankinfo=="True")
                    {
                        helptext = "JV Bank Profile(Two)";
                        SEARCHFORM b = new SEARCHFORM(this);
                        delPassPV passdata = new delPassPV(b.TXTPDATA);
                        passdata(helptext, session, cmbFIRM, organization);
                        b.Owner = this;
                        b.Show();
                    }
                }
            }
        }

        //KEY CONTROL FOR DELETE COMBOBOX SELECTION
        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            // With the KeyPress block below, the firm can be changed only by list selection or
            // code.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every typed character is swallowed, so typing cannot change the firm text.
            e.Handled = true;
        }

        /// <summary>
        /// Swallows every typed character for whichever control it is attached to.
        /// </summary>
        private void cmbINVOICENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// The tooltip is hidden on the next key after a validation message.
        /// </summary>
        private void txtPVID_KeyPress(object sender, KeyPressEventArgs e)
        {
            //FIRST OF ALL HIDE THE TOOLTIP
            toolTip.Hide(this.txtPVID);
        }
        /// <summary>
        /// Down moves focus into the grid and advances the selection by one row. Enter with the
        /// grid visible takes the first row. The form-level Enter handling is skipped while the
        /// grid is visible, which is why Enter reaches this handler.
        /// </summary>
        private void txtPVID_KeyDown(object sender, KeyEventArgs e)
        {
            //ArrowDown Key moves focus to grid
            if (e.KeyCode == Keys.Down)
            {

                // Focus moves to the grid even when it is hidden or empty.
                this.ActiveControl = dgvJournalList;
                //PERFORM CHECK
                if (dgvJournalList.RowCount > 0 && dgvJournalList.SelectedRows.Count > 0)
                {
                    int count = dgvJournalList.Rows.Count;
                    // The starting row is the row owning the first selected cell. KeyUp selects
                    // row 0 after each rebind, so there is always one to start from.
                    int RowIndex = dgvJournalList.SelectedCells[0].OwningRow.Index;

                    //IF LAST ROW THEN DON'T SCROLL
                    if (RowIndex == (count - 1))
                        return;

                    dgvJournalList.ClearSelection();
                    dgvJournalList.Rows[RowIndex + 1].Selected = true;
                    // The current cell moves with the selection so the grid's Enter handler reads
                    // the same row. For example, from row 0 of 3, row 1 becomes both selected and
                    // current; at row 2, nothing changes.
                    dgvJournalList.CurrentCell = dgvJournalList.Rows[RowIndex + 1].Cells[0];
                }
            }

            //PARTY GRID VISIBLE
            if (e.KeyCode == Keys.Enter && dgvJournalList.Visible == true)
            {
                // This takes row 0, not the selected row. Columns 0, 1 and 5 of the SP_LEDGERKEYUP
                // result are read as id, name and mobile.
                if (dgvJournalList.Rows.Count > 0)
                {
                    txtPVID.Text = dgvJournalList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtPVNAME.Text = dgvJournalList.Rows[0].Cells[1].FormattedValue.ToString();
                    txtPVMOBILENO.Text = dgvJournalList.Rows[0].Cells[5].FormattedValue.ToString();
                    // The grid is hidden after the pick, and focus goes to the head type.
                    dgvJournalList.Focus();
                    dgvJournalList.Visible = false;
                    //SET FOCUS TO TYPE
                    cmbTYPE.Focus();
                }
            }
        }
        //IF SHIFT + TAB IS PRESSED THEN NO GRID VISIBLE
        private void txtPVID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Keys.LButton (1) OR Keys.Back (8) equals Keys.Tab (9), and adding Keys.Shift gives
            // Shift+Tab. Leaving the id box backwards therefore hides the grid.
            if (e.KeyData == (new[] { System.Windows.Forms.Keys.LButton, System.Windows.Forms.Keys.Back, System.Windows.Forms.Keys.Shift }).Aggregate((x, y) => x | y))
            {
                dgvJournalList.Visible = false;
            }
        }
        /// <summary>
        /// Every key release with non-empty text queries SP_LEDGERKEYUP again and rebinds the grid,
        /// so each keystroke costs a database round trip.
        /// </summary>
        private void txtPVID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtPVID.Text.Trim()))
            {
                dgvJournalList.Visible = true;
                // A null result from an empty box or a SQL error unbinds the grid but leaves it
                // visible.
                dgvJournalList.DataSource = PopulateBILLTODataGridView();

                if (dgvJournalList.Rows.Count > 0)
                {
                    // DataBindingComplete has cleared the selection, so row 0 is selected again
                    // here to give the arrow keys and Enter a starting row.
                    dgvJournalList.Rows[0].Selected = true;
                    dgvJournalList.CurrentCell = dgvJournalList.Rows[0].Cells[0];
                }
            }

            //IF TEXTBOX IS EMPTY THEN NO GRID VISIBLE
            else
            {
                // An empty box hides the grid, which turns the form-level Enter and Escape
                // handling back on.
                dgvJournalList.DataSource = null;
                dgvJournalList.Visible = false;
            }
        }
        //GET P V ID LIST
        private DataTable PopulateBILLTODataGridView()
        {
            // Returns the matching ledgers for the typed id, or null for an empty box or a
            // SqlException. Other exceptions reach KeyUp, which has no catch.
            try
            {
                if (!string.IsNullOrEmpty(txtPVID.Text.Trim()))
                {
                    // The stored procedure runs through an adapter. Fill opens the closed
                    // connection itself and closes it again afterwards.
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtPVID.Text.Trim());

                    dt = new DataTable();
                    // The table is also kept in the dt field, which is replaced on every search.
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
        /// Only an empty id clears the name and mobile. A non-empty id is not checked here; Save
        /// checks it through PVIDEXIST.
        /// </summary>
        private void txtPVID_Leave(object sender, EventArgs e)
        {
            //EMPTY TEXTBOX
            if (string.IsNullOrEmpty(txtPVID.Text.Trim()))
            {
                txtPVNAME.Text = "";
                txtPVMOBILENO.Text = "";
            }
        }
        /// <summary>
        /// Each rebind clears the selection, and KeyUp then selects row 0 again.
        /// </summary>
        private void dgvJournalList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            //CLEARSELECTION
            dgvJournalList.ClearSelection();
        }
        /// <summary>
        /// Up and Down move the selected row through the helpers below. Enter picks the row under
        /// CurrentCell, and Escape returns to the id box.
        /// </summary>
        private void dgvJournalList_KeyDown(object sender, KeyEventArgs e)
        {
            //ArrowUp Key moves highlited cell to upwared
            if (e.KeyCode == Keys.Up)
            {
                moveJournalLedgerUp();
            }
            //ArrowDown Key moves highlited cell to downward
            if (e.KeyCode == Keys.Down)
            {
                moveJournalLedgerDown();
            }
            //Enter key means Doutuble click
            if (e.KeyCode == Keys.Enter)
            {
                if (dgvJournalList.Rows.Count > 0)
                {
                    // Unlike Enter in the id box, this takes the row under the current cell,
                    // reading columns 0, 1 and 5 as id, name and mobile.
                    txtPVID.Text = dgvJournalList.Rows[dgvJournalList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtPVNAME.Text = dgvJournalList.Rows[dgvJournalList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    txtPVMOBILENO.Text = dgvJournalList.Rows[dgvJournalList.CurrentCell.RowIndex].Cells[5].FormattedValue.ToString();
                    dgvJournalList.Visible = false;
                    //SET FOCUS TO TYPE
                    cmbTYPE.Focus();
                }
            }
            //EscapeKey moves Focus to party id textbox
            if (e.KeyCode == Keys.Escape)
            {
                // The id text is selected for retyping while the grid stays visible, so KeyUp
                // refreshes it on the next key.
                txtPVID.Select(0, txtPVID.Text.Trim().Length);
                txtPVID.Focus();
            }
        }

        /// <summary>
        /// Moves the selection up one row; for example, row 2 becomes row 1, and row 0 stays where
        /// it is.
        /// </summary>
        private void moveJournalLedgerUp()
        {
            try
            {
                //PERFORM CHECK
                if (dgvJournalList.RowCount > 0 && dgvJournalList.SelectedRows.Count > 0)
                {
                    int count = dgvJournalList.Rows.Count;
                    // The row that owns the first selected cell is treated as the current
                    // position.
                    int RowIndex = dgvJournalList.SelectedCells[0].OwningRow.Index;

                    //IF FIRST ROW THEN DON'T SCROLL
                    if (RowIndex == 0)
                        return;

                    dgvJournalList.ClearSelection();
                    // Only the selection moves; CurrentCell, which the Enter handler reads, is not
                    // changed here.
                    dgvJournalList.Rows[RowIndex - 1].Selected = true;
                }
            }
            catch (System.Exception ex)
            {
                // Any exception is caught and discarded, so a failed move leaves the selection
                // unchanged.
                ex.ToString();
            }
        }
        /// <summary>
        /// Moves the selection down one row and stops at the last row. Like the up helper, it
        /// changes only the selection.
        /// </summary>
        private void moveJournalLedgerDown()
        {
            try
            {
                //PERFORM CHECK
                if (dgvJournalList.RowCount > 0 && dgvJournalList.SelectedRows.Count > 0)
                {
                    int count = dgvJournalList.Rows.Count;
                    int RowIndex = dgvJournalList.SelectedCells[0].OwningRow.Index;

                    //IF LAST ROW THEN DON'T SCROLL
                    if (RowIndex == (count - 1))
                        return;

                    dgvJournalList.ClearSelection();
                    // For example, with 3 rows, row 1 becomes row 2, and row 2 stays where it is.
                    dgvJournalList.Rows[RowIndex + 1].Selected = true;
                }
            }
            catch (System.Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// The image is disabled in the designer until cmbSETTMODE_TextChanged enables it.
        /// </summary>
        private void pbBANKHELP_Click(object sender, EventArgs e)
        {
            // bankinfo is compared as the string "True".
            if (bankinfo=="True")
            {
                helptext = "JV Bank Profile(Two)";
                SEARCHFORM b = new SEARCHFORM(this);
                delPassPV passdata = new delPassPV(b.TXTPDATA);
                passdata(helptext, session, cmbFIRM, organization);
                b.Owner = this;
                b.Show();
            }
        }

        //TEXTCHANGED
        private void cmbSETTMODE_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs on every text change, typed or set by code, and looks up the code's flags
                // in PCSNP_SETTLEMENTMASTER.
                string getsettsqlquery = "select ChequeInfo, BankInfo from PCSNP_SETTLEMENTMASTER where Settlement_Code=@Settlement_Code";
                da = new SqlDataAdapter(getsettsqlquery, con);
                da.SelectCommand.Parameters.AddWithValue("@Settlement_Code", cmbSETTMODE.Text.Trim());
                dsSETTINFO = new DataSet();
                da.Fill(dsSETTINFO, "PCSNP_SETTLEMENTMASTER");
                if (dsSETTINFO.Tables["PCSNP_SETTLEMENTMASTER"].Rows.Count > 0)
                {
                    // Either branch sets bankinfo to "True" and enables the bank help. When the
                    // code's BankInfo is not "True", the bank id is also cleared.
                    if (dsSETTINFO.Tables["PCSNP_SETTLEMENTMASTER"].Rows[0]["BankInfo"].ToString().Equals("True"))
                    {
                        bankinfo = "True";
                        pbBANKHELP.Enabled = true;
                    }
                    else
                    {
                        // Clearing lblBankId fires lblBankId_TextChanged, which looks up an empty
                        // id and normally clears the bank name.
                        bankinfo = "True";
                        lblBankId.Text = "";
                        pbBANKHELP.Enabled = true;
                    }
                }
                else
                {
                    // An unknown or empty code turns bank entry off and clears both bank fields.
                    bankinfo = "False";
                    txtBANKNAME.Enabled = false;
                    pbBANKHELP.Enabled = false;
                    lblBankId.Text = "";
                    txtBANKNAME.Text = "";
                }
            }
            catch (SqlException sqle)
            {
                // The error titles are fixed strings.
                MessageBox.Show(sqle.Message,"ERROR 1560", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(exp.Message,"ERROR 1564", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally { con.Close(); }
        }

        //BANK ID TEXT CHANGE
        private void lblBankId_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Any change to the bank id label, from PassBankCode, PassJournalNo or the
                // settlement handler, reloads the bank name from the party master.
                string getbanksqlquery = "select PartyName from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(getbanksqlquery, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", lblBankId.Text.Trim());
                dsBANKNAME = new DataSet();
                da.Fill(dsBANKNAME, "PCSNP_PARTYMASTER");

                // Only the first matching name is used.
                if (dsBANKNAME.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    txtBANKNAME.Text = dsBANKNAME.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }
                else
                {
                    // No match clears the name. Save writes a settlement row only when the bank
                    // name or the mode is non-empty.
                    txtBANKNAME.Text = "";
                }
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message, "ERROR 1587", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(exp.Message, "ERROR 1591", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally { con.Close(); }
        }

        //OPERATIONAL LOG CAPTURE
        private void CAPTUREOPERATIONALLOG(string operationaltype)
        {
            // Sends the form name, the operation (ADD, MODIFY or CANCEL), the prefix, number,
            // type, user and machine, eight fixed "0.00" values, the amount, both head fields, the
            // subfirm, organization and session. Because it reads the controls directly, callers
            // must call it before clearing them.
            OperationalLog.SaveOperationalLog("JOURNAL VOUCHER", operationaltype, seriesprefix, txtJOURNALNO.Text.Trim().ToString(), cmbTYPE.Text.Trim().ToString(), userid, mname, "0.00",
            "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", txtAMOUNT.Text.Trim().ToString(), txtHEADNAME.Text.Trim().ToString(), cmbDBHEAD.Text.Trim().ToString(),cmbFIRM.Text.Trim().ToString(), organization, session);
        }

        //DELEGATES
        public delegate void delPASSDATA(string passfrmtext, string fdt, string tdt, string party, string pcode, string dw, string partytype, string ssn, System.Windows.Forms.ComboBox sbfm, string fm);
        /// <summary>
        /// Passes the id text box itself, so the receiving form can write into it.
        /// </summary>
        public delegate void delPASSPVDATA(string hlptxt, System.Windows.Forms.TextBox txtid, string ssn, System.Windows.Forms.ComboBox sbfm, string fm);
        /// <summary>
        /// Passes the voucher number box and the date picker themselves, together with the form
        /// type, print format and scope.
        /// </summary>
        public delegate void delPASSVOUCHERDATA(System.Windows.Forms.TextBox voucherno, System.Windows.Forms.DateTimePicker voucherdate, string frmtype, string prntformat, string ssn, System.Windows.Forms.ComboBox subfm, string fm);
        /// <summary>
        /// Carries the help text, date flag and date with session and organization, but no subfirm
        /// combo.
        /// </summary>
        public delegate void delPassPGB(string strhelp, string bdenb, string bdate, string ssn, string fm);
        /// <summary>
        /// Bound to SEARCHFORM.TXTPGBSUBFMDATA by the voucher search; it carries the INI date flag
        /// and the picker text.
        /// </summary>
        public delegate void delPassPGBSUBFIRM(string strhelp, string bdenb, string bdate, string ssn, System.Windows.Forms.ComboBox sbfm, string fm);
        /// <summary>
        /// Bound to SEARCHFORM.TXTPDATA by the party and bank lookups; it carries the help text and
        /// the scope.
        /// </summary>
        public delegate void delPassPV(string strhelp, string ssn, System.Windows.Forms.ComboBox sbfm, string fm);
    }
}
