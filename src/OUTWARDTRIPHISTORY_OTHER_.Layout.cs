using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class OUTWARDTRIPHISTORY_OTHER_ : Form
    {
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ComboBox cmbFIRM;
        private PictureBox pbREFERSH;
        public DateTimePicker dateTrip;
        private RadioButton rbtnNEW;
        private RadioButton rbtnMODIFY;
        private TextBox txtTRIPNO;
        private PictureBox pbTRIPHELP;
        public TextBox txtVEHICLENO;
        private PictureBox pbVEHICLENO;
        private ComboBox cmbVEHICLETYPE;
        public TextBox txtVEHPROID;
        private PictureBox pbVEHPROHELP;
        private TextBox txtVEHPRONAME;
        private TextBox txtVehTripRate;
        private TextBox txtDRIVERID;
        private TextBox txtDRIVERNAME;
        private TextBox txtHELPERID;
        private TextBox txtHELPERNAME;
        public TextBox txtFROMPARTYID;
        private PictureBox pbFROMPARTY;
        private TextBox txtFROMPARTYNAME;
        private ComboBox cmbFROMLOCATION;
        private TextBox txttripFRate;
        public TextBox txtTOPARTYID;
        private PictureBox pbTOPARTY;
        private TextBox txtTOPARTYNAME;
        private ComboBox cmbTOLOCATION;
        private TextBox txttripTRate;
        private TextBox txtREMARK;
        private ComboBox cmbPARTICULAR;
        private ComboBox cmbROYALTYTYPE;
        private TextBox txtROYALTYAMOUNT;
        private ComboBox cmbSHIFT;
        private TextBox txtTOTTRIP;
        private ComboBox cmbTRIPTYPE;
        private TextBox txtSLIPNO;
        private TextBox txtOWNSLIPNO;
        private TextBox txtTOTWEIGHT;
        private TextBox txtGROSSWEIGHT;
        private TextBox txtNETWEIGHT;
        private DateTimePicker dateIN;
        private DateTimePicker timeIN;
        private DateTimePicker dateOUT;
        private DateTimePicker timeOUT;
        private TextBox txtRATED;
        private TextBox txtQUANTITYD;
        private TextBox txtAMOUNTD;
        private TextBox txtTRIPREMARK;
        private Button btnADDTHTRIP;
        private PictureBox pbRESETTRIPINDEX;
        private DataGridView dgvTHDETAIL;
        private DataGridView dgvSLIPSEARCH;
        private Button btnSAVE;
        private Button btnRESET;
        private Button btnDELETE;
        private Button btnCLOSE;
        private ToolStrip toolStrip1;
        private System.ComponentModel.IContainer components;
        private ToolTip toolTipTitle;

        public OUTWARDTRIPHISTORY_OTHER_()
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Plain layout: labels beside their fields, look-up grids under the box they serve.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            toolTipTitle = new ToolTip(components);
            toolStrip1 = new ToolStrip();
            toolStripClose = new ToolStripButton();
            toolStripNew = new ToolStripButton();
            cmbFIRM = new ComboBox();
            pbREFERSH = new PictureBox();
            dateTrip = new DateTimePicker();
            rbtnNEW = new RadioButton();
            rbtnMODIFY = new RadioButton();
            txtTRIPNO = new TextBox();
            pbTRIPHELP = new PictureBox();
            txtVEHICLENO = new TextBox();
            pbVEHICLENO = new PictureBox();
            cmbVEHICLETYPE = new ComboBox();
            txtVEHPROID = new TextBox();
            pbVEHPROHELP = new PictureBox();
            txtVEHPRONAME = new TextBox();
            txtVehTripRate = new TextBox();
            txtDRIVERID = new TextBox();
            txtDRIVERNAME = new TextBox();
            txtHELPERID = new TextBox();
            txtHELPERNAME = new TextBox();
            txtFROMPARTYID = new TextBox();
            pbFROMPARTY = new PictureBox();
            txtFROMPARTYNAME = new TextBox();
            cmbFROMLOCATION = new ComboBox();
            txttripFRate = new TextBox();
            txtTOPARTYID = new TextBox();
            pbTOPARTY = new PictureBox();
            txtTOPARTYNAME = new TextBox();
            cmbTOLOCATION = new ComboBox();
            txttripTRate = new TextBox();
            txtREMARK = new TextBox();
            cmbPARTICULAR = new ComboBox();
            cmbROYALTYTYPE = new ComboBox();
            txtROYALTYAMOUNT = new TextBox();
            cmbSHIFT = new ComboBox();
            txtTOTTRIP = new TextBox();
            cmbTRIPTYPE = new ComboBox();
            txtSLIPNO = new TextBox();
            txtOWNSLIPNO = new TextBox();
            txtTOTWEIGHT = new TextBox();
            txtGROSSWEIGHT = new TextBox();
            txtNETWEIGHT = new TextBox();
            dateIN = new DateTimePicker();
            timeIN = new DateTimePicker();
            dateOUT = new DateTimePicker();
            timeOUT = new DateTimePicker();
            txtRATED = new TextBox();
            txtQUANTITYD = new TextBox();
            txtAMOUNTD = new TextBox();
            txtTRIPREMARK = new TextBox();
            btnADDTHTRIP = new Button();
            pbRESETTRIPINDEX = new PictureBox();
            dgvTHDETAIL = new DataGridView();
            dgvSLIPSEARCH = new DataGridView();
            btnSAVE = new Button();
            btnRESET = new Button();
            btnDELETE = new Button();
            btnCLOSE = new Button();
            Label lblL1 = new Label();
            Label lblL2 = new Label();
            Label lblL3 = new Label();
            Label lblL4 = new Label();
            Label lblL5 = new Label();
            Label lblL6 = new Label();
            Label lblL7 = new Label();
            Label lblL8 = new Label();
            Label lblL9 = new Label();
            Label lblL10 = new Label();
            Label lblL11 = new Label();
            Label lblL12 = new Label();
            Label lblL13 = new Label();
            Label lblL14 = new Label();
            Label lblL15 = new Label();
            Label lblL16 = new Label();
            Label lblL17 = new Label();
            Label lblL18 = new Label();
            Label lblL19 = new Label();
            Label lblL20 = new Label();
            Label lblL21 = new Label();
            Label lblL22 = new Label();
            Label lblL23 = new Label();
            Label lblL24 = new Label();
            Label lblL25 = new Label();
            Label lblL26 = new Label();
            toolStrip1.SuspendLayout();
            ((ISupportInitialize)dgvTHDETAIL).BeginInit();
            ((ISupportInitialize)dgvSLIPSEARCH).BeginInit();
            SuspendLayout();
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolStripClose, toolStripNew });
            toolStrip1.Name = "toolStrip1";
            toolStripClose.Name = "toolStripClose";
            toolStripClose.Text = "CLOSE";
            toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripNew.Name = "toolStripNew";
            toolStripNew.Text = "RESET";
            toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Text;
            lblL1.AutoSize = true;
            lblL1.Location = new Point(12, 35);
            lblL1.Text = "FIRM";
            lblL2.AutoSize = true;
            lblL2.Location = new Point(12, 63);
            lblL2.Text = "DATE";
            lblL3.AutoSize = true;
            lblL3.Location = new Point(12, 119);
            lblL3.Text = "TRIP NO.";
            lblL4.AutoSize = true;
            lblL4.Location = new Point(12, 147);
            lblL4.Text = "VEHICLE NO.";
            lblL5.AutoSize = true;
            lblL5.Location = new Point(12, 175);
            lblL5.Text = "VEH. OWNER";
            lblL6.AutoSize = true;
            lblL6.Location = new Point(12, 203);
            lblL6.Text = "VEH. TRIP RATE";
            lblL7.AutoSize = true;
            lblL7.Location = new Point(12, 231);
            lblL7.Text = "DRIVER";
            lblL8.AutoSize = true;
            lblL8.Location = new Point(12, 259);
            lblL8.Text = "HELPER";
            lblL9.AutoSize = true;
            lblL9.Location = new Point(12, 287);
            lblL9.Text = "FROM PARTY";
            lblL10.AutoSize = true;
            lblL10.Location = new Point(12, 315);
            lblL10.Text = "FROM LOCATION/RATE";
            lblL11.AutoSize = true;
            lblL11.Location = new Point(12, 343);
            lblL11.Text = "TO PARTY";
            lblL12.AutoSize = true;
            lblL12.Location = new Point(12, 371);
            lblL12.Text = "TO LOCATION/RATE";
            lblL13.AutoSize = true;
            lblL13.Location = new Point(12, 399);
            lblL13.Text = "REMARK";
            lblL14.AutoSize = true;
            lblL14.Location = new Point(620, 35);
            lblL14.Text = "PARTICULAR";
            lblL15.AutoSize = true;
            lblL15.Location = new Point(620, 63);
            lblL15.Text = "ROYALTY TYPE/AMT.";
            lblL16.AutoSize = true;
            lblL16.Location = new Point(620, 91);
            lblL16.Text = "SHIFT";
            lblL17.AutoSize = true;
            lblL17.Location = new Point(620, 119);
            lblL17.Text = "TOTAL TRIP";
            lblL18.AutoSize = true;
            lblL18.Location = new Point(620, 147);
            lblL18.Text = "TRIP TYPE";
            lblL19.AutoSize = true;
            lblL19.Location = new Point(620, 175);
            lblL19.Text = "SLIP NO.";
            lblL20.AutoSize = true;
            lblL20.Location = new Point(620, 203);
            lblL20.Text = "OWN SLIP NO.";
            lblL21.AutoSize = true;
            lblL21.Location = new Point(620, 231);
            lblL21.Text = "TOTAL WEIGHT";
            lblL22.AutoSize = true;
            lblL22.Location = new Point(620, 259);
            lblL22.Text = "GROSS / NET WT.";
            lblL23.AutoSize = true;
            lblL23.Location = new Point(620, 287);
            lblL23.Text = "IN DATE && TIME";
            lblL24.AutoSize = true;
            lblL24.Location = new Point(620, 315);
            lblL24.Text = "OUT DATE && TIME";
            lblL25.AutoSize = true;
            lblL25.Location = new Point(620, 343);
            lblL25.Text = "RATE/QTY./AMOUNT";
            lblL26.AutoSize = true;
            lblL26.Location = new Point(620, 371);
            lblL26.Text = "TRIP REMARK";
            toolStripClose.Click += toolStripClose_Click;
            toolStripNew.Click += toolStripNew_Click;
            // cmbFIRM
            cmbFIRM.Name = "cmbFIRM";
            cmbFIRM.Location = new Point(162, 32);
            cmbFIRM.Size = new Size(260, 22);
            cmbFIRM.MaxLength = 110;
            cmbFIRM.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFIRM.KeyDown += cmbFIRM_KeyDown;
            cmbFIRM.KeyPress += cmbFIRM_KeyPress;
            // pbREFERSH
            pbREFERSH.Name = "pbREFERSH";
            pbREFERSH.Location = new Point(428, 32);
            pbREFERSH.Size = new Size(24, 24);
            pbREFERSH.BorderStyle = BorderStyle.FixedSingle;
            pbREFERSH.Cursor = Cursors.Hand;
            // dateTrip
            dateTrip.Name = "dateTrip";
            dateTrip.Location = new Point(162, 60);
            dateTrip.Size = new Size(130, 22);
            dateTrip.Format = DateTimePickerFormat.Custom;
            dateTrip.CustomFormat = "dd/MM/yyyy";
            // rbtnNEW
            rbtnNEW.Name = "rbtnNEW";
            rbtnNEW.Location = new Point(162, 88);
            rbtnNEW.Size = new Size(80, 22);
            rbtnNEW.Text = "&NEW";
            rbtnNEW.AutoSize = true;
            rbtnNEW.Checked = true;
            // rbtnMODIFY
            rbtnMODIFY.Name = "rbtnMODIFY";
            rbtnMODIFY.Location = new Point(248, 88);
            rbtnMODIFY.Size = new Size(80, 22);
            rbtnMODIFY.Text = "&MODIFY";
            rbtnMODIFY.AutoSize = true;
            // txtTRIPNO
            txtTRIPNO.Name = "txtTRIPNO";
            txtTRIPNO.Location = new Point(162, 116);
            txtTRIPNO.Size = new Size(150, 22);
            txtTRIPNO.CharacterCasing = CharacterCasing.Upper;
            txtTRIPNO.Enabled = false;
            txtTRIPNO.MaxLength = 15;
            txtTRIPNO.ReadOnly = true;
            // pbTRIPHELP
            pbTRIPHELP.Name = "pbTRIPHELP";
            pbTRIPHELP.Location = new Point(318, 116);
            pbTRIPHELP.Size = new Size(24, 24);
            pbTRIPHELP.BorderStyle = BorderStyle.FixedSingle;
            pbTRIPHELP.Cursor = Cursors.Hand;
            pbTRIPHELP.Click += pbTRIPHELP_Click;
            // txtVEHICLENO
            txtVEHICLENO.Name = "txtVEHICLENO";
            txtVEHICLENO.Location = new Point(162, 144);
            txtVEHICLENO.Size = new Size(150, 22);
            txtVEHICLENO.CharacterCasing = CharacterCasing.Upper;
            txtVEHICLENO.MaxLength = 15;
            txtVEHICLENO.KeyPress += txtVEHICLENO_KeyPress;
            // pbVEHICLENO
            pbVEHICLENO.Name = "pbVEHICLENO";
            pbVEHICLENO.Location = new Point(318, 144);
            pbVEHICLENO.Size = new Size(24, 24);
            pbVEHICLENO.BorderStyle = BorderStyle.FixedSingle;
            pbVEHICLENO.Cursor = Cursors.Hand;
            pbVEHICLENO.Click += pbVEHICLENO_Click;
            // cmbVEHICLETYPE
            cmbVEHICLETYPE.Name = "cmbVEHICLETYPE";
            cmbVEHICLETYPE.Location = new Point(348, 144);
            cmbVEHICLETYPE.Size = new Size(150, 22);
            // txtVEHPROID
            txtVEHPROID.Name = "txtVEHPROID";
            txtVEHPROID.Location = new Point(162, 172);
            txtVEHPROID.Size = new Size(110, 22);
            txtVEHPROID.MaxLength = 15;
            txtVEHPROID.KeyPress += txtVEHPROID_KeyPress;
            // pbVEHPROHELP
            pbVEHPROHELP.Name = "pbVEHPROHELP";
            pbVEHPROHELP.Location = new Point(278, 172);
            pbVEHPROHELP.Size = new Size(24, 24);
            pbVEHPROHELP.BorderStyle = BorderStyle.FixedSingle;
            pbVEHPROHELP.Cursor = Cursors.Hand;
            // txtVEHPRONAME
            txtVEHPRONAME.Name = "txtVEHPRONAME";
            txtVEHPRONAME.Location = new Point(308, 172);
            txtVEHPRONAME.Size = new Size(230, 22);
            txtVEHPRONAME.Enabled = false;
            txtVEHPRONAME.MaxLength = 170;
            // txtVehTripRate
            txtVehTripRate.Name = "txtVehTripRate";
            txtVehTripRate.Location = new Point(162, 200);
            txtVehTripRate.Size = new Size(100, 22);
            txtVehTripRate.MaxLength = 45;
            txtVehTripRate.Text = "0";
            txtVehTripRate.KeyPress += txtVehTripRate_KeyPress;
            // txtDRIVERID
            txtDRIVERID.Name = "txtDRIVERID";
            txtDRIVERID.Location = new Point(162, 228);
            txtDRIVERID.Size = new Size(110, 22);
            txtDRIVERID.MaxLength = 15;
            // txtDRIVERNAME
            txtDRIVERNAME.Name = "txtDRIVERNAME";
            txtDRIVERNAME.Location = new Point(278, 228);
            txtDRIVERNAME.Size = new Size(260, 22);
            txtDRIVERNAME.Enabled = false;
            txtDRIVERNAME.MaxLength = 45;
            // txtHELPERID
            txtHELPERID.Name = "txtHELPERID";
            txtHELPERID.Location = new Point(162, 256);
            txtHELPERID.Size = new Size(110, 22);
            txtHELPERID.MaxLength = 15;
            // txtHELPERNAME
            txtHELPERNAME.Name = "txtHELPERNAME";
            txtHELPERNAME.Location = new Point(278, 256);
            txtHELPERNAME.Size = new Size(260, 22);
            txtHELPERNAME.Enabled = false;
            txtHELPERNAME.MaxLength = 45;
            // txtFROMPARTYID
            txtFROMPARTYID.Name = "txtFROMPARTYID";
            txtFROMPARTYID.Location = new Point(162, 284);
            txtFROMPARTYID.Size = new Size(110, 22);
            txtFROMPARTYID.MaxLength = 15;
            txtFROMPARTYID.KeyPress += txtFROMPARTYID_KeyPress;
            // pbFROMPARTY
            pbFROMPARTY.Name = "pbFROMPARTY";
            pbFROMPARTY.Location = new Point(278, 284);
            pbFROMPARTY.Size = new Size(24, 24);
            pbFROMPARTY.BorderStyle = BorderStyle.FixedSingle;
            pbFROMPARTY.Cursor = Cursors.Hand;
            // txtFROMPARTYNAME
            txtFROMPARTYNAME.Name = "txtFROMPARTYNAME";
            txtFROMPARTYNAME.Location = new Point(308, 284);
            txtFROMPARTYNAME.Size = new Size(230, 22);
            txtFROMPARTYNAME.Enabled = false;
            txtFROMPARTYNAME.MaxLength = 170;
            // cmbFROMLOCATION
            cmbFROMLOCATION.Name = "cmbFROMLOCATION";
            cmbFROMLOCATION.Location = new Point(162, 312);
            cmbFROMLOCATION.Size = new Size(200, 22);
            cmbFROMLOCATION.MaxLength = 45;
            // txttripFRate
            txttripFRate.Name = "txttripFRate";
            txttripFRate.Location = new Point(368, 312);
            txttripFRate.Size = new Size(100, 22);
            txttripFRate.MaxLength = 45;
            txttripFRate.Text = "0";
            txttripFRate.KeyPress += txttripFRate_KeyPress;
            // txtTOPARTYID
            txtTOPARTYID.Name = "txtTOPARTYID";
            txtTOPARTYID.Location = new Point(162, 340);
            txtTOPARTYID.Size = new Size(110, 22);
            txtTOPARTYID.MaxLength = 15;
            txtTOPARTYID.KeyPress += txtTOPARTYID_KeyPress;
            // pbTOPARTY
            pbTOPARTY.Name = "pbTOPARTY";
            pbTOPARTY.Location = new Point(278, 340);
            pbTOPARTY.Size = new Size(24, 24);
            pbTOPARTY.BorderStyle = BorderStyle.FixedSingle;
            pbTOPARTY.Cursor = Cursors.Hand;
            // txtTOPARTYNAME
            txtTOPARTYNAME.Name = "txtTOPARTYNAME";
            txtTOPARTYNAME.Location = new Point(308, 340);
            txtTOPARTYNAME.Size = new Size(230, 22);
            txtTOPARTYNAME.Enabled = false;
            txtTOPARTYNAME.MaxLength = 170;
            // cmbTOLOCATION
            cmbTOLOCATION.Name = "cmbTOLOCATION";
            cmbTOLOCATION.Location = new Point(162, 368);
            cmbTOLOCATION.Size = new Size(200, 22);
            cmbTOLOCATION.MaxLength = 45;
            // txttripTRate
            txttripTRate.Name = "txttripTRate";
            txttripTRate.Location = new Point(368, 368);
            txttripTRate.Size = new Size(100, 22);
            txttripTRate.MaxLength = 45;
            txttripTRate.Text = "0";
            txttripTRate.KeyPress += txttripTRate_KeyPress;
            // txtREMARK
            txtREMARK.Name = "txtREMARK";
            txtREMARK.Location = new Point(162, 396);
            txtREMARK.Size = new Size(376, 22);
            txtREMARK.MaxLength = 45;
            // cmbPARTICULAR
            cmbPARTICULAR.Name = "cmbPARTICULAR";
            cmbPARTICULAR.Location = new Point(770, 32);
            cmbPARTICULAR.Size = new Size(200, 22);
            cmbPARTICULAR.MaxLength = 45;
            // cmbROYALTYTYPE
            cmbROYALTYTYPE.Name = "cmbROYALTYTYPE";
            cmbROYALTYTYPE.Location = new Point(770, 60);
            cmbROYALTYTYPE.Size = new Size(120, 22);
            cmbROYALTYTYPE.Text = "FREE";
            // txtROYALTYAMOUNT
            txtROYALTYAMOUNT.Name = "txtROYALTYAMOUNT";
            txtROYALTYAMOUNT.Location = new Point(896, 60);
            txtROYALTYAMOUNT.Size = new Size(100, 22);
            // cmbSHIFT
            cmbSHIFT.Name = "cmbSHIFT";
            cmbSHIFT.Location = new Point(770, 88);
            cmbSHIFT.Size = new Size(120, 22);
            cmbSHIFT.MaxLength = 15;
            cmbSHIFT.Text = "Day";
            cmbSHIFT.Items.AddRange(new object[] { "Day", "Night" });
            // txtTOTTRIP
            txtTOTTRIP.Name = "txtTOTTRIP";
            txtTOTTRIP.Location = new Point(770, 116);
            txtTOTTRIP.Size = new Size(100, 22);
            txtTOTTRIP.MaxLength = 45;
            txtTOTTRIP.Text = "1";
            txtTOTTRIP.KeyPress += txtTOTTRIP_KeyPress;
            // cmbTRIPTYPE
            cmbTRIPTYPE.Name = "cmbTRIPTYPE";
            cmbTRIPTYPE.Location = new Point(770, 144);
            cmbTRIPTYPE.Size = new Size(150, 22);
            cmbTRIPTYPE.MaxLength = 15;
            cmbTRIPTYPE.KeyDown += cmbTRIPTYPE_KeyDown;
            cmbTRIPTYPE.KeyPress += cmbTRIPTYPE_KeyPress;
            // txtSLIPNO
            txtSLIPNO.Name = "txtSLIPNO";
            txtSLIPNO.Location = new Point(770, 172);
            txtSLIPNO.Size = new Size(150, 22);
            txtSLIPNO.MaxLength = 15;
            txtSLIPNO.KeyPress += txtSLIPNO_KeyPress;
            txtSLIPNO.KeyDown += txtSLIPNO_KeyDown;
            txtSLIPNO.TextChanged += txtSLIPNO_TextChanged;
            // txtOWNSLIPNO
            txtOWNSLIPNO.Name = "txtOWNSLIPNO";
            txtOWNSLIPNO.Location = new Point(770, 200);
            txtOWNSLIPNO.Size = new Size(150, 22);
            // txtTOTWEIGHT
            txtTOTWEIGHT.Name = "txtTOTWEIGHT";
            txtTOTWEIGHT.Location = new Point(770, 228);
            txtTOTWEIGHT.Size = new Size(100, 22);
            // txtGROSSWEIGHT
            txtGROSSWEIGHT.Name = "txtGROSSWEIGHT";
            txtGROSSWEIGHT.Location = new Point(770, 256);
            txtGROSSWEIGHT.Size = new Size(100, 22);
            // txtNETWEIGHT
            txtNETWEIGHT.Name = "txtNETWEIGHT";
            txtNETWEIGHT.Location = new Point(876, 256);
            txtNETWEIGHT.Size = new Size(100, 22);
            txtNETWEIGHT.KeyPress += txtNETWEIGHT_KeyPress;
            // dateIN
            dateIN.Name = "dateIN";
            dateIN.Location = new Point(770, 284);
            dateIN.Size = new Size(110, 22);
            dateIN.Format = DateTimePickerFormat.Custom;
            dateIN.CustomFormat = "dd/MM/yyyy";
            // timeIN
            timeIN.Name = "timeIN";
            timeIN.Location = new Point(886, 284);
            timeIN.Size = new Size(100, 22);
            timeIN.Format = DateTimePickerFormat.Custom;
            timeIN.CustomFormat = "HH:mm:ss";
            timeIN.ShowUpDown = true;
            // dateOUT
            dateOUT.Name = "dateOUT";
            dateOUT.Location = new Point(770, 312);
            dateOUT.Size = new Size(110, 22);
            dateOUT.Format = DateTimePickerFormat.Custom;
            dateOUT.CustomFormat = "dd/MM/yyyy";
            // timeOUT
            timeOUT.Name = "timeOUT";
            timeOUT.Location = new Point(886, 312);
            timeOUT.Size = new Size(100, 22);
            timeOUT.Format = DateTimePickerFormat.Custom;
            timeOUT.CustomFormat = "HH:mm:ss";
            timeOUT.ShowUpDown = true;
            // txtRATED
            txtRATED.Name = "txtRATED";
            txtRATED.Location = new Point(770, 340);
            txtRATED.Size = new Size(90, 22);
            txtRATED.KeyPress += txtRATED_KeyPress;
            // txtQUANTITYD
            txtQUANTITYD.Name = "txtQUANTITYD";
            txtQUANTITYD.Location = new Point(866, 340);
            txtQUANTITYD.Size = new Size(90, 22);
            txtQUANTITYD.KeyPress += txtQUANTITYD_KeyPress;
            // txtAMOUNTD
            txtAMOUNTD.Name = "txtAMOUNTD";
            txtAMOUNTD.Location = new Point(962, 340);
            txtAMOUNTD.Size = new Size(100, 22);
            txtAMOUNTD.KeyPress += txtAMOUNTD_KeyPress;
            // txtTRIPREMARK
            txtTRIPREMARK.Name = "txtTRIPREMARK";
            txtTRIPREMARK.Location = new Point(770, 368);
            txtTRIPREMARK.Size = new Size(250, 22);
            txtTRIPREMARK.MaxLength = 45;
            // btnADDTHTRIP
            btnADDTHTRIP.Name = "btnADDTHTRIP";
            btnADDTHTRIP.Location = new Point(770, 396);
            btnADDTHTRIP.Size = new Size(90, 26);
            btnADDTHTRIP.Text = "ADD";
            btnADDTHTRIP.Click += btnADDTHTRIP_Click;
            // pbRESETTRIPINDEX
            pbRESETTRIPINDEX.Name = "pbRESETTRIPINDEX";
            pbRESETTRIPINDEX.Location = new Point(866, 396);
            pbRESETTRIPINDEX.Size = new Size(24, 24);
            pbRESETTRIPINDEX.BorderStyle = BorderStyle.FixedSingle;
            pbRESETTRIPINDEX.Cursor = Cursors.Hand;
            // dgvTHDETAIL
            dgvTHDETAIL.Name = "dgvTHDETAIL";
            dgvTHDETAIL.Location = new Point(12, 430);
            dgvTHDETAIL.Size = new Size(1140, 180);
            dgvTHDETAIL.AllowUserToAddRows = false;
            dgvTHDETAIL.AllowUserToDeleteRows = false;
            dgvTHDETAIL.RowHeadersVisible = false;
            dgvTHDETAIL.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvTHDETAIL.Columns.Add(new DataGridViewButtonColumn { Name = "Remove", HeaderText = "Remove", Text = "Remove", UseColumnTextForButtonValue = true });
            dgvTHDETAIL.Columns.Add(new DataGridViewTextBoxColumn { Name = "TH_ID", HeaderText = "TH_ID" });
            dgvTHDETAIL.Columns.Add(new DataGridViewTextBoxColumn { Name = "TH_VehPTripRate", HeaderText = "TH_VehPTripRate" });
            dgvTHDETAIL.Columns.Add(new DataGridViewTextBoxColumn { Name = "TH_FPartyId", HeaderText = "TH_FPartyId" });
            dgvTHDETAIL.Columns.Add(new DataGridViewTextBoxColumn { Name = "TH_FPartyName", HeaderText = "TH_FPartyName" });
            dgvTHDETAIL.Columns.Add(new DataGridViewTextBoxColumn { Name = "TH_FLocation", HeaderText = "TH_FLocation" });
            dgvTHDETAIL.Columns.Add(new DataGridViewTextBoxColumn { Name = "TH_FTripRate", HeaderText = "TH_FTripRate" });
            dgvTHDETAIL.Columns.Add(new DataGridViewTextBoxColumn { Name = "TH_TPartyId", HeaderText = "TH_TPartyId" });
            dgvTHDETAIL.Columns.Add(new DataGridViewTextBoxColumn { Name = "TH_TPartyName", HeaderText = "TH_TPartyName" });
            dgvTHDETAIL.Columns.Add(new DataGridViewTextBoxColumn { Name = "TH_TLocation", HeaderText = "TH_TLocation" });
            dgvTHDETAIL.Columns.Add(new DataGridViewTextBoxColumn { Name = "TH_TTripRate", HeaderText = "TH_TTripRate" });
            dgvTHDETAIL.Columns.Add(new DataGridViewTextBoxColumn { Name = "TH_TMaterial", HeaderText = "TH_TMaterial" });
            dgvTHDETAIL.Columns.Add(new DataGridViewTextBoxColumn { Name = "TH_RoyaltyType", HeaderText = "TH_RoyaltyType" });
            dgvTHDETAIL.Columns.Add(new DataGridViewTextBoxColumn { Name = "TH_RoyaltyAmount", HeaderText = "TH_RoyaltyAmount" });
            dgvTHDETAIL.Columns.Add(new DataGridViewTextBoxColumn { Name = "TH_TShift", HeaderText = "TH_TShift" });
            dgvTHDETAIL.Columns.Add(new DataGridViewTextBoxColumn { Name = "TH_TDAYTRIP", HeaderText = "TH_TDAYTRIP" });
            dgvTHDETAIL.Columns.Add(new DataGridViewTextBoxColumn { Name = "TH_TripType", HeaderText = "TH_TripType" });
            dgvTHDETAIL.Columns.Add(new DataGridViewTextBoxColumn { Name = "TH_SlipNo", HeaderText = "TH_SlipNo" });
            dgvTHDETAIL.Columns.Add(new DataGridViewTextBoxColumn { Name = "TH_OwnSlipNo", HeaderText = "TH_OwnSlipNo" });
            dgvTHDETAIL.Columns.Add(new DataGridViewTextBoxColumn { Name = "TH_TotalWeight", HeaderText = "TH_TotalWeight" });
            dgvTHDETAIL.Columns.Add(new DataGridViewTextBoxColumn { Name = "TH_GrossWeight", HeaderText = "TH_GrossWeight" });
            dgvTHDETAIL.Columns.Add(new DataGridViewTextBoxColumn { Name = "TH_NetWeight", HeaderText = "TH_NetWeight" });
            dgvTHDETAIL.Columns.Add(new DataGridViewTextBoxColumn { Name = "TH_INDATE", HeaderText = "TH_INDATE" });
            dgvTHDETAIL.Columns.Add(new DataGridViewTextBoxColumn { Name = "TH_INTIME", HeaderText = "TH_INTIME" });
            dgvTHDETAIL.Columns.Add(new DataGridViewTextBoxColumn { Name = "TH_OUTDATE", HeaderText = "TH_OUTDATE" });
            dgvTHDETAIL.Columns.Add(new DataGridViewTextBoxColumn { Name = "TH_OUTTIME", HeaderText = "TH_OUTTIME" });
            dgvTHDETAIL.Columns.Add(new DataGridViewTextBoxColumn { Name = "TH_RATE", HeaderText = "TH_RATE" });
            dgvTHDETAIL.Columns.Add(new DataGridViewTextBoxColumn { Name = "TH_QUANTITY", HeaderText = "TH_QUANTITY" });
            dgvTHDETAIL.Columns.Add(new DataGridViewTextBoxColumn { Name = "TH_AMOUNT", HeaderText = "TH_AMOUNT" });
            dgvTHDETAIL.Columns.Add(new DataGridViewTextBoxColumn { Name = "TH_ERTripRemark", HeaderText = "TH_ERTripRemark" });
            dgvTHDETAIL.ReadOnly = true;
            dgvTHDETAIL.AutoGenerateColumns = false;
            dgvTHDETAIL.CellClick += dgvTHDETAIL_CellClick;
            dgvTHDETAIL.CellContentClick += dgvTHDETAIL_CellContentClick;
            // dgvSLIPSEARCH
            dgvSLIPSEARCH.Name = "dgvSLIPSEARCH";
            dgvSLIPSEARCH.Location = new Point(12, 618);
            dgvSLIPSEARCH.Size = new Size(1140, 100);
            dgvSLIPSEARCH.AllowUserToAddRows = false;
            dgvSLIPSEARCH.AllowUserToDeleteRows = false;
            dgvSLIPSEARCH.RowHeadersVisible = false;
            dgvSLIPSEARCH.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvSLIPSEARCH.Columns.Add(new DataGridViewTextBoxColumn { Name = "TH_ID", HeaderText = "Trip Id" });
            dgvSLIPSEARCH.Columns.Add(new DataGridViewTextBoxColumn { Name = "TH_NO", HeaderText = "Trip No." });
            dgvSLIPSEARCH.Columns.Add(new DataGridViewTextBoxColumn { Name = "TH_Date", HeaderText = "Date" });
            dgvSLIPSEARCH.ReadOnly = true;
            dgvSLIPSEARCH.AutoGenerateColumns = false;
            dgvSLIPSEARCH.DataBindingComplete += dgvSLIPSEARCH_DataBindingComplete;
            // btnSAVE
            btnSAVE.Name = "btnSAVE";
            btnSAVE.Location = new Point(12, 726);
            btnSAVE.Size = new Size(100, 30);
            btnSAVE.Text = "SAVE";
            btnSAVE.Click += btnSAVE_Click;
            // btnRESET
            btnRESET.Name = "btnRESET";
            btnRESET.Location = new Point(122, 726);
            btnRESET.Size = new Size(100, 30);
            btnRESET.Text = "RESET";
            btnRESET.Click += btnRESET_Click;
            // btnDELETE
            btnDELETE.Name = "btnDELETE";
            btnDELETE.Location = new Point(232, 726);
            btnDELETE.Size = new Size(100, 30);
            btnDELETE.Text = "DELETE";
            btnDELETE.Click += btnDELETE_Click;
            // btnCLOSE
            btnCLOSE.Name = "btnCLOSE";
            btnCLOSE.Location = new Point(342, 726);
            btnCLOSE.Size = new Size(100, 30);
            btnCLOSE.Text = "CLOSE";
            btnCLOSE.Click += btnCLOSE_Click;
            Controls.Add(cmbFIRM);
            Controls.Add(pbREFERSH);
            Controls.Add(dateTrip);
            Controls.Add(rbtnNEW);
            Controls.Add(rbtnMODIFY);
            Controls.Add(txtTRIPNO);
            Controls.Add(pbTRIPHELP);
            Controls.Add(txtVEHICLENO);
            Controls.Add(pbVEHICLENO);
            Controls.Add(cmbVEHICLETYPE);
            Controls.Add(txtVEHPROID);
            Controls.Add(pbVEHPROHELP);
            Controls.Add(txtVEHPRONAME);
            Controls.Add(txtVehTripRate);
            Controls.Add(txtDRIVERID);
            Controls.Add(txtDRIVERNAME);
            Controls.Add(txtHELPERID);
            Controls.Add(txtHELPERNAME);
            Controls.Add(txtFROMPARTYID);
            Controls.Add(pbFROMPARTY);
            Controls.Add(txtFROMPARTYNAME);
            Controls.Add(cmbFROMLOCATION);
            Controls.Add(txttripFRate);
            Controls.Add(txtTOPARTYID);
            Controls.Add(pbTOPARTY);
            Controls.Add(txtTOPARTYNAME);
            Controls.Add(cmbTOLOCATION);
            Controls.Add(txttripTRate);
            Controls.Add(txtREMARK);
            Controls.Add(cmbPARTICULAR);
            Controls.Add(cmbROYALTYTYPE);
            Controls.Add(txtROYALTYAMOUNT);
            Controls.Add(cmbSHIFT);
            Controls.Add(txtTOTTRIP);
            Controls.Add(cmbTRIPTYPE);
            Controls.Add(txtSLIPNO);
            Controls.Add(txtOWNSLIPNO);
            Controls.Add(txtTOTWEIGHT);
            Controls.Add(txtGROSSWEIGHT);
            Controls.Add(txtNETWEIGHT);
            Controls.Add(dateIN);
            Controls.Add(timeIN);
            Controls.Add(dateOUT);
            Controls.Add(timeOUT);
            Controls.Add(txtRATED);
            Controls.Add(txtQUANTITYD);
            Controls.Add(txtAMOUNTD);
            Controls.Add(txtTRIPREMARK);
            Controls.Add(btnADDTHTRIP);
            Controls.Add(pbRESETTRIPINDEX);
            Controls.Add(dgvTHDETAIL);
            Controls.Add(dgvSLIPSEARCH);
            Controls.Add(btnSAVE);
            Controls.Add(btnRESET);
            Controls.Add(btnDELETE);
            Controls.Add(btnCLOSE);
            Controls.Add(lblL1);
            Controls.Add(lblL2);
            Controls.Add(lblL3);
            Controls.Add(lblL4);
            Controls.Add(lblL5);
            Controls.Add(lblL6);
            Controls.Add(lblL7);
            Controls.Add(lblL8);
            Controls.Add(lblL9);
            Controls.Add(lblL10);
            Controls.Add(lblL11);
            Controls.Add(lblL12);
            Controls.Add(lblL13);
            Controls.Add(lblL14);
            Controls.Add(lblL15);
            Controls.Add(lblL16);
            Controls.Add(lblL17);
            Controls.Add(lblL18);
            Controls.Add(lblL19);
            Controls.Add(lblL20);
            Controls.Add(lblL21);
            Controls.Add(lblL22);
            Controls.Add(lblL23);
            Controls.Add(lblL24);
            Controls.Add(lblL25);
            Controls.Add(lblL26);
            Controls.Add(toolStrip1);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1180, 806);
            Font = new Font("Tahoma", 9F, FontStyle.Bold);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            Name = "OUTWARDTRIPHISTORY_OTHER_";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "TRIP HISTORY (OTHER)";
            KeyDown += OUTWARDTRIPHISTORY_OTHER__KeyDown;
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ((ISupportInitialize)dgvTHDETAIL).EndInit();
            ((ISupportInitialize)dgvSLIPSEARCH).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
