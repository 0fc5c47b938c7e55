/*
 * Searches the PCSNP_WEIGHINGSLIP table and turns the chosen slips into Crystal Reports printouts,
 * one merged PDF, raw text for a printer or file, or an Excel sheet. On load the form reads
 * printer, path and layout settings from an INI file into fields and fills the entry-route list.
 * The VIEW button then builds a filtered, ordered query and binds the result to the grid. Each
 * output button walks the grid rows and queries each slip again by weighbridge name and RST
 * number, so VIEW must run first; the IIS entry-date and route filters are read again at that
 * moment. All queries share one SqlConnection, and the grid's Remove column deletes by slip id
 * once the user type passed through DATA allows it.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using ClosedXML.Excel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class FINDWEIGHINGSLIPFORM : Form
    {
        /// <summary>
        /// Used only in the constructor to get a connection string; every query in this form goes
        /// through con instead.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// One connection shared by every query and by the delete. The adapters open and close it
        /// themselves when it is closed, and each handler also closes it in its finally block, so
        /// no handler leaves it open for the next one.
        /// </summary>
        SqlConnection con;
        SqlCommand cmd;
        /// <summary>
        /// da is replaced for each search and for each grid row in the output loops; daER and dsER
        /// serve only BINDER.
        /// </summary>
        SqlDataAdapter da, daER;
        DataTable dt, dtWSInfo;
        DataSet ds, dsER;

        /// <summary>
        /// Rebuilt for every slip in btnPRINT_Click and btnGENERATEPDF_Click, then closed and
        /// disposed before the next slip's report is loaded.
        /// </summary>
        private ReportDocument rd;
        private byte[] resetCommand;

        /// <summary>
        /// Set by the grid's Enter and Leave handlers and read by dgvWSREPORT_CellPainting, which
        /// draws the yellow current-cell highlight only while this is true.
        /// </summary>
        private bool isGridFocused;

        /// <summary>
        /// Filled only through DATA. gettype is the value the Remove column tests against "Admin"
        /// and "T".
        /// </summary>
        String userid; 
        String password;
        String gettype;
        /// <summary>
        /// Two charge amounts read from WSCA1 and WSCA2 in the INI file. They are passed to the
        /// Crystal report as parameters and printed, together with their sum, on the raw slip.
        /// </summary>
        int wsca1, wsca2;

        /// <summary>
        /// Copies only the connection string from DataLAccess into a new SqlConnection, which this
        /// form then keeps for its whole lifetime.
        /// </summary>
        public FINDWEIGHINGSLIPFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// The opener calls this to pass the login's user id, password and type. Until it runs,
        /// gettype is null, so it must be called before anyone clicks the Remove column.
        /// </summary>
        public void DATA(string uid, string pwd, string type)
        {
            this.userid = uid;
            this.password = pwd;
            this.gettype = type;
        }
        /// <summary>
        /// Defaults to "N" and is replaced by PRNTWSLIPSIGN from the INI file; it reaches the
        /// Crystal report as the SIGNPRINT parameter.
        /// </summary>
        string prntwslipsign = "N";
        /// <summary>
        /// These defaults stay in place if Load fails before reading the INI file. directprint,
        /// extline1 and extline2 are compared with the exact strings "Y" and "N", so any other INI
        /// value turns off the matching behaviour in btnRAWPRINT_Click.
        /// </summary>
        string pathmergewslip = "", pathwslipmerge = "", printernm = "", custompapername = "", weighingslippath = "", directprint = "N", extline1 = "N", extline2 = "N", folderpathforvps = "", organization = "";
        /// <summary>
        /// Character counts for the raw text slip. totwbpgwidth centres the weighbridge name;
        /// totpgwidth centres the address and sets the length of each dashed ruler; the two left
        /// widths decide where the right-hand column starts in the upper and lower blocks.
        /// </summary>
        int totwbpgwidth = 80, totpgwidth = 80, totleftwidthup = 35, totleftwidthlp = 35;
        /// <summary>
        /// Reads all settings before BINDER runs, so the output handlers see INI values rather than
        /// the field defaults.
        /// </summary>
        private void FINDWEIGHINGSLIPFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // The owner must be the LOGIN form, and the organization is the part of its title
                // after "->". If "->" is missing, IndexOf returns -1 and Substring starts at index
                // 1, which drops only the title's first character.
                LOGIN frm = (LOGIN)this.Owner;
                organization = frm.Text.Substring(frm.Text.IndexOf("->") + 2);

                // All settings come from section SP of a fixed INI path, which btnRAWPRINT_Click,
                // btnPRINT_Click, btnGENERATEPDF_Click and btnEXCEL_Click later read through these
                // fields.
                CLASS.IniFile myIni = new CLASS.IniFile("C:\\TMSOFTWAREREPORTS\\SETTING.ini");
                weighingslippath = myIni.IniReadValue("SP", "WSLIPPATH");
                printernm = myIni.IniReadValue("SP", "PRINTERNM");
                custompapername = myIni.IniReadValue("SP", "CUSTOMWSPAPERNAME");
                pathmergewslip = myIni.IniReadValue("SP", "PATHMERGEWSLIP");
                pathwslipmerge = myIni.IniReadValue("SP", "PATHWSLIPMERGE");
                // Convert.ToInt32 throws on a missing or non-numeric value. The empty catch then
                // leaves every later setting at its default and skips BINDER, so the route list
                // stays empty without any message.
                totwbpgwidth = Convert.ToInt32(myIni.IniReadValue("SP", "TOTWBPGWIDTH"));
                totpgwidth = Convert.ToInt32(myIni.IniReadValue("SP", "TOTPGWIDTH"));
                totleftwidthup = Convert.ToInt32(myIni.IniReadValue("SP", "TOTLEFTWIDTHUP"));
                totleftwidthlp = Convert.ToInt32(myIni.IniReadValue("SP", "TOTLEFTWIDTHLP"));
                directprint = myIni.IniReadValue("SP", "DIRECTPRINT");
                folderpathforvps = myIni.IniReadValue("SP", "PATHFORVPS");
                extline1 = myIni.IniReadValue("SP", "EXTLINE1");
                extline2 = myIni.IniReadValue("SP", "EXTLINE2");
                wsca1 = Convert.ToInt32(myIni.IniReadValue("SP", "WSCA1"));
                wsca2 = Convert.ToInt32(myIni.IniReadValue("SP", "WSCA2"));
                prntwslipsign = myIni.IniReadValue("SP", "PRNTWSLIPSIGN");

                // The route list has to be filled before the user types, because the searches
                // compare against the combo's text.
                BINDER();
                maskedTBWSFromDate.Focus();
            }
            catch
            {
            }
        }

        private void BINDER()
        {
            try
            {
                // GROUP BY ER returns one row per distinct entry route, and that set becomes the
                // combo's list.
                string strER = "select ER from PCSNP_WEIGHINGSLIP WHERE (ER<>'' or ER<> NULL) group by ER";
                daER = new SqlDataAdapter(strER, con);
                dsER = new DataSet();
                daER.Fill(dsER, "PCSNP_WEIGHINGSLIP");

                // With no routes the combo gets no data source, and the user can still type a
                // route by hand.
                if (dsER.Tables["PCSNP_WEIGHINGSLIP"].Rows.Count > 0)
                {
                    cmbENTRYROUTE.DataSource = dsER.Tables["PCSNP_WEIGHINGSLIP"];
                    cmbENTRYROUTE.DisplayMember = "ER";
                    // Setting the index to -1 after binding leaves the combo blank, so the route
                    // filter in the searches stays off until the user picks or types a route.
                    cmbENTRYROUTE.SelectedIndex = -1;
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
                // Fill opened and closed the connection itself; this Close also covers the path
                // where Fill failed.
                con.Close();
            }
        }




        /// <summary>
        /// Builds the search SQL by appending one condition for each filled filter, then binds the
        /// result to the grid. The print, PDF, raw print and Excel buttons all read the rows this
        /// leaves behind.
        /// </summary>
        private void btnVIEW_Click(object sender, EventArgs e)
        {
            try
            {
                String strwsinfo = "";

                // Only slips whose WSStatus equals @WSStatus are listed, and that parameter is
                // always set to "C" below.
                strwsinfo = "select WS_ID,WeighBridge_Name,Address,RSTNo,ChallanNo,VehicleNo,VehicleOwnerName,Customer,Material,Commodity,Source,GrossWt,TareWt,NetWt,NetWtWord,WSDate,WSTime,Uid from PCSNP_WEIGHINGSLIP where WSStatus=@WSStatus";

                // The date filters test MaskFull, so a half-typed date adds no condition at all
                // instead of raising an error.
                if (maskedTBWSFromDate.MaskFull == true && maskedTBWSToDate.MaskFull == false)
                {
                    strwsinfo = strwsinfo + " and WSDate >= @FromDate";
                }
                if (maskedTBWSFromDate.MaskFull == false && maskedTBWSToDate.MaskFull == true)
                {
                    strwsinfo = strwsinfo + " and WSDate <= @ToDate";
                }
                if (maskedTBWSFromDate.MaskFull == true && maskedTBWSToDate.MaskFull == true)
                {
                    strwsinfo = strwsinfo + " and WSDate between @FromDate and @ToDate";
                }
                // Each range has three forms: from only, to only, or both, which becomes BETWEEN.
                // A blank field adds no condition. The digits after any prefix are compared as an
                // integer, so "9" is below "10" and "A12" counts as 12, as the sort reads them.
                if (!String.IsNullOrEmpty(txtFROMRSTNO.Text.Trim()) && String.IsNullOrEmpty(txtTORSTNO.Text.Trim()))
                {
                    // The CASE gives NULL when the text after the first digit still holds a
                    // non-digit, as in "12B". A comparison with NULL is never true, so such slips
                    // drop out whenever any RST filter is set.
                    strwsinfo = strwsinfo + " and (CASE WHEN SUBSTRING(RSTNo,PATINDEX('%[0-9]%',RSTNo),LEN(RSTNo)) NOT LIKE '%[^0-9]%' THEN CAST(SUBSTRING(RSTNo,PATINDEX('%[0-9]%',RSTNo),LEN(RSTNo)) as Int) END) >= @FromRSTNo";
                }
                if (String.IsNullOrEmpty(txtFROMRSTNO.Text.Trim()) && !String.IsNullOrEmpty(txtTORSTNO.Text.Trim()))
                {
                    strwsinfo = strwsinfo + " and (CASE WHEN SUBSTRING(RSTNo,PATINDEX('%[0-9]%',RSTNo),LEN(RSTNo)) NOT LIKE '%[^0-9]%' THEN CAST(SUBSTRING(RSTNo,PATINDEX('%[0-9]%',RSTNo),LEN(RSTNo)) as Int) END) <= @ToRSTNo";
                }
                if (!String.IsNullOrEmpty(txtFROMRSTNO.Text.Trim()) && !String.IsNullOrEmpty(txtTORSTNO.Text.Trim()))
                {
                    strwsinfo = strwsinfo + " and (CASE WHEN SUBSTRING(RSTNo,PATINDEX('%[0-9]%',RSTNo),LEN(RSTNo)) NOT LIKE '%[^0-9]%' THEN CAST(SUBSTRING(RSTNo,PATINDEX('%[0-9]%',RSTNo),LEN(RSTNo)) as Int) END) between @FromRSTNo and @ToRSTNo";
                }

                // The challan number filters follow the same three-way pattern and rules as the
                // RST filters, applied to ChallanNo.
                if (!String.IsNullOrEmpty(txtFROMCHALLANNO.Text.Trim()) && String.IsNullOrEmpty(txtTOCHALLANNO.Text.Trim()))
                {
                    strwsinfo = strwsinfo + " and (CASE WHEN SUBSTRING(ChallanNo,PATINDEX('%[0-9]%',ChallanNo),LEN(ChallanNo)) NOT LIKE '%[^0-9]%' THEN CAST(SUBSTRING(ChallanNo,PATINDEX('%[0-9]%',ChallanNo),LEN(ChallanNo)) as Int) END) >= @FromChallanNo";
                }
                if (String.IsNullOrEmpty(txtFROMCHALLANNO.Text.Trim()) && !String.IsNullOrEmpty(txtTOCHALLANNO.Text.Trim()))
                {
                    strwsinfo = strwsinfo + " and (CASE WHEN SUBSTRING(ChallanNo,PATINDEX('%[0-9]%',ChallanNo),LEN(ChallanNo)) NOT LIKE '%[^0-9]%' THEN CAST(SUBSTRING(ChallanNo,PATINDEX('%[0-9]%',ChallanNo),LEN(ChallanNo)) as Int) END) <= @ToChallanNo";
                }
                if (!String.IsNullOrEmpty(txtFROMCHALLANNO.Text.Trim()) && !String.IsNullOrEmpty(txtTOCHALLANNO.Text.Trim()))
                {
                    strwsinfo = strwsinfo + " and (CASE WHEN SUBSTRING(ChallanNo,PATINDEX('%[0-9]%',ChallanNo),LEN(ChallanNo)) NOT LIKE '%[^0-9]%' THEN CAST(SUBSTRING(ChallanNo,PATINDEX('%[0-9]%',ChallanNo),LEN(ChallanNo)) as Int) END) between @FromChallanNo and @ToChallanNo";
                }

                // The entry-date and route conditions apply only while the IIS box is ticked. When
                // it is clear, any values typed in those two fields are ignored.
                if (this.chkIIS.Checked)
                {
                    if (this.maskedEntryDate.MaskFull == true)
                    {
                        strwsinfo = strwsinfo + " and WSEntryDate = @WSEntryDate";
                    }
                    if (!String.IsNullOrEmpty(this.cmbENTRYROUTE.Text.Trim()))
                    {
                        strwsinfo = strwsinfo + " and ER = @ER";
                    }
                }

                // The two radio buttons share one group box and rbtnRST starts checked, so exactly
                // one ORDER BY is appended. It sorts by the letters before the first digit and
                // then by the number, so R9 comes before R10 and every A-prefixed number comes
                // before any B-prefixed one.
                if (rbtnRST.Checked == true)
                {
                    strwsinfo = strwsinfo + " order by LEFT(PCSNP_WEIGHINGSLIP.RSTNo,PATINDEX('%[0-9]%',PCSNP_WEIGHINGSLIP.RSTNo)-1), CONVERT(INT,SUBSTRING(PCSNP_WEIGHINGSLIP.RSTNo,PATINDEX('%[0-9]%',PCSNP_WEIGHINGSLIP.RSTNo),LEN(PCSNP_WEIGHINGSLIP.RSTNo)))";
                }
                if (rbtnCHALLAN.Checked == true)
                {
                    strwsinfo = strwsinfo + " order by LEFT(PCSNP_WEIGHINGSLIP.ChallanNo,PATINDEX('%[0-9]%',PCSNP_WEIGHINGSLIP.ChallanNo)-1), CONVERT(INT,SUBSTRING(PCSNP_WEIGHINGSLIP.ChallanNo,PATINDEX('%[0-9]%',PCSNP_WEIGHINGSLIP.ChallanNo),LEN(PCSNP_WEIGHINGSLIP.ChallanNo)))";
                }

                // Each date parameter is added under the same MaskFull checks as its condition.
                // The number and route parameters are added whether or not the SQL names them, and
                // only those the text refers to affect the result.
                da = new SqlDataAdapter(strwsinfo, con);
                if (maskedTBWSFromDate.MaskFull == true && maskedTBWSToDate.MaskFull == false)
                {
                    // Convert.ToDateTime reads the masked text with the current culture. A full
                    // mask that is not a real date, such as day 31 in February, makes it throw,
                    // and the catch below reports the error without changing the grid.
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(maskedTBWSFromDate.Text));
                }
                if (maskedTBWSFromDate.MaskFull == false && maskedTBWSToDate.MaskFull == true)
                {
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(maskedTBWSToDate.Text));
                }
                if (maskedTBWSFromDate.MaskFull == true && maskedTBWSToDate.MaskFull == true)
                {
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(maskedTBWSFromDate.Text));
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(maskedTBWSToDate.Text));
                }
                da.SelectCommand.Parameters.AddWithValue("@FromRSTNo", txtFROMRSTNO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@ToRSTNo", txtTORSTNO.Text.Trim());

                da.SelectCommand.Parameters.AddWithValue("@FromChallanNo", txtFROMCHALLANNO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@ToChallanNo", txtTOCHALLANNO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@WSStatus", "C");

                if (this.maskedEntryDate.MaskFull == true)
                {
                    da.SelectCommand.Parameters.AddWithValue("@WSEntryDate", Convert.ToDateTime(this.maskedEntryDate.Text));
                }
                da.SelectCommand.Parameters.AddWithValue("@ER", this.cmbENTRYROUTE.Text.Trim());

                dtWSInfo = new DataTable();
                da.Fill(dtWSInfo);
                // On zero rows the grid is bound to the empty table, so no earlier results remain.
                if (dtWSInfo.Rows.Count > 0)
                {
                    // AutoGenerateColumns is off, so only the designer columns appear. Indices 0
                    // to 11 are tied to query columns by DataPropertyName, while 12 (Show) and 13
                    // (Remove) stay unbound image columns that CellContentClick acts on. Address,
                    // Material, Commodity, Source, NetWtWord and Uid are fetched but never shown.
                    dgvWSREPORT.AutoGenerateColumns = false;
                    dgvWSREPORT.Columns[0].Name = "WS_ID";
                    dgvWSREPORT.Columns[0].DataPropertyName = "WS_ID";
                    dgvWSREPORT.Columns[1].Name = "WeighBridge_Name";
                    dgvWSREPORT.Columns[1].DataPropertyName = "WeighBridge_Name";
                    dgvWSREPORT.Columns[2].Name = "RSTNo";
                    dgvWSREPORT.Columns[2].DataPropertyName = "RSTNo";
                    dgvWSREPORT.Columns[3].Name = "ChallanNo";
                    dgvWSREPORT.Columns[3].DataPropertyName = "ChallanNo";
                    dgvWSREPORT.Columns[4].Name = "VehicleNo";
                    dgvWSREPORT.Columns[4].DataPropertyName = "VehicleNo";
                    dgvWSREPORT.Columns[5].Name = "VehicleOwnerName";
                    dgvWSREPORT.Columns[5].DataPropertyName = "VehicleOwnerName";
                    dgvWSREPORT.Columns[6].Name = "Customer";
                    dgvWSREPORT.Columns[6].DataPropertyName = "Customer";
                    dgvWSREPORT.Columns[7].Name = "GrossWt";
                    dgvWSREPORT.Columns[7].DataPropertyName = "GrossWt";
                    dgvWSREPORT.Columns[8].Name = "TareWt";
                    dgvWSREPORT.Columns[8].DataPropertyName = "TareWt";
                    dgvWSREPORT.Columns[9].Name = "NetWt";
                    dgvWSREPORT.Columns[9].DataPropertyName = "NetWt";
                    dgvWSREPORT.Columns[10].Name = "WSDate";
                    dgvWSREPORT.Columns[10].DataPropertyName = "WSDate";
                    dgvWSREPORT.Columns[11].Name = "WSTime";
                    dgvWSREPORT.Columns[11].DataPropertyName = "WSTime";
                    // Binding raises DataBindingComplete, which clears the selection that binding
                    // would otherwise leave on the first row.
                    dgvWSREPORT.DataSource = dtWSInfo;
                }
                else
                {
                    dgvWSREPORT.AutoGenerateColumns = false;
                    dgvWSREPORT.DataSource = dtWSInfo;
                }
            }
            catch (SqlException ex)
            {
                // ToString includes the stack trace, unlike the Message-only dialogs used by the
                // output handlers.
                MessageBox.Show(ex.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Uses the same confirmation as the Escape key in FINDWEIGHINGSLIPFORM_KeyDown.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (dialogResult == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// This runs before the focused control handles the key, because the designer sets
        /// KeyPreview. Enter moves focus to the next tab stop, wrapping around and including nested
        /// controls such as the radio buttons, and SuppressKeyPress keeps the key from reaching the
        /// control itself.
        /// </summary>
        private void FINDWEIGHINGSLIPFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dialogResult = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (dialogResult == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Leaves a freshly bound grid with no highlighted row until the user enters a cell.
        /// </summary>
        private void dgvWSREPORT_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvWSREPORT.ClearSelection();
        }

        /// <summary>
        /// For the image columns this fires when the icon is clicked. The cell indices used below
        /// depend on the column order set in btnVIEW_Click: 0 is WS_ID, 1 is WeighBridge_Name and 2
        /// is RSTNo.
        /// </summary>
        private void dgvWSREPORT_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)     // Ignore header clicks
                return;

            // Column 12 is Show. It passes the row's weighbridge name and RST number to a new
            // report form, which opens without blocking, so several can be open at once.
            if (e.ColumnIndex == 12)
            {
                REPORT.WEIGHINGSLIPREPORTFORM frm = new REPORT.WEIGHINGSLIPREPORTFORM();
                delPASSRST passData = new delPASSRST(frm.DATA);    //here DelPASSRST is a delegate which interact these modules        
                passData(dgvWSREPORT.Rows[e.RowIndex].Cells[1].FormattedValue.ToString(), dgvWSREPORT.Rows[e.RowIndex].Cells[2].FormattedValue.ToString());    //here we are invoking method DATA with the help of delegate.    
                frm.Show();
            }

            // Column 13 is Remove, and it is allowed only when gettype is "Admin" or "T".
            if (e.ColumnIndex == 13)
            {
                if (gettype.Equals("Admin") || gettype.Equals("T"))
                {
                    if (MessageBox.Show("ARE YOU SURE WANT TO DELETE?", "DELETE", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The delete uses the hidden WS_ID in cell 0, so only this one slip is
                        // removed even if others share its RST number. ExecuteNonQuery needs an
                        // open connection, unlike Fill, so the code opens and closes it here.
                        cmd = new SqlCommand("delete from PCSNP_WEIGHINGSLIP where WS_ID=@WS_ID", con);
                        cmd.Parameters.AddWithValue("@WS_ID", Convert.ToInt32(dgvWSREPORT.Rows[e.RowIndex].Cells[0].FormattedValue.ToString()));
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // Removing the row from the bound grid also removes it from the view of
                        // dtWSInfo, so the grid matches the database without running the search
                        // again.
                        dgvWSREPORT.Rows.RemoveAt(e.RowIndex);
                    }
                }
                else
                {
                    MessageBox.Show("YOU ARE NOT AUTHORIZED TO DO THIS");
                }
            }

        }

        /// <summary>
        /// The parameter order is weighbridge name and then RST number, matching cells 1 and 2 as
        /// passed in dgvWSREPORT_CellContentClick.
        /// </summary>
        public delegate void delPASSRST(string passwbname, string passrstno);    //delegate declarartion    
        /// <summary>
        /// Selects the whole row whenever keyboard or mouse navigation enters a cell; header cells
        /// have a row index of -1 and are skipped.
        /// </summary>
        private void dgvWSREPORT_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                dgvWSREPORT.Rows[e.RowIndex].Selected = true;
            }
        }

        /// <summary>
        /// This runs for any mouse button. Clearing first leaves exactly one selected row, even if
        /// several were selected before.
        /// </summary>
        private void dgvWSREPORT_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Right-click fix: force selection on right-clicked row
            if (e.RowIndex >= 0)
            {
                dgvWSREPORT.ClearSelection();
                dgvWSREPORT.Rows[e.RowIndex].Selected = true;
            }
        }
        /// <summary>
        /// Custom-paints only the current cell, and only while the grid has focus. Every other
        /// cell, each header and both image columns keep default painting, because e.Handled stays
        /// false for them.
        /// </summary>
        private void dgvWSREPORT_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

            // Check if the column is an image column (buttons)
            var column = dgvWSREPORT.Columns[e.ColumnIndex];

            if (column is DataGridViewImageColumn)
                return;

            // The text is drawn with no cell padding and ignores the column alignment, so changes
            // to the alignment in DefaultCellStyle will not show on the highlighted cell.
            var currentCell = dgvWSREPORT.CurrentCell;

            // Highlight current cell border even if grid lost focus
            if (isGridFocused && currentCell != null &&
                e.RowIndex == currentCell.RowIndex &&
                e.ColumnIndex == currentCell.ColumnIndex)
            {
                e.Handled = true; // Take over painting

                // Paint background
                using (var backBrush = new SolidBrush(Color.Yellow))
                    e.Graphics.FillRectangle(backBrush, e.CellBounds);

                // Draw border
                using (var borderPen = new Pen(dgvWSREPORT.GridColor))
                    e.Graphics.DrawRectangle(borderPen,
                        e.CellBounds.X, e.CellBounds.Y,
                        e.CellBounds.Width - 1, e.CellBounds.Height - 1);

                // Draw text
                TextRenderer.DrawText(e.Graphics,
                    e.FormattedValue?.ToString() ?? "",
                    e.CellStyle.Font,
                    e.CellBounds,
                    Color.Black,
                    TextFormatFlags.VerticalCenter);
            }
        }
        /// <summary>
        /// Invalidate forces a repaint so the current-cell highlight appears as soon as focus
        /// arrives; the Leave handler below removes it the same way.
        /// </summary>
        private void dgvWSREPORT_Enter(object sender, EventArgs e)
        {
            isGridFocused = true;
            dgvWSREPORT.Invalidate();
        }

        private void dgvWSREPORT_Leave(object sender, EventArgs e)
        {
            isGridFocused = false;
            dgvWSREPORT.Invalidate();
        }

        /// <summary>
        /// Prints one Crystal report for each grid row. The catch is outside the loop, so an error
        /// stops every row after the failing one.
        /// </summary>
        private void btnPRINT_Click(object sender, EventArgs e)
        {

            try
            {
                if (dgvWSREPORT.Rows.Count > 0)
                {
                    for (int i = 0; i < dgvWSREPORT.Rows.Count; i++)
                    {
                        string strwsprint = "";
                        // Each slip is looked up again by weighbridge name and RST number, so the
                        // report gets Address, Material and the other fields the grid does not
                        // hold.
                        strwsprint = "select WeighBridge_Name,Address,ChallanNo,RSTNo,VehicleNo,Customer,Material,Commodity,Source,GrossWt,TareWt,NetWt,NetWtWord,WSDate,WSTime,Uid from PCSNP_WEIGHINGSLIP where WeighBridge_Name=@WeighBridge_Name and RSTNo=@RSTNo and WSStatus=@WSStatus";
                        // Reads the IIS filters as they are now, not as they were when VIEW ran,
                        // so changing them after searching can exclude rows here.
                        if (this.chkIIS.Checked)
                        {
                            if (this.maskedEntryDate.MaskFull == true)
                            {
                                strwsprint = strwsprint + " and WSEntryDate = @WSEntryDate";
                            }
                            if (!String.IsNullOrEmpty(this.cmbENTRYROUTE.Text.Trim()))
                            {
                                strwsprint = strwsprint + " and ER = @ER";
                            }
                        }
                        da = new SqlDataAdapter(strwsprint, con);
                        da.SelectCommand.Parameters.AddWithValue("@WeighBridge_Name", dgvWSREPORT.Rows[i].Cells[1].FormattedValue.ToString());
                        da.SelectCommand.Parameters.AddWithValue("@RSTNo", dgvWSREPORT.Rows[i].Cells[2].FormattedValue.ToString());
                        da.SelectCommand.Parameters.AddWithValue("@WSStatus", "C");
                        if (this.maskedEntryDate.MaskFull == true)
                        {
                            da.SelectCommand.Parameters.AddWithValue("@WSEntryDate", Convert.ToDateTime(this.maskedEntryDate.Text));
                        }
                        da.SelectCommand.Parameters.AddWithValue("@ER", this.cmbENTRYROUTE.Text.Trim());

                        dt = new DataTable();
                        da.Fill(dt);
                        // A row whose query returns nothing is skipped without a message.
                        if (dt.Rows.Count > 0)
                        {
                            rd = new ReportDocument();
                            rd.Load(@"C:\TMSOFTWAREREPORTS\WEIGHINGSLIPREPORT.rpt");
                            rd.SetDataSource(dt);
                            rd.SetParameterValue("SIGNPRINT", prntwslipsign);
                            rd.SetParameterValue("WSCAONE", wsca1);
                            rd.SetParameterValue("WSCATWO", wsca2);
                            // printernm comes from PRINTERNM. PrintToPrinter(1, false, 0, 0)
                            // prints one uncollated copy, and start and end pages of 0 mean the
                            // whole report.
                            rd.PrintOptions.PrinterName = printernm;
                            rd.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Landscape;
                            rd.PrintToPrinter(1, false, 0, 0);
                            rd.Close();
                            rd.Dispose();
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Exports each grid row's slip to its own PDF, merges them into one file named after
        /// today's date, opens that file and then deletes the single-slip files.
        /// </summary>
        private void btnGENERATEPDF_Click(object sender, EventArgs e)
        {
            try
            {
                string allName = "";
                if (dgvWSREPORT.Rows.Count > 0)
                {
                    for (int i = 0; i < dgvWSREPORT.Rows.Count; i++)
                    {
                        string strwsprint = "";
                        strwsprint = "select WeighBridge_Name,Address,ChallanNo,RSTNo,VehicleNo,Customer,Material,Commodity,Source,GrossWt,TareWt,NetWt,NetWtWord,WSDate,WSTime,Uid from PCSNP_WEIGHINGSLIP where WeighBridge_Name=@WeighBridge_Name and RSTNo=@RSTNo and WSStatus=@WSStatus";

                        if (this.chkIIS.Checked)
                        {
                            if (this.maskedEntryDate.MaskFull == true)
                            {
                                strwsprint = strwsprint + " and WSEntryDate = @WSEntryDate";
                            }
                            if (!String.IsNullOrEmpty(this.cmbENTRYROUTE.Text.Trim()))
                            {
                                strwsprint = strwsprint + " and ER = @ER";
                            }
                        }
                        da = new SqlDataAdapter(strwsprint, con);
                        da.SelectCommand.Parameters.AddWithValue("@WeighBridge_Name", dgvWSREPORT.Rows[i].Cells[1].FormattedValue.ToString());
                        da.SelectCommand.Parameters.AddWithValue("@RSTNo", dgvWSREPORT.Rows[i].Cells[2].FormattedValue.ToString());
                        da.SelectCommand.Parameters.AddWithValue("@WSStatus", "C");

                        if (this.maskedEntryDate.MaskFull == true)
                        {
                            da.SelectCommand.Parameters.AddWithValue("@WSEntryDate", Convert.ToDateTime(this.maskedEntryDate.Text));
                        }
                        da.SelectCommand.Parameters.AddWithValue("@ER", this.cmbENTRYROUTE.Text.Trim());

                        dt = new DataTable();
                        da.Fill(dt);
                        if (dt.Rows.Count > 0)
                        {
                            rd = new ReportDocument();
                            rd.Load(@"C:\TMSOFTWAREREPORTS\WEIGHINGSLIPREPORT.rpt");
                            rd.SetDataSource(dt);
                            rd.SetParameterValue("SIGNPRINT", prntwslipsign);
                            rd.SetParameterValue("WSCAONE", wsca1);
                            rd.SetParameterValue("WSCATWO", wsca2);
                            // Each part file is named from the path setting followed by
                            // weighbridge name and RST number; for example, a path of C:\X\,
                            // weighbridge WB1 and RST R5 give C:\X\WB1R5.pdf.
                            rd.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, pathwslipmerge + dgvWSREPORT.Rows[i].Cells[1].FormattedValue.ToString() + dgvWSREPORT.Rows[i].Cells[2].FormattedValue.ToString() + ".pdf");
                            string FileName = pathwslipmerge + dgvWSREPORT.Rows[i].Cells[1].FormattedValue.ToString() + dgvWSREPORT.Rows[i].Cells[2].FormattedValue.ToString() + ".pdf";
                            // Builds a comma-separated list of part files in grid order, which
                            // sets the page order of the merged PDF.
                            allName = allName == "" ? FileName : allName + "," + FileName;
                            rd.Close();
                            rd.Dispose();
                        }
                    }
                    // ddMMyyyy gives eight digits (day, month, year), so running this again on the
                    // same day replaces that day's merged file.
                    if (File.Exists(pathmergewslip + DateTime.Now.ToString("ddMMyyyy") + ".pdf"))
                    {
                        File.Delete(pathmergewslip + DateTime.Now.ToString("ddMMyyyy") + ".pdf");
                    }
                    string[] singlePDF = allName.Split(',');
                    MargeMultiplePDF(singlePDF, pathmergewslip + DateTime.Now.ToString("ddMMyyyy") + ".pdf");
                    // Starts the merged PDF through the shell, which opens it in the default PDF
                    // viewer.
                    System.Diagnostics.Process.Start(pathmergewslip + DateTime.Now.ToString("ddMMyyyy") + ".pdf");
                    // The part files are deleted only after the merge and launch; an error in
                    // either skips to the catch and leaves them on disk.
                    foreach (string file in singlePDF)
                    {
                        if (File.Exists(file.ToString()))
                        {
                            File.Delete(file.ToString());
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Appends every page of each input file, in order, to a new PDF at OutputFile. Any error
        /// is shown here and not rethrown, so btnGENERATEPDF_Click goes on to open the output and
        /// delete the parts.
        /// </summary>
        public static void MargeMultiplePDF(string[] PDFfileNames, string OutputFile)
        {
            try
            {
                iTextSharp.text.Document document = new iTextSharp.text.Document();
                using (FileStream fs = new System.IO.FileStream(OutputFile, System.IO.FileMode.Create))
                {
                    iTextSharp.text.pdf.PdfCopy writer = new iTextSharp.text.pdf.PdfCopy(document, fs);
                    if (writer == null)
                    {
                        return;
                    }

                    document.Open();

                    foreach (string fileName in PDFfileNames)
                    {
                        // Resolving named destinations before copying keeps links that point to
                        // named targets working in the merged file.
                        iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(fileName);
                        reader.ConsolidateNamedDestinations();

                        // PdfReader numbers pages from 1, so the loop runs from 1 up to
                        // NumberOfPages inclusive.
                        for (int i = 1; i <= reader.NumberOfPages; i++)
                        {
                            iTextSharp.text.pdf.PdfImportedPage page = writer.GetImportedPage(reader, i);
                            writer.AddPage(page);
                        }

                        // Form fields are copied only when the source has an AcroForm.
                        if (reader.AcroForm != null)
                        {
                            writer.CopyAcroForm(reader);
                        }

                        reader.Close();
                    }

                    // The writer is closed before the document so the copied pages are flushed to
                    // the stream, which the using block then closes.
                    writer.Close();
                    document.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Builds a plain text slip with printer escape sequences for each grid row. Depending on
        /// DIRECTPRINT it either saves the text to a file or sends it, with a reset and page eject,
        /// straight to the printer.
        /// </summary>
        private void btnRAWPRINT_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvWSREPORT.Rows.Count > 0)
                {
                    for (int i = 0; i < dgvWSREPORT.Rows.Count; i++)
                    {
                        string strwsprint = "";
                        strwsprint = "select WeighBridge_Name,Address,ChallanNo,RSTNo,VehicleNo,Customer,Material,Commodity,Source,GrossWt,TareWt,NetWt,NetWtWord,WSDate,WSTime,Uid from PCSNP_WEIGHINGSLIP where WeighBridge_Name=@WeighBridge_Name and RSTNo=@RSTNo and WSStatus=@WSStatus";

                        if (this.chkIIS.Checked)
                        {
                            if (this.maskedEntryDate.MaskFull == true)
                            {
                                strwsprint = strwsprint + " and WSEntryDate = @WSEntryDate";
                            }
                            if (!String.IsNullOrEmpty(this.cmbENTRYROUTE.Text.Trim()))
                            {
                                strwsprint = strwsprint + " and ER = @ER";
                            }
                        }
                        da = new SqlDataAdapter(strwsprint, con);
                        da.SelectCommand.Parameters.AddWithValue("@WeighBridge_Name", dgvWSREPORT.Rows[i].Cells[1].FormattedValue.ToString());
                        da.SelectCommand.Parameters.AddWithValue("@RSTNo", dgvWSREPORT.Rows[i].Cells[2].FormattedValue.ToString());
                        da.SelectCommand.Parameters.AddWithValue("@WSStatus", "C");

                        if (this.maskedEntryDate.MaskFull == true)
                        {
                            da.SelectCommand.Parameters.AddWithValue("@WSEntryDate", Convert.ToDateTime(this.maskedEntryDate.Text));
                        }
                        da.SelectCommand.Parameters.AddWithValue("@ER", this.cmbENTRYROUTE.Text.Trim());

                        // Named table lookup is used because the rest of the method reads every
                        // field through Tables["PCSNP_WEIGHINGSLIP"].
                        ds = new DataSet();
                        da.Fill(ds, "PCSNP_WEIGHINGSLIP");
                        if (ds.Tables["PCSNP_WEIGHINGSLIP"].Rows.Count > 0)
                        {
                            byte ESC = 0x1B;        // DEC 27
                            // ms collects the reset bytes, then the slip text, then an optional
                            // page eject; only the direct-print path uses ms.
                            MemoryStream ms = new MemoryStream();
                            ms.WriteByte(ESC);
                            // command : reset settings
                            ms.WriteByte(0x40);

                            var builder = new StringBuilder();
                            // width double
                            builder.Append("\x1B" + "W" + "\x01");
                            // bold on
                            builder.Append("\x1B" + "E");
                            // Insert blank lines at the top
                            string strWBName = ds.Tables["PCSNP_WEIGHINGSLIP"].Rows[0]["WeighBridge_Name"].ToString();
                            // Two fixed blank lines, then up to two more from EXTLINE1 and
                            // EXTLINE2 set to "Y", move the name further down the sheet.
                            builder.AppendLine();
                            builder.AppendLine();
                            if (extline1.Equals("Y"))
                            {
                                builder.AppendLine();
                            }
                            if (extline2.Equals("Y"))
                            {
                                builder.AppendLine();
                            }
                            // The name is centred on totwbpgwidth while double width is on, so
                            // that setting counts columns in double-width characters.
                            builder.AppendLine(CenterText(strWBName, totwbpgwidth));
                            // reset width
                            builder.Append("\x1B" + "W" + "\x0");
                            // bold cancel
                            builder.Append("\x1B" + "F");
                            // The address is centred on totpgwidth after width and bold have been
                            // turned back off.
                            builder.AppendLine(CenterText(ds.Tables["PCSNP_WEIGHINGSLIP"].Rows[0]["Address"].ToString(), totpgwidth));
                            builder.AppendLine();
                            // The RST number carries its own bold and double-width codes inside
                            // the string, so the left column's printed width differs from its
                            // length in characters.
                            string strRSTNo = "RST NO.         : " + "\x1B" + "E" + "\x1B" + "W" + "\x01" + ds.Tables["PCSNP_WEIGHINGSLIP"].Rows[0]["RSTNo"].ToString() + "\x1B" + "W" + "\x0" + "\x1B" + "F";
                            string strVEHICLENO = "VEHICLE NO.    : " + ds.Tables["PCSNP_WEIGHINGSLIP"].Rows[0]["VehicleNo"].ToString();
                            // AlignTwoColumnsUP measures the left text with GetVisibleLength, so
                            // the double-width RST number pushes VEHICLE NO. right by the correct
                            // number of columns.
                            builder.AppendLine(AlignTwoColumnsUP(strRSTNo, strVEHICLENO, totleftwidthup, totpgwidth));
                            string strCUSTOMER = "CUSTOMER        : " + ds.Tables["PCSNP_WEIGHINGSLIP"].Rows[0]["Customer"].ToString();
                            string strMATERIAL = "MATERIAL       : " + ds.Tables["PCSNP_WEIGHINGSLIP"].Rows[0]["Material"].ToString();
                            builder.AppendLine(AlignTwoColumnsUP(strCUSTOMER, strMATERIAL, totleftwidthup, totpgwidth));
                            string strCOMMODITY = "COMMODITY       : " + ds.Tables["PCSNP_WEIGHINGSLIP"].Rows[0]["Commodity"].ToString();
                            string strSOURCE = "SOURCE         : " + ds.Tables["PCSNP_WEIGHINGSLIP"].Rows[0]["Source"].ToString();
                            builder.AppendLine(AlignTwoColumnsUP(strCOMMODITY, strSOURCE, totleftwidthup, totpgwidth));
                            builder.AppendLine(new string('-', totpgwidth));
                            string strGROSSWT = "GROSS   WT:     " + "\x1B" + "E" + "\x1B" + "W" + "\x01" + ds.Tables["PCSNP_WEIGHINGSLIP"].Rows[0]["GrossWt"].ToString() + "\x1B" + "W" + "\x0" + "\x1B" + "F" + " kg";
                            // WSDate is read back through its string form and reprinted as
                            // dd/MM/yyyy; the tare line below uses the same date and time followed
                            // by "*".
                            string strGrossDATETIME = "Date: " + Convert.ToDateTime(ds.Tables["PCSNP_WEIGHINGSLIP"].Rows[0]["WSDate"].ToString()).ToString("dd/MM/yyyy") + " Time : " + ds.Tables["PCSNP_WEIGHINGSLIP"].Rows[0]["WSTime"].ToString();
                            // The lower block uses AlignTwoColumnsLP, which pads on character
                            // counts rather than double-width columns.
                            builder.AppendLine(AlignTwoColumnsLP(strGROSSWT, strGrossDATETIME, totleftwidthlp, totpgwidth));
                            string strTARELWT = "TARE    WT:     " + "\x1B" + "E" + "\x1B" + "W" + "\x01" + ds.Tables["PCSNP_WEIGHINGSLIP"].Rows[0]["TareWt"].ToString() + "\x1B" + "W" + "\x0" + "\x1B" + "F" + " kg";
                            string strTAREDATETIME = "Date: " + Convert.ToDateTime(ds.Tables["PCSNP_WEIGHINGSLIP"].Rows[0]["WSDate"].ToString()).ToString("dd/MM/yyyy") + " Time : " + ds.Tables["PCSNP_WEIGHINGSLIP"].Rows[0]["WSTime"].ToString() + "*";
                            builder.AppendLine(AlignTwoColumnsLP(strTARELWT, strTAREDATETIME, totleftwidthlp, totpgwidth));
                            string strNETWT = "NET     WT:     " + "\x1B" + "E" + "\x1B" + "W" + "\x01" + ds.Tables["PCSNP_WEIGHINGSLIP"].Rows[0]["NetWt"].ToString() + "\x1B" + "W" + "\x0" + "\x1B" + "F" + " kg";
                            string strNETWTWORD = ds.Tables["PCSNP_WEIGHINGSLIP"].Rows[0]["NetWtWord"].ToString() + " kg";
                            builder.AppendLine(AlignTwoColumnsLP(strNETWT, strNETWTWORD, totleftwidthlp, totpgwidth));
                            builder.AppendLine(new string('-', totpgwidth));
                            // The parentheses make (wsca1 + wsca2) an integer sum; with 20 and 30
                            // it prints 50, whereas without them string concatenation would print
                            // 2030.
                            builder.AppendLine("CHARGES (1) : Rs. " + wsca1 + "    Charges (2) : Rs. " + wsca2 + "    Charges (total) : Rs. " + (wsca1 + wsca2));
                            builder.AppendLine(new string('-', totpgwidth));
                            builder.AppendLine("OPERATOR'S SIGNATURE :");
                            builder.AppendLine(new string('-', totpgwidth));

                            // Send the text
                            byte[] textBytes = System.Text.Encoding.ASCII.GetBytes(builder.ToString());

                            // Encoding.ASCII turns any non-ASCII character in names or addresses
                            // into '?'.
                            ms.Write(textBytes, 0, textBytes.Length);

                            // writing into file purpose start
                            if (directprint.Equals("N"))
                            {
                                // A saved file holds only the slip text, without the reset bytes
                                // or page eject. The name joins weighbridge name, RST number and
                                // the current tick count, so repeated prints do not overwrite each
                                // other.
                                System.IO.File.WriteAllBytes(System.IO.Path.Combine(folderpathforvps, dgvWSREPORT.Rows[i].Cells[1].FormattedValue.ToString() + dgvWSREPORT.Rows[i].Cells[2].FormattedValue.ToString() + System.DateTime.Now.Ticks.ToString() + ".txt"), textBytes);
                            }
                            // writing into file purpose end

                            if (directprint.Equals("Y"))
                            {
                                // The final 0x0C is the ASCII form feed, which ejects the page
                                // after the slip; the whole buffer, starting with the reset bytes,
                                // goes to printernm.
                                ms.WriteByte(0x0C);
                                RawPrinterHelper.SendBytesToPrinter(printernm, ms.ToArray());

                            }
                        }
                    }

                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        // Helper function to center text
        string CenterText(string text, int totalWidth)
        {
            // Empty or null text gives an empty line, and text at least as wide as the line is
            // returned unchanged. For example, "ABC" in a width of 10 gets (10 - 3) / 2 = 3 spaces
            // on the left. No right padding is added.
            if (string.IsNullOrEmpty(text)) return string.Empty;
            if (text.Length >= totalWidth)
                return text;

            // Calculate number of spaces needed to center the text
            int leftPadding = (totalWidth - text.Length) / 2;

            // Create padded string with spaces on the left
            return new string(' ', leftPadding) + text;
        }

        // Helper method to get visible length excluding escape sequences
        int GetVisibleLength(string text)
        {
            // Counts the printed columns of a string. Characters inside a width-on/width-off pair
            // count as 2, ESC with its next character counts as 0, and everything else counts as
            // 1. For example, "A" followed by width on, "12" and width off gives 1 + 2 + 2 = 5.
            int visibleLength = 0;
            bool isWidthDoubled = false;

            for (int i = 0; i < text.Length; i++)
            {
                // The three-character width sequences are checked before the general two-character
                // ESC case; otherwise the 0x01 or 0x00 after ESC W would be counted as a visible
                // character.
                if (i + 2 < text.Length &&
                    text[i] == '\x1B' && text[i + 1] == 'W' && text[i + 2] == '\x01')
                {
                    isWidthDoubled = true;
                    i += 2; // Skip escape sequence
                    continue;
                }
                else if (i + 2 < text.Length &&
                         text[i] == '\x1B' && text[i + 1] == 'W' && text[i + 2] == '\x00')
                {
                    isWidthDoubled = false;
                    i += 2; // Skip escape sequence
                    continue;
                }
                else if (text[i] == '\x1B' && i + 1 < text.Length)
                {
                    i++; // Skip escape sequences starting with ESC
                    continue;
                }

                // The width flag persists until a width-off sequence, so a string that never turns
                // width off counts every later character double.
                visibleLength += isWidthDoubled ? 2 : 1;
            }

            return visibleLength;
        }
        /// <summary>
        /// Pads the left text to leftColumnWidth visible columns, then adds a fixed gap before the
        /// right text. totalWidth does not affect the result.
        /// </summary>
        string AlignTwoColumnsUP(string left, string right, int leftColumnWidth, int totalWidth)
        {
            int visibleLeftWidth = GetVisibleLength(left);

            int paddingNeeded = leftColumnWidth - visibleLeftWidth;
            if (paddingNeeded < 0) paddingNeeded = 0;

            // The gap is padding plus 7. For example, with a left width of 35 and a visible length
            // of 25 there are 10 + 7 = 17 spaces; with a visible length of 40 the padding floors
            // at 0 and there are still 7.
            int extraSpaces = paddingNeeded + 7;

            return left + new string(' ', extraSpaces) + right;
        }

        /// <summary>
        /// Pads the left text so that only its characters outside the regex matches fill
        /// leftColumnWidth, then appends the right text directly.
        /// </summary>
        string AlignTwoColumnsLP(string left, string right, int leftColumnWidth, int totalWidth)
        {
            // escapeSequenceLength is actually the length left after the regex removes each ESC
            // and up to two following characters; extraLength is then how many characters were
            // removed.
            int escapeSequenceLength = System.Text.RegularExpressions.Regex.Replace(left, @"\x1B[\x00-\xFF]{1,2}", "").Length;

            int extraLength = left.Length - escapeSequenceLength;

            // Adding the removed count to the pad width keeps escape bytes from using up column
            // space. For example, with plain "ABC" and a width of 35, extraLength is 0 and the
            // text is padded to 35 characters.
            return left.PadRight(leftColumnWidth + extraLength) + right;

         }
        /// <summary>
        /// Removes each ESC together with the single character after it.
        /// </summary>
        string StripEscPos(string input)
        {
            return System.Text.RegularExpressions.Regex.Replace(input, @"\x1B.", "");
        }

        /// <summary>
        /// Sends bytes to a Windows printer through the spooler's raw API, skipping the printer
        /// driver's rendering, so escape sequences reach the printer as written.
        /// </summary>
        public class RawPrinterHelper
        {
            // Structure/class to pass to WritePrinter
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
            public class DOCINFOA
            {
                /// <summary>
                /// The Ansi sequential layout and field order must match the Win32 DOC_INFO_1
                /// structure that StartDocPrinter reads at level 1.
                /// </summary>
                [MarshalAs(UnmanagedType.LPStr)]
                public string pDocName;
                [MarshalAs(UnmanagedType.LPStr)]
                public string pOutputFile;
                [MarshalAs(UnmanagedType.LPStr)]
                public string pDataType;
            }

            #region Win32 API declarations
            /// <summary>
            /// The A entry point takes an ANSI printer name, which matches the LPStr marshalling on
            /// szPrinter.
            /// </summary>
            [DllImport("winspool.Drv", EntryPoint = "OpenPrinterA", SetLastError = true, CharSet = CharSet.Ansi)]
            public static extern bool OpenPrinter([MarshalAs(UnmanagedType.LPStr)] string szPrinter, out IntPtr hPrinter, IntPtr pd);

            [DllImport("winspool.Drv", EntryPoint = "ClosePrinter", SetLastError = true)]
            public static extern bool ClosePrinter(IntPtr hPrinter);

            [DllImport("winspool.Drv", EntryPoint = "StartDocPrinter", SetLastError = true, CharSet = CharSet.Ansi)]
            public static extern bool StartDocPrinter(IntPtr hPrinter, Int32 level, [In] DOCINFOA di);

            [DllImport("winspool.Drv", EntryPoint = "EndDocPrinter", SetLastError = true)]
            public static extern bool EndDocPrinter(IntPtr hPrinter);

            [DllImport("winspool.Drv", EntryPoint = "StartPagePrinter", SetLastError = true)]
            public static extern bool StartPagePrinter(IntPtr hPrinter);

            [DllImport("winspool.Drv", EntryPoint = "EndPagePrinter", SetLastError = true)]
            public static extern bool EndPagePrinter(IntPtr hPrinter);

            [DllImport("winspool.Drv", EntryPoint = "WritePrinter", SetLastError = true)]
            public static extern bool WritePrinter(IntPtr hPrinter, IntPtr pBytes, Int32 dwCount, out Int32 dwWritten);
            #endregion

            /// <summary>
            /// Opens the printer, starts a document and a page, writes the bytes and then ends each
            /// step in reverse. The nesting means each End or Close call runs only if its matching
            /// Open or Start succeeded. The result is true only when WritePrinter reports success.
            /// </summary>
            public static bool SendBytesToPrinter(string printerName, byte[] bytes)
            {
                IntPtr hPrinter = IntPtr.Zero;
                // A data type of "RAW" tells the spooler to pass the bytes through unchanged.
                // pOutputFile stays null, so output goes to the printer rather than to a file.
                DOCINFOA di = new DOCINFOA
                {
                    pDocName = "Raw Document",
                    pDataType = "RAW"
                };

                bool success = false;
                Int32 dwWritten = 0;

                try
                {
                    // Open printer
                    if (OpenPrinter(printerName, out hPrinter, IntPtr.Zero))
                    {
                        // Start print job
                        if (StartDocPrinter(hPrinter, 1, di))
                        {
                            // Start page
                            if (StartPagePrinter(hPrinter))
                            {
                                // Write your data
                                IntPtr pUnmanagedBytes = Marshal.AllocCoTaskMem(bytes.Length);
                                // WritePrinter needs unmanaged memory, so the bytes are copied
                                // into a CoTaskMem block that is freed right after the write.
                                Marshal.Copy(bytes, 0, pUnmanagedBytes, bytes.Length);
                                success = WritePrinter(hPrinter, pUnmanagedBytes, bytes.Length, out dwWritten);
                                Marshal.FreeCoTaskMem(pUnmanagedBytes);

                                EndPagePrinter(hPrinter);
                            }
                            EndDocPrinter(hPrinter);
                        }
                        ClosePrinter(hPrinter);
                    }
                }
                catch (Exception ex)
                {
                    // Errors are only written to the console, and the method then returns false.
                    Console.WriteLine("Error sending data to printer: " + ex.Message);
                }

                return success;
            }
        }

        /// <summary>
        /// Refuses to write while another program holds the workbook at the WSLIPPATH path open,
        /// then writes the grid and opens the file in its default application.
        /// </summary>
        private void btnEXCEL_Click(object sender, EventArgs e)
        {
            if (IsFileLocked(weighingslippath))
            {
                MessageBox.Show("The file is currently open. Please close it before proceeding.");
                return;
            }

            if (dgvWSREPORT.Rows.Count > 0)
            {
                GENERATEXCELUSINGCLOSEDXML(dgvWSREPORT, weighingslippath);

                System.Diagnostics.ProcessStartInfo sInfo = new System.Diagnostics.ProcessStartInfo(weighingslippath);
                sInfo.UseShellExecute = true;
                System.Diagnostics.Process.Start(sInfo);
            }

        }
        /// <summary>
        /// A path that does not exist counts as unlocked, since there is nothing to overwrite.
        /// Otherwise the method tries to open the file with FileShare.None, and an IOException
        /// means some other process has it open.
        /// </summary>
        public static bool IsFileLocked(string filePath)
        {
            if (filePath != null && !File.Exists(filePath))
            {
                return false;
            }
            try
            {
                // The empty using block opens the stream and closes it at once; only whether the
                // open throws matters.
                using (FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                }
            }
            catch (IOException)
            {
                return true;
            }
            return false;
        }
        // formatting excel start
        private void GENERATEXCELUSINGCLOSEDXML(DataGridView dgv, string filePath)
        {
            // Writes the grid to a single worksheet: a merged title block in rows 2 to 4, headers
            // in row 5 and one row per grid row from row 6 on. Sheet column n holds grid column n
            // - 1. Any error is shown in a message box and no file is written.
            try
            {
                if (dgvWSREPORT.Rows.Count > 0)
                {
                    // This table is filled from the grid, but only its column count, 14, is used
                    // below.
                    var dt = new DataTable();

                    // Add columns
                    foreach (DataGridViewColumn column in dgvWSREPORT.Columns)
                    {
                        dt.Columns.Add(column.HeaderText);
                    }

                    // Add rows
                    foreach (DataGridViewRow row in dgvWSREPORT.Rows)
                    {
                        DataRow dataRow = dt.NewRow();
                        for (int i = 0; i < dgvWSREPORT.Columns.Count; i++)
                        {
                            dataRow[i] = row.Cells[i].Value;
                        }
                        dt.Rows.Add(dataRow);
                    }

                    using (var workbook = new XLWorkbook())
                    {
                        var worksheet = workbook.Worksheets.Add("WEIGHINGSLIPREPORT");
                        // Row 1 is merged across A to K and left empty above the title rows.
                        worksheet.Range(1, 1, 1, 11).Merge();

                        worksheet.Range("A2", "K2").Merge();
                        worksheet.Range("A2", "K2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Range("A2", "K2").Style.Font.FontName = "Calibri";
                        worksheet.Range("A2", "K2").Style.Font.FontSize = 18;
                        worksheet.Range("A2", "K2").Style.Font.Bold = true;
                        worksheet.Range("A2", "K2").Style.Font.FontColor = XLColor.Black;
                        // organization is the text taken from the LOGIN form's title in Load.
                        worksheet.Range("A2", "K2").Value = organization;

                        worksheet.Range("A3", "K3").Merge();
                        worksheet.Range("A3", "K3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Range("A3", "K3").Style.Font.FontName = "Calibri";
                        worksheet.Range("A3", "K3").Style.Font.FontSize = 16;
                        worksheet.Range("A3", "K3").Style.Font.Bold = true;
                        worksheet.Range("A3", "K3").Style.Font.FontColor = XLColor.Blue;
                        worksheet.Range("A3", "K3").Value = "WEIGHING SLIP REPORT";

                        worksheet.Range("A4", "K4").Merge();
                        worksheet.Range("A4", "K4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Range("A4", "K4").Style.Font.FontName = "Calibri";
                        worksheet.Range("A4", "K4").Style.Font.FontSize = 14;
                        worksheet.Range("A4", "K4").Style.Font.Bold = true;
                        worksheet.Range("A4", "K4").Style.Font.FontColor = XLColor.Crimson;
                        worksheet.Range("A4", "K4").Value = "";

                        // Columns A, L and M hold WS ID, Time and the empty Show column, and are
                        // hidden; the Remove column (N) gets neither a header nor data.
                        worksheet.Column("A").Hide();
                        worksheet.Column("L").Hide();
                        worksheet.Column("M").Hide();

                        // Add headers from DataGridView
                        for (int i = 1; i < dt.Columns.Count + 1; i++)
                        {
                            // Headers 8 to 10 (Gross, Tare and Net Wt.) are right-aligned; 13 and
                            // 14, the image columns, get no header.
                            if (i == 8 || i == 9 || i == 10)
                            {
                                worksheet.Cell(5, i).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                worksheet.Cell(5, i).Style.Font.FontName = "Calibri";
                                worksheet.Cell(5, i).Style.Font.FontSize = 12;
                                worksheet.Cell(5, i).Style.Font.Bold = true;
                                worksheet.Cell(5, i).Value = dgv.Columns[i - 1].HeaderText; ;
                            }
                            if (i == 1 || i == 2 || i == 3 || i == 4 || i == 5 || i == 6 || i == 7 || i == 11 || i == 12)
                            {
                                worksheet.Cell(5, i).Style.Font.FontName = "Calibri";
                                worksheet.Cell(5, i).Style.Font.FontSize = 12;
                                worksheet.Cell(5, i).Style.Font.Bold = true;
                                worksheet.Cell(5, i).Value = dgv.Columns[i - 1].HeaderText; ;
                            }
                        }

                        // Add data rows
                        int currentRow = 6;
                        // Row 6 is the first data row, directly under the headers in row 5.
                        foreach (DataGridViewRow row in dgv.Rows)
                        {
                            // New rows are skipped, though AllowUserToAddRows is off, so the grid
                            // has none.
                            if (!row.IsNewRow)
                            {
                                for (int col = 0; col < dgv.Columns.Count; col++)
                                {
                                    // The "@" text format keeps WB name, RST number and challan
                                    // number as text, so leading zeros and letter prefixes are not
                                    // changed.
                                    if (col == 1 || col == 2 || col == 3)
                                    {
                                        worksheet.Cell(currentRow, col + 1).Style.NumberFormat.Format = "@";
                                        worksheet.Cell(currentRow, col + 1).Value = row.Cells[col].FormattedValue.ToString();
                                    }
                                    // Grid column 10 is WSDate, reformatted as a dd/MM/yyyy
                                    // string; empty dates leave the cell blank.
                                    if (col == 10)
                                    {
                                        // Value
                                        if (!String.IsNullOrEmpty(row.Cells[col].FormattedValue.ToString()))
                                        {
                                            worksheet.Cell(currentRow, col + 1).Value = Convert.ToDateTime(row.Cells[col].FormattedValue.ToString()).ToString("dd/MM/yyyy");
                                        }
                                    }
                                    // Grid column 11 is WSTime, written as the grid shows it under
                                    // an HH:mm format and aligned left.
                                    if (col == 11)
                                    {
                                        // Value
                                        if (!String.IsNullOrEmpty(row.Cells[col].FormattedValue.ToString()))
                                        {
                                            worksheet.Cell(currentRow, col + 1).Style.DateFormat.Format = "HH:mm";
                                            worksheet.Cell(currentRow, col + 1).Value = row.Cells[col].FormattedValue.ToString(); ;
                                            worksheet.Cell(currentRow, col + 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                        }
                                    }
                                    // Grid columns 7 to 9 are the gross, tare and net weights,
                                    // given a two-decimal number format.
                                    if (col == 7 || col == 8 || col == 9)
                                    {
                                        // Set number format to value with two decimals
                                        worksheet.Cell(currentRow, col + 1).Style.NumberFormat.Format = "0.00";

                                        worksheet.Cell(currentRow, col + 1).Value = row.Cells[col].FormattedValue.ToString();
                                    }
                                    // Vehicle number, owner and customer are copied as displayed.
                                    // Grid column 0 (WS ID) and the two image columns are never
                                    // written.
                                    if (col == 4 || col == 5 || col == 6)
                                    {
                                        worksheet.Cell(currentRow, col + 1).Value = row.Cells[col].FormattedValue.ToString();
                                    }
                                }
                                currentRow++;
                            }
                        }

                        // Auto-fit columns
                        worksheet.Columns().AdjustToContents();

                        // Save file
                        workbook.SaveAs(filePath);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is shown; the caller still tries to open the file path
                // afterwards.
                MessageBox.Show(ex.Message);
            }
        }
        // formatting excel end
    }
}
