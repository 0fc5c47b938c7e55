/*
 * Builds and shows a consignment note report for one bill number, read from SQL Server and
 * rendered in a Crystal Reports viewer. A caller first passes the bill number, session, sub-firm
 * and firm through one of the two setter methods, and the Load handler then uses those fields to
 * run its queries. Load gathers the sub-firm's header, footer and contact details, formats address
 * blocks for the consignor and consignee parties, and fills the report from the trip history rows.
 * FormClosing detaches the report from the viewer and then disposes it, and Escape closes the
 * form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;


namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public partial class CONSIGNMENTNOTEREPORTFORM : Form
    {
        /// <summary>
        /// Helper whose CreateConnection must run before its SqlCon connection string is read in
        /// the constructor.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Every query below goes through this one connection. Each SqlDataAdapter.Fill opens it if
        /// it is closed and closes it again afterwards.
        /// </summary>
        SqlConnection con;
        SqlDataAdapter da;
        /// <summary>
        /// Each query replaces these objects, so they only hold the result of the most recent query
        /// of their kind.
        /// </summary>
        DataSet ds, dsSOURCE, dsDESTINATION;
        DataTable dt, dtSD;
        ReportDocument rd;
        /// <summary>
        /// Passed to the report as PRINTIMAGE. It is false when no header/footer row exists or the
        /// column is NULL.
        /// </summary>
        bool printimage;
        string bheader, bfooter, otherinfo, imagepath, billno, sourcepartyname, destionationpartyname, session, subfirm, firm;

        /// <summary>
        /// These start empty so that the report still gets a value for each contact parameter when
        /// the sub-firm has no organization row.
        /// </summary>
        string sno = "", phno = "", mobno = "", emailid = "", gstinno = "", cstno = "";

        /// <summary>
        /// Builds the connection from the helper's connection string before the designer controls
        /// are created.
        /// </summary>
        public CONSIGNMENTNOTEREPORTFORM()
        {
            dlac.CreateConnection();
            this.con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Copies the selection from the calling form's controls. The bill number is trimmed but
        /// the sub-firm text is not. This must run before the form is shown, because Load reads
        /// these fields.
        /// </summary>
        public void CONSIGNMENTNOTEDATA(TextBox chno, string ssn, ComboBox subfm, string fm)
        {
            billno = chno.Text.Trim();

            session = ssn;
            subfirm = subfm.Text;
            firm = fm;
        }

        /// <summary>
        /// Does the same as CONSIGNMENTNOTEDATA when the bill number is already a string, and uses
        /// it untrimmed. A value with stray spaces can then fail to match TH_No.
        /// </summary>
        public void CONSIGNMENTNOTEDETAILDATA(string chno, string ssn, ComboBox subfm, string fm)
        {
            billno = chno;

            session = ssn;
            subfirm = subfm.Text;
            firm = fm;
        }

        /// <summary>
        /// Runs the queries in order: header/footer, organization contacts, party pairs, and then
        /// the trip rows that drive the report. Every parameter value is set, even when its lookup
        /// found nothing.
        /// </summary>
        private void CONSIGNMENTNOTEREPORTFORM_Load(object sender, EventArgs e)
        {
            try
            {
                sno = "Developed by TELRONO - +91-5550100000";

                // Header, footer and image settings are looked up by sub-firm, and only the first
                // matching row is used.
                string sql1 = "select BILLHEADER,BILLFOOTER,OTHERINFO,IMAGEPATH,PRINTIMAGE from TELRONO_HEADERFOOTER where SUBFIRM=@SUBFIRM";
                da = new SqlDataAdapter(sql1, this.con);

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
                    bheader = "";
                    bfooter = "";
                    otherinfo = "";
                    imagepath = @"C:\TMSOFTWAREREPORTS\LOGO.jpg";
                    printimage = false;
                }

                // The sub-firm name is matched against Organization_Name. The TIN_No column is
                // what the report receives as FGSTINNO.
                string sql0 = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No from TELRONO_FIRM where Organization_Name=@Organization_Name";
                da = new SqlDataAdapter(sql0, this.con);

                da.SelectCommand.Parameters.AddWithValue("@Organization_Name", subfirm);

                ds = new DataSet();
                da.Fill(ds, "TELRONO_ORGANIZATION");

                // When no row matches, the contact fields keep their previous values, which are
                // empty on a fresh form.
                if (ds.Tables["TELRONO_ORGANIZATION"].Rows.Count > 0)
                {
                    phno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Phone_No"].ToString();
                    mobno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Mobile_No"].ToString();
                    emailid = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Email_Id"].ToString();
                    gstinno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["TIN_No"].ToString();
                    cstno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["CST_No"].ToString();
                }

                string sourcepartyoutput = "";
                string destinationpartyoutput = "";

                // The GROUP BY reduces the consignment note's trip rows to one row for each
                // distinct pair of from-party and to-party.
                string sql5 = "SELECT TELRONO_TRIPHISTORY.TH_FPartyId as MFPartyId,TELRONO_TRIPHISTORY.TH_TPartyId as MTPartyId FROM TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_No=@TH_No and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm group by TELRONO_TRIPHISTORY.TH_FPartyId,TELRONO_TRIPHISTORY.TH_TPartyId";
                da = new SqlDataAdapter(sql5, this.con);

                da.SelectCommand.Parameters.AddWithValue("@TH_No", billno);
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Consignment Note");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                dtSD = new DataTable();
                da.Fill(dtSD);

                if (dtSD.Rows.Count > 0)
                {
                    // Each pass clears both output strings and reassigns the party names. After
                    // the loop they therefore hold the pair from the last grouped row.
                    foreach (DataRow dr in dtSD.AsEnumerable())
                    {
                        sourcepartyoutput = "";
                        destinationpartyoutput = "";

                        string sql10 = "SELECT TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.Country,TELRONO_PARTYMASTER.AadharNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTType,TELRONO_PARTYMASTER.CustomerType,TELRONO_PARTYMASTER.StateType from TELRONO_PARTYMASTER where TELRONO_PARTYMASTER.PartyId=@PartyId";
                        da = new SqlDataAdapter(sql10, this.con);

                        // The party id from the grouped row selects the consignor's master record.
                        da.SelectCommand.Parameters.AddWithValue("@PartyId", dr["MFPartyId"].ToString());

                        dsSOURCE = new DataSet();
                        da.Fill(dsSOURCE, "TELRONO_PARTYMASTER");

                        if (dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows.Count > 0)
                        {
                            sourcepartyname = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                            // A NULL column gives an empty string from ToString, so that part is
                            // skipped. The DataRow name lookup ignores case, which lets "PinCode"
                            // find the Pincode column.
                            sourcepartyoutput += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString()) ? "" : dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString().Trim();
                            sourcepartyoutput += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString()) ? "" : ", " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString().Trim();
                            // A line break is added after State whether or not State is present,
                            // so Country and PIN always go on the second line. For example,
                            // Address "12 Main Rd", City "Pune", State "MH", no Country and PIN
                            // "411001" give "12 Main Rd, Pune, MH\n - 411001".
                            sourcepartyoutput += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString()) ? "\n" : ", " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString().Trim() + "\n";
                            sourcepartyoutput += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString()) ? "" : ", " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString().Trim();
                            sourcepartyoutput += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString()) ? "" : " - " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString().Trim();
                            // The GSTIN is appended directly after the PIN with no separator.
                            sourcepartyoutput += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["GSTIN"].ToString()) ? "" : "GSTIN No. -" + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["GSTIN"].ToString().Trim();
                        }

                        string sql11 = "SELECT TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.Country,TELRONO_PARTYMASTER.AadharNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTType,TELRONO_PARTYMASTER.CustomerType,TELRONO_PARTYMASTER.StateType from TELRONO_PARTYMASTER where TELRONO_PARTYMASTER.PartyId=@PartyId";
                        da = new SqlDataAdapter(sql11, this.con);

                        // The to-party id selects the consignee's master record, which is
                        // formatted the same way as the consignor's.
                        da.SelectCommand.Parameters.AddWithValue("@PartyId", dr["MTPartyId"].ToString());

                        dsDESTINATION = new DataSet();
                        da.Fill(dsDESTINATION, "TELRONO_PARTYMASTER");

                        if (dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows.Count > 0)
                        {
                            destionationpartyname = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                            destinationpartyoutput += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString()) ? "" : dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString().Trim();
                            destinationpartyoutput += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString()) ? "" : ", " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString().Trim();
                            destinationpartyoutput += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString()) ? "\n" : ", " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString().Trim() + "\n";
                            destinationpartyoutput += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString()) ? "" : ", " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString().Trim();
                            // Unlike the consignor block, this adds a line break after the PIN, so
                            // a consignee GSTIN starts on its own line.
                            destinationpartyoutput += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString()) ? "" : " - " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString().Trim() + "\n";
                            destinationpartyoutput += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["GSTIN"].ToString()) ? "" : "GSTIN No. -" + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["GSTIN"].ToString().Trim();
                        }
                    }
                }


                // The inner joins keep only trip rows whose to-party exists in the party master
                // and whose vehicle number exists in the vehicle master. Rows are ordered by TH_ID
                // so that the report lists them in entry order.
                string sql4 = "SELECT TELRONO_TRIPHISTORY.TH_ID,TELRONO_TRIPHISTORY.TH_No, TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_BiltyNo, TELRONO_TRIPHISTORY.TH_VehicleNo, TELRONO_TRIPHISTORY.TH_FPartyId as MFPartyId, TELRONO_TRIPHISTORY.TH_FPartyName as MFPartyName,TELRONO_TRIPHISTORY.TH_TPartyId as MTPartyId, TELRONO_TRIPHISTORY.TH_TPartyName as MTPartyName, TELRONO_TRIPHISTORY.TH_FLocation, TELRONO_TRIPHISTORY.TH_TLocation, TELRONO_TRIPHISTORY.TH_VehicleType,TELRONO_TRIPHISTORY.TH_Tyre,TELRONO_TRIPHISTORY.TH_Tube,TELRONO_TRIPHISTORY.TH_Flap,TELRONO_TRIPHISTORY.TH_QUANTITY,TELRONO_TRIPHISTORY.TH_GROSSWEIGHT,TELRONO_TRIPHISTORY.TH_INVOICENO,TELRONO_TRIPHISTORY.TH_INVOICEDATE,TELRONO_TRIPHISTORY.TH_INVOICEVALUE,TELRONO_TRIPHISTORY.TH_Remark,TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.Area,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.StateCode,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.CustomerType,TELRONO_VEHICLEMASTER.VEHICLETYPE FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_TPartyId=TELRONO_PARTYMASTER.PartyId INNER JOIN TELRONO_VEHICLEMASTER ON TELRONO_TRIPHISTORY.TH_VehicleNo=TELRONO_VEHICLEMASTER.VEHICLENO where TELRONO_TRIPHISTORY.TH_No=@TH_No and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm order by TELRONO_TRIPHISTORY.TH_ID";
                da = new SqlDataAdapter(sql4, this.con);

                da.SelectCommand.Parameters.AddWithValue("@TH_No", billno);
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Consignment Note");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                dt = new DataTable();
                da.Fill(dt);

                // When no rows match, the viewer is given no report source and stays blank, and no
                // message is shown.
                if (dt.Rows.Count > 0)
                {
                    rd = new ReportDocument();
                    // The report layout is loaded from a fixed file path, so the form needs that
                    // file to exist on the machine.
                    rd.Load(@"C:\TMSOFTWAREREPORTS\CONSIGNMENTNOTEREPORT.rpt");

                    rd.SetDataSource(dt);

                    // The parameter names must match the ones defined in the report file, or
                    // SetParameterValue throws. That exception is then shown by the general catch.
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
                    rd.SetParameterValue("SNO", sno);

                    rd.SetParameterValue("CONSIGNORNAME", sourcepartyname);
                    rd.SetParameterValue("SOURCEOUTPUT", sourcepartyoutput);
                    rd.SetParameterValue("CONSIGNEENAME", destionationpartyname);
                    rd.SetParameterValue("DESTINATIONOUTPUT", destinationpartyoutput);

                    // Assigning the source makes the viewer render the report, and the viewer
                    // keeps using rd until FormClosing clears it.
                    this.crystalReportViewer1.ReportSource = rd;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // This runs whether or not a query failed. Fill has normally already closed the
                // connection, and Close on a closed connection does nothing.
                con.Close();
            }
        }

        /// <summary>
        /// KeyPreview is on, so Escape reaches this handler even when the viewer has focus.
        /// </summary>
        private void CONSIGNMENTNOTEREPORTFORM_KeyDown(object s, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// The report is detached from the viewer before it is closed and disposed, so the viewer
        /// no longer refers to the disposed document.
        /// </summary>
        private void CONSIGNMENTNOTEREPORTFORM_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (crystalReportViewer1 != null)
                {
                    crystalReportViewer1.ReportSource = null;
                }

                // rd is null when Load found no rows or failed before creating it, so this check
                // skips the cleanup in those cases.
                if (rd != null)
                {
                    rd.Close();
                    rd.Dispose();
                    rd = null;
                }

                // Forces a collection and waits for finalizers, so memory held by the disposed
                // report is reclaimed before the form finishes closing.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                // A cleanup error is only reported in a message box. The close is not cancelled.
                MessageBox.Show("Error releasing report resources: " + ex.Message);
            }
        }
    }
}
