/*
 * Lists firms and offers two years split from the owner form's session text, then on OK shows one
 * month of completed sale trip records for the chosen firm in a grid, with their GST amounts. Load
 * must run before OK because OK's query uses the session and organization fields that Load sets.
 * OK also reads the firm's contact details into fields, groups trip rows per party, invoice and
 * tax rate in SQL, and binds the result to designer columns by index. It then numbers the rows and
 * sums each amount column into the total fields. Every data adapter shares the single connection,
 * and each handler closes it in a finally block.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Globalization;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class GSTSALETOEXCELTWO : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from the data-access helper's
        /// connection string; every adapter in the form reuses it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlCommand cmd;
        SqlDataAdapter da;
        DataLAccess dlac = new DataLAccess();
        DataTable dt;
        DataSet ds, dsCMPINFO;
        /// <summary>
        /// Contact details of the selected firm, filled by btnOK_Click; they keep their previous
        /// values when the firm lookup finds no row.
        /// </summary>
        string phno = "", mobno = "", emailid = "", gstinno = "", cstno = "";
        string date, organization, session;
        string month = "0";
        /// <summary>
        /// Serial counter written into grid column 0; btnOK_Click resets it to 1 before numbering.
        /// </summary>
        int row = 1;
        /// <summary>
        /// Column totals, reset to zero and recomputed on every OK click so repeated clicks do not
        /// accumulate.
        /// </summary>
        double totalnontax;
        double totaltax;
        double totalcgst;
        double totalsgst, totaligst, totalgst, grosstotal;

        IContainer components;
        ToolStrip toolStrip1;
        ToolStripButton toolStripClose;
        ToolStripButton toolStripNew;
        ToolStripButton toolStripAlert;
        ToolStripButton toolStripPrint;
        Label label44;
        ComboBox cmbFIRM;
        Button btnCLOSE;
        Button btnOK;
        Label label2;
        Label label1;
        ComboBox cmbMonth;
        ComboBox cmbYear;
        DataGridView dgvSALEREPORT;
        Button btnEXPORTTOEXCEL;
        DataGridViewTextBoxColumn Column1;
        DataGridViewTextBoxColumn Column11;
        DataGridViewTextBoxColumn Column4;
        DataGridViewTextBoxColumn Column12;
        DataGridViewTextBoxColumn Column2;
        DataGridViewTextBoxColumn Column3;
        DataGridViewTextBoxColumn Column5;
        DataGridViewTextBoxColumn Column10;
        DataGridViewTextBoxColumn Column6;
        DataGridViewTextBoxColumn Column13;
        DataGridViewTextBoxColumn Column7;
        DataGridViewTextBoxColumn Column14;
        DataGridViewTextBoxColumn Column8;
        DataGridViewTextBoxColumn Column15;
        DataGridViewTextBoxColumn Column16;
        DataGridViewTextBoxColumn Column17;
        DataGridViewTextBoxColumn Column9;

        public GSTSALETOEXCELTWO()
        {
            // CreateConnection is called first so that dlac.SqlCon exists before its connection
            // string is copied.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void GSTSALEREPORT_Load(object sender, EventArgs e)
        {
            try
            {
                // A null or non-LOGIN owner makes the next lines throw, and the catch below shows
                // the message and skips the rest of the setup.
                LOGIN L = (LOGIN)Owner;
                date = L.label9.Text;
                this.session = L.label13.Text;
                // Takes the text after the first "->" in the owner's caption, so "MAIN->ABC" gives
                // "ABC"; with no "->" IndexOf is -1 and the result starts at the second character.
                organization = L.Text.Substring(L.Text.IndexOf("->") + 2);
                this.Text = "GST SALE TO EXCEL->" + organization;
                // Column 3 is bound to the trip remark in btnOK_Click, so long remarks wrap and
                // rows grow to fit.
                dgvSALEREPORT.Columns[3].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                dgvSALEREPORT.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
                // This local session shadows the field, so this.session keeps the full session
                // text that btnOK_Click sends as @Session.
                string sess1 = "", sess2 = "", session;
                // For a session "P-Q" this yields P (text before the last dash) and sess1 yields Q
                // (text after the first dash); a session without a dash makes Substring throw
                // here.
                session = this.session.Substring(0, this.session.LastIndexOf("-"));
                sess1 = this.session.Substring(this.session.IndexOf("-") + 1);
                sess2 = session;
                cmbYear.Items.Add(sess2);
                cmbYear.Items.Add(sess1);
                cmbYear.Text = sess2;
                // Binding comes first so that setting cmbFIRM.Text below can match an item in the
                // bound list.
                BINDCOMPANY();
                string selectfrom2 = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(selectfrom2, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                // Preselects the first organization whose User_Level is 'T'; with no such row the
                // combo keeps the empty selection BINDCOMPANY left.
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
                // Uses the current culture's full month name, the same format and culture that
                // btnOK_Click parses back.
                cmbMonth.Text = System.DateTime.Now.ToString("MMMM");
                this.ActiveControl = cmbFIRM;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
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

        private void BINDCOMPANY()
        {
            try
            {
                // Loads every firm name into cmbFIRM; an empty table leaves the combo unbound.
                string selectfrom = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(selectfrom, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    // Clears the automatic first-item selection so that no firm appears chosen
                    // until the load handler or the user picks one.
                    cmbFIRM.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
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
                // Needs a full month name in the current culture, so "March" gives 3; any other
                // text throws FormatException, which the general catch reports, and no query runs.
                DateTime theDate = DateTime.ParseExact(cmbMonth.Text.Trim(), "MMMM", CultureInfo.CurrentCulture);
                month = theDate.Month.ToString();
                string selectfrom1 = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No from PCSNP_FIRM where Organization_Name=@Organization_Name";
                da = new SqlDataAdapter(selectfrom1, con);
                // Matches the firm by its displayed name; if nothing matches, the contact fields
                // are left as they were.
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
                // Clearing the grid first means that a month with no rows leaves it empty, because
                // the rebinding below only happens when rows exist.
                dgvSALEREPORT.DataSource = null;
                // Rows are grouped per party, invoice and tax rate. A zero CGST or SGST rate shows
                // as a blank percentage. When SGST is zero the row is treated as IGST: its rate is
                // the tax code with "IGST" removed (blank for "NT"), and TH_TAX is used as IGST,
                // total GST and part of the gross. Rows are ordered by date, then by the text of
                // TH_No before its first digit (with the prefix masked), then by the numeric tail
                // as INT, so "S9" sorts before "S10". A tail that is not all digits makes CONVERT
                // fail with a SqlException.
                string selectfrom = "select PCSNP_PARTYMASTER.PartyName,PCSNP_PARTYMASTER.GSTIN,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_InwardInvoiceNo,PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_PARTICULAR,PCSNP_TRIPHISTORY.TH_ERTripRemark,SUM(PCSNP_TRIPHISTORY.TH_NONTAXAMT) as TH_NONTAXAMT,SUM(PCSNP_TRIPHISTORY.TH_TAXAMT) as TH_TAXAMT,CASE WHEN PCSNP_TRIPHISTORY.TH_CGSTPER='0.00' then '' else CAST(PCSNP_TRIPHISTORY.TH_CGSTPER as varchar) end as TH_CGSTPER,SUM(PCSNP_TRIPHISTORY.TH_CGSTAMT) as TH_CGSTAMT,CASE WHEN PCSNP_TRIPHISTORY.TH_SGSTPER='0.00' then ' ' else CAST(PCSNP_TRIPHISTORY.TH_SGSTPER as varchar) end as TH_SGSTPER,SUM(PCSNP_TRIPHISTORY.TH_SGSTAMT) as TH_SGSTAMT,CASE WHEN PCSNP_TRIPHISTORY.TH_SGSTPER='0.00' then CASE WHEN PCSNP_TRIPHISTORY.TH_TAXCODE='NT' then ' ' else REPLACE(PCSNP_TRIPHISTORY.TH_TAXCODE,'IGST','') end else ' ' end as TH_IGSTPER,CASE WHEN PCSNP_TRIPHISTORY.TH_SGSTPER='0.00' then SUM(PCSNP_TRIPHISTORY.TH_TAX) else 0.00 end as TH_IGSTAMT,CASE WHEN PCSNP_TRIPHISTORY.TH_SGSTPER='0.00' then SUM(PCSNP_TRIPHISTORY.TH_TAX) else SUM(PCSNP_TRIPHISTORY.TH_SGSTAMT+PCSNP_TRIPHISTORY.TH_CGSTAMT) end as TH_TOTALGST,CASE WHEN PCSNP_TRIPHISTORY.TH_SGSTPER='0.00' then SUM(PCSNP_TRIPHISTORY.TH_TAXAMT+PCSNP_TRIPHISTORY.TH_NONTAXAMT+PCSNP_TRIPHISTORY.TH_TAX) else SUM(PCSNP_TRIPHISTORY.TH_TAXAMT+PCSNP_TRIPHISTORY.TH_NONTAXAMT+PCSNP_TRIPHISTORY.TH_SGSTAMT+PCSNP_TRIPHISTORY.TH_CGSTAMT) end as TH_GROSSTOTAL " +
                                      " from PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER on PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId where datePart(mm,PCSNP_TRIPHISTORY.TH_ENTRYDATE)=@Month and datePart(yyyy,PCSNP_TRIPHISTORY.TH_ENTRYDATE)=@Year and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm "+
                                      "GROUP BY PCSNP_PARTYMASTER.PartyName,PCSNP_PARTYMASTER.GSTIN,PCSNP_TRIPHISTORY.TH_Prefix,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_InwardInvoiceNo,PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_PARTICULAR,PCSNP_TRIPHISTORY.TH_ERTripRemark,PCSNP_TRIPHISTORY.TH_TAXCODE,PCSNP_TRIPHISTORY.TH_CGSTPER,PCSNP_TRIPHISTORY.TH_SGSTPER order by PCSNP_TRIPHISTORY.TH_Date,LEFT(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix)))),LEN(PCSNP_TRIPHISTORY.TH_No)))";
                da = new SqlDataAdapter(selectfrom, con);
                da.SelectCommand.Parameters.AddWithValue("@Month", month);
                da.SelectCommand.Parameters.AddWithValue("@Year", cmbYear.Text.Trim());
                // Only sale entries in status "C" are selected, for the session and organization
                // captured at load and the firm chosen in the combo.
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "SALE");
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dt = new System.Data.DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // Columns keep their designer order and are matched to query columns by index,
                    // so reordering the designer columns breaks this mapping; column 0 stays
                    // unbound and holds the serial number.
                    dgvSALEREPORT.AutoGenerateColumns = false;
                    dgvSALEREPORT.Columns[1].Name = "TH_Date";
                    dgvSALEREPORT.Columns[1].DataPropertyName = "TH_Date";
                    dgvSALEREPORT.Columns[2].Name = "TH_InwardInvoiceNo";
                    dgvSALEREPORT.Columns[2].DataPropertyName = "TH_InwardInvoiceNo";
                    dgvSALEREPORT.Columns[3].Name = "TH_ERTripRemark";
                    dgvSALEREPORT.Columns[3].DataPropertyName = "TH_ERTripRemark";
                    dgvSALEREPORT.Columns[4].Name = "PartyName";
                    dgvSALEREPORT.Columns[4].DataPropertyName = "PartyName";
                    dgvSALEREPORT.Columns[5].Name = "GSTIN";
                    dgvSALEREPORT.Columns[5].DataPropertyName = "GSTIN";
                    dgvSALEREPORT.Columns[6].Name = "TH_PARTICULAR";
                    dgvSALEREPORT.Columns[6].DataPropertyName = "TH_PARTICULAR";
                    dgvSALEREPORT.Columns[7].Name = "TH_NONTAXAMT";
                    dgvSALEREPORT.Columns[7].DataPropertyName = "TH_NONTAXAMT";
                    dgvSALEREPORT.Columns[8].Name = "TH_TAXAMT";
                    dgvSALEREPORT.Columns[8].DataPropertyName = "TH_TAXAMT";
                    dgvSALEREPORT.Columns[9].Name = "TH_CGSTPER";
                    dgvSALEREPORT.Columns[9].DataPropertyName = "TH_CGSTPER";
                    dgvSALEREPORT.Columns[10].Name = "TH_CGSTAMT";
                    dgvSALEREPORT.Columns[10].DataPropertyName = "TH_CGSTAMT";
                    dgvSALEREPORT.Columns[11].Name = "TH_SGSTPER";
                    dgvSALEREPORT.Columns[11].DataPropertyName = "TH_SGSTPER";
                    dgvSALEREPORT.Columns[12].Name = "TH_SGSTAMT";
                    dgvSALEREPORT.Columns[12].DataPropertyName = "TH_SGSTAMT";
                    dgvSALEREPORT.Columns[13].Name = "TH_IGSTPER";
                    dgvSALEREPORT.Columns[13].DataPropertyName = "TH_IGSTPER";
                    dgvSALEREPORT.Columns[14].Name = "TH_IGSTAMT";
                    dgvSALEREPORT.Columns[14].DataPropertyName = "TH_IGSTAMT";
                    dgvSALEREPORT.Columns[15].Name = "TH_TOTALGST";
                    dgvSALEREPORT.Columns[15].DataPropertyName = "TH_TOTALGST";
                    dgvSALEREPORT.Columns[16].Name = "TH_GROSSTOTAL";
                    dgvSALEREPORT.Columns[16].DataPropertyName = "TH_GROSSTOTAL";
                    dgvSALEREPORT.DataSource = dt;
                }
                row = 1;
                double tnontax = 0.00, ttax = 0.00, tcgst = 0.00, tsgst = 0.00, tgst = 0.00, tgross = 0.00;
                totalnontax = 0.00;
                totaltax = 0.00;
                totalcgst = 0.00;
                totalsgst = 0.00;
                totaligst = 0.00;
                totalgst = 0.00;
                grosstotal = 0.00;
                // Each row gets a serial number, and each amount column is parsed from its
                // displayed text and added to its total. A value that fails to parse throws,
                // stopping the loop, and the general catch shows it.
                for (int i = 0; i < dgvSALEREPORT.Rows.Count; i++)
                {
                    dgvSALEREPORT.Rows[i].Cells[0].Value = row++;
                    tnontax = Convert.ToDouble(dgvSALEREPORT.Rows[i].Cells[7].FormattedValue);
                    totalnontax += tnontax;
                    ttax = Convert.ToDouble(dgvSALEREPORT.Rows[i].Cells[8].FormattedValue);
                    totaltax += ttax;
                    tcgst = Convert.ToDouble(dgvSALEREPORT.Rows[i].Cells[10].FormattedValue);
                    totalcgst += tcgst;
                    tsgst = Convert.ToDouble(dgvSALEREPORT.Rows[i].Cells[12].FormattedValue);
                    totalsgst += tsgst;
                    // IGST has no per-row local like the other amounts and is added straight to
                    // its total.
                    totaligst += Convert.ToDouble(dgvSALEREPORT.Rows[i].Cells[14].FormattedValue);
                    tgst = Convert.ToDouble(dgvSALEREPORT.Rows[i].Cells[15].FormattedValue);
                    totalgst += tgst;
                    tgross = Convert.ToDouble(dgvSALEREPORT.Rows[i].Cells[16].FormattedValue);
                    grosstotal += tgross;
                }
            }
            catch (SqlException ex)
            {
                // The caption separates database errors from other failures such as month parsing
                // or amount conversion.
                MessageBox.Show(ex.Message, "ERROR 169", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 173", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Adapters open the closed connection themselves during Fill, so this Close only
                // guarantees it is shut after any failure.
                con.Close();
            }
        }
    }
}
