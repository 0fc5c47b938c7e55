/*
 * Shows a report of one vehicle's tyre history rows, filtered by vehicle, firm and sub-firm, and
 * optionally by session. The caller creates the form, passes the filter values through VTHDATA,
 * and then shows it. The Load handler picks one of four queries, fills a DataTable and binds it to
 * one of two report layouts in the viewer. The ReportDocument is kept in a field so FormClosing
 * can detach it from the viewer and dispose it when the window closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public class VEHICLETYRETRANSACTIONHISTORYFORM : Form
    {
        /// <summary>
        /// A connection of its own, built from DataLAccess's connection string and opened only by
        /// the adapter's Fill.
        /// </summary>
        SqlConnection con;
        SqlDataAdapter da;
        SqlCommand cmd;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// Held as a field, not a local, so FormClosing can release the report after it has been
        /// displayed.
        /// </summary>
        ReportDocument rd;


        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Filter and display values set by VTHDATA and Load; Load reads them, so they must be set
        /// before the form is shown.
        /// </summary>
        string sno, header, vehicleno, vehicletyretype, session, organization, subfirm;
        /// <summary>
        /// The value "Y" selects the session-filtered queries; VTHDATA overwrites it, so this
        /// default applies only if VTHDATA is never called.
        /// </summary>
        string tyretranssn = "Y";
        private IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        /// <summary>
        /// The order matters: CreateConnection must run before its SqlCon connection string can be
        /// copied, and the copy is not opened here.
        /// </summary>
        public VEHICLETYRETRANSACTIONHISTORYFORM()
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Copies the controls' current text, trimmed, at call time, so later edits in the calling
        /// form do not affect this report; ssn and fm are stored untrimmed.
        /// </summary>
        public void VTHDATA(TextBox txtvehicleno, ComboBox cmbType, string ttranssn, string ssn, ComboBox subfm, string fm)
        {
            vehicleno = txtvehicleno.Text.Trim();
            vehicletyretype = cmbType.Text.Trim();
            tyretranssn = ttranssn;
            session = ssn;
            subfirm = subfm.Text.Trim();
            organization = fm;

        }

        /// <summary>
        /// Runs when the form first loads and builds the whole report in one pass; any failure is
        /// shown in a message box and leaves the viewer empty.
        /// </summary>
        private void VEHICLETYRETRANSACTIONHISTORYFORM_Load(object sender, EventArgs e)
        {
            try
            {
                sno = "Developed by TELRONO - +91-9000000000";
                header = "TYRE HISTORY OF VEHICLE NO. - " + vehicleno;
                string str1 = "";

                // The comparison is exact and case-sensitive: only "Y" adds the Session filter,
                // and "y" or any other value falls to the queries without it.
                if (tyretranssn.Equals("Y"))
                {
                    // "CURRENT" adds a TR_TyreStatus filter to the query; any other text,
                    // including a null-safe empty string, gets every tyre row for the vehicle.
                    if (vehicletyretype.Equals("CURRENT"))
                    {
                        // The "or is NULL" clause is needed because NULL <> '1' evaluates to
                        // unknown in SQL, which would drop rows whose TR_TyreStatus was never set.
                        str1 = "SELECT TELRONO_TYREHISTORY.TR_ID,  TELRONO_TYREHISTORY.TR_Prefix,  TELRONO_TYREHISTORY.TR_InvNo,  TELRONO_TYREHISTORY.TR_No,  TELRONO_TYREHISTORY.TR_InvDate,  TELRONO_TYREHISTORY.TR_EntryDate,  TELRONO_TYREHISTORY.TR_AddDate,  TELRONO_TYREHISTORY.TR_BillToId,  TELRONO_TYREHISTORY.TR_BillToName,  TELRONO_TYREHISTORY.TR_TyreNo,  TELRONO_TYREHISTORY.TR_OldTyreNo,  TELRONO_TYREHISTORY.TR_Size,  TELRONO_TYREHISTORY.TR_Position,  TELRONO_TYREHISTORY.TR_Company,  TELRONO_TYREHISTORY.TR_RunningKM,  TELRONO_TYREHISTORY.TR_OldTyreRunningKm, TELRONO_TYREHISTORY.TR_VehicleNo,  TELRONO_TYREHISTORY.TR_VehicleType,  TELRONO_TYREHISTORY.TR_FSERDate,  TELRONO_TYREHISTORY.TR_Status,  TELRONO_TYREHISTORY.TR_CUid,  TELRONO_TYREHISTORY.TR_MUid,  TELRONO_TYREHISTORY.TR_DUid,  TELRONO_TYREHISTORY.TR_Type,  TELRONO_TYREHISTORY.TR_Remark FROM TELRONO_TYREHISTORY where TELRONO_TYREHISTORY.TR_VehicleNo=@VehicleNo and TELRONO_TYREHISTORY.TR_Status<>@TR_Status and (TELRONO_TYREHISTORY.TR_TyreStatus<>'1' or TELRONO_TYREHISTORY.TR_TyreStatus is NULL) and TELRONO_TYREHISTORY.Session=@Session and TELRONO_TYREHISTORY.SubFirm=@SubFirm and TELRONO_TYREHISTORY.Firm=@Firm";
                        da = new SqlDataAdapter(str1, con);
                    }
                    else
                    {
                        str1 = "SELECT TELRONO_TYREHISTORY.TR_ID,  TELRONO_TYREHISTORY.TR_Prefix,  TELRONO_TYREHISTORY.TR_InvNo,  TELRONO_TYREHISTORY.TR_No,  TELRONO_TYREHISTORY.TR_InvDate,  TELRONO_TYREHISTORY.TR_EntryDate,  TELRONO_TYREHISTORY.TR_AddDate,  TELRONO_TYREHISTORY.TR_BillToId,  TELRONO_TYREHISTORY.TR_BillToName,  TELRONO_TYREHISTORY.TR_TyreNo,  TELRONO_TYREHISTORY.TR_OldTyreNo,  TELRONO_TYREHISTORY.TR_Size,  TELRONO_TYREHISTORY.TR_Position,  TELRONO_TYREHISTORY.TR_Company,  TELRONO_TYREHISTORY.TR_RunningKM,  TELRONO_TYREHISTORY.TR_OldTyreRunningKm, TELRONO_TYREHISTORY.TR_VehicleNo,  TELRONO_TYREHISTORY.TR_VehicleType,  TELRONO_TYREHISTORY.TR_FSERDate,  TELRONO_TYREHISTORY.TR_Status,  TELRONO_TYREHISTORY.TR_CUid,  TELRONO_TYREHISTORY.TR_MUid,  TELRONO_TYREHISTORY.TR_DUid,  TELRONO_TYREHISTORY.TR_Type,  TELRONO_TYREHISTORY.TR_Remark FROM TELRONO_TYREHISTORY where TELRONO_TYREHISTORY.TR_VehicleNo=@VehicleNo and TELRONO_TYREHISTORY.TR_Status<>@TR_Status and TELRONO_TYREHISTORY.Session=@Session and TELRONO_TYREHISTORY.SubFirm=@SubFirm and TELRONO_TYREHISTORY.Firm=@Firm";
                        da = new SqlDataAdapter(str1, con);
                    }
                }
                else
                {
                    // These two queries have no Session condition, so rows from every session
                    // appear; @Session is still bound below but is not referenced.
                    if (vehicletyretype.Equals("CURRENT"))
                    {
                        str1 = "SELECT TELRONO_TYREHISTORY.TR_ID,  TELRONO_TYREHISTORY.TR_Prefix,  TELRONO_TYREHISTORY.TR_InvNo,  TELRONO_TYREHISTORY.TR_No,  TELRONO_TYREHISTORY.TR_InvDate,  TELRONO_TYREHISTORY.TR_EntryDate,  TELRONO_TYREHISTORY.TR_AddDate,  TELRONO_TYREHISTORY.TR_BillToId,  TELRONO_TYREHISTORY.TR_BillToName,  TELRONO_TYREHISTORY.TR_TyreNo,  TELRONO_TYREHISTORY.TR_OldTyreNo,  TELRONO_TYREHISTORY.TR_Size,  TELRONO_TYREHISTORY.TR_Position,  TELRONO_TYREHISTORY.TR_Company,  TELRONO_TYREHISTORY.TR_RunningKM,  TELRONO_TYREHISTORY.TR_OldTyreRunningKm, TELRONO_TYREHISTORY.TR_VehicleNo,  TELRONO_TYREHISTORY.TR_VehicleType,  TELRONO_TYREHISTORY.TR_FSERDate,  TELRONO_TYREHISTORY.TR_Status,  TELRONO_TYREHISTORY.TR_CUid,  TELRONO_TYREHISTORY.TR_MUid,  TELRONO_TYREHISTORY.TR_DUid,  TELRONO_TYREHISTORY.TR_Type,  TELRONO_TYREHISTORY.TR_Remark FROM TELRONO_TYREHISTORY where TELRONO_TYREHISTORY.TR_VehicleNo=@VehicleNo and TELRONO_TYREHISTORY.TR_Status<>@TR_Status and (TELRONO_TYREHISTORY.TR_TyreStatus<>'1' or TELRONO_TYREHISTORY.TR_TyreStatus is NULL) and TELRONO_TYREHISTORY.SubFirm=@SubFirm and TELRONO_TYREHISTORY.Firm=@Firm";
                        da = new SqlDataAdapter(str1, con);
                    }
                    else
                    {
                        str1 = "SELECT TELRONO_TYREHISTORY.TR_ID,  TELRONO_TYREHISTORY.TR_Prefix,  TELRONO_TYREHISTORY.TR_InvNo,  TELRONO_TYREHISTORY.TR_No,  TELRONO_TYREHISTORY.TR_InvDate,  TELRONO_TYREHISTORY.TR_EntryDate,  TELRONO_TYREHISTORY.TR_AddDate,  TELRONO_TYREHISTORY.TR_BillToId,  TELRONO_TYREHISTORY.TR_BillToName,  TELRONO_TYREHISTORY.TR_TyreNo,  TELRONO_TYREHISTORY.TR_OldTyreNo,  TELRONO_TYREHISTORY.TR_Size,  TELRONO_TYREHISTORY.TR_Position,  TELRONO_TYREHISTORY.TR_Company,  TELRONO_TYREHISTORY.TR_RunningKM,  TELRONO_TYREHISTORY.TR_OldTyreRunningKm, TELRONO_TYREHISTORY.TR_VehicleNo,  TELRONO_TYREHISTORY.TR_VehicleType,  TELRONO_TYREHISTORY.TR_FSERDate,  TELRONO_TYREHISTORY.TR_Status,  TELRONO_TYREHISTORY.TR_CUid,  TELRONO_TYREHISTORY.TR_MUid,  TELRONO_TYREHISTORY.TR_DUid,  TELRONO_TYREHISTORY.TR_Type,  TELRONO_TYREHISTORY.TR_Remark FROM TELRONO_TYREHISTORY where TELRONO_TYREHISTORY.TR_VehicleNo=@VehicleNo and TELRONO_TYREHISTORY.TR_Status<>@TR_Status and TELRONO_TYREHISTORY.SubFirm=@SubFirm and TELRONO_TYREHISTORY.Firm=@Firm";
                        da = new SqlDataAdapter(str1, con);
                    }
                }
                // All five parameters are bound whichever query was chosen; AddWithValue infers
                // each SQL type from the .NET value.
                da.SelectCommand.Parameters.AddWithValue("@VehicleNo", vehicleno);
                // Drops rows whose TR_Status is "D"; rows with a NULL TR_Status are dropped too,
                // because <> against NULL is never true.
                da.SelectCommand.Parameters.AddWithValue("@TR_Status", "D");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dt = new DataTable();
                // Fill opens the closed connection itself and closes it again once the rows are
                // read.
                da.Fill(dt);

                // With no matching rows nothing is bound and no message is shown, so the user sees
                // an empty viewer.
                if (dt.Rows.Count > 0)
                {
                    rd = new ReportDocument();
                    // The layout choice follows the same "CURRENT" test as the query choice, so
                    // each layout always receives the column set it was built for.
                    if (vehicletyretype.Equals("CURRENT"))
                    {
                        rd.Load(@"C:\TMSOFTWAREREPORTS\VEHICLETRYETRANSACTIONHISTORYREPORT.rpt");
                    }
                    else
                    {
                        rd.Load(@"C:\TMSOFTWAREREPORTS\VEHICLETRYETRANSACTIONHISTORYFULLREPORT.rpt");
                    }
                    rd.SetDataSource(dt);
                    rd.SetParameterValue("HEADER", header);
                    // FIRM and SUBFIRM receive the same value: the sub-firm, or the organization
                    // when no sub-firm was chosen. For example, an empty sub-firm with
                    // organization "X" sets both to "X".
                    rd.SetParameterValue("FIRM", string.IsNullOrEmpty(subfirm) ? organization : subfirm);
                    rd.SetParameterValue("SUBFIRM", string.IsNullOrEmpty(subfirm) ? organization : subfirm);
                    rd.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = rd;

                }
                // The finally block still runs after this return, so the connection is closed on
                // the success path as well.
                return;
            }
            catch (SqlException adb)
            {
                // SqlException is caught first because it is more specific; the general catch
                // takes the rest, such as a missing layout file or a null filter value.
                MessageBox.Show(adb.Message);
            }
            catch (Exception ae)
            {
                MessageBox.Show(ae.Message);
            }
            finally
            {
                // Closes the shared connection on every exit path; calling Close on an already
                // closed connection does nothing.
                con.Close();
            }
        }

        /// <summary>
        /// Escape asks for confirmation before closing; KeyPreview, set in InitializeComponent,
        /// lets the form see the key even while the viewer has focus.
        /// </summary>
        private void VEHICLETYRETRANSACTIONHISTORYFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Detaches the report from the viewer before closing and disposing it, so the viewer never
        /// holds a disposed document; errors are reported, not rethrown, so the window still
        /// closes.
        /// </summary>
        private void VEHICLETYRETRANSACTIONHISTORYFORM_FormClosing(object sender, FormClosingEventArgs e)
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

                // Force garbage collection to release COM objects
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error releasing report resources: " + ex.Message);
            }

        }
        /// <summary>
        /// Disposes designer components only on an explicit dispose, then defers to Form for the
        /// rest.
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
        /// Builds the maximized, fixed-border window with the report viewer docked to fill it,
        /// enables KeyPreview, and wires the Load, KeyDown and FormClosing handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VEHICLETYRETRANSACTIONHISTORYFORM));
            crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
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
            // 
            // VEHICLETYRETRANSACTIONHISTORYFORM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(933, 485);
            this.Controls.Add(crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "VEHICLETYRETRANSACTIONHISTORYFORM";
            this.Text = "VEHICLE TYRE TRANSACTION HISTORY REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VEHICLETYRETRANSACTIONHISTORYFORM_FormClosing);
            this.Load += new System.EventHandler(this.VEHICLETYRETRANSACTIONHISTORYFORM_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VEHICLETYRETRANSACTIONHISTORYFORM_KeyDown);
            this.ResumeLayout(false);

        }
    }
}
