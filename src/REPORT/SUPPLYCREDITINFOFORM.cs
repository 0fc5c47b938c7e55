/*
 * Shows a Crystal Report for one supply-credit trip record inside a maximized dialog. The caller
 * must call SUPPLYINFODETAIL before the form loads, because the Load handler reads the reference
 * number, session, subfirm and firm it stores. Load runs several queries in order: the subfirm's
 * phone numbers, the trip's bill-to party id, that party's address, and then the trip rows joined
 * with header/footer and product data. It binds those rows to the report and its subreports and
 * passes the collected strings in as parameters. Escape asks before closing, and FormClosing
 * detaches and disposes the report.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;


namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public class SUPPLYCREDITINFOFORM : Form
    {
        SqlConnection con;
        /// <summary>
        /// Only supplies the connection string; queries run on the form's own con rather than on
        /// dlac's connection.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// One adapter variable is reused and replaced for each query in Load.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet dsCMPINFO, dsSD, dsSOURCE, dsBILLTO, dsCONSIGNOR, dsCONSIGNEE, dsDRIVER;
        ReportDocument rd;
        string session, subfirm, firm;
        /// <summary>
        /// Each value starts empty and is passed to the report as it stands when a lookup finds no
        /// row.
        /// </summary>
        string sno = "", phno1 = "", phno2 = "", header = "", referenceno = "",
        sourceoutput="";
        public SUPPLYCREDITINFOFORM()
        {
            // CreateConnection must run first so that dlac.SqlCon exists before its connection
            // string is copied.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            // The designer code, including the Load event hookup, is wired here after the
            // connection exists.
            InitializeComponent();
        }
        /// <summary>
        /// Copies the trimmed text of the controls at call time, so later edits to those controls
        /// do not change the report.
        /// </summary>
        public void SUPPLYINFODETAIL(TextBox txtrefno, string ssn, ComboBox subfm, string fm)
        {
            referenceno = txtrefno.Text.Trim();
            session = ssn;
            subfirm = subfm.Text.Trim();
            firm = fm;
        }
        private void SUPPLYCREDITINFOFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // Looks the firm up by the subfirm text, not by the firm argument; only the first
                // matching row's numbers are used.
                string sqlCMPHISTORY = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No from PCSNP_FIRM where Organization_Name=@Organization_Name";
                da = new SqlDataAdapter(sqlCMPHISTORY, con);
                da.SelectCommand.Parameters.AddWithValue("@Organization_Name", subfirm);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    phno1 = dsCMPINFO.Tables["PCSNP_FIRM"].Rows[0]["Phone_No"].ToString();
                    phno2 = dsCMPINFO.Tables["PCSNP_FIRM"].Rows[0]["Mobile_No"].ToString();
                }
                // Reset so the address parameter is empty when no bill-to id or party row is
                // found.
                sourceoutput= "";
                // DISTINCT collapses repeated bill-to ids across the trip's rows, but only the
                // first remaining id is used below.
                string sqlSD = "SELECT distinct" +
                                " PCSNP_TRIPHISTORY.TH_BillToId" +
                                " FROM PCSNP_TRIPHISTORY" +
                                " where" +
                                " PCSNP_TRIPHISTORY.TH_No=@TH_No and" +
                                " PCSNP_TRIPHISTORY.TH_Type=@TH_Type and" +
                                " PCSNP_TRIPHISTORY.Session=@Session and" +
                                " PCSNP_TRIPHISTORY.SubFirm=@SubFirm and" +
                                " PCSNP_TRIPHISTORY.Firm=@Firm";
                da = new SqlDataAdapter(sqlSD, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", referenceno);
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "SUPPLY CREDIT");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dsSD = new DataSet();
                da.Fill(dsSD, "PCSNP_TRIPHISTORY");
                if (dsSD.Tables["PCSNP_TRIPHISTORY"].Rows.Count > 0)
                {
                    string sqlSOURCE = "SELECT PCSNP_PARTYMASTER.PartyName," +
                                       "PCSNP_PARTYMASTER.Address," +
                                       "PCSNP_PARTYMASTER.City," +
                                       "PCSNP_PARTYMASTER.State," +
                                       "PCSNP_PARTYMASTER.Pincode," +
                                       "PCSNP_PARTYMASTER.Country," +
                                       "PCSNP_PARTYMASTER.AadharNo," +
                                       "PCSNP_PARTYMASTER.GSTIN," +
                                       "PCSNP_PARTYMASTER.PanNo," +
                                       "PCSNP_PARTYMASTER.GSTType," +
                                       "PCSNP_PARTYMASTER.CustomerType," +
                                       "PCSNP_PARTYMASTER.StateType" +
                                       " from PCSNP_PARTYMASTER where PCSNP_PARTYMASTER.PartyId=@PartyId";
                    da = new SqlDataAdapter(sqlSOURCE, con);
                    // The id is passed as a string, so a DBNull id becomes "" and matches no
                    // party.
                    da.SelectCommand.Parameters.AddWithValue("@PartyId", dsSD.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_BillToId"].ToString());
                    dsSOURCE = new DataSet();
                    da.Fill(dsSOURCE, "PCSNP_PARTYMASTER");
                    if (dsSOURCE.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                    {
                        // DBNull.ToString() yields "", so null columns count as empty. For
                        // example, "12 Main Rd", "Pune", "MH", "India" and "411001" build "12 Main
                        // Rd, Pune, MH\nIndia - 411001".
                        sourceoutput += string.IsNullOrEmpty(dsSOURCE.Tables["PCSNP_PARTYMASTER"].Rows[0]["Address"].ToString()) ? "" : dsSOURCE.Tables["PCSNP_PARTYMASTER"].Rows[0]["Address"].ToString().Trim();
                        sourceoutput += string.IsNullOrEmpty(dsSOURCE.Tables["PCSNP_PARTYMASTER"].Rows[0]["City"].ToString()) ? "" : ", " + dsSOURCE.Tables["PCSNP_PARTYMASTER"].Rows[0]["City"].ToString().Trim();
                        // The line break is added even when State is empty, so Country and PinCode
                        // always start a second line.
                        sourceoutput += string.IsNullOrEmpty(dsSOURCE.Tables["PCSNP_PARTYMASTER"].Rows[0]["State"].ToString()) ? "\n" : ", " + dsSOURCE.Tables["PCSNP_PARTYMASTER"].Rows[0]["State"].ToString().Trim() + "\n";
                        sourceoutput = sourceoutput + (!string.IsNullOrEmpty(dsSOURCE.Tables["PCSNP_PARTYMASTER"].Rows[0]["Country"].ToString()) ? dsSOURCE.Tables["PCSNP_PARTYMASTER"].Rows[0]["Country"].ToString().Trim() : "");
                        sourceoutput += string.IsNullOrEmpty(dsSOURCE.Tables["PCSNP_PARTYMASTER"].Rows[0]["PinCode"].ToString()) ? "" : " - " + dsSOURCE.Tables["PCSNP_PARTYMASTER"].Rows[0]["PinCode"].ToString().Trim();
                    }
                }
                // Inner joins drop trip rows that have no header/footer row for their subfirm or
                // no product whose name equals TH_PARTICULAR. They also repeat a row once for each
                // match.
                string sql = "select PCSNP_TRIPHISTORY.TH_No," +
                             "PCSNP_TRIPHISTORY.TH_Date," +
                             "PCSNP_TRIPHISTORY.TH_BillToName," +
                             "PCSNP_TRIPHISTORY.TH_FLocation," +
                             "PCSNP_TRIPHISTORY.TH_PARTICULAR," +
                             "PCSNP_TRIPHISTORY.TH_QUANTITY," +
                             "PCSNP_TRIPHISTORY.TH_UOM," +
                             "PCSNP_TRIPHISTORY.TH_VehicleNo," +
                             "PCSNP_HEADERFOOTER.BILTYHEADER," +
                             "PCSNP_HEADERFOOTER.BILTYFOOTER," +
                             "PCSNP_HEADERFOOTER.CHALLANHEADER," +
                             "PCSNP_HEADERFOOTER.LOGOIMAGE," +
                             "PCSNP_HEADERFOOTER.PRINTIMAGE," +
                             "PCSNP_PRODUCTMASTER.UOM from PCSNP_TRIPHISTORY" +
                             " INNER JOIN PCSNP_HEADERFOOTER on" +
                             " PCSNP_TRIPHISTORY.SubFirm=PCSNP_HEADERFOOTER.SUBFIRM" +
                             " INNER JOIN PCSNP_PRODUCTMASTER ON" +
                             " PCSNP_TRIPHISTORY.TH_PARTICULAR=PCSNP_PRODUCTMASTER.PRODUCTNAME where" +
                             " PCSNP_TRIPHISTORY.TH_No=@TH_No and" +
                             " PCSNP_TRIPHISTORY.TH_Type=@TH_Type and" +
                             " PCSNP_TRIPHISTORY.Session=@Session and" +
                             " PCSNP_TRIPHISTORY.SubFirm=@SubFirm";

                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", referenceno);
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "SUPPLY CREDIT");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                dt = new DataTable();
                da.Fill(dt);
                // With no rows the report is never loaded and the viewer stays blank, with no
                // message.
                if (dt.Rows.Count > 0)
                {
                    rd = new ReportDocument();
                    // The report file is read from a fixed local path, so it must exist on every
                    // machine that runs the form.
                    rd.Load(@"C:\TMSOFTWAREREPORTS\SUPPLYCREDITINFOREPORT.rpt");
                    // The same table feeds the first two subreports and the main report. If the
                    // file has fewer than two subreports, the index throws and the general catch
                    // shows the error.
                    rd.Subreports[0].SetDataSource(dt);
                    rd.Subreports[1].SetDataSource(dt);
                    rd.SetDataSource(dt);
                    // Each name must match a parameter field defined in the report file; otherwise
                    // SetParameterValue throws.
                    rd.SetParameterValue("FIRM", subfirm);
                    rd.SetParameterValue("SNO", sno);
                    rd.SetParameterValue("HEADER", header);
                    rd.SetParameterValue("ADDRESS", sourceoutput);
                    rd.SetParameterValue("PHNO1", phno1);
                    rd.SetParameterValue("PHNO2", phno2);
                    crystalReportViewer1.ReportSource = rd;
                }
            }
            catch (SqlException ex)
            {
                // The full exception text, including the stack trace, is shown to the user.
                MessageBox.Show(ex.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // Runs even after an error; Fill opens and closes a closed connection itself, so
                // this only ensures it ends closed.
                con.Close();
            }
        }

        private void SUPPLYCREDITINFOFORM_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer code, so Escape reaches the form even when the
            // viewer has focus.
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.OK)
                {
                    this.Close();
                }
                // Cancel leaves the form open; other keys pass through untouched.
                return;
            }
        }

        /// <summary>
        /// Releases report resources here rather than in Dispose, so they are freed as soon as the
        /// user closes the form.
        /// </summary>
        private void SUPPLYCREDITINFOFORM_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Release Crystal Report resources
                if (crystalReportViewer1 != null)
                {
                    // The viewer is detached first so it no longer refers to the document that is
                    // closed next.
                    crystalReportViewer1.ReportSource = null;
                }

                if (rd != null)
                {
                    rd.Close();
                    rd.Dispose();
                    // Clearing the field keeps a second closing event from closing the same
                    // document again.
                    rd = null;
                }

                // Force garbage collection to release COM objects
                GC.Collect();
                // Waits for finalizers queued by the collection above to finish before the form
                // goes on closing.
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error releasing report resources: " + ex.Message);
            }
        }


        /// <summary>
        /// Does not touch rd, which FormClosing has already closed and disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SUPPLYCREDITINFOFORM));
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
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new System.Drawing.Size(933, 485);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // SUPPLYCREDITINFOFORM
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
            this.Name = "SUPPLYCREDITINFOFORM";
            this.Text = "SUPPLY CREDIT INFO REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SUPPLYCREDITINFOFORM_FormClosing);
            this.Load += new System.EventHandler(this.SUPPLYCREDITINFOFORM_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SUPPLYCREDITINFOFORM_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion

        private IContainer components;
        /// <summary>
        /// Docked to fill the form; Load sets its ReportSource and FormClosing clears it.
        /// </summary>
        private CrystalReportViewer crystalReportViewer1;
    }
}
