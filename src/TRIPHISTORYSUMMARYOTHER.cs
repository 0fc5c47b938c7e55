/*
 * Collects the filters for a trip history summary report (firm, history type, entity type, trip
 * type, from/to provider or party, from/to vehicle or location, and a date range) and hands them
 * to a report form when OK is pressed. The three type combos cascade. Changing cmbTHTYPE refills
 * cmbETYPE. Changing cmbETYPE relabels the provider rows and refills cmbTRIPTYPE. Changing
 * cmbTRIPTYPE relabels and clears the vehicle/location rows. Lookups open SEARCHFORM with this
 * form as owner and a help text naming the list to show, and the public Pass* methods write picked
 * codes into the read-only boxes. Load needs an Owner of type LOGIN, from which it copies session
 * details into fields used by every lookup and by the report.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using TRANSPORTMANAGEMENTSOFTWARE.REPORT;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class TRIPHISTORYSUMMARYOTHER : Form
    {
        /// <summary>
        /// One connection, adapter and DataSet set serve all queries; each query method replaces da
        /// and its DataSet and closes con in its finally block.
        /// </summary>
        SqlConnection con; SqlDataAdapter da; DataSet ds, dsCMPINFO, dsFVPNAME, dsTVPNAME; DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Filled once in Load from the owning LOGIN form and passed to SEARCHFORM and the report;
        /// fromdate and todate are set only when OK is pressed.
        /// </summary>
        string session, fromdate, todate, date, userlevel, organization, buid, mname;
        /// <summary>
        /// Overwritten just before each SEARCHFORM is opened; the string picks which lookup list
        /// that form shows.
        /// </summary>
        string helptext = "";
        public TRIPHISTORYSUMMARYOTHER()
        {
            // The connection string comes from DataLAccess, so CreateConnection must run before
            // con is built from dlac.SqlCon.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Stores a picked from-provider/party code, resolves its name into the hidden lblFVP and,
        /// when the to-code is still empty, copies both code and name to the to-side so a single
        /// pick yields a one-party range.
        /// </summary>
        public void PassFromVP(string p)
        {
            try
            {
                txtFVP.Text = p;

                string str = "select PartyName from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", txtFVP.Text.Trim());
                dsFVPNAME = new DataSet();
                da.Fill(dsFVPNAME, "PCSNP_PARTYMASTER");
                // When no PartyMaster row matches, lblFVP keeps whatever name it held before, and
                // that old name is what gets copied to lblTVP below.
                if (dsFVPNAME.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    lblFVP.Text = dsFVPNAME.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }
                // Only an empty to-code is filled, so a to-code already picked is never
                // overwritten by a later from-pick.
                if(string.IsNullOrEmpty(txtTVP.Text.Trim()))
                {
                    txtTVP.Text = p;
                    lblTVP.Text = lblFVP.Text;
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
        /// Same lookup as PassFromVP for the to-side only; it never touches the from-side fields.
        /// </summary>
        public void PassToVP(string p)
        {
            try
            {
                txtTVP.Text = p;

                string str = "select PartyName from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(str, con);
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
        /// Vehicle or location codes carry no name lookup; an empty to-code is filled with the
        /// from-code so one pick selects a single vehicle or location.
        /// </summary>
        public void PassFromVNo(string p)
        {
            txtFVNO.Text = p;
            if(string.IsNullOrEmpty(txtTVNO.Text.Trim()))
            {
                txtTVNO.Text = p;
            }
        }
        public void PassToVNo(string p)
        {
            txtTVNO.Text = p;
        }
        /// <summary>
        /// The cast throws InvalidCastException when Owner is not a LOGIN form, and a null Owner
        /// fails on first use; either way the catch shows the message and the session fields stay
        /// null.
        /// </summary>
        private void TRIPHISTORYSUMMARYOTHER_Load(object sender, EventArgs e)
        {
            try
            {
                LOGIN parent = (LOGIN)Owner;
                date = parent.label9.Text;
                userlevel = parent.lbluserlevel.Text;
                // Keeps the text after the first "->" in the owner's caption: "MAIN->NORTH" gives
                // "NORTH". Without "->", IndexOf returns -1 and only the first character is
                // dropped.
                organization = parent.Text.Substring(parent.Text.IndexOf("->") + 2);
                session = parent.label13.Text;
                buid = parent.lbluid.Text;
                mname = Environment.MachineName;

                // Resets cmbETYPE to the OTH choices and cmbTRIPTYPE to the first list, matching
                // the designer default of "OTH" in cmbTHTYPE.
                ADDOTHETYPE();
                ADDFIRSTCMBTYPE();
                BINDCOMPANY();

                // Runs after BINDCOMPANY because binding ends with SelectedIndex = -1, which
                // blanks the combo text; setting Text afterwards leaves the default firm showing.
                // Only the first row with User_Level 'T' is used.
                string bankquery = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(bankquery, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
                cmbFIRM.Focus();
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
                con.Close();
            }
        }
        /// <summary>
        /// Binds every Organization_Name in PCSNP_FIRM to cmbFIRM. When the table is empty, the
        /// combo keeps no data source and is left unchanged.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                string str = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(str, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    // Leaves nothing selected so the caller can choose the visible default.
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
                con.Close();
            }
        }
        /// <summary>
        /// Entity types for OTH history. Each ADD*ETYPE method clears and refills cmbETYPE, and the
        /// Text it sets can raise cmbETYPE_TextChanged, which rebuilds cmbTRIPTYPE.
        /// </summary>
        private void ADDOTHETYPE()
        {
            cmbETYPE.Items.Clear();
            cmbETYPE.Items.Add("VEHICLE");
            cmbETYPE.Items.Add("VEHICLE PROVIDER");
            cmbETYPE.Items.Add("FROM PARTY");
            cmbETYPE.Items.Add("TO PARTY");
            cmbETYPE.Text = "VEHICLE";
        }
        /// <summary>
        /// Used for both ITH and VM history; these offer no party entity types.
        /// </summary>
        private void ADDITHETYPE()
        {
            cmbETYPE.Items.Clear();
            cmbETYPE.Items.Add("VEHICLE");
            cmbETYPE.Items.Add("VEHICLE PROVIDER");
            cmbETYPE.Text = "VEHICLE";
        }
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
        /// Fallback list for ALL history, or for any text cmbTHTYPE_TextChanged does not recognise.
        /// </summary>
        private void ADDALLETYPE()
        {
            cmbETYPE.Items.Clear();
            cmbETYPE.Items.Add("VEHICLE");
            cmbETYPE.Items.Add("PARTY");
            cmbETYPE.Text = "VEHICLE";
        }
        /// <summary>
        /// Trip types for vehicle or vehicle-provider entities under OTH or ITH. Each ADD*CMBTYPE
        /// method clears and refills cmbTRIPTYPE, and its Text change can run
        /// cmbTRIPTYPE_TextChanged, which empties the vehicle/location boxes.
        /// </summary>
        private void ADDFIRSTCMBTYPE()
        {
            cmbTRIPTYPE.Items.Clear();
            cmbTRIPTYPE.Items.Add("TRIP");
            cmbTRIPTYPE.Items.Add("TRIP SUMMARY");
            cmbTRIPTYPE.Text = "TRIP";
        }
        /// <summary>
        /// Five-way list offered only for ALL history with the VEHICLE entity type.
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
        /// <summary>
        /// Used for ALL history with the PARTY entity type.
        /// </summary>
        private void ADDFOURTHCMBTYPE()
        {
            cmbTRIPTYPE.Items.Clear();
            cmbTRIPTYPE.Items.Add("TRIP");
            cmbTRIPTYPE.Items.Add("EXPENSES");
            cmbTRIPTYPE.Items.Add("TRIP+EXPENSES");
            cmbTRIPTYPE.Text = "TRIP";
        }
        /// <summary>
        /// FROM PARTY under OTH offers OUT and SAME variants; TO PARTY instead offers IN. Only the
        /// TRIP LOC choice switches the F3/F4 rows to locations.
        /// </summary>
        private void ADDFROMPARTYCMBTYPE()
        {
            cmbTRIPTYPE.Items.Clear();
            cmbTRIPTYPE.Items.Add("TRIP");
            cmbTRIPTYPE.Items.Add("TRIP OUT");
            cmbTRIPTYPE.Items.Add("TRIP SAME");
            cmbTRIPTYPE.Items.Add("TRIP LOC");
            cmbTRIPTYPE.Items.Add("TRIP SUMMARY");
            cmbTRIPTYPE.Text = "TRIP";
        }
        private void ADDTOPARTYCMBTYPE()
        {
            cmbTRIPTYPE.Items.Clear();
            cmbTRIPTYPE.Items.Add("TRIP");
            cmbTRIPTYPE.Items.Add("TRIP IN");
            cmbTRIPTYPE.Items.Add("TRIP LOC");
            cmbTRIPTYPE.Items.Add("TRIP SUMMARY");
            cmbTRIPTYPE.Text = "TRIP";
        }
        private void ADDVMCMBTYPE()
        {
            cmbTRIPTYPE.Items.Clear();
            cmbTRIPTYPE.Items.Add("VM");
            cmbTRIPTYPE.Text = "VM";
        }
        private void ADDRECEIPTCMBTYPE()
        {
            cmbTRIPTYPE.Items.Clear();
            cmbTRIPTYPE.Items.Add("RECEIPT");
            cmbTRIPTYPE.Text = "RECEIPT";
        }
        private void ADDPAYMENTCMBTYPE()
        {
            cmbTRIPTYPE.Items.Clear();
            cmbTRIPTYPE.Items.Add("PAYMENT");
            cmbTRIPTYPE.Text = "PAYMENT";
        }
        /// <summary>
        /// Each click builds a new report form and shows it without waiting, so several reports can
        /// be open at once. The dates are taken as text in the picker's "dd MMMM yyyy" format.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            fromdate = dateFROM.Text;
            todate = dateTO.Text;
            TRANSPORTMANAGEMENTSOFTWARE.REPORT.TRIPHISTORYSUMMARYOTHERFORM frm = new TRANSPORTMANAGEMENTSOFTWARE.REPORT.TRIPHISTORYSUMMARYOTHERFORM();
            // The delegate's parameter list must match frm.THSDATA exactly. The controls
            // themselves are passed, not their text, so the report reads their values, including
            // the hidden name labels.
            delPASSTHD pas1 = new delPASSTHD(frm.THSDATA);
            pas1(cmbTHTYPE, cmbETYPE, cmbTRIPTYPE, txtFVP, txtTVP, lblFVP, lblTVP, txtFVNO, txtTVNO, fromdate, todate, session, cmbFIRM, organization);
            frm.Show();
        }
        /// <summary>
        /// delPASSTHD carries the full filter set to the report form; delPassPGB carries help text,
        /// session and organization to SEARCHFORM.TXTPSDATA. Changing either signature means
        /// changing the matching target method too.
        /// </summary>
        public delegate void delPASSTHD(ComboBox thtype,ComboBox reportetype, ComboBox triptype, TextBox frmvp, TextBox tovp, Label frmlvp, Label tolvp, TextBox frmvno, TextBox tovno, string frmdt, string todt, string ssn, ComboBox sbfm, string fm);
        public delegate void delPassPGB(string strhelp, string ssn, string fm);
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
        /// <summary>
        /// KeyPreview is on in the designer, so these keys reach the form before the focused
        /// control.
        /// </summary>
        private void TRIPHISTORYSUMMARYOTHER_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key keeps Enter from reaching the focused control; focus then
                // moves in tab order, wrapping past the last control and skipping into nested
                // containers.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult res = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (res == DialogResult.OK)
                {
                    this.Close();
                }
                if (res == DialogResult.Cancel)
                {
                    return;
                }
            }
            if (e.KeyCode == Keys.F1)
            {
                // F1 opens the from-side provider/party lookup only when the entity type is
                // provider- or party-based; with VEHICLE selected it does nothing. F2 below
                // follows the same rule for the to-side.
                if (cmbETYPE.Text.Trim().Equals("VEHICLE PROVIDER") || cmbETYPE.Text.Trim().Equals("FROM PARTY") || cmbETYPE.Text.Trim().Equals("TO PARTY") || cmbETYPE.Text.Trim().Equals("PARTY"))
                {
                    helptext = "THS From Trip Profile Vehicle Provider(Other)";
                    SEARCHFORM frm = new SEARCHFORM(this);
                    delPassPGB pas1 = new delPassPGB(frm.TXTPSDATA);
                    pas1(helptext, session, organization);
                    frm.Owner = this;
                    frm.Show();
                }
            }
            if (e.KeyCode == Keys.F2)
            {
                if (cmbETYPE.Text.Trim().Equals("VEHICLE PROVIDER") || cmbETYPE.Text.Trim().Equals("FROM PARTY") || cmbETYPE.Text.Trim().Equals("TO PARTY") || cmbETYPE.Text.Trim().Equals("PARTY"))
                {
                    helptext = "THS To Trip Profile Vehicle Provider(Other)";
                    SEARCHFORM frm = new SEARCHFORM(this);
                    delPassPGB pas1 = new delPassPGB(frm.TXTPSDATA);
                    pas1(helptext, session, organization);
                    frm.Owner = this;
                    frm.Show();
                }
            }
            if (e.KeyCode == Keys.F3)
            {
                // F3 and F4 always open a lookup. TRIP LOC selects the location list; any other
                // trip type selects the vehicle list.
                if (cmbTRIPTYPE.Text.Trim().Equals("TRIP LOC"))
                {
                    helptext = "THS From Trip Profile Location(Other)";
                    SEARCHFORM frm = new SEARCHFORM(this);
                    delPassPGB pas1 = new delPassPGB(frm.TXTPSDATA);
                    pas1(helptext, session, organization);
                    frm.Owner = this;
                    frm.Show();
                }
                else
                {
                    helptext = "THS From Trip Profile Vehicle(Other)";
                    SEARCHFORM frm = new SEARCHFORM(this);
                    delPassPGB pas1 = new delPassPGB(frm.TXTPSDATA);
                    pas1(helptext, session, organization);
                    frm.Owner = this;
                    frm.Show();
                }
            }
            if (e.KeyCode == Keys.F4)
            {
                if (cmbTRIPTYPE.Text.Trim().Equals("TRIP LOC"))
                {
                    helptext = "THS To Trip Profile Location(Other)";
                    SEARCHFORM frm = new SEARCHFORM(this);
                    delPassPGB pas1 = new delPassPGB(frm.TXTPSDATA);
                    pas1(helptext, session, organization);
                    frm.Owner = this;
                    frm.Show();
                }
                else
                {
                    helptext = "THS To Trip Profile Vehicle(Other)";
                    SEARCHFORM frm = new SEARCHFORM(this);
                    delPassPGB pas1 = new delPassPGB(frm.TXTPSDATA);
                    pas1(helptext, session, organization);
                    frm.Owner = this;
                    frm.Show();
                }
            }
            // Clears the four code boxes but, unlike pbCLEARVP, leaves the hidden name labels
            // holding their last names.
            if (e.KeyCode == Keys.F5)
            {
                txtFVP.Text = "";
                txtTVP.Text = "";
                txtFVNO.Text = "";
                txtTVNO.Text = "";
            }
        }
        /// <summary>
        /// Mouse equivalent of F1, with the same entity-type condition.
        /// </summary>
        private void pbTHSFROMVP_Click(object sender, EventArgs e)
        {
            if (cmbETYPE.Text.Trim().Equals("VEHICLE PROVIDER") || cmbETYPE.Text.Trim().Equals("PARTY") || cmbETYPE.Text.Trim().Equals("FROM PARTY") || cmbETYPE.Text.Trim().Equals("TO PARTY"))
            {
                helptext = "THS From Trip Profile Vehicle Provider(Other)";
                SEARCHFORM frm = new SEARCHFORM(this);
                delPassPGB pas1 = new delPassPGB(frm.TXTPSDATA);
                pas1(helptext, session, organization);
                frm.Owner = this;
                frm.Show();
            }
        }
        /// <summary>
        /// Mouse equivalent of F2.
        /// </summary>
        private void pbTHSTOVP_Click(object sender, EventArgs e)
        {
            if (cmbETYPE.Text.Trim().Equals("VEHICLE PROVIDER") || cmbETYPE.Text.Trim().Equals("PARTY") || cmbETYPE.Text.Trim().Equals("FROM PARTY") || cmbETYPE.Text.Trim().Equals("TO PARTY"))
            {
                helptext = "THS To Trip Profile Vehicle Provider(Other)";
                SEARCHFORM frm = new SEARCHFORM(this);
                delPassPGB pas1 = new delPassPGB(frm.TXTPSDATA);
                pas1(helptext, session, organization);
                frm.Owner = this;
                frm.Show();
            }
        }
        /// <summary>
        /// Mouse equivalent of F3: the location or vehicle list is chosen by whether the trip type
        /// is TRIP LOC.
        /// </summary>
        private void pbTHSFROMVNO_Click(object sender, EventArgs e)
        {
            if (cmbTRIPTYPE.Text.Trim().Equals("TRIP LOC"))
            {
                helptext = "THS From Trip Profile Location(Other)";
                SEARCHFORM frm = new SEARCHFORM(this);
                delPassPGB pas1 = new delPassPGB(frm.TXTPSDATA);
                pas1(helptext, session, organization);
                frm.Owner = this;
                frm.Show();
            }
            else
            {
                helptext = "THS From Trip Profile Vehicle(Other)";
                SEARCHFORM frm = new SEARCHFORM(this);
                delPassPGB pas1 = new delPassPGB(frm.TXTPSDATA);
                pas1(helptext, session, organization);
                frm.Owner = this;
                frm.Show();
            }
        }
        /// <summary>
        /// Mouse equivalent of F4.
        /// </summary>
        private void pbTHSTOVNO_Click(object sender, EventArgs e)
        {
            if (cmbTRIPTYPE.Text.Trim().Equals("TRIP LOC"))
            {
                helptext = "THS To Trip Profile Location(Other)";
                SEARCHFORM frm = new SEARCHFORM(this);
                delPassPGB pas1 = new delPassPGB(frm.TXTPSDATA);
                pas1(helptext, session, organization);
                frm.Owner = this;
                frm.Show();
            }
            else
            {
                helptext = "THS To Trip Profile Vehicle(Other)";
                SEARCHFORM frm = new SEARCHFORM(this);
                delPassPGB pas1 = new delPassPGB(frm.TXTPSDATA);
                pas1(helptext, session, organization);
                frm.Owner = this;
                frm.Show();
            }
        }
        /// <summary>
        /// Maps the history type to its entity types. ITH and VM share one list, RECEIPT and
        /// PAYMENT each offer only PARTY, and ALL or any other text falls through to VEHICLE/PARTY.
        /// </summary>
        private void cmbTHTYPE_TextChanged(object sender, EventArgs e)
        {
            if (cmbTHTYPE.Text.Trim().Equals("OTH"))
            {
                ADDOTHETYPE();
            }
            else if (cmbTHTYPE.Text.Trim().Equals("ITH") || cmbTHTYPE.Text.Trim().Equals("VM"))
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
        /// Picks the trip-type list from the pair of history type and entity type, and relabels the
        /// provider rows. For example, ALL with VEHICLE gives the five-item list, and VM with
        /// either vehicle choice gives only VM. Pairs matching no branch leave both the labels and
        /// cmbTRIPTYPE unchanged.
        /// </summary>
        private void cmbETYPE_TextChanged(object sender, EventArgs e)
        {
            if (cmbETYPE.Text.Trim().Equals("VEHICLE"))
            {
                // ITH shares the OTH vehicle lists; VM is handled further down.
                if (cmbTHTYPE.Text.Trim().Equals("OTH") || cmbTHTYPE.Text.Trim().Equals("ITH"))
                {
                    label7.Text = "FROM VEH. PROVIDER(F1)";
                    label6.Text = "TO VEH. PROVIDER(F2)";
                    ADDFIRSTCMBTYPE();
                }
            }
            if (cmbETYPE.Text.Trim().Equals("VEHICLE PROVIDER"))
            {
                if (cmbTHTYPE.Text.Trim().Equals("OTH") || cmbTHTYPE.Text.Trim().Equals("ITH"))
                {
                    label7.Text = "FROM VEH. PROVIDER(F1)";
                    label6.Text = "TO VEH. PROVIDER(F2)";
                    ADDFIRSTCMBTYPE();
                }
            }
            if(cmbETYPE.Text.Trim().Equals("FROM PARTY"))
            {
                // Party entity types exist only under OTH, so the guard matches any value
                // cmbTHTYPE_TextChanged can produce.
                if (cmbTHTYPE.Text.Trim().Equals("OTH"))
                {
                    label7.Text = "FROM PARTY(F1)";
                    label6.Text = "TO PARTY(F2)";
                    ADDFROMPARTYCMBTYPE();
                }
            }
            if (cmbETYPE.Text.Trim().Equals("TO PARTY"))
            {
                if (cmbTHTYPE.Text.Trim().Equals("OTH"))
                {
                    label7.Text = "FROM PARTY(F1)";
                    label6.Text = "TO PARTY(F2)";
                    ADDTOPARTYCMBTYPE();
                }
            }
            // Runs after the checks above, which do not match ALL, so only one branch ever sets
            // the trip list.
            if (cmbTHTYPE.Text.Trim().Equals("ALL"))
            {
                if (cmbETYPE.Text.Trim().Equals("VEHICLE"))
                {
                    label7.Text = "FROM VEH. PROVIDER(F1)";
                    label6.Text = "TO VEH. PROVIDER(F2)";
                    ADDTHIRDCMBTYPE();
                }
            }
            if(cmbTHTYPE.Text.Trim().Equals("ALL"))
            {
                if (cmbETYPE.Text.Trim().Equals("PARTY"))
                {
                    label7.Text = "FROM PARTY(F1)";
                    label6.Text = "TO PARTY(F2)";
                    ADDFOURTHCMBTYPE();
                }
            }
            if (cmbTHTYPE.Text.Trim().Equals("VM"))
            {
                if (cmbETYPE.Text.Trim().Equals("VEHICLE"))
                {
                    label7.Text = "FROM VEH. PROVIDER(F1)";
                    label6.Text = "TO VEH. PROVIDER(F2)";
                    ADDVMCMBTYPE();
                }
            }
            if (cmbTHTYPE.Text.Trim().Equals("VM") && cmbETYPE.Text.Trim().Equals("VEHICLE PROVIDER"))
            {
                label7.Text = "FROM VEH. PROVIDER(F1)";
                label6.Text = "TO VEH. PROVIDER(F2)";
                ADDVMCMBTYPE();
            }
            if (cmbTHTYPE.Text.Trim().Equals("RECEIPT"))
            {
                if (cmbETYPE.Text.Trim().Equals("PARTY"))
                {
                    label7.Text = "FROM PARTY(F1)";
                    label6.Text = "TO PARTY(F2)";
                    ADDRECEIPTCMBTYPE();
                }
            }
            if (cmbTHTYPE.Text.Trim().Equals("PAYMENT"))
            {
                if (cmbETYPE.Text.Trim().Equals("PARTY"))
                {
                    label7.Text = "FROM PARTY(F1)";
                    label6.Text = "TO PARTY(F2)";
                    ADDPAYMENTCMBTYPE();
                }
            }
        }

        /// <summary>
        /// Both branches empty the vehicle/location boxes, so codes picked under one kind of list
        /// are not carried into the other or into a new trip type.
        /// </summary>
        private void cmbTRIPTYPE_TextChanged(object sender, EventArgs e)
        {
            if (cmbTRIPTYPE.Text.Trim().Equals("TRIP LOC"))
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
        /// Clears codes and the hidden names together so the report receives no name left over from
        /// an earlier pick.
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
        /// Dropping every typed character limits the combo to list selection, so its text always
        /// matches an item. The other KeyPress handlers below do the same for their combos.
        /// </summary>
        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Blocks Delete so the selected text cannot be erased; the matching KeyDown handlers below
        /// do the same.
        /// </summary>
        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbTHTYPE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbTHTYPE_KeyPress(object sender, KeyPressEventArgs e)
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

        private void cmbETYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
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
    }
}
