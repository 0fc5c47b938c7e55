/*
 * Builds an inward bill on a Windows Forms screen from bilty entries that other code pushes in one
 * at a time. The push goes through PASSCTB, which takes the full set of values, or PASSOLDCTB,
 * which takes a shorter set. Each call loads its arguments into the entry boxes and checks the
 * required fields in a fixed order. It stops at the first empty one. When all checks pass, it runs
 * GetGST, GETCALCULATE and RECALCULATE, then clears the boxes for the next entry. The constructor
 * builds a SqlConnection from DataLAccess's connection string, and DATA stores the caller's user
 * id, password and type.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ClosedXML.Excel;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYTOINWARDTWO : Form
    {
        /// <summary>
        /// Gets its connection string from dlac in the constructor; nothing shown opens or closes
        /// it.
        /// </summary>
        SqlConnection con;
        SqlCommand cmd;
        SqlDataAdapter da;
        DataSet ds, dsSOURCE, dsDESTINATION, dsPARTICULAR, dsCMPINFO, dsSETTMODE, dsFROMLOCATION, dsTOLOCATION, dsFPID, dsTPID, dsTSN, dsETAX, dsTXN, dsFACTOR1, dsFACTOR2, dsBILLINFO, dsbillto, dspos, dsSETTINFO, dsBANKNAME, dsTRIPTYPE, dsDAYTRIP, dsFUEL;
        DataTable dt, dtMENU, dtBILLDETAIL, dtSD, dtSource, dtDestination;

        bool printimage, isFuelAct, isDiscAct, deleteinwardbillbilty, deleteinwardbill;
        /// <summary>
        /// userid, password and gettype are set only through DATA and stay null until it has been
        /// called.
        /// </summary>
        string userid, password, gettype, vehicleno, fromdate, todate, bheader, bfooter, otherinfo, imagepath, session, thdate, date, tripdate, taxon, tsn, taxon1, stax, stax1, cumtype, cumtype1, Structaxtype, Structaxtype1, taxod, taxtype, valuetype, userlevel, organization, buid, mname, getcdr, getccr, frmdt, todt, partyname, partycode, sdw;
        double vat, vat1, vat2, rate, quantity, total, cessper, cessamt, value, caldiscount, calVAT1, calVAT2, gettt, nontax, calTaxAmt, calVAT, totquantity, tottaxamt, totnontaxamt, totsgst, totcgst, totigst, gettotloading, gettotunloading, gettotdiesel, gettotadblue, gettotcash, totamount, roundtax, roundvalue, settamount, values, getroundvalue, subtotal, trAmt, tbAmt, rndoffatertds, calnetamount, subtotalaftertds, subtotalafterfuel;
        int row, id;
        DataLAccess dlac = new DataLAccess();
        ToolTip toolTip = new ToolTip();

        /// <summary>
        /// thid holds the id passed in by PASSCTB or PASSOLDCTB. It is reset to an empty string
        /// only once that entry passes validation, so an entry that fails keeps it set until the
        /// next call overwrites it.
        /// </summary>
        string thid = "", seriesprefix = "", triprate = "0", tripday = "0", triptype = "Trip", ctbtype = "FPARTY", sno = "", phno = "", mobno = "", emailid = "", gstinno = "", cstno = "", helptext = "", tooltipresult = "", tripdateenb = "Y", subvalue1 = "0", discper = "0", defgst = "";
        /// <summary>
        /// bbvisbdef and bbvisblul gate PASSCTB: unless a flag is exactly "Y", the AdBlue or
        /// loading/unloading amounts are written as "0" whatever the caller sends. Both start as
        /// "N".
        /// </summary>
        string billformat = "GA5-B1", cmpsettamt = "Y", billdate = "", billdateenb = "Y", billdatetop = "N", checkonesettmode = "N", dramt = "0.00", cramt = "0.00", obuid = "", pvtype = "Creditor", statetype = "INTRA", passtype = "PARTY CTB", chequeinfo = "", bankinfo = "", dird = "4", bbvisbfuel = "N", bbvisbcash = "N", bbvisblul = "N", bbvisbrst = "N", bbvisbdef = "N", inwbauto = "N";
        int prowindex = -1, count = 1, alloweddecimalw = 2, alloweddecimalr = 2;

        #region Controls

        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private PictureBox pbBILLHELP;
        private Label label42;
        private RadioButton rbtnMODIFY;
        private RadioButton rbtnNEW;
        private Label label2;
        public DateTimePicker dateBill;
        public TextBox txtVEHICLENO;
        private Label label1;
        private Label label7;
        public TextBox txtBILLTONAME;
        public TextBox txtTAREWEIGHT;
        private Label label5;
        private Label label6;
        public TextBox txtRATE;
        public TextBox txtNETWEIGHT;
        private Label label11;
        /// <summary>
        /// Holds the bill rows; its selection is cleared after each accepted entry and DGVCLEAR
        /// empties it.
        /// </summary>
        private DataGridView dgvBILL;
        private ComboBox cmbTAX;
        private Label label12;
        private TextBox txtROUNDOFF;
        private Label label23;
        private TextBox txtGROSSAMOUNT;
        private TextBox txtIGST;
        private TextBox txtCGST;
        private TextBox txtSGST;
        private TextBox txtNONTAXAMT;
        private TextBox txtTAXAMT;
        private TextBox txtTOTQTY;
        private Label label18;
        private Label label17;
        private Label label16;
        private Label label15;
        private Label label14;
        private Label label13;
        private Label label20;
        private Button btnCLOSE;
        private Button btnDELETE;
        private Button btnRESET;
        private Button btnSAVE;
        public TextBox txtREFERENCENO;
        protected TextBox txtBILLTOID;
        private Button btnBILTYCTB;
        public Button btnADD;
        private Label label25;
        public TextBox txtGROSSWEIGHT;
        private Label label27;
        private ComboBox cmbFIRM;
        private Panel panel1;
        private Button btnLEDGER;
        private Label label32;
        private TextBox txtNETAMOUNT;
        private Label label34;
        private TextBox textBox1;
        private Label label37;
        public DateTimePicker dateBilty;
        private Label label9;
        private Label label10;
        private ComboBox cmbBILLEDTYPE;
        public TextBox txtBILTYNO;
        public TextBox txtHSN;
        private Label label8;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        public TextBox txtMATERIAL;
        private Label label3;
        public TextBox txtINVOICENO;
        private Label label4;
        public DateTimePicker dateLedgerEntry;
        private Label label19;
        private Label label21;
        private TextBox txtDESTINATIONID;
        public TextBox txtDESTINATIONNAME;
        private TextBox txtSOURCEID;
        public TextBox txtSOURCENAME;
        private PictureBox pbPRINT;
        private PictureBox pbSHOW;
        private Button btnPREVIEW;
        private TextBox txtSHORTAGE;
        private Label label22;
        private TextBox txtOTHEXP;
        private Label label24;
        private TextBox txtREMARK;
        private Label label31;
        private TextBox txtISFUEL;
        private Label label26;
        private ComboBox cmbSHORTAGEAL;
        private ComboBox cmbFUELAL;
        private ComboBox cmbEXPENSEAL;
        private ComboBox cmbEXTRAAL;
        private TextBox txtEXTRA;
        private TextBox txtEXTRALABEL3;
        private TextBox txtEXTRALABEL4;
        private TextBox txtEXTRALABEL1;
        private TextBox txtEXTRALABEL2;
        public ComboBox cmbBILLFORMAT;
        private Label label39;
        private CheckBox chkAdjFuel;
        public TextBox txtDieselAmt;
        private Label label38;
        private CheckBox chkAdjCash;
        public TextBox txtDriverCash;
        private Label label28;
        public TextBox txtUNLOADINGCHG;
        private Label label44;
        public TextBox txtLOADINGCHG;
        private Label label43;
        private Label label45;
        private TextBox txtRSTNO;
        public TextBox txtADBLUE;
        private Label label46;
        private Label label47;
        private TextBox txtMOIST;
        private DataGridViewImageColumn Column22;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column35;
        private DataGridViewTextBoxColumn Column34;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column26;
        private DataGridViewTextBoxColumn Column27;
        private DataGridViewTextBoxColumn Column33;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column24;
        private DataGridViewTextBoxColumn Column25;
        private DataGridViewTextBoxColumn Column42;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column6;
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
        private DataGridViewTextBoxColumn Column23;
        private DataGridViewTextBoxColumn Column32;
        private DataGridViewTextBoxColumn Column28;
        private DataGridViewCheckBoxColumn Column29;
        private DataGridViewTextBoxColumn Column30;
        private DataGridViewCheckBoxColumn Column31;
        private DataGridViewTextBoxColumn Column36;
        private DataGridViewTextBoxColumn Column37;
        private DataGridViewTextBoxColumn Column38;
        private DataGridViewTextBoxColumn Column39;
        private DataGridViewTextBoxColumn Column40;
        private DataGridViewTextBoxColumn Column41;
        private DataGridView dgvVehOwnerList;
        private DataGridView dgvMaterialList;
        private DataGridView dgvBillToList;
        private DataGridView dgvSourceList;
        private DataGridView dgvDestinationList;
        #endregion

        #region Default

        /// <summary>
        /// dlac.CreateConnection must run before SqlCon is read, because con's connection string is
        /// copied from it. The form's controls exist only after InitializeComponent returns.
        /// </summary>
        public BILTYTOINWARDTWO()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        
        /// <summary>
        /// Stores the arguments as given, with no checks; a null argument stays null in its field.
        /// </summary>
        public void DATA(string uid, string pwd, string type)
        {
            userid=uid;
            password=pwd;
            gettype=type;
        }
        #endregion

        #region Quick CTB Connection

        /// <summary>
        /// Fills the boxes from a shorter set of values, then validates them and stops at the first
        /// failure. A failed check leaves the loaded values in place for correction. Only a full
        /// pass recomputes totals and clears the boxes.
        /// </summary>
        public void PASSOLDCTB(string thpumpprid, string vehno, string floc, string tloc, string material, string day, string type, string rate, string sac, string tax)
        {
            thid = thpumpprid;
            txtVEHICLENO.Text = vehno;
            txtMATERIAL.Text = material;
            // The sac value lands in the gross weight box and day in the tare weight box; the
            // checks below report the tare box as days/trip.
            txtGROSSWEIGHT.Text = sac;
            txtTAREWEIGHT.Text = day;
            // Example: rate "" becomes "0" and tax null becomes "NT". A rate of "  " is kept as
            // is, trims to empty and stops at the rate check below.
            txtRATE.Text = string.IsNullOrEmpty(rate) ? "0" : rate;
            cmbTAX.Text = string.IsNullOrEmpty(tax) ? "NT" : tax;
            // The bill number is required only in modify mode; in new mode an empty reference
            // number passes this check.
            if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()) && rbtnMODIFY.Checked == true)
            {
                MessageBox.Show("BILL NO. SHOULDN'T EMPTY");
            }
            else if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("VEHICLE NO. SHOULDN'T EMPTY", txtVEHICLENO);
                txtVEHICLENO.Focus();
            }
            else if (string.IsNullOrEmpty(txtTAREWEIGHT.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("DAYS/TRIP SHOULDN'T EMPTY", txtTAREWEIGHT);
                txtTAREWEIGHT.Focus();
            }
            else if (string.IsNullOrEmpty(txtRATE.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("RATE DAYS/TRIP SHOULDN'T EMPTY", txtRATE);
                txtRATE.Focus();
            }
            else
            {
                // The three calculation calls run before the boxes are cleared, so they work on
                // this entry's values; moving the clearing above them would leave them with empty
                // boxes.
                GetGST();
                GETCALCULATE();
                RECALCULATE();
                dgvBILL.ClearSelection();
                // Readies the form for the next entry. cmbTAX is not cleared, so the next entry
                // starts with this entry's tax.
                txtBILTYNO.Text = "";
                txtVEHICLENO.Text = "";
                txtMATERIAL.Text = "";
                txtGROSSWEIGHT.Text = "";
                txtTAREWEIGHT.Text = "";
                txtMOIST.Text = "";
                txtNETWEIGHT.Text = "";
                txtRATE.Text = "";
                thid = "";
                txtBILTYNO.Focus();
            }
        }

        /// <summary>
        /// Copies every argument into its box, substitutes "0" for empty numbers and applies the
        /// visibility flags. It then validates in order, stopping at the first empty required
        /// field. adjfuel and adjcash must be non-null because Equals is called on them. The same
        /// holds for adjload, adjunload and adjadblue whenever their flag is "Y".
        /// </summary>
        public void PASSCTB(string biltyid, string biltydate, string biltyno, string vehno, string sourceid, string sourcename, string destinationid, string destinationame, string material, string grosswt, 
            string tarewt, string lwper, string netwt, string billrate, string rstno, string fuelamt, string adbluedefamt, string drivercash, string loadingrate, string loadingamt, 
            string unloadingrate, string unloadingamt, string billedtype, string hsnsac, string tax, string adjfuel, string adjcash, string adjload, string adjunload, string adjadblue)
        {
            thid = biltyid;

            dateBilty.Text = biltydate;
            txtBILTYNO.Text = biltyno;
            txtVEHICLENO.Text = vehno;
            txtSOURCEID.Text = sourceid;
            txtSOURCENAME.Text = sourcename;
            txtDESTINATIONID.Text = destinationid;
            txtDESTINATIONNAME.Text = destinationame;
            txtMATERIAL.Text = material;
            txtHSN.Text = hsnsac;
            // Because empty weights become "0", the weight checks below fire only for values made
            // of spaces. For example, "  " stays as given and trims to empty.
            txtGROSSWEIGHT.Text = string.IsNullOrEmpty(grosswt) ? "0" : grosswt;
            txtTAREWEIGHT.Text = string.IsNullOrEmpty(tarewt) ? "0" : tarewt;
            txtMOIST.Text = string.IsNullOrEmpty(lwper) ? "0" : lwper;
            txtNETWEIGHT.Text = string.IsNullOrEmpty(netwt) ? "0" : netwt;
            txtRATE.Text = string.IsNullOrEmpty(billrate) ? "0" : billrate;
            txtRSTNO.Text = rstno;
            txtDieselAmt.Text = string.IsNullOrEmpty(fuelamt) ? "0" : fuelamt;
            // This is a nested conditional. With bbvisbdef "Y" and adjadblue exactly "True", the
            // amount is kept, and an empty amount gives "0". Any other flag value, or "False" or
            // "true", gives "0", since the comparison is case-sensitive.
            txtADBLUE.Text = bbvisbdef == "Y" ? adjadblue.Equals("True") ? (string.IsNullOrEmpty(adbluedefamt) ? "0" : adbluedefamt) : "0" : "0";
            txtDriverCash.Text = string.IsNullOrEmpty(drivercash) ? "0" : drivercash;
            // Loading and unloading share bbvisblul but each has its own adjust flag. Example:
            // flag "Y", adjload "True", loadingamt "150" gives 150 here, while adjunload "False"
            // gives 0 for unloading.
            txtLOADINGCHG.Text = bbvisblul == "Y" ? adjload.Equals("True") ? (string.IsNullOrEmpty(loadingamt) ? "0" : loadingamt) : "0" : "0";
            txtUNLOADINGCHG.Text = bbvisblul == "Y" ? adjunload.Equals("True") ? (string.IsNullOrEmpty(unloadingamt) ? "0" : unloadingamt) : "0" : "0";
            cmbTAX.Text = string.IsNullOrEmpty(tax) ? "NT" : tax;
            cmbBILLEDTYPE.Text = billedtype;
            // Only the exact string "True" checks these boxes; both are reset to false after an
            // accepted entry.
            chkAdjFuel.Checked = adjfuel.Equals("True") ? true : false;
            chkAdjCash.Checked = adjcash.Equals("True") ? true : false;

            // In modify mode an invoice number is required before any entry is accepted. The
            // message box returns without clearing, so all loaded values stay in the boxes.
            if (string.IsNullOrEmpty(txtINVOICENO.Text.Trim()) && rbtnMODIFY.Checked==true)
            {
                MessageBox.Show("INVOICE NO. SHOULDN'T EMPTY");
            }
            else if (string.IsNullOrEmpty(txtBILTYNO.Text.Trim()))
            {
                toolTip.ToolTipTitle="EMPTY";
                toolTip.Show("BILTY NO. SHOULDN'T EMPTY", txtBILTYNO);
                txtBILTYNO.Focus();
            }
            else if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                toolTip.ToolTipTitle="EMPTY";
                toolTip.Show("VEHICLE NO. SHOULDN'T EMPTY", txtVEHICLENO);
                txtVEHICLENO.Focus();
            }
            else if (string.IsNullOrEmpty(txtGROSSWEIGHT.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("LR WEIGHT SHOULDN'T EMPTY", txtGROSSWEIGHT);
                txtGROSSWEIGHT.Focus();
            }
            else if (string.IsNullOrEmpty(txtTAREWEIGHT.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("RECEIVED WEIGHT SHOULDN'T EMPTY", txtTAREWEIGHT);
                txtTAREWEIGHT.Focus();
            }
            else if (string.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("BILL WEIGHT SHOULDN'T EMPTY", txtNETWEIGHT);
                txtNETWEIGHT.Focus();
            }
            else if (string.IsNullOrEmpty(txtRATE.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("BILL RATE SHOULDN'T EMPTY", txtRATE);
                txtRATE.Focus();
            }
            else
            {
                // Recalculation reads the boxes just filled, so it must come before the clearing
                // below.
                GetGST();
                GETCALCULATE();
                RECALCULATE();
                dgvBILL.ClearSelection();
                // Clears every entry box and both adjust checks. dateBilty, cmbTAX and
                // cmbBILLEDTYPE keep their values for the next entry. Focus moves to the source id
                // box, where the next entry starts.
                txtSOURCEID.Text = "";
                txtSOURCENAME.Text = "";
                txtDESTINATIONID.Text = "";
                txtDESTINATIONNAME.Text = "";
                txtBILTYNO.Text = "";
                txtVEHICLENO.Text = "";
                txtMATERIAL.Text = "";
                txtHSN.Text = "";
                txtGROSSWEIGHT.Text = "";
                txtTAREWEIGHT.Text = "";
                txtMOIST.Text = "";
                txtNETWEIGHT.Text = "";
                txtRATE.Text = "";
                txtRSTNO.Text = "";
                txtLOADINGCHG.Text = "";
                txtUNLOADINGCHG.Text = "";
                txtADBLUE.Text = "";
                txtDieselAmt.Text = "";
                chkAdjFuel.Checked = false;
                txtDriverCash.Text = "";
                chkAdjCash.Checked = false;
                thid = "";
                txtSOURCEID.Focus();
            }
        }

        /// <summary>
        /// Unbinds the grid before removing rows. DataGridView.Rows.Clear throws
        /// InvalidOperationException while a DataSource is set, so these two lines must stay in
        /// this order.
        /// </summary>
        public void DGVCLEAR()
        {
            dgvBILL.DataSource = null;
            dgvBILL.Rows.Clear();
        }
        #endregion
    }
}
