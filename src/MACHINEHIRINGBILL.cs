/*
 * Builds the Windows Forms screen for machine-hire bills, backed by SQL Server tables. It keeps
 * all state in form fields, and its methods share one connection and one reusable adapter. On load
 * it reads the session from the owner LOGIN form and settings from an INI file, then loads
 * round-off rules and fills the firm, bill-type, settlement-mode and tax combos before asking a
 * stored procedure for the next bill number. The load order matters: the firm is chosen before the
 * numbering call, because that call passes the firm's text as its SubFirm parameter. PassBillNo
 * loads a saved bill of type "BILL-MH" into the two grids and the header fields, calling
 * RECALCULATE three times as the data arrives.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using System.Data;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class MACHINEHIRINGBILL : Form
    {
        /// <summary>
        /// The only connection, built in the constructor from DataLAccess's connection string;
        /// every method closes it in its finally block, so no method leaves it open for the next
        /// one.
        /// </summary>
        SqlConnection con;
        SqlCommand cmd;
        /// <summary>
        /// Shared by every query method and replaced before each query; SqlDataAdapter.Fill opens a
        /// closed connection and closes it again, so only the stored-procedure call opens con by
        /// hand.
        /// </summary>
        SqlDataAdapter da;
        DataSet ds, dsCMPINFO, dsSETTMODE, dsTSN, dsETAX, dsTXN, dsFACTOR1, dsFACTOR2, dsBILLINFO, dsbillto, dspos,
            dsSETTINFO, dsBANKNAME, dsTRIPTYPE,dsDAYTRIP,dsFUEL;
        DataTable dt, dtBILLDETAIL, dtBILLSETTLE, dtBTYPE;

        DataLAccess dlac = new DataLAccess();
        ToolTip toolTip = new ToolTip();

        bool printimage = false;

        /// <summary>
        /// PassBillNo sets these two flags to true for its first two RECALCULATE calls and to false
        /// before the last one; any new caller of RECALCULATE should set them the same way.
        /// </summary>
        bool isFuelAct;
        bool isDiscAct;

        string thid = "";
        string userid, password, gettype;
        string vehicleno, fromdate, todate;
        string bheader, bfooter, otherinfo, imagepath, session, thdate, date;
        string tripdate;
        string taxtype, valuetype, seriesprefix = "";
        string userlevel, organization, buid, mname;
        string getcdr, getccr, frmdt, todt, partyname, partycode, sdw;
        /// <summary>
        /// Trip defaults that hold until other code in the class changes them.
        /// </summary>
        string triprate = "0", tripday = "0", triptype = "Trip";
        /// <summary>
        /// Running amounts start at 0 (the ones without initializers default to 0 as fields).
        /// </summary>
        double vat, vat1, vat2, rate = 0, quantity, cft = 0, totalcft = 0, total = 0, cessper, cessamt;
        double value = 0, caldiscount = 0, calVAT1 = 0, calVAT2 = 0, gettt = 0, nontax = 0;
        double calTaxAmt = 0, calVAT = 0, totquantity = 0, tottaxamt = 0, totnontaxamt = 0;
        double totsgst = 0, totcgst = 0, totigst = 0, totamount = 0, roundtax = 0, roundvalue = 0;

        int row, rowSETT;
        int id;

        /// <summary>
        /// The initial values of billformat, cmpsettamt, billdateenb, billdatetop,
        /// checkonesettmode, dird and defgst last only until the Load handler overwrites them with
        /// whatever IniReadValue returns from section SP.
        /// </summary>
        string ctbtype = "FPARTY";
        string sno = "", phno = "", mobno = "", emailid = "", gstinno = "", cstno = "";
        string helptext = "", tooltipresult = "";
        double settamount;
        double values;
        double getroundvalue;
        double subtotal;
        string tripdateenb = "Y";
        double trAmt;
        double tbAmt;
        string subvalue1 = "0";
        double rndoffatertds = 0;
        double calnetamount = 0;
        double subtotalaftertds;
        string discper = "0";
        string defgst = "";
        /// <summary>
        /// The later INI read replaces this value even when the INI returns something else, so this
        /// default does not survive loading.
        /// </summary>
        string billformat = "GA5-B1";
        string cmpsettamt = "Y", billdate = "", billdateenb = "Y", billdatetop = "N";
        string checkonesettmode = "N";
        double subtotalafterfuel;
        string dramt = "0.00";
        string cramt = "0.00";
        string dird = "4";
        /// <summary>
        /// Holds TH_Uid of the bill PassBillNo loaded, and is emptied at the start of each load, so
        /// it stays empty when the bill number matches no header row.
        /// </summary>
        string obuid = "";
        string pvtype = "Creditor";
        string statetype = "INTRA";
        string passtype = "PARTY CTB";
        string chequeinfo = "", bankinfo = "";
        int prowindex = -1, settrowindex = -1;
        int count = 1;

        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private Label label27;
        private ComboBox cmbFIRM;
        protected TextBox txtBILLTOID;
        private Label label7;
        public TextBox txtBILLTONAME;
        private Label label42;
        public TextBox txtINVOICENO;
        private RadioButton rbtnMODIFY;
        private RadioButton rbtnNEW;
        public DateTimePicker dateBill;
        public TextBox txtDESCRIPTION;
        private Label label32;
        public TextBox txtMACHINENAME;
        private Label label1;
        private Label label10;
        public DateTimePicker dateFrom;
        private Label label2;
        public DateTimePicker dateTo;
        public TextBox txtMONTH;
        private Label label6;
        public TextBox txtRATE;
        private Label label3;
        public Button btnADD;
        private Panel panel1;
        private TextBox txtNETAMOUNT;
        private Label label34;
        private Label label31;
        public TextBox txtSETTREMARK;
        private Label lblBankId;
        private Label label30;
        private PictureBox pbBANKHELP;
        public TextBox txtBANKNAME;
        private Label label28;
        public DateTimePicker dateCHEQUE;
        private TextBox txtCHEQUE;
        private Button btnCLOSE;
        private Button btnDELETE;
        private Button btnRESET;
        private Button btnSAVE;
        private Button btnSETTADD;
        private ComboBox cmbSETTMODE;
        private TextBox txtSETTAMOUNT;
        private DataGridView dgvSETTMODE;
        private DataGridViewButtonColumn dataGridViewButtonColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn Column27;
        private DataGridViewTextBoxColumn Column28;
        private DataGridViewTextBoxColumn Column29;
        private DataGridViewTextBoxColumn Column30;
        private DataGridViewTextBoxColumn Column31;
        public TextBox txtVEHICLENO;
        private Label label4;
        private DataGridView dgvBILL;
        private Label label12;
        private ComboBox cmbTAX;
        private Label label5;
        private TextBox txtNONTAXAMT;
        private TextBox txtTAXAMT;
        private Label label14;
        private Label label13;
        private TextBox txtIGST;
        private TextBox txtCGST;
        private TextBox txtSGST;
        private Label label17;
        private Label label16;
        private Label label15;
        private TextBox txtROUNDOFF;
        private Label label23;
        private Panel panel2;
        public TextBox txtVEHICLETYPE;
        private Label label8;
        private DataGridView dgvVehOwnerList;
        private DataGridView dgvBillToList;
        private PictureBox pbBILLHELP;
        private DataGridViewImageColumn Column22;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column35;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column26;
        private DataGridViewTextBoxColumn Column36;
        private DataGridViewTextBoxColumn Column33;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column12;
        private DataGridViewTextBoxColumn Column13;
        private DataGridViewTextBoxColumn Column14;
        private DataGridViewTextBoxColumn Column15;
        private DataGridViewTextBoxColumn Column16;
        private DataGridViewTextBoxColumn Column17;
        private DataGridViewTextBoxColumn Column18;
        private DataGridViewTextBoxColumn Column19;
        private DataGridViewTextBoxColumn Column20;
        private DataGridViewTextBoxColumn Column21;
        private PictureBox pbPRINT;
        private PictureBox pbSHOW;
        private ComboBox cmbBILLTYPE;
        private Label label9;
        private Label label22;
        private Label label21;
        private Label label24;
        private Label label29;

        /// <summary>
        /// CreateConnection must run first so that dlac.SqlCon exists when its connection string is
        /// copied; con is built before InitializeComponent, so it is ready for any handler the
        /// designer code raises.
        /// </summary>
        public MACHINEHIRINGBILL()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the three values in fields; call it before the form is used if those fields
        /// are needed.
        /// </summary>
        public void DATA(string uid, string pwd, string type)
        {
            userid = uid;
            password = pwd;
            gettype = type;
        }

        /// <summary>
        /// Loads a saved bill by number into the form: line items into dgvBILL, settlement rows
        /// into dgvSETTMODE, then header values such as date, bill type and bill-to party. The
        /// queries filter by bill number, type "BILL-MH", session, the firm combo's text and
        /// organization. So session and organization must already be set, which Load does, and the
        /// firm combo must show the same firm the bill was saved under. If nothing matches, the
        /// grids stay empty and the header controls keep their current values.
        /// </summary>
        public void PassBillNo(string p)
        {
            txtINVOICENO.Text = p;
            try
            {
                // DataSource is set to null before Rows.Clear because DataGridView refuses to
                // clear rows while bound to a source.
                dgvBILL.DataSource = null;
                dgvBILL.Rows.Clear();

                dgvSETTMODE.DataSource = null;
                dgvSETTMODE.Rows.Clear();
                                
                obuid = "";
                isFuelAct = true;
                isDiscAct = true;
                // The first RECALCULATE runs on the emptied grids with both flags true, before any
                // of the bill is loaded.
                RECALCULATE();

                txtINVOICENO.Text = p;

                // Fetches the line-item columns for every row stored under this bill number.
                string strdt1 = "select TH_ID,TH_MACHINENAME,TH_PARTICULAR,TH_VehicleNo,TH_VehicleType,TH_FROMDATE,TH_TODATE,TH_QUANTITY,TH_RATE,TH_TAXCODE,TH_DISCPER,TH_DISCAMT,TH_GROSSAMOUNT,TH_TAX,TH_TAXAMT,TH_NONTAXAMT,TH_TAXPER,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(strdt1, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtINVOICENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "BILL-MH");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dtBILLDETAIL = new DataTable();
                da.Fill(dtBILLDETAIL);
                if (dtBILLDETAIL.Rows.Count > 0)
                {
                    // Columns are mapped by position, 1 to 23, so the designer's column order must
                    // match this list; column 0 gets no data property and keeps its designer
                    // setup.
                    dgvBILL.AutoGenerateColumns = false;

                    dgvBILL.Columns[1].Name = "TH_ID";
                    dgvBILL.Columns[1].DataPropertyName = "TH_ID";

                    dgvBILL.Columns[2].Name = "TH_MACHINENAME";
                    dgvBILL.Columns[2].DataPropertyName = "TH_MACHINENAME";

                    dgvBILL.Columns[3].Name = "TH_PARTICULAR";
                    dgvBILL.Columns[3].DataPropertyName = "TH_PARTICULAR";

                    dgvBILL.Columns[4].Name = "TH_VehicleNo";
                    dgvBILL.Columns[4].DataPropertyName = "TH_VehicleNo";

                    dgvBILL.Columns[5].Name = "TH_VehicleType";
                    dgvBILL.Columns[5].DataPropertyName = "TH_VehicleType";

                    dgvBILL.Columns[6].Name = "TH_FROMDATE";
                    dgvBILL.Columns[6].DataPropertyName = "TH_FROMDATE";

                    dgvBILL.Columns[7].Name = "TH_TODATE";
                    dgvBILL.Columns[7].DataPropertyName = "TH_TODATE";

                    dgvBILL.Columns[8].Name = "TH_QUANTITY";
                    dgvBILL.Columns[8].DataPropertyName = "TH_QUANTITY";

                    dgvBILL.Columns[9].Name = "TH_RATE";
                    dgvBILL.Columns[9].DataPropertyName = "TH_RATE";

                    dgvBILL.Columns[10].Name = "TH_TAXCODE";
                    dgvBILL.Columns[10].DataPropertyName = "TH_TAXCODE";

                    dgvBILL.Columns[11].Name = "TH_DISCPER";
                    dgvBILL.Columns[11].DataPropertyName = "TH_DISCPER";

                    dgvBILL.Columns[12].Name = "TH_DISCAMT";
                    dgvBILL.Columns[12].DataPropertyName = "TH_DISCAMT";

                    dgvBILL.Columns[13].Name = "TH_GROSSAMOUNT";
                    dgvBILL.Columns[13].DataPropertyName = "TH_GROSSAMOUNT";

                    dgvBILL.Columns[14].Name = "TH_TAX";
                    dgvBILL.Columns[14].DataPropertyName = "TH_TAX";

                    dgvBILL.Columns[15].Name = "TH_TAXAMT";
                    dgvBILL.Columns[15].DataPropertyName = "TH_TAXAMT";

                    dgvBILL.Columns[16].Name = "TH_NONTAXAMT";
                    dgvBILL.Columns[16].DataPropertyName = "TH_NONTAXAMT";

                    dgvBILL.Columns[17].Name = "TH_TAXPER";
                    dgvBILL.Columns[17].DataPropertyName = "TH_TAXPER";

                    dgvBILL.Columns[18].Name = "TH_SGSTPER";
                    dgvBILL.Columns[18].DataPropertyName = "TH_SGSTPER";

                    dgvBILL.Columns[19].Name = "TH_SGSTAMT";
                    dgvBILL.Columns[19].DataPropertyName = "TH_SGSTAMT";

                    dgvBILL.Columns[20].Name = "TH_CGSTPER";
                    dgvBILL.Columns[20].DataPropertyName = "TH_CGSTPER";

                    dgvBILL.Columns[21].Name = "TH_CGSTAMT";
                    dgvBILL.Columns[21].DataPropertyName = "TH_CGSTAMT";

                    dgvBILL.Columns[22].Name = "TH_CESSPER";
                    dgvBILL.Columns[22].DataPropertyName = "TH_CESSPER";

                    dgvBILL.Columns[23].Name = "TH_CESSAMT";
                    dgvBILL.Columns[23].DataPropertyName = "TH_CESSAMT";

                    // Binding happens only when rows came back; with no rows the grid stays
                    // cleared from above.
                    dgvBILL.DataSource = dtBILLDETAIL;
                }

                // Settlement lines are stored apart from the trip history, keyed by bill number
                // with SETTFORM "BILL-MH".
                string strdt2 = "select SETTBILLMODE,SETTBILLAMOUNT,SETTCHEQUE,SETTCHEQUEDATE,SETTBANKID,SETTBANKNAME,SETTREMARK from PCSNP_SETTBILLMASTER where SETTBILLNO=@SETTBILLNO and SETTFORM=@SETTFORM and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                da = new SqlDataAdapter(strdt2, con);
                da.SelectCommand.Parameters.AddWithValue("@SETTBILLNO", txtINVOICENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@SETTFORM", "BILL-MH");
                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@FIRM", organization);
                dtBILLSETTLE = new DataTable();
                da.Fill(dtBILLSETTLE);
                if (dtBILLSETTLE.Rows.Count > 0)
                {
                    // As with dgvBILL, mapping starts at column 1, so columns 1 to 7 must stay in
                    // this order in the designer.
                    dgvSETTMODE.AutoGenerateColumns = false;

                    dgvSETTMODE.Columns[1].Name = "SETTBILLMODE";
                    dgvSETTMODE.Columns[1].DataPropertyName = "SETTBILLMODE";

                    dgvSETTMODE.Columns[2].Name = "SETTBILLAMOUNT";
                    dgvSETTMODE.Columns[2].DataPropertyName = "SETTBILLAMOUNT";

                    dgvSETTMODE.Columns[3].Name = "SETTCHEQUE";
                    dgvSETTMODE.Columns[3].DataPropertyName = "SETTCHEQUE";

                    dgvSETTMODE.Columns[4].Name = "SETTCHEQUEDATE";
                    dgvSETTMODE.Columns[4].DataPropertyName = "SETTCHEQUEDATE";

                    dgvSETTMODE.Columns[5].Name = "SETTBANKID";
                    dgvSETTMODE.Columns[5].DataPropertyName = "SETTBANKID";

                    dgvSETTMODE.Columns[6].Name = "SETTBANKNAME";
                    dgvSETTMODE.Columns[6].DataPropertyName = "SETTBANKNAME";

                    dgvSETTMODE.Columns[7].Name = "SETTREMARK";
                    dgvSETTMODE.Columns[7].DataPropertyName = "SETTREMARK";

                    dgvSETTMODE.DataSource = dtBILLSETTLE;
                }

                // The second RECALCULATE runs with both grids filled and the flags still true.
                RECALCULATE();

                // DISTINCT collapses the repeated header values of a multi-row bill; only the
                // first returned row is read below, so if rows differ in these fields, whichever
                // row comes first wins.
                string strdt3 = "select distinct TH_Prefix,TH_Date,TH_AMOUNT,TH_TDSROUNDOFF,TH_BillToId,TH_BillToName,TH_Uid,TH_EntryType,TH_BillType from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(strdt3, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtINVOICENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "BILL-MH");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dsBILLINFO = new DataSet();
                da.Fill(dsBILLINFO, "PCSNP_TRIPHISTORY");
                if (dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows.Count > 0)
                {
                    seriesprefix = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Prefix"].ToString();
                    // The date goes through its string form, so parsing follows the current
                    // culture's date format.
                    dateBill.Value = Convert.ToDateTime(dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Date"].ToString());
                    // Setting Text on the bound bill-type combo shows the stored type even if
                    // BINDBILLTYPE listed it differently.
                    cmbBILLTYPE.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_BillType"].ToString();

                    txtBILLTOID.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_BillToId"].ToString();
                    txtBILLTONAME.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_BillToName"].ToString();

                    obuid = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Uid"].ToString();
                }

                // The flags are switched off for the final RECALCULATE, now that the header fields
                // are filled too.
                isFuelAct = false;
                isDiscAct = false;

                RECALCULATE();

                dateBill.Focus();
            }
            catch (SqlException e1)
            {
                // The numbered titles tell the two catch blocks of this method apart in the
                // message box.
                MessageBox.Show(e1.Message, "ERROR 340", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "ERROR 344", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on success and failure alike; closing an already closed SqlConnection does
                // nothing, so this is harmless after the adapters closed it.
                con.Close();
            }
        }

        public void PassBankCode(string p)
        {
            lblBankId.Text = p;
        }

        /// <summary>
        /// Reads the login context, loads settings and lookup lists, then fetches the next bill
        /// number. Everything sits in one try, so the first exception skips every later step and
        /// shows only its message.
        /// </summary>
        private void MACHINEHIRINGBILL_Load(object sender, EventArgs e)
        {
            try
            {
                // The form must be shown with a LOGIN owner: a null Owner makes the next line
                // throw NullReferenceException, and another owner type throws
                // InvalidCastException; both end up in the general catch.
                LOGIN pp = (LOGIN)Owner;
                date = pp.label9.Text;

                userlevel = pp.lbluserlevel.Text;
                // Takes the owner's caption text after "->", e.g. "Main->Firm A" gives "Firm A".
                // Without "->", IndexOf returns -1 and the +2 skips just the first character, e.g.
                // "Login" gives "ogin".
                organization = pp.Text.Substring(pp.Text.IndexOf("->") + 2);

                session = pp.label13.Text;
                buid = pp.lbluid.Text;

                mname = Environment.MachineName;

                // The settings file path is fixed, so the INI must exist at this location on every
                // machine that runs the form.
                CLASS.IniFile ini = new CLASS.IniFile("C:\\TMSOFTWAREREPORTS\\SETTING.ini");
                defgst = ini.IniReadValue("SP", "DEFGST");
                billformat = ini.IniReadValue("SP", "BILLFORMAT");
                cmpsettamt = ini.IniReadValue("SP", "CMPSETTAMT");
                billdateenb = ini.IniReadValue("SP", "BILLDATEENB");
                billdatetop = ini.IniReadValue("SP", "BILLDATETOP");
                checkonesettmode = ini.IniReadValue("SP", "CHECKONESETTMODE");
                dird = ini.IniReadValue("SP", "DIRD");

                string strdt1 = "select RoundOffTax,RoundOffValue,Tax_Type,Value_Type from PCSNP_ROUNDOFF";
                da = new SqlDataAdapter(strdt1, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ROUNDOFF");
                if (ds.Tables["PCSNP_ROUNDOFF"].Rows.Count > 0)
                {
                    roundtax = Convert.ToDouble(ds.Tables["PCSNP_ROUNDOFF"].Rows[0]["RoundOffTax"].ToString());
                    roundvalue = Convert.ToDouble(ds.Tables["PCSNP_ROUNDOFF"].Rows[0]["RoundOffValue"].ToString());
                    taxtype = ds.Tables["PCSNP_ROUNDOFF"].Rows[0]["Tax_Type"].ToString();
                    valuetype = ds.Tables["PCSNP_ROUNDOFF"].Rows[0]["Value_Type"].ToString();
                }

                // Must run before the firm text is set below, because binding sets SelectedIndex
                // to -1, which would wipe any text chosen earlier.
                BINDCOMPANY();

                // Picks the firm name from the first organization row whose User_Level is 'T'; if
                // none exists, the firm combo stays unselected.
                string strdt2 = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(strdt2, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }

                BINDBILLTYPE();
                BINDSETTMODE();
                // BINDTAX reads statetype, so statetype must be set before this call;
                // GETBILLSERIESBIND comes last because it needs session, organization and the firm
                // text already in place.
                BINDTAX();

                GETBILLSERIESBIND();

                // Fixed pixel sizes and positions for the two pop-up lists, applied here and not
                // in the designer.
                dgvVehOwnerList.Size = new Size(564, 317);
                dgvVehOwnerList.Location = new Point(655, 207);

                dgvBillToList.Size = new Size(844, 334);
                dgvBillToList.Location = new Point(137, 140);

                this.ActiveControl = cmbFIRM;

            }
            catch (SqlException e2)
            {
                MessageBox.Show(e2.Message);
            }
            catch (Exception e3)
            {
                MessageBox.Show(e3.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Fills cmbFIRM from PCSNP_FIRM and leaves nothing selected. With an empty table the combo
        /// keeps whatever binding it had before.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                string strdt1 = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(strdt1, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    cmbFIRM.SelectedIndex = -1;
                }
            }
            catch (SqlException e1)
            {
                MessageBox.Show(e1.Message);
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Clears the binding first, so with an empty PCSNP_SETTLEMENTMASTER the combo ends with no
        /// items instead of old ones; it leaves nothing selected.
        /// </summary>
        private void BINDSETTMODE()
        {
            try
            {
                cmbSETTMODE.DataSource = null;

                string strdt1 = "select Settlement_Code from PCSNP_SETTLEMENTMASTER";
                da = new SqlDataAdapter(strdt1, con);
                dsSETTMODE = new DataSet();
                da.Fill(dsSETTMODE, "PCSNP_SETTLEMENTMASTER");
                if (dsSETTMODE.Tables["PCSNP_SETTLEMENTMASTER"].Rows.Count > 0)
                {
                    cmbSETTMODE.DataSource = dsSETTMODE.Tables["PCSNP_SETTLEMENTMASTER"];
                    cmbSETTMODE.DisplayMember = "Settlement_Code";
                    cmbSETTMODE.SelectedIndex = -1;
                }
            }
            catch (SqlException e1)
            {
                MessageBox.Show(e1.Message.ToString());
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Lists active tax structures for statetype, plus the 'NE' ones, sorted by code. It then
        /// selects index 0, so the alphabetically first code becomes the default tax whenever any
        /// row exists.
        /// </summary>
        private void BINDTAX()
        {
            try
            {
                cmbTAX.DataSource = null;

                string strdt1 = "select Tax_Structure_Code from PCSNP_TAXSTRUCTURE where Status='A-Active' and( STType=@STType or STType='NE') order by Tax_Structure_Code";
                da = new SqlDataAdapter(strdt1, con);
                da.SelectCommand.Parameters.AddWithValue("@STType", statetype);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_TAXSTRUCTURE");
                if (ds.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                {
                    cmbTAX.DataSource = ds.Tables["PCSNP_TAXSTRUCTURE"];
                    cmbTAX.DisplayMember = "Tax_Structure_Code";
                    cmbTAX.SelectedIndex = 0;
                }
            }
            catch (SqlException e1)
            {
                MessageBox.Show(e1.Message.ToString());
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Lists the TYPENAME values of PCSNP_TYPEID rows of TYPE "BILL" and preselects the first
        /// one. Unlike the settlement and tax combos, the old binding is not cleared, so an empty
        /// result leaves the previous list in place.
        /// </summary>
        private void BINDBILLTYPE()
        {
            try
            {
                string strdt1 = "select TYPENAME from PCSNP_TYPEID WHERE TYPE=@TYPE";
                da = new SqlDataAdapter(strdt1, con);
                da.SelectCommand.Parameters.AddWithValue("@TYPE", "BILL");
                dtBTYPE = new DataTable();
                da.Fill(dtBTYPE);
                if (dtBTYPE.Rows.Count > 0)
                {
                    cmbBILLTYPE.DataSource = dtBTYPE;
                    cmbBILLTYPE.DisplayMember = "TYPENAME";
                    cmbBILLTYPE.SelectedIndex = 0;
                }
            }
            catch (SqlException e1)
            {
                MessageBox.Show(e1.Message.ToString());
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Asks the GETBILLSERIES stored procedure for the current prefix and number of the
        /// "Bill(MH)" series for this session and firm, and puts the number into the invoice box.
        /// </summary>
        private void GETBILLSERIESBIND()
        {
            try
            {
                cmd = new SqlCommand("GETBILLSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.AddWithValue("@Transaction_Description", "Bill(MH)");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);

                // Both outputs are declared as VarChar of length 30; the procedure's values are
                // cut to that size if longer.
                cmd.Parameters.Add("@CurrPrefix", SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrPrefix"].Direction = ParameterDirection.Output;
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;

                // ExecuteNonQuery, unlike Fill, needs an open connection, so it is opened and
                // closed around the call by hand.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                // Output values are read only after the call has run; if the procedure leaves
                // @CurrNo NULL, DBNull.ToString() gives an empty string and the invoice box is
                // blanked.
                txtINVOICENO.Text = cmd.Parameters["@CurrNo"].Value.ToString();

            }
            catch (SqlException e1)
            {
                // Database errors and any other failures both leave txtINVOICENO as it was and
                // show only the message.
                MessageBox.Show(e1.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
    }
}
