/*
 * Prints one payment, receipt or day-book voucher through a report layout selected by name at run
 * time. The caller sets the voucher number, date, form type, layout name, session and firm values
 * through VOUCHERDATA, or through DBVOUCHERDATA for day-book vouchers, which also carries a type
 * code. On Load the form reads the sub-firm's bill header, footer and image settings, then the
 * voucher's trip-history rows joined to party and header-footer data. When any voucher rows are
 * found, it also reads the matching settlement rows for a subreport and passes everything to the
 * viewer. FormClosing releases the report again.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public class VIEWVOUCHERPRINTFORM : Form
    {
        /// <summary>
        /// A connection of its own, built from DataLAccess's connection string; the adapters open
        /// and close it during Fill.
        /// </summary>
        SqlConnection con;
        SqlCommand cmd;
        /// <summary>
        /// da is reused for the header-footer query and then the voucher query; daSETTBILL serves
        /// only the settlement query.
        /// </summary>
        SqlDataAdapter da, daSETTBILL;
        DataSet ds, dsSETTBILL;
        DataTable dt;
        ReportDocument rd;


        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// dbtype stays "" unless DBVOUCHERDATA sets it, and is used only for the day-book type
        /// code and layout file name.
        /// </summary>
        string dbtype = "", sno = "", bheader = "", bfooter = "", doctorname = "";
        /// <summary>
        /// Set by VOUCHERDATA or DBVOUCHERDATA, which must run before the form is shown because
        /// Load reads every one of these.
        /// </summary>
        string voucherno, voucherdate, formtype, printformat, session, subfirm, firm, imagepath;
        bool  printimage;

        private IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        /// <summary>
        /// CreateConnection must run before its connection string is copied; the new connection is
        /// not opened here.
        /// </summary>
        public VIEWVOUCHERPRINTFORM()
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the date picker's displayed text; Load later parses it with Convert.ToDateTime,
        /// which uses the current culture, matching how the picker formats it.
        /// </summary>
        public void VOUCHERDATA(TextBox txtVoucherNo, DateTimePicker dateVoucher, string frmtype, string prntformat, string ssn, ComboBox sbfm, string fm)
        {
            voucherno = txtVoucherNo.Text.Trim();
            voucherdate = dateVoucher.Text;
            formtype = frmtype;
            printformat = prntformat;
            session = ssn;
            subfirm = sbfm.Text.Trim();
            firm = fm;
        }
        /// <summary>
        /// Same as VOUCHERDATA, plus the day-book type text, which selects both the TH_Type filter
        /// and the layout file.
        /// </summary>
        public void DBVOUCHERDATA(TextBox txtVoucherNo, DateTimePicker dateVoucher, string frmtype, string prntformat, ComboBox cmbDBTYPE, string ssn, ComboBox sbfm, string fm)
        {
            voucherno = txtVoucherNo.Text.Trim();
            voucherdate = dateVoucher.Text;
            formtype = frmtype;
            printformat = prntformat;
            dbtype = cmbDBTYPE.Text.Trim();
            session = ssn;
            subfirm = sbfm.Text.Trim();
            firm = fm;
        }

        /// <summary>
        /// Both queries run in one pass; any failure is shown in a message box and leaves the
        /// viewer empty.
        /// </summary>
        private void VIEWVOUCHERPRINTFORM_Load(object sender, EventArgs e)
        {
            try
            {
                sno = "Developed by TELRONO - +91-9000000000";

                string str1 = "select BILLHEADER,BILLFOOTER,IMAGEPATH,PRINTIMAGE from TELRONO_HEADERFOOTER where SUBFIRM=@SUBFIRM";
                da = new SqlDataAdapter(str1, con);
                da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", subfirm);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_HEADERFOOTER");
                // Only the first matching row is read, so with several header-footer rows for one
                // sub-firm, the others are ignored.
                if (ds.Tables["TELRONO_HEADERFOOTER"].Rows.Count > 0)
                {
                    bheader = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["BILLHEADER"].ToString();
                    bfooter = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["BILLFOOTER"].ToString();
                    imagepath = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["IMAGEPATH"].ToString();
                    // A NULL PRINTIMAGE is read as false, so image printing is off.
                    printimage = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["PRINTIMAGE"] != DBNull.Value && Convert.ToBoolean(ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["PRINTIMAGE"]);
                    doctorname = "";
                }
                else
                {
                    bheader = "";
                    bfooter = "";
                    // With no header-footer row for the sub-firm, the header and footer are empty,
                    // image printing is off, and a fixed logo path is used.
                    imagepath = "C:\\TMSOFTWAREREPORTS\\LOGO.jpg";
                    printimage = false;
                    doctorname = "";
                }

                // The inner joins keep only voucher rows that have a matching party and a
                // header-footer row for their sub-firm; without them, nothing prints.
                string str = "select TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_ARReceiptNo,TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_PType,TELRONO_TRIPHISTORY.TH_RPInvoiceNo,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_PREVBALAMOUNT,TELRONO_TRIPHISTORY.TH_BALAMOUNT,TELRONO_TRIPHISTORY.TH_DR,TELRONO_TRIPHISTORY.TH_CR,TELRONO_TRIPHISTORY.TH_FUELQUANTITY,TELRONO_TRIPHISTORY.TH_FUELRATE,TELRONO_TRIPHISTORY.TH_REMARK,TELRONO_TRIPHISTORY.TH_THStatus,TELRONO_TRIPHISTORY.Session,TELRONO_TRIPHISTORY.Firm,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.MobileNo,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.PanNo,TELRONO_HEADERFOOTER.PRINTIMAGE,TELRONO_HEADERFOOTER.LOGOIMAGE,TELRONO_HEADERFOOTER.PRINTSIGN,TELRONO_HEADERFOOTER.SIGNIMAGE from TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId INNER JOIN TELRONO_HEADERFOOTER ON TELRONO_TRIPHISTORY.SubFirm=TELRONO_HEADERFOOTER.SUBFIRM WHERE TELRONO_TRIPHISTORY.TH_ARReceiptNo=@TH_ARReceiptNo AND TELRONO_TRIPHISTORY.TH_THStatus<>@TH_THStatus AND TELRONO_TRIPHISTORY.TH_Date=@TH_Date and TELRONO_TRIPHISTORY.TH_Type=@TH_Type AND TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_ARReceiptNo", voucherno);
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "D");
                // A date-only picker format parses to midnight, and this value is compared for
                // exact equality with TH_Date.
                da.SelectCommand.Parameters.AddWithValue("@TH_Date", Convert.ToDateTime(voucherdate));
                // PAYMENTVOUCHER maps to "AS" and RECEIPTVOUCHER to "AR"; any other form type
                // filters on dbtype, which is "" when the form was set up through VOUCHERDATA.
                if (formtype.Equals("PAYMENTVOUCHER"))
                {
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "AS");
                }
                else if (formtype.Equals("RECEIPTVOUCHER"))
                {
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "AR");
                }
                else
                {
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", dbtype);
                }
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);

                // Settlement rows are read only when the voucher itself was found; otherwise the
                // viewer stays empty and no message appears.
                if (dt.Rows.Count > 0)
                {
                    string strSETTBILL = "SELECT SETTBILLMODE,SETTBILLAMOUNT FROM TELRONO_SETTBILLMASTER WHERE SETTBILLNO=@SETTBILLNO AND SETTBILLSTATUS<>@SETTBILLSTATUS AND SETTBILLDATE=@SETTBILLDATE AND SETTFORM=@SETTFORM AND SESSION=@SETTBILLSESSION AND SUBFIRM=@SUBFIRM AND FIRM=@SETTBILLFIRM";
                    daSETTBILL = new SqlDataAdapter(strSETTBILL, con);
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTBILLNO", voucherno);
                    // Leaves out settlement rows whose status is "CANCELLED"; the other filters
                    // repeat the voucher's number, date, session and firm.
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTBILLSTATUS", "CANCELLED");
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTBILLDATE", Convert.ToDateTime(voucherdate));
                    // The settlement form name follows the same branches as TH_Type above: "AS
                    // SETTLEMENT", "AR SETTLEMENT", or "DB SETTLEMENT" for any other form type.
                    if (formtype.Equals("PAYMENTVOUCHER"))
                    {
                        daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTFORM", "AS SETTLEMENT");
                    }
                    else if (formtype.Equals("RECEIPTVOUCHER"))
                    {
                        daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTFORM", "AR SETTLEMENT");
                    }
                    else
                    {
                        daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTFORM", "DB SETTLEMENT");
                    }
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTBILLSESSION", session);
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SUBFIRM", subfirm);
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTBILLFIRM", firm);
                    dsSETTBILL = new DataSet();
                    // An empty result is still bound, so the subreport simply shows no settlement
                    // lines.
                    daSETTBILL.Fill(dsSETTBILL, "TELRONO_SETTBILLMASTER");

                    rd = new ReportDocument();
                    // Only "DAYBOOKVOUCHER" adds the type to the file name: printformat "A4" with
                    // dbtype "X" loads A4-X.rpt, while other form types load A4.rpt.
                    if (formtype.Equals("DAYBOOKVOUCHER"))
                    {
                        rd.Load(@"C:\TMSOFTWAREREPORTS\" + printformat + "-" + dbtype + ".rpt");
                    }
                    else
                    {
                        rd.Load(@"C:\TMSOFTWAREREPORTS\" + printformat + ".rpt");
                    }
                    // The layout must contain at least one subreport; if it has none, the indexer
                    // throws, and the general catch shows the message.
                    rd.Subreports[0].SetDataSource(dsSETTBILL.Tables["TELRONO_SETTBILLMASTER"]);
                    rd.SetDataSource(dt);
                    // Header receives the firm and SUBFIRM the sub-firm text exactly as chosen,
                    // which is empty when no sub-firm was selected.
                    rd.SetParameterValue("Header", firm);
                    rd.SetParameterValue("SUBFIRM", subfirm);
                    rd.SetParameterValue("BILLHEADER", bheader);
                    rd.SetParameterValue("BILLFOOTER", bfooter);
                    rd.SetParameterValue("IMAGEPATH", imagepath);
                    // Passes the flag read from the header-footer row, or false when the row is
                    // missing or its PRINTIMAGE is NULL.
                    rd.SetParameterValue("PRINTIMAGE", printimage);
                    rd.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = rd;

                }
                // The finally block still runs after this return, so the connection is closed on
                // success too.
                return;
            }
            catch (SqlException adb)
            {
                MessageBox.Show(adb.Message);
            }
            catch (Exception ae)
            {
                MessageBox.Show(ae.Message);
            }
            finally
            {
                con.Close();
            }

        }

        /// <summary>
        /// Escape closes at once with no confirmation; KeyPreview lets the form receive it even
        /// while the viewer has focus.
        /// </summary>
        private void VIEWVOUCHERPRINTFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Detaches the report from the viewer before closing and disposing it; errors are shown
        /// rather than rethrown, so closing continues.
        /// </summary>
        private void VIEWVOUCHERPRINTFORM_FormClosing(object sender, FormClosingEventArgs e)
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
        /// Disposes designer components only on an explicit dispose, then lets Form release the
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
        /// Builds the maximized, fixed-border window with a docked viewer, enables KeyPreview, and
        /// wires the Load, KeyDown and FormClosing handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VIEWVOUCHERPRINTFORM));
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
            // VIEWVOUCHERPRINTFORM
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
            this.Name = "VIEWVOUCHERPRINTFORM";
            this.Text = "VIEW VOUCHER PRINT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VIEWVOUCHERPRINTFORM_FormClosing);
            this.Load += new System.EventHandler(this.VIEWVOUCHERPRINTFORM_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VIEWVOUCHERPRINTFORM_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
