/*
 * Windows Forms report that totals GST purchase figures for the logged-in organization and a
 * chosen firm, for one month or for every month of the session plus a grand total, and can copy
 * the result into a new Excel workbook. On load it reads date, session and organization from the
 * owning login form and fills the firm list. The OK button runs aggregate queries over purchase
 * and inward-bill history rows and binds a string table to the report grid. An optional supplier,
 * picked from a pop-up list as an id is typed, narrows every query, and the Excel export reads
 * back whatever the grid currently shows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.REPORT;
using Excel = Microsoft.Office.Interop.Excel;


namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public class GSTSESSIONPURCHASETOEXCEL : Form
    {
        /// <summary>
        /// Signature used to hand this form's month, year, supplier, session, firm and organization
        /// values to the print form's receiving method in one call.
        /// </summary>
        public delegate void delPASSGSTPUR(string purmon, ComboBox cmbpurmon, ComboBox puryear, TextBox suppid, string ssn, ComboBox subfm, string firm);

        /// <summary>
        /// Replaced in the constructor by a connection built from the data-access helper's
        /// connection string, which a readonly field allows only there. Every query in this form
        /// shares it, and each handler closes it in a finally block.
        /// </summary>
        readonly SqlConnection con = new SqlConnection();
        /// <summary>
        /// Data-access helper; its CreateConnection call must come before its SqlCon is read for
        /// the connection string.
        /// </summary>
        readonly DataLAccess dlac = new DataLAccess();
        ToolTip toolTip = new ToolTip();

        SqlCommand cmd;
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds, dsCMPINFO, dsTOTSALE;

        /// <summary>
        /// Figures for one month row, kept as the text the query returned, so they go into the grid
        /// exactly as SQL Server formats them. They are reset to zero text when a query returns no
        /// row.
        /// </summary>
        string totalbill = "0", tottaxamt = "0.00", totnontaxamt = "0.00", totsgst = "0.00", totcgst = "0.00", totigst = "0.00", totgst = "0.00", totamt = "0.00";
        /// <summary>
        /// Same figures for the Total row, kept apart so filling it never disturbs the last month's
        /// values.
        /// </summary>
        string ftotalbill = "0", ftottaxamt = "0.00", ftotnontaxamt = "0.00", ftotsgst = "0.00", ftotcgst = "0.00", ftotigst = "0.00", ftotgst = "0.00", ftotamt = "0.00";
        /// <summary>
        /// Contact details of the selected firm, loaded by OK; gstinno feeds the GSTIN title line
        /// of the Excel sheet. pvtype and statetype are taken from the picked supplier row.
        /// </summary>
        string phno = "", mobno = "", emailid = "", gstinno = "", cstno = "", month = "0", pvtype = "", statetype = "";
        /// <summary>
        /// Report table rebuilt on every OK click and bound to the grid; all columns are strings,
        /// so the Excel export copies text cell by cell.
        /// </summary>
        DataTable dtMONTH;
        int numberOfItemsPerPage, numberOfItemsPrintedSoFar, row = 1;
        /// <summary>
        /// extractno holds a loop counter as text while the month number is derived from its
        /// digits; date, session and organization are copied from the login form at load.
        /// </summary>
        string extractno, date, organization, session;
        /// <summary>
        /// Calendar month (1 to 12) placed into the month filter of the history query.
        /// </summary>
        int monthno;
        double totalnontaxamt = 0, totaltaxamt = 0, totalcgst = 0, totalsgst = 0, totaligst = 0, totalgst = 0, grosstotal = 0;

        private IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private Label label44;
        private ComboBox cmbFIRM;
        private Button btnCLOSE;
        private Button btnOK;
        private Label label2;
        private ComboBox cmbYear;
        private DataGridView dgvMONTHLYPR;
        private Button btnEXPORTTOEXCEL;
        public TextBox txtSUPPLIERID;
        public TextBox txtSUPPLIERNAME;
        private Label label4;
        private DataGridView dgvSupplierList;
        private ComboBox cmbMONTH;
        private Label label1;
        private Button btnEXPORTTOPDF;

        /// <summary>
        /// The connection must exist before InitializeComponent, because the designer wires events
        /// whose handlers query through it.
        /// </summary>
        public GSTSESSIONPURCHASETOEXCEL()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Load handler. It requires the owner to be the login form: any other owner fails the
        /// cast, and the generic catch shows the message.
        /// </summary>
        private void GSTSALEREPORT_Load(object sender, EventArgs e)
        {
            try
            {
                LOGIN lgn = (LOGIN)Owner;

                date = lgn.label9.Text;
                session = lgn.label13.Text;
                // The organization is whatever follows "->" in the login window title. If the
                // title has no "->", IndexOf gives -1 and the substring starts at index 1.
                organization = lgn.Text.Substring(lgn.Text.IndexOf("->") + 2);
                this.Text = "GST(SESSION) PURCHASE TO EXCEL->" + organization;
                // The year box starts at the login session; typing in it is blocked, so it keeps
                // this value.
                cmbYear.Text = session;

                // The firm list is bound before the default firm is set below, so the Text
                // assignment can match an item of the bound list.
                BINDCOMPANY();

                string sqlstr = "select Organization_Name from TELRONO_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(sqlstr, con);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_ORGANIZATION");
                if (ds.Tables["TELRONO_ORGANIZATION"].Rows.Count > 0)
                {
                    // Defaults the firm to the first organization with User_Level 'T'. Setting
                    // Text also raises TextChanged, which clears the report grid.
                    cmbFIRM.Text = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }

                // The supplier pop-up is moved and enlarged from its designer place so it opens
                // under the supplier boxes.
                dgvSupplierList.Size = new Size(637, 311);
                dgvSupplierList.Location = new Point(109, 114);
                // Preselects the current month by its full name in the current culture, which the
                // OK handler later parses back to a number.
                cmbMONTH.Text = DateTime.Now.ToString("MMMM");
                this.ActiveControl = cmbFIRM;
            }
            catch (SqlException sql)
            {
                MessageBox.Show(sql.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Fill opens and closes a closed connection on its own; this Close covers the case
                // where it was left open.
                con.Close();
            }
        }

        /// <summary>
        /// Binds every firm name to the firm combo. With no rows the combo keeps no data source,
        /// and SelectedIndex -1 leaves nothing chosen until the load handler sets the text.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                string str = "select Organization_Name from TELRONO_FIRM";
                da = new SqlDataAdapter(str, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "TELRONO_FIRM");
                if (dsCMPINFO.Tables["TELRONO_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["TELRONO_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    cmbFIRM.SelectedIndex = -1;
                }
            }
            catch (SqlException sql)
            {
                MessageBox.Show(sql.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Builds the report table. A non-empty month gives one row for that month; an empty month
        /// gives each month of the fiscal session, a blank separator row and a Total row from a
        /// separate query. SQL errors show as "ERROR 169" and other failures, such as an unparsable
        /// month name, as "ERROR 173".
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Title-casing with a fixed en-US TextInfo turns the lowered combo text into the
                // shape "MMMM" parsing expects, e.g. "MARCH" to "march" to "March".
                TextInfo myTI = new CultureInfo("en-US", false).TextInfo;
                // Reads the contact fields of the firm whose name matches the combo text; if no
                // firm matches, the values from an earlier run stay in place.
                string sqlorg = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No from TELRONO_FIRM where Organization_Name=@Organization_Name";
                da = new SqlDataAdapter(sqlorg, con);
                da.SelectCommand.Parameters.AddWithValue("@Organization_Name", cmbFIRM.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "TELRONO_ORGANIZATION");
                if (ds.Tables["TELRONO_ORGANIZATION"].Rows.Count > 0)
                {
                    phno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Phone_No"].ToString(); ;
                    mobno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Mobile_No"].ToString(); ;
                    emailid = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Email_Id"].ToString(); ;
                    gstinno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["TIN_No"].ToString(); ;
                    cstno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["CST_No"].ToString(); ;
                }

                if (!string.IsNullOrEmpty(cmbMONTH.Text.Trim()))
                {
                    dtMONTH = new DataTable();
                    dtMONTH.Columns.Add("Month", typeof(string));
                    dtMONTH.Columns.Add("Total Bill", typeof(string));
                    dtMONTH.Columns.Add("Tax. Amt.", typeof(string));
                    dtMONTH.Columns.Add("NonTax. Amt.", typeof(string));
                    dtMONTH.Columns.Add("SGST", typeof(string));
                    dtMONTH.Columns.Add("CGST", typeof(string));
                    dtMONTH.Columns.Add("IGST", typeof(string));
                    dtMONTH.Columns.Add("TOTAL GST", typeof(string));
                    dtMONTH.Columns.Add("Amount", typeof(string));
                    // This local DataRow hides the int field of the same name inside this block.
                    DataRow row = null;
                    // With an English culture, "March" parses to month 3. A name the current
                    // culture cannot parse throws and ends the handler in the generic catch.
                    monthno = DateTime.ParseExact(myTI.ToTitleCase(cmbMONTH.Text.Trim().ToLower()), "MMMM", CultureInfo.CurrentCulture).Month;
                    string sqlstr = "";
                    // Without a supplier id, the query has no bill-to filter. Otherwise it also
                    // requires TH_BillToId to equal the typed id.
                    if (string.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
                    {
                        // A history row counts for the month when either its entry date or its
                        // ledger entry date falls in that month. IGST is derived as total tax
                        // minus CGST minus SGST, and the amount is taxable plus non-taxable plus
                        // tax. The inner join keeps only rows whose bill-to id exists in the party
                        // master.
                        sqlstr = "select Count(DISTINCT TH_No) as TotalBill,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_NONTAXAMT),0) as TH_NONTAXAMT,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_TAXAMT),0) as TH_TAXAMT,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_CGSTAMT),0) as TH_CGSTAMT,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_SGSTAMT),0) as TH_SGSTAMT,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_TAX - TELRONO_TRIPHISTORY.TH_CGSTAMT - TELRONO_TRIPHISTORY.TH_SGSTAMT),0) as TH_IGSTAMT,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_TAX),0) as TH_TOTALGST,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_TAXAMT+TELRONO_TRIPHISTORY.TH_NONTAXAMT+TELRONO_TRIPHISTORY.TH_TAX),0) as TH_GROSSTOTAL  from TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER on TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId where (datePart(mm,TELRONO_TRIPHISTORY.TH_ENTRYDATE)='" + monthno + "' or datePart(mm,TELRONO_TRIPHISTORY.TH_LEDGERENTRYDATE)='" + monthno + "' ) and (TELRONO_TRIPHISTORY.TH_Type=@TH_Type1 or TELRONO_TRIPHISTORY.TH_Type=@TH_Type2) and TELRONO_TRIPHISTORY.TH_THStatus=@TH_THStatus and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                    }
                    else
                    {
                        sqlstr = "select Count(DISTINCT TH_No) as TotalBill,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_NONTAXAMT),0) as TH_NONTAXAMT,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_TAXAMT),0) as TH_TAXAMT,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_CGSTAMT),0) as TH_CGSTAMT,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_SGSTAMT),0) as TH_SGSTAMT,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_TAX - TELRONO_TRIPHISTORY.TH_CGSTAMT - TELRONO_TRIPHISTORY.TH_SGSTAMT),0) as TH_IGSTAMT,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_TAX),0) as TH_TOTALGST,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_TAXAMT+TELRONO_TRIPHISTORY.TH_NONTAXAMT+TELRONO_TRIPHISTORY.TH_TAX),0) as TH_GROSSTOTAL  from TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER on TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId where (datePart(mm,TELRONO_TRIPHISTORY.TH_ENTRYDATE)='" + monthno + "' or datePart(mm,TELRONO_TRIPHISTORY.TH_LEDGERENTRYDATE)='" + monthno + "' ) and TELRONO_TRIPHISTORY.TH_BillToId=@TH_BillToId and (TELRONO_TRIPHISTORY.TH_Type=@TH_Type1 or TELRONO_TRIPHISTORY.TH_Type=@TH_Type2) and TELRONO_TRIPHISTORY.TH_THStatus=@TH_THStatus and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                    }
                    da = new SqlDataAdapter(sqlstr, con);
                    // The bill-to parameter is added in both cases; the query without a supplier
                    // filter simply does not reference it.
                    da.SelectCommand.Parameters.AddWithValue("@TH_BillToId", txtSUPPLIERID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type1", "PURCHASE");
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type2", "INWARD BILL");
                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                    // The single-month query filters on the year box's text, while the
                    // full-session and Total queries below use the session read at load.
                    da.SelectCommand.Parameters.AddWithValue("@Session", cmbYear.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    dsTOTSALE = new DataSet();
                    da.Fill(dsTOTSALE, "APOS_BillPrint");
                    // An aggregate select without GROUP BY returns one row even when nothing
                    // matches, with COUNT at 0 and ISNULL turning the empty sums into 0. The zero
                    // defaults in the else branch apply only when no row comes back.
                    if (dsTOTSALE.Tables["APOS_BillPrint"].Rows.Count > 0)
                    {
                        totalbill = dsTOTSALE.Tables["APOS_BillPrint"].Rows[0]["TotalBill"].ToString();
                        tottaxamt = dsTOTSALE.Tables["APOS_BillPrint"].Rows[0]["TH_TAXAMT"].ToString();
                        totnontaxamt = dsTOTSALE.Tables["APOS_BillPrint"].Rows[0]["TH_NONTAXAMT"].ToString();
                        totsgst = dsTOTSALE.Tables["APOS_BillPrint"].Rows[0]["TH_SGSTAMT"].ToString();
                        totcgst = dsTOTSALE.Tables["APOS_BillPrint"].Rows[0]["TH_CGSTAMT"].ToString();
                        totigst = dsTOTSALE.Tables["APOS_BillPrint"].Rows[0]["TH_IGSTAMT"].ToString();
                        totgst = dsTOTSALE.Tables["APOS_BillPrint"].Rows[0]["TH_TOTALGST"].ToString();
                        totamt = dsTOTSALE.Tables["APOS_BillPrint"].Rows[0]["TH_GROSSTOTAL"].ToString();
                    }
                    else
                    {
                        totalbill = "0";
                        tottaxamt = "0.00";
                        totnontaxamt = "0.00";
                        totsgst = "0.00";
                        totcgst = "0.00";
                        totigst = "0.00";
                        totgst = "0.00";
                        totamt = "0.00";
                    }
                    row = dtMONTH.NewRow();
                    row["Month"] = myTI.ToTitleCase(cmbMONTH.Text.Trim().ToLower());
                    row["Total Bill"] = totalbill;
                    row["Tax. Amt."] = tottaxamt;
                    row["NonTax. Amt."] = totnontaxamt;
                    row["SGST"] = totsgst;
                    row["CGST"] = totcgst;
                    row["IGST"] = totigst;
                    row["TOTAL GST"] = totgst;
                    row["Amount"] = totamt;
                    dtMONTH.Rows.Add(row);
                    dgvMONTHLYPR.DataSource = dtMONTH;
                }
                else
                {
                    dtMONTH = new DataTable();
                    dtMONTH.Columns.Add("Month", typeof(string));
                    dtMONTH.Columns.Add("Total Bill", typeof(string));
                    dtMONTH.Columns.Add("Tax. Amt.", typeof(string));
                    dtMONTH.Columns.Add("NonTax. Amt.", typeof(string));
                    dtMONTH.Columns.Add("SGST", typeof(string));
                    dtMONTH.Columns.Add("CGST", typeof(string));
                    dtMONTH.Columns.Add("IGST", typeof(string));
                    dtMONTH.Columns.Add("TOTAL GST", typeof(string));
                    dtMONTH.Columns.Add("Amount", typeof(string));
                    DataRow row = null;
                    // Counter i runs 1 to 12 and is turned into calendar months in fiscal order.
                    // For 1 to 9 it adds 3 (1 gives April, 9 gives December). For 10 to 12 it adds
                    // the two digits of i (10 gives 1+0 = January, 11 gives February, 12 gives 1+2
                    // = March).
                    for (int i = 1; i <= 12; i++)
                    {
                        if (i >= 1 && i <= 9)
                        {
                            monthno = i + 3;
                        }
                        else
                        {
                            extractno = i.ToString();
                            monthno = Convert.ToInt32(extractno.Substring(0, 1)) + Convert.ToInt32(extractno.Substring(1, 1));
                        }
                        string sqlstr = "";
                        if (string.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
                        {
                            sqlstr = "select Count(DISTINCT TH_No) as TotalBill,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_NONTAXAMT),0) as TH_NONTAXAMT,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_TAXAMT),0) as TH_TAXAMT,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_CGSTAMT),0) as TH_CGSTAMT,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_SGSTAMT),0) as TH_SGSTAMT,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_TAX - TELRONO_TRIPHISTORY.TH_CGSTAMT - TELRONO_TRIPHISTORY.TH_SGSTAMT),0) as TH_IGSTAMT,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_TAX),0) as TH_TOTALGST,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_TAXAMT+TELRONO_TRIPHISTORY.TH_NONTAXAMT+TELRONO_TRIPHISTORY.TH_TAX),0) as TH_GROSSTOTAL  from TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER on TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId where (datePart(mm,TELRONO_TRIPHISTORY.TH_ENTRYDATE)='" + monthno + "' or datePart(mm,TELRONO_TRIPHISTORY.TH_LEDGERENTRYDATE)='" + monthno + "' ) and (TELRONO_TRIPHISTORY.TH_Type=@TH_Type1 or TELRONO_TRIPHISTORY.TH_Type=@TH_Type2) and TELRONO_TRIPHISTORY.TH_THStatus=@TH_THStatus and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                        }
                        else
                        {
                            sqlstr = "select Count(DISTINCT TH_No) as TotalBill,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_NONTAXAMT),0) as TH_NONTAXAMT,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_TAXAMT),0) as TH_TAXAMT,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_CGSTAMT),0) as TH_CGSTAMT,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_SGSTAMT),0) as TH_SGSTAMT,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_TAX - TELRONO_TRIPHISTORY.TH_CGSTAMT - TELRONO_TRIPHISTORY.TH_SGSTAMT),0) as TH_IGSTAMT,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_TAX),0) as TH_TOTALGST,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_TAXAMT+TELRONO_TRIPHISTORY.TH_NONTAXAMT+TELRONO_TRIPHISTORY.TH_TAX),0) as TH_GROSSTOTAL  from TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER on TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId where (datePart(mm,TELRONO_TRIPHISTORY.TH_ENTRYDATE)='" + monthno + "' or datePart(mm,TELRONO_TRIPHISTORY.TH_LEDGERENTRYDATE)='" + monthno + "' ) and TELRONO_TRIPHISTORY.TH_BillToId=@TH_BillToId and (TELRONO_TRIPHISTORY.TH_Type=@TH_Type1 or TELRONO_TRIPHISTORY.TH_Type=@TH_Type2) and TELRONO_TRIPHISTORY.TH_THStatus=@TH_THStatus and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                        }
                        da = new SqlDataAdapter(sqlstr, con);
                        da.SelectCommand.Parameters.AddWithValue("@TH_BillToId", txtSUPPLIERID.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@TH_Type1", "PURCHASE");
                        da.SelectCommand.Parameters.AddWithValue("@TH_Type2", "INWARD BILL");
                        da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                        // The full-session path filters on the login session rather than the year
                        // box.
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                        dsTOTSALE = new DataSet();
                        da.Fill(dsTOTSALE, "APOS_BillPrint");
                        if (dsTOTSALE.Tables["APOS_BillPrint"].Rows.Count > 0)
                        {
                            totalbill = dsTOTSALE.Tables["APOS_BillPrint"].Rows[0]["TotalBill"].ToString();
                            tottaxamt = dsTOTSALE.Tables["APOS_BillPrint"].Rows[0]["TH_TAXAMT"].ToString();
                            totnontaxamt = dsTOTSALE.Tables["APOS_BillPrint"].Rows[0]["TH_NONTAXAMT"].ToString();
                            totsgst = dsTOTSALE.Tables["APOS_BillPrint"].Rows[0]["TH_SGSTAMT"].ToString();
                            totcgst = dsTOTSALE.Tables["APOS_BillPrint"].Rows[0]["TH_CGSTAMT"].ToString();
                            totigst = dsTOTSALE.Tables["APOS_BillPrint"].Rows[0]["TH_IGSTAMT"].ToString();
                            totgst = dsTOTSALE.Tables["APOS_BillPrint"].Rows[0]["TH_TOTALGST"].ToString();
                            totamt = dsTOTSALE.Tables["APOS_BillPrint"].Rows[0]["TH_GROSSTOTAL"].ToString();
                        }
                        else
                        {
                            totalbill = "0";
                            tottaxamt = "0.00";
                            totnontaxamt = "0.00";
                            totsgst = "0.00";
                            totcgst = "0.00";
                            totigst = "0.00";
                            totgst = "0.00";
                            totamt = "0.00";
                        }
                        row = dtMONTH.NewRow();
                        // Month label in the current culture, unlike the single-month path, which
                        // shows the title-cased combo text.
                        row["Month"] = CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(monthno);
                        row["Total Bill"] = totalbill;
                        row["Tax. Amt."] = tottaxamt;
                        row["NonTax. Amt."] = totnontaxamt;
                        row["SGST"] = totsgst;
                        row["CGST"] = totcgst;
                        row["IGST"] = totigst;
                        row["TOTAL GST"] = totgst;
                        row["Amount"] = totamt;
                        dtMONTH.Rows.Add(row);
                    }

                    // Blank separator row between the twelve months and the Total row; its empty
                    // strings are copied to Excel like any other row.
                    row = dtMONTH.NewRow();
                    row["Month"] = "";
                    row["Total Bill"] = "";
                    row["Tax. Amt."] = "";
                    row["NonTax. Amt."] = "";
                    row["SGST"] = "";
                    row["CGST"] = "";
                    row["IGST"] = "";
                    row["TOTAL GST"] = "";
                    row["Amount"] = "";
                    dtMONTH.Rows.Add(row);
                    // The Total query repeats the monthly aggregate without any month filter. A
                    // history row whose two dates fall in different months appears in both month
                    // rows but only once here, so this row is not the sum of the rows above.
                    string Grandtotalsqlstr = "";
                    if (string.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
                    {
                        Grandtotalsqlstr = "select Count(DISTINCT TH_No) as TotalBill,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_NONTAXAMT),0) as TH_NONTAXAMT,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_TAXAMT),0) as TH_TAXAMT,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_CGSTAMT),0) as TH_CGSTAMT,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_SGSTAMT),0) as TH_SGSTAMT,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_TAX - TELRONO_TRIPHISTORY.TH_CGSTAMT - TELRONO_TRIPHISTORY.TH_SGSTAMT),0) as TH_IGSTAMT,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_TAX),0) as TH_TOTALGST,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_TAXAMT+TELRONO_TRIPHISTORY.TH_NONTAXAMT+TELRONO_TRIPHISTORY.TH_TAX),0) as TH_GROSSTOTAL  from TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER on TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId where (TELRONO_TRIPHISTORY.TH_Type=@TH_Type1 or TELRONO_TRIPHISTORY.TH_Type=@TH_Type2) and TELRONO_TRIPHISTORY.TH_THStatus=@TH_THStatus and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                    }
                    else
                    {
                        Grandtotalsqlstr = "select Count(DISTINCT TH_No) as TotalBill,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_NONTAXAMT),0) as TH_NONTAXAMT,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_TAXAMT),0) as TH_TAXAMT,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_CGSTAMT),0) as TH_CGSTAMT,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_SGSTAMT),0) as TH_SGSTAMT,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_TAX - TELRONO_TRIPHISTORY.TH_CGSTAMT - TELRONO_TRIPHISTORY.TH_SGSTAMT),0) as TH_IGSTAMT,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_TAX),0) as TH_TOTALGST,ISNULL(SUM(TELRONO_TRIPHISTORY.TH_TAXAMT+TELRONO_TRIPHISTORY.TH_NONTAXAMT+TELRONO_TRIPHISTORY.TH_TAX),0) as TH_GROSSTOTAL  from TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER on TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId where TELRONO_TRIPHISTORY.TH_BillToId=@TH_BillToId and (TELRONO_TRIPHISTORY.TH_Type=@TH_Type1 or TELRONO_TRIPHISTORY.TH_Type=@TH_Type2) and TELRONO_TRIPHISTORY.TH_THStatus=@TH_THStatus and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                    }
                    da = new SqlDataAdapter(Grandtotalsqlstr, con);
                    da.SelectCommand.Parameters.AddWithValue("@TH_BillToId", txtSUPPLIERID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type1", "PURCHASE");
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type2", "INWARD BILL");
                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    dsTOTSALE = new DataSet();
                    da.Fill(dsTOTSALE, "APOS_BillPrint");
                    if (dsTOTSALE.Tables["APOS_BillPrint"].Rows.Count > 0)
                    {
                        ftotalbill = dsTOTSALE.Tables["APOS_BillPrint"].Rows[0]["TotalBill"].ToString();
                        ftottaxamt = dsTOTSALE.Tables["APOS_BillPrint"].Rows[0]["TH_TAXAMT"].ToString();
                        ftotnontaxamt = dsTOTSALE.Tables["APOS_BillPrint"].Rows[0]["TH_NONTAXAMT"].ToString();
                        ftotsgst = dsTOTSALE.Tables["APOS_BillPrint"].Rows[0]["TH_SGSTAMT"].ToString();
                        ftotcgst = dsTOTSALE.Tables["APOS_BillPrint"].Rows[0]["TH_CGSTAMT"].ToString();
                        ftotigst = dsTOTSALE.Tables["APOS_BillPrint"].Rows[0]["TH_IGSTAMT"].ToString();
                        ftotgst = dsTOTSALE.Tables["APOS_BillPrint"].Rows[0]["TH_TOTALGST"].ToString();
                        ftotamt = dsTOTSALE.Tables["APOS_BillPrint"].Rows[0]["TH_GROSSTOTAL"].ToString();
                    }
                    else
                    {
                        ftotalbill = "0";
                        ftottaxamt = "0.00";
                        ftotnontaxamt = "0.00";
                        ftotsgst = "0.00";
                        ftotcgst = "0.00";
                        ftotigst = "0.00";
                        ftotgst = "0.00";
                        ftotamt = "0.00";
                    }
                    row = dtMONTH.NewRow();
                    row["Month"] = "Total";
                    row["Total Bill"] = ftotalbill;
                    row["Tax. Amt."] = ftottaxamt;
                    row["NonTax. Amt."] = ftotnontaxamt;
                    row["SGST"] = ftotsgst;
                    row["CGST"] = ftotcgst;
                    row["IGST"] = ftotigst;
                    row["TOTAL GST"] = ftotgst;
                    row["Amount"] = ftotamt;
                    dtMONTH.Rows.Add(row);
                    dgvMONTHLYPR.DataSource = dtMONTH;
                }
            }
            catch (SqlException sql)
            {
                MessageBox.Show(sql.Message, "ERROR 169", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 173", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Copies the report grid into a new Excel workbook and hands it to the user without
        /// saving. Firm, supplier, report title, GSTIN and period go in merged rows 2 to 6, grid
        /// headers in row 9 and grid rows from row 10. An empty grid, for example after the firm
        /// changed, only shows a warning.
        /// </summary>
        private void btnEXPORTTOEXCEL_Click(object sender, EventArgs e)
        {
            Excel.Application oXL = null;
            try
            {
                if (dgvMONTHLYPR.Rows.Count > 0)
                {

                    //Start Excel and get Application object.
                    oXL = new Excel.Application();
                    // Range and Cells on the application below act on the active sheet of this
                    // newly added workbook.
                    oXL.Application.Workbooks.Add();

                    oXL.Range["A2", "J2"].Merge();
                    oXL.Range["A2", "J2"].Cells.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter; //Merged cells center alignment
                    oXL.Range["A2", "J2"].Font.Name = "Calibri";
                    oXL.Range["A2", "J2"].Font.Size = 18;
                    oXL.Range["A2", "J2"].Font.Bold = true; // set Merged cells font style Bold
                    oXL.Range["A2", "J2"].Font.Color = ColorTranslator.ToOle(Color.Black);
                    oXL.Range["A2", "J2"].Value = cmbFIRM.Text.Trim();

                    oXL.Range["A3", "J3"].Merge();
                    oXL.Range["A3", "J3"].Cells.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter; //Merged cells center alignment
                    oXL.Range["A3", "J3"].Font.Name = "Calibri";
                    oXL.Range["A3", "J3"].Font.Size = 16;
                    oXL.Range["A3", "J3"].Font.Bold = true; // set Merged cells font style Bold
                    oXL.Range["A3", "J3"].Font.Color = ColorTranslator.ToOle(Color.Blue); // set Merged cells font color Blue
                    oXL.Range["A3", "J3"].Value = txtSUPPLIERNAME.Text.Trim();

                    oXL.Range["A4", "J4"].Merge();
                    oXL.Range["A4", "J4"].Cells.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter; //Merged cells center alignment
                    oXL.Range["A4", "J4"].Font.Name = "Calibri";
                    oXL.Range["A4", "J4"].Font.Size = 14;
                    oXL.Range["A4", "J4"].Font.Bold = true; // set Merged cells font style Bold
                    oXL.Range["A4", "J4"].Font.Color = ColorTranslator.ToOle(Color.Crimson);
                    oXL.Range["A4", "J4"].Value = "GST INPUT TAX REPORT";

                    oXL.Range["A5", "J5"].Merge();
                    oXL.Range["A5", "J5"].Cells.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter; //Merged cells center alignment
                    oXL.Range["A5", "J5"].Font.Name = "Calibri";
                    oXL.Range["A5", "J5"].Font.Size = 14;
                    oXL.Range["A5", "J5"].Font.Bold = true; // set Merged cells font style Bold
                    oXL.Range["A5", "J5"].Font.Color = ColorTranslator.ToOle(Color.Black);
                    oXL.Range["A5", "J5"].Value = "GSTIN - " + gstinno;

                    oXL.Range["A6", "J6"].Merge();
                    oXL.Range["A6", "J6"].Cells.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter; //Merged cells center alignment
                    oXL.Range["A6", "J6"].Font.Name = "Calibri";
                    oXL.Range["A6", "J6"].Font.Size = 14;
                    oXL.Range["A6", "J6"].Font.Bold = true; // set Merged cells font style Bold
                    oXL.Range["A6", "J6"].Font.Color = ColorTranslator.ToOle(Color.Black);
                    // An empty month means the grid holds the full-session layout, so the period
                    // line names only the fiscal year.
                    oXL.Range["A6", "J6"].Value = string.IsNullOrEmpty(cmbMONTH.Text.Trim()) ? "PURCHASE (MONTHLY) (FISCAL YEAR : " + session + ")" : "PURCHASE (MONTHLY) OF " + cmbMONTH.Text.Trim().ToUpper() +" (FISCAL YEAR : "+ session + ")";

                    // Excel columns are 1-based, so grid column i - 1 goes to sheet column i. Only
                    // the first header is left-aligned, and the rest are right-aligned over the
                    // figures.
                    for (int i = 1; i < dgvMONTHLYPR.Columns.Count + 1; i++)
                    {
                        if (i == 1)
                        {
                            oXL.Range[oXL.Cells[9, i], oXL.Cells[9, i]].Font.Name = "Calibri";

                            oXL.Range[oXL.Cells[9, i], oXL.Cells[9, i]].Font.Size = 12;
                            oXL.Range[oXL.Cells[9, i], oXL.Cells[9, i]].Font.Bold = true;
                            oXL.Cells[9, i] = dgvMONTHLYPR.Columns[i - 1].HeaderText;
                        }
                        else
                        {
                            oXL.Range[oXL.Cells[9, i], oXL.Cells[9, i]].Cells.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                            oXL.Range[oXL.Cells[9, i], oXL.Cells[9, i]].Font.Name = "Calibri";
                            oXL.Range[oXL.Cells[9, i], oXL.Cells[9, i]].Font.Size = 12;
                            oXL.Range[oXL.Cells[9, i], oXL.Cells[9, i]].Font.Bold = true;
                            oXL.Cells[9, i] = dgvMONTHLYPR.Columns[i - 1].HeaderText;
                        }
                    }
                    // Grid row i goes to sheet row i + 10. Columns from index 2 on, the tax, GST
                    // and amount figures, get a "0.00" number format before their text is written,
                    // while Month and Total Bill are written as they are.
                    for (int i = 0; i < dgvMONTHLYPR.Rows.Count; i++)
                    {
                        if (i == (dgvMONTHLYPR.Rows.Count - 1))
                        {
                            for (int j = 0; j < dgvMONTHLYPR.Columns.Count; j++)
                            {
                                if (j == 2 || j == 3 || j == 4 || j == 5 || j == 6 || j == 7 || j == 8 || j == 9)
                                {
                                    oXL.Range[oXL.Cells[i + 10, j + 1], oXL.Cells[i + 9, j + 1]].NumberFormat = "0.00";
                                    oXL.Cells[i + 10, j + 1] = dgvMONTHLYPR.Rows[i].Cells[j].Value.ToString();
                                }
                                else
                                {
                                    oXL.Cells[i + 10, j + 1] = dgvMONTHLYPR.Rows[i].Cells[j].Value.ToString();
                                }
                            }
                        }
                        else
                        {
                            for (int j = 0; j < dgvMONTHLYPR.Columns.Count; j++)
                            {
                                if (j == 2 || j == 3 || j == 4 || j == 5 || j == 6 || j == 7 || j == 8 || j == 9)
                                {
                                    oXL.Range[oXL.Cells[i + 10, j + 1], oXL.Cells[i + 10, j + 1]].NumberFormat = "0.00";
                                    oXL.Cells[i + 10, j + 1] = dgvMONTHLYPR.Rows[i].Cells[j].Value.ToString();
                                }
                                else
                                {
                                    oXL.Cells[i + 10, j + 1] = dgvMONTHLYPR.Rows[i].Cells[j].Value.ToString();
                                }
                            }
                        }
                    }

                    // Draws a thick border around the last written row in columns A to I. In the
                    // full-session layout, 14 grid rows fill sheet rows 10 to 23, and 14 + 9 = 23
                    // frames the Total row.
                    oXL.Range[oXL.Cells[dgvMONTHLYPR.Rows.Count + 9, 1], oXL.Cells[dgvMONTHLYPR.Rows.Count + 9, 9]].BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThick, Excel.XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);
                    // Columns are autofitted after all text is in, so the widths match the final
                    // contents.
                    oXL.Columns.AutoFit();
                    // The workbook is only shown; it stays open and unsaved for the user.
                    oXL.Visible = true;
                }
                else
                {
                    MessageBox.Show("No Data For Export To Excel !!!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Any COM or Excel failure ends the export here with its message. A partly built
                // sheet is closed without saving.
                if (oXL != null)
                {
                    // Alerts are turned off first so Quit does not stop on a save prompt.
                    oXL.DisplayAlerts = false;
                    oXL.Quit();
                }
                MessageBox.Show(ex.Message);
            }
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Form-level key handler, reached first because KeyPreview is on. Enter moves to the next
        /// tab stop, wrapping around, and Escape asks before closing. Both are ignored while the
        /// supplier pop-up is visible, so those keys stay with the lookup.
        /// </summary>
        private void GSTSALEREPORT_KeyDown(object sender, KeyEventArgs e)
        {
            if (!dgvSupplierList.Visible && !dgvSupplierList.Visible)
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Suppressing the key press stops Enter from also reaching the focused
                    // control, such as a button being clicked.
                    e.SuppressKeyPress = true;
                    SelectNextControl(ActiveControl, true, true, true, true);
                }
                if (e.KeyCode == Keys.Escape)
                {
                    if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                    {
                        this.Close();
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Delete is swallowed and the KeyPress handler below drops typed characters, so the year
        /// box keeps the session value set at load.
        /// </summary>
        private void cmbYear_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbYear_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Clears the grid's default selection after each bind, so no cell shows highlighted.
        /// </summary>
        private void dgvPURCHASEREPORT_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvMONTHLYPR.ClearSelection();
        }

        /// <summary>
        /// Typed characters are dropped, so the month comes only from choosing a list item.
        /// </summary>
        private void cmbMonth_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbMonth_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Typing is blocked, so the firm always comes from the bound TELRONO_FIRM list. The combo
        /// itself still autocompletes.
        /// </summary>
        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Delete is swallowed as well, so the firm text cannot be wiped from the keyboard.
        /// </summary>
        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Any firm change discards the shown report, so the export cannot mix a new firm title
        /// with figures from the old firm.
        /// </summary>
        private void cmbFIRM_TextChanged(object sender, EventArgs e)
        {
            dgvMONTHLYPR.DataSource = null;
        }

        private void txtSUPPLIERID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Hides this form's tooltip on the supplier box as soon as the user types.
            toolTip.Hide((IWin32Window)txtSUPPLIERID);
        }

        /// <summary>
        /// Down moves focus into the supplier pop-up and advances its selection by one row,
        /// stopping at the last row. Enter takes the first row of the pop-up, not the highlighted
        /// one, fills id, name, pvtype and statetype, then hides the list and focuses OK.
        /// </summary>
        private void txtSUPPLIERID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvSupplierList;
                if (dgvSupplierList.RowCount > 0 && dgvSupplierList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvSupplierList.Rows.Count;
                    int selectedRowIndex = dgvSupplierList.SelectedCells[0].OwningRow.Index;
                    if (selectedRowIndex == rowCount - 1) return;
                    dgvSupplierList.ClearSelection();
                    dgvSupplierList.Rows[selectedRowIndex + 1].Selected = true;
                    dgvSupplierList.CurrentCell = dgvSupplierList.Rows[selectedRowIndex + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvSupplierList.Visible && dgvSupplierList.Rows.Count > 0)
                {
                    txtSUPPLIERID.Text = dgvSupplierList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtSUPPLIERNAME.Text = dgvSupplierList.Rows[0].Cells[1].FormattedValue.ToString();
                    // Reads result columns 3 and 6 of the lookup procedure for pvtype and
                    // statetype.
                    pvtype = dgvSupplierList.Rows[0].Cells[3].FormattedValue.ToString();
                    statetype = dgvSupplierList.Rows[0].Cells[6].FormattedValue.ToString();
                    dgvSupplierList.Focus();
                    dgvSupplierList.Visible = false;
                    btnOK.Focus();
                }
            }
        }

        /// <summary>
        /// Shift+Tab leaving the box backwards closes the pop-up so it does not stay over other
        /// fields.
        /// </summary>
        private void txtSUPPLIERID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvSupplierList.Visible = false;
            }
        }

        /// <summary>
        /// Each key release with non-empty text reruns the lookup and rebinds the pop-up, then
        /// selects its first row. Clearing the text hides the list.
        /// </summary>
        private void txtSUPPLIERID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
            {
                dgvSupplierList.Visible = true;
                dgvSupplierList.DataSource = PopulateSupplierDataGridView();
                if (dgvSupplierList.Rows.Count > 0)
                {
                    dgvSupplierList.Rows[0].Selected = true;
                    dgvSupplierList.CurrentCell = dgvSupplierList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvSupplierList.DataSource = null;
                dgvSupplierList.Visible = false;
            }
        }

        /// <summary>
        /// Runs the lookup stored procedure with Action "LEDGER" and the typed text as SearchTerm.
        /// It returns null for empty text or on a SqlException, and binding null leaves the pop-up
        /// empty.
        /// </summary>
        private DataTable PopulateSupplierDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtSUPPLIERID.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                else
                    return null;
            }
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// A cleared supplier id also clears the shown name, so the export header does not show a
        /// supplier the queries no longer filter on.
        /// </summary>
        private void txtSUPPLIERID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
            {
                txtSUPPLIERNAME.Text = "";
            }
        }

        private void dgvSupplierList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvSupplierList.ClearSelection();
        }

        /// <summary>
        /// Keyboard control of the supplier pop-up. Up and Down move the selected row. Enter takes
        /// the row of the current cell and fills the same four values as the text box does. Escape
        /// returns to the id box with its text selected for retyping.
        /// </summary>
        private void dgvSupplierList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveSupplierLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveSupplierLedgerDown();
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvSupplierList.Rows.Count > 0)
                {
                    txtSUPPLIERID.Text = dgvSupplierList.Rows[dgvSupplierList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtSUPPLIERNAME.Text = dgvSupplierList.Rows[dgvSupplierList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    pvtype = dgvSupplierList.Rows[dgvSupplierList.CurrentCell.RowIndex].Cells[3].FormattedValue.ToString();
                    statetype = dgvSupplierList.Rows[dgvSupplierList.CurrentCell.RowIndex].Cells[6].FormattedValue.ToString();
                    dgvSupplierList.Visible = false;
                    btnOK.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtSUPPLIERID.Select(0, txtSUPPLIERID.Text.Trim().Length);
                txtSUPPLIERID.Focus();
            }
        }

        /// <summary>
        /// Moves the selected row up by one, staying on the first row. Any exception is caught and
        /// dropped, so a key press never surfaces an error here.
        /// </summary>
        private void moveSupplierLedgerUp()
        {
            try
            {
                if (dgvSupplierList.RowCount > 0 && dgvSupplierList.SelectedRows.Count > 0)
                {
                    int selectedRowIndex = dgvSupplierList.SelectedCells[0].OwningRow.Index;
                    if (selectedRowIndex == 0) return;
                    dgvSupplierList.ClearSelection();
                    dgvSupplierList.Rows[selectedRowIndex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the selected row down by one, staying on the last row; it swallows exceptions the
        /// same way.
        /// </summary>
        private void moveSupplierLedgerDown()
        {
            try
            {
                if (dgvSupplierList.RowCount > 0 && dgvSupplierList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvSupplierList.Rows.Count;
                    int selectedRowIndex = dgvSupplierList.SelectedCells[0].OwningRow.Index;
                    if (selectedRowIndex == rowCount - 1) return;
                    dgvSupplierList.ClearSelection();
                    dgvSupplierList.Rows[selectedRowIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Typing and Delete are blocked so the supplier name changes only through a lookup pick or
        /// by clearing the id.
        /// </summary>
        private void txtSUPPLIERNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtSUPPLIERNAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Opens the print form after passing it this form's controls and values through the
        /// delegate, so the print form reads the current month, year, supplier and firm itself. The
        /// designer creates this button hidden.
        /// </summary>
        private void btnEXPORTTOPDF_Click(object sender, EventArgs e)
        {
            GSTPURCHASEFORM PRINTFORM = new GSTPURCHASEFORM();
            new delPASSGSTPUR(PRINTFORM.GSTPURDATA).Invoke(month, cmbMONTH, cmbYear, txtSUPPLIERID, session, cmbFIRM, organization);
            PRINTFORM.Show();
        }

        /// <summary>
        /// Disposes the designer component container when there is one, then the base form.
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
        /// Designer layout. It places the filter boxes, the report grid and the supplier pop-up,
        /// which starts hidden, lists the months from April to March in fiscal order, and turns on
        /// KeyPreview so the form-level key handler sees keys before the focused control.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GSTSESSIONPURCHASETOEXCEL));
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.label44 = new Label();
            this.cmbFIRM = new ComboBox();
            this.label2 = new Label();
            this.cmbYear = new ComboBox();
            this.dgvMONTHLYPR = new DataGridView();
            this.txtSUPPLIERID = new TextBox();
            this.txtSUPPLIERNAME = new TextBox();
            this.label4 = new Label();
            this.dgvSupplierList = new DataGridView();
            this.cmbMONTH = new ComboBox();
            this.label1 = new Label();
            this.btnEXPORTTOPDF = new Button();
            this.btnEXPORTTOEXCEL = new Button();
            this.btnCLOSE = new Button();
            this.btnOK = new Button();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)(this.dgvMONTHLYPR)).BeginInit();
            ((ISupportInitialize)(this.dgvSupplierList)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = Color.FromArgb(0, 192, 0);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(1215, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new Size(23, 22);
            this.toolStripClose.Text = "CLOSE";
            this.toolStripClose.Click += new EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = Properties.Resources.new_icon;
            this.toolStripNew.ImageTransparentColor = Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new Size(23, 22);
            this.toolStripNew.Text = "RESET";
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new Size(23, 22);
            this.toolStripAlert.Text = "ALERT";
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new Size(23, 22);
            this.toolStripPrint.Text = "PRINT";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label44.ForeColor = Color.Black;
            this.label44.Location = new Point(5, 32);
            this.label44.Margin = new Padding(4, 0, 4, 0);
            this.label44.Name = "label44";
            this.label44.Size = new Size(46, 19);
            this.label44.TabIndex = 230;
            this.label44.Text = "FIRM";
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbFIRM.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbFIRM.DisplayMember = "City_Name";
            this.cmbFIRM.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbFIRM.FormattingEnabled = true;
            this.cmbFIRM.Location = new Point(109, 28);
            this.cmbFIRM.Margin = new Padding(4, 5, 4, 5);
            this.cmbFIRM.MaxLength = 110;
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.Size = new Size(388, 27);
            this.cmbFIRM.TabIndex = 1;
            this.cmbFIRM.ValueMember = "City_Name";
            this.cmbFIRM.TextChanged += new EventHandler(this.cmbFIRM_TextChanged);
            this.cmbFIRM.KeyDown += new KeyEventHandler(this.cmbFIRM_KeyDown);
            this.cmbFIRM.KeyPress += new KeyPressEventHandler(this.cmbFIRM_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(306, 61);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(47, 19);
            this.label2.TabIndex = 228;
            this.label2.Text = "YEAR";
            // 
            // cmbYear
            // 
            this.cmbYear.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbYear.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbYear.DisplayMember = "City_Name";
            this.cmbYear.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbYear.FormattingEnabled = true;
            this.cmbYear.Location = new Point(377, 57);
            this.cmbYear.Margin = new Padding(4, 5, 4, 5);
            this.cmbYear.MaxLength = 110;
            this.cmbYear.Name = "cmbYear";
            this.cmbYear.Size = new Size(120, 27);
            this.cmbYear.TabIndex = 3;
            this.cmbYear.ValueMember = "City_Name";
            this.cmbYear.KeyDown += new KeyEventHandler(this.cmbYear_KeyDown);
            this.cmbYear.KeyPress += new KeyPressEventHandler(this.cmbYear_KeyPress);
            // 
            // dgvMONTHLYPR
            // 
            this.dgvMONTHLYPR.AllowUserToAddRows = false;
            this.dgvMONTHLYPR.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(192, 255, 192);
            dataGridViewCellStyle1.Font = new Font("Calibri", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.dgvMONTHLYPR.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMONTHLYPR.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMONTHLYPR.BackgroundColor = Color.Ivory;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.BlanchedAlmond;
            dataGridViewCellStyle2.Font = new Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dgvMONTHLYPR.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvMONTHLYPR.ColumnHeadersHeight = 40;
            this.dgvMONTHLYPR.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMONTHLYPR.EnableHeadersVisualStyles = false;
            this.dgvMONTHLYPR.Location = new Point(3, 142);
            this.dgvMONTHLYPR.Margin = new Padding(4);
            this.dgvMONTHLYPR.Name = "dgvMONTHLYPR";
            this.dgvMONTHLYPR.RowHeadersWidth = 60;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Font = new Font("Calibri", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.dgvMONTHLYPR.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvMONTHLYPR.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvMONTHLYPR.RowTemplate.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgvMONTHLYPR.Size = new Size(1208, 462);
            this.dgvMONTHLYPR.TabIndex = 9;
            this.dgvMONTHLYPR.TabStop = false;
            this.dgvMONTHLYPR.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgvPURCHASEREPORT_DataBindingComplete);
            // 
            // txtSUPPLIERID
            // 
            this.txtSUPPLIERID.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtSUPPLIERID.Location = new Point(109, 86);
            this.txtSUPPLIERID.Margin = new Padding(4);
            this.txtSUPPLIERID.MaxLength = 25;
            this.txtSUPPLIERID.Name = "txtSUPPLIERID";
            this.txtSUPPLIERID.Size = new Size(195, 26);
            this.txtSUPPLIERID.TabIndex = 4;
            this.txtSUPPLIERID.KeyDown += new KeyEventHandler(this.txtSUPPLIERID_KeyDown);
            this.txtSUPPLIERID.KeyPress += new KeyPressEventHandler(this.txtSUPPLIERID_KeyPress);
            this.txtSUPPLIERID.KeyUp += new KeyEventHandler(this.txtSUPPLIERID_KeyUp);
            this.txtSUPPLIERID.Leave += new EventHandler(this.txtSUPPLIERID_Leave);
            this.txtSUPPLIERID.PreviewKeyDown += new PreviewKeyDownEventHandler(this.txtSUPPLIERID_PreviewKeyDown);
            // 
            // txtSUPPLIERNAME
            // 
            this.txtSUPPLIERNAME.BackColor = Color.Beige;
            this.txtSUPPLIERNAME.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtSUPPLIERNAME.Location = new Point(306, 86);
            this.txtSUPPLIERNAME.Margin = new Padding(4);
            this.txtSUPPLIERNAME.MaxLength = 180;
            this.txtSUPPLIERNAME.Name = "txtSUPPLIERNAME";
            this.txtSUPPLIERNAME.Size = new Size(278, 26);
            this.txtSUPPLIERNAME.TabIndex = 5;
            this.txtSUPPLIERNAME.TabStop = false;
            this.txtSUPPLIERNAME.KeyDown += new KeyEventHandler(this.txtSUPPLIERNAME_KeyDown);
            this.txtSUPPLIERNAME.KeyPress += new KeyPressEventHandler(this.txtSUPPLIERNAME_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(5, 89);
            this.label4.Margin = new Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(78, 19);
            this.label4.TabIndex = 231;
            this.label4.Text = "SUPPLIER";
            // 
            // dgvSupplierList
            // 
            this.dgvSupplierList.AllowUserToAddRows = false;
            this.dgvSupplierList.AllowUserToDeleteRows = false;
            this.dgvSupplierList.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.BackColor = Color.AliceBlue;
            dataGridViewCellStyle4.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.SelectionBackColor = Color.Black;
            dataGridViewCellStyle4.SelectionForeColor = Color.White;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.False;
            this.dgvSupplierList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvSupplierList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvSupplierList.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvSupplierList.BackgroundColor = Color.AliceBlue;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = Color.PaleTurquoise;
            dataGridViewCellStyle5.Font = new Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = Color.FromArgb(255, 255, 192);
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.True;
            this.dgvSupplierList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvSupplierList.ColumnHeadersHeight = 30;
            this.dgvSupplierList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = Color.Bisque;
            dataGridViewCellStyle6.Font = new Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = Color.Black;
            dataGridViewCellStyle6.SelectionForeColor = Color.White;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.False;
            this.dgvSupplierList.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvSupplierList.EnableHeadersVisualStyles = false;
            this.dgvSupplierList.Location = new Point(621, 29);
            this.dgvSupplierList.Margin = new Padding(4);
            this.dgvSupplierList.Name = "dgvSupplierList";
            this.dgvSupplierList.ReadOnly = true;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = SystemColors.Control;
            dataGridViewCellStyle7.Font = new Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = Color.Black;
            dataGridViewCellStyle7.SelectionForeColor = Color.White;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            this.dgvSupplierList.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvSupplierList.RowHeadersWidth = 20;
            this.dgvSupplierList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle8.BackColor = Color.Bisque;
            dataGridViewCellStyle8.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.SelectionBackColor = Color.Black;
            dataGridViewCellStyle8.SelectionForeColor = Color.White;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.False;
            this.dgvSupplierList.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvSupplierList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvSupplierList.Size = new Size(346, 22);
            this.dgvSupplierList.TabIndex = 266;
            this.dgvSupplierList.Visible = false;
            this.dgvSupplierList.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgvSupplierList_DataBindingComplete);
            this.dgvSupplierList.KeyDown += new KeyEventHandler(this.dgvSupplierList_KeyDown);
            // 
            // cmbMONTH
            // 
            this.cmbMONTH.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbMONTH.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbMONTH.DisplayMember = "City_Name";
            this.cmbMONTH.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbMONTH.FormattingEnabled = true;
            this.cmbMONTH.Items.AddRange(new object[] {
            "April",
            "May",
            "June",
            "July",
            "August",
            "September",
            "October",
            "November",
            "December",
            "January",
            "February",
            "March"});
            this.cmbMONTH.Location = new Point(109, 57);
            this.cmbMONTH.Margin = new Padding(4, 5, 4, 5);
            this.cmbMONTH.MaxLength = 110;
            this.cmbMONTH.Name = "cmbMONTH";
            this.cmbMONTH.Size = new Size(155, 27);
            this.cmbMONTH.TabIndex = 2;
            this.cmbMONTH.ValueMember = "City_Name";
            this.cmbMONTH.KeyDown += new KeyEventHandler(this.cmbMonth_KeyDown);
            this.cmbMONTH.KeyPress += new KeyPressEventHandler(this.cmbMonth_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(5, 61);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(63, 19);
            this.label1.TabIndex = 226;
            this.label1.Text = "MONTH";
            // 
            // btnEXPORTTOPDF
            // 
            this.btnEXPORTTOPDF.BackColor = SystemColors.ButtonHighlight;
            this.btnEXPORTTOPDF.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnEXPORTTOPDF.Image = Properties.Resources.PDF_ICON;
            this.btnEXPORTTOPDF.ImageAlign = ContentAlignment.TopCenter;
            this.btnEXPORTTOPDF.Location = new Point(917, 63);
            this.btnEXPORTTOPDF.Margin = new Padding(4);
            this.btnEXPORTTOPDF.Name = "btnEXPORTTOPDF";
            this.btnEXPORTTOPDF.Size = new Size(147, 53);
            this.btnEXPORTTOPDF.TabIndex = 267;
            this.btnEXPORTTOPDF.Text = "EXPORT TO &PDF";
            this.btnEXPORTTOPDF.TextAlign = ContentAlignment.BottomCenter;
            this.btnEXPORTTOPDF.UseVisualStyleBackColor = false;
            this.btnEXPORTTOPDF.Visible = false;
            this.btnEXPORTTOPDF.Click += new EventHandler(this.btnEXPORTTOPDF_Click);
            // 
            // btnEXPORTTOEXCEL
            // 
            this.btnEXPORTTOEXCEL.BackColor = SystemColors.ButtonHighlight;
            this.btnEXPORTTOEXCEL.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnEXPORTTOEXCEL.Image = Properties.Resources.excel_icon;
            this.btnEXPORTTOEXCEL.ImageAlign = ContentAlignment.TopCenter;
            this.btnEXPORTTOEXCEL.Location = new Point(1064, 63);
            this.btnEXPORTTOEXCEL.Margin = new Padding(4);
            this.btnEXPORTTOEXCEL.Name = "btnEXPORTTOEXCEL";
            this.btnEXPORTTOEXCEL.Size = new Size(147, 53);
            this.btnEXPORTTOEXCEL.TabIndex = 8;
            this.btnEXPORTTOEXCEL.Text = "EXPORT TO &EXCEL";
            this.btnEXPORTTOEXCEL.TextAlign = ContentAlignment.BottomCenter;
            this.btnEXPORTTOEXCEL.UseVisualStyleBackColor = false;
            this.btnEXPORTTOEXCEL.Click += new EventHandler(this.btnEXPORTTOEXCEL_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = SystemColors.ButtonHighlight;
            this.btnCLOSE.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new Point(669, 69);
            this.btnCLOSE.Margin = new Padding(4);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new Size(80, 45);
            this.btnCLOSE.TabIndex = 7;
            this.btnCLOSE.Text = "&CLOSE";
            this.btnCLOSE.TextAlign = ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new EventHandler(this.btnCLOSE_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = SystemColors.ButtonHighlight;
            this.btnOK.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Image = Properties.Resources.ok;
            this.btnOK.ImageAlign = ContentAlignment.TopCenter;
            this.btnOK.Location = new Point(590, 69);
            this.btnOK.Margin = new Padding(4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 45);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "&OK";
            this.btnOK.TextAlign = ContentAlignment.BottomCenter;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // GSTSESSIONPURCHASETOEXCEL
            // 
            this.AutoScaleDimensions = new SizeF(9F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1215, 608);
            this.Controls.Add(this.btnEXPORTTOPDF);
            this.Controls.Add(this.dgvSupplierList);
            this.Controls.Add(this.txtSUPPLIERID);
            this.Controls.Add(this.txtSUPPLIERNAME);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnEXPORTTOEXCEL);
            this.Controls.Add(this.dgvMONTHLYPR);
            this.Controls.Add(this.cmbYear);
            this.Controls.Add(this.cmbMONTH);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.Name = "GSTSESSIONPURCHASETOEXCEL";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "GST(SESSION) PURCHASE TO EXCEL";
            this.Load += new EventHandler(this.GSTSALEREPORT_Load);
            this.KeyDown += new KeyEventHandler(this.GSTSALEREPORT_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((ISupportInitialize)(this.dgvMONTHLYPR)).EndInit();
            ((ISupportInitialize)(this.dgvSupplierList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
