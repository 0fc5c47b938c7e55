/*
 * Shows one active employee's record from the party master table as a Crystal report inside a
 * maximized window. A caller must call EMPDETAIL before the form is shown, because the Load
 * handler reads the id and firm it stores. Load fetches the matching row, binds it to the report
 * file, sets the FIRM and SNO report parameters and hands the document to the viewer. Escape asks
 * for confirmation before closing, and FormClosing detaches and disposes the report document.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public class EMPLOYEEINFOFORM : Form
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only the connection string is taken from dlac, so this form opens and closes its own
        /// SqlConnection.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();
        private SqlConnection con;
        private SqlDataAdapter da;
        private DataTable dt;
        private ReportDocument rd;

        /// <summary>
        /// Both fields stay unset until EMPDETAIL runs.
        /// </summary>
        string employeeid;
        string firm;
        /// <summary>
        /// Never reassigned, so the SNO report parameter always receives an empty string.
        /// </summary>
        string sno = "";

        public EMPLOYEEINFOFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// The text is read and trimmed once, so later edits to the textbox do not change the
        /// report.
        /// </summary>
        public void EMPDETAIL(TextBox empid, string fm)
        {
            employeeid = empid.Text.Trim();
            firm = fm;
        }

        private void EMPLOYEEINFOFORM_Load(object sender, EventArgs e)
        {
            try
            {
                string selectquery = @"select PCSNP_PARTYMASTER.PId,PCSNP_PARTYMASTER.PartyId,PCSNP_PARTYMASTER.PartyName,
                                 PCSNP_PARTYMASTER.MobileNo,PCSNP_PARTYMASTER.BankName,PCSNP_PARTYMASTER.AccountNo,
                                 PCSNP_PARTYMASTER.IFSCCode,PCSNP_PARTYMASTER.Address,PCSNP_PARTYMASTER.Area,
                                 PCSNP_PARTYMASTER.City,PCSNP_PARTYMASTER.State,PCSNP_PARTYMASTER.StateCode,
                                 PCSNP_PARTYMASTER.Pincode,PCSNP_PARTYMASTER.Country,PCSNP_PARTYMASTER.AadharNo,
                                 PCSNP_PARTYMASTER.PanNo,PCSNP_PARTYMASTER.LicenseNo,PCSNP_PARTYMASTER.LicenseValidDate,
                                 PCSNP_PARTYMASTER.LicenseValidDateActive,PCSNP_PARTYMASTER.DefaultSet,PCSNP_PARTYMASTER.GroupType,
                                 PCSNP_PARTYMASTER.SubGroupType,PCSNP_PARTYMASTER.DefOwner,PCSNP_PARTYMASTER.DefTransport,
                                 PCSNP_PARTYMASTER.PhotoImage,PCSNP_PARTYMASTER.AadharImage,PCSNP_PARTYMASTER.PanImage,
                                 PCSNP_PARTYMASTER.LicenseImage,PCSNP_PARTYMASTER.DOJ,PCSNP_PARTYMASTER.DOJActive,PCSNP_PARTYMASTER.DOL,
                                 PCSNP_PARTYMASTER.DOLActive,PCSNP_PARTYMASTER.Status,PCSNP_PARTYMASTER.PartyForm from PCSNP_PARTYMASTER where 
                                 PartyId=@PartyId and Status=@Status and PartyForm=@PartyForm";
                // The values go in as SQL parameters. The adapter opens the closed connection for
                // Fill and closes it again afterwards.
                da = new SqlDataAdapter(selectquery, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", employeeid);
                da.SelectCommand.Parameters.AddWithValue("@Status", "Active");
                da.SelectCommand.Parameters.AddWithValue("@PartyForm", "EmployeeMaster");
                dt = new DataTable();
                da.Fill(dt);

                // With no match, such as an unknown id or an inactive employee, no report is
                // loaded and the viewer stays blank without any message.
                if (dt.Rows.Count > 0)
                {
                    rd = new ReportDocument();
                    rd.Load(@"C:\TMSOFTWAREREPORTS\EMPLOYEEINFOREPORT.rpt");
                    // The report's fields bind to this table's column names, so renaming a
                    // selected column can break the report layout.
                    rd.SetDataSource(dt);

                    rd.SetParameterValue("FIRM", firm);
                    rd.SetParameterValue("SNO", sno);

                    crystalReportViewer1.ReportSource = rd;
                }
            }
            catch (SqlException exsql)
            {
                // The full exception text, stack trace included, is shown, and the form stays open
                // with an empty viewer.
                MessageBox.Show(exsql.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // Runs on success and on failure alike. Closing an already closed connection has
                // no effect.
                con.Close();
            }
        }

        private void EMPLOYEEINFOFORM_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    // The form sees Escape even while the viewer has focus, because KeyPreview is
                    // set to true.
                    if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Asterisk) == DialogResult.OK)
                    {
                        this.Close();
                    }
                    break;
            }
        }

        private void EMPLOYEEINFOFORM_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Clear report source
                if (crystalReportViewer1 != null)
                {
                    // The viewer is detached first so that it does not keep referring to the
                    // document disposed below.
                    crystalReportViewer1.ReportSource = null;
                }

                // Close and dispose report document
                if (rd != null)
                {
                    rd.Close();
                    rd.Dispose();
                    rd = null;
                }

                // Force garbage collection to release any remaining unmanaged resources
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
            // Only designer components are released here. The report document is released in
            // FormClosing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EMPLOYEEINFOFORM));
            crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            SuspendLayout();

            crystalReportViewer1.ActiveViewIndex = -1;
            crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
            crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
            crystalReportViewer1.Name = "crystalReportViewer1";
            crystalReportViewer1.ShowCloseButton = false;
            crystalReportViewer1.ShowLogo = false;
            crystalReportViewer1.ShowRefreshButton = false;
            crystalReportViewer1.Size = new System.Drawing.Size(933, 485);
            crystalReportViewer1.TabIndex = 0;
            crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;

            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(933, 485);
            Controls.Add(crystalReportViewer1);
            Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            KeyPreview = true;
            Name = "EMPLOYEEINFOFORM";
            Text = "EMPLOYEE INFO REPORT";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            FormClosing += new FormClosingEventHandler(EMPLOYEEINFOFORM_FormClosing);
            Load += new EventHandler(EMPLOYEEINFOFORM_Load);
            KeyDown += new KeyEventHandler(EMPLOYEEINFOFORM_KeyDown);
            ResumeLayout(false);
        }
    }
}
