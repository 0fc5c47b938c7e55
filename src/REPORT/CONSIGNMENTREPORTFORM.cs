/*
 * Builds and shows a consignment report for one trip-history number in a report viewer. A caller
 * first passes the number, session, sub-firm and firm through CHALLANDATA, then shows the form;
 * the Load handler reads the header/footer settings and firm contact details for the sub-firm,
 * builds consignor and consignee address text from the party master, loads the matching trip rows
 * into a report file and binds it to the viewer. All queries share one SqlConnection and one
 * reused adapter field. On closing, the report document is detached from the viewer and disposed.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public partial class CONSIGNMENTREPORTFORM : Form
    {
        /// <summary>
        /// Built from the connection string that DataLAccess exposes after CreateConnection, so
        /// this form owns its own connection object.
        /// </summary>
        SqlConnection con;
        SqlDataAdapter da;
        DataSet ds, dsSOURCE, dsDESTINATION;
        DataTable dt, dtSD, dtSource, dtDestination;
        ReportDocument rd;

        Boolean printimage;

        /// <summary>
        /// Filled by CHALLANDATA and by the Load handler; the Load queries read billno, session,
        /// subfirm and firm as query parameters.
        /// </summary>
        String bheader, bfooter, otherinfo, imagepath, billno, sourcepartyname, destionationpartyname, session, subfirm, firm;

        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Start empty so the report gets empty strings when the firm lookup finds no row; sno is a
        /// fixed text sent as the SNO report parameter.
        /// </summary>
        String sno = "", phno = "", mobno = "", emailid = "", gstinno = "", cstno = "";

        /// <summary>
        /// CreateConnection must run before reading dlac.SqlCon, since the connection string is
        /// copied from it here.
        /// </summary>
        public CONSIGNMENTREPORTFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the form is shown, because Load uses these values. Only the combo
        /// box's Text at call time is kept, so later changes to the box do not affect the report.
        /// </summary>
        public void CHALLANDATA(String chno, String ssn, ComboBox subfm, String fm)
        {
            billno = chno;
            session = ssn;
            subfirm = subfm.Text;
            firm = fm;
        }

        private void CONSIGNMENTREPORTFORM_Load(object sender, EventArgs e)
        {
            try
            {
                sno = "Developed by TELRONO - +00-0000000000";

                string q0 = "select BILLHEADER,BILLFOOTER,OTHERINFO,IMAGEPATH,PRINTIMAGE from TELRONO_HEADERFOOTER where SUBFIRM=@SUBFIRM";

                da = new SqlDataAdapter(q0, con);
                da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", subfirm);

                ds = new DataSet();
                da.Fill(ds, "TELRONO_HEADERFOOTER");

                // With no settings row for the sub-firm, empty header texts, a fixed logo path and
                // image printing off are used instead.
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
                    imagepath = @"C:\TMSOFTWAREREPORTS\LOGO.jpg";
                    printimage = false;
                }

                // Keyed by the sub-firm text matched against Organization_Name; with no match the
                // contact fields keep their earlier values, which start as empty strings.
                string q1 = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No from TELRONO_FIRM where Organization_Name=@Organization_Name";

                da = new SqlDataAdapter(q1, con);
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


                String Add = "", Address = "";

                // Grouping by both party columns gives one row per distinct consignor and
                // consignee pair among the matching trip rows.
                String q2 = @"SELECT TELRONO_TRIPHISTORY.TH_FPartyId as MFPartyId,TELRONO_TRIPHISTORY.TH_TPartyId as MTPartyId FROM TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_No=@TH_No and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm group by TELRONO_TRIPHISTORY.TH_FPartyId,TELRONO_TRIPHISTORY.TH_TPartyId";

                da = new SqlDataAdapter(q2, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", billno);
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Consignment");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dtSD = new DataTable();
                da.Fill(dtSD);

                if (dtSD.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtSD.AsEnumerable())
                    {
                        // Reset on each pass, so after the loop Add and Address hold the text of
                        // the last pair; the party name fields keep the last name actually found.
                        Add = "";
                        Address = "";

                        string q3 = @"SELECT TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.Country,TELRONO_PARTYMASTER.AadharNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTType,TELRONO_PARTYMASTER.CustomerType,TELRONO_PARTYMASTER.StateType from TELRONO_PARTYMASTER where TELRONO_PARTYMASTER.PartyId=@PartyId";

                        da = new SqlDataAdapter(q3, con);
                        da.SelectCommand.Parameters.AddWithValue("@PartyId", dr["MFPartyId"].ToString());
                        dsSOURCE = new DataSet();
                        da.Fill(dsSOURCE, "TELRONO_PARTYMASTER");

                        if (dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows.Count > 0)
                        {
                            sourcepartyname = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["PartyName"].ToString();

                            // A NULL column gives an empty string from ToString, so empty and NULL
                            // parts are both skipped. Example: Address "12 Main Rd", City
                            // "Springfield", State empty, Country "India", PinCode "411001", GSTIN
                            // empty gives "12 Main Rd, Springfield\n, India - 411001\n"; an empty
                            // State still adds the line break.
                            Add += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString()) ? "" : dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString().Trim();
                            Add += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString()) ? "" : ", " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString().Trim();
                            Add += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString()) ? "\n" : ", " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString().Trim() + "\n";
                            Add += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString()) ? "" : ", " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString().Trim();
                            // The query selects Pincode while this reads PinCode; DataTable column
                            // lookup falls back to a case-insensitive match when no exact-case
                            // name exists.
                            Add += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString()) ? "" : " - " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString().Trim() + "\n";
                            Add += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["GSTIN"].ToString()) ? "" : "GSTIN No. -" + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["GSTIN"].ToString().Trim();
                        }


                        string q4 = @"SELECT TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.Country,TELRONO_PARTYMASTER.AadharNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTType,TELRONO_PARTYMASTER.CustomerType,TELRONO_PARTYMASTER.StateType from TELRONO_PARTYMASTER where TELRONO_PARTYMASTER.PartyId=@PartyId";

                        da = new SqlDataAdapter(q4, con);
                        da.SelectCommand.Parameters.AddWithValue("@PartyId", dr["MTPartyId"].ToString());
                        dsDESTINATION = new DataSet();
                        da.Fill(dsDESTINATION, "TELRONO_PARTYMASTER");

                        if (dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows.Count > 0)
                        {
                            destionationpartyname = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["PartyName"].ToString();

                            // Same layout as the consignor text above, built from the consignee
                            // party row.
                            Address += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString()) ? "" : dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString().Trim();
                            Address += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString()) ? "" : ", " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString().Trim();
                            Address += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString()) ? "\n" : ", " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString().Trim() + "\n";
                            Address += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString()) ? "" : ", " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString().Trim();
                            Address += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString()) ? "" : " - " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString().Trim() + "\n";
                            Address += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["GSTIN"].ToString()) ? "" : "GSTIN No. -" + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["GSTIN"].ToString().Trim();
                        }
                    }
                }


                // The inner join drops trip rows whose vehicle number has no match in the vehicle
                // master, and ordering by TH_ID sets the row order in the report.
                string q = @"SELECT TELRONO_TRIPHISTORY.TH_ID,TELRONO_TRIPHISTORY.TH_No, TELRONO_TRIPHISTORY.TH_Date, TELRONO_TRIPHISTORY.TH_VehicleNo, TELRONO_TRIPHISTORY.TH_FPartyId as MFPartyId, TELRONO_TRIPHISTORY.TH_FPartyName as MFPartyName,TELRONO_TRIPHISTORY.TH_TPartyId as MTPartyId, TELRONO_TRIPHISTORY.TH_TPartyName as MTPartyName, TELRONO_TRIPHISTORY.TH_VehicleType,TELRONO_TRIPHISTORY.TH_PARTICULAR,TELRONO_TRIPHISTORY.TH_POG,TELRONO_TRIPHISTORY.TH_QUANTITY,TELRONO_TRIPHISTORY.TH_INVOICENO,TELRONO_TRIPHISTORY.TH_INVOICEDATE,TELRONO_TRIPHISTORY.TH_Remark,TELRONO_VEHICLEMASTER.VEHICLETYPE FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_VEHICLEMASTER ON TELRONO_TRIPHISTORY.TH_VehicleNo=TELRONO_VEHICLEMASTER.VEHICLENO where TELRONO_TRIPHISTORY.TH_No=@TH_No and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm order by TELRONO_TRIPHISTORY.TH_ID";

                da = new SqlDataAdapter(q, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", billno);
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Consignment");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);

                // When no rows match, no report is bound and the viewer stays empty without any
                // message.
                if (dt.Rows.Count > 0)
                {

                    rd = new ReportDocument();

                    // The report file is read from this fixed path; a missing file raises an
                    // exception that the generic catch below shows.
                    rd.Load(@"C:\TMSOFTWAREREPORTS\CONSIGNMENTREPORT.rpt");
                    // The data source must be set before the parameters, because setting it can
                    // reset parameter values already given.
                    rd.SetDataSource(dt);

                    rd.SetParameterValue("FIRM", firm);
                    rd.SetParameterValue("SUBFIRM", subfirm);

                    rd.SetParameterValue("BILLHEADER", bheader);
                    rd.SetParameterValue("BILLFOOTER", bfooter);
                    rd.SetParameterValue("OTHERINFO", otherinfo);
                    rd.SetParameterValue("IMAGEPATH", imagepath);
                    // Each parameter name must match one defined in the report file, or
                    // SetParameterValue throws and the error is shown in a message box.
                    rd.SetParameterValue("PRINTIMAGE", printimage);
                    rd.SetParameterValue("PHONENO", phno);
                    rd.SetParameterValue("MOBILENO", mobno);
                    rd.SetParameterValue("EMAILID", emailid);
                    rd.SetParameterValue("FGSTINNO", gstinno);
                    rd.SetParameterValue("SNO", sno);

                    rd.SetParameterValue("CONSIGNORNAME", sourcepartyname);
                    // Add and Address are the multi-line texts built in the party loop above.
                    rd.SetParameterValue("SOURCEOUTPUT", Add);
                    rd.SetParameterValue("CONSIGNEENAME", destionationpartyname);
                    rd.SetParameterValue("DESTINATIONOUTPUT", Address);

                    crystalReportViewer1.ReportSource = rd;

                }
            }


            catch (SqlException ex)
            {
                // SQL errors are caught before the general catch; both show the full exception
                // text, and the form stays open with an empty viewer.
                MessageBox.Show(ex.ToString());
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

            finally
            {
                // SqlDataAdapter.Fill opens and closes a closed connection by itself, so this
                // Close only acts if the connection was left open.
                con.Close();
            }

        }

        private void CONSIGNMENTREPORTFORM_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form, which raises FormClosing and releases the report.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void CONSIGNMENTREPORTFORM_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (crystalReportViewer1 != null)
                {
                    // The viewer is detached first so it no longer refers to the document that is
                    // closed and disposed next.
                    crystalReportViewer1.ReportSource = null;
                }

                if (rd != null)
                {
                    rd.Close();
                    rd.Dispose();
                    // Setting rd to null keeps a second pass through this handler from closing or
                    // disposing the same document again.
                    rd = null;
                }

                // Forces a collection and waits for finalizers so that released report objects are
                // finalized before the form finishes closing.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                // The close is not cancelled here, so the form still closes after this message.
                MessageBox.Show("Error releasing report resources: " + ex.Message);
            }
        }
    }
}
