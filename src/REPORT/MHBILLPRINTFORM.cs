/*
 * Shows one machine-hiring bill in a Crystal Reports viewer. The caller first passes the bill
 * number, report format, session, sub-firm and firm through TRIPCFTDATA or OTHERTRIPCFTDATA. The
 * Load handler then reads those fields and runs three queries in order: header/footer settings for
 * the sub-firm, contact details for the sub-firm, and the bill's line rows. The line rows become
 * the report's data, and the other values become report parameters. Closing the form detaches the
 * report from the viewer and disposes it.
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
    public class MHBILLPRINTFORM : Form
    {
        #region==========GLOBAL DECLARATION==========
        /// <summary>
        /// Built in the constructor from the DataLAccess connection string, shared by all three
        /// adapters in Load, and closed in its finally block.
        /// </summary>
        SqlConnection con;
        SqlDataAdapter da;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// ds is replaced by a new DataSet before each lookup, so each query's result is read right
        /// after its own Fill.
        /// </summary>
        DataSet ds, dsSOURCE, dsDESTINATION;
        DataTable dt, dtSD, dtSource, dtDestination;
        ReportDocument rd;

        bool printimage;
        /// <summary>
        /// sno through cstno start empty, so when no firm row is found the report parameters
        /// receive empty strings rather than null.
        /// </summary>
        string bheader, bfooter, otherinfo, imagepath, sno = "", phno = "", mobno = "", emailid = "", gstinno = "", cstno = "", 
             billno, triptype, billformat, session, subfirm, firm;
        #endregion

        public MHBILLPRINTFORM()
        {
            // CreateConnection has to run before SqlCon is read, otherwise there is no connection
            // string to copy.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Copies the text of the bill-number box and sub-firm combo at call time, so later edits
        /// to those controls do not change what is printed; call it before the form is shown,
        /// because Load reads these fields.
        /// </summary>
        public void TRIPCFTDATA(TextBox bno, string billtype, string ssn, ComboBox subfm, string fm)
        {
            billno = bno.Text;
            billformat = billtype;
            session = ssn;
            subfirm = subfm.Text;
            firm = fm;
        }

        /// <summary>
        /// Alternative entry point taking the sub-firm as a plain string; for a ListBox, Text is
        /// the text of the selected item.
        /// </summary>
        public void OTHERTRIPCFTDATA(ListBox bno, string ttype, string billtype, string ssn, string subfm, string fm)
        {
            billno = bno.Text;
            triptype = ttype;
            billformat = billtype;
            session = ssn;
            subfirm = subfm;
            firm = fm;
        }

        /// <summary>
        /// Runs once when the form first loads. Any SQL or other exception shows its message and
        /// leaves the viewer empty, and the connection is closed either way.
        /// </summary>
        private void MHBILLPRINTFORM_Load(object sender, EventArgs e)
        {
            #region==========LOAD BILL DATA==========
            try
            {
                sno = "Developed by TELRONO - +91-5550100000";
                // Keyed only on sub-firm; if several rows match, only the first one is used.
                string sql = "select BILLHEADER,BILLFOOTER,OTHERINFO,IMAGEPATH,PRINTIMAGE from TELRONO_HEADERFOOTER where SUBFIRM=@SUBFIRM";
                da = new SqlDataAdapter(sql, con);

                da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", subfirm);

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
                    // Without a header/footer row, a default logo is used with image printing off.
                    bheader = "";
                    bfooter = "";
                    otherinfo = "";
                    imagepath = "C:\\TMSOFTWAREREPORTS\\LOGO.jpg";
                    printimage = false;
                }

                // Matches Organization_Name against the sub-firm name; with no match the contact
                // fields keep their current values.
                string sql1 = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No from TELRONO_FIRM where Organization_Name=@Organization_Name";
                da = new SqlDataAdapter(sql1, con);
                da.SelectCommand.Parameters.AddWithValue("@Organization_Name", subfirm);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_ORGANIZATION");
                if (ds.Tables["TELRONO_ORGANIZATION"].Rows.Count > 0)
                {
                    phno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Phone_No"].ToString();
                    mobno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Mobile_No"].ToString();
                    emailid = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Email_Id"].ToString();
                    gstinno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["TIN_No"].ToString();
                    cstno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["CST_No"].ToString();
                }

                //DATA
                string sql2 = "SELECT TELRONO_TRIPHISTORY.TH_ID,TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_ARReceiptNo,"
                                + "TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_MACHINENAME,TELRONO_TRIPHISTORY.TH_PARTICULAR,"
                                + "TELRONO_TRIPHISTORY.TH_VehicleNo, TELRONO_TRIPHISTORY.TH_VehicleType, TELRONO_TRIPHISTORY.TH_FROMDATE,"
                                + "TELRONO_TRIPHISTORY.TH_TODATE, TELRONO_TRIPHISTORY.TH_HSNSAC,TELRONO_TRIPHISTORY.TH_QUANTITY,"
                                + "TELRONO_TRIPHISTORY.TH_RATE,TELRONO_TRIPHISTORY.TH_TAXCODE,TELRONO_TRIPHISTORY.TH_DISCPER,"
                                + "TELRONO_TRIPHISTORY.TH_DISCAMT,TELRONO_TRIPHISTORY.TH_AMOUNT,"
                                + "TELRONO_TRIPHISTORY.TH_TAX,TELRONO_TRIPHISTORY.TH_TAXAMT,TELRONO_TRIPHISTORY.TH_NONTAXAMT,"
                                + "TELRONO_TRIPHISTORY.TH_TAXPER,TELRONO_TRIPHISTORY.TH_SGSTPER,TELRONO_TRIPHISTORY.TH_SGSTAMT,"
                                + "TELRONO_TRIPHISTORY.TH_CGSTPER,TELRONO_TRIPHISTORY.TH_CGSTAMT,TELRONO_TRIPHISTORY.TH_CESSPER,"
                                + "TELRONO_TRIPHISTORY.TH_CESSAMT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_GROSSAMOUNT,"
                                + "TELRONO_TRIPHISTORY.TH_TDSROUNDOFF,TELRONO_TRIPHISTORY.TH_BillType,"
                                + "TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.Area,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,"
                                + "TELRONO_PARTYMASTER.StateCode,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTIN,"
                                + "TELRONO_PARTYMASTER.CustomerType,TELRONO_VEHICLEMASTER.VEHICLETYPE,TELRONO_HEADERFOOTER.LOGOIMAGE,TELRONO_HEADERFOOTER.PRINTIMAGE "
                                + "FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId "
                                + "INNER JOIN TELRONO_VEHICLEMASTER ON TELRONO_TRIPHISTORY.TH_VehicleNo=TELRONO_VEHICLEMASTER.VEHICLENO "
                                + "INNER JOIN TELRONO_HEADERFOOTER ON TELRONO_TRIPHISTORY.SubFirm=TELRONO_HEADERFOOTER.SUBFIRM and TELRONO_TRIPHISTORY.Firm=TELRONO_HEADERFOOTER.FIRM "
                                + "where TELRONO_TRIPHISTORY.TH_No=@TH_No and TELRONO_TRIPHISTORY.TH_Type=@TH_Type "
                                + "and TELRONO_TRIPHISTORY.Session=@Session "
                                + "and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm "
                                + "order by TELRONO_TRIPHISTORY.TH_ID";
                // Inner joins drop any bill line without a matching party, a vehicle in the
                // vehicle master, or a header/footer row for the same sub-firm and firm, so such
                // lines never print. Rows come back in TH_ID order.
                da = new SqlDataAdapter(sql2, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", billno);
                // Fixed type filter, so only machine-hiring bill rows for this number, session,
                // sub-firm and firm are returned.
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "BILL-MH");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);

                // With no rows no report is loaded, and the viewer stays blank without any
                // message.
                if (dt.Rows.Count > 0)
                {
                    rd = new ReportDocument();
                    // The file is picked by bill format; for example, format "A4" loads
                    // C:\TMSOFTWAREREPORTS\A4MH.rpt, and a missing file lands in the general
                    // catch.
                    rd.Load(@"C:\TMSOFTWAREREPORTS\" + billformat + "MH.rpt");
                    rd.SetDataSource(dt);
                    rd.SetParameterValue("FIRM", firm);
                    rd.SetParameterValue("SUBFIRM", subfirm);
                    rd.SetParameterValue("BILLHEADER", bheader);
                    rd.SetParameterValue("BILLFOOTER", bfooter);
                    rd.SetParameterValue("OTHERINFO", otherinfo);
                    rd.SetParameterValue("IMAGEPATH", imagepath);
                    rd.SetParameterValue("PRINTIMAGE", printimage);
                    rd.SetParameterValue("PHONENO", phno);
                    rd.SetParameterValue("MOBILENO", mobno);
                    rd.SetParameterValue("EMAILID", emailid);
                    // The firm's TIN_No column value is what the report receives as FGSTINNO.
                    rd.SetParameterValue("FGSTINNO", gstinno);
                    rd.SetParameterValue("SNO", sno);
                    // Assigning ReportSource is what makes the viewer render the report; the
                    // FormClosing handler clears it again.
                    crystalReportViewer1.ReportSource = rd;
                }
            }
            catch (SqlException exc)
            {
                MessageBox.Show(exc.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // SqlDataAdapter.Fill opens and closes a closed connection by itself, so this
                // Close is a final guarantee rather than a required step.
                con.Close();
            }
            #endregion
        }

        /// <summary>
        /// The designer sets KeyPreview to true, so Escape reaches this handler even while the
        /// viewer has focus.
        /// </summary>
        private void MHBILLPRINTFORM_KeyDown(object sender, KeyEventArgs e)
        {
            #region==========ESCAPE==========
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            #endregion
        }

        /// <summary>
        /// Order matters here: the viewer is detached first so it never holds a disposed document,
        /// and rd is set to null so a second close cannot dispose it again.
        /// </summary>
        private void MHBILLPRINTFORM_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // First, release the crystal report viewer
                if (crystalReportViewer1 != null)
                {
                    crystalReportViewer1.ReportSource = null;
                }

                // Then dispose of the report document
                if (rd != null)
                {
                    rd.Close();
                    rd.Dispose();
                    rd = null;
                }

                // Force garbage collection
                GC.Collect();
                // Waits for finalizers queued by the collection above, so report resources are
                // released before the form finishes closing.
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error releasing report resources: " + ex.Message);
            }
        }

        /// <summary>
        /// Designer container; nothing is added to it here, so Dispose skips it while it stays
        /// null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MHBILLPRINTFORM));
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(517, 427);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // MHBILLPRINTFORM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(517, 427);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "MHBILLPRINTFORM";
            this.Text = "BILLPRINT(MACHINE HIRING)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MHBILLPRINTFORM_FormClosing);
            this.Load += new System.EventHandler(this.MHBILLPRINTFORM_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MHBILLPRINTFORM_KeyDown);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Docked to fill the form; the report is bound to it in Load and detached in FormClosing.
        /// </summary>
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
    }
}
