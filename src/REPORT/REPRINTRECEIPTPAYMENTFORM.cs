/*
 * Shows a reprint of one receipt or payment entry in a Crystal Reports viewer. The caller stores
 * the selection through PVBILLDATA before the form is shown. On Load, the handler reads the
 * sub-firm's bill header and footer, then fetches the matching trip-history rows joined with party
 * and header data, then fetches settlement-bill rows for the subreport. It then loads an .rpt file
 * chosen by receipt format and day-book type and binds both data sets and the parameters. Errors
 * go to a message box and the connection is closed afterwards. On closing, the report document is
 * detached from the viewer and disposed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public partial class REPRINTRECEIPTPAYMENTFORM : Form
    {
        SqlConnection con = new System.Data.SqlClient.SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da, daSETTBILL, daHF;
        DataSet ds, dsSETTBILL, dsHF;
        DataTable dt;
        CrystalDecisions.CrystalReports.Engine.ReportDocument rd;
        /// <summary>
        /// These defaults apply only until PVBILLDATA runs, because it overwrites def,
        /// arreceiptformat and dbtype; Load resets doctorname to empty in both branches.
        /// </summary>
        string def = "N", arreceiptformat = "GA5-AR1", doctorname = "", dbtype = "RECEIPT";
        string bheader, bfooter, imagepath, date, arreceiptno, session, subfirm, firm, sno;
        bool printimage;

        public REPRINTRECEIPTPAYMENTFORM()
        {
            dlac.CreateConnection();
            // A new connection is built from the connection string of dlac's connection, so this
            // form's adapters work on their own connection object.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Stores the selection that Load reads, so it must be called before the form is shown. sdt
        /// must parse as a date, bno is matched against the receipt number, and billtype and
        /// daybooktype together choose the report file.
        /// </summary>
        public void PVBILLDATA(string sdt, string bno, string ssn, string sbfm, string fm, string df, string billtype, string daybooktype)
        {
            date = sdt;
            arreceiptno = bno;
            session = ssn;
            subfirm = sbfm;
            firm = fm;
            def = df;
            arreceiptformat = billtype;
            dbtype = daybooktype;
        }
        private void REPRINTRECEIPTPAYMENTFORM_Load(object sender, EventArgs e)
        {
            try
            {
                //DEVELOPER DETAIL
                sno = "Developed by TELRONO - +00-5550100000";

                //GET HEADER AND FOOTER
                string getHF = "select BILLHEADER,BILLFOOTER,IMAGEPATH,PRINTIMAGE from TELRONO_HEADERFOOTER where SUBFIRM=@SUBFIRM";
                // Fill opens the connection itself when it is closed and closes it again
                // afterwards; the finally block below also closes it.
                da = new SqlDataAdapter(getHF, con);
                da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", subfirm);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_HEADERFOOTER");
                // When the sub-firm has no header row, a blank header, a blank footer and a fixed
                // logo path are used, so the report still receives every parameter.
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
                    imagepath = @"C:\TMSOFTWAREREPORTS\LOGO.jpg";
                    printimage = false;
                    doctorname = "";
                }
                //GET HEADER AND FOOTER
                
                //PRINTING SQL
                string getdata = "select TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_ARReceiptNo,TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_PType,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_PREVBALAMOUNT,TELRONO_TRIPHISTORY.TH_BALAMOUNT,TELRONO_TRIPHISTORY.TH_DR,TELRONO_TRIPHISTORY.TH_CR,TELRONO_TRIPHISTORY.TH_REMARK,TELRONO_TRIPHISTORY.TH_THStatus,TELRONO_TRIPHISTORY.Session,TELRONO_TRIPHISTORY.Firm,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.MobileNo,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.State,TELRONO_HEADERFOOTER.PRINTIMAGE,TELRONO_HEADERFOOTER.LOGOIMAGE,TELRONO_HEADERFOOTER.PRINTSIGN,TELRONO_HEADERFOOTER.SIGNIMAGE "
                    + " from TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId "
                    + " INNER JOIN TELRONO_HEADERFOOTER ON TELRONO_TRIPHISTORY.SubFirm=TELRONO_HEADERFOOTER.SUBFIRM "
                    + " WHERE TELRONO_TRIPHISTORY.TH_ARReceiptNo=@TH_ARReceiptNo AND TELRONO_TRIPHISTORY.TH_THStatus<>@TH_THStatus AND TELRONO_TRIPHISTORY.TH_Date=@TH_Date "
                    + " and TELRONO_TRIPHISTORY.TH_Type IN ('RECEIPT','PAYMENT') "
                    + " AND TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                // Rows with status D are left out, and only RECEIPT and PAYMENT types qualify. The
                // receipt number, date, session, sub-firm and firm must all match. The inner joins
                // also drop any entry whose party row or sub-firm header row is missing.
                da = new SqlDataAdapter(getdata, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_ARReceiptNo", arreceiptno);
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "D");
                // Convert.ToDateTime parses with the current culture; a string that does not parse
                // throws FormatException, and the general catch shows its message.
                da.SelectCommand.Parameters.AddWithValue("@TH_Date", Convert.ToDateTime(date));
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                // When no rows match, no report is loaded and the viewer stays empty, with no
                // message shown.
                if (dt.Rows.Count > 0)
                {
                    //SETTBILL DATA
                    string getsrdata = "SELECT SETTBILLMODE,SETTBILLAMOUNT FROM TELRONO_SETTBILLMASTER WHERE SETTBILLNO=@SETTBILLNO AND SETTBILLSTATUS<>@SETTBILLSTATUS AND SETTBILLDATE=@SETTBILLDATE AND SETTFORM=@SETTFORM AND SESSION=@SETTBILLSESSION AND SUBFIRM=@SUBFIRM AND FIRM=@SETTBILLFIRM";
                    // Settlement rows must match the same number, date, session, sub-firm and
                    // firm, come from the DB SETTLEMENT form and not be CANCELLED. An empty result
                    // still gives the subreport an empty table.
                    daSETTBILL = new SqlDataAdapter(getsrdata, con);
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTBILLNO", arreceiptno);
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTBILLSTATUS", "CANCELLED");
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTBILLDATE", Convert.ToDateTime(date));
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTFORM", "DB SETTLEMENT");
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTBILLSESSION", session);
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SUBFIRM", subfirm);
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTBILLFIRM", firm);
                    dsSETTBILL = new DataSet();
                    daSETTBILL.Fill(dsSETTBILL, "TELRONO_SETTBILLMASTER");
                    //SETTBILL DATA

                    //PASS DATATABLE
                    rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // The file name joins the format and the day-book type with a hyphen; with the
                    // field defaults the path is C:\TMSOFTWAREREPORTS\GA5-AR1-RECEIPT.rpt.
                    rd.Load(@"C:\TMSOFTWAREREPORTS\" + arreceiptformat + "-" + dbtype + ".rpt");
                    // The loaded report must have a subreport at index 0; if it has none, the
                    // lookup throws and the general catch shows the message.
                    rd.Subreports[0].SetDataSource(dsSETTBILL.Tables["TELRONO_SETTBILLMASTER"]);
                    rd.SetDataSource(dt);
                    rd.SetParameterValue("Header", firm);
                    rd.SetParameterValue("SUBFIRM", subfirm);
                    rd.SetParameterValue("BILLHEADER", bheader);
                    rd.SetParameterValue("BILLFOOTER", bfooter);
                    rd.SetParameterValue("IMAGEPATH", imagepath);
                    rd.SetParameterValue("PRINTIMAGE", printimage);
                    rd.SetParameterValue("DOCTORNAME", doctorname);
                    rd.SetParameterValue("SNO", sno);
                    // From here the viewer holds rd, which stays alive until FormClosing releases
                    // it.
                    crystalReportViewer1.ReportSource = rd;
                }
            }
            catch (SqlException SQLE)
            {
                MessageBox.Show(SQLE.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        private void REPRINTRECEIPTPAYMENTFORM_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Detaches the viewer first, so it no longer points at the document being disposed. It
        /// then closes and disposes rd and sets it to null, so a second pass skips it. The forced
        /// collection and wait block until pending finalizers have run. Errors are only reported,
        /// and the handler never sets Cancel, so the form always closes.
        /// </summary>
        private void REPRINTRECEIPTPAYMENTFORM_FormClosing(object sender, FormClosingEventArgs e)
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
