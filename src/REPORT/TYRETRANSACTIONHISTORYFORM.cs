/*
 * Shows one tyre's transaction history in a Crystal Reports viewer, built from two history tables.
 * A caller passes the tyre number, a session flag, the session, the sub-firm and the organization
 * through THDATA before the form loads, and the Load handler reads them from fields. Load fills
 * one table from the tyre history table and another from the TCPR history table. The TCPR columns
 * are aliased to the same TR_ names, so the second table merges into the first. The merged table
 * is bound to a report file with header and firm parameters, and closing the form unbinds and
 * disposes that report.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public partial class TYRETRANSACTIONHISTORYFORM : Form
    {
        SqlConnection con; SqlDataAdapter da; SqlCommand cmd; String date;
        DataLAccess dlac = new DataLAccess(); String buid, mname, userlevel;
        DataTable dt, dtTCPR, dtAll; DataSet ds, dsCMPINFO; String sno, header,session,subfirm,organization;
        ReportDocument rd;

        public TYRETRANSACTIONHISTORYFORM()
        {
            dlac.CreateConnection();
            // The form keeps its own SqlConnection, built from the connection string that
            // CreateConnection prepares, so CreateConnection has to run first.
            this.con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private ToolTip toolTipTitle = new ToolTip();
        /// <summary>
        /// With the defaults, the tyre number is empty and the flag is "Y", so the session filter
        /// applies if THDATA is never called.
        /// </summary>
        private String tyreno = "";
        private String tyretranssn = "Y";
        /// <summary>
        /// Copies the trimmed text of the text box and the combo box, so later edits to those
        /// controls do not reach this form. THDATA must run before Load, because Load only reads
        /// these fields.
        /// </summary>
        public void THDATA(TextBox txtTyreno, String ttranssn,String ssn,ComboBox sbfm,String fm)
        {
            this.tyreno =txtTyreno.Text.Trim();
            this.tyretranssn = ttranssn;
            this.session = ssn;
            this.subfirm = sbfm.Text.Trim();
            this.organization = fm;
        }

        private void TYRETRANSACTIONHISTORYFORM_Load(object sender, EventArgs e)
        {
            try
            {
                sno = "Developed by TELRONO - +91-5550100000";

                // For example, tyre number T123 gives the header "TRANSACTION HISTORY OF TYRE NO.
                // - T123".
                header = "TRANSACTION HISTORY OF TYRE NO. - " + tyreno;
                String cmdstr = "";
                // Only the exact, case-sensitive value "Y" adds the Session condition. Any other
                // value drops it, so rows from every session match the tyre, sub-firm and firm.
                if (tyretranssn.Equals("Y"))
                {
                    cmdstr = "SELECT TELRONO_TYREHISTORY.TR_ID,  TELRONO_TYREHISTORY.TR_Prefix,  TELRONO_TYREHISTORY.TR_InvNo,  TELRONO_TYREHISTORY.TR_No,  TELRONO_TYREHISTORY.TR_InvDate,  TELRONO_TYREHISTORY.TR_EntryDate,  TELRONO_TYREHISTORY.TR_AddDate,  TELRONO_TYREHISTORY.TR_BillToId,  TELRONO_TYREHISTORY.TR_BillToName,  TELRONO_TYREHISTORY.TR_TyreNo,  TELRONO_TYREHISTORY.TR_OldTyreNo,  TELRONO_TYREHISTORY.TR_Size,  TELRONO_TYREHISTORY.TR_Position,  TELRONO_TYREHISTORY.TR_Company,  TELRONO_TYREHISTORY.TR_RunningKM,  TELRONO_TYREHISTORY.TR_OldTyreRunningKm, TELRONO_TYREHISTORY.TR_VehicleNo,  TELRONO_TYREHISTORY.TR_VehicleType, TELRONO_TYREHISTORY.TR_VehicleOdometer,  TELRONO_TYREHISTORY.TR_Amount,  TELRONO_TYREHISTORY.TR_FSERDate,  TELRONO_TYREHISTORY.TR_Status,  TELRONO_TYREHISTORY.TR_CUid,  TELRONO_TYREHISTORY.TR_MUid,  TELRONO_TYREHISTORY.TR_DUid,  TELRONO_TYREHISTORY.TR_Type,  TELRONO_TYREHISTORY.TR_Remark,  TELRONO_TYREHISTORY.TR_FRemark FROM TELRONO_TYREHISTORY where TELRONO_TYREHISTORY.TR_TyreNo=@TyreNo and TELRONO_TYREHISTORY.TR_Status<>@TR_Status and TELRONO_TYREHISTORY.Session=@Session and TELRONO_TYREHISTORY.SubFirm=@SubFirm and TELRONO_TYREHISTORY.Firm=@Firm";
                    
                }
                else
                {
                    cmdstr = "SELECT TELRONO_TYREHISTORY.TR_ID,  TELRONO_TYREHISTORY.TR_Prefix,  TELRONO_TYREHISTORY.TR_InvNo,  TELRONO_TYREHISTORY.TR_No,  TELRONO_TYREHISTORY.TR_InvDate,  TELRONO_TYREHISTORY.TR_EntryDate,  TELRONO_TYREHISTORY.TR_AddDate,  TELRONO_TYREHISTORY.TR_BillToId,  TELRONO_TYREHISTORY.TR_BillToName,  TELRONO_TYREHISTORY.TR_TyreNo,  TELRONO_TYREHISTORY.TR_OldTyreNo,  TELRONO_TYREHISTORY.TR_Size,  TELRONO_TYREHISTORY.TR_Position,  TELRONO_TYREHISTORY.TR_Company,  TELRONO_TYREHISTORY.TR_RunningKM,  TELRONO_TYREHISTORY.TR_OldTyreRunningKm, TELRONO_TYREHISTORY.TR_VehicleNo,  TELRONO_TYREHISTORY.TR_VehicleType, TELRONO_TYREHISTORY.TR_VehicleOdometer,  TELRONO_TYREHISTORY.TR_Amount,  TELRONO_TYREHISTORY.TR_FSERDate,  TELRONO_TYREHISTORY.TR_Status,  TELRONO_TYREHISTORY.TR_CUid,  TELRONO_TYREHISTORY.TR_MUid,  TELRONO_TYREHISTORY.TR_DUid,  TELRONO_TYREHISTORY.TR_Type,  TELRONO_TYREHISTORY.TR_Remark,  TELRONO_TYREHISTORY.TR_FRemark FROM TELRONO_TYREHISTORY where TELRONO_TYREHISTORY.TR_TyreNo=@TyreNo and TELRONO_TYREHISTORY.TR_Status<>@TR_Status and TELRONO_TYREHISTORY.SubFirm=@SubFirm and TELRONO_TYREHISTORY.Firm=@Firm";

                }
                
                // Fill opens the closed connection itself and closes it again, so no explicit Open
                // is needed here.
                da = new SqlDataAdapter(cmdstr, con);
                da.SelectCommand.Parameters.AddWithValue("@TyreNo", tyreno);
                // Rows whose status equals this value are excluded from the tyre history.
                da.SelectCommand.Parameters.AddWithValue("@TR_Status", "D");
                da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                // An empty sub-firm is compared as '', so it matches only rows with an empty
                // SubFirm; rows where SubFirm is NULL do not match.
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", this.subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", this.organization);
                
                dt = new DataTable();
                da.Fill(dt);

                String tcprcmdstr = "";
                if (tyretranssn.Equals("Y"))
                {
                    // Each TCPR column is renamed to its TR_ counterpart, and TCPR_ID is cast to
                    // text to fill TR_No. TCPR_Date feeds both TR_InvDate and TR_FSERDate, and
                    // TCPR_Status feeds both TR_Status and TR_Type. A row is kept when its current
                    // status is NULL, empty or one of the three codes below, and rows are sorted
                    // by id.
                    tcprcmdstr = "SELECT CAST(TELRONO_TCPRHISTORY.TCPR_ID AS VARCHAR(50)) as TR_No,  TELRONO_TCPRHISTORY.TCPR_Date as TR_InvDate,  TELRONO_TCPRHISTORY.TCPR_EntryDate as TR_EntryDate,  TELRONO_TCPRHISTORY.TCPR_CLAIMDIST as TR_BillToName,  TELRONO_TCPRHISTORY.TCPR_TyreNo as TR_TyreNo,  TELRONO_TCPRHISTORY.TCPR_Size as TR_Size,  TELRONO_TCPRHISTORY.TCPR_Position as TR_Position,  TELRONO_TCPRHISTORY.TCPR_Company as TR_Company, TELRONO_TCPRHISTORY.TCPR_VehicleNo as TR_VehicleNo,  TELRONO_TCPRHISTORY.TCPR_VehicleType as TR_VehicleType, TELRONO_TCPRHISTORY.TCPR_VehicleOdometer as TR_VehicleOdometer,  TELRONO_TCPRHISTORY.TCPR_Amount as TR_Amount,  TELRONO_TCPRHISTORY.TCPR_Date as TR_FSERDate,  TELRONO_TCPRHISTORY.TCPR_Status as TR_Status,  TELRONO_TCPRHISTORY.TCPR_CUid as TR_CUid,  TELRONO_TCPRHISTORY.TCPR_MUid as TR_MUid,  TELRONO_TCPRHISTORY.TCPR_DUid as TR_DUid,  TELRONO_TCPRHISTORY.TCPR_Status as TR_Type,  TELRONO_TCPRHISTORY.TCPR_Remark as TR_Remark,  TELRONO_TCPRHISTORY.TCPR_FRemark as TR_FRemark FROM TELRONO_TCPRHISTORY where TELRONO_TCPRHISTORY.TCPR_TyreNo=@TyreNo and (isNULL(TELRONO_TCPRHISTORY.TCPR_CurrStatus,'')='' or TELRONO_TCPRHISTORY.TCPR_CurrStatus=@TCPR_CurrStatus1 or TELRONO_TCPRHISTORY.TCPR_CurrStatus=@TCPR_CurrStatus2 or TCPR_CurrStatus=@TCPR_CurrStatus3) and TELRONO_TCPRHISTORY.Session=@Session and TELRONO_TCPRHISTORY.SubFirm=@SubFirm and TELRONO_TCPRHISTORY.Firm=@Firm order by TELRONO_TCPRHISTORY.TCPR_ID";
                }
                else
                {
                    tcprcmdstr = "SELECT CAST(TELRONO_TCPRHISTORY.TCPR_ID AS VARCHAR(50)) as TR_No,  TELRONO_TCPRHISTORY.TCPR_Date as TR_InvDate,  TELRONO_TCPRHISTORY.TCPR_EntryDate as TR_EntryDate,  TELRONO_TCPRHISTORY.TCPR_CLAIMDIST as TR_BillToName,  TELRONO_TCPRHISTORY.TCPR_TyreNo as TR_TyreNo,  TELRONO_TCPRHISTORY.TCPR_Size as TR_Size,  TELRONO_TCPRHISTORY.TCPR_Position as TR_Position,  TELRONO_TCPRHISTORY.TCPR_Company as TR_Company, TELRONO_TCPRHISTORY.TCPR_VehicleNo as TR_VehicleNo,  TELRONO_TCPRHISTORY.TCPR_VehicleType as TR_VehicleType, TELRONO_TCPRHISTORY.TCPR_VehicleOdometer as TR_VehicleOdometer,  TELRONO_TCPRHISTORY.TCPR_Amount as TR_Amount,  TELRONO_TCPRHISTORY.TCPR_Date as TR_FSERDate,  TELRONO_TCPRHISTORY.TCPR_Status as TR_Status,  TELRONO_TCPRHISTORY.TCPR_CUid as TR_CUid,  TELRONO_TCPRHISTORY.TCPR_MUid as TR_MUid,  TELRONO_TCPRHISTORY.TCPR_DUid as TR_DUid,  TELRONO_TCPRHISTORY.TCPR_Status as TR_Type,  TELRONO_TCPRHISTORY.TCPR_Remark as TR_Remark,  TELRONO_TCPRHISTORY.TCPR_FRemark as TR_FRemark FROM TELRONO_TCPRHISTORY where TELRONO_TCPRHISTORY.TCPR_TyreNo=@TyreNo and (isNULL(TELRONO_TCPRHISTORY.TCPR_CurrStatus,'')='' or TELRONO_TCPRHISTORY.TCPR_CurrStatus=@TCPR_CurrStatus1 or TELRONO_TCPRHISTORY.TCPR_CurrStatus=@TCPR_CurrStatus2 or TCPR_CurrStatus=@TCPR_CurrStatus3) and TELRONO_TCPRHISTORY.SubFirm=@SubFirm and TELRONO_TCPRHISTORY.Firm=@Firm order by TELRONO_TCPRHISTORY.TCPR_ID";
                }
                // A new adapter replaces the first one, so the tyre-history parameters are not
                // carried over and each parameter is added again.
                da = new SqlDataAdapter(tcprcmdstr, con);

                da.SelectCommand.Parameters.AddWithValue("@TyreNo", tyreno);
                da.SelectCommand.Parameters.AddWithValue("@TCPR_CurrStatus1", "C1");
                da.SelectCommand.Parameters.AddWithValue("@TCPR_CurrStatus2", "C2");
                da.SelectCommand.Parameters.AddWithValue("@TCPR_CurrStatus3", "P1");
                da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", this.subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", this.organization);

                dtTCPR = new DataTable();
                da.Fill(dtTCPR);

                // Merge matches columns by name. In the TCPR rows, TR_ columns with no alias (such
                // as TR_ID, TR_Prefix, TR_InvNo and TR_RunningKM) stay DBNull. The tyre history
                // rows come first, followed by the TCPR rows in id order.
                dt.Merge(dtTCPR, true);

                // When neither query returns a row, no report is loaded, the viewer stays empty
                // and rd stays null.
                if (dt.Rows.Count > 0)
                {
                    rd = new ReportDocument();
                    // The report file is read from this fixed path at run time. If the file is
                    // absent, the exception is shown by the general catch below.
                    rd.Load(@"C:\TMSOFTWAREREPORTS\TYRETRANSACTIONHISTORYREPORT.rpt");
                    rd.SetDataSource(dt);
                    rd.SetParameterValue("HEADER", header);
                    // FIRM and SUBFIRM receive the same value: the sub-firm when it is non-empty,
                    // otherwise the organization. For example, sub-firm "" and organization "X"
                    // give "X" for both.
                    rd.SetParameterValue("FIRM", (String.IsNullOrEmpty(subfirm) ? this.organization : this.subfirm));
                    rd.SetParameterValue("SUBFIRM", (String.IsNullOrEmpty(subfirm) ? this.organization : this.subfirm));
                    rd.SetParameterValue("SNO", sno);
                    this.crystalReportViewer1.ReportSource = rd;
                }


            }
            catch (SqlException sqlex)
            {
                // Errors are shown as full exception text in a message box, and the form stays
                // open with whatever the viewer already holds.
                MessageBox.Show(sqlex.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // Both adapters close the connection after Fill, so this Close normally acts on a
                // closed connection, which does nothing.
                con.Close();
            }
        }

        private void TYRETRANSACTIONHISTORYFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape reaches this handler because KeyPreview is set in the designer. The form
                // closes only when the user presses OK.
                DialogResult dlr = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (dlr == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

        private void TYRETRANSACTIONHISTORYFORM_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Clean up ReportViewer - important to break ReportSource binding
                if (this.crystalReportViewer1 != null)
                {
                    this.crystalReportViewer1.ReportSource = null;
                }

            // Clean up report document - must be done after breaking ReportSource binding
            if (this.rd != null)
            {
                this.rd.Close();
                this.rd.Dispose();
                this.rd = null;
            }

            // Force garbage collection to clean up any remaining references
            GC.Collect();
            // The garbage collection runs on the UI thread, so closing the form waits until
            // pending finalizers have finished.
            GC.WaitForPendingFinalizers();
        }
        catch (Exception ex)
        {
            // Report error but don't prevent form from closing
            MessageBox.Show("Error releasing report resources: " + ex.Message);
        }
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Clean up any resources being used.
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
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TYRETRANSACTIONHISTORYFORM));
        this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
        this.SuspendLayout();
        // 
        // crystalReportViewer1
        // 
        this.crystalReportViewer1.ActiveViewIndex = -1;
        this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
        this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
        this.crystalReportViewer1.Name = "crystalReportViewer1";
        this.crystalReportViewer1.ShowCloseButton = false;
        this.crystalReportViewer1.ShowLogo = false;

        this.crystalReportViewer1.Size = new System.Drawing.Size(933, 485);
        this.crystalReportViewer1.TabIndex = 0;

        this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
        // 
        // TYRETRANSACTIONHISTORYFORM
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.ClientSize = new System.Drawing.Size(933, 485);
        this.Controls.Add(this.crystalReportViewer1);
        this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.Name = "TYRETRANSACTIONHISTORYFORM";
        this.Text = "TYRE TRANSACTION HISTORY";
        this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TYRETRANSACTIONHISTORYFORM_FormClosing);
        this.Load += new System.EventHandler(this.TYRETRANSACTIONHISTORYFORM_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TYRETRANSACTIONHISTORYFORM_KeyDown);
        this.ResumeLayout(false);

    }

    private System.ComponentModel.IContainer components;
    private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
    #endregion

    }
}
