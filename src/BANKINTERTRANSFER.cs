/*
 * Records a transfer between two bank parties as one row in PCSNP_SETTBILLMASTER, either as a new
 * entry or as an edit of an existing one. On load it reads the user, session and firm from the
 * owning LOGIN form, binds the sub-firm and settlement-mode lists, and fetches the next reference
 * number from a stored procedure. Search windows opened with F1/F2/F3 or the help icons send
 * values back through PassReferenceNo, PassFromBankCode and PassToBankCode. Setting either bank id
 * label runs a lookup that fills the matching name box. Save inserts or updates the row and Delete
 * marks it CANCELLED, each followed by an operational log entry. One SqlConnection is shared, and
 * each database method closes it in its finally block.
 */
using ClosedXML.Excel;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;
namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BANKINTERTRANSFER : Form
    {
        /// <summary>
        /// Shared connection built in the constructor; methods open it around ExecuteNonQuery,
        /// while adapter Fill calls open and close it themselves when it is closed.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// Reused by every query method, so it always holds whichever query ran last.
        /// </summary>
        SqlDataAdapter da;
        SqlCommand cmd;
        /// <summary>
        /// Result sets for the separate lookups; each is replaced by a new DataSet on every call,
        /// so none keeps earlier results.
        /// </summary>
        DataSet ds, dsCMPINFO, dsSETTMODE, dsSETTINFO, dsBEINFO, dsFROMBANKNAME, dsTOBANKNAME;
        /// <summary>
        /// Set in BANKINTERTRANSFER_Load from the owning LOGIN form; session and organization go
        /// into every query's WHERE clause, so they must be set before any query runs.
        /// </summary>
        string userlevel, mname, session, organization, date;
        DataLAccess dlac = new DataLAccess();
        ToolTip toolTip = new ToolTip();
        /// <summary>
        /// helptext tells the search window which list to show; seriesprefix is set by
        /// GETCURRSERIESBIND or PassReferenceNo and is saved with the entry and written to the log.
        /// </summary>
        string helptext = "", arreceiptdate = "", arreceiptdatenb = "N", buid = "", chequeinfo = "False", bankinfo = "False", seriesprefix = "";
        public delegate void delPassPGB(string strhelp, string bdenb, string bdate, string ssn, string fm);
        /// <summary>
        /// Signature of SEARCHFORM.TXTPGSSUBFMDATA, used to pass the reference-number search its
        /// arguments before the window is shown.
        /// </summary>
        public delegate void delPassPGSSUBFIRM(string strhelp, string bdenb, string bdate, ComboBox dbtype, string ssn, ComboBox sbfm, string fm);
        /// <summary>
        /// Signature of SEARCHFORM.TXTPDATA, used by both bank searches; only helptext tells the
        /// from-bank search apart from the to-bank search.
        /// </summary>
        public delegate void delPassPV(string strhelp, string ssn, ComboBox sbfm, string fm);
        /// <summary>
        /// The connection string is copied from DataLAccess into a connection that this form owns,
        /// so opening and closing con here does not touch dlac's own connection.
        /// </summary>
        public BANKINTERTRANSFER()
        {
            dlac.CreateConnection();
            this.con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Loads the saved entry numbered p for the current session, sub firm and firm, and puts
        /// its values into the controls. If no row matches, only the reference box changes.
        /// </summary>
        public void PassReferenceNo(string p)
        {
            try
            {
                txtREFERENCENO.Text = p;
                // The prefix is read back so that a later update and the log entry carry the same
                // prefix the entry was saved with.
                string SSQLGET = "select SETTBILLPREFIX,SETTDBTYPE,SETTBILLDATE,SETTBILLMODE,SETTBILLAMOUNT,SETTCHEQUE,SETTCHEQUEDATE,SETTBANKID,SETTOBANKID,SETTREMARK from PCSNP_SETTBILLMASTER where SETTBILLNO=@SETTBILLNO and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                da = new System.Data.SqlClient.SqlDataAdapter(SSQLGET, con);
                da.SelectCommand.Parameters.AddWithValue("@SETTBILLNO", p);
                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@FIRM", organization);
                dsBEINFO = new DataSet();
                da.Fill(dsBEINFO, "PCSNP_SETTBILLMASTER");
                if (dsBEINFO.Tables["PCSNP_SETTBILLMASTER"].Rows.Count > 0)
                {
                    seriesprefix = dsBEINFO.Tables["PCSNP_SETTBILLMASTER"].Rows[0]["SETTBILLPREFIX"].ToString();
                    cmbDBTYPE.Text = dsBEINFO.Tables["PCSNP_SETTBILLMASTER"].Rows[0]["SETTDBTYPE"].ToString();
                    // The stored date goes through ToString and then is parsed back with the
                    // current culture; a NULL value becomes "" and Convert.ToDateTime throws,
                    // which the general catch reports.
                    dateREFERENCE.Value = Convert.ToDateTime(dsBEINFO.Tables["PCSNP_SETTBILLMASTER"].Rows[0]["SETTBILLDATE"].ToString());
                    // Setting the mode fires cmbSETTMODE_TextChanged, which may clear and disable
                    // the cheque box, so the cheque number must be assigned after this line, as it
                    // is.
                    cmbSETTMODE.Text = dsBEINFO.Tables["PCSNP_SETTBILLMASTER"].Rows[0]["SETTBILLMODE"].ToString();
                    txtAMOUNT.Text = dsBEINFO.Tables["PCSNP_SETTBILLMASTER"].Rows[0]["SETTBILLAMOUNT"].ToString();
                    txtCHEQUE.Text = dsBEINFO.Tables["PCSNP_SETTBILLMASTER"].Rows[0]["SETTCHEQUE"].ToString();
                    dateCHEQUE.Value = Convert.ToDateTime(dsBEINFO.Tables["PCSNP_SETTBILLMASTER"].Rows[0]["SETTCHEQUEDATE"].ToString());
                    // Setting the id labels fires their TextChanged lookups, which fill the bank
                    // name boxes from PCSNP_PARTYMASTER.
                    lblFromBankId.Text = dsBEINFO.Tables["PCSNP_SETTBILLMASTER"].Rows[0]["SETTBANKID"].ToString();
                    lblToBankId.Text = dsBEINFO.Tables["PCSNP_SETTBILLMASTER"].Rows[0]["SETTOBANKID"].ToString();
                    txtREMARK.Text = dsBEINFO.Tables["PCSNP_SETTBILLMASTER"].Rows[0]["SETTREMARK"].ToString();
                }
            }
            catch (System.Data.SqlClient.SqlException sqe)
            {
                MessageBox.Show(sqe.Message);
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
        public void PassFromBankCode(string p)
        {
            lblFromBankId.Text = p;
        }
        public void PassToBankCode(string p)
        {
            lblToBankId.Text = p;
        }
        /// <summary>
        /// The form expects its Owner to be LOGIN; any other owner causes an InvalidCastException,
        /// which is shown, and the form stays unbound.
        /// </summary>
        private void BANKINTERTRANSFER_Load(object sender, EventArgs e)
        {
            try
            {
                LOGIN frm = (LOGIN)this.Owner;
                date = frm.label9.Text;
                userlevel = frm.lbluserlevel.Text;
                // Takes the text after "->" in the login title; for example, "MAIN->ABC LTD" gives
                // "ABC LTD". If "->" is missing, IndexOf returns -1 and the substring starts at
                // index 1.
                organization = frm.Text.Substring(frm.Text.IndexOf("->") + 2);
                session = frm.label13.Text;
                buid = frm.lbluid.Text;
                mname = System.Environment.MachineName;
                this.Text = "BANK INTERTRANSFER->" + organization;

                // Binding the list and then setting its text both fire cmbFIRM_TextChanged, and
                // with NEW checked by default that fetches a series number. The explicit
                // GETSERIESBIND below fetches it once more for the final firm.
                BINDCOMPANY();
                // The name of the organization whose User_Level is 'T' becomes the default sub
                // firm; if there is none, the firm box stays empty.
                string SSQLCMP = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new System.Data.SqlClient.SqlDataAdapter(SSQLCMP, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
                SETTMODEBIND();
                GETSERIESBIND();
                this.ActiveControl = cmbFIRM;
            }
            catch (System.Data.SqlClient.SqlException sqe)
            {
                MessageBox.Show(sqe.Message);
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
        /// Fills the sub-firm list from PCSNP_FIRM. SelectedIndex -1 leaves nothing selected, so
        /// the box is blank until the caller sets its text.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                string SSQLGET = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(SSQLGET, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    cmbFIRM.SelectedIndex = -1;
                }
            }
            catch (System.Data.SqlClient.SqlException sqe)
            {
                MessageBox.Show(sqe.Message);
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
        /// Clearing DataSource first lets this run again (Alt+1) without a bound list blocking the
        /// rebind. If the table is empty, the list simply stays unbound.
        /// </summary>
        private void SETTMODEBIND()
        {
            try
            {
                cmbSETTMODE.DataSource = null;
                string SSQLGET = "select Settlement_Code from PCSNP_SETTLEMENTMASTER";
                da = new SqlDataAdapter(SSQLGET, con);
                dsSETTMODE = new DataSet();
                da.Fill(dsSETTMODE, "PCSNP_SETTLEMENTMASTER");
                if (dsSETTMODE.Tables["PCSNP_SETTLEMENTMASTER"].Rows.Count > 0)
                {
                    cmbSETTMODE.DataSource = dsSETTMODE.Tables["PCSNP_SETTLEMENTMASTER"];
                    cmbSETTMODE.DisplayMember = "Settlement_Code";
                    // Clearing the selection fires cmbSETTMODE_TextChanged, which disables and
                    // clears the cheque box until a mode that needs a cheque is picked.
                    cmbSETTMODE.SelectedIndex = -1;
                }
            }
            catch (System.Data.SqlClient.SqlException sqe)
            {
                MessageBox.Show(sqe.Message.ToString());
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
        /// Asks the GETBANKENTRYSERIES procedure for the next number for this session, sub firm and
        /// firm, and shows it in the reference box. This number is only displayed; it does not set
        /// seriesprefix.
        /// </summary>
        private void GETSERIESBIND()
        {
            try
            {
                cmd = new System.Data.SqlClient.SqlCommand("GETBANKENTRYSERIES", con);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "BANK ENTRY");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                // Output parameters need an explicit type and size; values longer than 30
                // characters would be cut off by SqlClient.
                cmd.Parameters.Add("@CurrNo", System.Data.SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = System.Data.ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                txtREFERENCENO.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (System.Data.SqlClient.SqlException sqe)
            {
                MessageBox.Show(sqe.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        /// Fetches the prefix and number to be saved, joining them; for example, prefix "BE" and
        /// number "15" give "BE15". It is called from the save path just before the insert, so the
        /// stored number comes from here and not from the number shown earlier.
        /// </summary>
        private void GETCURRSERIESBIND()
        {
            try
            {
                cmd = new System.Data.SqlClient.SqlCommand("GETCURRBANKENTRYSERIES", con);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "BANK ENTRY");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrPrefix", System.Data.SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@CurrNo", System.Data.SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrPrefix"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@CurrNo"].Direction = System.Data.ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                seriesprefix = cmd.Parameters["@CurrPrefix"].Value.ToString();
                txtREFERENCENO.Text = cmd.Parameters["@CurrPrefix"].Value.ToString() + cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (System.Data.SqlClient.SqlException sqe)
            {
                MessageBox.Show(sqe.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A SqlException is shown and then rethrown, so btnSAVE_Click's catch shows it
                // again and the insert is skipped. Other exceptions are only shown, and the save
                // goes on with whatever is in the reference box.
                throw;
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
        /// Validation runs in order and stops at the first failure, showing a tooltip on the
        /// offending control and focusing it. NEW inserts a row and MODIFY updates the row matched
        /// by reference number, session, sub firm and firm.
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
                else if (string.IsNullOrEmpty(lblFromBankId.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("BANK NAME SHOULDN'T EMPTY", txtFROMBANKNAME);
                    txtFROMBANKNAME.Focus();
                }
                else if (string.IsNullOrEmpty(cmbSETTMODE.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("SETTLEMENT MODE SHOULDN'T EMPTY", cmbSETTMODE);
                    cmbSETTMODE.Focus();
                }
                else if (lblFromBankId.Text.Trim().Equals(lblToBankId.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("BOTH BANK ID SHOULDN'T BE EQUAL", txtTOBANKNAME);
                    txtTOBANKNAME.Focus();
                }
                else if (rbtnNEW.Checked == true)
                {
                    // Replaces the displayed reference number and sets seriesprefix just before
                    // they are used as parameters below.
                    GETCURRSERIESBIND();
                    var SSQLSAVE = "insert into PCSNP_SETTBILLMASTER(SETTDBTYPE,SETTDBHEAD,SETTFORM,SETTBILLPREFIX,SETTBILLNO,SETTBILLDATE,SETTBILLMODE,SETTBILLAMOUNT,SETTCHEQUE,SETTCHEQUEDATE,SETTBANKID,SETTBANKNAME,SETTOBANKID,SETTOBANKNAME,SETTREMARK,SETTBILLSTATUS,SETTUID,SESSION,SUBFIRM,FIRM)" +
                        "values(@SETTDBTYPE,@SETTDBHEAD,@SETTFORM,@SETTBILLPREFIX,@SETTBILLNO,@SETTBILLDATE,@SETTBILLMODE,@SETTBILLAMOUNT,@SETTCHEQUE,@SETTCHEQUEDATE,@SETTBANKID,@SETTBANKNAME,@SETTOBANKID,@SETTOBANKNAME,@SETTREMARK,@SETTBILLSTATUS,@SETTUID,@SESSION,@SUBFIRM,@FIRM)";
                    cmd = new System.Data.SqlClient.SqlCommand(SSQLSAVE, con);
                    cmd.Parameters.AddWithValue("@SETTDBTYPE", cmbDBTYPE.Text.Trim());
                    cmd.Parameters.AddWithValue("@SETTDBHEAD", "BANK ENTRY");
                    cmd.Parameters.AddWithValue("@SETTFORM", "BANK ENTRY");
                    cmd.Parameters.AddWithValue("@SETTBILLPREFIX", seriesprefix);
                    cmd.Parameters.AddWithValue("@SETTBILLNO", txtREFERENCENO.Text.Trim());
                    // The picker shows dd/MM/yyyy; its date value is saved directly, so the
                    // current culture does not affect the saved date.
                    cmd.Parameters.AddWithValue("@SETTBILLDATE", dateREFERENCE.Value.Date);
                    cmd.Parameters.AddWithValue("@SETTBILLMODE", cmbSETTMODE.Text.Trim());
                    // Empty text saves 0; otherwise it is parsed with the current culture, so
                    // "12.50" gives 12.50. A lone "." throws a FormatException, which the general
                    // catch reports, and nothing is inserted.
                    cmd.Parameters.AddWithValue("@SETTBILLAMOUNT", Convert.ToInt32(txtAMOUNT.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtAMOUNT.Text.Trim()) : 0);
                    cmd.Parameters.AddWithValue("@SETTCHEQUE", txtCHEQUE.Text.Trim());
                    cmd.Parameters.AddWithValue("@SETTCHEQUEDATE", dateCHEQUE.Value.Date);
                    cmd.Parameters.AddWithValue("@SETTBANKID", lblFromBankId.Text.Trim());
                    cmd.Parameters.AddWithValue("@SETTBANKNAME", txtFROMBANKNAME.Text.Trim());
                    cmd.Parameters.AddWithValue("@SETTOBANKID", lblToBankId.Text.Trim());
                    cmd.Parameters.AddWithValue("@SETTOBANKNAME", txtTOBANKNAME.Text.Trim());
                    cmd.Parameters.AddWithValue("@SETTREMARK", txtREMARK.Text.Trim());
                    cmd.Parameters.AddWithValue("@SETTBILLSTATUS", "COMPLETED");
                    cmd.Parameters.AddWithValue("@SETTUID", buid);
                    cmd.Parameters.AddWithValue("@SESSION", session);
                    cmd.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@FIRM", organization);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // The log reads the reference number, type and amount from the controls, so it
                    // must run before the clearing below empties them.
                    this.CAPTUREOPERATIONALLOG("ADD");
                    MessageBox.Show("BANK INTER TRANSFER ENTRY SAVED SUCCESSFULLY");
                    // Clearing the id labels fires their lookups with an empty id; no party
                    // matches, so the bank name boxes are cleared too.
                    lblFromBankId.Text = "";
                    txtAMOUNT.Text = "0.00";
                    cmbSETTMODE.Text = "";
                    txtCHEQUE.Text = "";
                    lblToBankId.Text = "";
                    txtREFERENCENO.Text = "";
                    txtREMARK.Text = "";
                    if (rbtnNEW.Checked == true)
                    {
                        GETSERIESBIND();
                    }
                    cmbFIRM.Focus();
                }
                else
                {
                    // The prefix, status and creating user are left unchanged; SETTMUID records
                    // who modified the row.
                    var SSQLSAVE = "update PCSNP_SETTBILLMASTER set SETTDBTYPE=@SETTDBTYPE,SETTBILLDATE=@SETTBILLDATE,SETTBILLMODE=@SETTBILLMODE,SETTBILLAMOUNT=@SETTBILLAMOUNT,SETTCHEQUE=@SETTCHEQUE,SETTCHEQUEDATE=@SETTCHEQUEDATE,SETTBANKID=@SETTBANKID,SETTBANKNAME=@SETTBANKNAME,SETTOBANKID=@SETTOBANKID,SETTOBANKNAME=@SETTOBANKNAME,SETTREMARK=@SETTREMARK,SETTMUID=@SETTMUID where SETTBILLNO=@SETTBILLNO and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                    cmd = new System.Data.SqlClient.SqlCommand(SSQLSAVE, con);
                    cmd.Parameters.AddWithValue("@SETTDBTYPE", cmbDBTYPE.Text.Trim());
                    cmd.Parameters.AddWithValue("@SETTDBHEAD", "BANK ENTRY");
                    cmd.Parameters.AddWithValue("@SETTFORM", "BANK ENTRY");
                    cmd.Parameters.AddWithValue("@SETTBILLNO", txtREFERENCENO.Text.Trim());
                    cmd.Parameters.AddWithValue("@SETTBILLDATE", dateREFERENCE.Value.Date);
                    cmd.Parameters.AddWithValue("@SETTBILLMODE", cmbSETTMODE.Text.Trim());
                    cmd.Parameters.AddWithValue("@SETTBILLAMOUNT", Convert.ToInt32(txtAMOUNT.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtAMOUNT.Text.Trim()) : 0);
                    cmd.Parameters.AddWithValue("@SETTCHEQUE", txtCHEQUE.Text.Trim());
                    cmd.Parameters.AddWithValue("@SETTCHEQUEDATE", dateCHEQUE.Value.Date);
                    cmd.Parameters.AddWithValue("@SETTBANKID", lblFromBankId.Text.Trim());
                    cmd.Parameters.AddWithValue("@SETTBANKNAME", txtFROMBANKNAME.Text.Trim());
                    cmd.Parameters.AddWithValue("@SETTOBANKID", lblToBankId.Text.Trim());
                    cmd.Parameters.AddWithValue("@SETTOBANKNAME", txtTOBANKNAME.Text.Trim());
                    cmd.Parameters.AddWithValue("@SETTREMARK", txtREMARK.Text.Trim());
                    cmd.Parameters.AddWithValue("@SETTBILLSTATUS", "COMPLETED");
                    cmd.Parameters.AddWithValue("@SETTMUID", buid);
                    cmd.Parameters.AddWithValue("@SESSION", session);
                    cmd.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@FIRM", organization);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // Logged before the fields are cleared, for the same reason as the insert
                    // path.
                    this.CAPTUREOPERATIONALLOG("MODIFY");
                    MessageBox.Show("BANK INTER TRANSFER ENTRY UPDATE SUCCESSFULLY");
                    lblFromBankId.Text = "";
                    txtAMOUNT.Text = "0.00";
                    cmbSETTMODE.Text = "";
                    txtCHEQUE.Text = "";
                    lblToBankId.Text = "";
                    txtREFERENCENO.Text = "";
                    txtREMARK.Text = "";
                    // This branch runs only when MODIFY is checked, so no new number is fetched,
                    // and the reference box stays empty until another entry is picked with F1.
                    if (rbtnNEW.Checked == true)
                    {
                        GETSERIESBIND();
                    }
                    cmbFIRM.Focus();
                }
            }
            catch (System.Data.SqlClient.SqlException sqe)
            {
                MessageBox.Show(sqe.Message);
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
        /// Clears the entry fields; the id labels' TextChanged lookups blank the bank names. In NEW
        /// mode a fresh number is fetched straight away.
        /// </summary>
        private void btnRESET_Click(object sender, EventArgs e)
        {
            lblFromBankId.Text = "";
            txtAMOUNT.Text = "0.00";
            cmbSETTMODE.Text = "";
            txtCHEQUE.Text = "";
            lblToBankId.Text = "";
            txtREFERENCENO.Text = "";
            txtREMARK.Text = "";
            if (rbtnNEW.Checked == true)
            {
                GETSERIESBIND();
            }
            cmbFIRM.Focus();
        }
        /// <summary>
        /// Does not remove the row; it sets SETTBILLSTATUS to CANCELLED and records the cancelling
        /// user in SETTCUID. It acts only in MODIFY mode; in NEW mode, once validation passes,
        /// nothing happens.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("REFERENCE NO. SHOULDN'T EMPTY", txtREFERENCENO);
                    txtREFERENCENO.Focus();
                }
                else if (string.IsNullOrEmpty(cmbSETTMODE.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("SETTLEMENT MODE SHOULDN'T EMPTY", cmbSETTMODE);
                    cmbSETTMODE.Focus();
                }
                else if (rbtnMODIFY.Checked == true)
                {
                    var SSQLSAVE = "update PCSNP_SETTBILLMASTER set SETTBILLSTATUS=@SETTBILLSTATUS,SETTCUID=@SETTCUID where SETTBILLNO=@SETTBILLNO and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                    cmd = new System.Data.SqlClient.SqlCommand(SSQLSAVE, con);
                    cmd.Parameters.AddWithValue("@SETTBILLSTATUS", "CANCELLED");
                    cmd.Parameters.AddWithValue("@SETTCUID", buid);
                    cmd.Parameters.AddWithValue("@SETTBILLNO", txtREFERENCENO.Text.Trim());
                    cmd.Parameters.AddWithValue("@SESSION", session);
                    cmd.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@FIRM", organization);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // Logged before the fields are cleared, because the log reads the reference
                    // number and amount from the controls.
                    this.CAPTUREOPERATIONALLOG("CANCEL");
                    MessageBox.Show("INTER BANK TRANSFER ENTRY DELETE SUCCESSFULLY");
                    lblFromBankId.Text = "";
                    txtAMOUNT.Text = "0.00";
                    cmbSETTMODE.Text = "";
                    txtCHEQUE.Text = "";
                    lblToBankId.Text = "";
                    txtREFERENCENO.Text = "";
                    txtREMARK.Text = "";
                    if (rbtnNEW.Checked == true)
                    {
                        GETSERIESBIND();
                    }
                    cmbFIRM.Focus();
                }
            }
            catch (System.Data.SqlClient.SqlException sqe)
            {
                MessageBox.Show(sqe.Message);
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
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }
        /// <summary>
        /// KeyPreview is on, so the form receives these keys before the focused control does.
        /// </summary>
        private void BANKINTERTRANSFER_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key press stops Enter from also reaching the focused control
                // once focus moves on.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult result1 = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (result1 == DialogResult.OK)
                {
                    this.Close();
                }
                if (result1 == DialogResult.Cancel)
                {
                    return;
                }
            }
            // Picking an existing entry by number only makes sense in MODIFY mode; in NEW mode F1
            // does nothing.
            if (e.KeyCode == Keys.F1 && rbtnMODIFY.Checked == true)
            {
                helptext = "Bank Entry Series Profile";
                arreceiptdate = dateREFERENCE.Text;
                var gs = new SEARCHFORM(this);
                delPassPGSSUBFIRM dg = new delPassPGSSUBFIRM(gs.TXTPGSSUBFMDATA);
                // The arguments are handed over through the delegate before Show, so the search
                // window has the sub firm, type and date filters when it opens.
                dg(helptext, arreceiptdatenb, arreceiptdate, cmbDBTYPE, session, cmbFIRM, organization);
                gs.Owner = this;
                gs.Show();
            }
            if (e.KeyCode == Keys.F2)
            {
                helptext = "From Bank Entry Profile";
                var gs = new SEARCHFORM(this);
                delPassPV dg = new delPassPV(gs.TXTPDATA);
                dg(helptext, session, cmbFIRM, organization);
                gs.Owner = this;
                gs.Show();
            }
            if (e.KeyCode == Keys.F3)
            {
                helptext = "To Bank Entry Profile";
                var gs = new SEARCHFORM(this);
                delPassPV dg = new delPassPV(gs.TXTPDATA);
                dg(helptext, session, cmbFIRM, organization);
                gs.Owner = this;
                gs.Show();
            }
            // Alt+1 reloads settlement modes, so codes added elsewhere appear without reopening
            // the form.
            if (e.Alt && e.KeyCode == Keys.D1)
            {
                SETTMODEBIND();
            }
        }
        /// <summary>
        /// CheckedChanged fires on both radio buttons when the choice switches, so each handler
        /// acts only when its own button has just become checked.
        /// </summary>
        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked == true)
            {
                // The bank id labels are not cleared here, only the name boxes, so the previous
                // ids stay set for the next save unless they are reset.
                txtFROMBANKNAME.Text = "";
                txtAMOUNT.Text = "0.00";
                cmbSETTMODE.Text = "";
                txtTOBANKNAME.Text = "";
                txtREMARK.Text = "";
                GETSERIESBIND();
                cmbFIRM.Focus();
            }
        }
        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked == true)
            {
                // The reference box is emptied so that the user picks an existing entry with F1 or
                // the help icon before saving or deleting.
                txtREFERENCENO.Text = "";
                txtFROMBANKNAME.Text = "";
                txtAMOUNT.Text = "0.00";
                cmbSETTMODE.Text = "";
                txtTOBANKNAME.Text = "";
                txtREMARK.Text = "";
                cmbFIRM.Focus();
            }
        }
        /// <summary>
        /// Together with the KeyPress handlers below, this blocks typing in these boxes, so the sub
        /// firm and type change only by choosing a list item, and the bank names only through the
        /// search.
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
        private void cmbDBTYPE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void txtFROMBANKNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void txtTOBANKNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void cmbDBTYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Same action as F1 in the form's KeyDown handler: it opens the reference-number search
        /// only in MODIFY mode.
        /// </summary>
        private void pbBILLHELP_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked == true)
            {
                helptext = "Bank Entry Series Profile";
                arreceiptdate = dateREFERENCE.Text;
                var gs = new SEARCHFORM(this);
                delPassPGSSUBFIRM dg = new delPassPGSSUBFIRM(gs.TXTPGSSUBFMDATA);
                dg(helptext, arreceiptdatenb, arreceiptdate, cmbDBTYPE, session, cmbFIRM, organization);
                gs.Owner = this;
                gs.Show();
            }
        }
        /// <summary>
        /// Releasing any key while this box has focus opens a new search window, so the from-bank
        /// id is set only through that search calling PassFromBankCode.
        /// </summary>
        private void txtFROMBANKNAME_KeyUp(object sender, KeyEventArgs e)
        {
            helptext = "From Bank Entry Profile";
            var gs = new SEARCHFORM(this);
            delPassPV dg = new delPassPV(gs.TXTPDATA);
            dg(helptext, session, cmbFIRM, organization);
            gs.Owner = this;
            gs.Show();
        }
        private void pbFROMBANKHELP_Click(object sender, EventArgs e)
        {
            helptext = "From Bank Entry Profile";
            var gs = new SEARCHFORM(this);
            delPassPV dg = new delPassPV(gs.TXTPDATA);
            dg(helptext, session, cmbFIRM, organization);
            gs.Owner = this;
            gs.Show();
        }
        /// <summary>
        /// Clearing the id fires lblFromBankId_TextChanged, whose lookup finds no party and empties
        /// the name box.
        /// </summary>
        private void pbFROMRESETBANK_Click(object sender, EventArgs e)
        {
            lblFromBankId.Text = "";
        }
        /// <summary>
        /// Same behaviour as the from-bank box, but the "To Bank Entry Profile" help text makes the
        /// search fill the to-bank id instead.
        /// </summary>
        private void txtTOBANKNAME_KeyUp(object sender, KeyEventArgs e)
        {
            helptext = "To Bank Entry Profile";
            var gs = new SEARCHFORM(this);
            delPassPV dg = new delPassPV(gs.TXTPDATA);
            dg(helptext, session, cmbFIRM, organization);
            gs.Owner = this;
            gs.Show();
        }
        private void pbTOBANKHELP_Click(object sender, EventArgs e)
        {
            helptext = "To Bank Entry Profile";
            var gs = new SEARCHFORM(this);
            delPassPV dg = new delPassPV(gs.TXTPDATA);
            dg(helptext, session, cmbFIRM, organization);
            gs.Owner = this;
            gs.Show();
        }
        /// <summary>
        /// Clearing the id also clears the to-bank name through lblToBankId_TextChanged.
        /// </summary>
        private void pbTORESETBANK_Click(object sender, EventArgs e)
        {
            lblToBankId.Text = "";
        }
        /// <summary>
        /// Numbering depends on the sub firm, so in NEW mode each change of firm fetches that
        /// firm's next number.
        /// </summary>
        private void cmbFIRM_TextChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked == true)
            {
                GETSERIESBIND();
            }
        }
        /// <summary>
        /// Allows digits, control keys such as Backspace, and a single dot. With "12.5" in the box,
        /// a second "." is blocked and any letter is blocked.
        /// </summary>
        private void txtAMOUNT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtAMOUNT.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!Char.IsControl(e.KeyChar)
             && !Char.IsDigit(e.KeyChar) &&
             e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Runs a query on every text change. A mode whose ChequeInfo is true enables the cheque
        /// number box; any other mode, or an unknown code, disables and empties it.
        /// </summary>
        private void cmbSETTMODE_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string SSQLGET = "select ChequeInfo, BankInfo from PCSNP_SETTLEMENTMASTER where Settlement_Code=@Settlement_Code";
                da = new SqlDataAdapter(SSQLGET, con);
                da.SelectCommand.Parameters.AddWithValue("@Settlement_Code", cmbSETTMODE.Text.Trim());
                dsSETTINFO = new DataSet();
                da.Fill(dsSETTINFO, "PCSNP_SETTLEMENTMASTER");
                if (dsSETTINFO.Tables["PCSNP_SETTLEMENTMASTER"].Rows.Count > 0)
                {
                    // A SQL bit column converts to the string "True" or "False", so the comparison
                    // matches the text "True" exactly.
                    if (dsSETTINFO.Tables["PCSNP_SETTLEMENTMASTER"].Rows[0]["ChequeInfo"].ToString().Equals("True"))
                    {
                        chequeinfo = "True";
                        txtCHEQUE.Enabled = true;
                    }
                    else
                    {
                        chequeinfo = "False";
                        txtCHEQUE.Text = "";
                        txtCHEQUE.Enabled = false;
                    }
                }
                else
                {
                    chequeinfo = "False";
                    txtCHEQUE.Enabled = false;
                    txtCHEQUE.Text = "";
                }
            }
            catch (System.Data.SqlClient.SqlException sqe)
            {
                MessageBox.Show(sqe.Message, "ERROR 1434", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 1438", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Bank ids are PartyId values in PCSNP_PARTYMASTER; the name box is filled from the
        /// matching row, or emptied when the id is blank or not found.
        /// </summary>
        private void lblFromBankId_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string SSQLGET = "select PartyName from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(SSQLGET, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", lblFromBankId.Text.Trim());
                dsFROMBANKNAME = new DataSet();
                da.Fill(dsFROMBANKNAME, "PCSNP_PARTYMASTER");
                if (dsFROMBANKNAME.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    txtFROMBANKNAME.Text = dsFROMBANKNAME.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }
                else
                {
                    txtFROMBANKNAME.Text = "";
                }
            }
            catch (System.Data.SqlClient.SqlException sqe)
            {
                MessageBox.Show(sqe.Message, "ERROR 1434", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 1438", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Same lookup as the from-bank label, writing to the to-bank name box.
        /// </summary>
        private void lblToBankId_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string SSQLGET = "select PartyName from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(SSQLGET, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", lblToBankId.Text.Trim());
                dsTOBANKNAME = new DataSet();
                da.Fill(dsTOBANKNAME, "PCSNP_PARTYMASTER");
                if (dsTOBANKNAME.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    txtTOBANKNAME.Text = dsTOBANKNAME.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }
                else
                {
                    txtTOBANKNAME.Text = "";
                }
            }
            catch (System.Data.SqlClient.SqlException sqe)
            {
                MessageBox.Show(sqe.Message, "ERROR 1434", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 1438", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Writes one log row with the form title, the operation (ADD, MODIFY or CANCEL), prefix,
        /// number, type, user, machine name, eight fixed "0.00" values, the amount, two empty
        /// strings, sub firm, firm and session. It reads the controls, so it must run before they
        /// are cleared.
        /// </summary>
        private void CAPTUREOPERATIONALLOG(string operationaltype)
        {
            TRANSPORTMANAGEMENTSOFTWARE.CLASS.OperationalLog.SaveOperationalLog("INTER TRANSFER(BANK)", operationaltype, seriesprefix,
                txtREFERENCENO.Text.Trim().ToString(), cmbDBTYPE.Text.Trim().ToString(), buid, mname,
                "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00",
                txtAMOUNT.Text.Trim().ToString(), "", "", cmbFIRM.Text.Trim().ToString(), organization, session);
        }
    }
}
