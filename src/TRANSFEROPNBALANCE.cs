/*
 * Moves balances from a session whose Status is 'False' into a session whose Status is 'True',
 * writing them as new opening balances for parties, employees or banks in one Windows form. On
 * load the form reads the user, date, session and firm from its LOGIN owner. It then fills the
 * firm, group and two session combo boxes from the database. Pressing TRANSFER checks the chosen
 * sessions and lists every account code that has an opening-balance row in the old session. For
 * each code it calls a balance procedure and then the master procedure to insert the result under
 * the new session. All database work shares one SqlConnection, which is opened and closed around
 * each stored procedure call and closed again in every finally block.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Load, the bind methods and the transfer handler share their state through fields: one
    /// connection, one reusable adapter and command, and the login values read at load time.
    /// </summary>
    public class TRANSFEROPNBALANCE : Form
    {
        /// <summary>
        /// Used only by the constructor to get a connection string; every query in this form runs
        /// on con, not on dlac.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// Shared by every adapter and command here. DataAdapter.Fill opens and closes it by itself
        /// when it is closed, while the stored procedure calls open and close it explicitly.
        /// </summary>
        SqlConnection con = null;
        /// <summary>
        /// Replaced for each procedure call, so after a transfer it holds the last SP_OPNBAL_MASTER
        /// command.
        /// </summary>
        SqlCommand cmd = null;
        /// <summary>
        /// Replaced by each bind method and each transfer lookup, so no adapter outlives the query
        /// it was built for.
        /// </summary>
        SqlDataAdapter da = null;
        DataSet ds;
        DataSet dsCMPINFO;
        DataSet dsGROUP;
        DataSet dsOLDSSN;
        DataSet dsNEWSSN;
        DataTable dt;

        /// <summary>
        /// A single tooltip carries every validation message from btnTRANSFER_Click; the session
        /// combos' MouseClick handlers hide it again.
        /// </summary>
        ToolTip toolTip = new ToolTip();

        /// <summary>
        /// userid, password and gettype come from DATA; mname is the machine name read at load;
        /// oldsession is set to the chosen old session just before a transfer runs.
        /// </summary>
        string userid, password, gettype, mname, oldsession;
        string date, userlevel, buid, session, firm;
        string formname = "TB";
        string defpos = "", opnbaltype = "", opnactive = "";
        /// <summary>
        /// Hold the part of each session text before its last hyphen, compared as integers to put
        /// the two sessions in order.
        /// </summary>
        string firstyear = "", secondyear = "";
        decimal opndebit, opncredit;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.ComboBox cmbGROUP;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbOldSession;
        private System.Windows.Forms.ComboBox cmbNewSession;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnTRANSFER;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox cmbFIRM;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbTYPE;

        #region CONSTRUCTOR
        public TRANSFEROPNBALANCE()
        {
            // CreateConnection must run first so dlac.SqlCon exists; con is a separate
            // SqlConnection built from that connection string.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        #endregion

        #region FORM DATA
        public void DATA(string uid, string pwd, string type)
        {
            userid = uid;
            password = pwd;
            gettype = type;
        }
        #endregion

        #region LOAD AREA

        /// <summary>
        /// Loads the firm list first and then picks a default firm; groups and both session lists
        /// follow, and focus goes to the firm combo. Any failure shows a numbered error box, and
        /// con is closed in finally.
        /// </summary>
        private void TRANSFEROPNBALANCE_Load(object sender, EventArgs e)
        {
            try
            {
                // The form must be shown with a LOGIN owner. Any other owner type fails this cast,
                // and a missing owner fails on the next line; both end in the generic catch.
                LOGIN frmhome = (LOGIN)this.Owner;
                date = frmhome.label9.Text;
                userlevel = frmhome.lbluserlevel.Text;
                // Keeps everything after the first "->" in the owner's title, so "HOME->ABC" gives
                // "ABC". With no "->", IndexOf returns -1 and the +2 skips only the first
                // character.
                firm = frmhome.Text.Substring(frmhome.Text.IndexOf("->") + 2);
                session = frmhome.label13.Text;
                buid = frmhome.lbluid.Text;
                mname = System.Environment.MachineName;

                this.Text = "TRANSFER CREDITOR/DEBTOR OPENING BALANCE->" + firm;

                // BINDCOMPANY fills cmbFIRM first, so setting its Text below can select the
                // matching list item.
                BINDCOMPANY();
                // The first organization with User_Level 'T' becomes the default firm; if there is
                // none, cmbFIRM keeps the empty selection left by BINDCOMPANY.
                string COMPANY = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";

                da = new SqlDataAdapter(COMPANY, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
                // Each bind method closes con in its own finally, so these three calls do not
                // depend on one another's connection state.
                BINDGROUP();
                oldsessionBind();
                newsessionBind();
                cmbFIRM.Focus();
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message, "Error 130", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 134", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                //DISCONNECT SQL CONNECTION
                con.Close();
            }
        }

        /// <summary>
        /// Binds every PCSNP_FIRM name to cmbFIRM with no item selected. On an empty table the
        /// DataSource is left unchanged, and errors only show a message.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                // BIND COMPANY //
                string COMPANY = "select Organization_Name from PCSNP_FIRM";

                da = new SqlDataAdapter(COMPANY, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");

                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    // Replaces the designer's City_Name display member so the list shows
                    // Organization_Name.
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    cmbFIRM.SelectedIndex = -1;
                }
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                //DISCONNECT SQL CONNECTION
                con.Close();
            }
        }

        /// <summary>
        /// Clears cmbGROUP before querying so that an empty or failed query leaves it blank. Groups
        /// are listed in GroupId order, and the first one is preselected whenever any exist.
        /// </summary>
        private void BINDGROUP()
        {
            try
            {
                // BIND GROUP //
                cmbGROUP.DataSource = null;
                cmbGROUP.Text = "";
                string GROUP = "select GroupName from PCSNP_GROUPMASTER ORDER BY GroupId";

                da = new SqlDataAdapter(GROUP, con);
                dsGROUP = new DataSet();
                da.Fill(dsGROUP, "PCSNP_GROUPMASTER");

                if (dsGROUP.Tables["PCSNP_GROUPMASTER"].Rows.Count > 0)
                {
                    cmbGROUP.DataSource = dsGROUP.Tables["PCSNP_GROUPMASTER"];
                    cmbGROUP.DisplayMember = "GroupName";
                    // Preselecting index 0 means cmbGROUP.Text already holds a group when TRANSFER
                    // is pressed; that text becomes @OpnType in both the lookup and the insert.
                    cmbGROUP.SelectedIndex = 0;
                }
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                this.con.Close();
            }
        }

        #endregion

        #region  OLD SESSION BIND

        /// <summary>
        /// Lists the sessions with Status 'False' as the ones to transfer from and leaves none
        /// selected. With no rows the combo stays empty, and TRANSFER then stops at the empty
        /// old-session check.
        /// </summary>
        public void oldsessionBind()
        {
            try
            {
                string OLDSESSION = "select Session from PCSNP_SESSION where Status='False'";

                da = new SqlDataAdapter(OLDSESSION, con);
                dsOLDSSN = new DataSet();
                da.Fill(dsOLDSSN, "PCSNP_SESSION");

                if (dsOLDSSN.Tables["PCSNP_SESSION"].Rows.Count > 0)
                {
                    cmbOldSession.DataSource = dsOLDSSN.Tables["PCSNP_SESSION"];
                    cmbOldSession.DisplayMember = "Session";
                    cmbOldSession.SelectedIndex = -1;
                }
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message, "Error 159", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 163", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                //DISCONNECT SQL CONNECTION
                con.Close();
            }
        }

        #endregion

        #region  NEW SESSION BIND

        /// <summary>
        /// Lists the sessions with Status 'True' as transfer targets, again with none selected, so
        /// the user must pick one before TRANSFER passes its second check.
        /// </summary>
        public void newsessionBind()
        {
            try
            {
                string CURRENTSESSION = "select Session from PCSNP_SESSION where Status='True'";

                da = new SqlDataAdapter(CURRENTSESSION, con);
                dsNEWSSN = new DataSet();
                da.Fill(dsNEWSSN, "PCSNP_SESSION");

                if (dsNEWSSN.Tables["PCSNP_SESSION"].Rows.Count > 0)
                {
                    cmbNewSession.DataSource = dsNEWSSN.Tables["PCSNP_SESSION"];
                    cmbNewSession.DisplayMember = "Session";
                    cmbNewSession.SelectedIndex = -1;
                }
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message, "Error 188", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 192", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                //DISCONNECT SQL CONNECTION
                con.Close();
            }
        }

        #endregion

        #region BLOCK KEYS

        /// <summary>
        /// Marks every typed character as handled, so typing and Backspace do not change the
        /// session text; Delete is a KeyDown key and is not blocked here.
        /// </summary>
        private void cmbOldSession_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Applies the same character block to the new-session combo.
        /// </summary>
        private void cmbNewSession_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        #endregion

        #region TRANSFER

        /// <summary>
        /// Validates the two sessions, then carries each matching account's balance from the old
        /// session into the new one using the branch chosen by cmbTYPE.
        /// </summary>
        private void btnTRANSFER_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks run in this order and stop at the first failure: old session empty, new
                // session empty, old session equal to the login session, both sessions equal as
                // text, then the numeric checks. Each failure shows a tooltip, focuses the combo
                // and leaves the database untouched.
                if (String.IsNullOrEmpty(cmbOldSession.Text.Trim()) == true)
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("OLD SESSION SHOULDN'T EMPTY", cmbOldSession);
                    cmbOldSession.Focus();
                }
                else if (String.IsNullOrEmpty(cmbNewSession.Text.Trim()) == true)
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("NEW SESSION SHOULDN'T EMPTY", cmbNewSession);
                    cmbNewSession.Focus();
                }
                else if (cmbOldSession.Text.Trim().Equals(session))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("OLD SESSION SHOULD BE DIFFERENT TO CURRENT LOGIN SESSION", cmbOldSession);
                    cmbOldSession.Focus();
                }
                else if (cmbNewSession.Text.Trim().Equals(cmbOldSession.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("BOTH SESSION SHOULD BE DIFFERENT", cmbNewSession);
                    cmbNewSession.Focus();
                }
                else
                {
                    // Keeps the text before the last hyphen, so "2018-2019" gives "2018". A
                    // session with no hyphen makes LastIndexOf return -1 and Substring throw; a
                    // non-numeric part makes Convert.ToInt32 throw. Both cases end in the generic
                    // catch.
                    firstyear = cmbOldSession.Text.Trim().Substring(0, cmbOldSession.Text.Trim().LastIndexOf("-"));
                    secondyear = cmbNewSession.Text.Trim().Substring(0, cmbNewSession.Text.Trim().LastIndexOf("-"));

                    // Sessions can differ as text yet share a leading number, such as "2018-2019"
                    // and "2018-2020"; this rejects that case as well.
                    if (Convert.ToInt32(firstyear).Equals(Convert.ToInt32(secondyear)))
                    {
                        toolTip.ToolTipTitle = "EMPTY";
                        toolTip.Show("BOTH SESSION SHOULD BE DIFFERENT", cmbNewSession);
                        cmbNewSession.Focus();
                    }
                    else if (Convert.ToInt32(firstyear) > Convert.ToInt32(secondyear))
                    {
                        toolTip.ToolTipTitle = "EMPTY";
                        toolTip.Show("OLD SESSION SHOULD BE LESS THAN NEW SESSION", cmbNewSession);
                        cmbNewSession.Focus();
                    }
                    else
                    {
                        // Set here, but the queries below read cmbOldSession.Text directly.
                        oldsession = cmbOldSession.Text.Trim();

                        // PARTY and EMPLOYEE share SP_SSNOPNBAL; any other type text goes to the
                        // branch that calls SP_SSNOPNBALBANK.
                        if (cmbTYPE.Text.Trim().Equals("PARTY") || cmbTYPE.Text.Trim().Equals("EMPLOYEE"))
                        {
                            // Selects the account codes that already have an opening-balance row
                            // in the old session for this group, master form, sub-firm and firm.
                            // Only those accounts are carried forward, so an account with no
                            // old-session row gets nothing in the new session.
                            string OPNBAL = "select OpnPCode from PCSNP_POPNBAL where OpnType=@OpnType and OpnPForm=@OpnPForm and OpnSubFirm=@OpnSubFirm and OpnFirm=@OpnFirm and OpnSession=@OpnSession";

                            da = new SqlDataAdapter(OPNBAL, con);
                            da.SelectCommand.Parameters.AddWithValue("@OpnType", cmbGROUP.Text.Trim());
                            // Maps the type text to the master name matched in PCSNP_POPNBAL:
                            // PARTY gives PartyMaster and EMPLOYEE gives EmployeeMaster.
                            da.SelectCommand.Parameters.AddWithValue("@OpnPForm", cmbTYPE.Text.Trim().Equals("PARTY") ? "PartyMaster" : "EmployeeMaster");
                            da.SelectCommand.Parameters.AddWithValue("@OpnSubFirm", cmbFIRM.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@OpnFirm", firm);
                            da.SelectCommand.Parameters.AddWithValue("@OpnSession", cmbOldSession.Text.Trim());
                            dt = new DataTable();
                            // Fill opens and closes con by itself, so con is closed again before
                            // the loop's explicit Open, which would throw on an already open
                            // connection.
                            da.Fill(dt);

                            // TRANSFER FOR EACH PARTY
                            foreach (DataRow dr in dt.AsEnumerable())
                            {
                                // closing balance of the old session
                                cmd = new SqlCommand("SP_SSNOPNBAL", con);
                                // Sends both sessions and the account code, and gets four outputs
                                // back: a balance type, an active flag, and debit and credit
                                // amounts declared with precision 15 and scale 2.
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@OpnType", cmbGROUP.Text.Trim());
                                cmd.Parameters.AddWithValue("@OpnPCode", dr["OpnPCode"].ToString());
                                cmd.Parameters.AddWithValue("@OpnPOSCode", defpos);
                                cmd.Parameters.AddWithValue("@OpnSession", cmbOldSession.Text.Trim());
                                cmd.Parameters.AddWithValue("@OpnNewSession", cmbNewSession.Text.Trim());
                                cmd.Parameters.AddWithValue("@OpnSubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@OpnFirm", firm);
                                cmd.Parameters.Add("@FOpnBalType", SqlDbType.VarChar, 8);
                                cmd.Parameters.Add("@FOpnActive", SqlDbType.VarChar, 10);
                                cmd.Parameters.Add("@FASDebit", SqlDbType.Decimal);
                                cmd.Parameters.Add("@FASCredit", SqlDbType.Decimal);
                                cmd.Parameters["@FOpnBalType"].Direction = ParameterDirection.Output;
                                cmd.Parameters["@FOpnActive"].Direction = ParameterDirection.Output;
                                cmd.Parameters["@FASDebit"].Direction = ParameterDirection.Output;
                                cmd.Parameters["@FASDebit"].Precision = 15;
                                cmd.Parameters["@FASDebit"].Scale = 2;
                                cmd.Parameters["@FASCredit"].Direction = ParameterDirection.Output;
                                cmd.Parameters["@FASCredit"].Precision = 15;
                                cmd.Parameters["@FASCredit"].Scale = 2;

                                // con is open only for this call; each procedure call gets its own
                                // open and close, and no transaction spans the two calls for one
                                // account.
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // Outputs are read after ExecuteNonQuery returns. A null amount
                                // becomes an empty string through ToString, and Convert.ToDecimal
                                // then throws FormatException; the loop ends in the catch, and the
                                // accounts handled before that point stay inserted.
                                opnbaltype = cmd.Parameters["@FOpnBalType"].Value.ToString();
                                opnactive = cmd.Parameters["@FOpnActive"].Value.ToString();
                                opndebit = Convert.ToDecimal(cmd.Parameters["@FASDebit"].Value.ToString());
                                opncredit = Convert.ToDecimal(cmd.Parameters["@FASCredit"].Value.ToString());

                                // inserting opening balance
                                cmd = new SqlCommand("SP_OPNBAL_MASTER", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                // Action "1" is the mode passed to SP_OPNBAL_MASTER for every
                                // transferred account.
                                cmd.Parameters.AddWithValue("@Action", "1");
                                cmd.Parameters.AddWithValue("@OpnType", cmbGROUP.Text.Trim());
                                cmd.Parameters.AddWithValue("@OpnPForm", cmbTYPE.Text.Trim().Equals("PARTY") ? "PartyMaster" : "EmployeeMaster");
                                cmd.Parameters.AddWithValue("@OpnPCode", dr["OpnPCode"].ToString());
                                cmd.Parameters.AddWithValue("@OpnBalType", opnbaltype);
                                // The new opening balance is debit plus credit, for example 0.00 +
                                // 1250.50 = 1250.50; @OpnBalType carries the type returned with
                                // it.
                                cmd.Parameters.AddWithValue("@OpnBal", Convert.ToDecimal(opndebit + opncredit));
                                cmd.Parameters.AddWithValue("@OpnUid", userid);
                                cmd.Parameters.AddWithValue("@OpnForm", formname);
                                cmd.Parameters.AddWithValue("@OpnMUid", userid);
                                cmd.Parameters.AddWithValue("@OpnMForm", formname);
                                // The new row is stamped with the session picked in
                                // cmbNewSession, the same one passed to the balance procedure.
                                cmd.Parameters.AddWithValue("@OpnSession", cmbNewSession.Text.Trim());
                                cmd.Parameters.AddWithValue("@OpnSubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@OpnFirm", firm);
                                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                                cmd.Parameters["@result"].Direction = ParameterDirection.Output;

                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                            } // EACH PARTY

                            // Shown once after the loop, even when no account codes matched and
                            // nothing was inserted.
                            MessageBox.Show(cmbGROUP.Text.Trim() + " Balance Transfer Successfully");

                        }
                        else
                        {
                            // Uses the same lookup as the other branch, except that @OpnPForm is
                            // BankMaster for BANK and PartyMaster for any other text.
                            string OPNBAL = "select OpnPCode from PCSNP_POPNBAL where OpnType=@OpnType and OpnPForm=@OpnPForm and OpnSubFirm=@OpnSubFirm and OpnFirm=@OpnFirm and OpnSession=@OpnSession";

                            da = new SqlDataAdapter(OPNBAL, con);
                            da.SelectCommand.Parameters.AddWithValue("@OpnType", cmbGROUP.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@OpnPForm", cmbTYPE.Text.Trim().Equals("BANK") ? "BankMaster" : "PartyMaster");
                            da.SelectCommand.Parameters.AddWithValue("@OpnSubFirm", cmbFIRM.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@OpnFirm", firm);
                            da.SelectCommand.Parameters.AddWithValue("@OpnSession", cmbOldSession.Text.Trim());
                            dt = new DataTable();
                            da.Fill(dt);

                            // TRANSFER FOR EACH PARTY
                            foreach (DataRow dr in dt.AsEnumerable())
                            {
                                // closing balance of the old session
                                cmd = new SqlCommand("SP_SSNOPNBALBANK", con);
                                // Takes the same inputs and outputs as SP_SSNOPNBAL; only the
                                // procedure name differs.
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@OpnType", cmbGROUP.Text.Trim());
                                cmd.Parameters.AddWithValue("@OpnPCode", dr["OpnPCode"].ToString());
                                cmd.Parameters.AddWithValue("@OpnPOSCode", defpos);
                                cmd.Parameters.AddWithValue("@OpnSession", cmbOldSession.Text.Trim());
                                cmd.Parameters.AddWithValue("@OpnNewSession", cmbNewSession.Text.Trim());
                                cmd.Parameters.AddWithValue("@OpnSubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@OpnFirm", firm);
                                cmd.Parameters.Add("@FOpnBalType", SqlDbType.VarChar, 8);
                                cmd.Parameters.Add("@FOpnActive", SqlDbType.VarChar, 10);
                                cmd.Parameters.Add("@FASDebit", SqlDbType.Decimal);
                                cmd.Parameters.Add("@FASCredit", SqlDbType.Decimal);
                                cmd.Parameters["@FOpnBalType"].Direction = ParameterDirection.Output;
                                cmd.Parameters["@FOpnActive"].Direction = ParameterDirection.Output;
                                cmd.Parameters["@FASDebit"].Direction = ParameterDirection.Output;
                                cmd.Parameters["@FASDebit"].Precision = 15;
                                cmd.Parameters["@FASDebit"].Scale = 2;
                                cmd.Parameters["@FASCredit"].Direction = ParameterDirection.Output;
                                cmd.Parameters["@FASCredit"].Precision = 15;
                                cmd.Parameters["@FASCredit"].Scale = 2;

                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                opnbaltype = cmd.Parameters["@FOpnBalType"].Value.ToString();
                                opnactive = cmd.Parameters["@FOpnActive"].Value.ToString();
                                opndebit = Convert.ToDecimal(cmd.Parameters["@FASDebit"].Value.ToString());
                                opncredit = Convert.ToDecimal(cmd.Parameters["@FASCredit"].Value.ToString());

                                // inserting opening balance
                                cmd = new SqlCommand("SP_OPNBAL_MASTER", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Action", "1");
                                cmd.Parameters.AddWithValue("@OpnType", cmbGROUP.Text.Trim());
                                // Must match the master form used in the lookup above so the new
                                // row is filed under the same master as the old one.
                                cmd.Parameters.AddWithValue("@OpnPForm", cmbTYPE.Text.Trim().Equals("BANK") ? "BankMaster" : "PartyMaster");
                                cmd.Parameters.AddWithValue("@OpnPCode", dr["OpnPCode"].ToString());
                                cmd.Parameters.AddWithValue("@OpnBalType", opnbaltype);
                                cmd.Parameters.AddWithValue("@OpnBal", Convert.ToDecimal(opndebit + opncredit));
                                cmd.Parameters.AddWithValue("@OpnUid", userid);
                                cmd.Parameters.AddWithValue("@OpnForm", formname);
                                cmd.Parameters.AddWithValue("@OpnMUid", userid);
                                cmd.Parameters.AddWithValue("@OpnMForm", formname);
                                // As in the other branch, the balance comes from the old session
                                // and the inserted row goes into the new session.
                                cmd.Parameters.AddWithValue("@OpnSession", cmbNewSession.Text.Trim());
                                cmd.Parameters.AddWithValue("@OpnSubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@OpnFirm", firm);
                                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                                cmd.Parameters["@result"].Direction = ParameterDirection.Output;

                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                            } // EACH PARTY

                            MessageBox.Show(cmbGROUP.Text.Trim() + " Balance Transfer Successfully");
                        }
                    }
                }
            }
            catch (SqlException sqlex)
            {
                // Any SQL error from the lookup or either procedure is shown without a title. The
                // finally block then closes con, which also covers an error thrown while con was
                // open inside the loop.
                MessageBox.Show(sqlex.Message);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                //DISCONNECT SQL CONNECTION
                con.Close();
            }
        }

        #endregion

        #region CLOSE

        /// <summary>
        /// Closes only after the user confirms with OK; Cancel leaves the form open as it is.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        #endregion

        /// <summary>
        /// Clicking a session combo hides any validation tooltip that btnTRANSFER_Click left on it.
        /// </summary>
        private void cmbOldSession_MouseClick(object sender, MouseEventArgs e)
        {
            toolTip.Hide(cmbOldSession);
        }

        private void cmbNewSession_MouseClick(object sender, MouseEventArgs e)
        {
            toolTip.Hide(cmbNewSession);
        }

        /// <summary>
        /// Behaves the same as btnCLOSE: the form closes only after the user confirms.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form sees keys before its controls. Enter is suppressed and
        /// moves focus to the next tab-stop control, wrapping at the end, which follows TabIndex
        /// order: firm, type, group, old session, new session, then the buttons. Escape asks before
        /// closing.
        /// </summary>
        private void TRANSFEROPNBALANCE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }

            if (e.KeyCode.Equals(System.Windows.Forms.Keys.Escape))
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    this.Close();
                }
                return;
            }
        }

        /// <summary>
        /// Marks every typed character as handled, leaving keyboard typing unable to change the
        /// text.
        /// </summary>
        private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Stops Backspace and Delete at KeyDown as well.
        /// </summary>
        private void cmbPOS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbGROUP_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Delete does not arrive through KeyPress, so it is blocked here instead.
        /// </summary>
        private void cmbGROUP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Blocks typed characters in the firm combo, including Backspace.
        /// </summary>
        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Blocks Delete on cmbTYPE, whose exact text picks the branch and master name in
        /// btnTRANSFER_Click.
        /// </summary>
        private void cmbTYPE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Blocks typed characters on cmbTYPE; together with cmbTYPE_KeyDown this keeps keyboard
        /// edits from changing the type text.
        /// </summary>
        private void cmbTYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        #region DESIGNER

        /// <summary>
        /// Disposes the components container before the base Form disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and hooks Load, KeyDown, the button clicks and the combo key and
        /// mouse handlers to the methods above. cmbTYPE starts as PARTY, with PARTY, EMPLOYEE and
        /// BANK as its list items.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TRANSFEROPNBALANCE));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.cmbGROUP = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbOldSession = new System.Windows.Forms.ComboBox();
            this.cmbNewSession = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnTRANSFER = new System.Windows.Forms.Button();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.cmbFIRM = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbTYPE = new System.Windows.Forms.ComboBox();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(538, 25);
            this.toolStrip1.TabIndex = 20;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new System.Drawing.Size(23, 22);
            this.toolStripClose.Text = "toolStripButton1";
            this.toolStripClose.ToolTipText = "Close";
            this.toolStripClose.Click += new System.EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.new_icon;
            this.toolStripNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new System.Drawing.Size(23, 22);
            this.toolStripNew.Text = "toolStripButton2";
            this.toolStripNew.ToolTipText = "New";
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new System.Drawing.Size(23, 22);
            this.toolStripAlert.Text = "toolStripButton3";
            this.toolStripAlert.ToolTipText = "Alert";
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new System.Drawing.Size(23, 22);
            this.toolStripPrint.Text = "toolStripButton4";
            this.toolStripPrint.ToolTipText = "Print";
            // 
            // cmbGROUP
            // 
            this.cmbGROUP.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmbGROUP.FormattingEnabled = true;
            this.cmbGROUP.Location = new System.Drawing.Point(131, 93);
            this.cmbGROUP.Name = "cmbGROUP";
            this.cmbGROUP.Size = new System.Drawing.Size(243, 27);
            this.cmbGROUP.TabIndex = 3;
            this.cmbGROUP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbGROUP_KeyDown);
            this.cmbGROUP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbGROUP_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.Location = new System.Drawing.Point(8, 97);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 19);
            this.label1.TabIndex = 22;
            this.label1.Text = "GROUP";
            // 
            // cmbOldSession
            // 
            this.cmbOldSession.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmbOldSession.FormattingEnabled = true;
            this.cmbOldSession.Location = new System.Drawing.Point(131, 122);
            this.cmbOldSession.Name = "cmbOldSession";
            this.cmbOldSession.Size = new System.Drawing.Size(169, 27);
            this.cmbOldSession.TabIndex = 4;
            this.cmbOldSession.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbOldSession_KeyPress);
            this.cmbOldSession.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmbOldSession_MouseClick);
            // 
            // cmbNewSession
            // 
            this.cmbNewSession.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmbNewSession.FormattingEnabled = true;
            this.cmbNewSession.Location = new System.Drawing.Point(131, 151);
            this.cmbNewSession.Name = "cmbNewSession";
            this.cmbNewSession.Size = new System.Drawing.Size(169, 27);
            this.cmbNewSession.TabIndex = 5;
            this.cmbNewSession.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbNewSession_KeyPress);
            this.cmbNewSession.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmbNewSession_MouseClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label2.Location = new System.Drawing.Point(8, 126);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(113, 19);
            this.label2.TabIndex = 25;
            this.label2.Text = "OLD FIN. YEAR";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label3.Location = new System.Drawing.Point(8, 155);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(118, 19);
            this.label3.TabIndex = 26;
            this.label3.Text = "NEW FIN. YEAR";
            // 
            // btnTRANSFER
            // 
            this.btnTRANSFER.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnTRANSFER.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnTRANSFER.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.ok;
            this.btnTRANSFER.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnTRANSFER.Location = new System.Drawing.Point(131, 182);
            this.btnTRANSFER.Name = "btnTRANSFER";
            this.btnTRANSFER.Size = new System.Drawing.Size(90, 45);
            this.btnTRANSFER.TabIndex = 6;
            this.btnTRANSFER.Text = "TRANSFER";
            this.btnTRANSFER.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnTRANSFER.UseVisualStyleBackColor = false;
            this.btnTRANSFER.Click += new System.EventHandler(this.btnTRANSFER_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCLOSE.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnCLOSE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new System.Drawing.Point(220, 182);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(80, 45);
            this.btnCLOSE.TabIndex = 7;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label27.ForeColor = System.Drawing.Color.Black;
            this.label27.Location = new System.Drawing.Point(8, 38);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(46, 19);
            this.label27.TabIndex = 228;
            this.label27.Text = "FIRM";
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbFIRM.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbFIRM.DisplayMember = "City_Name";
            this.cmbFIRM.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmbFIRM.FormattingEnabled = true;
            this.cmbFIRM.Location = new System.Drawing.Point(131, 35);
            this.cmbFIRM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbFIRM.MaxLength = 110;
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.Size = new System.Drawing.Size(395, 27);
            this.cmbFIRM.TabIndex = 1;
            this.cmbFIRM.ValueMember = "City_Name";
            this.cmbFIRM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFIRM_KeyDown);
            this.cmbFIRM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFIRM_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label4.Location = new System.Drawing.Point(8, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 19);
            this.label4.TabIndex = 230;
            this.label4.Text = "TYPE";
            // 
            // cmbTYPE
            // 
            this.cmbTYPE.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmbTYPE.FormattingEnabled = true;
            this.cmbTYPE.Items.AddRange(new object[] {
            "PARTY",
            "EMPLOYEE",
            "BANK"});
            this.cmbTYPE.Location = new System.Drawing.Point(131, 64);
            this.cmbTYPE.Name = "cmbTYPE";
            this.cmbTYPE.Size = new System.Drawing.Size(155, 27);
            this.cmbTYPE.TabIndex = 2;
            this.cmbTYPE.Text = "PARTY";
            this.cmbTYPE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTYPE_KeyDown);
            this.cmbTYPE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTYPE_KeyPress);
            // 
            // TRANSFEROPNBALANCE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.ClientSize = new System.Drawing.Size(538, 252);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbTYPE);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnTRANSFER);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbNewSession);
            this.Controls.Add(this.cmbOldSession);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbGROUP);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "TRANSFEROPNBALANCE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TRANSFER CREDITOR/DEBTOR OPENING BALANCE";
            this.Load += new System.EventHandler(this.TRANSFEROPNBALANCE_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TRANSFEROPNBALANCE_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
