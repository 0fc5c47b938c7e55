/*
 * Lets the user pick a firm, month, year and bill type, then lists completed trip-history invoices
 * for that period in a grid, one row per party, invoice and SGST rate, and totals the amount
 * columns. The load handler reads the date, session and organization from the owning LOGIN form,
 * fills the year list from the session and binds the firm list. btnOK_Click first reads the chosen
 * firm's contact fields, then builds and runs the invoice query. It binds the grid, numbers its
 * rows and sums the amounts into the shared total fields. The load, binding and query handlers all
 * share con and close it in their finally blocks.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class GSTSALETOEXCELONE : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from the connection string of
        /// dlac.SqlCon.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlCommand cmd;
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds, dsCMPINFO;
        string date, organization, session;
        String phno = "", mobno = "", emailid = "", gstinno = "", cstno = "", month = "0";
        /// <summary>
        /// Next serial number for grid column 0; reset to 1 on every OK click.
        /// </summary>
        int row = 1;
        /// <summary>
        /// Column sums of the current grid, reset and rebuilt on every OK click.
        /// </summary>
        double totalnontax = 0.0, totaltax = 0.0, totalcgst = 0.0, totalsgst = 0.0, totaligst = 0.0, grosstotal = 0.0;
        private IContainer components;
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
        private DataGridView dgvSALEREPORT;
        private Button btnEXPORTTOEXCEL;
        private Label label4;
        private ComboBox cmbBILLTYPE;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn Column9;
        public GSTSALETOEXCELONE()
        {
            // CreateConnection must run first so that dlac.SqlCon exists when its connection
            // string is read on the next line.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void GSTSALEREPORT_Load(object sender, EventArgs e)
        {
            try
            {
                // If the form has no owner, log is null and the next line throws; the general
                // catch below shows that message and the rest of the setup is skipped.
                LOGIN log = (LOGIN)Owner;
                date = log.label9.Text;
                session = log.label13.Text;
                // Takes the text after "->" in the login caption, so "LOGIN->ABC" gives "ABC";
                // without "->", IndexOf returns -1 and only the first character is dropped.
                organization = log.Text.Substring(log.Text.IndexOf("->") + 2);
                this.Text = "GST SALE TO EXCEL->" + organization;
                // For a session "A-B" this gives A and the next line gives B, and both go into the
                // year list; a session with no hyphen makes Substring(0, -1) throw, and the catch
                // reports it.
                var dates = session.Substring(0, session.LastIndexOf("-"));
                var datef = session.Substring(session.IndexOf("-") + 1);
                cmbYear.Items.Add(dates);
                cmbYear.Items.Add(datef);
                cmbYear.Text = dates;
                // The firm list has to be bound before the default firm is set below, because
                // BINDCOMPANY resets the selection to -1.
                BINDCOMPANY();
                String ss = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(ss, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    // Only the first row with User_Level 'T' is used as the default firm.
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
                // The month name uses the current culture, which matches the "MMMM" and
                // CurrentCulture parse in btnOK_Click.
                cmbMonth.Text = DateTime.Now.ToString("MMMM");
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
                // Fill opens and closes a closed connection by itself, so con ends closed here in
                // either case.
                con.Close();
            }
        }

        /// <summary>
        /// Binds every PCSNP_FIRM name to the firm combo; if the table is empty, the combo keeps
        /// whatever items it had.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                String ss = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(ss, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");

                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    // Leaves no firm chosen, so the caller can choose the default one.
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
               
                // Turns the month name into its number, for example "March" gives 3; text that is
                // not a month name throws FormatException, the ERROR 173 box is shown and the grid
                // is left unchanged.
                month = DateTime.ParseExact(cmbMonth.Text.Trim(), "MMMM", System.Globalization.CultureInfo.CurrentCulture).Month.ToString();
                String ss = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No from PCSNP_FIRM where Organization_Name=@Organization_Name";
                da = new SqlDataAdapter(ss, con);
                da.SelectCommand.Parameters.AddWithValue("@Organization_Name", cmbFIRM.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                // If no firm matches, the contact fields keep their values from the previous
                // click.
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    phno = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Phone_No"].ToString();
                    mobno = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Mobile_No"].ToString();
                    emailid = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Email_Id"].ToString();
                    gstinno = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["TIN_No"].ToString();
                    cstno = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["CST_No"].ToString();
                }
                // Cleared first because the grid is rebound only when the query returns rows, so
                // an empty result leaves it blank.
                dgvSALEREPORT.DataSource = null;
                String s = "";
                // Rows are grouped by party, invoice and SGST rate. When the rate is '0.00', the
                // TH_TAX sum is shown as IGST and added to the gross; otherwise IGST is 0 and CGST
                // plus SGST are added. For example, taxable 1000 and non-taxable 200 with CGST 90
                // and SGST 90 give a gross of 1380. Taxable 1000 and non-taxable 200 at rate 0.00
                // with TH_TAX 180 give IGST 180 and the same gross.
                s = "select PCSNP_PARTYMASTER.PartyName,PCSNP_PARTYMASTER.GSTIN,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Date,SUM(PCSNP_TRIPHISTORY.TH_NONTAXAMT) as TH_NONTAXAMT,SUM(PCSNP_TRIPHISTORY.TH_TAXAMT) as TH_TAXAMT,SUM(PCSNP_TRIPHISTORY.TH_CGSTAMT) as TH_CGSTAMT,SUM(PCSNP_TRIPHISTORY.TH_SGSTAMT) as TH_SGSTAMT,CASE WHEN PCSNP_TRIPHISTORY.TH_SGSTPER='0.00' then SUM(PCSNP_TRIPHISTORY.TH_TAX) else 0.00 end as TH_IGSTAMT,CASE WHEN PCSNP_TRIPHISTORY.TH_SGSTPER='0.00' then SUM(PCSNP_TRIPHISTORY.TH_TAXAMT+PCSNP_TRIPHISTORY.TH_NONTAXAMT+PCSNP_TRIPHISTORY.TH_TAX) else SUM(PCSNP_TRIPHISTORY.TH_TAXAMT+PCSNP_TRIPHISTORY.TH_NONTAXAMT+PCSNP_TRIPHISTORY.TH_SGSTAMT+PCSNP_TRIPHISTORY.TH_CGSTAMT) end as TH_GROSSTOTAL  from PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER on PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId where datePart(mm,PCSNP_TRIPHISTORY.TH_Date)=@Month and datePart(yyyy,PCSNP_TRIPHISTORY.TH_Date)=@Year and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm ";
                // "ALL" matches both BILL and SALE types; any other choice matches one type, set
                // below.
                if (cmbBILLTYPE.Text.Trim().Equals("ALL"))
                {
                    s += " and (PCSNP_TRIPHISTORY.TH_Type=@TH_Type1 or PCSNP_TRIPHISTORY.TH_Type=@TH_Type2)";
                }
                else
                {
                    s += " and PCSNP_TRIPHISTORY.TH_Type=@TH_Type";
                }
               
                // Within a date, invoices sort by the text before the first digit and then by the
                // rest as an integer. With prefix "INV", "INV9" comes before "INV12", which plain
                // string order would reverse. The part from the first digit on must convert to INT
                // or the query fails.
                s += " GROUP BY PCSNP_PARTYMASTER.PartyName,PCSNP_PARTYMASTER.GSTIN,PCSNP_TRIPHISTORY.TH_Prefix,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_SGSTPER order by PCSNP_TRIPHISTORY.TH_Date,LEFT(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix)))),LEN(PCSNP_TRIPHISTORY.TH_No)))";

                da = new SqlDataAdapter(s, con);
                da.SelectCommand.Parameters.AddWithValue("@Month", month);
                da.SelectCommand.Parameters.AddWithValue("@Year", cmbYear.Text.Trim());
                if (cmbBILLTYPE.Text.Trim().Equals("ALL"))
                {
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type1", "BILL");
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type2", "SALE");
                }
                else
                {
                    // "N" selects BILL; every other non-ALL choice selects SALE.
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", cmbBILLTYPE.Text.Trim().Equals("N")?"BILL":"SALE");
                }
                // Only trips with status "C" are listed.
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                // SubFirm takes the chosen firm, while Firm takes the organization from the login
                // caption.
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // The designer columns are kept, and columns 1 to 10 are mapped to the query's
                    // column names; column 0 stays unbound for the serial number.
                    dgvSALEREPORT.AutoGenerateColumns = false;
                    dgvSALEREPORT.Columns[1].Name = "PartyName";
                    dgvSALEREPORT.Columns[1].DataPropertyName = "PartyName";
                    dgvSALEREPORT.Columns[2].Name = "GSTIN";
                    dgvSALEREPORT.Columns[2].DataPropertyName = "GSTIN";
                    dgvSALEREPORT.Columns[3].Name = "TH_No";
                    dgvSALEREPORT.Columns[3].DataPropertyName = "TH_No";
                    dgvSALEREPORT.Columns[4].Name = "TH_Date";
                    dgvSALEREPORT.Columns[4].DataPropertyName = "TH_Date";
                    dgvSALEREPORT.Columns[5].Name = "TH_NONTAXAMT";
                    dgvSALEREPORT.Columns[5].DataPropertyName = "TH_NONTAXAMT";
                    dgvSALEREPORT.Columns[6].Name = "TH_TAXAMT";
                    dgvSALEREPORT.Columns[6].DataPropertyName = "TH_TAXAMT";
                    dgvSALEREPORT.Columns[7].Name = "TH_CGSTAMT";
                    dgvSALEREPORT.Columns[7].DataPropertyName = "TH_CGSTAMT";
                    dgvSALEREPORT.Columns[8].Name = "TH_SGSTAMT";
                    dgvSALEREPORT.Columns[8].DataPropertyName = "TH_SGSTAMT";
                    dgvSALEREPORT.Columns[9].Name = "TH_IGSTAMT";
                    dgvSALEREPORT.Columns[9].DataPropertyName = "TH_IGSTAMT";
                    dgvSALEREPORT.Columns[10].Name = "TH_GROSSTOTAL";
                    dgvSALEREPORT.Columns[10].DataPropertyName = "TH_GROSSTOTAL";
                    dgvSALEREPORT.DataSource = dt;
                }
                // Counter and totals are reset so that each click sums only the rows now in the
                // grid.
                row = 1;
                totalnontax = 0.0;
                totaltax = 0.0;
                totalcgst = 0.0;
                totalsgst = 0.0;
                totaligst = 0.0;
                grosstotal = 0.0;
                for (int i = 0; i < dgvSALEREPORT.Rows.Count; i++)
                {
                    dgvSALEREPORT.Rows[i].Cells[0].Value = row;
                    row += 1;
                    totalnontax = totalnontax + Convert.ToDouble(dgvSALEREPORT.Rows[i].Cells[5].FormattedValue);
                    totaltax = totaltax + Convert.ToDouble(dgvSALEREPORT.Rows[i].Cells[6].FormattedValue);
                    totalcgst = totalcgst + Convert.ToDouble(dgvSALEREPORT.Rows[i].Cells[7].FormattedValue);
                    totalsgst = totalsgst + Convert.ToDouble(dgvSALEREPORT.Rows[i].Cells[8].FormattedValue);
                    totaligst = totaligst + Convert.ToDouble(dgvSALEREPORT.Rows[i].Cells[9].FormattedValue);
                    grosstotal = grosstotal + Convert.ToDouble(dgvSALEREPORT.Rows[i].Cells[10].FormattedValue);
                }
            }
            catch (SqlException exSql)
            {
                MessageBox.Show(exSql.Message, "ERROR 169", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
