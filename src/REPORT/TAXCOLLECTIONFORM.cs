/*
 * Shows a tax collection report over trip-history rows in a Crystal Reports viewer. A caller
 * creates the form, passes the date range, bill type, status, report type, session, sub-firm and
 * firm through DATA, then shows it. The Load handler turns those fields into a parameterised
 * SELECT, fills a DataTable and binds it to one of two .rpt files loaded from a fixed folder. The
 * type DETAILED picks the detailed layout with rows ordered by bill number, and any other type
 * picks the state layout with no ORDER BY. Escape asks before closing, and FormClosing releases
 * the loaded report document.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    /// <summary>
    /// Filter values travel from DATA to the Load handler through instance fields, so DATA has to
    /// run before the form is shown.
    /// </summary>
    public class TAXCOLLECTIONFORM : Form
    {
        /// <summary>
        /// The adapter, table and report document are rebuilt by whichever Load branch runs; rd is
        /// kept as a field so FormClosing can close and dispose it.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        ReportDocument rd;
        /// <summary>
        /// Replaced in the constructor by a connection built from dlac's connection string; Fill
        /// opens and closes it around the query.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Filter values copied in by DATA. When status is not ALL, Load overwrites it with a
        /// one-letter code, and Load also builds sno and header.
        /// </summary>
        string frmdate, todate, billtype, status, session, subfirm, firm, sno, header;
        /// <summary>
        /// type selects the layout in Load; only the exact, case-sensitive text DETAILED picks the
        /// detailed report.
        /// </summary>
        String rpheader = "", type = "";

        private IContainer components;
        private CrystalReportViewer crystalReportViewer1;

        public TAXCOLLECTIONFORM()
        {
            // CreateConnection has to run before SqlCon is read; only its connection string is
            // reused, so this form queries through its own SqlConnection object.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Call this before showing the form, because Load reads these fields. The combo boxes are
        /// read once here, so later changes to them do not alter the report. fdt and tdt stay as
        /// strings until Load parses them.
        /// </summary>
        public void DATA(String fdt, String tdt, ComboBox bt, ComboBox st, String tp, String ssn, ComboBox sbfm, String fm)
        {
            frmdate = fdt;
            todate = tdt;
            billtype = bt.Text;
            status = st.Text;
            type = tp;
            session = ssn;
            // Trimmed so leading or trailing spaces in the combo text do not break the exact
            // SubFirm match; firm and session are used as passed.
            subfirm = sbfm.Text.Trim();
            firm = fm;
        }

        /// <summary>
        /// Runs once, when the form is first shown. The four branches are DETAILED or not, each
        /// combined with status ALL or a single status. They differ only in the status filter, the
        /// ORDER BY and the .rpt file. Any exception, such as an unparsable date or a missing .rpt
        /// file, is shown in a message box and leaves the viewer empty.
        /// </summary>
        private void TAXCOLLECTIONFORM_Load(object sender, EventArgs e)
        {
            try
            {
                sno = "DEVLEOPED BY TELRONO - 5550100000";
                // Built before status is mapped to its code, so the heading keeps the chosen text:
                // status COMPLETED gives TAX COLLECTION(COMPLETED), not TAX COLLECTION(C).
                header = "TAX COLLECTION(" + status + ") FROM " + frmdate + " TO " + todate;
                if (type == "DETAILED")
                {
                    // With ALL, the query has no TH_THStatus condition, so rows of every status
                    // are returned.
                    if (status.Equals("ALL"))
                    {
                        string commandtext = "";
                        commandtext = "select TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_VehicleNo,TELRONO_TRIPHISTORY.TH_TDAYTRIP,TELRONO_TRIPHISTORY.TH_DAYTRIP,TELRONO_TRIPHISTORY.TH_CFT,TELRONO_TRIPHISTORY.TH_TOTALCFT,TELRONO_TRIPHISTORY.TH_RATE,TELRONO_TRIPHISTORY.TH_TAXCODE,TELRONO_TRIPHISTORY.TH_DISCPER,TELRONO_TRIPHISTORY.TH_DISCAMT,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_TAX,TELRONO_TRIPHISTORY.TH_TAXAMT,TELRONO_TRIPHISTORY.TH_NONTAXAMT,TELRONO_TRIPHISTORY.TH_TAXPER,TELRONO_TRIPHISTORY.TH_SGSTPER,TELRONO_TRIPHISTORY.TH_SGSTAMT,TELRONO_TRIPHISTORY.TH_CGSTPER,TELRONO_TRIPHISTORY.TH_CGSTAMT,TELRONO_TRIPHISTORY.TH_CESSPER,TELRONO_TRIPHISTORY.TH_CESSAMT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_THStatus,TELRONO_TRIPHISTORY.Session,TELRONO_TRIPHISTORY.Firm from TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_Date between @FRMDATE and @TODATE and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                        // Bill type ALL admits both BILL and SALE rows through two separate
                        // parameters; any other value narrows the query to a single type.
                        if (billtype.Equals("ALL"))
                        {
                            commandtext += " and (TELRONO_TRIPHISTORY.TH_Type=@TH_Type1 or TELRONO_TRIPHISTORY.TH_Type=@TH_Type2)";
                        }
                        else
                        {
                            commandtext += " and TELRONO_TRIPHISTORY.TH_Type=@TH_Type";
                        }
                        // Sorts by the text before the number, then by the number as an integer.
                        // The prefix inside TH_No is replaced with spaces so its digits are
                        // skipped, and PATINDEX finds the first digit after it. For TH_No INV12
                        // with prefix INV, PATINDEX gives 4, LEFT yields INV and the substring
                        // yields 12. INV9 therefore sorts before INV12, which a plain text sort
                        // would reverse.
                        commandtext += " order by LEFT(TELRONO_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(TELRONO_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix)))),LEN(TELRONO_TRIPHISTORY.TH_No)))";

                        da = new SqlDataAdapter(commandtext, con);
                        // BETWEEN includes both end dates. Convert.ToDateTime parses the strings
                        // with the current culture, so they must be in a format it accepts.
                        da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));

                        if (billtype.Equals("ALL"))
                        {
                            da.SelectCommand.Parameters.AddWithValue("@TH_Type1", "BILL");
                            da.SelectCommand.Parameters.AddWithValue("@TH_Type2", "SALE");
                        }
                        else
                        {
                            // Only the exact value N maps to BILL; every other bill type text maps
                            // to SALE.
                            da.SelectCommand.Parameters.AddWithValue("@TH_Type", billtype.Equals("N") ? "BILL" : "SALE");
                        }

                        // Each name must match a placeholder in the query text built above.
                        // AddWithValue infers SQL types from the .NET values, so the dates go in
                        // as DateTime and the rest as strings.
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                        dt = new DataTable();
                        da.Fill(dt);
                        // When no rows match, nothing is bound and no message appears, so the
                        // viewer stays blank.
                        if (dt.Rows.Count > 0)
                        {
                            rd = new ReportDocument();
                            // Absolute path, so the detailed layout file must exist at this
                            // location on each machine; otherwise Load throws and the error is
                            // shown.
                            rd.Load("C:\\TMSOFTWAREREPORTS\\TAXCOLLECTIONREPORT.rpt");
                            rd.SetDataSource(dt);
                            // Date, RPHEAD, FIRM and SNO have to be parameters defined in the .rpt
                            // file, or SetParameterValue throws.
                            rd.SetParameterValue("Date", header);
                            rd.SetParameterValue("RPHEAD", rpheader);
                            rd.SetParameterValue("FIRM", firm);
                            rd.SetParameterValue("SNO", sno);
                            // Assigning the source makes the viewer render the bound report.
                            crystalReportViewer1.ReportSource = rd;
                        }
                    }
                    else
                    {
                        // Any status other than COMPLETED becomes D. Because the field itself is
                        // overwritten, a later read on this instance sees C or D rather than the
                        // original text.
                        status = status.Equals("COMPLETED") ? "C" : "D";

                        string commandtext = "";
                        commandtext = "select TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_VehicleNo,TELRONO_TRIPHISTORY.TH_TDAYTRIP,TELRONO_TRIPHISTORY.TH_DAYTRIP,TELRONO_TRIPHISTORY.TH_CFT,TELRONO_TRIPHISTORY.TH_TOTALCFT,TELRONO_TRIPHISTORY.TH_RATE,TELRONO_TRIPHISTORY.TH_TAXCODE,TELRONO_TRIPHISTORY.TH_DISCPER,TELRONO_TRIPHISTORY.TH_DISCAMT,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_TAX,TELRONO_TRIPHISTORY.TH_TAXAMT,TELRONO_TRIPHISTORY.TH_NONTAXAMT,TELRONO_TRIPHISTORY.TH_TAXPER,TELRONO_TRIPHISTORY.TH_SGSTPER,TELRONO_TRIPHISTORY.TH_SGSTAMT,TELRONO_TRIPHISTORY.TH_CGSTPER,TELRONO_TRIPHISTORY.TH_CGSTAMT,TELRONO_TRIPHISTORY.TH_CESSPER,TELRONO_TRIPHISTORY.TH_CESSAMT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_THStatus,TELRONO_TRIPHISTORY.Session,TELRONO_TRIPHISTORY.Firm from TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_Date between @FRMDATE and @TODATE and TELRONO_TRIPHISTORY.TH_THStatus=@TH_THStatus and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                        if (billtype.Equals("ALL"))
                        {
                            commandtext += " and (TELRONO_TRIPHISTORY.TH_Type=@TH_Type1 or TELRONO_TRIPHISTORY.TH_Type=@TH_Type2)";
                        }
                        else
                        {
                            commandtext += " and TELRONO_TRIPHISTORY.TH_Type=@TH_Type";
                        }
                        commandtext += " order by LEFT(TELRONO_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(TELRONO_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix)))),LEN(TELRONO_TRIPHISTORY.TH_No)))";

                        da = new SqlDataAdapter(commandtext, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));

                        if (billtype.Equals("ALL"))
                        {
                            da.SelectCommand.Parameters.AddWithValue("@TH_Type1", "BILL");
                            da.SelectCommand.Parameters.AddWithValue("@TH_Type2", "SALE");
                        }
                        else
                        {
                            da.SelectCommand.Parameters.AddWithValue("@TH_Type", billtype.Equals("N") ? "BILL" : "SALE");
                        }

                        // Only the single-status queries contain this placeholder, so only they
                        // add this parameter.
                        da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", status);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                        dt = new DataTable();
                        da.Fill(dt);

                        if (dt.Rows.Count > 0)
                        {
                            rd = new ReportDocument();
                            rd.Load("C:\\TMSOFTWAREREPORTS\\TAXCOLLECTIONREPORT.rpt");
                            rd.SetDataSource(dt);
                            rd.SetParameterValue("Date", header);
                            rd.SetParameterValue("RPHEAD", rpheader);
                            rd.SetParameterValue("FIRM", firm);
                            rd.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = rd;
                        }
                    }
                }
                else if (status.Equals("ALL"))
                {
                    // Summary query: the same SELECT and filters as the detailed branch but with
                    // no ORDER BY, so rows arrive in whatever order SQL Server returns them.
                    string commandtext = "";
                    commandtext = "select TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_VehicleNo,TELRONO_TRIPHISTORY.TH_TDAYTRIP,TELRONO_TRIPHISTORY.TH_DAYTRIP,TELRONO_TRIPHISTORY.TH_CFT,TELRONO_TRIPHISTORY.TH_TOTALCFT,TELRONO_TRIPHISTORY.TH_RATE,TELRONO_TRIPHISTORY.TH_TAXCODE,TELRONO_TRIPHISTORY.TH_DISCPER,TELRONO_TRIPHISTORY.TH_DISCAMT,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_TAX,TELRONO_TRIPHISTORY.TH_TAXAMT,TELRONO_TRIPHISTORY.TH_NONTAXAMT,TELRONO_TRIPHISTORY.TH_TAXPER,TELRONO_TRIPHISTORY.TH_SGSTPER,TELRONO_TRIPHISTORY.TH_SGSTAMT,TELRONO_TRIPHISTORY.TH_CGSTPER,TELRONO_TRIPHISTORY.TH_CGSTAMT,TELRONO_TRIPHISTORY.TH_CESSPER,TELRONO_TRIPHISTORY.TH_CESSAMT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_THStatus,TELRONO_TRIPHISTORY.Session,TELRONO_TRIPHISTORY.Firm from TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_Date between @FRMDATE and @TODATE and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                    if (billtype.Equals("ALL"))
                    {
                        commandtext += " and (TELRONO_TRIPHISTORY.TH_Type=@TH_Type1 or TELRONO_TRIPHISTORY.TH_Type=@TH_Type2)";
                    }
                    else
                    {
                        commandtext += " and TELRONO_TRIPHISTORY.TH_Type=@TH_Type";
                    }

                    da = new SqlDataAdapter(commandtext, con);
                    da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdate));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));

                    if (billtype.Equals("ALL"))
                    {
                        da.SelectCommand.Parameters.AddWithValue("@TH_Type1", "BILL");
                        da.SelectCommand.Parameters.AddWithValue("@TH_Type2", "SALE");
                    }
                    else
                    {
                        da.SelectCommand.Parameters.AddWithValue("@TH_Type", billtype.Equals("N") ? "BILL" : "SALE");
                    }

                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        rd = new ReportDocument();
                        // The state layout serves every type other than DETAILED, whatever the
                        // status.
                        rd.Load("C:\\TMSOFTWAREREPORTS\\TAXCOLLECTIONSTATEREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("Date", header);
                        rd.SetParameterValue("RPHEAD", rpheader);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
                else
                {
                    // Same mapping as the detailed branch: COMPLETED becomes C, and everything
                    // else becomes D.
                    status = status.Equals("COMPLETED") ? "C" : "D";

                    string commandtext = "";
                    commandtext = "select TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_VehicleNo,TELRONO_TRIPHISTORY.TH_TDAYTRIP,TELRONO_TRIPHISTORY.TH_DAYTRIP,TELRONO_TRIPHISTORY.TH_CFT,TELRONO_TRIPHISTORY.TH_TOTALCFT,TELRONO_TRIPHISTORY.TH_RATE,TELRONO_TRIPHISTORY.TH_TAXCODE,TELRONO_TRIPHISTORY.TH_DISCPER,TELRONO_TRIPHISTORY.TH_DISCAMT,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_TAX,TELRONO_TRIPHISTORY.TH_TAXAMT,TELRONO_TRIPHISTORY.TH_NONTAXAMT,TELRONO_TRIPHISTORY.TH_TAXPER,TELRONO_TRIPHISTORY.TH_SGSTPER,TELRONO_TRIPHISTORY.TH_SGSTAMT,TELRONO_TRIPHISTORY.TH_CGSTPER,TELRONO_TRIPHISTORY.TH_CGSTAMT,TELRONO_TRIPHISTORY.TH_CESSPER,TELRONO_TRIPHISTORY.TH_CESSAMT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_THStatus,TELRONO_TRIPHISTORY.Session,TELRONO_TRIPHISTORY.Firm from TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_Date between @FRMDATE and @TODATE and TELRONO_TRIPHISTORY.TH_THStatus=@TH_THStatus and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                    if (billtype.Equals("ALL"))
                    {
                        commandtext += " and (TELRONO_TRIPHISTORY.TH_Type=@TH_Type1 or TELRONO_TRIPHISTORY.TH_Type=@TH_Type2)";
                    }
                    else
                    {
                        commandtext += " and TELRONO_TRIPHISTORY.TH_Type=@TH_Type";
                    }

                    da = new SqlDataAdapter(commandtext, con);
                    da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdate));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));

                    if (billtype.Equals("ALL"))
                    {
                        da.SelectCommand.Parameters.AddWithValue("@TH_Type1", "BILL");
                        da.SelectCommand.Parameters.AddWithValue("@TH_Type2", "SALE");
                    }
                    else
                    {
                        da.SelectCommand.Parameters.AddWithValue("@TH_Type", billtype.Equals("N") ? "BILL" : "SALE");
                    }

                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", status);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                    dt = new DataTable();
                    da.Fill(dt);

                    if (dt.Rows.Count > 0)
                    {
                        rd = new ReportDocument();
                        // Same layout and parameters as the ALL-status summary; only the row
                        // filter differs.
                        rd.Load("C:\\TMSOFTWAREREPORTS\\TAXCOLLECTIONSTATEREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("Date", header);
                        rd.SetParameterValue("RPHEAD", rpheader);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
            }
            catch (SqlException se)
            {
                // Listed before the general handler so database errors are caught here; both
                // handlers only show the message text.
                MessageBox.Show(se.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on every path, including when an exception is thrown before Fill, so the
                // form's connection is not left open.
                con.Close();
            }
        }

        /// <summary>
        /// The form sees keys before the viewer because InitializeComponent sets KeyPreview. Escape
        /// closes the form only after OK; Cancel keeps the report open.
        /// </summary>
        private void TAXCOLLECTIONFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                    Close();
            }
        }

        /// <summary>
        /// Releases the report engine objects when the form closes, whether it closes by Escape,
        /// the window button or the owner.
        /// </summary>
        private void TAXCOLLECTIONFORM_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (crystalReportViewer1 != null)
                {
                    // Detached first so the viewer no longer references the document that is about
                    // to be closed.
                    crystalReportViewer1.ReportSource = null;
                }
                if (rd != null)
                {
                    rd.Close();
                    // rd is set to null afterwards so a repeated close skips this block.
                    rd.Dispose();
                    rd = null;
                }
                // Forces a collection and waits for finalizers, so objects dropped above are
                // finalized before closing continues.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                // The handler never sets Cancel, so the form still closes after this message.
                MessageBox.Show("Error releasing report resources: " + ex.Message);
            }
        }

        /// <summary>
        /// Disposes only the designer components; the report document is released in FormClosing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the viewer fills the maximized, fixed-border form, and its close
        /// button, logo and tool panel are hidden. It also wires the Load, KeyDown and FormClosing
        /// handlers, so the query runs on first show.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TAXCOLLECTIONFORM));
            this.crystalReportViewer1 = new CrystalReportViewer();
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
            this.crystalReportViewer1.Size = new Size(438, 327);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = ToolPanelViewType.None;
            // 
            // TAXCOLLECTIONFORM
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(438, 327);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "TAXCOLLECTIONFORM";
            this.Text = "TAX COLLECTION REPORT";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosing += new FormClosingEventHandler(this.TAXCOLLECTIONFORM_FormClosing);
            this.Load += new EventHandler(this.TAXCOLLECTIONFORM_Load);
            this.KeyDown += new KeyEventHandler(this.TAXCOLLECTIONFORM_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
