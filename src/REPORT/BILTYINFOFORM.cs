/*
 * Shows one bilty (trip record) as a Crystal Report inside a form that fills the window. The
 * caller first passes the bilty number, transporter id, session, sub-firm, firm, weight precision
 * and a layout key through BILTYDETAIL or BILTYDETAILOTHER. Only after that should the form be
 * shown. When the Load event fires, it runs several parameterized lookups. These fetch company tax
 * numbers, the party ids stored on the trip, the bill-to, consignor and consignee names and
 * addresses, and the driver's licence. The results are kept in string fields and then passed as
 * report parameters. A final joined query supplies the report rows. Closing the form detaches and
 * disposes the loaded report.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    /// <summary>
    /// Each instance shows one bilty report. Every key it needs is held in fields, because the Load
    /// handler takes no arguments.
    /// </summary>
    public class BILTYINFOFORM : Form
    {
        private SqlConnection con;
        private SqlDataAdapter da;
        private DataTable dt;
        /// <summary>
        /// Each DataSet holds the result of one lookup in Load. It is replaced each time that
        /// lookup runs, and only its first row is read.
        /// </summary>
        private DataSet dsCMPINFO, dsBILTYINFO, dsBILLTO, dsCONSIGNOR, dsCONSIGNEE, dsDRIVER;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// The string fields start out empty, so any lookup that finds no row leaves empty text in
        /// the report parameter. The three address fields are built with +=, so each one is meant
        /// to be filled only once per form instance.
        /// </summary>
        string getbitext = "", sno = "", transporterid = "", driverlicno = "", gstno = "", cinno = "", billtoid = "", consignorid = "", consigneeid = "", driverid = "",
        billtoname = "", billtogstinno = "", billtoaddress = "", consignorname = "", consignorgstinno = "", consignoraddress = "", consigneename = "", consigneegstinno = "", consigneeaddress = "", header = "";
        /// <summary>
        /// The value 2 is used only if neither detail method runs. Otherwise it is replaced by the
        /// caller's weight precision and sent to the report as AllowedDecimal.
        /// </summary>
        int alloweddecimal = 2;
        private ReportDocument rd;
        /// <summary>
        /// These stay null until BILTYDETAIL or BILTYDETAILOTHER sets them. Load binds them as
        /// query parameters.
        /// </summary>
        string biltyno, session, subfirm, firm;
        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        /// <summary>
        /// CreateConnection has to run before SqlCon is read. The form copies only the connection
        /// string into its own SqlConnection, which every adapter in Load shares.
        /// </summary>
        public BILTYINFOFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Stores the lookup keys, read and trimmed from the caller's controls. It must run before
        /// Show, because the Load event reads these fields. For example, a txtBilty value of " 105
        /// " is stored as "105".
        /// </summary>
        public void BILTYDETAIL(string bitext, TextBox txtBilty, TextBox txtTransporterId, int weightdecimal, string ssn, ComboBox subfm, string fm)
        {
            getbitext = bitext;
            biltyno = txtBilty.Text.Trim();
            transporterid = txtTransporterId.Text.Trim();
            alloweddecimal = weightdecimal;
            session = ssn;
            subfirm = subfm.Text.Trim();
            firm = fm;
        }

        /// <summary>
        /// Works the same as BILTYDETAIL, except that the sub-firm arrives as a plain string. That
        /// string is stored as given, with no trimming.
        /// </summary>
        public void BILTYDETAILOTHER(string bitext, TextBox txtBilty, TextBox txtTransporterId, int weightdecimal, string ssn, string subfm, string fm)
        {
            getbitext = bitext;
            biltyno = txtBilty.Text.Trim();
            transporterid = txtTransporterId.Text.Trim();
            alloweddecimal = weightdecimal;
            session = ssn;
            subfirm = subfm;
            firm = fm;
        }

        /// <summary>
        /// The lookups run in order. The trip lookup must come before the three party lookups and
        /// the driver lookup, because it supplies their PartyId values. If no trip row is found,
        /// those ids stay empty strings and are bound exactly as they are.
        /// </summary>
        private void BILTYINFOFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // Finds the company row by organization name, using the sub-firm. From the first
                // row, the TIN_No column becomes gstno and the CST_No column becomes cinno.
                string qrycompanyinfo = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No from PCSNP_FIRM where Organization_Name=@Organization_Name";
                da = new SqlDataAdapter(qrycompanyinfo, con);
                da.SelectCommand.Parameters.AddWithValue("@Organization_Name", subfirm);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    gstno = dsCMPINFO.Tables["PCSNP_FIRM"].Rows[0]["TIN_No"].ToString();
                    cinno = dsCMPINFO.Tables["PCSNP_FIRM"].Rows[0]["CST_No"].ToString();
                }

                // This lookup filters on the transporter id, like the report query below, so the
                // ids and the report rows are matched by the same keys.
                string qrybiltyinfo = "select TH_BillToId,TH_FPartyId,TH_TPartyId,TH_DriverId from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_TransporterId=@TH_TransporterId and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm ";
                da = new SqlDataAdapter(qrybiltyinfo, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", biltyno);
                da.SelectCommand.Parameters.AddWithValue("@TH_TransporterId", transporterid);
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Bilty");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                dsBILTYINFO = new DataSet();
                da.Fill(dsBILTYINFO, "PCSNP_TRIPHISTORY");
                if (dsBILTYINFO.Tables["PCSNP_TRIPHISTORY"].Rows.Count > 0)
                {
                    // Only the first matching trip row is read. Its bill-to, from-party, to-party
                    // and driver ids drive the next four lookups.
                    billtoid = dsBILTYINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_BillToId"].ToString();
                    consignorid = dsBILTYINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_FPartyId"].ToString();
                    consigneeid = dsBILTYINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_TPartyId"].ToString();
                    driverid = dsBILTYINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_DriverId"].ToString();
                }

                // Looks up the bill-to party by id. Only the name, GSTIN and the address columns
                // used below are read.
                string qrybilltoinfo = "select PartyName,Address,Area,City,State,StateCode,Country,PinCode,GSTIN from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(qrybilltoinfo, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", billtoid);
                dsBILLTO = new DataSet();
                da.Fill(dsBILLTO, "PCSNP_PARTYMASTER");
                if (dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    billtoname = dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                    billtogstinno = dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["GSTIN"].ToString();
                    // Builds the address piece by piece and skips empty parts. For example,
                    // Address "Plot 4", City "Town", State "Region", Country "Land" and PinCode
                    // "100" give "Plot 4, Town, Region\n, Land - 100".
                    billtoaddress += string.IsNullOrEmpty(dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["Address"].ToString()) ? "" : dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["Address"].ToString().Trim();
                    billtoaddress += string.IsNullOrEmpty(dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["City"].ToString()) ? "" : ", " + dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["City"].ToString().Trim();
                    // The State step always ends with a newline, even when State is empty. This
                    // puts Country and PinCode on a second line.
                    billtoaddress += string.IsNullOrEmpty(dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["State"].ToString()) ? "\n" : ", " + dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["State"].ToString().Trim() + "\n";
                    billtoaddress += string.IsNullOrEmpty(dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["Country"].ToString()) ? "" : ", " + dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["Country"].ToString().Trim();
                    billtoaddress += string.IsNullOrEmpty(dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["PinCode"].ToString()) ? "" : " - " + dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["PinCode"].ToString().Trim();
                }

                // Looks up the consignor by its from-party id. The address is built with the same
                // rules as the bill-to address.
                string qryconsignorinfo = "select PartyName,Address,Area,City,State,StateCode,Country,PinCode,GSTIN from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(qryconsignorinfo, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", consignorid);
                dsCONSIGNOR = new DataSet();
                da.Fill(dsCONSIGNOR, "PCSNP_PARTYMASTER");
                if (dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    consignorname = dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                    consignorgstinno = dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["GSTIN"].ToString();
                    consignoraddress += string.IsNullOrEmpty(dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["Address"].ToString()) ? "" : dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["Address"].ToString().Trim();
                    consignoraddress += string.IsNullOrEmpty(dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["City"].ToString()) ? "" : ", " + dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["City"].ToString().Trim();
                    consignoraddress += string.IsNullOrEmpty(dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["State"].ToString()) ? "\n" : ", " + dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["State"].ToString().Trim() + "\n";
                    consignoraddress += string.IsNullOrEmpty(dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["Country"].ToString()) ? "" : ", " + dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["Country"].ToString().Trim();
                    consignoraddress += string.IsNullOrEmpty(dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["PinCode"].ToString()) ? "" : " - " + dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["PinCode"].ToString().Trim();
                }

                // Looks up the consignee by its to-party id. The address is built with the same
                // rules as the bill-to address.
                string qryconsigneeinfo = "select PartyName,Address,Area,City,State,StateCode,Country,PinCode,GSTIN from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(qryconsigneeinfo, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", consigneeid);
                dsCONSIGNEE = new DataSet();
                da.Fill(dsCONSIGNEE, "PCSNP_PARTYMASTER");
                if (dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    consigneename = dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                    consigneegstinno = dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["GSTIN"].ToString();
                    consigneeaddress += string.IsNullOrEmpty(dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["Address"].ToString()) ? "" : dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["Address"].ToString().Trim();
                    consigneeaddress += string.IsNullOrEmpty(dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["City"].ToString()) ? "" : ", " + dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["City"].ToString().Trim();
                    consigneeaddress += string.IsNullOrEmpty(dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["State"].ToString()) ? "\n" : ", " + dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["State"].ToString().Trim() + "\n";
                    consigneeaddress += string.IsNullOrEmpty(dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["Country"].ToString()) ? "" : ", " + dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["Country"].ToString().Trim();
                    consigneeaddress += string.IsNullOrEmpty(dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["PinCode"].ToString()) ? "" : " - " + dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["PinCode"].ToString().Trim();
                }

                // Looks up the driver in the party master. Only the LicenseNo column is used, and
                // it becomes the DRIVERLICNO parameter.
                string qrydriverinfo = "select PartyName,Address,Area,City,State,StateCode,Country,PinCode,GSTIN,LicenseNo from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(qrydriverinfo, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", driverid);
                dsDRIVER = new DataSet();
                da.Fill(dsDRIVER, "PCSNP_PARTYMASTER");
                if (dsDRIVER.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    driverlicno = dsDRIVER.Tables["PCSNP_PARTYMASTER"].Rows[0]["LicenseNo"].ToString();
                }

                // Fetches the report rows using the same five filters as the trip lookup. The
                // inner join adds the sub-firm's header, footer and images. A trip whose sub-firm
                // has no PCSNP_HEADERFOOTER row therefore produces no rows.
                string query = "select PCSNP_TRIPHISTORY.TH_FPartyName as MFPartyName,PCSNP_TRIPHISTORY.TH_TPartyName as MTPartyName,PCSNP_TRIPHISTORY.TH_DriverName,PCSNP_TRIPHISTORY.TH_TMaterial,PCSNP_TRIPHISTORY.TH_VehicleNo,PCSNP_TRIPHISTORY.TH_InvoiceNo,PCSNP_TRIPHISTORY.TH_InvoiceDate,PCSNP_TRIPHISTORY.TH_InvoiceValue,PCSNP_TRIPHISTORY.TH_GROSSWEIGHT,PCSNP_TRIPHISTORY.TH_TAREWEIGHT,PCSNP_TRIPHISTORY.TH_NETWEIGHT,PCSNP_TRIPHISTORY.TH_LRWeight,PCSNP_TRIPHISTORY.TH_RecvdWeight,PCSNP_TRIPHISTORY.TH_FreightWeight,PCSNP_TRIPHISTORY.TH_BillWeight,PCSNP_TRIPHISTORY.TH_FUELQUANTITY,PCSNP_TRIPHISTORY.TH_FuelAmt,PCSNP_TRIPHISTORY.TH_DriverTripAmt,PCSNP_TRIPHISTORY.TH_SlipNo,PCSNP_TRIPHISTORY.TH_LoadingRate,PCSNP_TRIPHISTORY.TH_LoadingAmount,PCSNP_TRIPHISTORY.TH_UnLoadingRate,PCSNP_TRIPHISTORY.TH_UnLoadingAmount,PCSNP_HEADERFOOTER.BILTYHEADER,PCSNP_HEADERFOOTER.BILTYFOOTER,PCSNP_HEADERFOOTER.LOGOIMAGE,PCSNP_HEADERFOOTER.PRINTIMAGE from PCSNP_TRIPHISTORY INNER JOIN PCSNP_HEADERFOOTER on PCSNP_TRIPHISTORY.SubFirm=PCSNP_HEADERFOOTER.SUBFIRM where PCSNP_TRIPHISTORY.TH_No=@TH_No and PCSNP_TRIPHISTORY.TH_TransporterId=@TH_TransporterId and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm";

                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", biltyno);
                da.SelectCommand.Parameters.AddWithValue("@TH_TransporterId", transporterid);
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Bilty");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                dt = new DataTable();
                da.Fill(dt);
                // With no rows, no report is loaded. The viewer stays empty and no message is
                // shown.
                if (dt.Rows.Count > 0)
                {
                    rd = new ReportDocument();
                    // The layout key picks one of three report files. Equals is case-sensitive, so
                    // any value other than exactly "BILTYFOUR" or "BILTYFIVE" falls through to the
                    // default layout.
                    if (getbitext.Equals("BILTYFOUR"))
                    {
                        rd.Load(@"C:\TMSOFTWAREREPORTS\BILTYFOURINFOREPORT.rpt");
                    }
                    else if (getbitext.Equals("BILTYFIVE"))
                    {
                        rd.Load(@"C:\TMSOFTWAREREPORTS\BILTYFIVEINFOREPORT.rpt");
                    }
                    else
                    {
                        rd.Load(@"C:\TMSOFTWAREREPORTS\BILTYINFOREPORT.rpt");
                    }
                    // The data source is set before the parameters. Each parameter name has to
                    // match a parameter defined in the loaded .rpt file.
                    rd.SetDataSource(dt);
                    rd.SetParameterValue("FIRM", firm);
                    rd.SetParameterValue("SNO", sno);
                    rd.SetParameterValue("HEADER", header);
                    rd.SetParameterValue("AllowedDecimal", alloweddecimal);
                    // The label prefixes are always added, so an empty value still prints as "GST
                    // NO.: ", "CIN NO.: " or "GSTIN No.: ".
                    rd.SetParameterValue("GSTNO", "GST NO.: " + gstno);
                    rd.SetParameterValue("CINNO", "CIN NO.: " + cinno);
                    rd.SetParameterValue("DRIVERLICNO", driverlicno);
                    rd.SetParameterValue("BILLTOADDRESS", billtoaddress);
                    rd.SetParameterValue("CONSGINORADDRESS", consignoraddress);
                    rd.SetParameterValue("CONSIGNEEADDRESS", consigneeaddress);
                    rd.SetParameterValue("BILLTOGSTINNO", "GSTIN No.: " + billtogstinno);
                    rd.SetParameterValue("CONSIGNORGSTINNO", "GSTIN No.: " + consignorgstinno);
                    rd.SetParameterValue("CONSIGNEEGSTINNO", "GSTIN No.: " + consigneegstinno);
                    // The viewer receives the document only after the data and all parameters are
                    // in place.
                    crystalReportViewer1.ReportSource = rd;
                }
            }

            catch (SqlException sqex)
            {
                // Shows the full exception text, including the stack trace, instead of only the
                // message.
                MessageBox.Show(sqex.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // SqlDataAdapter.Fill opens and closes a closed connection by itself, so this
                // Close has nothing left to do after normal runs.
                con.Close();
            }
        }

        /// <summary>
        /// Escape closes the form only after the user confirms with OK. KeyPreview, set in
        /// InitializeComponent, lets the form see the key even while the viewer has focus.
        /// </summary>
        private void BILTYINFOFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Releases the report when the form closes, whether or not Load ever created one.
        /// </summary>
        private void BILTYINFOFORM_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (crystalReportViewer1 != null)
                {
                    // The viewer is detached before the document is closed, so it no longer points
                    // at a disposed report.
                    crystalReportViewer1.ReportSource = null;
                }
                if (rd != null)
                {
                    rd.Close();
                    rd.Dispose();
                    rd = null;
                }
                // Forces a collection and waits for finalizers, so the report objects released
                // above are finalized before the form goes away.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }

            catch (Exception ex)
            {
                MessageBox.Show("Error releasing report resources: " + ex.Message);
            }
        }

        /// <summary>
        /// The components container is disposed only on an explicit Dispose call, not during
        /// finalization.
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
        /// Builds the viewer so that it fills the form. Its close, refresh and logo controls are
        /// turned off. This method also wires up the Load, KeyDown and FormClosing handlers that
        /// drive the rest of the form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BILTYINFOFORM));
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = Cursors.Default;
            this.crystalReportViewer1.Dock = DockStyle.Fill;
            this.crystalReportViewer1.Location = new Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowLogo = false;
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new Size(933, 485);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // BILTYINFOFORM
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(933, 485);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "BILTYINFOFORM";
            this.Text = "BILTY INFO REPORT";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosing += new FormClosingEventHandler(this.BILTYINFOFORM_FormClosing);
            this.Load += new EventHandler(this.BILTYINFOFORM_Load);
            this.KeyDown += new KeyEventHandler(this.BILTYINFOFORM_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
