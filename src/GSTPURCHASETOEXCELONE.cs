/*
 * Shows, for a chosen sub-firm, month and year, the completed purchase and inward-bill trip
 * records in a grid, one row per party, trip number and invoice, with serial numbers and column
 * totals. On load it reads the date, session and organization from the owning LOGIN form, offers
 * the two years of the session, and binds the firm names into the firm combo. Clicking OK reads
 * the firm's contact details, runs the grouped query, binds the result and then numbers the rows
 * and sums the amounts into fields. Each database method closes the shared connection in its
 * finally block.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class GSTPURCHASETOEXCELONE : Form
    {
        private SqlCommand cmd;
        /// <summary>
        /// Shared by every method; each query builds a new adapter here before filling.
        /// </summary>
        private SqlDataAdapter da;
        private DataTable dt;
        private DataSet ds;
        /// <summary>
        /// Rebuilt in the constructor from the DataLAccess connection string; Fill opens and closes
        /// it around each query.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Holds the firm list that cmbFIRM is bound to.
        /// </summary>
        DataSet dsCMPINFO;
        /// <summary>
        /// Set in the Load handler from the owning LOGIN form's labels and title.
        /// </summary>
        string date;
        string organization;
        string session;
        /// <summary>
        /// Contact fields are filled in btnOK_Click and keep their earlier values when the firm
        /// name matches no row.
        /// </summary>
        string phno = "";
        string mobno = "";
        string emailid = "";
        string gstinno = "";
        string cstno = "";
        /// <summary>
        /// Month number as text, for example "4" when the combo reads April.
        /// </summary>
        string month="0";
        /// <summary>
        /// Next serial number for column 0, reset to 1 on each OK click.
        /// </summary>
        int row = 1;
        /// <summary>
        /// Column totals, set back to zero and summed again on each OK click.
        /// </summary>
        double totalnontax;
        double totaltax;
        double totalcgst;
        double totalsgst;
        double grosstotal;
        private System.ComponentModel.IContainer components;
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
        private Label label1;
        private ComboBox cmbMonth;
        private ComboBox cmbYear;
        private DataGridView dgvPURCHASEREPORT;
        private Button btnEXPORTTOEXCEL;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column9;
        public GSTPURCHASETOEXCELONE()
        {
            // CreateConnection has to run first so that SqlCon's connection string is ready to
            // copy.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// The form must be shown with a LOGIN owner. Any other owner fails the cast, and a null
        /// owner fails on the next line; both errors are caught and shown.
        /// </summary>
        private void GSTSALEREPORT_Load(object sender, EventArgs e)
        {
            try
            {
                LOGIN li = (LOGIN)this.Owner;
                date = li.label9.Text;
                session = li.label13.Text;
                // Keeps the title text after "->". If the title has no "->", IndexOf gives -1 and
                // the result drops only the first character.
                organization = li.Text.Substring(li.Text.IndexOf("->") + 2);
                this.Text = "GST PURCHASE TO EXCEL->" + organization;
                // With one hyphen, FYear1 is the part before it and FYear2 the part after. With
                // more hyphens, FYear1 keeps everything before the last one and FYear2 everything
                // after the first.
                string FYear1 = session.Substring(0, session.LastIndexOf("-"));
                string FYear2 = session.Substring(session.IndexOf("-") + 1);
                cmbYear.Items.Add(FYear1);
                cmbYear.Items.Add(FYear2);
                cmbYear.Text = FYear1;
                // BINDCOMPANY leaves no item selected, so the default firm text is set after it.
                BINDCOMPANY();
                // The first organization with User_Level 'T' becomes the default firm text; if
                // there is none, the combo stays blank.
                string S = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(S, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
                // Month name in the current culture, the same format that btnOK_Click parses back
                // with ParseExact.
                cmbMonth.Text = System.DateTime.Now.ToString("MMMM");
                this.ActiveControl = cmbFIRM;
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
                con.Close();
            }
        }
        /// <summary>
        /// Binds the firm names only when the table has rows. SelectedIndex -1 then clears the
        /// selection the binding would make.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                string sql = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(sql, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    cmbFIRM.SelectedIndex = -1;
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
                con.Close();
            }
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                string sql;
                // A blank or misspelled month throws FormatException, which the catch below shows,
                // and no report is built. Example: "April" parses to month 4, stored as "4".
                month = System.DateTime.ParseExact(cmbMonth.Text.Trim(), "MMMM", System.Globalization.CultureInfo.CurrentCulture).Month.ToString();
                // Reads the selected firm's phone, mobile, e-mail, TIN and CST numbers into the
                // contact fields.
                sql = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No from PCSNP_FIRM where Organization_Name=@Organization_Name";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@Organization_Name", cmbFIRM.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    phno = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Phone_No"].ToString();
                    mobno = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Mobile_No"].ToString();
                    emailid = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Email_Id"].ToString();
                    gstinno = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["TIN_No"].ToString();
                    cstno = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["CST_No"].ToString();
                }
                // Unbinds the old result first, so a month with no rows leaves the grid without
                // the last report's rows.
                dgvPURCHASEREPORT.DataSource = null;
                // Joins trip history to the party master on the bill-to id and sums the four
                // amounts per party, GSTIN, prefix, number, inward invoice and date; the gross
                // total is the sum of all four. Rows sort by date, then by the text of TH_No
                // before its first digit once the prefix is blanked, then by the rest cast to INT.
                // Example: prefix "P" and TH_No "P12" give " 12", whose first digit is at 2, so
                // the sort key is "P" then 12, which puts P2 before P12.
                string sql1 = "select PCSNP_PARTYMASTER.PartyName,PCSNP_PARTYMASTER.GSTIN,PCSNP_TRIPHISTORY.TH_InwardInvoiceNo,PCSNP_TRIPHISTORY.TH_Date,SUM(PCSNP_TRIPHISTORY.TH_NONTAXAMT) as TH_NONTAXAMT,SUM(PCSNP_TRIPHISTORY.TH_TAXAMT) as TH_TAXAMT,SUM(PCSNP_TRIPHISTORY.TH_CGSTAMT) as TH_CGSTAMT,SUM(PCSNP_TRIPHISTORY.TH_SGSTAMT) as TH_SGSTAMT,SUM(PCSNP_TRIPHISTORY.TH_TAXAMT+PCSNP_TRIPHISTORY.TH_NONTAXAMT+PCSNP_TRIPHISTORY.TH_SGSTAMT+PCSNP_TRIPHISTORY.TH_CGSTAMT) as TH_GROSSTOTAL  from PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER on PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId where datePart(mm,PCSNP_TRIPHISTORY.TH_Date)=@Month and datePart(yyyy,PCSNP_TRIPHISTORY.TH_Date)=@Year and (PCSNP_TRIPHISTORY.TH_Type=@TH_Type1 or PCSNP_TRIPHISTORY.TH_Type=@TH_Type2) and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm GROUP BY PCSNP_PARTYMASTER.PartyName,PCSNP_PARTYMASTER.GSTIN,PCSNP_TRIPHISTORY.TH_Prefix,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_InwardInvoiceNo,PCSNP_TRIPHISTORY.TH_Date order by PCSNP_TRIPHISTORY.TH_Date,LEFT(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix)))),LEN(PCSNP_TRIPHISTORY.TH_No)))";
                da = new SqlDataAdapter(sql1, con);
                // Month and year go in as text and are compared with the integer DATEPART values,
                // so SQL Server converts them.
                da.SelectCommand.Parameters.AddWithValue("@Month", month);
                da.SelectCommand.Parameters.AddWithValue("@Year", cmbYear.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type1", "PURCHASE");
                da.SelectCommand.Parameters.AddWithValue("@TH_Type2", "INWARD BILL");
                // Only records with status "C" count.
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // Columns 1 to 9 are tied to the result by index, which leaves column 0
                    // unbound for the serial number. The designer's column order must match these
                    // indexes.
                    dgvPURCHASEREPORT.AutoGenerateColumns = false;
                    dgvPURCHASEREPORT.Columns[1].Name = "PartyName";
                    dgvPURCHASEREPORT.Columns[1].DataPropertyName = "PartyName";
                    dgvPURCHASEREPORT.Columns[2].Name = "GSTIN";
                    dgvPURCHASEREPORT.Columns[2].DataPropertyName = "GSTIN";
                    dgvPURCHASEREPORT.Columns[3].Name = "TH_InwardInvoiceNo";
                    dgvPURCHASEREPORT.Columns[3].DataPropertyName = "TH_InwardInvoiceNo";
                    dgvPURCHASEREPORT.Columns[4].Name = "TH_Date";
                    dgvPURCHASEREPORT.Columns[4].DataPropertyName = "TH_Date";

                    dgvPURCHASEREPORT.Columns[5].Name = "TH_NONTAXAMT";
                    dgvPURCHASEREPORT.Columns[5].DataPropertyName = "TH_NONTAXAMT";
                    dgvPURCHASEREPORT.Columns[6].Name = "TH_TAXAMT";
                    dgvPURCHASEREPORT.Columns[6].DataPropertyName = "TH_TAXAMT";
                    dgvPURCHASEREPORT.Columns[7].Name = "TH_CGSTAMT";
                    dgvPURCHASEREPORT.Columns[7].DataPropertyName = "TH_CGSTAMT";
                    dgvPURCHASEREPORT.Columns[8].Name = "TH_SGSTAMT";
                    dgvPURCHASEREPORT.Columns[8].DataPropertyName = "TH_SGSTAMT";
                    dgvPURCHASEREPORT.Columns[9].Name = "TH_GROSSTOTAL";
                    dgvPURCHASEREPORT.Columns[9].DataPropertyName = "TH_GROSSTOTAL";
                    dgvPURCHASEREPORT.DataSource = dt;
                }
                // Reset here so that a second OK click doesn't add onto the previous totals.
                row = 1;
                totalnontax = 0;
                totaltax = 0;
                totalcgst = 0;
                totalsgst = 0;
                grosstotal = 0;
                // Runs over the grid's rows. When the query found nothing, the totals stay at
                // zero.
                for (int i = 0; i < dgvPURCHASEREPORT.Rows.Count; i++)
                {
                    // Serial numbers run 1, 2, 3 in the query's sort order.
                    dgvPURCHASEREPORT.Rows[i].Cells[0].Value = row;
                    row = row + 1;
                    // Each total is built from the cell's formatted text, converted back to
                    // double. It therefore follows how the grid displays the value, not the
                    // DataTable value.
                    totalnontax = totalnontax + System.Convert.ToDouble(dgvPURCHASEREPORT.Rows[i].Cells[5].FormattedValue);
                    totaltax = totaltax + System.Convert.ToDouble(dgvPURCHASEREPORT.Rows[i].Cells[6].FormattedValue);
                    totalcgst = totalcgst + System.Convert.ToDouble(dgvPURCHASEREPORT.Rows[i].Cells[7].FormattedValue);
                    totalsgst = totalsgst + System.Convert.ToDouble(dgvPURCHASEREPORT.Rows[i].Cells[8].FormattedValue);
                    grosstotal = grosstotal + System.Convert.ToDouble(dgvPURCHASEREPORT.Rows[i].Cells[9].FormattedValue);
                }
            }
            catch (SqlException se)
            {
                // The captions are fixed labels that separate database errors from the other
                // errors caught below.
                MessageBox.Show(se.Message, "ERROR 169", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
    }
}
