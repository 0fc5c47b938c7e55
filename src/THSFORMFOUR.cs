/*
 * Collects filter choices for a transaction history summary and hands them, as live control
 * references, to a report form when OK is pressed. On load it reads session details from the
 * owning LOGIN form and fills the hidden firm list from the database. Choosing a transaction type
 * rebuilds the entry-type list, whose change handler in turn rebuilds the trip-type list and
 * relabels the party fields, and a trip-type change relabels and clears the vehicle or location
 * fields. Function keys and help icons open SEARCHFORM lookups, while the public Pass methods
 * write chosen party or vehicle values into the range boxes, filling the To box from the From box
 * when it is blank. All queries share one SqlConnection and one adapter field, and each query
 * method closes the connection in its finally block.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class THSFORMFOUR : Form
    {
        /// <summary>
        /// Built in the constructor from the DataLAccess connection string; every query in this
        /// form runs over it.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// Reassigned by each query method, so it only ever holds the adapter of the most recent
        /// query.
        /// </summary>
        SqlDataAdapter da;
        DataSet ds, dsCMPINFO, dsFVPNAME, dsTVPNAME;
        /// <summary>
        /// Filled in TRIPHISTORYSUMMARY_Load from the owning LOGIN form; session and organization
        /// are forwarded to every search form and to the report, while fromdate and todate are set
        /// only in btnOK_Click.
        /// </summary>
        string session, fromdate, todate, date, userlevel, organization, buid;
        string mname;
        /// <summary>
        /// Names the lookup a SEARCHFORM should run; it is overwritten just before each search
        /// window is opened.
        /// </summary>
        string helptext = "";
        /// <summary>
        /// Signature matching the report form's THSDATA; controls are passed as references, so the
        /// receiver gets the live controls rather than snapshots of their text.
        /// </summary>
        public delegate void delPASSTHD(string passstr,ComboBox thtype, ComboBox reportetype, ComboBox triptype, TextBox frmvp, TextBox tovp,Label frmlvp,Label tolvp, TextBox frmvno, TextBox tovno, string frmdt, string todt, string ssn,ComboBox sbfm,string fm);
        /// <summary>
        /// Signature matching SEARCHFORM.TXTPSDATA: lookup name, session and organization.
        /// </summary>
        public delegate void delPassPGB(string strhelp, string ssn, string fm);

        DataLAccess dlac = new DataLAccess();
        public THSFORMFOUR()
        {
            // CreateConnection runs first so SqlCon is set up before its connection string is
            // copied into this form's own connection.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Puts a party id into the From box and shows its PartyName in the hidden lblFVP. The
        /// lookup is parameterized on the trimmed id; if no row matches, lblFVP keeps whatever text
        /// it had. When the To box is blank it receives the same id and name, so picking only a
        /// From party, say 17, yields the range 17 to 17.
        /// </summary>
        public void PassFromVP(string p)
        {
            try
            {
                txtFVP.Text = p;
                string passstring = "select PartyName from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(passstring, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", txtFVP.Text.Trim());
                dsFVPNAME = new DataSet();
                da.Fill(dsFVPNAME, "PCSNP_PARTYMASTER");
                if (dsFVPNAME.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    lblFVP.Text = dsFVPNAME.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }
                if (string.IsNullOrEmpty(txtTVP.Text.Trim()))
                {
                    txtTVP.Text = p;
                    lblTVP.Text = lblFVP.Text;
                }
            }
            catch (Exception ex)
            {
                // A query failure is only shown to the user; txtFVP already holds the new id even
                // when the name lookup failed.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Same lookup as PassFromVP but for the To side only; it never touches the From box, and
        /// lblTVP is left unchanged when the id is not found.
        /// </summary>
        public void PassToVP(string p)
        {
            try
            {
                txtTVP.Text = p;
                string passstring = "select PartyName from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(passstring, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", txtTVP.Text.Trim());
                dsTVPNAME = new DataSet();
                da.Fill(dsTVPNAME, "PCSNP_PARTYMASTER");
                if (dsTVPNAME.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    lblTVP.Text = dsTVPNAME.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }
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
        /// Vehicle or location counterpart of PassFromVP without a database lookup: sets the From
        /// box and copies the value to the To box only when that box is blank.
        /// </summary>
        public void PassFromVNo(string p)
        {
            txtFVNO.Text = p;
            if (string.IsNullOrEmpty(txtTVNO.Text.Trim()))
            {
                txtTVNO.Text = p;
            }
        }
        /// <summary>
        /// Sets only the To box, so a To value chosen first is kept when a From value arrives
        /// later.
        /// </summary>
        public void PassToVNo(string p)
        {
            txtTVNO.Text = p;
        }

        private void TRIPHISTORYSUMMARY_Load(object sender, EventArgs e)
        {
            try
            {
                // The form must be shown with a LOGIN owner; any other owner throws
                // InvalidCastException, which the general catch reports, and the rest of the setup
                // is skipped.
                LOGIN lgn = (LOGIN)this.Owner;
                date = lgn.label9.Text;
                userlevel = lgn.lbluserlevel.Text;
                // Takes the window title text after the first "->", e.g. "TMS->NORTH BRANCH" gives
                // "NORTH BRANCH". Without the marker IndexOf returns -1, so the text from its
                // second character on is used.
                organization = lgn.Text.Substring(lgn.Text.IndexOf("->") + 2);
                session = lgn.label13.Text;
                buid = lgn.lbluid.Text;
              
                mname = System.Environment.MachineName;
                // Replaces the designer's entry-type items with the BILTY set, matching the
                // designer's default transaction type BILTY, and resets the trip-type list.
                ADDOTHETYPE();
                ADDFIRSTCMBTYPE();
                BINDCOMPANY();
                // Overrides the cleared firm selection with the first organization whose
                // User_Level is 'T'; if no such row exists, cmbFIRM keeps no selection.
                string sql = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(sql, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
                cmbFIRM.Focus();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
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
        /// Binds the hidden firm combo to every Organization_Name in PCSNP_FIRM and clears the
        /// selection so no firm is preselected; with no rows the combo gets no data source. Errors
        /// are shown but not rethrown, so Load carries on afterwards.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                string passstring = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(passstring, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    cmbFIRM.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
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
        /// Entry types offered for BILTY: the vehicle or one of three party roles.
        /// </summary>
        private void ADDOTHETYPE()
        {
            cmbETYPE.Items.Clear();
            cmbETYPE.Items.Add("VEHICLE");
            cmbETYPE.Items.Add("BILL TO");
            cmbETYPE.Items.Add("FROM PARTY");
            cmbETYPE.Items.Add("TO PARTY");
            cmbETYPE.Text = "VEHICLE";
        }
        /// <summary>
        /// Entry types offered for BILTY+ISSUE and VM.
        /// </summary>
        private void ADDITHETYPE()
        {
            cmbETYPE.Items.Clear();
            cmbETYPE.Items.Add("VEHICLE");
            cmbETYPE.Items.Add("BILL TO");
            cmbETYPE.Text = "VEHICLE";
        }
        /// <summary>
        /// Receipts can only be filtered by party; ADDPAYMENTETYPE builds the same single-item list
        /// for PAYMENT.
        /// </summary>
        private void ADDRECEIPTETYPE()
        {
            cmbETYPE.Items.Clear();
           
            cmbETYPE.Items.Add("PARTY");
            cmbETYPE.Text = "PARTY";
        }
        private void ADDPAYMENTETYPE()
        {
            cmbETYPE.Items.Clear();
            
            cmbETYPE.Items.Add("PARTY");
            cmbETYPE.Text = "PARTY";
        }
        /// <summary>
        /// Used for ALL and for any transaction text not matched by the other branches of
        /// cmbTHTYPE_TextChanged.
        /// </summary>
        private void ADDALLETYPE()
        {
            cmbETYPE.Items.Clear();
            cmbETYPE.Items.Add("VEHICLE");
            cmbETYPE.Items.Add("PARTY");
            cmbETYPE.Text = "VEHICLE";
        }
        /// <summary>
        /// Each trip-type builder clears cmbTRIPTYPE and sets its text, which raises
        /// cmbTRIPTYPE_TextChanged when the text changes and so clears the vehicle-number boxes.
        /// </summary>
        private void ADDFIRSTCMBTYPE()
        {
            cmbTRIPTYPE.Items.Clear();
            cmbTRIPTYPE.Items.Add("TRIP");
            cmbTRIPTYPE.Items.Add("EXPENSES");
            cmbTRIPTYPE.Items.Add("TRIP+EXPENSES");
            cmbTRIPTYPE.Text = "TRIP";
        }
        /// <summary>
        /// Five-item list used when the transaction type is ALL and the entry type is VEHICLE.
        /// </summary>
        private void ADDTHIRDCMBTYPE()
        {
            cmbTRIPTYPE.Items.Clear();
            cmbTRIPTYPE.Items.Add("TRIP");
            cmbTRIPTYPE.Items.Add("ITH+TRIP");
            cmbTRIPTYPE.Items.Add("EXPENSES");
            cmbTRIPTYPE.Items.Add("TRIP+EXPENSES");
            cmbTRIPTYPE.Items.Add("ITH+TRIP+EXPENSES");
            cmbTRIPTYPE.Text = "TRIP";
        }
        private void ADDFOURTHCMBTYPE()
        {
            cmbTRIPTYPE.Items.Clear();
            cmbTRIPTYPE.Items.Add("TRIP");
            cmbTRIPTYPE.Items.Add("EXPENSES");
            cmbTRIPTYPE.Items.Add("TRIP+EXPENSES");
            cmbTRIPTYPE.Text = "TRIP";
        }

        /// <summary>
        /// FROM PARTY options; choosing TRIP LOC here switches the F3/F4 fields to locations.
        /// </summary>
        private void ADDFROMPARTYCMBTYPE()
        {
            cmbTRIPTYPE.Items.Clear();
            cmbTRIPTYPE.Items.Add("TRIP");
            cmbTRIPTYPE.Items.Add("TRIP OUT");
            cmbTRIPTYPE.Items.Add("TRIP SAME");
            cmbTRIPTYPE.Items.Add("TRIP LOC");
            cmbTRIPTYPE.Text = "TRIP";
        }

        /// <summary>
        /// TO PARTY options, also offering TRIP LOC.
        /// </summary>
        private void ADDTOPARTYCMBTYPE()
        {
            cmbTRIPTYPE.Items.Clear();
            cmbTRIPTYPE.Items.Add("TRIP");
            cmbTRIPTYPE.Items.Add("TRIP IN");
            cmbTRIPTYPE.Items.Add("TRIP LOC");
            cmbTRIPTYPE.Text = "TRIP";
        }
        /// <summary>
        /// The VM, RECEIPT and PAYMENT lists each start with the transaction type's own name as the
        /// default item.
        /// </summary>
        private void ADDVMCMBTYPE()
        {
            cmbTRIPTYPE.Items.Clear();
            cmbTRIPTYPE.Items.Add("VM");
            cmbTRIPTYPE.Items.Add("EXPENSES");
            cmbTRIPTYPE.Items.Add("TRIP+EXPENSES");
            cmbTRIPTYPE.Text = "VM";
        }
        private void ADDRECEIPTCMBTYPE()
        {
            cmbTRIPTYPE.Items.Clear();
            cmbTRIPTYPE.Items.Add("RECEIPT");
            cmbTRIPTYPE.Items.Add("EXPENSES");
            cmbTRIPTYPE.Items.Add("TRIP+EXPENSES");
            cmbTRIPTYPE.Text = "RECEIPT";
        }
        private void ADDPAYMENTCMBTYPE()
        {
            cmbTRIPTYPE.Items.Clear();
            cmbTRIPTYPE.Items.Add("PAYMENT");
            cmbTRIPTYPE.Items.Add("EXPENSES");
            cmbTRIPTYPE.Items.Add("TRIP+EXPENSES");
            cmbTRIPTYPE.Text = "PAYMENT";
        }
        /// <summary>
        /// Hands every filter to a new report form through delPASSTHD with the tag "FOUR" and shows
        /// it modelessly, so this form stays open for another run. Dates go as the pickers' display
        /// text in their custom day, full month name, year format, not as DateTime values, and no
        /// range check is made here, so a From date after the To date is passed as is.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            fromdate = dateFROM.Text;
            todate = dateTO.Text;
            REPORT.TRANSACTIONHISTORYSUMMARYFORMFOUR THSF = new REPORT.TRANSACTIONHISTORYSUMMARYFORMFOUR();
            delPASSTHD passd = new delPASSTHD(THSF.THSDATA);
            passd("FOUR",cmbTHTYPE,cmbETYPE, cmbTRIPTYPE, txtFVP, txtTVP, lblFVP, lblTVP, txtFVNO, txtTVNO, fromdate, todate, session,cmbFIRM,organization);
            THSF.Show();
        }

        /// <summary>
        /// Closes only after the user confirms; Cancel leaves the form open. toolStripClose_Click
        /// and the Escape key use the same prompt.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            DialogResult dlgRes = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (dlgRes == DialogResult.OK)
            {
                this.Close();
            }
        }
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            DialogResult dlgRes = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (dlgRes == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form before the focused control.
        /// </summary>
        private void TRIPHISTORYSUMMARY_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key stops Enter from reaching the control, and focus moves to
                // the next tab stop, wrapping at the end.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dlgRes = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (dlgRes == DialogResult.OK)
                {
                    this.Close();
                }
                else if (dlgRes == DialogResult.Cancel)
                {
                    return;
                }
            }
            // F1 and F2 open a party search only for party-like entry types; the list accepted
            // here includes VEHICLE PROVIDER but not BILL TO, unlike the pbTHSFROMVP and pbTHSTOVP
            // click handlers.
            if(e.KeyCode==Keys.F1)
            {
                if (cmbETYPE.Text.Trim().Equals("VEHICLE PROVIDER") || cmbETYPE.Text.Trim().Equals("FROM PARTY") || cmbETYPE.Text.Trim().Equals("TO PARTY") || cmbETYPE.Text.Trim().Equals("PARTY"))
                {
                    helptext = "THS From(Four) Trip Profile Vehicle Provider";
                    // The search form receives this form in its constructor and as Owner and is
                    // shown modelessly, so each key press opens another window.
                    SEARCHFORM svpthsffr = new SEARCHFORM(this);
                    delPassPGB dlsvpthsffr = new delPassPGB(svpthsffr.TXTPSDATA);
                    dlsvpthsffr(helptext,session,organization);
                    svpthsffr.Owner = this;
                    svpthsffr.Show();
                }
            }
            if (e.KeyCode == Keys.F2)
            {
                if (cmbETYPE.Text.Trim().Equals("VEHICLE PROVIDER") || cmbETYPE.Text.Trim().Equals("FROM PARTY") || cmbETYPE.Text.Trim().Equals("TO PARTY") || cmbETYPE.Text.Trim().Equals("PARTY"))
                {
                    helptext = "THS To(Four) Trip Profile Vehicle Provider";
                    SEARCHFORM svpthstoo = new SEARCHFORM(this);
                    delPassPGB dlsvpthstoo = new delPassPGB(svpthstoo.TXTPSDATA);
                    dlsvpthstoo(helptext,session,organization);
                    svpthstoo.Owner = this;
                    svpthstoo.Show();
                }
            }
            // F3 and F4 always open a search: TRIP LOC picks a location lookup, any other trip
            // type a vehicle lookup.
            if(e.KeyCode==Keys.F3)
            {
                if(cmbTRIPTYPE.Text.Trim().Equals("TRIP LOC"))
                {
                    helptext = "THS From(Four) Trip Profile Location";
                    SEARCHFORM svnothsffr = new SEARCHFORM(this);
                    delPassPGB dlsvnothsffr = new delPassPGB(svnothsffr.TXTPSDATA);
                    dlsvnothsffr(helptext, session, organization);
                    svnothsffr.Owner = this;
                    svnothsffr.Show();
                }
                else
                {
                    helptext = "THS From(Four) Trip Profile Vehicle";
                    SEARCHFORM svnothsffr = new SEARCHFORM(this);
                    delPassPGB dlsvnothsffr = new delPassPGB(svnothsffr.TXTPSDATA);
                    dlsvnothsffr(helptext, session, organization);
                    svnothsffr.Owner = this;
                    svnothsffr.Show();
                }
            }
            if (e.KeyCode == Keys.F4)
            {
                if (cmbTRIPTYPE.Text.Trim().Equals("TRIP LOC"))
                {
                    helptext = "THS To(Four) Trip Profile Location";
                    SEARCHFORM svnothstoo = new SEARCHFORM(this);
                    delPassPGB dlsvnothstoo = new delPassPGB(svnothstoo.TXTPSDATA);
                    dlsvnothstoo(helptext, session, organization);
                    svnothstoo.Owner = this;
                    svnothstoo.Show();
                }
                else
                {
                    helptext = "THS To(Four) Trip Profile Vehicle";
                    SEARCHFORM svnothstoo = new SEARCHFORM(this);
                    delPassPGB dlsvnothstoo = new delPassPGB(svnothstoo.TXTPSDATA);
                    dlsvnothstoo(helptext, session, organization);
                    svnothstoo.Owner = this;
                    svnothstoo.Show();
                }
            }
            // F5 clears the four range boxes but not lblFVP or lblTVP, which pbCLEARVP_Click does
            // clear.
            if (e.KeyCode == Keys.F5)
            {
                txtFVP.Text = "";
                txtTVP.Text = "";
                txtFVNO.Text = "";
                txtTVNO.Text = "";
            }
        }

        /// <summary>
        /// Icon equivalent of F1, accepting BILL TO, PARTY, FROM PARTY or TO PARTY as the entry
        /// type.
        /// </summary>
        private void pbTHSFROMVP_Click(object sender, EventArgs e)
        {
            if (cmbETYPE.Text.Trim().Equals("BILL TO") || cmbETYPE.Text.Trim().Equals("PARTY") || cmbETYPE.Text.Trim().Equals("FROM PARTY") || cmbETYPE.Text.Trim().Equals("TO PARTY"))
            {
                {
                    helptext = "THS From(Four) Trip Profile Vehicle Provider";
                    SEARCHFORM svpthsffr = new SEARCHFORM(this);
                    delPassPGB dlsvpthsffr = new delPassPGB(svpthsffr.TXTPSDATA);
                    dlsvpthsffr(helptext,session,organization);
                    svpthsffr.Owner = this;
                    svpthsffr.Show();
                }
            }
        }

        /// <summary>
        /// Icon equivalent of F2, with the same entry-type check as pbTHSFROMVP_Click.
        /// </summary>
        private void pbTHSTOVP_Click(object sender, EventArgs e)
        {
            if (cmbETYPE.Text.Trim().Equals("BILL TO") || cmbETYPE.Text.Trim().Equals("PARTY") || cmbETYPE.Text.Trim().Equals("FROM PARTY") || cmbETYPE.Text.Trim().Equals("TO PARTY"))
            {
                {
                    helptext = "THS To(Four) Trip Profile Vehicle Provider";
                    SEARCHFORM svpthstoo = new SEARCHFORM(this);
                    delPassPGB dlsvpthstoo = new delPassPGB(svpthstoo.TXTPSDATA);
                    dlsvpthstoo(helptext,session,organization);
                    svpthstoo.Owner = this;
                    svpthstoo.Show();
                }
            }
        }

        /// <summary>
        /// Icon equivalent of F3, with no entry-type check.
        /// </summary>
        private void pbTHSFROMVNO_Click(object sender, EventArgs e)
        {
            if(cmbTRIPTYPE.Text.Trim().Equals("TRIP LOC"))
            {
                helptext = "THS From(Four) Trip Profile Location";
                SEARCHFORM svnothsffr = new SEARCHFORM(this);
                delPassPGB dlsvnothsffr = new delPassPGB(svnothsffr.TXTPSDATA);
                dlsvnothsffr(helptext, session, organization);
                svnothsffr.Owner = this;
                svnothsffr.Show();
            }
            else
            {
                helptext = "THS From(Four) Trip Profile Vehicle";
                SEARCHFORM svnothsffr = new SEARCHFORM(this);
                delPassPGB dlsvnothsffr = new delPassPGB(svnothsffr.TXTPSDATA);
                dlsvnothsffr(helptext, session, organization);
                svnothsffr.Owner = this;
                svnothsffr.Show();
            }
        }

        /// <summary>
        /// Icon equivalent of F4, choosing location or vehicle lookup the same way.
        /// </summary>
        private void pbTHSTOVNO_Click(object sender, EventArgs e)
        {
            if (cmbTRIPTYPE.Text.Trim().Equals("TRIP LOC"))
            {
                helptext = "THS To(Four) Trip Profile Location";
                SEARCHFORM svnothstoo = new SEARCHFORM(this);
                delPassPGB dlsvnothstoo = new delPassPGB(svnothstoo.TXTPSDATA);
                dlsvnothstoo(helptext, session, organization);
                svnothstoo.Owner = this;
                svnothstoo.Show();
            }
            else
            {
                helptext = "THS To(Four) Trip Profile Vehicle";
                SEARCHFORM svnothstoo = new SEARCHFORM(this);
                delPassPGB dlsvnothstoo = new delPassPGB(svnothstoo.TXTPSDATA);
                dlsvnothstoo(helptext, session, organization);
                svnothstoo.Owner = this;
                svnothstoo.Show();
            }
        }

        /// <summary>
        /// Rebuilds the entry-type list for the chosen transaction type, e.g. RECEIPT leaves only
        /// PARTY. The new entry-type text can then raise cmbETYPE_TextChanged, which rebuilds the
        /// trip-type list.
        /// </summary>
        private void cmbTHTYPE_TextChanged(object sender, EventArgs e)
        {
            if (cmbTHTYPE.Text.Trim().Equals("BILTY"))
            {
                ADDOTHETYPE();
            }
            else if ((cmbTHTYPE.Text.Trim().Equals("BILTY+ISSUE")) || cmbTHTYPE.Text.Trim().Equals("VM"))
            {
                ADDITHETYPE();
            }
            else if (cmbTHTYPE.Text.Trim().Equals("RECEIPT"))
            {
                ADDRECEIPTETYPE();
            }
            else if (cmbTHTYPE.Text.Trim().Equals("PAYMENT"))
            {
                ADDPAYMENTETYPE();
            }
            else
            {
                ADDALLETYPE();
            }
        }

        /// <summary>
        /// Picks labels and a trip-type list from the entry type and transaction type together. The
        /// checks are separate ifs, so a later match overwrites an earlier one, and a pair that
        /// matches none, such as BILTY+ISSUE with BILL TO, leaves labels and trip types as they
        /// were. Example: ALL with VEHICLE skips the first block, which needs BILTY or BILTY+ISSUE,
        /// and loads the five-item list from ADDTHIRDCMBTYPE.
        /// </summary>
        private void cmbETYPE_TextChanged(object sender, EventArgs e)
        {
            if (cmbETYPE.Text.Trim().Equals("VEHICLE"))
            {
                if (cmbTHTYPE.Text.Trim().Equals("BILTY") || cmbTHTYPE.Text.Trim().Equals("BILTY+ISSUE"))
                {
                    label7.Text = "FROM BILL TO(F1)";
                    label6.Text = "TO BILL TO(F2)";
                    ADDFIRSTCMBTYPE();
                }
            }
            if (cmbETYPE.Text.Trim().Equals("VEHICLE PROVIDER"))
            {
                if (cmbTHTYPE.Text.Trim().Equals("OTH") || cmbTHTYPE.Text.Trim().Equals("ITH"))
                {
                    label7.Text = "FROM BILL TO(F1)";
                    label6.Text = "TO BILL TO(F2)";
                    ADDFIRSTCMBTYPE();
                }
            }
            if (cmbETYPE.Text.Trim().Equals("FROM PARTY"))
            {
                if (cmbTHTYPE.Text.Trim().Equals("OTH") || cmbTHTYPE.Text.Trim().Equals("BILTY"))
                {
                    label7.Text = "FROM PARTY(F1)";
                    label6.Text = "TO PARTY(F2)";
                    ADDFROMPARTYCMBTYPE();
                }
            }
            if (cmbETYPE.Text.Trim().Equals("TO PARTY"))
            {
                if (cmbTHTYPE.Text.Trim().Equals("OTH") || cmbTHTYPE.Text.Trim().Equals("BILTY"))
                {
                    label7.Text = "FROM PARTY(F1)";
                    label6.Text = "TO PARTY(F2)";
                    ADDTOPARTYCMBTYPE();
                }
            }
            if (cmbTHTYPE.Text.Trim().Equals("ALL"))
            {
                if (cmbETYPE.Text.Trim().Equals("VEHICLE"))
                {
                    label7.Text = "FROM BILL TO(F1)";
                    label6.Text = "TO BILL TO(F2)";
                    ADDTHIRDCMBTYPE();
                }
                if (cmbETYPE.Text.Trim().Equals("PARTY"))
                {
                    label7.Text = "FROM PARTY(F1)";
                    label6.Text = "TO PARTY(F2)";
                    ADDFOURTHCMBTYPE();
                }
            }

            // VM with VEHICLE reaches only this block, since the first block requires BILTY or
            // BILTY+ISSUE.
            if(cmbETYPE.Text.Trim().Equals("VEHICLE") && cmbTHTYPE.Text.Trim().Equals("VM"))
            {
                label7.Text = "FROM BILL TO(F1)";
                label6.Text = "TO BILL TO(F2)";
                ADDVMCMBTYPE();
            }
            if (cmbETYPE.Text.Trim().Equals("VEHICLE PROVIDER") && cmbTHTYPE.Text.Trim().Equals("VM"))
            {
                label7.Text = "FROM BILL TO(F1)";
                label6.Text = "TO BILL TO(F2)";
                ADDVMCMBTYPE();
            }
            if (cmbETYPE.Text.Trim().Equals("PARTY") && cmbTHTYPE.Text.Trim().Equals("RECEIPT"))
            {
                label7.Text = "FROM PARTY(F1)";
                label6.Text = "TO PARTY(F2)";
                ADDRECEIPTCMBTYPE();
            }
            if (cmbETYPE.Text.Trim().Equals("PARTY") && cmbTHTYPE.Text.Trim().Equals("PAYMENT"))
            {
                label7.Text = "FROM PARTY(F1)";
                label6.Text = "TO PARTY(F2)";
                ADDPAYMENTCMBTYPE();
            }

        }

        /// <summary>
        /// Both branches clear the vehicle-number boxes, so a value picked as a vehicle number is
        /// never left under a location label, or the reverse.
        /// </summary>
        private void cmbTRIPTYPE_TextChanged(object sender, EventArgs e)
        {
            if(cmbTRIPTYPE.Text.Trim().Equals("TRIP LOC"))
            {
                label1.Text = "FROM LOCATION(F3)";
                label2.Text = "TO LOCATION(F4)";
                txtFVNO.Text = "";
                txtTVNO.Text = "";
            }
            else
            {
                label1.Text = "FROM VEHICLE NO.(F3)";
                label2.Text = "TO VEHICLE NO.(F4)";
                txtFVNO.Text = "";
                txtTVNO.Text = "";
            }
        }

        /// <summary>
        /// Also clears the hidden party-name labels, so stale names do not reach the report call.
        /// </summary>
        private void pbCLEARVP_Click(object sender, EventArgs e)
        {
            txtFVP.Text = "";
            txtTVP.Text = "";
            lblFVP.Text = "";
            lblTVP.Text = "";
        }

        private void pbCLEARVNO_Click(object sender, EventArgs e)
        {
            txtFVNO.Text = "";
            txtTVNO.Text = "";
        }

        /// <summary>
        /// Together with the KeyPress handlers, suppressing Delete and every typed character keeps
        /// these combos limited to picking an existing item with the mouse or arrow keys.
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

        private void cmbETYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbETYPE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbTRIPTYPE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbTRIPTYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Blocking typing matters here because cmbTHTYPE_TextChanged fires on each text change and
        /// would otherwise rebuild the entry-type list for partial text.
        /// </summary>
        private void cmbTHTYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbTHTYPE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
    }
}
