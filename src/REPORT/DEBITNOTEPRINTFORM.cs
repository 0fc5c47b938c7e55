/*
 * Prints one debit note through a Crystal Reports file loaded from a fixed path. A caller first
 * hands over the bill number, session, subfirm and firm through TRIPCFTDATA. The Load handler then
 * runs three queries in order on one connection: header/footer text for the subfirm, contact
 * details of the firm record named like the subfirm, and the debit note lines. Values from the
 * first two queries become report parameters for the third query's rows. Escape closes the form at
 * once, and closing disposes the report document.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT {
    public partial class DEBITNOTEPRINTFORM : Form {
        /// <summary>
        /// Built in the constructor from the DataLAccess connection string and shared by all three
        /// queries in Load.
        /// </summary>
        SqlConnection con;
        SqlDataAdapter da;
        DataSet ds;
        DataSet dsSOURCE;
        DataSet dsDESTINATION;
        DataTable dt;
        DataTable dtSD;
        DataTable dtSource;
        DataTable dtDestination;
        /// <summary>
        /// Created only when the line query returns rows, so FormClosing may find it null.
        /// </summary>
        ReportDocument rd;
        /// <summary>
        /// Filled by the header/footer lookup in Load; bheader, bfooter and otherinfo are passed to
        /// the report.
        /// </summary>
        bool printimage;
        string bheader;
        string bfooter;
        string otherinfo;
        string imagepath;
        string billno;
        string triptype;
        string billformat;
        /// <summary>
        /// These start empty and keep that value when the firm lookup finds no row.
        /// </summary>
        string sno = "";
        string phno = "";
        string mobno = "";
        string emailid = "";
        string gstinno = "";
        string cstno = "";
        string session;
        string subfirm;
        string firm;
        DataLAccess dlac = new DataLAccess();
        public DEBITNOTEPRINTFORM() {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Must be called before the form is shown, because Load reads only these fields. The bill
        /// number and subfirm are taken untrimmed, so any surrounding spaces must match the stored
        /// values exactly.
        /// </summary>
        public void TRIPCFTDATA(TextBox bno, string billtype, string ssn, ComboBox subfm, string fm) {
            billno = bno.Text;
            billformat = billtype;
            session = ssn;
            subfirm = subfm.Text;
            firm = fm;
        }
        /// <summary>
        /// Reads header/footer text, then firm contacts, then the debit note lines. It shows the
        /// report only when lines exist; with none the viewer stays empty and no message appears.
        /// </summary>
        private void DEBITNOTEPRINTFORM_Load(object sender, EventArgs e) {
            try {
                // Fixed text passed to the report as the SNO parameter.
                sno = "Developed by TELRONO - +91-0000000000";
                // Matches on subfirm and reads only the first row returned.
                string query1 = "select BILLHEADER,BILLFOOTER,OTHERINFO,IMAGEPATH,PRINTIMAGE from TELRONO_HEADERFOOTER where SUBFIRM=@SUBFIRM";
                da = new SqlDataAdapter(query1, con);
                da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", subfirm);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_HEADERFOOTER");
                if (ds.Tables["TELRONO_HEADERFOOTER"].Rows.Count > 0) {
                    bheader = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["BILLHEADER"].ToString();
                    bfooter = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["BILLFOOTER"].ToString();
                    otherinfo = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["OTHERINFO"].ToString();
                    imagepath = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["IMAGEPATH"].ToString();
                    // A NULL PRINTIMAGE is read as false, so image printing is off.
                    printimage = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["PRINTIMAGE"] != DBNull.Value && Convert.ToBoolean(ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["PRINTIMAGE"]);
                } else {
                    // With no header/footer row, the text parameters go to the report empty.
                    bheader = "";
                    bfooter = "";
                    otherinfo = "";
                    imagepath = "C:\\TMSOFTWAREREPORTS\\LOGO.jpg";
                    printimage = false;
                }
                // Matches Organization_Name against the subfirm text. The table name given to Fill
                // is only a local DataSet label. TIN_No from this row is the value passed as
                // FGSTINNO.
                string query2 = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No from TELRONO_FIRM where Organization_Name=@Organization_Name";
                da = new SqlDataAdapter(query2, con);
                da.SelectCommand.Parameters.AddWithValue("@Organization_Name", subfirm);
                // A fresh DataSet keeps this result apart from the table filled above.
                ds = new DataSet();
                da.Fill(ds, "TELRONO_ORGANIZATION");
                if (ds.Tables["TELRONO_ORGANIZATION"].Rows.Count > 0) {
                    phno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Phone_No"].ToString();
                    mobno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Mobile_No"].ToString();
                    emailid = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Email_Id"].ToString();
                    gstinno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["TIN_No"].ToString();
                    cstno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["CST_No"].ToString();
                }
                // The inner joins drop any line whose bill-to party, subfirm header/footer row or
                // particular-to-product match is missing. A bill with such lines prints without
                // them, or not at all. Rows come back in TH_ID order.
                string query = "SELECT TELRONO_TRIPHISTORY.TH_ID,TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_ARReceiptNo, TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_BiltyDate,TELRONO_TRIPHISTORY.TH_BiltyNo, TELRONO_TRIPHISTORY.TH_VehicleNo, TELRONO_TRIPHISTORY.TH_FPartyId as MFPartyId, TELRONO_TRIPHISTORY.TH_FPartyName as MFPartyName,TELRONO_TRIPHISTORY.TH_TPartyId as MTPartyId, TELRONO_TRIPHISTORY.TH_TPartyName as MTPartyName, TELRONO_TRIPHISTORY.TH_HSNSAC, TELRONO_TRIPHISTORY.TH_VehicleType,TELRONO_TRIPHISTORY.TH_TripType,TELRONO_TRIPHISTORY.TH_PARTICULAR,TELRONO_TRIPHISTORY.TH_SACCODE,TELRONO_TRIPHISTORY.TH_RATE,TELRONO_TRIPHISTORY.TH_QUANTITY,TELRONO_TRIPHISTORY.TH_TAXCODE,TELRONO_TRIPHISTORY.TH_DISCPER,TELRONO_TRIPHISTORY.TH_DISCAMT,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_TAX,TELRONO_TRIPHISTORY.TH_TAXAMT,TELRONO_TRIPHISTORY.TH_NONTAXAMT,TELRONO_TRIPHISTORY.TH_TAXPER,TELRONO_TRIPHISTORY.TH_SGSTPER,TELRONO_TRIPHISTORY.TH_SGSTAMT,TELRONO_TRIPHISTORY.TH_CGSTPER,TELRONO_TRIPHISTORY.TH_CGSTAMT,TELRONO_TRIPHISTORY.TH_CESSPER,TELRONO_TRIPHISTORY.TH_CESSAMT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_ISTDS,TELRONO_TRIPHISTORY.TH_TDSPER,TELRONO_TRIPHISTORY.TH_TDSAMT,TELRONO_TRIPHISTORY.TH_ISFUEL,TELRONO_TRIPHISTORY.TH_FUELAMT,TELRONO_TRIPHISTORY.TH_PFUELAMT,TELRONO_TRIPHISTORY.TH_IFUELAMT,TELRONO_TRIPHISTORY.TH_ISDISC,TELRONO_TRIPHISTORY.TH_GROSSAMOUNT,TELRONO_TRIPHISTORY.TH_TDSROUNDOFF,TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.Area,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.StateCode,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.CustomerType,TELRONO_HEADERFOOTER.PRINTIMAGE,TELRONO_HEADERFOOTER.LOGOIMAGE,TELRONO_HEADERFOOTER.PRINTSIGN,TELRONO_HEADERFOOTER.SIGNIMAGE,TELRONO_PRODUCTMASTER.HSN FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId INNER JOIN TELRONO_HEADERFOOTER ON TELRONO_TRIPHISTORY.SubFirm=TELRONO_HEADERFOOTER.SUBFIRM INNER JOIN TELRONO_PRODUCTMASTER ON TELRONO_TRIPHISTORY.TH_PARTICULAR = TELRONO_PRODUCTMASTER.PRODUCTNAME where TELRONO_TRIPHISTORY.TH_No=@TH_No and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm order by TELRONO_TRIPHISTORY.TH_ID";                
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", billno);
                // Only DEBIT NOTE rows with this number, session, subfirm and firm are read. An
                // empty subfirm or firm matches only rows that store an empty value.
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "DEBIT NOTE");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                // The parameter names set below must exist in the .rpt file at this fixed path, or
                // SetParameterValue throws.
                if (dt.Rows.Count > 0) {
                    rd = new ReportDocument();
                    rd.Load("C:\\TMSOFTWAREREPORTS\\DEBITNOTEPRINT.rpt");
                    rd.SetDataSource(dt);
                    rd.SetParameterValue("FIRM", firm);
                    rd.SetParameterValue("SUBFIRM", subfirm);
                    rd.SetParameterValue("BILLHEADER", bheader);
                    rd.SetParameterValue("BILLFOOTER", bfooter);
                    rd.SetParameterValue("OTHERINFO", otherinfo);
                    rd.SetParameterValue("FGSTINNO", gstinno);
                    rd.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = rd;
                }
            } catch (SqlException sqlex) {
                MessageBox.Show(sqlex.Message);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            } finally {
                // Leaves the connection closed on every path, whichever query failed.
                con.Close();
            }
        }
        /// <summary>
        /// Escape closes at once, with no prompt. The designer sets KeyPreview, so this fires even
        /// while the viewer has focus.
        /// </summary>
        private void DEBITNOTEPRINTFORM_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) {
                this.Close();
            }
        }

        /// <summary>
        /// Runs on every close. An error is only reported and does not stop the close, because
        /// e.Cancel is never set.
        /// </summary>
        private void DEBITNOTEPRINTFORM_FormClosing(object sender, FormClosingEventArgs e) {
            try {
                // Release the report source from viewer
                if (crystalReportViewer1 != null) {
                    crystalReportViewer1.ReportSource = null;
                }

                // Dispose the report document
                if (rd != null) {
                    rd.Close();
                    rd.Dispose();
                    rd = null;
                }

                // Force garbage collection to release file handles
                GC.Collect();
                GC.WaitForPendingFinalizers();
            } catch (Exception ex) {
                MessageBox.Show("Error releasing report resources: " + ex.Message);
            }
        }
    }

}
