/*
 * Builds a monthly GST purchase register for a chosen firm, optionally narrowed to one supplier,
 * and shows it in a grid with totals. On load the form reads the working date, session and
 * organization from its LOGIN owner. It fills the year list from the session and the firm list
 * from the database, then preselects defaults. Clicking OK parses the chosen month and loads the
 * firm's contact and tax numbers into fields. It then runs one grouped SQL query over trip history
 * rows of type PURCHASE with status C, binds the result to fixed grid columns, numbers the rows
 * and adds the amount columns into the total fields. The load handler must run before OK, because
 * the query uses the session and organization it sets.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using ClosedXML.Excel;
using iTextSharp.text;
using iTextSharp.text.pdf;


namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class GSTPURCHASETOEXCELTWO : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from the DataLAccess connection
        /// string; every adapter in this form uses it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlCommand cmd;
        SqlDataAdapter da;
        DataTable dt;
        /// <summary>
        /// ds is reused by the load handler and by btnOK_Click for small lookups; dsCMPINFO holds
        /// the firm list and stays bound as the firm combo's data source.
        /// </summary>
        DataSet ds, dsCMPINFO;
        DataLAccess dlac = new DataLAccess();
        ToolTip toolTip = new ToolTip();

        /// <summary>
        /// month holds the month number as text and is "0" until btnOK_Click parses the month
        /// combo; the contact and tax-number fields start empty and keep their last values when a
        /// lookup finds no firm row.
        /// </summary>
        string date, organization, session, phno = "", mobno = "", emailid = "", month = "0", pvtype = "", statetype = "", gstinno = "", cstno = "";
        /// <summary>
        /// Report totals, reset to zero and recomputed on each OK click from the grid's amount
        /// columns.
        /// </summary>
        double totalnontaxamt, totaltaxamt, totalcgst, totalsgst, totaligst, totalgst, grosstotal;
        /// <summary>
        /// Next serial number to write into grid column 0; reset to 1 before each numbering pass.
        /// </summary>
        int row=1;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.ComboBox cmbFIRM;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbMonth;
        private System.Windows.Forms.ComboBox cmbYear;
        /// <summary>
        /// Report grid with designer-made columns; btnOK_Click addresses them by index, 0 for the
        /// serial number and 1 to 14 for the query fields.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvPURCHASEREPORT;
        private System.Windows.Forms.Button btnEXPORTTOEXCEL;
        public System.Windows.Forms.TextBox txtSUPPLIERID;
        public System.Windows.Forms.TextBox txtSUPPLIERNAME;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridView dgvSupplierList;
        private System.Windows.Forms.Button btnEXPORTTOPDF;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;

        public GSTPURCHASETOEXCELTWO()
        {
            // The connection string is read from DataLAccess only after CreateConnection has run,
            // so that call must come first.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Needs a LOGIN owner: with any other owner, or none, the first lines throw and the catch
        /// shows the message.
        /// </summary>
        private void GSTSALEREPORT_Load(object sender, EventArgs e)
        {
            try
            {
                LOGIN f = (LOGIN)Owner;
                date = f.label9.Text;
                session = f.label13.Text;
                // The organization is the owner's title text after "->", so a title "Main->ABC"
                // gives "ABC".
                organization = f.Text.Substring(f.Text.IndexOf("->") + 2);
                this.Text = "GST PURCHASE TO EXCEL" + "->" + organization;
                // s1 is the text before the last "-" and s2 the text after the first, so a session
                // "A-B" gives the years "A" and "B"; a session with no "-" makes Substring throw,
                // which the catch reports.
                String s1 = session.Substring(0, session.LastIndexOf("-"));
                String s2 = session.Substring(session.IndexOf("-") + 1);
                cmbYear.Items.Add(s1);
                cmbYear.Items.Add(s2);
                cmbYear.Text = s1;
                // BINDCOMPANY clears the selection, so the firm name set just below becomes the
                // shown default.
                BINDCOMPANY();
                // The organization flagged User_Level 'T' becomes the default firm; if there is
                // none, the combo stays unselected.
                String r = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(r, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                { cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString(); }
                dgvSupplierList.Size = new Size(637, 311);
                dgvSupplierList.Location = new Point(109, 114);
                // Full month name in the current culture, the same "MMMM" form that btnOK_Click
                // parses back.
                cmbMonth.Text = DateTime.Now.ToString("MMMM");
                this.ActiveControl = cmbFIRM;
            }
            catch (SqlException se)
            { MessageBox.Show(se.Message); }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
            finally
            { con.Close(); }
        }
        /// <summary>
        /// Binds the firm combo to PCSNP_FIRM names and leaves no item selected; with no rows the
        /// combo keeps its previous data source.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                string cmpanyname;
                cmpanyname = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(cmpanyname, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    // -1 undoes the automatic selection of the first item that binding makes.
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

        /// <summary>
        /// Runs the report for the selected firm, month, year and optional supplier, then fills the
        /// grid and the total fields.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // ParseExact with the current culture turns a full month name into its number as
                // text, so "March" becomes "3" in an English culture; any other text throws
                // FormatException, shown under "ERROR 173".
                month = DateTime.ParseExact(cmbMonth.Text.Trim(), "MMMM", System.Globalization.CultureInfo.CurrentCulture).Month.ToString();
                // Looks up the firm row matching the combo text; its TIN_No goes into gstinno.
                String cmpinfo = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No from PCSNP_FIRM where Organization_Name=@Organization_Name";
                da = new SqlDataAdapter(cmpinfo, con);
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
                // Clearing the data source first means an empty result leaves an empty grid
                // instead of the previous report.
                dgvPURCHASEREPORT.DataSource = null;
                String sr = "";

                // With no supplier id the report covers all parties; otherwise the second query
                // text is used, which only adds a TH_BillToId filter, so any change to one text
                // must be made to both.
                if (string.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
                {
                    // One row per party, voucher prefix and number, invoice, date, tax code and
                    // CGST/SGST rates, with zero rates shown as blank text. A zero SGST rate marks
                    // an IGST row: the IGST rate is the tax code with "IGST" removed (blank for
                    // "NT"), and IGST amount, total GST and gross total use TH_TAX. Otherwise IGST
                    // is 0 and total GST is SGST plus CGST. Example: taxable 1000, CGST 90, SGST
                    // 90 gives total GST 180 and gross 1180; an IGST row with taxable 1000 and
                    // TH_TAX 180 gives IGST 180 and gross 1180.
                    sr = "select PCSNP_PARTYMASTER.PartyName,PCSNP_PARTYMASTER.GSTIN,PCSNP_TRIPHISTORY.TH_InwardInvoiceNo,PCSNP_TRIPHISTORY.TH_Date,SUM(PCSNP_TRIPHISTORY.TH_NONTAXAMT) as TH_NONTAXAMT,SUM(PCSNP_TRIPHISTORY.TH_TAXAMT) as TH_TAXAMT,CASE WHEN PCSNP_TRIPHISTORY.TH_CGSTPER='0.00' then '' else CAST(PCSNP_TRIPHISTORY.TH_CGSTPER as varchar) end as TH_CGSTPER,SUM(PCSNP_TRIPHISTORY.TH_CGSTAMT) as TH_CGSTAMT,CASE WHEN PCSNP_TRIPHISTORY.TH_SGSTPER='0.00' then ' ' else CAST(PCSNP_TRIPHISTORY.TH_SGSTPER as varchar) end as TH_SGSTPER,SUM(PCSNP_TRIPHISTORY.TH_SGSTAMT) as TH_SGSTAMT,CASE WHEN PCSNP_TRIPHISTORY.TH_SGSTPER='0.00' then CASE WHEN PCSNP_TRIPHISTORY.TH_TAXCODE='NT' then ' ' else REPLACE(PCSNP_TRIPHISTORY.TH_TAXCODE,'IGST','') end else ' ' end as TH_IGSTPER,CASE WHEN PCSNP_TRIPHISTORY.TH_SGSTPER='0.00' then SUM(PCSNP_TRIPHISTORY.TH_TAX) else 0.00 end as TH_IGSTAMT,CASE WHEN PCSNP_TRIPHISTORY.TH_SGSTPER='0.00' then SUM(PCSNP_TRIPHISTORY.TH_TAX) else SUM(PCSNP_TRIPHISTORY.TH_SGSTAMT+PCSNP_TRIPHISTORY.TH_CGSTAMT) end as TH_TOTALGST,CASE WHEN PCSNP_TRIPHISTORY.TH_SGSTPER='0.00' then SUM(PCSNP_TRIPHISTORY.TH_TAXAMT+PCSNP_TRIPHISTORY.TH_NONTAXAMT+PCSNP_TRIPHISTORY.TH_TAX) else SUM(PCSNP_TRIPHISTORY.TH_TAXAMT+PCSNP_TRIPHISTORY.TH_NONTAXAMT+PCSNP_TRIPHISTORY.TH_SGSTAMT+PCSNP_TRIPHISTORY.TH_CGSTAMT) end as TH_GROSSTOTAL "
                              + " from PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER on PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId where datePart(mm,PCSNP_TRIPHISTORY.TH_ENTRYDATE)=@Month and datePart(yyyy,PCSNP_TRIPHISTORY.TH_ENTRYDATE)=@Year and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm "
                                   + "GROUP BY PCSNP_PARTYMASTER.PartyName,PCSNP_PARTYMASTER.GSTIN,PCSNP_TRIPHISTORY.TH_Prefix,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_InwardInvoiceNo,PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_TAXCODE,PCSNP_TRIPHISTORY.TH_CGSTPER,PCSNP_TRIPHISTORY.TH_SGSTPER"
                                   + " order by PCSNP_TRIPHISTORY.TH_Date,LEFT(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix)))),LEN(PCSNP_TRIPHISTORY.TH_No)))";
                }
                else
                {
                    // Rows are ordered by TH_Date and then by the part of TH_No before its first
                    // digit. Occurrences of the prefix are replaced by spaces of equal length, so
                    // PATINDEX skips digits inside the prefix. Finally rows are ordered by the
                    // rest of TH_No as an INT, so "P9" sorts before "P10". That rest must convert
                    // to INT, or SQL Server raises an error shown under "ERROR 169".
                    sr = "select PCSNP_PARTYMASTER.PartyName,PCSNP_PARTYMASTER.GSTIN,PCSNP_TRIPHISTORY.TH_InwardInvoiceNo,PCSNP_TRIPHISTORY.TH_Date,SUM(PCSNP_TRIPHISTORY.TH_NONTAXAMT) as TH_NONTAXAMT,SUM(PCSNP_TRIPHISTORY.TH_TAXAMT) as TH_TAXAMT,CASE WHEN PCSNP_TRIPHISTORY.TH_CGSTPER='0.00' then '' else CAST(PCSNP_TRIPHISTORY.TH_CGSTPER as varchar) end as TH_CGSTPER,SUM(PCSNP_TRIPHISTORY.TH_CGSTAMT) as TH_CGSTAMT,CASE WHEN PCSNP_TRIPHISTORY.TH_SGSTPER='0.00' then ' ' else CAST(PCSNP_TRIPHISTORY.TH_SGSTPER as varchar) end as TH_SGSTPER,SUM(PCSNP_TRIPHISTORY.TH_SGSTAMT) as TH_SGSTAMT,CASE WHEN PCSNP_TRIPHISTORY.TH_SGSTPER='0.00' then CASE WHEN PCSNP_TRIPHISTORY.TH_TAXCODE='NT' then ' ' else REPLACE(PCSNP_TRIPHISTORY.TH_TAXCODE,'IGST','') end else ' ' end as TH_IGSTPER,CASE WHEN PCSNP_TRIPHISTORY.TH_SGSTPER='0.00' then SUM(PCSNP_TRIPHISTORY.TH_TAX) else 0.00 end as TH_IGSTAMT,CASE WHEN PCSNP_TRIPHISTORY.TH_SGSTPER='0.00' then SUM(PCSNP_TRIPHISTORY.TH_TAX) else SUM(PCSNP_TRIPHISTORY.TH_SGSTAMT+PCSNP_TRIPHISTORY.TH_CGSTAMT) end as TH_TOTALGST,CASE WHEN PCSNP_TRIPHISTORY.TH_SGSTPER='0.00' then SUM(PCSNP_TRIPHISTORY.TH_TAXAMT+PCSNP_TRIPHISTORY.TH_NONTAXAMT+PCSNP_TRIPHISTORY.TH_TAX) else SUM(PCSNP_TRIPHISTORY.TH_TAXAMT+PCSNP_TRIPHISTORY.TH_NONTAXAMT+PCSNP_TRIPHISTORY.TH_SGSTAMT+PCSNP_TRIPHISTORY.TH_CGSTAMT) end as TH_GROSSTOTAL "
                              + " from PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER on PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId where datePart(mm,PCSNP_TRIPHISTORY.TH_ENTRYDATE)=@Month and datePart(yyyy,PCSNP_TRIPHISTORY.TH_ENTRYDATE)=@Year and PCSNP_TRIPHISTORY.TH_BillToId=@TH_BillToId and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm "
                                    + "GROUP BY PCSNP_PARTYMASTER.PartyName,PCSNP_PARTYMASTER.GSTIN,PCSNP_TRIPHISTORY.TH_Prefix,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_InwardInvoiceNo,PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_TAXCODE,PCSNP_TRIPHISTORY.TH_CGSTPER,PCSNP_TRIPHISTORY.TH_SGSTPER"
                                    + " order by PCSNP_TRIPHISTORY.TH_Date,LEFT(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix)))),LEN(PCSNP_TRIPHISTORY.TH_No)))";
                }

                da = new SqlDataAdapter(sr, con);
                // Month and year filter on TH_ENTRYDATE, while rows show and sort by TH_Date;
                // @TH_BillToId is added in both cases but is referenced only by the supplier
                // query.
                da.SelectCommand.Parameters.AddWithValue("@Month", month);
                da.SelectCommand.Parameters.AddWithValue("@Year", cmbYear.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_BillToId", txtSUPPLIERID.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "PURCHASE");
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                // SubFirm is the firm chosen in the combo; Firm is the organization taken from the
                // owner's title.
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dt = new DataTable();
                da.Fill(dt);

                if (dt.Rows.Count > 0)
                {
                    // Auto-generation is off so the designer columns keep their order; each is
                    // tied by index to a query alias, and the totals loop below reads cells by
                    // these same indices.
                    dgvPURCHASEREPORT.AutoGenerateColumns = false;
                    dgvPURCHASEREPORT.Columns[1].Name = "PartyName";//1
                    dgvPURCHASEREPORT.Columns[1].DataPropertyName = "PartyName";
                    dgvPURCHASEREPORT.Columns[2].Name = "GSTIN";//2
                    dgvPURCHASEREPORT.Columns[2].DataPropertyName = "GSTIN";
                    dgvPURCHASEREPORT.Columns[3].Name = "TH_InwardInvoiceNo";//3
                    dgvPURCHASEREPORT.Columns[3].DataPropertyName = "TH_InwardInvoiceNo";
                    dgvPURCHASEREPORT.Columns[4].Name = "TH_Date";//4
                    dgvPURCHASEREPORT.Columns[4].DataPropertyName = "TH_Date";
                    dgvPURCHASEREPORT.Columns[5].Name = "TH_NONTAXAMT";//5
                    dgvPURCHASEREPORT.Columns[5].DataPropertyName = "TH_NONTAXAMT";
                    dgvPURCHASEREPORT.Columns[6].Name = "TH_TAXAMT";//6
                    dgvPURCHASEREPORT.Columns[6].DataPropertyName = "TH_TAXAMT";
                    dgvPURCHASEREPORT.Columns[7].Name = "TH_CGSTPER";//7
                    dgvPURCHASEREPORT.Columns[7].DataPropertyName = "TH_CGSTPER";
                    dgvPURCHASEREPORT.Columns[8].Name = "TH_CGSTAMT";//8
                    dgvPURCHASEREPORT.Columns[8].DataPropertyName = "TH_CGSTAMT";
                    dgvPURCHASEREPORT.Columns[9].Name = "TH_SGSTPER";//9
                    dgvPURCHASEREPORT.Columns[9].DataPropertyName = "TH_SGSTPER";
                    dgvPURCHASEREPORT.Columns[10].Name = "TH_SGSTAMT";//10
                    dgvPURCHASEREPORT.Columns[10].DataPropertyName = "TH_SGSTAMT";
                    dgvPURCHASEREPORT.Columns[11].Name = "TH_IGSTPER";//11
                    dgvPURCHASEREPORT.Columns[11].DataPropertyName = "TH_IGSTPER";
                    dgvPURCHASEREPORT.Columns[12].Name = "TH_IGSTAMT";//12
                    dgvPURCHASEREPORT.Columns[12].DataPropertyName = "TH_IGSTAMT";
                    dgvPURCHASEREPORT.Columns[13].Name = "TH_TOTALGST";//13
                    dgvPURCHASEREPORT.Columns[13].DataPropertyName = "TH_TOTALGST";
                    dgvPURCHASEREPORT.Columns[14].Name = "TH_GROSSTOTAL";//14
                    dgvPURCHASEREPORT.Columns[14].DataPropertyName = "TH_GROSSTOTAL";
                    dgvPURCHASEREPORT.DataSource = dt;
                }
                // Serials and totals are recomputed over the grid rows after binding; column 0 is
                // not bound, so its number is written directly into the cell.
                row=1;
                totalnontaxamt = 0; totaltaxamt = 0; totalcgst = 0; totalsgst = 0; totaligst = 0; totalgst = 0; grosstotal = 0;
                for (int i = 0; i < dgvPURCHASEREPORT.Rows.Count; i++)
                {
                    dgvPURCHASEREPORT.Rows[i].Cells[0].Value = row++;
                    totalnontaxamt = totalnontaxamt + Convert.ToDouble(dgvPURCHASEREPORT.Rows[i].Cells[5].FormattedValue);
                    totaltaxamt = totaltaxamt + Convert.ToDouble(dgvPURCHASEREPORT.Rows[i].Cells[6].FormattedValue);
                    totalcgst = totalcgst + Convert.ToDouble(dgvPURCHASEREPORT.Rows[i].Cells[8].FormattedValue);
                    totalsgst = totalsgst + Convert.ToDouble(dgvPURCHASEREPORT.Rows[i].Cells[10].FormattedValue);
                    totaligst = totaligst + Convert.ToDouble(dgvPURCHASEREPORT.Rows[i].Cells[12].FormattedValue);
                    totalgst = totalgst + Convert.ToDouble(dgvPURCHASEREPORT.Rows[i].Cells[13].FormattedValue);
                    grosstotal = grosstotal + Convert.ToDouble(dgvPURCHASEREPORT.Rows[i].Cells[14].FormattedValue);
                }
            }
            catch (SqlException se)
            {
                // The dialog title tells SQL failures apart from other errors.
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
