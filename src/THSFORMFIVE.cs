/*
 * Collects the filters for a transaction history summary report and opens the report with them.
 * Choosing a transaction type rebuilds the entity-type list. Setting the entity-type text can then
 * rebuild the trip-type list and relabel the provider prompts, so the three combos work as a
 * cascade. F-keys and help icons open a lookup window built with this form. The public Pass
 * methods let another form push a chosen provider id or vehicle value back in. The source and
 * destination ID boxes run a stored-procedure search on each key release and show the matches in a
 * drop-down grid. One shared SqlConnection serves every query and is closed in a finally block
 * after each use.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using TRANSPORTMANAGEMENTSOFTWARE.REPORT;
using System.Data;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class THSFORMFIVE : Form
    {
        /// <summary>
        /// Shared by every adapter and command in this form. It is built once from the connection
        /// string of the DataLAccess helper, not from the helper's own connection object.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// Reassigned by each query method, so it only ever holds the most recent adapter.
        /// </summary>
        SqlDataAdapter da;
        SqlCommand cmd;
        /// <summary>
        /// Holds the last ledger search result. Source and destination searches both replace it, so
        /// neither grid's table is kept here for long.
        /// </summary>
        DataTable dt;
        DataSet ds;
        DataSet dsCMPINFO;
        /// <summary>
        /// Results of the from- and to-provider name lookups, kept in separate sets so one lookup
        /// does not overwrite the other's table.
        /// </summary>
        DataSet dsFVPNAME;
        DataSet dsTVPNAME;
        /// <summary>
        /// Everything except fromdate and todate is copied from the owning login form at load.
        /// fromdate and todate are captured only when OK is pressed.
        /// </summary>
        String session, fromdate, todate, date, userlevel, organization, buid, mname;
        DataLAccess dlac = new DataLAccess();
        ToolTip toolTipTitle = new ToolTip();
        /// <summary>
        /// Label string handed to the lookup window together with session and organization. Each
        /// lookup entry point overwrites it with its own value just before opening the window.
        /// </summary>
        String helptext = "";

        public THSFORMFIVE()
        {
            // The helper builds its connection before the designer controls exist; only its
            // connection string is kept for this form's own SqlConnection.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Stores the from-provider id and puts the matching PartyName into the hidden lblFVP. When
        /// no row matches, lblFVP keeps whatever text it already had.
        /// </summary>
        public void PassFromVP(String p)
        {
            try
            {
                this.txtFVP.Text = p;

                String str = "select PartyName from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", txtFVP.Text.Trim());
                dsFVPNAME = new DataSet();
                da.Fill(dsFVPNAME, "PCSNP_PARTYMASTER");
                if (dsFVPNAME.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    this.lblFVP.Text = dsFVPNAME.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }

                // Mirrors a lone provider choice into the to-provider fields. Example: the to box
                // is empty and p is "P7", so txtTVP becomes "P7" and lblTVP takes lblFVP's name.
                // The report then covers that one provider. A to-provider that was already chosen
                // is left alone.
                if (String.IsNullOrEmpty(txtTVP.Text.Trim()))
                {
                    this.txtTVP.Text = p;
                    lblTVP.Text = lblFVP.Text;
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message);
            }
            finally
            {
                // Fill opens the closed connection on its own; this line leaves it closed
                // whichever way the method exits.
                con.Close();
            }
        }

        /// <summary>
        /// Same lookup as PassFromVP but for the to-provider. It never touches the from fields.
        /// </summary>
        public void PassToVP(String p)
        {
            try
            {
                this.txtTVP.Text = p;

                String str = "select PartyName from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", txtTVP.Text.Trim());
                dsTVPNAME = new DataSet();
                da.Fill(dsTVPNAME, "PCSNP_PARTYMASTER");
                if (dsTVPNAME.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    this.lblTVP.Text = dsTVPNAME.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Fills the vehicle-number box, which holds a location instead when the trip type is TRIP
        /// LOC.
        /// </summary>
        public void PassFromVNo(String p)
        {
            txtFVNO.Text = p;
        }

        /// <summary>
        /// Changes no control; the report gets txtFVNO in both vehicle-number arguments of
        /// btnOK_Click.
        /// </summary>
        public void PassToVNo(String p)
        {
        }

        private void TRIPHISTORYSUMMARY_Load(object sender, EventArgs e)
        {
            try
            {
                // The owner must be the login form. Any other owner throws, and the generic catch
                // then shows the message and skips the rest of the loading.
                LOGIN lg = (LOGIN)this.Owner;
                date = lg.label9.Text;
                userlevel = lg.lbluserlevel.Text;
                // Keeps the text after the first "->" in the owner's title, so "APP->ORG" gives
                // "ORG". With no "->", IndexOf returns -1 and the substring starts at index 1, so
                // "ABC" gives "BC".
                organization = ((lg.Text).Substring((lg.Text).IndexOf("->") + 2));
                session = lg.label13.Text;
                buid = lg.lbluid.Text;
                mname = Environment.MachineName;

                // Replaces the designer's VEHICLE/BILL TO/ALL items with the list that matches the
                // default transaction type, BILTY.
                ADDOTHETYPE();

                // The default BILTY/VEHICLE pair allows only the TRIP trip type.
                ADDFIRSTCMBTYPE();

                // Binds the firm list first, because the text set below would be reset if the
                // binding ran after it.
                BINDCOMPANY();

                // The first organization flagged with User_Level 'T' becomes the firm shown. If
                // there is no such row, the combo stays unselected after BINDCOMPANY.
                String str = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(str, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    this.cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }

                // Moves the hidden result grids under their input boxes. The source grid's top at
                // 213 sits just under the source box, which ends at 185 + 26 = 211. The
                // destination grid's top at 240 sits under the destination box, which ends at 213
                // + 26 = 239.
                this.dgvSourceList.Size = new System.Drawing.Size(393, 223);
                this.dgvSourceList.Location = new System.Drawing.Point(267, 213);

                this.dgvDestinationList.Size = new System.Drawing.Size(394, 197);
                this.dgvDestinationList.Location = new System.Drawing.Point(267, 240);

                cmbFIRM.Focus();                
            }
            catch (SqlException e1)
            {
                MessageBox.Show(e1.Message);
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Binds the firm names only when the query returns rows. An empty table leaves the combo
        /// without a data source.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                String str = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(str, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    this.cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    this.cmbFIRM.DisplayMember = "Organization_Name";
                    // Leaves nothing selected after binding, so the firm shown comes only from the
                    // text set later in the load.
                    this.cmbFIRM.SelectedIndex = -1;
                }
            }
            catch (SqlException e1)
            {
                MessageBox.Show(e1.Message);
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message);
            }
            finally
            {
                con.Close();
            }
        }
         
        /// <summary>
        /// Entity types for BILTY. Setting Text raises cmbETYPE_TextChanged whenever the text
        /// actually changes, and that handler rebuilds the trip-type list.
        /// </summary>
        private void ADDOTHETYPE()
        {
            cmbETYPE.Items.Clear();
            cmbETYPE.Items.Add("VEHICLE");
            cmbETYPE.Items.Add("VEHICLE PROVIDER");
            cmbETYPE.Text = "VEHICLE";
        }

        /// <summary>
        /// Same list as ADDOTHETYPE; cmbTHTYPE_TextChanged uses it for BILTY+ISSUE and VM.
        /// </summary>
        private void ADDITHETYPE()
        {
            cmbETYPE.Items.Clear();
            cmbETYPE.Items.Add("VEHICLE");
            cmbETYPE.Items.Add("VEHICLE PROVIDER");
            cmbETYPE.Text = "VEHICLE";
        }

        /// <summary>
        /// RECEIPT and PAYMENT offer only PARTY. With that pair, cmbETYPE_TextChanged narrows the
        /// trip type to the matching single entry.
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
        /// Used for ALL and for any other transaction text. VEHICLE leads to the five-entry trip
        /// list and PARTY to the three-entry one.
        /// </summary>
        private void ADDALLETYPE()
        {
            cmbETYPE.Items.Clear();
            cmbETYPE.Items.Add("VEHICLE");
            cmbETYPE.Items.Add("PARTY");
            cmbETYPE.Text = "VEHICLE";
        }

        /// <summary>
        /// Every trip-list builder resets the text to its first entry. That fires
        /// cmbTRIPTYPE_TextChanged when the text changes, which clears txtFVNO.
        /// </summary>
        private void ADDFIRSTCMBTYPE()
        {
            cmbTRIPTYPE.Items.Clear();
            cmbTRIPTYPE.Items.Add("TRIP");
            cmbTRIPTYPE.Text = "TRIP";
        }

        /// <summary>
        /// Trip types offered for ALL with VEHICLE.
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
        /// Ends with TRIP LOC, which switches the F3 prompt and lookup from vehicle to location.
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
        /// Single-entry lists such as this one fix the trip type to the transaction type itself.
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

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The pickers use the custom format day, full month name, year, so the report receives
            // these strings in that format rather than as DateTime values.
            fromdate = dateFROM.Text;

            todate = dateTO.Text;

            // Each click opens a new, non-modal report window; earlier report windows stay open.
            TRANSACTIONHISTORYSUMMARYFORMFIVE report = new TRANSACTIONHISTORYSUMMARYFORMFIVE();
            delPASSTHD THSDATA = report.THSDATA;
            // Hands over the live controls, not their values, so the report reads them itself. The
            // arguments are positional against delPASSTHD, so their order has to match it. txtFVNO
            // fills both the from and to vehicle-number slots.
            THSDATA("FIVE", cmbTHTYPE, cmbETYPE, cmbTRIPTYPE, txtFVP, txtTVP, lblFVP, lblTVP, txtFVNO, txtFVNO, txtFROMPARTYID, txtFROMPARTYNAME, txtTOPARTYID, txtTOPARTYNAME, fromdate, todate, cmbDATETYPE, chkBSHOWPOSITIVEVAL, session, cmbFIRM, organization);
            report.Show();
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            // Both close controls ask for confirmation; Cancel leaves the form open.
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
        /// KeyPreview is on, so this handler sees keys before the focused control does. All of it
        /// is skipped while either result grid is showing, which leaves Enter, Escape and the
        /// arrows to the grid and ID-box handlers.
        /// </summary>
        private void TRIPHISTORYSUMMARY_KeyDown(object sender, KeyEventArgs e)
        {
            if (!dgvSourceList.Visible && !dgvDestinationList.Visible)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Suppressing the key press stops the Enter character from reaching the
                    // control. Focus then moves to the next tab stop, wrapping at the end.
                    e.SuppressKeyPress = true;
                    SelectNextControl(ActiveControl, true, true, true, true);
                }

                if (e.KeyCode == Keys.Escape)
                {
                    DialogResult result1 = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (result1 == DialogResult.OK)
                    {
                        this.Close();
                    }
                    if (result1 == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                if (e.KeyCode == Keys.F1)
                {
                    // F1 and F2 open a provider lookup only for party-like entity types. With
                    // VEHICLE selected they do nothing.
                    if (cmbETYPE.Text.Trim().Equals("VEHICLE PROVIDER") || cmbETYPE.Text.Trim().Equals("FROM PARTY") || cmbETYPE.Text.Trim().Equals("TO PARTY") || cmbETYPE.Text.Trim().Equals("PARTY"))
                    {
                        helptext = "THS From(Five) Trip Profile Vehicle Provider";
                        SEARCHFORM sf1 = new SEARCHFORM(this);
                        delPassPGB TXTPSDATA = sf1.TXTPSDATA;
                        TXTPSDATA(helptext, session, organization);
                        sf1.Owner = this;
                        sf1.Show();
                    }
                }

                if (e.KeyCode == Keys.F2)
                {
                    if (cmbETYPE.Text.Trim().Equals("VEHICLE PROVIDER") || cmbETYPE.Text.Trim().Equals("FROM PARTY") || cmbETYPE.Text.Trim().Equals("TO PARTY") || cmbETYPE.Text.Trim().Equals("PARTY"))
                    {
                        helptext = "THS To(Five) Trip Profile Vehicle Provider";
                        SEARCHFORM sf1 = new SEARCHFORM(this);
                        delPassPGB TXTPSDATA = sf1.TXTPSDATA;
                        TXTPSDATA(helptext, session, organization);
                        sf1.Owner = this;
                        sf1.Show();
                    }
                }

                if (e.KeyCode == Keys.F3)
                {
                    // F3 and F4 look up locations when the trip type is TRIP LOC and vehicles
                    // otherwise. The two keys differ only in the From/To help string.
                    if (cmbTRIPTYPE.Text.Trim().Equals("TRIP LOC"))
                    {
                        helptext = "THS From(Five) Trip Profile Location";
                        SEARCHFORM sf1 = new SEARCHFORM(this);
                        delPassPGB TXTPSDATA = sf1.TXTPSDATA;
                        TXTPSDATA(helptext, session, organization);
                        sf1.Owner = this;
                        sf1.Show();
                    }
                    else
                    {
                        helptext = "THS From(Five) Trip Profile Vehicle";
                        SEARCHFORM sf3 = new SEARCHFORM(this);
                        delPassPGB TXTPSDATA = sf3.TXTPSDATA;
                        TXTPSDATA(helptext, session, organization);
                        sf3.Owner = this;
                        sf3.Show();
                    }
                }

                if (e.KeyCode == Keys.F4)
                {
                    if (cmbTRIPTYPE.Text.Trim().Equals("TRIP LOC"))
                    {
                        helptext = "THS To(Five) Trip Profile Location";
                        SEARCHFORM sf1 = new SEARCHFORM(this);
                        delPassPGB TXTPSDATA = sf1.TXTPSDATA;
                        TXTPSDATA(helptext, session, organization);
                        sf1.Owner = this;
                        sf1.Show();
                    }
                    else
                    {
                        helptext = "THS To(Five) Trip Profile Vehicle";
                        SEARCHFORM sf4 = new SEARCHFORM(this);
                        delPassPGB TXTPSDATA = sf4.TXTPSDATA;
                        TXTPSDATA(helptext, session, organization);
                        sf4.Owner = this;
                        sf4.Show();
                    }
                }

                // Clears the provider ids and the vehicle box. Unlike pbCLEARVP_Click, it leaves
                // the hidden name labels lblFVP and lblTVP as they were.
                if (e.KeyCode == Keys.F5)
                {
                    txtFVP.Text = "";
                    txtTVP.Text = "";
                    txtFVNO.Text = "";
                }
            }
        }

        /// <summary>
        /// Mouse counterpart of F1, with the same entity-type check.
        /// </summary>
        private void pbTHSFROMVP_Click(object sender, EventArgs e)
        {
            if (cmbETYPE.Text.Trim().Equals("VEHICLE PROVIDER") || cmbETYPE.Text.Trim().Equals("PARTY") || cmbETYPE.Text.Trim().Equals("FROM PARTY") || cmbETYPE.Text.Trim().Equals("TO PARTY"))
            {
                helptext = "THS From(Five) Trip Profile Vehicle Provider";
                SEARCHFORM sf1 = new SEARCHFORM(this);
                delPassPGB TXTPSDATA = sf1.TXTPSDATA;
                TXTPSDATA(helptext, session, organization);
                sf1.Owner = this;
                sf1.Show();
            }
        }

        /// <summary>
        /// Mouse counterpart of F2.
        /// </summary>
        private void pbTHSTOVP_Click(object sender, EventArgs e)
        {
            if (cmbETYPE.Text.Trim().Equals("VEHICLE PROVIDER") || cmbETYPE.Text.Trim().Equals("PARTY") || cmbETYPE.Text.Trim().Equals("FROM PARTY") || cmbETYPE.Text.Trim().Equals("TO PARTY"))
            {
                helptext = "THS To(Five) Trip Profile Vehicle Provider";
                SEARCHFORM sf1 = new SEARCHFORM(this);
                delPassPGB TXTPSDATA = sf1.TXTPSDATA;
                TXTPSDATA(helptext, session, organization);
                sf1.Owner = this;
                sf1.Show();
            }
        }

        /// <summary>
        /// Mouse counterpart of F3: location lookup under TRIP LOC, vehicle lookup otherwise.
        /// </summary>
        private void pbTHSFROMVNO_Click(object sender, EventArgs e)
        {            
            if (cmbTRIPTYPE.Text.Trim().Equals("TRIP LOC"))
            {
                helptext = "THS From(Five) Trip Profile Location";
                SEARCHFORM sf1 = new SEARCHFORM(this);
                delPassPGB TXTPSDATA = sf1.TXTPSDATA;
                TXTPSDATA(helptext, session, organization);
                sf1.Owner = this;
                sf1.Show();
            }
            else
            {
                helptext = "THS From(Five) Trip Profile Vehicle";
                SEARCHFORM sf1 = new SEARCHFORM(this);
                delPassPGB TXTPSDATA = sf1.TXTPSDATA;
                TXTPSDATA(helptext, session, organization);
                sf1.Owner = this;
                sf1.Show();
            }
        }

        /// <summary>
        /// Same choice as F4: to-location lookup under TRIP LOC, to-vehicle lookup otherwise.
        /// </summary>
        private void pbTHSTOVNO_Click(object sender, EventArgs e)
        {
            if (cmbTRIPTYPE.Text.Trim().Equals("TRIP LOC"))
            {
                helptext = "THS To(Five) Trip Profile Location";
                SEARCHFORM sf1 = new SEARCHFORM(this);
                delPassPGB TXTPSDATA = sf1.TXTPSDATA;
                TXTPSDATA(helptext, session, organization);
                sf1.Owner = this;
                sf1.Show();
            }
            else
            {
                helptext = "THS To(Five) Trip Profile Vehicle";
                SEARCHFORM sf1 = new SEARCHFORM(this);
                delPassPGB TXTPSDATA = sf1.TXTPSDATA;
                TXTPSDATA(helptext, session, organization);
                sf1.Owner = this;
                sf1.Show();
            }
        }

        /// <summary>
        /// Typed characters are discarded by cmbTHTYPE_KeyPress, so this runs mainly for list
        /// choices. The branch decides whether the source and destination filters and the SPV box
        /// apply. It then loads the entity types, which cascades into the trip types.
        /// </summary>
        private void cmbTHTYPE_TextChanged(object sender, EventArgs e)
        {
            if (cmbTHTYPE.Text.Trim().Equals("BILTY"))
            {
                // BILTY keeps any source or destination already entered and simply re-enables the
                // boxes.
                this.txtFROMPARTYID.Enabled = true;
                this.txtFROMPARTYNAME.Enabled = true;
                this.txtTOPARTYID.Enabled = true;
                this.txtTOPARTYNAME.Enabled = true;
                chkBSHOWPOSITIVEVAL.Visible = true;
                ADDOTHETYPE();
            }
            else if (cmbTHTYPE.Text.Trim().Equals("BILTY+ISSUE"))
            {
                // The other types empty the party boxes before disabling them, so a hidden filter
                // cannot reach the report.
                this.txtFROMPARTYID.Text = String.Empty;
                this.txtFROMPARTYNAME.Text = String.Empty;
                this.txtTOPARTYID.Text = String.Empty;
                this.txtTOPARTYNAME.Text = String.Empty;
                this.txtFROMPARTYID.Enabled = false;
                this.txtFROMPARTYNAME.Enabled = false;
                this.txtTOPARTYID.Enabled = false;
                this.txtTOPARTYNAME.Enabled = false;
                // BILTY+ISSUE keeps SPV visible and leaves its checked state alone.
                chkBSHOWPOSITIVEVAL.Visible = true;
                ADDITHETYPE();
            }
            else if (cmbTHTYPE.Text.Trim().Equals("VM"))
            {
                this.txtFROMPARTYID.Text = String.Empty;
                this.txtFROMPARTYNAME.Text = String.Empty;
                this.txtTOPARTYID.Text = String.Empty;
                this.txtTOPARTYNAME.Text = String.Empty;
                this.txtFROMPARTYID.Enabled = false;
                this.txtFROMPARTYNAME.Enabled = false;
                this.txtTOPARTYID.Enabled = false;
                this.txtTOPARTYNAME.Enabled = false;
                // Unchecked before being hidden, so the report never receives a tick the user can
                // no longer see.
                chkBSHOWPOSITIVEVAL.Checked = false;
                chkBSHOWPOSITIVEVAL.Visible = false;
                ADDITHETYPE();
            }
            else if (cmbTHTYPE.Text.Trim().Equals("RECEIPT"))
            {
                this.txtFROMPARTYID.Text = String.Empty;
                this.txtFROMPARTYNAME.Text = String.Empty;
                this.txtTOPARTYID.Text = String.Empty;
                this.txtTOPARTYNAME.Text = String.Empty;
                this.txtFROMPARTYID.Enabled = false;
                this.txtFROMPARTYNAME.Enabled = false;
                this.txtTOPARTYID.Enabled = false;
                this.txtTOPARTYNAME.Enabled = false;
                chkBSHOWPOSITIVEVAL.Checked = false;
                chkBSHOWPOSITIVEVAL.Visible = false;
                ADDRECEIPTETYPE();
            }
            else if (cmbTHTYPE.Text.Trim().Equals("PAYMENT"))
            {
                this.txtFROMPARTYID.Text = String.Empty;
                this.txtFROMPARTYNAME.Text = String.Empty;
                this.txtTOPARTYID.Text = String.Empty;
                this.txtTOPARTYNAME.Text = String.Empty;
                this.txtFROMPARTYID.Enabled = false;
                this.txtFROMPARTYNAME.Enabled = false;
                this.txtTOPARTYID.Enabled = false;
                this.txtTOPARTYNAME.Enabled = false;
                chkBSHOWPOSITIVEVAL.Checked = false;
                chkBSHOWPOSITIVEVAL.Visible = false;
                ADDPAYMENTETYPE();
            }
            else
            {
                // Covers ALL and any text that matches none of the listed types.
                this.txtFROMPARTYID.Text = String.Empty;
                this.txtFROMPARTYNAME.Text = String.Empty;
                this.txtTOPARTYID.Text = String.Empty;
                this.txtTOPARTYNAME.Text = String.Empty;
                this.txtFROMPARTYID.Enabled = false;
                this.txtFROMPARTYNAME.Enabled = false;
                this.txtTOPARTYID.Enabled = false;
                this.txtTOPARTYNAME.Enabled = false;
                chkBSHOWPOSITIVEVAL.Checked = false;
                chkBSHOWPOSITIVEVAL.Visible = false;
                ADDALLETYPE();
            }
        }

        /// <summary>
        /// The checks are separate ifs, not else-ifs, so each entity/transaction pair is tested
        /// against every rule. Example: picking RECEIPT sets the entity to PARTY. The PARTY+RECEIPT
        /// rule then relabels the prompts as parties and narrows the trip type to RECEIPT. A pair
        /// that matches no rule leaves the labels and the trip list as they were.
        /// </summary>
        private void cmbETYPE_TextChanged(object sender, EventArgs e)
        {
            // VEHICLE or VEHICLE PROVIDER with BILTY or BILTY+ISSUE allows only TRIP.
            if (cmbETYPE.Text.Trim().Equals("VEHICLE"))
            {
                if (cmbTHTYPE.Text.Trim().Equals("BILTY") || cmbTHTYPE.Text.Trim().Equals("BILTY+ISSUE"))
                {
                    label7.Text = "FROM VEH. PROVIDER(F1)";
                    label6.Text = "TO VEH. PROVIDER(F2)";
                    ADDFIRSTCMBTYPE();
                }
            }

            if (cmbETYPE.Text.Trim().Equals("VEHICLE PROVIDER"))
            {
                if (cmbTHTYPE.Text.Trim().Equals("BILTY") || cmbTHTYPE.Text.Trim().Equals("BILTY+ISSUE"))
                {
                    label7.Text = "FROM VEH. PROVIDER(F1)";
                    label6.Text = "TO VEH. PROVIDER(F2)";
                    ADDFIRSTCMBTYPE();
                }
            }

            if (cmbETYPE.Text.Trim().Equals("FROM PARTY"))
            {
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

            // ALL is tested on the transaction type first; VEHICLE gets the five trip types that
            // include the ITH variants.
            if (cmbTHTYPE.Text.Trim().Equals("ALL"))
            {
                if (cmbETYPE.Text.Trim().Equals("VEHICLE"))
                {
                    label7.Text = "FROM VEH. PROVIDER(F1)";
                    label6.Text = "TO VEH. PROVIDER(F2)";
                    ADDTHIRDCMBTYPE();
                }
            }

            // ALL with PARTY gets TRIP, EXPENSES and TRIP+EXPENSES under party prompts.
            if (cmbTHTYPE.Text.Trim().Equals("ALL"))
            {
                if (cmbETYPE.Text.Trim().Equals("PARTY"))
                {
                    label7.Text = "FROM PARTY(F1)";
                    label6.Text = "TO PARTY(F2)";
                    ADDFOURTHCMBTYPE();
                }
            }

            // VM with either vehicle entity type fixes the trip type to VM.
            if (cmbETYPE.Text.Trim().Equals("VEHICLE"))
            {
                if (cmbTHTYPE.Text.Trim().Equals("VM"))
                {
                    label7.Text = "FROM VEH. PROVIDER(F1)";
                    label6.Text = "TO VEH. PROVIDER(F2)";
                    ADDVMCMBTYPE();
                }
            }

            if (cmbETYPE.Text.Trim().Equals("VEHICLE PROVIDER"))
            {
                if (cmbTHTYPE.Text.Trim().Equals("VM"))
                {
                    label7.Text = "FROM VEH. PROVIDER(F1)";
                    label6.Text = "TO VEH. PROVIDER(F2)";
                    ADDVMCMBTYPE();
                }
            }

            if (cmbETYPE.Text.Trim().Equals("PARTY"))
            {
                if (cmbTHTYPE.Text.Trim().Equals("RECEIPT"))
                {
                    label7.Text = "FROM PARTY(F1)";
                    label6.Text = "TO PARTY(F2)";
                    ADDRECEIPTCMBTYPE();
                }
            }

            // PAYMENT with PARTY fixes the trip type to PAYMENT.
            if (cmbETYPE.Text.Trim().Equals("PARTY"))
            {
                if (cmbTHTYPE.Text.Trim().Equals("PAYMENT"))
                {
                    label7.Text = "FROM PARTY(F1)";
                    label6.Text = "TO PARTY(F2)";
                    ADDPAYMENTCMBTYPE();
                }
            }
        }

        /// <summary>
        /// Switches the F3 prompt between location and vehicle. Both branches clear txtFVNO, so a
        /// value picked under the previous trip type is not sent with the new one.
        /// </summary>
        private void cmbTRIPTYPE_TextChanged(object sender, EventArgs e)
        {
            if (cmbTRIPTYPE.Text.Trim().Equals("TRIP LOC"))
            {
                label1.Text = "LOCATION(F3)";
                txtFVNO.Text = "";
            }
            else
            {
                label1.Text = "VEHICLE NO.(F3)";
                txtFVNO.Text = "";
            }
        }

        private void pbCLEARVP_Click(object sender, EventArgs e)
        {
            // Clears both provider ids and their hidden names, so a later PassFromVP copies into
            // an empty to-provider again.
            txtFVP.Text = "";
            txtTVP.Text = "";
            lblFVP.Text = "";
            lblTVP.Text = "";
        }

        private void pbCLEARVNO_Click(object sender, EventArgs e)
        {
            txtFVNO.Text = "";
        }

        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            // Marks Delete as handled on this combo. The KeyPress handler below discards typed
            // characters.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Discards every typed character, so the text changes only through list selection.
            // cmbETYPE, cmbTRIPTYPE, cmbTHTYPE and cmbDATETYPE use the same KeyPress and Delete
            // handlers.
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

        private void cmbDATETYPE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbDATETYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        #region Composite

        private void txtFROMPARTYID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Hides the shared tooltip if it is showing over this box as soon as the user types.
            toolTipTitle.Hide(txtFROMPARTYID);
        }

        /// <summary>
        /// Down moves focus into the result grid and advances the selection by one row. KeyUp has
        /// already selected row 0, so with three matches the first Down lands on row 1. On the last
        /// row, the selection stays put.
        /// </summary>
        private void txtFROMPARTYID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvSourceList;

                if (dgvSourceList.RowCount > 0 && dgvSourceList.SelectedRows.Count > 0)
                {
                    Int32 rowscount = dgvSourceList.Rows.Count;
                    Int32 currentrow = dgvSourceList.SelectedCells[0].OwningRow.Index;

                    if (currentrow == rowscount - 1)
                    {
                        return;
                    }
                    else
                    {
                        dgvSourceList.ClearSelection();
                        dgvSourceList.Rows[currentrow + 1].Selected = true;
                        dgvSourceList.CurrentCell = dgvSourceList.Rows[currentrow + 1].Cells[0];
                    }
                }
            }

            // Enter with the grid showing takes the first row, not the highlighted one. It copies
            // column 0 as the id and column 1 as the name, then hides the grid and moves to the
            // destination box.
            if (e.KeyCode == Keys.Enter)
            {
                if (dgvSourceList.Visible && dgvSourceList.Rows.Count > 0)
                {
                    txtFROMPARTYID.Text = dgvSourceList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtFROMPARTYNAME.Text = dgvSourceList.Rows[0].Cells[1].FormattedValue.ToString();
                    this.dgvSourceList.Focus();
                    this.dgvSourceList.Visible = false;
                    this.txtTOPARTYID.Focus();
                }
            }
        }

        private void txtFROMPARTYID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Back (8) OR LButton (1) gives 9, which is the Tab key code, so this matches
            // Shift+Tab. Tabbing backwards out of the box hides the grid.
            if (e.KeyData == (Keys.Back | Keys.Shift | Keys.LButton))
            {
                dgvSourceList.Visible = false;
            }
        }

        /// <summary>
        /// Re-queries on every key release while the text is not blank. A blank box unbinds and
        /// hides the grid, so an empty search never reaches the database.
        /// </summary>
        private void txtFROMPARTYID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtFROMPARTYID.Text.Trim()))
            {
                dgvSourceList.Visible = true;
                // Binding fires DataBindingComplete, which clears the selection. The row-0
                // selection below is therefore applied after that clear.
                dgvSourceList.DataSource = PopulateSourceDataGridView();

                if (dgvSourceList.Rows.Count > 0)
                {
                    dgvSourceList.Rows[0].Selected = true;
                    dgvSourceList.CurrentCell = dgvSourceList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvSourceList.DataSource = null;
                dgvSourceList.Visible = false;
            }
        }

        /// <summary>
        /// Calls SP_LEDGERKEYUP with Action LEDGER and the trimmed box text. The pick handlers read
        /// columns 0 and 1 of the result as the id and the name. Only a SqlException is caught; it
        /// turns into null, and the grid then shows no rows.
        /// </summary>
        private DataTable PopulateSourceDataGridView()
        {
            try
            {
                if (!String.IsNullOrEmpty(txtFROMPARTYID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtFROMPARTYID.Text.Trim());
                    dt = new DataTable();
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

        private void txtFROMPARTYID_Leave(object sender, EventArgs e)
        {
            // Clears the name only when the id is blank. An id typed without picking from the grid
            // keeps whatever name was already there.
            if (String.IsNullOrEmpty(txtFROMPARTYID.Text.Trim()))
            {
                txtFROMPARTYNAME.Text = "";
            }
        }

        private void dgvSourceList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Starts every fresh result with no selection; txtFROMPARTYID_KeyUp then selects row 0
            // itself.
            dgvSourceList.ClearSelection();
        }

        /// <summary>
        /// Up and Down move the highlight through the helpers below. Enter copies the row of the
        /// current cell into the source fields and jumps to the destination box. Escape selects the
        /// typed text in the ID box and returns focus to it, leaving the grid visible.
        /// </summary>
        private void dgvSourceList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveSourceLedgerUp();
            }

            if (e.KeyCode == Keys.Down)
            {
                moveSourceLedgerDown();
            }

            if (e.KeyCode == Keys.Enter)
            {
                if (dgvSourceList.Rows.Count > 0)
                {
                    txtFROMPARTYID.Text = dgvSourceList.Rows[dgvSourceList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtFROMPARTYNAME.Text = dgvSourceList.Rows[dgvSourceList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    this.dgvSourceList.Visible = false;
                    this.txtTOPARTYID.Focus();
                }
            }

            if (e.KeyCode == Keys.Escape)
            {
                txtFROMPARTYID.Select(0, txtFROMPARTYID.Text.Trim().Length);
                txtFROMPARTYID.Focus();
            }
        }

        /// <summary>
        /// Moves the selection up one row, for example from row 2 to row 1. At row 0, or with
        /// nothing selected, nothing changes, and any exception is swallowed.
        /// </summary>
        private void moveSourceLedgerUp()
        {
            try
            {
                if (dgvSourceList.RowCount > 0 && dgvSourceList.SelectedRows.Count > 0)
                {
                    Int32 rowscount = dgvSourceList.Rows.Count;
                    Int32 currentrow = dgvSourceList.SelectedCells[0].OwningRow.Index;

                    if (currentrow == 0)
                    {
                        return;
                    }
                    else
                    {
                        dgvSourceList.ClearSelection();
                        dgvSourceList.Rows[currentrow - 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the selection down one row. With five rows and row 4 selected, the selection stays
        /// put.
        /// </summary>
        private void moveSourceLedgerDown()
        {
            try
            {
                if (dgvSourceList.RowCount > 0 && dgvSourceList.SelectedRows.Count > 0)
                {
                    Int32 rowscount = dgvSourceList.Rows.Count;
                    Int32 currentrow = dgvSourceList.SelectedCells[0].OwningRow.Index;

                    if (currentrow == rowscount - 1)
                    {
                        return;
                    }
                    else
                    {
                        dgvSourceList.ClearSelection();
                        dgvSourceList.Rows[currentrow + 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        #endregion


        #region Composite For Destination

        /// <summary>
        /// Destination counterpart of the source tooltip handler.
        /// </summary>
        private void txtTOPARTYID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtTOPARTYID);
        }

        /// <summary>
        /// Same Down and Enter handling as the source box, applied to the destination grid. After a
        /// pick, focus goes to the from-date picker.
        /// </summary>
        private void txtTOPARTYID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvDestinationList;

                if (dgvDestinationList.RowCount > 0 && dgvDestinationList.SelectedRows.Count > 0)
                {
                    Int32 rowscount = dgvDestinationList.Rows.Count;
                    Int32 currentrow = dgvDestinationList.SelectedCells[0].OwningRow.Index;

                    if (currentrow == rowscount - 1)
                    {
                        return;
                    }
                    else
                    {
                        dgvDestinationList.ClearSelection();
                        dgvDestinationList.Rows[currentrow + 1].Selected = true;
                        dgvDestinationList.CurrentCell = dgvDestinationList.Rows[currentrow + 1].Cells[0];
                    }
                }
            }

            if (e.KeyCode == Keys.Enter)
            {
                if (dgvDestinationList.Visible && dgvDestinationList.Rows.Count > 0)
                {
                    txtTOPARTYID.Text = dgvDestinationList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtTOPARTYNAME.Text = dgvDestinationList.Rows[0].Cells[1].FormattedValue.ToString();
                    this.dgvDestinationList.Focus();
                    this.dgvDestinationList.Visible = false;
                    this.dateFROM.Focus();
                }
            }
        }

        private void txtTOPARTYID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Shift+Tab, as worked out for the source box, hides the destination grid.
            if (e.KeyData == (Keys.Back | Keys.Shift | Keys.LButton))
            {
                dgvDestinationList.Visible = false;
            }
        }

        /// <summary>
        /// Re-queries on each key release while the text is not blank, and hides and unbinds the
        /// grid when it is blank.
        /// </summary>
        private void txtTOPARTYID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtTOPARTYID.Text.Trim()))
            {
                dgvDestinationList.Visible = true;
                dgvDestinationList.DataSource = PopulateDestinationDataGridView();

                if (dgvDestinationList.Rows.Count > 0)
                {
                    dgvDestinationList.Rows[0].Selected = true;
                    dgvDestinationList.CurrentCell = dgvDestinationList.Rows[0].Cells[0];
                }

            }
            else
            {
                dgvDestinationList.DataSource = null;
                dgvDestinationList.Visible = false;
            }
        }

        /// <summary>
        /// Same SP_LEDGERKEYUP search as the source box, driven by the destination text. A
        /// SqlException gives null.
        /// </summary>
        private DataTable PopulateDestinationDataGridView()
        {
            try
            {
                if (!String.IsNullOrEmpty(txtTOPARTYID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtTOPARTYID.Text.Trim());
                    dt = new DataTable();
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

        private void txtTOPARTYID_Leave(object sender, EventArgs e)
        {
            // A blank destination id also clears its name.
            if (String.IsNullOrEmpty(txtTOPARTYID.Text.Trim()))
            {
                txtTOPARTYNAME.Text = "";
            }
        }

        private void dgvDestinationList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Clears the automatic selection; txtTOPARTYID_KeyUp then reselects row 0.
            dgvDestinationList.ClearSelection();
        }

        /// <summary>
        /// Mirrors the source grid's keys. Enter fills the destination fields from the current row
        /// and moves on to the from-date picker.
        /// </summary>
        private void dgvDestinationList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveDestinationLedgerUp();
            }

            if (e.KeyCode == Keys.Down)
            {
                moveDestinationLedgerDown();
            }

            if (e.KeyCode == Keys.Enter)
            {
                if (dgvDestinationList.Rows.Count > 0)
                {
                    txtTOPARTYID.Text = dgvDestinationList.Rows[dgvDestinationList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtTOPARTYNAME.Text = dgvDestinationList.Rows[dgvDestinationList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    this.dgvDestinationList.Visible = false;
                    this.dateFROM.Focus();
                }
            }

            if (e.KeyCode == Keys.Escape)
            {
                txtTOPARTYID.Select(0, txtTOPARTYID.Text.Trim().Length);
                txtTOPARTYID.Focus();
            }
        }

        /// <summary>
        /// Moves the destination selection up one row and stops at row 0; any exception is
        /// swallowed.
        /// </summary>
        private void moveDestinationLedgerUp()
        {
            try
            {
                if (dgvDestinationList.RowCount > 0 && dgvDestinationList.SelectedRows.Count > 0)
                {
                    Int32 rowscount = dgvDestinationList.Rows.Count;
                    Int32 currentrow = dgvDestinationList.SelectedCells[0].OwningRow.Index;

                    if (currentrow == 0)
                    {
                        return;
                    }
                    else
                    {
                        dgvDestinationList.ClearSelection();
                        dgvDestinationList.Rows[currentrow - 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the destination selection down one row and stops at the last row.
        /// </summary>
        private void moveDestinationLedgerDown()
        {
            try
            {
                if (dgvDestinationList.RowCount > 0 && dgvDestinationList.SelectedRows.Count > 0)
                {
                    Int32 rowscount = dgvDestinationList.Rows.Count;
                    Int32 currentrow = dgvDestinationList.SelectedCells[0].OwningRow.Index;

                    if (currentrow == rowscount - 1)
                    {
                        return;
                    }
                    else
                    {
                        dgvDestinationList.ClearSelection();
                        dgvDestinationList.Rows[currentrow + 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        #endregion

        /// <summary>
        /// Signature that the report's THSDATA must match. Every argument is positional, so adding
        /// or reordering parameters means changing btnOK_Click's call in step.
        /// </summary>
        public delegate void delPASSTHD(string passstr, System.Windows.Forms.ComboBox thtype,
        System.Windows.Forms.ComboBox reportetype, System.Windows.Forms.ComboBox triptype,
        System.Windows.Forms.TextBox frmvp, System.Windows.Forms.TextBox tovp,
        System.Windows.Forms.Label frmlvp, System.Windows.Forms.Label tolvp,
        System.Windows.Forms.TextBox frmvno, System.Windows.Forms.TextBox tovno,
        System.Windows.Forms.TextBox sourceid, System.Windows.Forms.TextBox sourcename,
        System.Windows.Forms.TextBox destinationid, System.Windows.Forms.TextBox destinationname,
        string frmdt, string todt, System.Windows.Forms.ComboBox dateType,
        System.Windows.Forms.CheckBox chkSPV, String ssn, System.Windows.Forms.ComboBox sbfm, String fm);
        /// <summary>
        /// Signature of the lookup form's TXTPSDATA: help text, session, then organization.
        /// </summary>
        public delegate void delPassPGB(string strhelp, string ssn, string fm);
    }
}
