/*
 * Shows a monthly GST input tax (purchase) report in a Crystal Reports viewer inside a maximized
 * Windows Forms dialog. A caller must call GSTPURDATA before the form loads, because that method
 * fills the fields that the Load handler reads. On load the form reads the subfirm's GSTIN, runs a
 * grouped purchase query filtered by those fields, and binds the rows to a report file loaded from
 * a fixed path. On closing it detaches the report from the viewer and closes and disposes the
 * report document.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public class GSTPURCHASEFORM : Form
    {
        SqlConnection con;
        /// <summary>
        /// The constructor calls CreateConnection on this helper and copies only its connection
        /// string into a separate connection.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        System.Data.DataSet ds;
        System.Data.DataTable dt;
        ReportDocument rd;
        /// <summary>
        /// An empty supplier id, the default and also the result of a blank text box, selects the
        /// query that covers every bill-to party.
        /// </summary>
        string supplierid = "";
        string subfirm;
        string session;
        string firm;
        /// <summary>
        /// Holds the month as the combo box shows it, used only in the MONYEAR heading. The field
        /// below holds the value compared with datePart(mm).
        /// </summary>
        string monthw;
        string month;
        string year;
        string phno;
        string mobno;
        string gstinno;
        string emailid;
        string cstno;

        public GSTPURCHASEFORM()
        {
            dlac.CreateConnection();
            // The connection is not opened here. SqlDataAdapter.Fill opens a closed connection for
            // the query and closes it again afterwards.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        public void GSTPURDATA(string purmon, ComboBox cmbpurmon, ComboBox puryear, TextBox suppid, string ssn, ComboBox subfm, string fm)
        {
            month = purmon;
            monthw = cmbpurmon.Text.Trim();
            year = puryear.Text.Trim();
            supplierid = suppid.Text.Trim();
            session = ssn;
            subfirm = subfm.Text.Trim();
            firm = fm;
        }

        /// <summary>
        /// Runs two queries on the shared connection and builds the report only if the second query
        /// returns rows. The same catch and finally blocks cover both queries.
        /// </summary>
        private void GSTPURCHASEFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the first matching row is used. If no row matches, gstinno stays null, and
                // the GSTIN heading then reads "GSTIN - " with nothing after it.
                string org1 = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No from TELRONO_FIRM where Organization_Name=@Organization_Name";
                da = new SqlDataAdapter(org1, con);
                da.SelectCommand.Parameters.AddWithValue("@Organization_Name", subfirm);
                ds = new System.Data.DataSet();
                da.Fill(ds, "TELRONO_ORGANIZATION");
                if (ds.Tables["TELRONO_ORGANIZATION"].Rows.Count > 0)
                {
                    phno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Phone_No"].ToString();
                    mobno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Mobile_No"].ToString();
                    emailid = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Email_Id"].ToString();
                    gstinno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["TIN_No"].ToString();
                    cstno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["CST_No"].ToString();
                }

                string selcash = "";
                // The two queries differ only in the TH_BillToId condition.
                if (string.IsNullOrEmpty(supplierid))
                {
                    // Rows are grouped by party, prefix, number, invoice, date, tax code and
                    // rates, so each invoice and rate pair gives one line. An SGST rate of '0.00'
                    // marks the line as IGST. Its IGST rate is then the tax code with 'IGST'
                    // removed, so 'IGST18' becomes '18', or blank for 'NT', and both IGST and
                    // total GST are SUM(TH_TAX). Otherwise total GST is SGST plus CGST. The ORDER
                    // BY blanks the prefix to find the first digit, so 'PB9' sorts before 'PB10'
                    // (9 before 10 as INT).
                    selcash = "select TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.GSTIN,TELRONO_TRIPHISTORY.TH_InwardInvoiceNo,TELRONO_TRIPHISTORY.TH_Date,SUM(TELRONO_TRIPHISTORY.TH_NONTAXAMT) as TH_NONTAXAMT,SUM(TELRONO_TRIPHISTORY.TH_TAXAMT) as TH_TAXAMT,CASE WHEN TELRONO_TRIPHISTORY.TH_CGSTPER='0.00' then '' else CAST(TELRONO_TRIPHISTORY.TH_CGSTPER as varchar) end as TH_CGSTPER,SUM(TELRONO_TRIPHISTORY.TH_CGSTAMT) as TH_CGSTAMT,CASE WHEN TELRONO_TRIPHISTORY.TH_SGSTPER='0.00' then ' ' else CAST(TELRONO_TRIPHISTORY.TH_SGSTPER as varchar) end as TH_SGSTPER,SUM(TELRONO_TRIPHISTORY.TH_SGSTAMT) as TH_SGSTAMT,CASE WHEN TELRONO_TRIPHISTORY.TH_SGSTPER='0.00' then CASE WHEN TELRONO_TRIPHISTORY.TH_TAXCODE='NT' then ' ' else REPLACE(TELRONO_TRIPHISTORY.TH_TAXCODE,'IGST','') end else ' ' end as TH_IGSTPER,CASE WHEN TELRONO_TRIPHISTORY.TH_SGSTPER='0.00' then SUM(TELRONO_TRIPHISTORY.TH_TAX) else 0.00 end as TH_IGSTAMT,CASE WHEN TELRONO_TRIPHISTORY.TH_SGSTPER='0.00' then SUM(TELRONO_TRIPHISTORY.TH_TAX) else SUM(TELRONO_TRIPHISTORY.TH_SGSTAMT+TELRONO_TRIPHISTORY.TH_CGSTAMT) end as TH_TOTALGST,CASE WHEN TELRONO_TRIPHISTORY.TH_SGSTPER='0.00' then SUM(TELRONO_TRIPHISTORY.TH_TAXAMT+TELRONO_TRIPHISTORY.TH_NONTAXAMT+TELRONO_TRIPHISTORY.TH_TAX) else SUM(TELRONO_TRIPHISTORY.TH_TAXAMT+TELRONO_TRIPHISTORY.TH_NONTAXAMT+TELRONO_TRIPHISTORY.TH_SGSTAMT+TELRONO_TRIPHISTORY.TH_CGSTAMT) end as TH_GROSSTOTAL " +
                        " from TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER on TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId where datePart(mm,TELRONO_TRIPHISTORY.TH_ENTRYDATE)=@Month and datePart(yyyy,TELRONO_TRIPHISTORY.TH_ENTRYDATE)=@Year and " +
                        " TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.TH_THStatus=@TH_THStatus and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm " +
                        "GROUP BY TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.GSTIN,TELRONO_TRIPHISTORY.TH_Prefix,TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_InwardInvoiceNo,TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_TAXCODE,TELRONO_TRIPHISTORY.TH_CGSTPER,TELRONO_TRIPHISTORY.TH_SGSTPER order by TELRONO_TRIPHISTORY.TH_Date,LEFT(TELRONO_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(TELRONO_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix)))),LEN(TELRONO_TRIPHISTORY.TH_No)))";
                }
                else
                {
                    selcash = "select TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.GSTIN,TELRONO_TRIPHISTORY.TH_InwardInvoiceNo,TELRONO_TRIPHISTORY.TH_Date,SUM(TELRONO_TRIPHISTORY.TH_NONTAXAMT) as TH_NONTAXAMT,SUM(TELRONO_TRIPHISTORY.TH_TAXAMT) as TH_TAXAMT,CASE WHEN TELRONO_TRIPHISTORY.TH_CGSTPER='0.00' then '' else CAST(TELRONO_TRIPHISTORY.TH_CGSTPER as varchar) end as TH_CGSTPER,SUM(TELRONO_TRIPHISTORY.TH_CGSTAMT) as TH_CGSTAMT,CASE WHEN TELRONO_TRIPHISTORY.TH_SGSTPER='0.00' then ' ' else CAST(TELRONO_TRIPHISTORY.TH_SGSTPER as varchar) end as TH_SGSTPER,SUM(TELRONO_TRIPHISTORY.TH_SGSTAMT) as TH_SGSTAMT,CASE WHEN TELRONO_TRIPHISTORY.TH_SGSTPER='0.00' then CASE WHEN TELRONO_TRIPHISTORY.TH_TAXCODE='NT' then ' ' else REPLACE(TELRONO_TRIPHISTORY.TH_TAXCODE,'IGST','') end else ' ' end as TH_IGSTPER,CASE WHEN TELRONO_TRIPHISTORY.TH_SGSTPER='0.00' then SUM(TELRONO_TRIPHISTORY.TH_TAX) else 0.00 end as TH_IGSTAMT,CASE WHEN TELRONO_TRIPHISTORY.TH_SGSTPER='0.00' then SUM(TELRONO_TRIPHISTORY.TH_TAX) else SUM(TELRONO_TRIPHISTORY.TH_SGSTAMT+TELRONO_TRIPHISTORY.TH_CGSTAMT) end as TH_TOTALGST,CASE WHEN TELRONO_TRIPHISTORY.TH_SGSTPER='0.00' then SUM(TELRONO_TRIPHISTORY.TH_TAXAMT+TELRONO_TRIPHISTORY.TH_NONTAXAMT+TELRONO_TRIPHISTORY.TH_TAX) else SUM(TELRONO_TRIPHISTORY.TH_TAXAMT+TELRONO_TRIPHISTORY.TH_NONTAXAMT+TELRONO_TRIPHISTORY.TH_SGSTAMT+TELRONO_TRIPHISTORY.TH_CGSTAMT) end as TH_GROSSTOTAL " +
                        " from TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER on TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId where datePart(mm,TELRONO_TRIPHISTORY.TH_ENTRYDATE)=@Month and datePart(yyyy,TELRONO_TRIPHISTORY.TH_ENTRYDATE)=@Year and " +
                        " TELRONO_TRIPHISTORY.TH_BillToId=@TH_BillToId and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.TH_THStatus=@TH_THStatus and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm " +
                        "GROUP BY TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.GSTIN,TELRONO_TRIPHISTORY.TH_Prefix,TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_InwardInvoiceNo,TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_TAXCODE,TELRONO_TRIPHISTORY.TH_CGSTPER,TELRONO_TRIPHISTORY.TH_SGSTPER order by TELRONO_TRIPHISTORY.TH_Date,LEFT(TELRONO_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(TELRONO_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix)))),LEN(TELRONO_TRIPHISTORY.TH_No)))";
                }
                da = new SqlDataAdapter(selcash, con);
                // A null month is sent as DBNull. Comparing it with datePart yields unknown, so
                // the query then returns no rows.
                da.SelectCommand.Parameters.AddWithValue("@Month", (object)month ?? DBNull.Value);
                da.SelectCommand.Parameters.AddWithValue("@Year", (object)year ?? DBNull.Value);
                // This parameter is always added, even though the all-supplier query never
                // references it.
                da.SelectCommand.Parameters.AddWithValue("@TH_BillToId", supplierid);
                // The type and status filters are fixed values, not taken from the caller.
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "PURCHASE");
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new System.Data.DataTable();
                da.Fill(dt);
                // When no rows come back, the viewer stays empty and no message is shown.
                if (dt.Rows.Count > 0)
                {
                    rd = new ReportDocument();
                    // A missing or unreadable file at this path raises an exception that the
                    // general catch below reports.
                    rd.Load(@"C:\TMSOFTWAREREPORTS\GSTPURCHASEREPORT.rpt");
                    rd.SetDataSource(dt);
                    // These parameter names must match the parameters defined in the .rpt file, or
                    // SetParameterValue throws.
                    rd.SetParameterValue("FIRM", firm);
                    rd.SetParameterValue("SUBFIRM", subfirm);
                    rd.SetParameterValue("HEADER", "GST INPUT TAX REPORT");
                    rd.SetParameterValue("GSTIN", "GSTIN - " + gstinno);
                    rd.SetParameterValue("MONYEAR", "MONTH : " + monthw + " " + year);
                    crystalReportViewer1.ReportSource = rd;
                }
            }
            catch (SqlException sqlex)
            {
                // SQL errors and other errors get different fixed captions, so users can tell
                // which kind of error occurred.
                MessageBox.Show(sqlex.Message, "ERROR 169", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 173", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs after both success and failure. Fill has already closed the connection it
                // opened, so this call is a final guard.
                con.Close();
            }
        }

        private void GSTPURCHASEFORM_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        /// <summary>
        /// The viewer is cleared before the document is closed, so it never holds a disposed
        /// report.
        /// </summary>
        private void GSTPURCHASEFORM_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Properly release report resources
            try
            {
                // Release the report source from the viewer first
                if (crystalReportViewer1 != null)
                {
                    crystalReportViewer1.ReportSource = null;
                }

                // Close and dispose the ReportDocument
                if (rd != null)
                {
                    rd.Close();
                    rd.Dispose();
                    // Setting rd to null means that a later run of this handler skips the close
                    // and dispose calls.
                    rd = null;
                }

                // Force garbage collection to release file handles
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                // The error is only shown. e.Cancel is left unset, so the form still closes.
                MessageBox.Show("Error releasing report resources: " + ex.Message);
            }
        }

        /// <summary>
        /// Builds the viewer and form layout and wires the event handlers. Load therefore fires on
        /// first show, after the constructor has run. KeyPreview lets the form's KeyDown see keys
        /// before the viewer does.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GSTPURCHASEFORM));
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();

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
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(933, 485);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "GSTPURCHASEFORM";
            this.Text = "GST PURCHASE REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GSTPURCHASEFORM_FormClosing);
            this.Load += new System.EventHandler(this.GSTPURCHASEFORM_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GSTPURCHASEFORM_KeyDown);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Disposes the designer container if it exists, then lets the base Form dispose its child
        /// controls, including the viewer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created in InitializeComponent. Load sets its report source and FormClosing clears it.
        /// </summary>
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
    }
}
