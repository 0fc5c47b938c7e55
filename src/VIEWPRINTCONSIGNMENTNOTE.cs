/*
 * Searches saved consignment notes, lists them in a grid, and for a chosen row either opens a
 * detail view or prints the note straight to the default printer through a Crystal report. The
 * firm, party, location, invoice and vehicle filters narrow that search. Load reads session and
 * firm context from the owning login form, fills the firm combo, then runs a first search; every
 * later search goes through BINDCONSIGNMENT with the current filter values. Five text boxes each
 * drive a hidden suggestion grid. A key release queries the shared SP_LEDGERKEYUP procedure, Down
 * moves into the grid, and Enter copies a pick back and advances focus. All queries share one
 * connection and reuse the same adapter, command and table fields, closing the connection in each
 * method's finally block.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.REPORT;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace TRANSPORTMANAGEMENTSOFTWARE
{    
    public partial class VIEWPRINTCONSIGNMENTNOTE : Form
    {
        /// <summary>
        /// Data-access helper; the constructor calls its CreateConnection and then takes the
        /// connection string from its SqlCon to build con.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// sno is given a fixed credit line on each print click. phno, mobno, emailid, gstinno and
        /// cstno receive the selected firm's contact columns before being passed as report
        /// parameters. As fields they keep their last values between print clicks.
        /// </summary>
        string sno = "", phno = "", mobno = "", emailid = "", gstinno = "", cstno = "";
        string tooltipresult = "";
        /// <summary>
        /// Single connection shared by every query in the form. SqlDataAdapter.Fill opens a closed
        /// connection itself and closes it again, and each method also closes it in finally, so no
        /// method opens it explicitly.
        /// </summary>
        SqlConnection con;
        SqlCommand cmd;
        /// <summary>
        /// Reassigned by every query method, so at any moment it describes only the most recent
        /// query.
        /// </summary>
        SqlDataAdapter da;
        SqlDataReader reader;
        /// <summary>
        /// Print-time result sets: header/footer settings and firm contact rows go through ds, and
        /// the consignor and consignee party lookups go through dsSOURCE and dsDESTINATION.
        /// </summary>
        DataSet ds, dsCMPINFO, dsSOURCE, dsDESTINATION;
        /// <summary>
        /// dt is reused: BINDCONSIGNMENT binds the search result through it, the suggestion loaders
        /// overwrite it, and the print path fills it with report rows. The grid keeps its own
        /// reference to the table it was bound to, so reassigning the field does not change what
        /// the grid displays.
        /// </summary>
        DataTable dt, dtCTB, dtCTI, dtSource, dtDestination, dtSD;
        /// <summary>
        /// printimage and the header, footer, other-info and image-path strings hold the selected
        /// sub-firm's print settings. sourcepartyname and destionationpartyname hold the consignor
        /// and consignee names found while printing.
        /// </summary>
        bool printimage;
        string bheader, bfooter, otherinfo, imagepath, sourcepartyname, destionationpartyname;
        /// <summary>
        /// Builds con from the helper's connection string before the designer controls are created;
        /// the connection stays closed until an adapter fills.
        /// </summary>
        public VIEWPRINTCONSIGNMENTNOTE()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Filled from the owning login form in Load. session and organization scope every
        /// trip-history query and both location lookups.
        /// </summary>
        string session, date, userlevel, organization, buid, mname;
        /// <summary>
        /// Tooltip that each key press in one of the five filter boxes hides again for that box.
        /// </summary>
        ToolTip toolTipTitle = new ToolTip();


        /// <summary>
        /// Requires the form to be shown with a LOGIN instance as Owner: any other owner type makes
        /// the cast throw, and a null owner fails on the first label access. Context is read first
        /// because the initial search below depends on session and organization.
        /// </summary>
        private void VIEWPRINTCOSIGNMENTNOTE_Load(object sender, EventArgs e)
        {
            LOGIN log = (LOGIN)Owner;
            date = log.label9.Text;
            userlevel = log.lbluserlevel.Text;
            // organization is the title text after the first "->". For a title "TMS->Main" IndexOf
            // gives 3, the substring starts at 5, and the result is "Main". Spaces after the arrow
            // are kept. Without "->" IndexOf returns -1 and the substring starts at index 1.
            organization = log.Text.Substring(log.Text.IndexOf("->") + 2);
            session = log.label13.Text;
            buid = log.lbluid.Text;

            // The designer leaves the suggestion grids hidden, 7 pixels tall and parked at the
            // bottom. Here each is sized and placed just under its text box: source at y 86 under
            // the consignor row ending at 84, and destination at 114. Both location grids sit at
            // 142 and overlap exactly, and the vehicle grid at 170 sits under the vehicle box.
            dgvSourceList.Size = new System.Drawing.Size(831, 413);
            dgvSourceList.Location = new System.Drawing.Point(147, 86);

            dgvDestinationList.Size = new System.Drawing.Size(831, 413);
            dgvDestinationList.Location = new System.Drawing.Point(147, 114);

            dgvFromLocation.Size = new System.Drawing.Size(586, 330);
            dgvFromLocation.Location = new System.Drawing.Point(147, 142);

            dgvToLocation.Size = new System.Drawing.Size(586, 330);
            dgvToLocation.Location = new System.Drawing.Point(147, 142);

            dgvVehOwnerList.Size = new System.Drawing.Size(461, 376);
            dgvVehOwnerList.Location = new System.Drawing.Point(517, 170);

            // BINDCOMPANY must run first, because BINDCONSIGNMENT filters on cmbFIRM.Text, which
            // holds no organization until the combo is bound and its first entry selected.
            BINDCOMPANY();
            BINDCONSIGNMENT();
            ActiveControl = cmbFIRM;
        }

        /// <summary>
        /// Loads every organization name from the firm table into cmbFIRM. DisplayMember is set
        /// after DataSource, replacing the designer's City_Name so the names show. With no rows the
        /// combo is left unbound. SQL and other errors are only shown in a message box, and loading
        /// continues with whatever state the combo has.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                string str = "select Organization_Name from TELRONO_FIRM";
                da = new SqlDataAdapter(str, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "TELRONO_FIRM");
                if (dsCMPINFO.Tables["TELRONO_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["TELRONO_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    // Selecting index 0 makes cmbFIRM.Text the first organization, which every
                    // later query passes as the sub-firm.
                    cmbFIRM.SelectedIndex = 0;
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex1) { MessageBox.Show(ex1.Message); }
            finally { con.Close(); }
        }
        /// <summary>
        /// Clears and hides the consignor, consignee and both location suggestion grids, then
        /// reruns the search with the current filter values; the vehicle grid keeps its state.
        /// </summary>
        private void btnSEARCH_Click(object sender, EventArgs e)
        {
            dgvSourceList.DataSource = null;
            dgvSourceList.Visible = false;
            dgvDestinationList.DataSource = null;
            dgvDestinationList.Visible = false;
            dgvFromLocation.DataSource = null;
            dgvFromLocation.Visible = false;
            dgvToLocation.DataSource = null;
            dgvToLocation.Visible = false;
            BINDCONSIGNMENT();
        }
        private void BINDCONSIGNMENT()
        {
            try
            {
                string str = "";
                str = "select TH_Date,TH_No,TH_FPartyName,TH_TPartyName,TH_InvoiceNo,TH_InvoiceDate from TELRONO_TRIPHISTORY ";
                str += " where TH_THStatus=@TH_THStatus and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                if (!string.IsNullOrEmpty(txtSOURCEID.Text.Trim())) { str += " and TH_FPartyId=@TH_FPartyId"; }
                if (!string.IsNullOrEmpty(txtDESTINATIONID.Text.Trim())) { str += " and TH_TPartyId=@TH_TPartyId"; }
                if (!string.IsNullOrEmpty(txtFROMLOCATION.Text.Trim())) { str += " and TH_FLocation=@TH_FLocation"; }
                if (!string.IsNullOrEmpty(txtTOLOCATION.Text.Trim())) { str += " and TH_TLocation=@TH_TLocation"; }
                if (!string.IsNullOrEmpty(txtINVOICENO.Text.Trim())) { str += " and TH_InvoiceNo=@TH_InvoiceNo"; }
                if (!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim())) { str += " and TH_VehicleNo=@TH_VehicleNo"; }
                // Grouping on the six displayed columns collapses the several trip-history lines
                // of one note into a single grid row. Lines of one note that differ in any of
                // these columns still appear as separate rows.
                str += " Group by TH_Date,TH_No,TH_FPartyName,TH_TPartyName,TH_InvoiceNo,TH_InvoiceDate";
                da = new SqlDataAdapter(str, con);
                // All six optional parameters are always added, even when the matching condition
                // was not appended; the query text refers only to the ones it contains, and values
                // are trimmed the same way as in the checks above.
                da.SelectCommand.Parameters.AddWithValue("@TH_FPartyId", txtSOURCEID.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_TPartyId", txtDESTINATIONID.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_FLocation", txtFROMLOCATION.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_TLocation", txtTOLOCATION.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_InvoiceNo", txtINVOICENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                // Status and type are fixed literals; the print path repeats the same type and
                // scope values, so a listed note can be found again there.
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Consignment Note");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // With AutoGenerateColumns off, only the eight designer columns show. The
                    // first six are renamed and bound by index, so the designer order must stay: 0
                    // date, 1 note number, 2 TH_FPartyName, 3 TH_TPartyName, 4 invoice number and
                    // 5 invoice date. Columns 6 and 7 are the unbound View and Print image columns
                    // that CellContentClick checks by index.
                    dgvCONSIGNMENT.AutoGenerateColumns = false;
                    dgvCONSIGNMENT.Columns[0].Name = "TH_Date";
                    dgvCONSIGNMENT.Columns[0].DataPropertyName = "TH_Date";
                    dgvCONSIGNMENT.Columns[1].Name = "TH_No";
                    dgvCONSIGNMENT.Columns[1].DataPropertyName = "TH_No";
                    dgvCONSIGNMENT.Columns[2].Name = "TH_FPartyName";
                    dgvCONSIGNMENT.Columns[2].DataPropertyName = "TH_FPartyName";
                    dgvCONSIGNMENT.Columns[3].Name = "TH_TPartyName";
                    dgvCONSIGNMENT.Columns[3].DataPropertyName = "TH_TPartyName";
                    dgvCONSIGNMENT.Columns[4].Name = "TH_InvoiceNo";
                    dgvCONSIGNMENT.Columns[4].DataPropertyName = "TH_InvoiceNo";
                    dgvCONSIGNMENT.Columns[5].Name = "TH_InvoiceDate";
                    dgvCONSIGNMENT.Columns[5].DataPropertyName = "TH_InvoiceDate";
                    dgvCONSIGNMENT.DataSource = dt;
                }
                else
                {
                    // No match clears the grid instead of leaving the previous result on screen.
                    dgvCONSIGNMENT.DataSource = null;
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex1) { MessageBox.Show(ex1.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Closes the form only after the user confirms with OK.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }
        /// <summary>
        /// KeyPreview is on, so this runs before the focused control's own KeyDown. Enter and Tab
        /// become moves to the next tab stop only while the consignor, consignee and both location
        /// grids are hidden. While one of them is open, these keys are left to the box and grid
        /// handlers that pick a suggestion. The vehicle grid is not part of this check.
        /// </summary>
        private void VIEWPRINTCOSIGNMENTNOTE_KeyDown(object sender, KeyEventArgs e)
        {
            if (!dgvSourceList.Visible && !dgvDestinationList.Visible && !dgvFromLocation.Visible && !dgvToLocation.Visible)
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    e.SuppressKeyPress = true;
                    // Moves forward through tab stops only, into nested containers, and wraps past
                    // the last control. SuppressKeyPress keeps the key from also reaching the
                    // control as a character.
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                }
            }

            // Escape asks to close the form whichever control has focus, including while a
            // suggestion grid is open.
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    Close();
                }
                return;
            }
        }

        /// <summary>
        /// Acts on the two image columns by index; a RowIndex of -1 is a header click and is
        /// ignored. Both actions identify the note by the formatted text of cell 1, the TH_No
        /// column.
        /// </summary>
        private void dgvCONSIGNMENT_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // View: creates the detail report form and hands it the note number, session, the firm
            // combo itself and the organization through delPASSDATA, then shows it without
            // blocking. Each click opens a new instance.
            if (e.ColumnIndex == 6 && e.RowIndex >= 0)
            {
                CONSIGNMENTNOTEREPORTFORM obj = new CONSIGNMENTNOTEREPORTFORM();
                VIEWPRINTCONSIGNMENTNOTE.delPASSDATA delpassdata = new VIEWPRINTCONSIGNMENTNOTE.delPASSDATA(obj.CONSIGNMENTNOTEDETAILDATA);
                delpassdata(dgvCONSIGNMENT.Rows[e.RowIndex].Cells[1].FormattedValue.ToString(), session, cmbFIRM, organization);
                obj.Show();
            }
            // Print proceeds in order: header/footer settings, then firm contact details, then
            // consignor and consignee address text, then every line of the note. It then prints
            // one copy of the report to the default printer with no preview.
            if (e.ColumnIndex == 7 && e.RowIndex >= 0)
            {
                try
                {
                    sno = "Developed by TELRONO - +91-0000000000";
                    // Settings are keyed only by sub-firm; when several rows match, the first one
                    // returned is used.
                    string str3 = "select BILLHEADER,BILLFOOTER,OTHERINFO,IMAGEPATH,PRINTIMAGE from TELRONO_HEADERFOOTER where SUBFIRM=@SUBFIRM";
                    da = new SqlDataAdapter(str3, con);
                    da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                    ds = new DataSet();
                    da.Fill(ds, "TELRONO_HEADERFOOTER");
                    if (ds.Tables["TELRONO_HEADERFOOTER"].Rows.Count > 0)
                    {
                        bheader = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["BILLHEADER"].ToString();
                        bfooter = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["BILLFOOTER"].ToString();
                        otherinfo = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["OTHERINFO"].ToString();
                        imagepath = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["IMAGEPATH"].ToString();
                        // A NULL PRINTIMAGE is read as false, so image printing is off.
                        printimage = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["PRINTIMAGE"] != DBNull.Value && Convert.ToBoolean(ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["PRINTIMAGE"]);
                    }
                    else
                    {
                        // No settings row for this sub-firm: blank texts, a fixed default logo
                        // path, and image printing turned off.
                        bheader = "";
                        bfooter = "";
                        otherinfo = "";
                        imagepath = @"C:\TMSOFTWAREREPORTS\LOGO.jpg";
                        printimage = false;
                    }

                    // Contact details come from the firm table row whose organization name equals
                    // the selected sub-firm. With no match the contact fields keep whatever an
                    // earlier print click set, initially empty strings.
                    string str = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No from TELRONO_FIRM where Organization_Name=@Organization_Name";
                    da = new SqlDataAdapter(str, con);
                    da.SelectCommand.Parameters.AddWithValue("@Organization_Name", cmbFIRM.Text.Trim());
                    ds = new DataSet();
                    da.Fill(ds, "TELRONO_ORGANIZATION");
                    if (ds.Tables["TELRONO_ORGANIZATION"].Rows.Count > 0)
                    {
                        phno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Phone_No"].ToString();
                        mobno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Mobile_No"].ToString();
                        emailid = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Email_Id"].ToString();
                        // The TIN_No column is the value later sent as the FGSTINNO report
                        // parameter.
                        gstinno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["TIN_No"].ToString();
                        cstno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["CST_No"].ToString();
                    }

                    string sourceoutput = "";
                    string destinationoutput = "";
                    // Distinct consignor and consignee id pairs on this note, scoped by type,
                    // session, sub-firm and firm exactly like the search.
                    string str4 = "SELECT TELRONO_TRIPHISTORY.TH_FPartyId as MFPartyId,TELRONO_TRIPHISTORY.TH_TPartyId as MTPartyId FROM TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_No=@TH_No and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm group by TELRONO_TRIPHISTORY.TH_FPartyId,TELRONO_TRIPHISTORY.TH_TPartyId";
                    da = new SqlDataAdapter(str4, con);
                    // Because the note number is taken as formatted cell text, it must equal the
                    // stored TH_No for the lookup to match.
                    da.SelectCommand.Parameters.AddWithValue("@TH_No", dgvCONSIGNMENT.Rows[e.RowIndex].Cells[1].FormattedValue.ToString());
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Consignment Note");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    dtSD = new DataTable();
                    da.Fill(dtSD);
                    if (dtSD.Rows.Count > 0)
                    {
                        // Each pair resets both address strings before rebuilding them, so for a
                        // note with several pairs only the last pair's addresses reach the report.
                        // Inside the loop the name dt is this DataRow and hides the dt field.
                        foreach (DataRow dt in dtSD.AsEnumerable())
                        {
                            sourceoutput = "";
                            destinationoutput = "";

                            // Consignor lookup by party id. When no master row is found, the
                            // address stays empty and sourcepartyname keeps its value from an
                            // earlier print.
                            string str1 = "SELECT TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.Country,TELRONO_PARTYMASTER.AadharNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTType,TELRONO_PARTYMASTER.CustomerType,TELRONO_PARTYMASTER.StateType from TELRONO_PARTYMASTER where TELRONO_PARTYMASTER.PartyId=@PartyId";
                            da = new SqlDataAdapter(str1, con);
                            da.SelectCommand.Parameters.AddWithValue("@PartyId", dt["MFPartyId"].ToString());
                            dsSOURCE = new DataSet();
                            da.Fill(dsSOURCE, "TELRONO_PARTYMASTER");
                            if (dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows.Count > 0)
                            {
                                sourcepartyname = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                                // Each part is appended only when non-empty, and DBNull turns into
                                // an empty string through ToString. Example: Address "A1", City
                                // "C", State "S", Country "N", PinCode "9", GSTIN "G" builds "A1,
                                // C, S\n, N - 9GSTIN No. -G". An empty State still emits the line
                                // break, so the country part starts a new line with ", ".
                                sourceoutput += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString()) ? "" : dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString().Trim();
                                sourceoutput += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString()) ? "" : ", " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString().Trim();
                                sourceoutput += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString()) ? "\n" : ", " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString().Trim() + "\n";
                                sourceoutput += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString()) ? "" : ", " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString().Trim();
                                sourceoutput += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString()) ? "" : " - " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString().Trim();
                                sourceoutput += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["GSTIN"].ToString()) ? "" : "GSTIN No. -" + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["GSTIN"].ToString().Trim();
                            }
                            // Consignee lookup by party id, with the same no-row behaviour as the
                            // consignor lookup for destionationpartyname.
                            string str2 = "SELECT TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.Country,TELRONO_PARTYMASTER.AadharNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTType,TELRONO_PARTYMASTER.CustomerType,TELRONO_PARTYMASTER.StateType from TELRONO_PARTYMASTER where TELRONO_PARTYMASTER.PartyId=@PartyId";
                            da = new SqlDataAdapter(str2, con);
                            da.SelectCommand.Parameters.AddWithValue("@PartyId", dt["MTPartyId"].ToString());
                            dsDESTINATION = new DataSet();
                            da.Fill(dsDESTINATION, "TELRONO_PARTYMASTER");
                            if (dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows.Count > 0)
                            {
                                destionationpartyname = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                                // Same as the consignor text except that a line break follows the
                                // pin code, so GSTIN starts on its own line. The same values give
                                // "A1, C, S\n, N - 9\nGSTIN No. -G". With no pin code, no break
                                // comes before GSTIN.
                                destinationoutput += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString()) ? "" : dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString().Trim();
                                destinationoutput += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString()) ? "" : ", " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString().Trim();
                                destinationoutput += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString()) ? "\n" : ", " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString().Trim() + "\n";
                                destinationoutput += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString()) ? "" : ", " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString().Trim();
                                destinationoutput += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString()) ? "" : " - " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString().Trim()+"\n";
                                destinationoutput += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["GSTIN"].ToString()) ? "" : "GSTIN No. -" + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["GSTIN"].ToString().Trim();
                            }
                        }
                    }

                    // Report rows are every trip-history line of the note, joined to the
                    // consignee's party record through TH_TPartyId and to the vehicle master
                    // through vehicle number. Both joins are inner, so a line whose consignee or
                    // vehicle has no master row is dropped. When no lines remain, nothing prints
                    // and no message appears. Rows are ordered by TH_ID.
                    string str5 = "SELECT TELRONO_TRIPHISTORY.TH_ID,TELRONO_TRIPHISTORY.TH_No, TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_BiltyNo, TELRONO_TRIPHISTORY.TH_VehicleNo, TELRONO_TRIPHISTORY.TH_FPartyId as MFPartyId, TELRONO_TRIPHISTORY.TH_FPartyName as MFPartyName,TELRONO_TRIPHISTORY.TH_TPartyId as MTPartyId, TELRONO_TRIPHISTORY.TH_TPartyName as MTPartyName, TELRONO_TRIPHISTORY.TH_FLocation, TELRONO_TRIPHISTORY.TH_TLocation, TELRONO_TRIPHISTORY.TH_VehicleType,TELRONO_TRIPHISTORY.TH_Tyre,TELRONO_TRIPHISTORY.TH_Tube,TELRONO_TRIPHISTORY.TH_Flap,TELRONO_TRIPHISTORY.TH_QUANTITY,TELRONO_TRIPHISTORY.TH_GROSSWEIGHT,TELRONO_TRIPHISTORY.TH_INVOICENO,TELRONO_TRIPHISTORY.TH_INVOICEDATE,TELRONO_TRIPHISTORY.TH_INVOICEVALUE,TELRONO_TRIPHISTORY.TH_Remark,TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.Area,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.StateCode,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.CustomerType,TELRONO_VEHICLEMASTER.VEHICLETYPE FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_TPartyId=TELRONO_PARTYMASTER.PartyId INNER JOIN TELRONO_VEHICLEMASTER ON TELRONO_TRIPHISTORY.TH_VehicleNo=TELRONO_VEHICLEMASTER.VEHICLENO where TELRONO_TRIPHISTORY.TH_No=@TH_No and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm order by TELRONO_TRIPHISTORY.TH_ID";
                    da = new SqlDataAdapter(str5, con);
                    da.SelectCommand.Parameters.AddWithValue("@TH_No", dgvCONSIGNMENT.Rows[e.RowIndex].Cells[1].FormattedValue.ToString());
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Consignment Note");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        ReportDocument cryRpt = new ReportDocument();
                        // The report file is loaded from a fixed absolute path; a missing or
                        // unreadable file raises an exception that the catch below shows.
                        cryRpt.Load(@"C:\TMSOFTWAREREPORTS\CONSIGNMENTNOTEREPORT.rpt");
                        // The table's column names, including the MFPartyId, MFPartyName,
                        // MTPartyId and MTPartyName aliases, are what the report fields bind to.
                        cryRpt.SetDataSource(dt);
                        // Parameter names must match the report's own names exactly. Values come
                        // from the fields set above in this click, or from earlier clicks where a
                        // lookup found nothing.
                        cryRpt.SetParameterValue("FIRM", organization);
                        cryRpt.SetParameterValue("SUBFIRM", cmbFIRM.Text.Trim());
                        cryRpt.SetParameterValue("BILLHEADER", bheader);
                        cryRpt.SetParameterValue("BILLFOOTER", bfooter);
                        cryRpt.SetParameterValue("OTHERINFO", otherinfo);
                        cryRpt.SetParameterValue("IMAGEPATH", imagepath);
                        cryRpt.SetParameterValue("PRINTIMAGE", printimage);
                        cryRpt.SetParameterValue("PHONENO", phno);
                        cryRpt.SetParameterValue("MOBILENO", mobno);
                        cryRpt.SetParameterValue("EMAILID", emailid);
                        cryRpt.SetParameterValue("FGSTINNO", gstinno);
                        cryRpt.SetParameterValue("SNO", sno);

                        cryRpt.SetParameterValue("CONSIGNORNAME", sourcepartyname);
                        cryRpt.SetParameterValue("SOURCEOUTPUT", sourceoutput);
                        cryRpt.SetParameterValue("CONSIGNEENAME", destionationpartyname);
                        cryRpt.SetParameterValue("DESTINATIONOUTPUT", destinationoutput);

                        // A newly created PrintDocument's settings name the system default
                        // printer, so the report is sent there.
                        System.Drawing.Printing.PrintDocument pd1 = new System.Drawing.Printing.PrintDocument();
                        cryRpt.PrintOptions.PrinterName = pd1.PrinterSettings.PrinterName;
                        // One copy, collated; a start and end page of 0 prints every page.
                        cryRpt.PrintToPrinter(1, true, 0, 0);

                        // Releases the report document after each print so the next click loads a
                        // fresh one.
                        cryRpt.Close();
                        cryRpt.Dispose();
                    }
                }
                catch (SqlException ex) { MessageBox.Show(ex.ToString()); }
                catch (Exception ex1) { MessageBox.Show(ex1.ToString()); }
                finally { con.Close(); }
            }
        }

        /// <summary>
        /// Binding leaves the first row selected; clearing it shows the result grid with no
        /// highlighted row.
        /// </summary>
        private void dgvCONSIGNMENT_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvCONSIGNMENT.ClearSelection();
        }
        /// <summary>
        /// Delete is swallowed so the firm text cannot be erased from the keyboard.
        /// </summary>
        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Every typed character is swallowed, so the firm changes only by picking from the list
        /// with the mouse or arrow keys.
        /// </summary>
        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Hides toolTipTitle for this box on any typed character.
        /// </summary>
        private void txtSOURCEID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtSOURCEID);
        }
        /// <summary>
        /// Down moves focus into the suggestion grid and advances the selection one row past the
        /// selected one. It also moves CurrentCell, so a following Enter in the grid picks that
        /// row. Example: with rows 0 to 4 and row 0 selected by KeyUp, Down selects row 1; on the
        /// last row nothing changes.
        /// </summary>
        private void txtSOURCEID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvSourceList;
                if ((dgvSourceList.RowCount > 0) && (dgvSourceList.SelectedRows.Count > 0))
                {
                    int r = dgvSourceList.Rows.Count;
                    int index = dgvSourceList.SelectedCells[0].OwningRow.Index;
                    if (index == (r - 1))
                    {
                        return;
                    }
                    dgvSourceList.ClearSelection();
                    dgvSourceList.Rows[index + 1].Selected = true;
                    dgvSourceList.CurrentCell = dgvSourceList.Rows[index + 1].Cells[0];
                }
            }
            // Enter in the box takes the top suggestion, row 0, without entering the grid, and
            // only while the grid is visible and has rows.
            if (e.KeyCode == Keys.Return)
            {
                if (dgvSourceList.Visible && dgvSourceList.Rows.Count > 0)
                {
                    // Cells 0 and 1 are the first two columns of the procedure's result; they go
                    // into the id box and the read-only name box.
                    txtSOURCEID.Text = dgvSourceList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtSOURCENAME.Text = dgvSourceList.Rows[0].Cells[1].FormattedValue.ToString();
                    dgvSourceList.Focus();
                    dgvSourceList.Visible = false;
                    txtDESTINATIONID.Focus();
                }
            }
        }
        /// <summary>
        /// Keys.LButton (1) combined with Keys.Back (8) equals Keys.Tab (9), so this matches
        /// Shift+Tab. Leaving backwards hides the suggestion grid.
        /// </summary>
        private void txtSOURCEID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvSourceList.Visible = false;
            }
        }
        /// <summary>
        /// Runs on every key release, arrows and Enter included, so each release re-queries and
        /// rebinds the grid. Binding raises DataBindingComplete, which clears the selection, so row
        /// 0 is selected again right after. That gives KeyDown's Down handling a selected row to
        /// start from. Empty text hides and unbinds the grid.
        /// </summary>
        private void txtSOURCEID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtSOURCEID.Text.Trim()))
            {
                dgvSourceList.Visible = true;
                // A null result from the loader, for empty text or a SQL error, binds nothing, and
                // the visible grid shows no rows.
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
        /// Calls SP_LEDGERKEYUP with action LEDGER and the trimmed id text as search term. Returns
        /// null when the text is empty or SQL Server reports an error. Other exceptions propagate
        /// to the key handler. The result is also stored in the shared dt field.
        /// </summary>
        private DataTable PopulateSourceDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtSOURCEID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtSOURCEID.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                else { return null; }
            }
            catch (SqlException) { return null; }
            finally { con.Close(); }
        }
        /// <summary>
        /// Emptying the id box also empties the name beside it. A non-empty id keeps its name even
        /// if it was edited by hand.
        /// </summary>
        private void txtSOURCEID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtSOURCEID.Text.Trim()))
            {
                txtSOURCENAME.Text = "";
            }
        }
        /// <summary>
        /// Clears the selection that binding applies; KeyUp reselects row 0 immediately afterwards.
        /// </summary>
        private void dgvSourceList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvSourceList.ClearSelection();
        }
        /// <summary>
        /// Handles keys inside the suggestion grid. Up and Down move the Selected flag through the
        /// helpers, while the grid's own arrow handling moves CurrentCell. Enter reads the row from
        /// CurrentCell. Escape returns focus to the id box with its text selected and leaves the
        /// grid visible.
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
            if (e.KeyCode == Keys.Return)
            {
                if (dgvSourceList.Rows.Count > 0)
                {
                    // Copies the current row's id and name, hides the grid and moves on to the
                    // consignee id box.
                    txtSOURCEID.Text = dgvSourceList.Rows[dgvSourceList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtSOURCENAME.Text = dgvSourceList.Rows[dgvSourceList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    dgvSourceList.Visible = false;
                    txtDESTINATIONID.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtSOURCEID.Select(0, txtSOURCEID.Text.Trim().Length);
                txtSOURCEID.Focus();
            }
        }

        /// <summary>
        /// Moves the selection one row up from the row of the first selected cell and stays put at
        /// row 0. Does nothing with no rows or no selection, and discards any exception.
        /// </summary>
        private void moveSourceLedgerUp()
        {
            try
            {
                if ((dgvSourceList.RowCount > 0) && (dgvSourceList.SelectedRows.Count > 0))
                {
                    int r = dgvSourceList.Rows.Count;
                    int index = dgvSourceList.SelectedCells[0].OwningRow.Index;
                    if (index == 0)
                    {
                        return;
                    }
                    dgvSourceList.ClearSelection();
                    dgvSourceList.Rows[index - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Moves the selection one row down and stops at the last row, r - 1. Example: r = 3 with
        /// row 2 selected returns unchanged. Does nothing with no rows or no selection, and
        /// discards any exception.
        /// </summary>
        private void moveSourceLedgerDown()
        {
            try
            {
                if ((dgvSourceList.RowCount > 0) && (dgvSourceList.SelectedRows.Count > 0))
                {
                    int r = dgvSourceList.Rows.Count;
                    int index = dgvSourceList.SelectedCells[0].OwningRow.Index;
                    if (index == (r - 1))
                    {
                        return;
                    }
                    dgvSourceList.ClearSelection();
                    dgvSourceList.Rows[index + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Hides toolTipTitle for the consignee id box on any typed character.
        /// </summary>
        private void txtDESTINATIONID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtDESTINATIONID);
        }
        /// <summary>
        /// Same pattern as the consignor box: Down enters and steps through the consignee grid.
        /// Enter takes the top suggestion and moves focus to the From Location box.
        /// </summary>
        private void txtDESTINATIONID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvDestinationList;
                if ((dgvDestinationList.RowCount > 0) && (dgvDestinationList.SelectedRows.Count > 0))
                {
                    int r = dgvDestinationList.Rows.Count;
                    int index = dgvDestinationList.SelectedCells[0].OwningRow.Index;
                    if (index == (r - 1))
                    {
                        return;
                    }
                    dgvDestinationList.ClearSelection();
                    dgvDestinationList.Rows[index + 1].Selected = true;
                    dgvDestinationList.CurrentCell = dgvDestinationList.Rows[index + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvDestinationList.Visible && dgvDestinationList.Rows.Count > 0)
                {
                    txtDESTINATIONID.Text = dgvDestinationList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtDESTINATIONNAME.Text = dgvDestinationList.Rows[0].Cells[1].FormattedValue.ToString();
                    dgvDestinationList.Focus();
                    dgvDestinationList.Visible = false;
                    txtFROMLOCATION.Focus();
                }
            }
        }
        /// <summary>
        /// Shift+Tab, the same key combination as for the consignor box, hides the consignee grid.
        /// </summary>
        private void txtDESTINATIONID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvDestinationList.Visible = false;
            }
        }
        /// <summary>
        /// Re-queries and rebinds on every key release and reselects row 0; empty text hides and
        /// unbinds the grid.
        /// </summary>
        private void txtDESTINATIONID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtDESTINATIONID.Text.Trim()))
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
        /// Uses the same LEDGER action as the consignor lookup, so both boxes search the same party
        /// list. Returns null on empty text or a SQL error.
        /// </summary>
        private DataTable PopulateDestinationDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtDESTINATIONID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtDESTINATIONID.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                else { return null; }
            }
            catch (SqlException) { return null; }
            finally { con.Close(); }
        }
        /// <summary>
        /// Emptying the consignee id also empties the consignee name.
        /// </summary>
        private void txtDESTINATIONID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtDESTINATIONID.Text.Trim()))
            {
                txtDESTINATIONNAME.Text = "";
            }
        }
        private void dgvDestinationList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvDestinationList.ClearSelection();
        }
        /// <summary>
        /// Same grid keys as the consignor grid; Enter copies the CurrentCell row and moves on to
        /// the From Location box.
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
            if (e.KeyCode == Keys.Return)
            {
                if (dgvDestinationList.Rows.Count > 0)
                {
                    txtDESTINATIONID.Text = dgvDestinationList.Rows[dgvDestinationList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtDESTINATIONNAME.Text = dgvDestinationList.Rows[dgvDestinationList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    dgvDestinationList.Visible = false;
                    txtFROMLOCATION.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtDESTINATIONID.Select(0, txtDESTINATIONID.Text.Trim().Length);
                txtDESTINATIONID.Focus();
            }
        }
        /// <summary>
        /// Consignee counterpart of the upward step; stops at row 0 and does nothing without rows
        /// or a selection.
        /// </summary>
        private void moveDestinationLedgerUp()
        {
            try
            {
                if ((dgvDestinationList.RowCount > 0) && (dgvDestinationList.SelectedRows.Count > 0))
                {
                    int r = dgvDestinationList.Rows.Count;
                    int index = dgvDestinationList.SelectedCells[0].OwningRow.Index;
                    if (index == 0)
                    {
                        return;
                    }
                    dgvDestinationList.ClearSelection();
                    dgvDestinationList.Rows[index - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Consignee counterpart of the downward step; stops at the last row.
        /// </summary>
        private void moveDestinationLedgerDown()
        {
            try
            {
                if ((dgvDestinationList.RowCount > 0) && (dgvDestinationList.SelectedRows.Count > 0))
                {
                    int r = dgvDestinationList.Rows.Count;
                    int index = dgvDestinationList.SelectedCells[0].OwningRow.Index;
                    if (index == (r - 1))
                    {
                        return;
                    }
                    dgvDestinationList.ClearSelection();
                    dgvDestinationList.Rows[index + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Hides toolTipTitle for the From Location box on any typed character.
        /// </summary>
        private void txtFROMLOCATION_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtFROMLOCATION);
        }
        /// <summary>
        /// Location suggestions fill a single box, so only cell 0 is used. Enter takes the top
        /// suggestion and moves on to the To Location box.
        /// </summary>
        private void txtFROMLOCATION_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvFromLocation;
                if ((dgvFromLocation.RowCount > 0) && (dgvFromLocation.SelectedRows.Count > 0))
                {
                    int r = dgvFromLocation.Rows.Count;
                    int index = dgvFromLocation.SelectedCells[0].OwningRow.Index;
                    if (index == (r - 1))
                    {
                        return;
                    }
                    dgvFromLocation.ClearSelection();
                    dgvFromLocation.Rows[index + 1].Selected = true;
                    dgvFromLocation.CurrentCell = dgvFromLocation.Rows[index + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvFromLocation.Visible && dgvFromLocation.Rows.Count > 0)
                {
                    txtFROMLOCATION.Text = dgvFromLocation.Rows[0].Cells[0].FormattedValue.ToString();
                    dgvFromLocation.Focus();
                    dgvFromLocation.Visible = false;
                    txtTOLOCATION.Focus();
                }
            }
        }
        /// <summary>
        /// Shift+Tab hides the From Location grid.
        /// </summary>
        private void txtFROMLOCATION_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvFromLocation.Visible = false;
            }
        }
        /// <summary>
        /// Re-queries on every key release while the box has text; empty text hides and unbinds the
        /// grid.
        /// </summary>
        private void txtFROMLOCATION_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtFROMLOCATION.Text.Trim()))
            {
                dgvFromLocation.Visible = true;
                dgvFromLocation.DataSource = PopulateFromLocationDataGridView();
                if (dgvFromLocation.Rows.Count > 0)
                {
                    dgvFromLocation.Rows[0].Selected = true;
                    dgvFromLocation.CurrentCell = dgvFromLocation.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvFromLocation.DataSource = null;
                dgvFromLocation.Visible = false;
            }
        }
        /// <summary>
        /// Action FROMLOCATION. Unlike the party and vehicle lookups, it also passes the session
        /// and firm, so suggestions are scoped like the search itself.
        /// </summary>
        private DataTable PopulateFromLocationDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtFROMLOCATION.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "FROMLOCATION");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtFROMLOCATION.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                else { return null; }
            }
            catch (SqlException) { return null; }
            finally { con.Close(); }
        }
        private void txtFROMLOCATION_Leave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Clears the binding's selection; KeyUp reselects row 0 afterwards.
        /// </summary>
        private void dgvFromLocation_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvFromLocation.ClearSelection();
        }
        /// <summary>
        /// Enter copies cell 0 of the CurrentCell row, hides the grid and moves to the To Location
        /// box. Escape returns to the box with its text selected.
        /// </summary>
        private void dgvFromLocation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveFromLocationLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveFromLocationLedgerDown();
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvFromLocation.Rows.Count > 0)
                {
                    txtFROMLOCATION.Text = dgvFromLocation.Rows[dgvFromLocation.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    dgvFromLocation.Visible = false;
                    txtTOLOCATION.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtFROMLOCATION.Select(0, txtFROMLOCATION.Text.Trim().Length);
                txtFROMLOCATION.Focus();
            }
        }
        /// <summary>
        /// Upward step for the From Location grid; stops at row 0.
        /// </summary>
        private void moveFromLocationLedgerUp()
        {
            try
            {
                if ((dgvFromLocation.RowCount > 0) && (dgvFromLocation.SelectedRows.Count > 0))
                {
                    int r = dgvFromLocation.Rows.Count;
                    int index = dgvFromLocation.SelectedCells[0].OwningRow.Index;
                    if (index == 0)
                    {
                        return;
                    }
                    dgvFromLocation.ClearSelection();
                    dgvFromLocation.Rows[index - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Downward step for the From Location grid; stops at the last row.
        /// </summary>
        private void moveFromLocationLedgerDown()
        {
            try
            {
                if ((dgvFromLocation.RowCount > 0) && (dgvFromLocation.SelectedRows.Count > 0))
                {
                    int r = dgvFromLocation.Rows.Count;
                    int index = dgvFromLocation.SelectedCells[0].OwningRow.Index;
                    if (index == (r - 1))
                    {
                        return;
                    }
                    dgvFromLocation.ClearSelection();
                    dgvFromLocation.Rows[index + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Hides toolTipTitle for the To Location box on any typed character.
        /// </summary>
        private void txtTOLOCATION_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtTOLOCATION);
        }
        /// <summary>
        /// Enter takes the top suggestion and moves focus to the invoice number box, which has no
        /// suggestion grid of its own.
        /// </summary>
        private void txtTOLOCATION_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvToLocation;
                if ((dgvToLocation.RowCount > 0) && (dgvToLocation.SelectedRows.Count > 0))
                {
                    int r = dgvToLocation.Rows.Count;
                    int index = dgvToLocation.SelectedCells[0].OwningRow.Index;
                    if (index == (r - 1))
                    {
                        return;
                    }
                    dgvToLocation.ClearSelection();
                    dgvToLocation.Rows[index + 1].Selected = true;
                    dgvToLocation.CurrentCell = dgvToLocation.Rows[index + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvToLocation.Visible && dgvToLocation.Rows.Count > 0)
                {
                    txtTOLOCATION.Text = dgvToLocation.Rows[0].Cells[0].FormattedValue.ToString();
                    dgvToLocation.Focus();
                    dgvToLocation.Visible = false;
                    txtINVOICENO.Focus();
                }
            }
        }
        /// <summary>
        /// Shift+Tab hides the To Location grid, which shares its screen position with the From
        /// Location grid.
        /// </summary>
        private void txtTOLOCATION_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvToLocation.Visible = false;
            }
        }
        /// <summary>
        /// Re-queries on every key release while the box has text; empty text hides and unbinds the
        /// grid.
        /// </summary>
        private void txtTOLOCATION_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtTOLOCATION.Text.Trim()))
            {
                dgvToLocation.Visible = true;
                dgvToLocation.DataSource = PopulateToLocationDataGridView();
                if (dgvToLocation.Rows.Count > 0)
                {
                    dgvToLocation.Rows[0].Selected = true;
                    dgvToLocation.CurrentCell = dgvToLocation.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvToLocation.DataSource = null;
                dgvToLocation.Visible = false;
            }
        }
        /// <summary>
        /// Action TOLOCATION, scoped by session and firm like the From Location lookup.
        /// </summary>
        private DataTable PopulateToLocationDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtTOLOCATION.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "TOLOCATION");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtTOLOCATION.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                else { return null; }
            }
            catch (SqlException) { return null; }
            finally { con.Close(); }
        }
        private void txtTOLOCATION_Leave(object sender, EventArgs e)
        {
        }
        private void dgvToLocation_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvToLocation.ClearSelection();
        }
        /// <summary>
        /// Enter copies cell 0 of the CurrentCell row, hides the grid and moves to the invoice
        /// number box. Escape returns to the box with its text selected.
        /// </summary>
        private void dgvToLocation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveToLocationLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveToLocationLedgerDown();
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvToLocation.Rows.Count > 0)
                {
                    txtTOLOCATION.Text = dgvToLocation.Rows[dgvToLocation.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    dgvToLocation.Visible = false;
                    txtINVOICENO.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtTOLOCATION.Select(0, txtTOLOCATION.Text.Trim().Length);
                txtTOLOCATION.Focus();
            }
        }
        /// <summary>
        /// Upward step for the To Location grid; stops at row 0.
        /// </summary>
        private void moveToLocationLedgerUp()
        {
            try
            {
                if ((dgvToLocation.RowCount > 0) && (dgvToLocation.SelectedRows.Count > 0))
                {
                    int r = dgvToLocation.Rows.Count;
                    int index = dgvToLocation.SelectedCells[0].OwningRow.Index;
                    if (index == 0)
                    {
                        return;
                    }
                    dgvToLocation.ClearSelection();
                    dgvToLocation.Rows[index - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Downward step for the To Location grid; stops at the last row.
        /// </summary>
        private void moveToLocationLedgerDown()
        {
            try
            {
                if ((dgvToLocation.RowCount > 0) && (dgvToLocation.SelectedRows.Count > 0))
                {
                    int r = dgvToLocation.Rows.Count;
                    int index = dgvToLocation.SelectedCells[0].OwningRow.Index;
                    if (index == (r - 1))
                    {
                        return;
                    }
                    dgvToLocation.ClearSelection();
                    dgvToLocation.Rows[index + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Hides toolTipTitle for the vehicle box on any typed character.
        /// </summary>
        private void txtVEHICLENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtVEHICLENO);
        }
        /// <summary>
        /// Down enters the vehicle grid. Enter takes the top suggestion and moves focus to the
        /// Search button, so a following Enter triggers the search.
        /// </summary>
        private void txtVEHICLENO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvVehOwnerList;
                if ((dgvVehOwnerList.RowCount > 0) && (dgvVehOwnerList.SelectedRows.Count > 0))
                {
                    int r = dgvVehOwnerList.Rows.Count;
                    int index = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (index == (r - 1))
                    {
                        return;
                    }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[index + 1].Selected = true;
                    dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[index + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvVehOwnerList.Visible && dgvVehOwnerList.Rows.Count > 0)
                {
                    txtVEHICLENO.Text = dgvVehOwnerList.Rows[0].Cells[0].FormattedValue.ToString();
                    dgvVehOwnerList.Focus();
                    dgvVehOwnerList.Visible = false;
                    btnSEARCH.Focus();
                }
            }
        }
        /// <summary>
        /// Shift+Tab hides the vehicle grid.
        /// </summary>
        private void txtVEHICLENO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvVehOwnerList.Visible = false;
            }
        }
        /// <summary>
        /// Re-queries on every key release while the box has text. The Search button leaves this
        /// grid's visibility untouched.
        /// </summary>
        private void txtVEHICLENO_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                dgvVehOwnerList.Visible = true;
                dgvVehOwnerList.DataSource = PopulateVehicleNoDataGridView();
                if (dgvVehOwnerList.Rows.Count > 0)
                {
                    dgvVehOwnerList.Rows[0].Selected = true;
                    dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;
            }
        }
        /// <summary>
        /// Action VEHICLE with only the search term; unlike the location lookups, it is not scoped
        /// by session or firm.
        /// </summary>
        private DataTable PopulateVehicleNoDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "VEHICLE");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtVEHICLENO.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                else { return null; }
            }
            catch (SqlException) { return null; }
            finally { con.Close(); }
        }
        private void txtVEHICLENO_Leave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Clears the binding's selection; KeyUp reselects row 0 afterwards.
        /// </summary>
        private void dgvVehOwnerList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvVehOwnerList.ClearSelection();
        }
        /// <summary>
        /// Enter copies cell 0 of the CurrentCell row, hides the grid and moves focus to the Search
        /// button. Escape returns to the vehicle box with its text selected.
        /// </summary>
        private void dgvVehOwnerList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveVNumberLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveVNumberLedgerDown();
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvVehOwnerList.Rows.Count > 0)
                {
                    txtVEHICLENO.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    dgvVehOwnerList.Visible = false;
                    btnSEARCH.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().Length);
                txtVEHICLENO.Focus();
            }
        }
        /// <summary>
        /// Upward step for the vehicle grid; stops at row 0.
        /// </summary>
        private void moveVNumberLedgerUp()
        {
            try
            {
                if ((dgvVehOwnerList.RowCount > 0) && (dgvVehOwnerList.SelectedRows.Count > 0))
                {
                    int r = dgvVehOwnerList.Rows.Count;
                    int index = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (index == 0)
                    {
                        return;
                    }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[index - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Downward step for the vehicle grid; stops at the last row.
        /// </summary>
        private void moveVNumberLedgerDown()
        {
            try
            {
                if ((dgvVehOwnerList.RowCount > 0) && (dgvVehOwnerList.SelectedRows.Count > 0))
                {
                    int r = dgvVehOwnerList.Rows.Count;
                    int index = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (index == (r - 1))
                    {
                        return;
                    }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[index + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// The name boxes are display-only. Delete is swallowed here and every character in
        /// KeyPress, and the designer takes them out of tab order. They change only when a
        /// suggestion is picked or the id box is emptied.
        /// </summary>
        private void txtSOURCENAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void txtSOURCENAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Swallows every typed character in the consignee name box, which is filled only from the
        /// consignee suggestions.
        /// </summary>
        private void txtDESTINATIONNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void txtDESTINATIONNAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
       
        /// <summary>
        /// Signature used to hand a note to the detail report form: note number, session, the firm
        /// combo control and the organization. The View action binds it to
        /// CONSIGNMENTNOTEREPORTFORM.CONSIGNMENTNOTEDETAILDATA.
        /// </summary>
        public delegate void delPASSDATA(string challanno, string ssn, ComboBox subfm, string fm);
    }
}
