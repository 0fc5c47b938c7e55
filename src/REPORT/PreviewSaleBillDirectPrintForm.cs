/*
 * Previews a sale bill in a Crystal Reports viewer. The caller passes the bill number, party,
 * report format name, session, sub-firm and firm through SALEBILLDATA before showing the form. On
 * load the form reads a title flag from an ini file and looks up the sub-firm's header, footer and
 * logo settings and its contact and tax numbers. It then queries the stored bill lines joined with
 * party and header-footer data. Those rows feed both the main report and its first subreport, the
 * looked-up values go in as parameters, and the document is kept in a field so the closing handler
 * can release it.
 */
using CrystalDecisions.Shared;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using System.Data.SqlTypes;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public partial class PREVIEWSALEBILLDIRECTPRINTFORM : Form
    {
        SqlConnection con;
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt, dtTAXHSN;
        private ReportDocument rd;
        bool printimage;
        string bheader, bfooter, otherinfo, imagepath;
        string billno, triptype, session, subfirm, firm;
        string sno = "";
        /// <summary>
        /// These start empty once per instance and are only overwritten when the organization
        /// lookup finds a row. A sub-firm with no organization record therefore prints blank
        /// contact fields.
        /// </summary>
        string phno = "", mobno = "", emailid = "", gstinno = "", cstno = "", msmeno = "", panno = "";
        string tblbillformat = "";
        string billformat = "";
        DataLAccess dlac = new DataLAccess();
        string rpttitle = "N";
        string billtoid = "", billtoname = "";

        public PREVIEWSALEBILLDIRECTPRINTFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// The bill number and party code and name are trimmed, but the sub-firm text is not, so it
        /// must match the stored SubFirm and Organization_Name values as typed. billtype becomes
        /// the report file name without its extension.
        /// </summary>
        public void SALEBILLDATA(TextBox bno, TextBox partycode, TextBox partyname, string billtype, string ssn, ComboBox subfm, string fm)
        {
            billno = bno.Text.Trim();
            billtoid = partycode.Text.Trim();
            billtoname = partyname.Text.Trim();

            billformat = billtype;
            session = ssn;
            subfirm = subfm.Text;
            firm = fm;
        }


        private void PREVIEWSALEBILLDIRECTPRINTFORM_Load(object sender, EventArgs e)
        {
            try
            {
                TRANSPORTMANAGEMENTSOFTWARE.CLASS.IniFile REPORTINIFILE = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.IniFile(@"C:\TMSOFTWAREREPORTS\SETTING.ini");
                // Only the exact value "Y" for RPTTITLE in section SP turns on the custom report
                // title set below.
                rpttitle = REPORTINIFILE.IniReadValue("SP", "RPTTITLE");
                sno = "Developed by TELRONO - +91-9000000000";

                string sqlHeaderFooter;
                sqlHeaderFooter = "select BILLHEADER,BILLFOOTER,OTHERINFO,IMAGEPATH,PRINTIMAGE from TELRONO_HEADERFOOTER where SUBFIRM=@SUBFIRM";
                da = new SqlDataAdapter(sqlHeaderFooter, con);
                da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", subfirm);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_HEADERFOOTER");
                // If the sub-firm has several header-footer rows, only the first one returned is
                // used.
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
                    bheader = "";
                    bfooter = "";
                    otherinfo = "";
                    // Without a header-footer row, the report gets empty texts, a default logo
                    // path and image printing off.
                    imagepath = @"C:\TMSOFTWAREREPORTS\LOGO.jpg";
                    printimage = false;
                }

                string sqlOrganization;
                sqlOrganization = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No,MSME_No,PAN_No from TELRONO_FIRM where Organization_Name=@Organization_Name";
                da = new SqlDataAdapter(sqlOrganization, con);
                // The sub-firm name is matched against the firm table's organization name, so the
                // contact and tax numbers are those of the sub-firm, not of the parent firm.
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
                    msmeno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["MSME_No"].ToString();
                    panno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["PAN_No"].ToString();
                }


                // The inner joins drop any bill line whose bill-to party has no party master row,
                // or whose sub-firm has no header-footer row. The ORDER BY sorts TH_SNO by the
                // letters before its first digit, then by its first digit run as an integer. For
                // "A10" the first digit is at 2, so the prefix is "A". In "A10t" a digit followed
                // by a non-digit is found at 3, giving length 3-2+1=2 and the number 10, so "A2"
                // sorts before "A10". The appended 't' lets values that end in digits match. Every
                // TH_SNO needs a digit, or LEFT gets length -1 and SQL Server raises an error.
                var sql = "SELECT " +
                          "TELRONO_PREVIEWHISTORY.TH_ID," +
                          "TELRONO_PREVIEWHISTORY.TH_No, TELRONO_PREVIEWHISTORY.TH_Date," +
                          "TELRONO_PREVIEWHISTORY.TH_PARTICULAR," +
                          "TELRONO_PREVIEWHISTORY.TH_SACCODE, " +
                          "TELRONO_PREVIEWHISTORY.TH_QUANTITY, TELRONO_PREVIEWHISTORY.TH_UOM, " +
                          "TELRONO_PREVIEWHISTORY.TH_RATE," +
                          "TELRONO_PREVIEWHISTORY.TH_TAXCODE," +
                          "TELRONO_PREVIEWHISTORY.TH_DISCPER," +
                          "TELRONO_PREVIEWHISTORY.TH_DISCAMT," +
                          "TELRONO_PREVIEWHISTORY.TH_GROSSAMOUNT," +
                          "TELRONO_PREVIEWHISTORY.TH_TAX," +
                          "TELRONO_PREVIEWHISTORY.TH_TAXAMT," +
                          "TELRONO_PREVIEWHISTORY.TH_NONTAXAMT," +
                          "TELRONO_PREVIEWHISTORY.TH_TAXPER," +
                          "TELRONO_PREVIEWHISTORY.TH_SGSTPER," +
                          "TELRONO_PREVIEWHISTORY.TH_SGSTAMT," +
                          "TELRONO_PREVIEWHISTORY.TH_CGSTPER," +
                          "TELRONO_PREVIEWHISTORY.TH_CGSTAMT," +
                          "TELRONO_PREVIEWHISTORY.TH_CESSPER," +
                          "TELRONO_PREVIEWHISTORY.TH_CESSAMT," +
                          "TELRONO_PREVIEWHISTORY.TH_ROUNDOFF," +
                          "TELRONO_PREVIEWHISTORY.TH_AMOUNT," +
                          "TELRONO_PREVIEWHISTORY.TH_ERTripRemark," +
                          "TELRONO_PREVIEWHISTORY.TH_Remark," +
                          "TELRONO_PREVIEWHISTORY.TH_BillType," +
                          "TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.MobileNo,TELRONO_PARTYMASTER.EmailId," +
                          "TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.Area,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.StateCode,TELRONO_PARTYMASTER.Pincode," +
                          "TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.CustomerType," +
                          "TELRONO_HEADERFOOTER.PRINTIMAGE,TELRONO_HEADERFOOTER.LOGOIMAGE,TELRONO_HEADERFOOTER.PRINTSIGN,TELRONO_HEADERFOOTER.SIGNIMAGE " +
                          "FROM TELRONO_PREVIEWHISTORY " +
                          "INNER JOIN TELRONO_PARTYMASTER ON TELRONO_PREVIEWHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId " +
                          "INNER JOIN TELRONO_HEADERFOOTER ON TELRONO_PREVIEWHISTORY.SubFirm=TELRONO_HEADERFOOTER.SUBFIRM " +
                          "where TELRONO_PREVIEWHISTORY.TH_No=@TH_No and TELRONO_PREVIEWHISTORY.TH_Type=@TH_Type and TELRONO_PREVIEWHISTORY.Session=@Session and TELRONO_PREVIEWHISTORY.SubFirm=@SubFirm and TELRONO_PREVIEWHISTORY.Firm=@Firm " +
                          "order by LEFT(TELRONO_PREVIEWHISTORY.TH_SNO,PATINDEX('%[0-9]%',TELRONO_PREVIEWHISTORY.TH_SNO)-1), " +
                          "CONVERT(INT,SUBSTRING(TELRONO_PREVIEWHISTORY.TH_SNO, PATINDEX('%[0-9]%', TELRONO_PREVIEWHISTORY.TH_SNO), PATINDEX('%[0-9][^0-9]%', TELRONO_PREVIEWHISTORY.TH_SNO + 't') - PATINDEX('%[0-9]%', TELRONO_PREVIEWHISTORY.TH_SNO) + 1))";
                // All five values must match together, with the type fixed to SALE, so the same
                // bill number in another session, sub-firm or firm is not mixed in.
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", billno);
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "SALE");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                // The same query runs a second time into a separate table, so the main report and
                // the subreport each get their own copy of the same rows.
                dtTAXHSN = new DataTable();
                da.Fill(dtTAXHSN);
                // With no matching lines, the viewer stays empty and no message is shown.
                if (dt.Rows.Count > 0)
                {
                    ReportDocument rp;
                    rp=new ReportDocument();
                    // Keeping the document in rd lets the closing handler detach, close and
                    // dispose it.
                    rd = rp;
                    // The file name comes straight from the caller's bill format. A format with no
                    // matching .rpt in this folder fails here and surfaces through the general
                    // catch as a message box.
                    rp.Load(@"C:\TMSOFTWAREREPORTS\" + billformat + ".rpt");
                    // The report must contain at least one subreport; indexing an empty Subreports
                    // collection throws and ends the load with a message.
                    rp.Subreports[0].SetDataSource(dtTAXHSN);
                    rp.SetDataSource(dt);
                    rp.SetParameterValue("FIRM", firm);
                    rp.SetParameterValue("SUBFIRM", subfirm);
                    rp.SetParameterValue("BILLHEADER", bheader);
                    rp.SetParameterValue("BILLFOOTER", bfooter);
                    rp.SetParameterValue("OTHERINFO", otherinfo);
                    rp.SetParameterValue("IMAGEPATH", imagepath);
                    rp.SetParameterValue("PRINTIMAGE", printimage);
                    rp.SetParameterValue("PHONENO", phno);
                    rp.SetParameterValue("MOBILENO", mobno);
                    rp.SetParameterValue("EMAILID", emailid);
                    // The firm table's TIN_No value is what the report receives as FGSTINNO.
                    rp.SetParameterValue("FGSTINNO", gstinno);
                    rp.SetParameterValue("MSMENO", msmeno);
                    rp.SetParameterValue("PANNO", panno);
                    rp.SetParameterValue("SNO", sno);
                    if (rpttitle.Equals("Y"))
                    {
                        // For example, with billtoname "ABC" and billtoid "P01", the title is the
                        // value returned for the bill number, then a space, then "ABC(P01)".
                        rp.SummaryInfo.ReportTitle = REPLACEPATTERN.GetReplaceValue(billno) + " " + billtoname + "(" + billtoid + ")";
                    }

                    crystalReportViewer1.ReportSource = rp;
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Close on an already closed connection does nothing, so this line is harmless
                // after a normal Fill.
                con.Close();
            }
        }

        /// <summary>
        /// KeyPreview is on in the designer, so Escape reaches this handler even when the viewer
        /// has focus. Closing the form then runs the cleanup below.
        /// </summary>
        private void PREVIEWSALEBILLDIRECTPRINTFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void PREVIEWSALEBILLDIRECTPRINTFORM_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clean up the Crystal Report resources
            try
            {
                // The viewer is detached before the document is disposed, so it never holds a
                // closed report while the form tears down.
                if (crystalReportViewer1 != null)
                    crystalReportViewer1.ReportSource = null;
                
                if (rd != null)
                {
                    rd.Close();
                    rd.Dispose();
                    rd = null;
                }
                
                // Forcing a collection and waiting for finalizers lets any unreferenced report
                // engine objects be finalized before the form finishes closing.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error releasing report resources: " + ex.Message);
            }
        }
    }
}
