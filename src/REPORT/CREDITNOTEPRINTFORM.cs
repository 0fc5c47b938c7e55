/*
 * Shows one credit note in a Crystal Reports viewer. TRIPCFTDATA must be called before the form is
 * shown, because the Load handler reads the note number, session, sub-firm and firm that it
 * stores. On load, the handler reads the sub-firm's header-footer settings and its organization
 * details. It then fetches the note's lines, joined with party, header-footer and product data,
 * and binds them with text parameters to a report file at a fixed path on the C: drive. Escape
 * closes the form, and closing detaches and disposes the report document.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using System.Management;
using System.Net.NetworkInformation;
using System.Net.Mail;
namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public partial class CREDITNOTEPRINTFORM : Form
    {
        SqlConnection con;
        SqlDataAdapter da;
        DataSet ds, dsSOURCE, dsDESTINATION;
        DataTable dt, dtSD, dtSource, dtDestination;
        ReportDocument rd;

        DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// CreateConnection on the data-access helper must run first so that dlac.SqlCon holds a
        /// connection string; this form then builds its own SqlConnection from that string before
        /// the designer controls are created.
        /// </summary>
        public CREDITNOTEPRINTFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        string sno = "";
        bool printimage;
        string bheader, bfooter, otherinfo, imagepath;
        string phno = "";
        string mobno = "";
        string emailid = "";
        string gstinno = "";
        string cstno = "";
        string billno, triptype, billformat, session, subfirm, firm;
        /// <summary>
        /// Copies the caller's inputs into fields that CREDITPRINTFORM_Load reads, so it must be
        /// called before Show, since Load fires when the form is first shown. Only the Text of the
        /// passed controls is captured, so later edits to those controls do not reach this form.
        /// </summary>
        public void TRIPCFTDATA(TextBox bno,string billtype, string ssn, ComboBox subfm, string fm)
        {
            billno = bno.Text;
            billformat = billtype;
            session = ssn;
            subfirm = subfm.Text;
            firm = fm;
        }
        /// <summary>
        /// Runs three parameterised queries in order on the shared connection: header-footer
        /// settings for the sub-firm, organization contact data, and then the credit note lines.
        /// Any exception is shown in a message box and leaves the viewer empty.
        /// </summary>
        private void CREDITPRINTFORM_Load(object sender, EventArgs e)
        {
            try
            {
                sno = "Developed by TELRONO - +91-9000000000";

                //BILL HEADER FOOTER
                string headerfooter = "select BILLHEADER,BILLFOOTER,OTHERINFO,IMAGEPATH,PRINTIMAGE from TELRONO_HEADERFOOTER where SUBFIRM=@SUBFIRM";
                // When the sub-firm has several header-footer rows, only the first returned row is
                // used.
                da = new SqlDataAdapter(headerfooter, con);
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
                    // With no header-footer row for the sub-firm, the header, footer and
                    // other-info parameters print blank.
                    bheader = "";
                    bfooter = "";
                    otherinfo = "";
                    imagepath = "C:\\TMSOFTWAREREPORTS\\LOGO.jpg";
                    printimage = false;
                }

                //ORGANIZATION DATA
                string org = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No from TELRONO_FIRM where Organization_Name=@Organization_Name";
                // The organization row is matched by its name against the sub-firm text, not
                // against the firm.
                da = new SqlDataAdapter(org, con);
                da.SelectCommand.Parameters.AddWithValue("@Organization_Name", subfirm);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_ORGANIZATION");
                if (ds.Tables["TELRONO_ORGANIZATION"].Rows.Count > 0)
                {
                    // If no organization row matches, these fields keep their starting empty
                    // strings, so the FGSTINNO parameter prints blank.
                    phno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Phone_No"].ToString();
                    mobno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Mobile_No"].ToString();
                    emailid = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Email_Id"].ToString();
                    gstinno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["TIN_No"].ToString();
                    cstno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["CST_No"].ToString();
                }
                // The inner joins drop any line whose bill-to party, sub-firm header-footer row or
                // product name has no match, so such a line is missing from the print, and a note
                // made only of such lines does not print at all. Rows reach the report in TH_ID
                // order.
                string query = "SELECT TELRONO_TRIPHISTORY.TH_ID,TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_ARReceiptNo, TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_BiltyDate,TELRONO_TRIPHISTORY.TH_BiltyNo, TELRONO_TRIPHISTORY.TH_VehicleNo, TELRONO_TRIPHISTORY.TH_FPartyId as MFPartyId, TELRONO_TRIPHISTORY.TH_FPartyName as MFPartyName,TELRONO_TRIPHISTORY.TH_TPartyId as MTPartyId, TELRONO_TRIPHISTORY.TH_TPartyName as MTPartyName, TELRONO_TRIPHISTORY.TH_HSNSAC, TELRONO_TRIPHISTORY.TH_VehicleType,TELRONO_TRIPHISTORY.TH_TripType,TELRONO_TRIPHISTORY.TH_PARTICULAR,TELRONO_TRIPHISTORY.TH_SACCODE,TELRONO_TRIPHISTORY.TH_RATE,TELRONO_TRIPHISTORY.TH_QUANTITY,TELRONO_TRIPHISTORY.TH_TAXCODE,TELRONO_TRIPHISTORY.TH_DISCPER,TELRONO_TRIPHISTORY.TH_DISCAMT,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_TAX,TELRONO_TRIPHISTORY.TH_TAXAMT,TELRONO_TRIPHISTORY.TH_NONTAXAMT,TELRONO_TRIPHISTORY.TH_TAXPER,TELRONO_TRIPHISTORY.TH_SGSTPER,TELRONO_TRIPHISTORY.TH_SGSTAMT,TELRONO_TRIPHISTORY.TH_CGSTPER,TELRONO_TRIPHISTORY.TH_CGSTAMT,TELRONO_TRIPHISTORY.TH_CESSPER,TELRONO_TRIPHISTORY.TH_CESSAMT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_ISTDS,TELRONO_TRIPHISTORY.TH_TDSPER,TELRONO_TRIPHISTORY.TH_TDSAMT,TELRONO_TRIPHISTORY.TH_ISFUEL,TELRONO_TRIPHISTORY.TH_FUELAMT,TELRONO_TRIPHISTORY.TH_PFUELAMT,TELRONO_TRIPHISTORY.TH_IFUELAMT,TELRONO_TRIPHISTORY.TH_ISDISC,TELRONO_TRIPHISTORY.TH_GROSSAMOUNT,TELRONO_TRIPHISTORY.TH_TDSROUNDOFF,TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.Area,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.StateCode,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.CustomerType,TELRONO_HEADERFOOTER.PRINTIMAGE,TELRONO_HEADERFOOTER.LOGOIMAGE,TELRONO_HEADERFOOTER.PRINTSIGN,TELRONO_HEADERFOOTER.SIGNIMAGE,TELRONO_PRODUCTMASTER.HSN FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId INNER JOIN TELRONO_HEADERFOOTER ON TELRONO_TRIPHISTORY.SubFirm=TELRONO_HEADERFOOTER.SUBFIRM INNER JOIN TELRONO_PRODUCTMASTER ON TELRONO_TRIPHISTORY.TH_PARTICULAR = TELRONO_PRODUCTMASTER.PRODUCTNAME where TELRONO_TRIPHISTORY.TH_No=@TH_No and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm order by TELRONO_TRIPHISTORY.TH_ID";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", billno);
                // The type filter is the literal CREDIT NOTE, so only credit note rows with this
                // number, session, sub-firm and firm are returned.
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "CREDIT NOTE");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                // With no matching rows no report is created, rd stays null, and the viewer opens
                // empty without any message.
                if (dt.Rows.Count > 0)
                {
                    rd = new ReportDocument();
                    // The layout is read from a fixed path, and a load failure there is reported
                    // by the general catch below.
                    rd.Load(@"C:\TMSOFTWAREREPORTS\CREDITNOTEPRINT.rpt");
                    rd.SetDataSource(dt);
                    // These names must match the parameter names defined in the report file.
                    rd.SetParameterValue("FIRM", firm);
                    rd.SetParameterValue("SUBFIRM", subfirm);
                    rd.SetParameterValue("BILLHEADER", bheader);
                    rd.SetParameterValue("BILLFOOTER", bfooter);
                    rd.SetParameterValue("OTHERINFO", otherinfo);
                    rd.SetParameterValue("FGSTINNO", gstinno);
                    rd.SetParameterValue("SNO", sno);
                    // The viewer keeps a reference to rd from here until FormClosing clears it.
                    crystalReportViewer1.ReportSource = rd;
                }
            }
            catch (SqlException exsql)
            {
                MessageBox.Show(exsql.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // SqlDataAdapter.Fill opens and closes a closed connection itself; this close
                // covers every path, including exceptions.
                con.Close();
            }
        }
        /// <summary>
        /// KeyPreview is set in the designer, so the form receives Escape even while the viewer has
        /// focus, and it closes without asking.
        /// </summary>
        private void CREDITPRINTFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
        /// <summary>
        /// Detaches the report from the viewer before closing and disposing rd, so the viewer is
        /// not left holding a disposed document. rd is null when no rows were found or loading
        /// failed, hence the check. The forced collection and the wait for finalizers finish off
        /// released objects before closing continues. Errors are only shown and do not cancel the
        /// close, since e.Cancel is never set.
        /// </summary>
        private void CREDITNOTEPRINTFORM_FormClosing(object sender, FormClosingEventArgs e)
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
