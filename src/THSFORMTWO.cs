/*
 * Collects filter settings for a transaction history summary report and hands them to
 * REPORT.TRANSACTIONHISTORYSUMMARYFORMTWO. On load, it reads session details from the owning LOGIN
 * form, fills the firm list and the location auto-complete lists from the database, and sets the
 * default type lists. Choices cascade: a change to cmbTHTYPE refills cmbETYPE, whose TextChanged
 * refills the hidden cmbTRIPTYPE and relabels the party/provider rows, and cmbTRIPTYPE's
 * TextChanged then relabels the vehicle/location rows and clears them. The range text boxes are
 * disabled for typing and are filled through the public Pass methods, after F1–F4 or the help
 * icons open a SEARCHFORM that holds a reference to this form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class THSFORMTWO : Form
    {
        /// <summary>
        /// One connection shared by every query in this form; each method closes it in its finally
        /// block, so no method leaves it open for the next one.
        /// </summary>
        SqlConnection con;
        SqlDataAdapter da;
        /// <summary>
        /// ds holds the default-firm lookup, dsCMPINFO backs the firm combo box, and dsFVPNAME and
        /// dsTVPNAME hold the party-name lookups for the From and To providers.
        /// </summary>
        DataSet ds, dsCMPINFO, dsFVPNAME, dsTVPNAME;
        DataTable dt;
        DataLAccess dlac = new DataLAccess();
        string session, fromdate, todate, date, userlevel, organization, buid, mname;
        /// <summary>
        /// Key telling SEARCHFORM which kind of lookup to show; it is reassigned right before every
        /// search window is opened.
        /// </summary>
        String helptext = "";
        public THSFORMTWO()
        {
            // The connection string must exist before con is built, and both come before
            // InitializeComponent so the form's controls never run against a null connection.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Sets the From provider id, resolves its PartyName into the hidden lblFVP, and fills an
        /// empty To side with the same id and name. For example, picking id P1 while the To box is
        /// empty gives the range P1..P1.
        /// </summary>
        public void PassFromVP(string p)
        {
            try
            {
                txtFVP.Text = p;
                String q1 = "select PartyName from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(q1, con);
                // The id is sent as a parameter taken from the box just set, so the lookup uses
                // the trimmed id.
                da.SelectCommand.Parameters.AddWithValue("@PartyId", txtFVP.Text.Trim());
                dsFVPNAME = new DataSet();
                da.Fill(dsFVPNAME, "PCSNP_PARTYMASTER");
                // When no party matches, lblFVP keeps whatever name it held before, and that older
                // name is what gets copied to lblTVP below.
                if (dsFVPNAME.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    lblFVP.Text = dsFVPNAME.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }

                // The To side is only filled while it is empty (or whitespace), so an already
                // chosen To provider is never overwritten.
                if (string.IsNullOrEmpty(txtTVP.Text.Trim()))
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
                // SqlDataAdapter.Fill opens a closed connection itself and closes it again. This
                // Close keeps con closed even when Fill throws after opening it.
                con.Close();
            }
        }


        /// <summary>
        /// Sets only the To provider id and its name in lblTVP. Unlike PassFromVP it never touches
        /// the From side.
        /// </summary>
        public void PassToVP(string p)
        {
            try
            {
                txtTVP.Text = p;
                String q1 = "select PartyName from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(q1, con);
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
        /// Vehicle numbers (or locations under TRIP LOC) need no name lookup; the value goes
        /// straight into the box.
        /// </summary>
        public void PassFromVNo(string p)
        {
            txtFVNO.Text = p;
            // As with providers, a single From pick also becomes the To value when To is still
            // blank.
            if (string.IsNullOrEmpty(txtTVNO.Text.Trim()))
            {
                txtTVNO.Text = p;
            }
        }


        /// <summary>
        /// Overwrites the To vehicle box unconditionally.
        /// </summary>
        public void PassToVNo(string p)
        {
            txtTVNO.Text = p;
        }

        /// <summary>
        /// Builds the initial state. It captures session values from the owner, sets the type
        /// lists, loads firms, preselects the default firm and loads locations. Any failure is
        /// shown in a message box and leaves the form open, partly filled.
        /// </summary>
        private void TRIPHISTORYSUMMARY_Load(object sender, EventArgs e)
        {
            try
            {
                // The form must be shown with a LOGIN as its Owner. Any other owner throws
                // InvalidCastException, and a null owner fails on the next line with a
                // NullReferenceException. The general catch reports both.
                LOGIN log = (LOGIN)Owner;
                date = log.label9.Text;
                userlevel = log.lbluserlevel.Text;
                // The organization is the part of the owner's caption after "->". For "APP->ABC",
                // IndexOf gives 3, plus 2 is 5, and the result is "ABC". Without "->", IndexOf is
                // -1, so the text from index 1 is used.
                organization = log.Text.Substring(log.Text.IndexOf("->") + 2);
                session = log.label13.Text;
                buid = log.lbluid.Text;
                mname = Environment.MachineName;
                // The defaults set here fire cmbETYPE_TextChanged.
                ADDOTHETYPE();/*FOR VEHICLE TRANSACTION*/
                // Resets the hidden trip-type list to the single value TRIP.
                ADDFIRSTCMBTYPE();
                BINDCOMPANY();
                // The firm text is set after BINDCOMPANY has cleared the selection, so the first
                // organization row with User_Level 'T' shows as the default. If there is no such
                // row, the combo stays blank.
                String q1 = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(q1, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
                // Locations are bound last, so the auto-complete lists are ready before focus
                // moves to the firm box.
                BINDLOCATION();
                this.cmbFIRM.Focus();
            }

            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message);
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
        /// Binds cmbFIRM to every Organization_Name in PCSNP_FIRM. With zero rows, the combo keeps
        /// no data source and no items.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                String q1 = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(q1, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    // DisplayMember is set after DataSource, and it overrides the designer's
                    // City_Name, which this table does not supply.
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    // Setting the index to -1 clears the automatic selection of the first row, so
                    // only the Load method's default or a user pick fills the box.
                    cmbFIRM.SelectedIndex = -1;
                }
            }

            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message);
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
        /// Loads the distinct, sorted location names into suggestion lists for the From and To
        /// location boxes. It is rerun whenever locations are cleared, so new locations in the
        /// table appear without reopening the form.
        /// </summary>
        private void BINDLOCATION()
        {
            try
            {
                // Each row's first column becomes one suggestion; an empty table leaves the list
                // empty and the boxes simply offer no suggestions.
                AutoCompleteStringCollection courses = new AutoCompleteStringCollection();
                string qsel;
                qsel = "select distinct Location from PCSNP_LOCATION order by Location";
                da = new SqlDataAdapter(qsel, con);
                dt = new DataTable();
                da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    courses.Add(dt.Rows[i][0].ToString());
                }
                txtFROMLOCATION.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtFROMLOCATION.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtFROMLOCATION.AutoCompleteCustomSource = courses;

                // The To box gets its own collection, filled by a second run of the same query, so
                // the two boxes do not share one collection object.
                AutoCompleteStringCollection courses1 = new AutoCompleteStringCollection();
                string qsel1;
                qsel1 = "select distinct Location from PCSNP_LOCATION order by Location";
                da = new SqlDataAdapter(qsel1, con);
                dt = new DataTable();
                da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    courses1.Add(dt.Rows[i][0].ToString());
                }
                txtTOLOCATION.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtTOLOCATION.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtTOLOCATION.AutoCompleteCustomSource = courses1;
            }

            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message.ToString());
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
        /// Entity types for BILTY. Setting Text last is what raises cmbETYPE_TextChanged when the
        /// value actually changes, and that picks the trip type and labels.
        /// </summary>
        private void ADDOTHETYPE()
        {
            cmbETYPE.Items.Clear();
            cmbETYPE.Items.Add("VEHICLE");
            cmbETYPE.Items.Add("VEHICLE PROVIDER");
            cmbETYPE.Text = "VEHICLE";
        }

        /// <summary>
        /// Entity types for BILTY+ISSUE and VM. The list is the same as the BILTY one; the trip
        /// type differs only because cmbETYPE_TextChanged also checks cmbTHTYPE.
        /// </summary>
        private void ADDITHETYPE()
        {
            cmbETYPE.Items.Clear();
            cmbETYPE.Items.Add("VEHICLE");
            cmbETYPE.Items.Add("VEHICLE PROVIDER");
            cmbETYPE.Text = "VEHICLE";
        }

        /// <summary>
        /// RECEIPT allows only PARTY, which, paired with RECEIPT in cmbETYPE_TextChanged, selects
        /// the RECEIPT trip type.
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
        /// Used for CHALLAN, SUPPLY CREDIT and the trip history choices. With ALL, F1/F2 and the
        /// provider help icons still open the party search.
        /// </summary>
        private void ADDALLETYPE()
        {
            cmbETYPE.Items.Clear();
            cmbETYPE.Items.Add("ALL");
            cmbETYPE.Text = "ALL";
        }

        /// <summary>
        /// Each trip-type helper clears and refills the hidden cmbTRIPTYPE. The final Text
        /// assignment triggers cmbTRIPTYPE_TextChanged, which clears the vehicle boxes.
        /// </summary>
        private void ADDFIRSTCMBTYPE()
        {
            cmbTRIPTYPE.Items.Clear();
            cmbTRIPTYPE.Items.Add("TRIP");
            cmbTRIPTYPE.Text = "TRIP";
        }

        /// <summary>
        /// Five trip variants with vehicle entities; chosen when cmbTHTYPE reads ALL and cmbETYPE
        /// reads VEHICLE.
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
        /// Only this list and the next offer TRIP LOC, the value that switches the F3/F4 rows to
        /// location search.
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
        private void ADDTOPARTYCMBTYPE()
        {
            cmbTRIPTYPE.Items.Clear();
            cmbTRIPTYPE.Items.Add("TRIP");
            cmbTRIPTYPE.Items.Add("TRIP IN");
            cmbTRIPTYPE.Items.Add("TRIP LOC");
            cmbTRIPTYPE.Text = "TRIP";
        }

        /// <summary>
        /// Used for VM with either VEHICLE or VEHICLE PROVIDER.
        /// </summary>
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

        private void ADDTRIPHISTORYCMBTYPE()
        {
            cmbTRIPTYPE.Items.Clear();
            cmbTRIPTYPE.Items.Add("TRIP HISTORY");
            cmbTRIPTYPE.Text = "TRIP HISTORY";
        }

        /// <summary>
        /// INWARD BILTY uses the PARTY entity. Paired with INWARD BILTY, this leads to the "Inward
        /// Bilty" trip type below.
        /// </summary>
        private void ADDINWARDBILTYETYPE()
        {
            cmbETYPE.Items.Clear();
            cmbETYPE.Items.Add("PARTY");
            cmbETYPE.Text = "PARTY";
        }

        /// <summary>
        /// Mixed case here differs from the other upper-case trip values. Any code comparing this
        /// text must use the exact same casing.
        /// </summary>
        private void ADDINWARDBILTYCMBTYPE()
        {
            cmbTRIPTYPE.Items.Clear();
            cmbTRIPTYPE.Items.Add("Inward Bilty");
            cmbTRIPTYPE.Text = "Inward Bilty";
        }

        /// <summary>
        /// Snapshots the dates and hands this form's controls, plus session and organization
        /// strings, to a new report window. Each click opens another non-modal report.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // DateTimePicker.Text follows the designer's custom format "dd MMMM yyyy": a two-digit
            // day, the full month name and a four-digit year, not a DateTime value.
            fromdate = dateFROM.Text;
            todate = dateTO.Text;
            REPORT.TRANSACTIONHISTORYSUMMARYFORMTWO thsvm = new REPORT.TRANSACTIONHISTORYSUMMARYFORMTWO();
            delPASSTHD pasthd = new delPASSTHD(thsvm.THSDATA);
            // The controls themselves are passed rather than their text, so the report gets the
            // hidden labels and combos too. "TWO" is the first argument, and calling through the
            // delegate is the same as calling thsvm.THSDATA directly.
            pasthd("TWO", cmbTHTYPE, cmbETYPE, cmbTRIPTYPE, txtFVP, txtTVP, lblFVP, lblTVP, txtFVNO, txtTVNO, txtFROMLOCATION, txtTOLOCATION, fromdate, todate, session, cmbFIRM, organization);
            thsvm.Show();
        }

        /// <summary>
        /// Signature that THSDATA on the report form has to match; argument order must stay aligned
        /// with the call in btnOK_Click.
        /// </summary>
        public delegate void delPASSTHD(string passstr, ComboBox thtype, ComboBox reportetype, ComboBox triptype, TextBox frmvp, TextBox tovp, Label frmlvp, Label tolvp, TextBox frmvno, TextBox tovno, TextBox fromloc, TextBox toloc,
            string frmdt, string todt, string ssn, ComboBox sbfm, string fm);

        /// <summary>
        /// The close button, the toolbar close and Escape all ask the same OK/Cancel question
        /// before closing.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// KeyPreview is on in the designer, so these keys reach the form before the focused
        /// control, whichever field has focus.
        /// </summary>
        private void TRIPHISTORYSUMMARY_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Suppressing the key stops the focused control from also handling Enter.
                // SelectNextControl then moves forward through tab stops, including nested ones,
                // and wraps after the last.
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, true, true, true, true);
            }

            // On Cancel the method returns; no other key branch could match Escape in any case.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dr1 = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (dr1 == DialogResult.OK)
                {
                    this.Close();
                }
                if (dr1 == DialogResult.Cancel)
                {
                    return;
                }
            }

            // F1 opens the From provider search only for party-like or ALL entity types; with
            // VEHICLE it does nothing.
            if (e.KeyCode == Keys.F1)
            {
                if (cmbETYPE.Text.Trim().Equals("VEHICLE PROVIDER") || cmbETYPE.Text.Trim().Equals("FROM PARTY") || cmbETYPE.Text.Trim().Equals("TO PARTY") || cmbETYPE.Text.Trim().Equals("PARTY") || cmbETYPE.Text.Trim().Equals("ALL"))
                {
                    helptext = "THS From(Two) Trip Profile Vehicle Provider";
                    SEARCHFORM gsttpp = new SEARCHFORM(this);
                    delPassPGB dpgb = new delPassPGB(gsttpp.TXTPSDATA);
                    dpgb(helptext, session, organization);
                    gsttpp.Owner = this;
                    gsttpp.Show();
                }
            }

            if (e.KeyCode == Keys.F2)
            {
                if (cmbETYPE.Text.Trim().Equals("VEHICLE PROVIDER") || cmbETYPE.Text.Trim().Equals("FROM PARTY") || cmbETYPE.Text.Trim().Equals("TO PARTY") || cmbETYPE.Text.Trim().Equals("PARTY") || cmbETYPE.Text.Trim().Equals("ALL"))
                {
                    helptext = "THS To(Two) Trip Profile Vehicle Provider";
                    SEARCHFORM gsttpp = new SEARCHFORM(this);
                    delPassPGB dpgb = new delPassPGB(gsttpp.TXTPSDATA);
                    dpgb(helptext, session, organization);
                    gsttpp.Owner = this;
                    gsttpp.Show();
                }
            }

            // F3 and F4 follow the trip type. TRIP LOC searches locations, and every other value,
            // including the default TRIP, searches vehicles. This matches the relabelling done in
            // cmbTRIPTYPE_TextChanged.
            if (e.KeyCode == Keys.F3)
            {
                if (cmbTRIPTYPE.Text.Trim().Equals("TRIP LOC"))
                {
                    helptext = "THS From(Two) Trip Profile Location";
                    SEARCHFORM gsttpp = new SEARCHFORM(this);
                    delPassPGB dpgb = new delPassPGB(gsttpp.TXTPSDATA);
                    dpgb(helptext, session, organization);
                    gsttpp.Owner = this;
                    gsttpp.Show();
                }
                else
                {
                    helptext = "THS From(Two) Trip Profile Vehicle";
                    SEARCHFORM gsttpp = new SEARCHFORM(this);
                    delPassPGB dpgb = new delPassPGB(gsttpp.TXTPSDATA);
                    dpgb(helptext, session, organization);
                    gsttpp.Owner = this;
                    gsttpp.Show();
                }
            }

            if (e.KeyCode == Keys.F4)
            {
                if (cmbTRIPTYPE.Text.Trim().Equals("TRIP LOC"))
                {
                    helptext = "THS To(Two) Trip Profile Location";
                    SEARCHFORM gsttpp = new SEARCHFORM(this);
                    delPassPGB dpgb = new delPassPGB(gsttpp.TXTPSDATA);
                    dpgb(helptext, session, organization);
                    gsttpp.Owner = this;
                    gsttpp.Show();
                }
                else
                {
                    helptext = "THS To(Two) Trip Profile Vehicle";
                    SEARCHFORM gsttpp = new SEARCHFORM(this);
                    delPassPGB dpgb = new delPassPGB(gsttpp.TXTPSDATA);
                    dpgb(helptext, session, organization);
                    gsttpp.Owner = this;
                    gsttpp.Show();
                }
            }

            // F5 clears all six range boxes but leaves the provider names in lblFVP and lblTVP,
            // which pbCLEARVP does clear.
            if (e.KeyCode == Keys.F5)
            {
                txtFVP.Text = "";
                txtTVP.Text = "";
                txtFVNO.Text = "";
                txtTVNO.Text = "";
                txtFROMLOCATION.Text = "";
                txtTOLOCATION.Text = "";
            }
        }

        /// <summary>
        /// Signature of SEARCHFORM.TXTPSDATA, which receives the help key, session and organization
        /// before the search window is shown.
        /// </summary>
        public delegate void delPassPGB(string strhelp, string ssn, string fm);

        /// <summary>
        /// The mouse version of F1, with the same entity-type check in a different order.
        /// </summary>
        private void pbTHSFROMVP_Click(object sender, EventArgs e)
        {
            if (cmbETYPE.Text.Trim().Equals("VEHICLE PROVIDER") || cmbETYPE.Text.Trim().Equals("PARTY") || cmbETYPE.Text.Trim().Equals("FROM PARTY") || cmbETYPE.Text.Trim().Equals("TO PARTY") || cmbETYPE.Text.Trim().Equals("ALL"))
            {
                helptext = "THS From(Two) Trip Profile Vehicle Provider";
                SEARCHFORM gsttpp = new SEARCHFORM(this);
                delPassPGB dpgb = new delPassPGB(gsttpp.TXTPSDATA);
                dpgb(helptext, session, organization);
                gsttpp.Owner = this;
                gsttpp.Show();
            }
        }

        private void pbTHSTOVP_Click(object sender, EventArgs e)
        {
            if (cmbETYPE.Text.Trim().Equals("VEHICLE PROVIDER") || cmbETYPE.Text.Trim().Equals("PARTY") || cmbETYPE.Text.Trim().Equals("FROM PARTY") || cmbETYPE.Text.Trim().Equals("TO PARTY") || cmbETYPE.Text.Trim().Equals("ALL"))
            {
                helptext = "THS To(Two) Trip Profile Vehicle Provider";
                SEARCHFORM gsttpp = new SEARCHFORM(this);
                delPassPGB dpgb = new delPassPGB(gsttpp.TXTPSDATA);
                dpgb(helptext, session, organization);
                gsttpp.Owner = this;
                gsttpp.Show();
            }
        }

        /// <summary>
        /// The mouse version of F3: a location search under TRIP LOC, otherwise a vehicle search.
        /// </summary>
        private void pbTHSFROMVNO_Click(object sender, EventArgs e)
        {
            if (cmbTRIPTYPE.Text.Trim().Equals("TRIP LOC"))
            {
                helptext = "THS From(Two) Trip Profile Location";
                SEARCHFORM gsttpp = new SEARCHFORM(this);
                delPassPGB dpgb = new delPassPGB(gsttpp.TXTPSDATA);
                dpgb(helptext, session, organization);
                gsttpp.Owner = this;
                gsttpp.Show();
            }
            else
            {
                helptext = "THS From(Two) Trip Profile Vehicle";
                SEARCHFORM gsttpp = new SEARCHFORM(this);
                delPassPGB dpgb = new delPassPGB(gsttpp.TXTPSDATA);
                dpgb(helptext, session, organization);
                gsttpp.Owner = this;
                gsttpp.Show();
            }
        }

        private void pbTHSTOVNO_Click(object sender, EventArgs e)
        {
            if (cmbTRIPTYPE.Text.Trim().Equals("TRIP LOC"))
            {
                helptext = "THS To(Two) Trip Profile Location";
                SEARCHFORM gsttpp = new SEARCHFORM(this);
                delPassPGB dpgb = new delPassPGB(gsttpp.TXTPSDATA);
                dpgb(helptext, session, organization);
                gsttpp.Owner = this;
                gsttpp.Show();
            }
            else
            {
                helptext = "THS To(Two) Trip Profile Vehicle";
                SEARCHFORM gsttpp = new SEARCHFORM(this);
                delPassPGB dpgb = new delPassPGB(gsttpp.TXTPSDATA);
                dpgb(helptext, session, organization);
                gsttpp.Owner = this;
                gsttpp.Show();
            }
        }

        /// <summary>
        /// First step of the cascade. Each branch sets the location boxes' state and refills
        /// cmbETYPE, whose TextChanged picks the trip type and labels. For example, RECEIPT gives
        /// the entity PARTY, then the trip type RECEIPT, then cleared vehicle boxes.
        /// </summary>
        private void cmbTHTYPE_TextChanged(object sender, EventArgs e)
        {
            // Every named branch empties both location boxes before disabling them, so no location
            // from an earlier choice reaches the report.
            if (cmbTHTYPE.Text.Trim().Equals("BILTY"))
            {
                txtFROMLOCATION.Text = "";
                txtTOLOCATION.Text = "";
                txtFROMLOCATION.Enabled = false;
                txtTOLOCATION.Enabled = false;
                ADDOTHETYPE();/*FOR VEHICLE TRANSACTION*/
            }
            else if (cmbTHTYPE.Text.Trim().Equals("BILTY+ISSUE") || cmbTHTYPE.Text.Trim().Equals("VM"))
            {
                txtFROMLOCATION.Text = "";
                txtTOLOCATION.Text = "";
                txtFROMLOCATION.Enabled = false;
                txtTOLOCATION.Enabled = false;
                ADDITHETYPE();
            }
            else if (cmbTHTYPE.Text.Trim().Equals("RECEIPT"))
            {
                txtFROMLOCATION.Text = "";
                txtTOLOCATION.Text = "";
                txtFROMLOCATION.Enabled = false;
                txtTOLOCATION.Enabled = false;
                ADDRECEIPTETYPE(); /*FOR PARTY TRANSACTION*/
            }
            else if (cmbTHTYPE.Text.Trim().Equals("PAYMENT"))
            {
                txtFROMLOCATION.Text = "";
                txtTOLOCATION.Text = "";
                txtFROMLOCATION.Enabled = false;
                txtTOLOCATION.Enabled = false;
                ADDPAYMENTETYPE(); /*FOR PARTY TRANSACTION*/
            }

            else if (cmbTHTYPE.Text.Trim().Equals("CHALLAN"))
            {
                label7.Text = "FROM PARTY(F1)";
                label6.Text = "TO PARTY(F2)";
                txtFROMLOCATION.Text = "";
                txtTOLOCATION.Text = "";
                txtFROMLOCATION.Enabled = false;
                txtTOLOCATION.Enabled = false;
                ADDALLETYPE(); /*FOR ALL(PARTY OR VEHICLE) TRANSACTION*/
            }

            else if (cmbTHTYPE.Text.Trim().Equals("SUPPLY CREDIT"))
            {
                label7.Text = "FROM PARTY(F1)";
                label6.Text = "TO PARTY(F2)";
                txtFROMLOCATION.Text = "";
                txtTOLOCATION.Text = "";
                txtFROMLOCATION.Enabled = false;
                txtTOLOCATION.Enabled = false;
                ADDALLETYPE(); /*FOR ALL(PARTY OR VEHICLE) TRANSACTION*/
            }

            else if (cmbTHTYPE.Text.Trim().Equals("INWARD BILTY"))
            {
                txtFROMLOCATION.Text = "";
                txtTOLOCATION.Text = "";
                txtFROMLOCATION.Enabled = true;
                txtTOLOCATION.Enabled = false;
                ADDINWARDBILTYETYPE(); /*FOR PARTY TRANSACTION*/
            }
            else
            {
                label7.Text = "FROM PARTY(F1)";
                label6.Text = "TO PARTY(F2)";
                txtFROMLOCATION.Enabled = true;
                txtTOLOCATION.Enabled = true;
                ADDALLETYPE(); /*FOR ALL(PARTY OR VEHICLE) TRANSACTION*/
            }
        }

        /// <summary>
        /// Second step of the cascade. The branches are independent ifs rather than else-ifs, so
        /// every pair of entity type and transaction type that matches applies its labels and trip
        /// list in order.
        /// </summary>
        private void cmbETYPE_TextChanged(object sender, EventArgs e)
        {
            if (cmbETYPE.Text.Trim().Equals("VEHICLE"))
            {
                // "ALL" is not among the designer's transaction types. Its branches below match
                // only if code sets such a value.
                if (cmbTHTYPE.Text.Trim().Equals("BILTY") || cmbTHTYPE.Text.Trim().Equals("BILTY+ISSUE"))
                {
                    label7.Text = "FROM VEH. PROVIDER(F1)";
                    label6.Text = "TO VEH. PROVIDER(F2)";
                    ADDFIRSTCMBTYPE();/*TRIP OTHERS/INWARD TRIP*/
                }
            }

            if (cmbETYPE.Text.Trim().Equals("VEHICLE PROVIDER"))
            {
                if (cmbTHTYPE.Text.Trim().Equals("BILTY") || cmbTHTYPE.Text.Trim().Equals("BILTY+ISSUE"))
                {
                    label7.Text = "FROM VEH. PROVIDER(F1)";
                    label6.Text = "TO VEH. PROVIDER(F2)";
                    ADDFIRSTCMBTYPE();/*TRIP OTHERS/INWARD TRIP*/
                }
            }

            // The FROM PARTY and TO PARTY branches apply only when cmbTHTYPE reads exactly "OTH".
            if (cmbETYPE.Text.Trim().Equals("FROM PARTY"))
            {
                if (cmbTHTYPE.Text.Trim().Equals("OTH"))
                {
                    label7.Text = "FROM PARTY(F1)";
                    label6.Text = "TO PARTY(F2)";
                    ADDFROMPARTYCMBTYPE();/*FROM PARTY*/
                }
            }

            if (cmbETYPE.Text.Trim().Equals("TO PARTY"))
            {
                if (cmbTHTYPE.Text.Trim().Equals("OTH"))
                {
                    label7.Text = "FROM PARTY(F1)";
                    label6.Text = "TO PARTY(F2)";
                    ADDTOPARTYCMBTYPE();/*TO PARTY*/
                }
            }

            // Both ALL branches key off the transaction-type text, not the entity type.
            if (cmbTHTYPE.Text.Trim().Equals("ALL") && cmbETYPE.Text.Trim().Equals("VEHICLE"))
            {
                label7.Text = "FROM VEH. PROVIDER(F1)";
                label6.Text = "TO VEH. PROVIDER(F2)";
                ADDTHIRDCMBTYPE();
            }

            if (cmbTHTYPE.Text.Trim().Equals("ALL") && cmbETYPE.Text.Trim().Equals("PARTY"))
            {
                label7.Text = "FROM PARTY(F1)";
                label6.Text = "TO PARTY(F2)";
                ADDFOURTHCMBTYPE();
            }

            // VM with either vehicle entity gives the single trip type VM and provider labels.
            if (cmbETYPE.Text.Trim().Equals("VEHICLE") && cmbTHTYPE.Text.Trim().Equals("VM"))
            {
                label7.Text = "FROM VEH. PROVIDER(F1)";
                label6.Text = "TO VEH. PROVIDER(F2)";
                ADDVMCMBTYPE();
            }
            if (cmbETYPE.Text.Trim().Equals("VEHICLE PROVIDER") && cmbTHTYPE.Text.Trim().Equals("VM"))
            {
                label7.Text = "FROM VEH. PROVIDER(F1)";
                label6.Text = "TO VEH. PROVIDER(F2)";
                ADDVMCMBTYPE();
            }

            // RECEIPT and PAYMENT each map to a trip type of the same name, with party labels.
            if (cmbETYPE.Text.Trim().Equals("PARTY") && cmbTHTYPE.Text.Trim().Equals("RECEIPT"))
            {
                label7.Text = "FROM PARTY(F1)";
                label6.Text = "TO PARTY(F2)";
                ADDRECEIPTCMBTYPE();/*RECEIPT*/
            }

            if (cmbETYPE.Text.Trim().Equals("PARTY") && cmbTHTYPE.Text.Trim().Equals("PAYMENT"))
            {
                label7.Text = "FROM PARTY(F1)";
                label6.Text = "TO PARTY(F2)";
                ADDPAYMENTCMBTYPE();/*PAYMENT*/
            }

            if (cmbETYPE.Text.Trim().Equals("PARTY") && cmbTHTYPE.Text.Trim().Equals("TRIP HISTORY(OUTWARD)") && cmbTHTYPE.Text.Trim().Equals("TRIP HISTORY(INWARD)"))
            {
                label7.Text = "FROM PARTY(F1)";
                label6.Text = "TO PARTY(F2)";
                ADDRECEIPTCMBTYPE();
            }

            // The parentheses make ALL pair with either trip history direction.
            if (cmbETYPE.Text.Trim().Equals("ALL") && (cmbTHTYPE.Text.Trim().Equals("TRIP HISTORY(OUTWARD)") || cmbTHTYPE.Text.Trim().Equals("TRIP HISTORY(INWARD)")))
            {
                label7.Text = "FROM PARTY(F1)";
                label6.Text = "TO PARTY(F2)";
                ADDTRIPHISTORYCMBTYPE();/*TRIP HISTORY*/
            }

            // INWARD BILTY with PARTY gives the "Inward Bilty" trip type.
            if (cmbETYPE.Text.Trim().Equals("PARTY") && cmbTHTYPE.Text.Trim().Equals("INWARD BILTY"))
            {
                label7.Text = "FROM PARTY(F1)";
                label6.Text = "TO PARTY(F2)";
                ADDINWARDBILTYCMBTYPE();/*INWARD BILTY*/
            }
        }


        /// <summary>
        /// Last step of the cascade. It relabels the F3/F4 rows and always empties the vehicle
        /// boxes, so a vehicle number picked under one mode cannot pass as a location, or the
        /// reverse.
        /// </summary>
        private void cmbTRIPTYPE_TextChanged(object sender, EventArgs e)
        {
            // The exact, case-sensitive text TRIP LOC switches the rows to locations; any other
            // value restores the vehicle labels.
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
        /// Clears both provider ids and their hidden names together, so the report never gets a
        /// name without its id.
        /// </summary>
        private void pbCLEARVP_Click(object sender, EventArgs e)
        {
            txtFVP.Text = "";
            txtTVP.Text = "";
            lblFVP.Text = "";
            lblTVP.Text = "";
        }

        /// <summary>
        /// Clears only the vehicle range; locations have their own clear icon.
        /// </summary>
        private void pbCLEARVNO_Click(object sender, EventArgs e)
        {
            txtFVNO.Text = "";
            txtTVNO.Text = "";
        }

        /// <summary>
        /// Delete produces no KeyPress character, so it is blocked here separately; together with
        /// the KeyPress handler, the firm can only change through the list.
        /// </summary>
        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Marking every character handled stops free typing, so the combo text always comes from
        /// the list or from code.
        /// </summary>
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

        /// <summary>
        /// Clears both location boxes and reloads the suggestion lists from the table. Focus only
        /// lands on the From box when the current transaction type has enabled it.
        /// </summary>
        private void pbCLEARLOCTAION_Click(object sender, EventArgs e)
        {
            txtFROMLOCATION.Text = "";
            txtTOLOCATION.Text = "";
            BINDLOCATION();
            txtFROMLOCATION.Focus();
        }
    }
}
