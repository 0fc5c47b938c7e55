/*
 * Builds a printable sale bill in a Crystal Reports viewer. The caller first passes the bill
 * number, party, report format and firm names through SALEBILLDATA. Load then reads a title switch
 * from a settings file, the sub-firm's header, footer and logo settings, the sub-firm's contact
 * and registration numbers, and the bill's lines. It binds those lines and values to the report
 * file named by the format. The report document is held in a field so the closing handler can
 * detach and dispose it.
 */
using System.Data.SqlClient;
using System;
using System.Windows.Forms;
using System.Data;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public partial class SALEBILLDIRECTPRINTFORM : Form
    {
        /// <summary>
        /// Built in the constructor from dlac's connection string and shared by every adapter in
        /// Load.
        /// </summary>
        SqlConnection con; SqlDataAdapter da;
        /// <summary>
        /// dt feeds the main report and dtTAXHSN the first subreport; ds is replaced for each
        /// lookup.
        /// </summary>
        System.Data.DataSet ds; DataTable dt; DataTable dtTAXHSN;
        CrystalDecisions.CrystalReports.Engine.ReportDocument rd;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Company details start empty and keep that value when no firm row matches. rpttitle
        /// starts as N, which leaves the report title untouched.
        /// </summary>
        string sno="", phno="", mobno="", emailid="", gstinno="", cstno="", msmeno="",
               panno="", tblbillformat="", billformat="", rpttitle = "N", billtoid = "", billtoname="";

        /// <summary>
        /// Taken from the header row's PRINTIMAGE, and false when no header row exists.
        /// </summary>
        bool printimage;
        string bheader, bfooter, otherinfo, imagepath, billno, triptype, session, subfirm, firm;
        public SALEBILLDIRECTPRINTFORM()
        {
            // CreateConnection runs first so that dlac.SqlCon can supply the connection string for
            // this form's connection.
            dlac.CreateConnection(); con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// The bill number, party code and party name are trimmed. The sub-firm is taken untrimmed
        /// from the combo box text, and billtype names the report file that Load opens.
        /// </summary>
        public void SALEBILLDATA(TextBox bno,TextBox partycode, TextBox partyname, string billtype, string ssn, ComboBox subfm, string fm)
        {
            billno = bno.Text.Trim(); billtoid = partycode.Text.Trim();
            billtoname = partyname.Text.Trim();
            billformat = billtype; session = ssn; subfirm = subfm.Text; firm = fm;
        }
        private void SALEBILLDIRECTPRINTFORM_Load(object sender, EventArgs e)
        {
            try
            {
                TRANSPORTMANAGEMENTSOFTWARE.CLASS.IniFile ini = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.IniFile("C:\\TMSOFTWAREREPORTS\\SETTING.ini");
                // Only the exact value Y switches on the custom report title set further down.
                rpttitle = ini.IniReadValue("SP", "RPTTITLE");

                sno = "Developed by TELRONO - +00-0000000000";
                string headerfooter = "select BILLHEADER,BILLFOOTER,OTHERINFO,IMAGEPATH,PRINTIMAGE from TELRONO_HEADERFOOTER where SUBFIRM=@SUBFIRM";
                da = new SqlDataAdapter(headerfooter, con);
                da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", subfirm);
                ds = new System.Data.DataSet();
                // The header row is matched on sub-firm alone; if several rows match, the first is
                // used.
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
                    // Without a header row the report gets blank texts, a default logo path and
                    // image printing off.
                    bheader = ""; bfooter = ""; otherinfo = ""; imagepath = @"C:\TMSOFTWAREREPORTS\LOGO.jpg"; printimage = false;
                }

                string organizationquery = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No,MSME_No,PAN_No from TELRONO_FIRM where Organization_Name=@Organization_Name";
                da = new SqlDataAdapter(organizationquery, con);
                // The sub-firm name is matched against Organization_Name, so contact details come
                // from the firm row named like the sub-firm.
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
                    msmeno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["MSME_No"].ToString();
                    panno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["PAN_No"].ToString();
                }
                // The INNER JOINs drop any line whose bill-to id has no party row or whose
                // sub-firm has no header row. The ORDER BY sorts TH_SNO by its text before the
                // first digit, then by the first run of digits as an INT. Appending t gives a
                // trailing digit a non-digit after it. For A12, the run starts at 2, and
                // digit-then-non-digit matches at 3. The length is 3-2+1 = 2, giving key 12, so A2
                // sorts before A10.
                string formatquery = "SELECT TELRONO_TRIPHISTORY.TH_ID,TELRONO_TRIPHISTORY.TH_No, TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_PARTICULAR,TELRONO_TRIPHISTORY.TH_SACCODE, TELRONO_TRIPHISTORY.TH_QUANTITY, TELRONO_TRIPHISTORY.TH_UOM, TELRONO_TRIPHISTORY.TH_RATE,TELRONO_TRIPHISTORY.TH_TAXCODE,TELRONO_TRIPHISTORY.TH_DISCPER,TELRONO_TRIPHISTORY.TH_DISCAMT,TELRONO_TRIPHISTORY.TH_GROSSAMOUNT,TELRONO_TRIPHISTORY.TH_TAX,TELRONO_TRIPHISTORY.TH_TAXAMT,TELRONO_TRIPHISTORY.TH_NONTAXAMT,TELRONO_TRIPHISTORY.TH_TAXPER,TELRONO_TRIPHISTORY.TH_SGSTPER,TELRONO_TRIPHISTORY.TH_SGSTAMT,TELRONO_TRIPHISTORY.TH_CGSTPER,TELRONO_TRIPHISTORY.TH_CGSTAMT,TELRONO_TRIPHISTORY.TH_CESSPER,TELRONO_TRIPHISTORY.TH_CESSAMT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_ERTripRemark,TELRONO_TRIPHISTORY.TH_Remark,TELRONO_TRIPHISTORY.TH_BillType,TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.MobileNo,TELRONO_PARTYMASTER.EmailId,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.Area,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.StateCode,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.CustomerType,TELRONO_HEADERFOOTER.PRINTIMAGE,TELRONO_HEADERFOOTER.LOGOIMAGE,TELRONO_HEADERFOOTER.PRINTSIGN,TELRONO_HEADERFOOTER.SIGNIMAGE FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId INNER JOIN TELRONO_HEADERFOOTER ON TELRONO_TRIPHISTORY.SubFirm=TELRONO_HEADERFOOTER.SUBFIRM where TELRONO_TRIPHISTORY.TH_No=@TH_No and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm order by LEFT(TELRONO_TRIPHISTORY.TH_SNO,PATINDEX('%[0-9]%',TELRONO_TRIPHISTORY.TH_SNO)-1), CONVERT(INT,SUBSTRING(TELRONO_TRIPHISTORY.TH_SNO, PATINDEX('%[0-9]%', TELRONO_TRIPHISTORY.TH_SNO), PATINDEX('%[0-9][^0-9]%', TELRONO_TRIPHISTORY.TH_SNO + 't') - PATINDEX('%[0-9]%', TELRONO_TRIPHISTORY.TH_SNO) + 1))";
                da = new SqlDataAdapter(formatquery, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", billno);
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "SALE");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new System.Data.DataTable();
                da.Fill(dt);
                
                dtTAXHSN = new System.Data.DataTable();
                // Runs the same adapter and query again, so the subreport receives the same lines
                // as dt.
                da.Fill(dtTAXHSN);
                // With no lines the viewer is left empty and no message is shown.
                if (dt.Rows.Count > 0)
                {
                    rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // The file is named by billformat, so a format X opens
                    // C:\TMSOFTWAREREPORTS\X.rpt. The file needs at least one subreport, or
                    // Subreports[0] throws into the general handler.
                    rd.Load(@"C:\TMSOFTWAREREPORTS\" + billformat + ".rpt");
                    rd.Subreports[0].SetDataSource(dtTAXHSN);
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
                    rd.SetParameterValue("FGSTINNO", gstinno);
                    rd.SetParameterValue("MSMENO", msmeno);
                    rd.SetParameterValue("PANNO", panno);
                    rd.SetParameterValue("SNO", sno);

                    if(rpttitle.Equals("Y"))
                    {
                        // The title is the bill number passed through GetReplaceValue, followed by
                        // the party name and code. For party ABC with code 7, it reads "<converted
                        // bill number> ABC(7)".
                        rd.SummaryInfo.ReportTitle = TRANSPORTMANAGEMENTSOFTWARE.CLASS.REPLACEPATTERN.GetReplaceValue(billno) + " " + billtoname + "(" + billtoid + ")";
                    }
                    crystalReportViewer1.ReportSource = rd;
                }
            }
            catch (SqlException a)
            {
                // Only the exception message is shown and the form stays open.
                MessageBox.Show(a.Message);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }
            finally
            {
                // Fill has already closed any connection it opened; Close on a closed connection
                // does nothing.
                con.Close();
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so Escape reaches this handler even while the viewer has
        /// focus.
        /// </summary>
        private void SALEBILLDIRECTPRINTFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void SALEBILLDIRECTPRINTFORM_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Clean up the report viewer
                if (crystalReportViewer1 != null)
                {
                    // Detaches the document from the viewer before the document is disposed below.
                    crystalReportViewer1.ReportSource = null;
                }

                // Close and dispose the report document
                if (rd != null)
                {
                    rd.Close();
                    rd.Dispose();
                    // Cleared so a second pass through this handler skips the disposal.
                    rd = null;
                }

                // Force garbage collection to release file locks
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                // Errors are only reported; e.Cancel is left unset, so the form still closes.
                MessageBox.Show("Error releasing report resources: " + ex.Message);
            }
        }
    }
}
