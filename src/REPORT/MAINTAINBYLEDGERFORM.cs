/*
 * A report window that lists one worker's completed vehicle maintenance entries for a date range
 * and shows them in a Crystal Reports viewer. The caller passes the filter values through
 * MLEDGERDATA before showing the form, and the Load handler reads them. Load picks one of four
 * queries, depending on whether a vehicle number and a bill-to party id were given. It fills a
 * DataTable, binds it to a report file together with firm, sub-firm and header parameters, and
 * hands the report to the viewer. FormClosing detaches the report and releases it.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    /// <summary>
    /// Shows vehicle maintenance work done by one worker over a date range. It can be narrowed by
    /// vehicle and by bill-to party, and is always limited to sub-firm, firm and session.
    /// </summary>
    public class MAINTAINBYLEDGERFORM : Form
    {
        /// <summary>
        /// CreateConnection runs before SqlCon is read. con is a separate SqlConnection built from
        /// that connection string, so closing con in Load does not close dlac's own connection
        /// object.
        /// </summary>
        public MAINTAINBYLEDGERFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// con is the only connection the report query uses. Fill opens it when it is closed and
        /// closes it again, and Load closes it once more in its finally block.
        /// </summary>
        SqlConnection con; SqlDataAdapter da; SqlCommand cmd; DataTable dt;
        /// <summary>
        /// Holds the loaded report for as long as the viewer shows it. FormClosing closes and
        /// disposes it; Dispose does not touch it.
        /// </summary>
        ReportDocument rd;

        private IContainer components = null;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        /// <summary>
        /// Every one of these except header is set only by MLEDGERDATA. header is rebuilt on each
        /// Load from labourname and the two date strings.
        /// </summary>
        string header = "", vehicleno, vehicletype, vehicleproid, vehicleproname, labourid, labourname,
            fromdate, todate, subfirm, firm, session;

        /// <summary>
        /// Only stores the values and runs no query, so it must be called before the form is shown
        /// for Load to see them. The dates stay strings until Load parses them, and vehproid is
        /// matched against the trip's bill-to party id, not against a vehicle.
        /// </summary>
        public void MLEDGERDATA(string vehno, string vehtype, string vehproid, string vehproname, string laburid, string laburname,
            string fdt, string tdt, string sbfm, string fm, string ssn)
        {
            vehicleno = vehno;
            vehicletype = vehtype;
            vehicleproid = vehproid;
            vehicleproname = vehproname;
            labourid = laburid;
            labourname = laburname;
            fromdate = fdt;
            todate = tdt;
            subfirm = sbfm;
            firm = fm;
            session = ssn;
        }

        private void MAINTAINBYLEDGERFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // The dates are placed in the title exactly as passed in, separated by a single
                // space, with no reformatting.
                header = "VEHICLE MAINTENANCE BY (" + labourname + ") BETWEEN " + fromdate + " " + todate + " REPORT";

                // An empty or null string means "no filter" for that value. Vehicle only adds a
                // TH_VehicleNo condition, party only adds TH_BillToId, and both add both. Every
                // branch keeps the labour, date, type "VM", status "C", sub-firm, firm and session
                // conditions.
                if (string.IsNullOrEmpty(vehicleno) && string.IsNullOrEmpty(vehicleproid))
                {
                    // The two inner joins drop any trip row whose bill-to id has no party master
                    // row or whose vehicle number has no vehicle master row, so such entries never
                    // reach the report. BETWEEN includes both end dates.
                    string s = "select PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo,PCSNP_TRIPHISTORY.TH_VehicleType,PCSNP_TRIPHISTORY.TH_BillToId,PCSNP_TRIPHISTORY.TH_LabourId,PCSNP_TRIPHISTORY.TH_LabourName,TH_AMOUNT,PCSNP_TRIPHISTORY.TH_Remark, PCSNP_TRIPHISTORY.TH_TripType,PCSNP_PARTYMASTER.PartyName,PCSNP_VEHICLEMASTER.VEHICLETYPE from PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER on PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId INNER JOIN PCSNP_VEHICLEMASTER on PCSNP_TRIPHISTORY.TH_VehicleNo=PCSNP_VEHICLEMASTER.VEHICLENO where PCSNP_TRIPHISTORY.TH_LabourId = @LabourId and PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm and PCSNP_TRIPHISTORY.Session=@Session";
                    da = new SqlDataAdapter(s, con);
                    da.SelectCommand.Parameters.AddWithValue("@LabourId", labourid);
                    // Convert.ToDateTime parses with the current culture. A string it cannot parse
                    // throws FormatException, which the general catch shows, and no report is
                    // bound.
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "VM");
                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    dt = new DataTable();
                    da.Fill(dt);

                    // The report is loaded from a fixed local path, so that file must exist on
                    // every machine. A load failure is caught below and leaves the viewer empty.
                    rd = new ReportDocument();
                    rd.Load(@"C:\TMSOFTWAREREPORTS\MAINTENANCEREPORT.rpt");
                    // Data and parameters are set before the document is given to the viewer, so
                    // the viewer receives a fully prepared report.
                    rd.SetDataSource(dt);
                    rd.SetParameterValue("FIRM", firm);
                    rd.SetParameterValue("SUBFIRM", subfirm);
                    rd.SetParameterValue("HEADER", header);
                    crystalReportViewer1.ReportSource = rd;
                }
                else if (!string.IsNullOrEmpty(vehicleno) && string.IsNullOrEmpty(vehicleproid))
                {
                    // Same as the first query plus the TH_VehicleNo condition. The parameter list
                    // gains @VehicleNo to match.
                    string s = "select PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo,PCSNP_TRIPHISTORY.TH_VehicleType,PCSNP_TRIPHISTORY.TH_BillToId,PCSNP_TRIPHISTORY.TH_LabourId,PCSNP_TRIPHISTORY.TH_LabourName,TH_AMOUNT,PCSNP_TRIPHISTORY.TH_Remark, PCSNP_TRIPHISTORY.TH_TripType,PCSNP_PARTYMASTER.PartyName,PCSNP_VEHICLEMASTER.VEHICLETYPE from PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER on PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId INNER JOIN PCSNP_VEHICLEMASTER on PCSNP_TRIPHISTORY.TH_VehicleNo=PCSNP_VEHICLEMASTER.VEHICLENO where PCSNP_TRIPHISTORY.TH_LabourId = @LabourId and PCSNP_TRIPHISTORY.TH_VehicleNo=@VehicleNo and PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm and PCSNP_TRIPHISTORY.Session=@Session";
                    da = new SqlDataAdapter(s, con);
                    da.SelectCommand.Parameters.AddWithValue("@LabourId", labourid);
                    da.SelectCommand.Parameters.AddWithValue("@VehicleNo", vehicleno);
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "VM");
                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    dt = new DataTable();
                    da.Fill(dt);

                    rd = new ReportDocument();
                    rd.Load(@"C:\TMSOFTWAREREPORTS\MAINTENANCEREPORT.rpt");
                    rd.SetDataSource(dt);
                    rd.SetParameterValue("FIRM", firm);
                    rd.SetParameterValue("SUBFIRM", subfirm);
                    rd.SetParameterValue("HEADER", header);
                    crystalReportViewer1.ReportSource = rd;
                }
                else if (string.IsNullOrEmpty(vehicleno) && !string.IsNullOrEmpty(vehicleproid))
                {
                    // The party filter uses vehicleproid as TH_BillToId. With a vehicle number
                    // also given, the else branch runs instead.
                    string s = "select PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo,PCSNP_TRIPHISTORY.TH_VehicleType,PCSNP_TRIPHISTORY.TH_BillToId,PCSNP_TRIPHISTORY.TH_LabourId,PCSNP_TRIPHISTORY.TH_LabourName,TH_AMOUNT,PCSNP_TRIPHISTORY.TH_Remark, PCSNP_TRIPHISTORY.TH_TripType,PCSNP_PARTYMASTER.PartyName,PCSNP_VEHICLEMASTER.VEHICLETYPE from PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER on PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId INNER JOIN PCSNP_VEHICLEMASTER on PCSNP_TRIPHISTORY.TH_VehicleNo=PCSNP_VEHICLEMASTER.VEHICLENO where PCSNP_TRIPHISTORY.TH_LabourId = @LabourId and PCSNP_TRIPHISTORY.TH_BillToId=@BillToId and PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm and PCSNP_TRIPHISTORY.Session=@Session";
                    da = new SqlDataAdapter(s, con);
                    da.SelectCommand.Parameters.AddWithValue("@LabourId", labourid);
                    da.SelectCommand.Parameters.AddWithValue("@BillToId", vehicleproid);
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "VM");
                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    dt = new DataTable();
                    da.Fill(dt);

                    rd = new ReportDocument();
                    rd.Load(@"C:\TMSOFTWAREREPORTS\MAINTENANCEREPORT.rpt");
                    rd.SetDataSource(dt);
                    rd.SetParameterValue("FIRM", firm);
                    rd.SetParameterValue("SUBFIRM", subfirm);
                    rd.SetParameterValue("HEADER", header);
                    crystalReportViewer1.ReportSource = rd;
                }
                else
                {
                    // Reached only when both vehicleno and vehicleproid are non-empty, so both
                    // conditions apply together.
                    string s = "select PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo,PCSNP_TRIPHISTORY.TH_VehicleType,PCSNP_TRIPHISTORY.TH_BillToId,PCSNP_TRIPHISTORY.TH_LabourId,PCSNP_TRIPHISTORY.TH_LabourName,TH_AMOUNT,PCSNP_TRIPHISTORY.TH_Remark, PCSNP_TRIPHISTORY.TH_TripType,PCSNP_PARTYMASTER.PartyName,PCSNP_VEHICLEMASTER.VEHICLETYPE from PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER on PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId INNER JOIN PCSNP_VEHICLEMASTER on PCSNP_TRIPHISTORY.TH_VehicleNo=PCSNP_VEHICLEMASTER.VEHICLENO where PCSNP_TRIPHISTORY.TH_LabourId = @LabourId and PCSNP_TRIPHISTORY.TH_VehicleNo=@VehicleNo and PCSNP_TRIPHISTORY.TH_BillToId=@BillToId and PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm and PCSNP_TRIPHISTORY.Session=@Session";
                    da = new SqlDataAdapter(s, con);
                    da.SelectCommand.Parameters.AddWithValue("@LabourId", labourid);
                    da.SelectCommand.Parameters.AddWithValue("@VehicleNo", vehicleno);
                    da.SelectCommand.Parameters.AddWithValue("@BillToId", vehicleproid);
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "VM");
                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    dt = new DataTable();
                    da.Fill(dt);

                    rd = new ReportDocument();
                    rd.Load(@"C:\TMSOFTWAREREPORTS\MAINTENANCEREPORT.rpt");
                    rd.SetDataSource(dt);
                    rd.SetParameterValue("FIRM", firm);
                    rd.SetParameterValue("SUBFIRM", subfirm);
                    rd.SetParameterValue("HEADER", header);
                    crystalReportViewer1.ReportSource = rd;
                }
            }
            catch (SqlException s)
            {
                MessageBox.Show(s.Message);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }
            finally
            {
                // Runs on success and on failure. Calling Close on a connection that Fill has
                // already closed is harmless.
                con.Close();
            }
        }

        private void MAINTAINBYLEDGERFORM_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// The viewer is detached from the report before the report is closed, so the viewer never
        /// points at a disposed document. rd is set to null so a second call skips it. Then a full
        /// collection runs and the handler waits for pending finalizers. Any error is only shown,
        /// and e.Cancel is not set, so the form still closes.
        /// </summary>
        private void MAINTAINBYLEDGERFORM_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (crystalReportViewer1 != null)
                {
                    crystalReportViewer1.ReportSource = null;
                }

                if (rd != null)
                {
                    rd.Close();
                    rd.Dispose();
                    rd = null;
                }

                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error releasing report resources: " + ex.Message);
            }
        }

        /// <summary>
        /// components is never assigned in the shown code, so this normally goes straight to
        /// base.Dispose, which disposes child controls such as the viewer.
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
        /// The viewer fills the form and hides its close, logo and refresh buttons, and the tool
        /// panel is off. The Load, KeyDown and FormClosing handlers are wired here, so the
        /// constructor must call this for the report to load at all.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MAINTAINBYLEDGERFORM));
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
            this.crystalReportViewer1.Size = new Size(709, 427);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // MAINTAINBYLEDGERFORM
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(709, 427);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "MAINTAINBYLEDGERFORM";
            this.Text = "MAINTAINENANCE LEDGER";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosing += new FormClosingEventHandler(this.MAINTAINBYLEDGERFORM_FormClosing);
            this.Load += new EventHandler(this.MAINTAINBYLEDGERFORM_Load);
            this.KeyDown += new KeyEventHandler(this.MAINTAINBYLEDGERFORM_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
