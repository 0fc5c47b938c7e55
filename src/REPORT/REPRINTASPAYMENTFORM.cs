/*
 * Shows a saved AS payment voucher again in a Crystal Reports viewer. The caller stores the
 * voucher's date, number, session, firm and report format through DATA, BILLDATA or PVBILLDATA
 * before showing the form. The Load handler uses those fields to find the sub-firm if needed and
 * to read header/footer settings. It then reads the AS trip-history rows joined to party and
 * header-footer data, reads the AS settlement rows, and binds all of them to the named .rpt file.
 * Any error during loading is shown in a message box. On closing, the report document is detached
 * and disposed.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public partial class REPRINTASPAYMENTFORM : Form
    {
        /// <summary>
        /// This placeholder connection is replaced in the constructor with one built from the
        /// data-access connection string. Load uses it for every query.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        private SqlDataAdapter da, daSETTBILL, daHF;
        private DataLAccess dlac = new DataLAccess();
        private System.Data.DataSet ds, dsSETTBILL,dsHF;
        private System.Data.DataTable dt;
        /// <summary>
        /// subfirm starts as null, and only PVBILLDATA assigns it. Load uses that null to decide
        /// whether to query the sub-firm. The format defaults to GA5-AR1 until a DATA method sets
        /// it.
        /// </summary>
        private string def = "N", arreceiptformat = "GA5-AR1", bheader, bfooter, imagepath, date, arreceiptno, session, subfirm, firm, sno;
        private string doctorname = "";
        private Boolean printimage;
        private CrystalDecisions.CrystalReports.Engine.ReportDocument rd;
        public REPRINTASPAYMENTFORM()
        {
            // CreateConnection runs before SqlCon's connection string is copied into this form's
            // connection.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Call before showing the form, because Load reads every value stored here. The voucher
        /// number is the combo box's text at the moment of the call.
        /// </summary>
        public void DATA(string sdt, ComboBox bno, string ssn, string fm, string df, string billtype)
        {
            date = sdt;
            arreceiptno = bno.Text;
            session = ssn;
            firm = fm;
            def = df;
            arreceiptformat = billtype;
        }

        /// <summary>
        /// Stores the same fields as DATA, with the voucher number read from a text box.
        /// </summary>
        public void BILLDATA(string sdt, TextBox bno, string ssn, string fm, string df, string billtype)
        {
            date = sdt;
            arreceiptno = bno.Text;
            session = ssn;
            firm = fm;
            def = df;
            arreceiptformat = billtype;
        }

        /// <summary>
        /// Also stores a sub-firm. A non-null sbfm makes Load skip the sub-firm lookup.
        /// </summary>
        public void PVBILLDATA(string sdt, string bno, string ssn, string sbfm, string fm, string df, string billtype)
        {
            date = sdt;
            arreceiptno = bno;
            session = ssn;
            subfirm = sbfm;
            firm = fm;
            def = df;
            arreceiptformat = billtype;
        }

        /// <summary>
        /// The sub-firm must be known before the next three queries run, because each of them
        /// filters or joins on it.
        /// </summary>
        private void REPRINTARFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // Passed unchanged to the report as the SNO parameter.
                sno = "Developed by TELRONO - +00-0000000000";
                // DATA and BILLDATA do not supply the sub-firm, so it is taken from the voucher itself.
                if (subfirm == null)
                {
                    // Takes the sub-firm from the first matching non-D AS row for this voucher
                    // number, date, session and firm.
                    SqlCommand cmdSF = new SqlCommand("select top 1 SubFirm from TELRONO_TRIPHISTORY where TH_ARReceiptNo=@TH_ARReceiptNo AND TH_THStatus<>@TH_THStatus AND TH_Date=@TH_Date and TH_Type=@TH_Type AND Session=@Session and Firm=@Firm", con);
                    cmdSF.Parameters.AddWithValue("@TH_ARReceiptNo", arreceiptno);
                    cmdSF.Parameters.AddWithValue("@TH_THStatus", "D");
                    cmdSF.Parameters.AddWithValue("@TH_Date", Convert.ToDateTime(date));
                    cmdSF.Parameters.AddWithValue("@TH_Type", "AS");
                    cmdSF.Parameters.AddWithValue("@Session", session);
                    cmdSF.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    // When no row matches, ExecuteScalar yields null, and Convert.ToString makes
                    // the sub-firm an empty string.
                    subfirm = Convert.ToString(cmdSF.ExecuteScalar());
                    con.Close();
                }
                string query = "select BILLHEADER,BILLFOOTER,IMAGEPATH,PRINTIMAGE from TELRONO_HEADERFOOTER where SUBFIRM=@SUBFIRM";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", subfirm);
                ds = new System.Data.DataSet();
                da.Fill(ds, "TELRONO_HEADERFOOTER");

                // Only the first row's settings are read. When there is no row, fixed defaults are
                // used.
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
                    // The fallback points the image parameter at a fixed logo path, with image
                    // printing switched off.
                    imagepath = @"C:\TMSOFTWAREREPORTS\LOGO.jpg";
                    printimage = false;
                    doctorname = "";

                }


                // Compared with the AR receipt query, this one selects no invoice, fuel, GSTIN or
                // PAN columns and filters on type AS. Inner joins drop any voucher whose party or
                // header-footer row is missing.
                string querystr = "select TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_ARReceiptNo,TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_PType,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_PREVBALAMOUNT,TELRONO_TRIPHISTORY.TH_BALAMOUNT,TELRONO_TRIPHISTORY.TH_DR,TELRONO_TRIPHISTORY.TH_CR,TELRONO_TRIPHISTORY.TH_REMARK,TELRONO_TRIPHISTORY.TH_THStatus,TELRONO_TRIPHISTORY.Session,TELRONO_TRIPHISTORY.Firm,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.MobileNo,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.State,TELRONO_HEADERFOOTER.PRINTIMAGE,TELRONO_HEADERFOOTER.LOGOIMAGE,TELRONO_HEADERFOOTER.PRINTSIGN,TELRONO_HEADERFOOTER.SIGNIMAGE from TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId INNER JOIN TELRONO_HEADERFOOTER ON TELRONO_TRIPHISTORY.SubFirm=TELRONO_HEADERFOOTER.SUBFIRM WHERE TELRONO_TRIPHISTORY.TH_ARReceiptNo=@TH_ARReceiptNo AND TELRONO_TRIPHISTORY.TH_THStatus<>@TH_THStatus AND TELRONO_TRIPHISTORY.TH_Date=@TH_Date and TELRONO_TRIPHISTORY.TH_Type=@TH_Type AND TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                da = new SqlDataAdapter(querystr, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_ARReceiptNo", arreceiptno);
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "D");
                // An unparsable date string makes Convert.ToDateTime throw, and the general catch
                // below shows that error.
                da.SelectCommand.Parameters.AddWithValue("@TH_Date",Convert.ToDateTime(date));
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "AS");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new System.Data.DataTable();
                da.Fill(dt);
                // With no voucher rows, the settlement query and report binding are skipped, and
                // the viewer shows nothing.
                if (dt.Rows.Count > 0)
                {
                    // Reads the AS SETTLEMENT entries for this voucher, excluding CANCELLED ones,
                    // for the subreport.
                    string querySETTBILL = "SELECT SETTBILLMODE,SETTBILLAMOUNT FROM TELRONO_SETTBILLMASTER WHERE SETTBILLNO=@SETTBILLNO AND SETTBILLSTATUS<>@SETTBILLSTATUS AND SETTBILLDATE=@SETTBILLDATE AND SETTFORM=@SETTFORM AND SESSION=@SETTBILLSESSION AND SUBFIRM=@SUBFIRM AND FIRM=@SETTBILLFIRM";
                    daSETTBILL = new SqlDataAdapter(querySETTBILL, con);
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTBILLNO", arreceiptno);
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTBILLSTATUS", "CANCELLED");
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTBILLDATE", Convert.ToDateTime(date));
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTFORM", "AS SETTLEMENT");
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTBILLSESSION", session);
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SUBFIRM", subfirm);
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTBILLFIRM", firm);
                    dsSETTBILL = new System.Data.DataSet();
                    daSETTBILL.Fill(dsSETTBILL, "TELRONO_SETTBILLMASTER");
                    rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // For example, format GA5-AR1 loads C:\TMSOFTWAREREPORTS\GA5-AR1.rpt. A
                    // missing file raises an exception that the catch shows.
                    rd.Load(@"C:\TMSOFTWAREREPORTS\" + arreceiptformat + ".rpt");
                    // The subreport at index 0 receives the settlement rows, and the main report
                    // receives the voucher rows.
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
                    // This is the last step, so the viewer receives the document only after all
                    // data and parameters are bound.
                    crystalReportViewer1.ReportSource = rd;
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message.ToString()); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
            finally { con.Close(); }
        }

        private void REPRINTASPAYMENTFORM_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Nothing is disposed when no report was bound, because rd is then still null. Failures
        /// are shown but do not cancel the close.
        /// </summary>
        private void REPRINTASPAYMENTFORM_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Release the report source and dispose of the report
                if (crystalReportViewer1 != null)
                {
                    // The viewer is cleared before the document is disposed, so it does not keep a
                    // reference to a closed report.
                    crystalReportViewer1.ReportSource = null;
                }
                if (rd != null)
                {
                    // The document is closed, disposed and set to null in that order, so the null
                    // check guards against a repeat.
                    rd.Close();
                    rd.Dispose();
                    rd = null;
                }
                // Forces a collection and waits for pending finalizers, so the released report
                // objects are reclaimed during the close.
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
