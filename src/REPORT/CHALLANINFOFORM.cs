/*
 * Shows one challan trip record as a Crystal Report in a window-filling form. The caller passes
 * the challan number, session, sub-firm and firm through CHALLANDETAIL before showing the form. On
 * Load, the form reads the sub-firm's phone numbers, then fetches the challan row joined with that
 * sub-firm's header and footer data, and binds both to a fixed report file. Escape asks for
 * confirmation before closing, and closing disposes the report.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public class CHALLANINFOFORM : Form
    {
        private SqlConnection con;
        private SqlDataAdapter da;
        private DataTable dt;
        private DataSet dsCMPINFO;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// These start empty and keep that value when a lookup returns nothing.
        /// </summary>
        string sno = "", phno1 = "", phno2 = "", header = "", challanno = "";
        private ReportDocument rd;
        string session, subfirm, firm;
        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        /// <summary>
        /// CreateConnection must run before its connection string is copied into this form's own
        /// SqlConnection.
        /// </summary>
        public CHALLANINFOFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Must run before Show, because Load reads these fields. The challan number and sub-firm
        /// are trimmed from the caller's controls.
        /// </summary>
        public void CHALLANDETAIL(TextBox txtrefno, string ssn, ComboBox subfm, string fm)
        {
            challanno = txtrefno.Text.Trim();
            session = ssn;
            subfirm = subfm.Text.Trim();
            firm = fm;
        }

        /// <summary>
        /// The phone lookup and the challan query both filter on the same sub-firm text, so they
        /// describe the same firm.
        /// </summary>
        private void CHALLANINFOFORM_Load(object sender, EventArgs e)
        {
            try
            {
                string qrycompanyinfo = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No from PCSNP_FIRM where Organization_Name=@Organization_Name";
                da = new SqlDataAdapter(qrycompanyinfo, con);
                da.SelectCommand.Parameters.AddWithValue("@Organization_Name", subfirm);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                // Only the first firm row is read. Phone_No becomes phno1 and Mobile_No becomes
                // phno2.
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    phno1 = dsCMPINFO.Tables["PCSNP_FIRM"].Rows[0]["Phone_No"].ToString();
                    phno2 = dsCMPINFO.Tables["PCSNP_FIRM"].Rows[0]["Mobile_No"].ToString();
                }
                // Unlike the bilty query, this one has no transporter filter. It matches on
                // number, type "CHALLAN", session and sub-firm, and the inner join drops rows
                // whose sub-firm has no header and footer row.
                string query = "select PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_BillToName,PCSNP_TRIPHISTORY.TH_FLocation,PCSNP_TRIPHISTORY.TH_PARTICULAR,PCSNP_TRIPHISTORY.TH_QUANTITY,PCSNP_TRIPHISTORY.TH_UOM,PCSNP_TRIPHISTORY.TH_VehicleNo,PCSNP_TRIPHISTORY.TH_CHALLANTIME,PCSNP_TRIPHISTORY.TH_ACTIVECHALLANTIME,PCSNP_HEADERFOOTER.BILTYHEADER,PCSNP_HEADERFOOTER.BILTYFOOTER,PCSNP_HEADERFOOTER.CHALLANHEADER,PCSNP_HEADERFOOTER.LOGOIMAGE,PCSNP_HEADERFOOTER.PRINTIMAGE from PCSNP_TRIPHISTORY INNER JOIN PCSNP_HEADERFOOTER on PCSNP_TRIPHISTORY.SubFirm=PCSNP_HEADERFOOTER.SUBFIRM where PCSNP_TRIPHISTORY.TH_No=@TH_No and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", challanno);
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "CHALLAN");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                dt = new DataTable();
                da.Fill(dt);
                // With no matching rows, the viewer stays empty and no message is shown.
                if (dt.Rows.Count > 0)
                {
                    rd = new ReportDocument();
                    rd.Load(@"C:\TMSOFTWAREREPORTS\CHALLANINFOREPORT.rpt");
                    rd.SetDataSource(dt);
                    // Here the FIRM parameter takes the sub-firm text rather than the firm value
                    // passed in.
                    rd.SetParameterValue("FIRM", subfirm);
                    rd.SetParameterValue("SNO", sno);
                    rd.SetParameterValue("HEADER", header);
                    rd.SetParameterValue("PHNO1", phno1);
                    rd.SetParameterValue("PHNO2", phno2);
                    crystalReportViewer1.ReportSource = rd;
                }
            }

            catch (SqlException sqex)
            {
                MessageBox.Show(sqex.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // Fill already opens and closes the connection, so this only covers a connection
                // left open.
                con.Close();
            }
        }

        /// <summary>
        /// KeyPreview lets the form catch Escape even while the viewer has focus. The form closes
        /// only if the user answers OK.
        /// </summary>
        private void CHALLANINFOFORM_KeyDown(object sender, KeyEventArgs e)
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
        /// Detaches the viewer before closing and disposing the report, so the viewer never points
        /// at a disposed document.
        /// </summary>
        private void CHALLANINFOFORM_FormClosing(object sender, FormClosingEventArgs e)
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
                // Forces a collection and waits for finalizers, so the released report objects are
                // finalized right away.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error releasing report resources: " + ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Also sets a fixed dialog border, unlike the bilty form. The event handlers are wired up
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CHALLANINFOFORM));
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
            // CHALLANINFOFORM
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(933, 485);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CHALLANINFOFORM";
            this.Text = "CHALLAN INFO REPORT";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosing += new FormClosingEventHandler(this.CHALLANINFOFORM_FormClosing);
            this.Load += new EventHandler(this.CHALLANINFOFORM_Load);
            this.KeyDown += new KeyEventHandler(this.CHALLANINFOFORM_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
