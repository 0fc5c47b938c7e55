using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYFORMSIX : Form
    {
        /// <summary>
        /// Designer layout; lookup grids start hidden and nearly zero-height until shown.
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
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle22 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle23 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle24 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle25 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle26 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle27 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle28 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle29 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle30 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle31 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle32 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle33 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle34 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle35 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle36 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle37 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle38 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle39 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle40 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle41 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle42 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle43 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle44 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle45 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BILTYFORMSIX));
            toolStrip1 = new ToolStrip();
            toolStripClose = new ToolStripButton();
            toolStripNew = new ToolStripButton();
            toolStripAlert = new ToolStripButton();
            toolStripPrint = new ToolStripButton();
            label1 = new Label();
            txtVEHICLENO = new TextBox();
            dateBilty = new DateTimePicker();
            label2 = new Label();
            txtFROMPARTYNAME = new TextBox();
            label19 = new Label();
            cmbVEHICLETYPE = new ComboBox();
            label30 = new Label();
            txtREMARK = new TextBox();
            txtBILTYNO = new TextBox();
            label42 = new Label();
            txtTRANSPORTNAME = new TextBox();
            txtTRANSPORTID = new TextBox();
            label43 = new Label();
            label7 = new Label();
            txtFROMPARTYID = new TextBox();
            label10 = new Label();
            txtTOPARTYNAME = new TextBox();
            txtTOPARTYID = new TextBox();
            label12 = new Label();
            txtVEHPROID = new TextBox();
            label32 = new Label();
            txtVEHPRONAME = new TextBox();
            txtBillRate = new TextBox();
            txtFreightRate = new TextBox();
            label38 = new Label();
            label39 = new Label();
            txtBILLTOID = new TextBox();
            label3 = new Label();
            txtBILLTONAME = new TextBox();
            label4 = new Label();
            txtBILLWEIGHT = new TextBox();
            label5 = new Label();
            cmbBilledType = new ComboBox();
            rbtnMODIFY = new RadioButton();
            rbtnNEW = new RadioButton();
            label6 = new Label();
            txtSEARCHBUILTYNO = new TextBox();
            txtMATERIAL = new TextBox();
            btnRESET = new Button();
            btnDELETE = new Button();
            btnCLOSE = new Button();
            btnSAVE = new Button();
            label8 = new Label();
            txtDieselAmt = new TextBox();
            grpINOUTINFO = new GroupBox();
            maskedTBUnLoadDate = new MaskedTextBox();
            label22 = new Label();
            maskedTBLoadDate = new MaskedTextBox();
            timeOUT = new DateTimePicker();
            label21 = new Label();
            timeIN = new DateTimePicker();
            txtTOLOCATION = new TextBox();
            label9 = new Label();
            txtFROMLOCATION = new TextBox();
            label11 = new Label();
            label13 = new Label();
            txtROYALTYNO = new TextBox();
            label17 = new Label();
            txtDieselQty = new TextBox();
            cmbFUELUOM = new ComboBox();
            cmbFUELTYPE = new ComboBox();
            label18 = new Label();
            txtDriverCash = new TextBox();
            label20 = new Label();
            txtLOADINGCHG = new TextBox();
            label23 = new Label();
            txtUNLOADINGCHG = new TextBox();
            label24 = new Label();
            txtLOADINGRATE = new TextBox();
            label25 = new Label();
            txtUNLOADINGRATE = new TextBox();
            label26 = new Label();
            txtRSTNO = new TextBox();
            lblInwardBillNo = new Label();
            lblOutwardBillNo = new Label();
            label27 = new Label();
            txtADBLUE = new TextBox();
            label28 = new Label();
            txtNETWEIGHT = new TextBox();
            label29 = new Label();
            txtTAREWEIGHT = new TextBox();
            label31 = new Label();
            txtGROSSWEIGHT = new TextBox();
            txtMOIST = new TextBox();
            label33 = new Label();
            txtDRIVERID = new TextBox();
            label14 = new Label();
            txtDRIVERNAME = new TextBox();
            label15 = new Label();
            txtOTHEXPENSES = new TextBox();
            label16 = new Label();
            txtPUNCTURE = new TextBox();
            label34 = new Label();
            txtBHATTA = new TextBox();
            label35 = new Label();
            txtTRIPEXPENSES = new TextBox();
            dgvSearchBuiltyNo = new DataGridView();
            dgvVehOwnerList = new DataGridView();
            dgvSourceList = new DataGridView();
            dgvDestinationList = new DataGridView();
            dgvTransporterList = new DataGridView();
            dgvVehicleProList = new DataGridView();
            dgvBillToList = new DataGridView();
            dgvMaterialList = new DataGridView();
            dgvDriverList = new DataGridView();
            toolStrip1.SuspendLayout();
            grpINOUTINFO.SuspendLayout();
            ((ISupportInitialize)dgvSearchBuiltyNo).BeginInit();
            ((ISupportInitialize)dgvVehOwnerList).BeginInit();
            ((ISupportInitialize)dgvSourceList).BeginInit();
            ((ISupportInitialize)dgvDestinationList).BeginInit();
            ((ISupportInitialize)dgvTransporterList).BeginInit();
            ((ISupportInitialize)dgvVehicleProList).BeginInit();
            ((ISupportInitialize)dgvBillToList).BeginInit();
            ((ISupportInitialize)dgvMaterialList).BeginInit();
            ((ISupportInitialize)dgvDriverList).BeginInit();
            SuspendLayout();

            // toolStrip1
            toolStrip1.BackColor = Color.Green;
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolStripClose, toolStripNew, toolStripAlert, toolStripPrint });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(1115, 25);
            toolStrip1.TabIndex = 26;
            toolStrip1.Text = "toolStrip1";

            // toolStripClose
            toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripClose.Image = Properties.Resources.close_icon;
            toolStripClose.ImageTransparentColor = Color.Magenta;
            toolStripClose.Name = "toolStripClose";
            toolStripClose.Size = new Size(23, 22);
            toolStripClose.Text = "CLOSE";
            toolStripClose.Click += toolStripClose_Click;

            // toolStripNew
            toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripNew.Image = Properties.Resources.new_icon;
            toolStripNew.ImageTransparentColor = Color.Magenta;
            toolStripNew.Name = "toolStripNew";
            toolStripNew.Size = new Size(23, 22);
            toolStripNew.Text = "RESET";
            toolStripNew.Click += toolStripNew_Click;

            // toolStripAlert
            toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripAlert.Image = Properties.Resources.alert;
            toolStripAlert.ImageTransparentColor = Color.Magenta;
            toolStripAlert.Name = "toolStripAlert";
            toolStripAlert.Size = new Size(23, 22);
            toolStripAlert.Text = "ALERT";

            // toolStripPrint
            toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripPrint.Image = Properties.Resources.print;
            toolStripPrint.ImageTransparentColor = Color.Magenta;
            toolStripPrint.Name = "toolStripPrint";
            toolStripPrint.Size = new Size(23, 22);
            toolStripPrint.Text = "PRINT";
            toolStripPrint.Click += toolStripPrint_Click;

            // label1
            label1.AutoSize = true;
            label1.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.Location = new Point(23, 89);
            label1.Name = "label1";
            label1.Size = new Size(103, 19);
            label1.TabIndex = 27;
            label1.Text = "VEHICLE NO.";

            // txtVEHICLENO
            txtVEHICLENO.CharacterCasing = CharacterCasing.Upper;
            txtVEHICLENO.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtVEHICLENO.Location = new Point(152, 87);
            txtVEHICLENO.MaxLength = 15;
            txtVEHICLENO.Name = "txtVEHICLENO";
            txtVEHICLENO.Size = new Size(195, 26);
            txtVEHICLENO.TabIndex = 5;
            txtVEHICLENO.KeyDown += txtVEHICLENO_KeyDown;
            txtVEHICLENO.KeyPress += txtVEHICLENO_KeyPress;
            txtVEHICLENO.KeyUp += txtVEHICLENO_KeyUp;
            txtVEHICLENO.Leave += txtVEHICLENO_Leave;
            txtVEHICLENO.PreviewKeyDown += txtVEHICLENO_PreviewKeyDown;

            // dateBilty
            dateBilty.CustomFormat = "dd/MM/yyyy";
            dateBilty.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dateBilty.Format = DateTimePickerFormat.Custom;
            dateBilty.Location = new Point(152, 59);
            dateBilty.Name = "dateBilty";
            dateBilty.Size = new Size(129, 26);
            dateBilty.TabIndex = 4;

            // label2
            label2.AutoSize = true;
            label2.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label2.Location = new Point(80, 62);
            label2.Name = "label2";
            label2.Size = new Size(46, 17);
            label2.TabIndex = 30;
            label2.Text = "DATE";

            // txtFROMPARTYNAME
            txtFROMPARTYNAME.BackColor = SystemColors.Info;
            txtFROMPARTYNAME.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtFROMPARTYNAME.Location = new Point(296, 115);
            txtFROMPARTYNAME.MaxLength = 170;
            txtFROMPARTYNAME.Name = "txtFROMPARTYNAME";
            txtFROMPARTYNAME.Size = new Size(469, 26);
            txtFROMPARTYNAME.TabIndex = 8;
            txtFROMPARTYNAME.TabStop = false;
            txtFROMPARTYNAME.KeyDown += txtFROMPARTYNAME_KeyDown;
            txtFROMPARTYNAME.KeyPress += txtFROMPARTYNAME_KeyPress;

            // label19
            label19.AutoSize = true;
            label19.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label19.Location = new Point(354, 91);
            label19.Name = "label19";
            label19.Size = new Size(48, 19);
            label19.TabIndex = 64;
            label19.Text = "TYPE";

            // cmbVEHICLETYPE
            cmbVEHICLETYPE.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmbVEHICLETYPE.FormattingEnabled = true;
            cmbVEHICLETYPE.Location = new Point(408, 86);
            cmbVEHICLETYPE.Name = "cmbVEHICLETYPE";
            cmbVEHICLETYPE.Size = new Size(159, 27);
            cmbVEHICLETYPE.TabIndex = 6;

            // label30
            label30.AutoSize = true;
            label30.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label30.Location = new Point(51, 454);
            label30.Name = "label30";
            label30.Size = new Size(75, 19);
            label30.TabIndex = 88;
            label30.Text = "REMARK";

            // txtREMARK
            txtREMARK.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtREMARK.Location = new Point(152, 451);
            txtREMARK.MaxLength = 55;
            txtREMARK.Name = "txtREMARK";
            txtREMARK.Size = new Size(606, 26);
            txtREMARK.TabIndex = 43;

            // txtBILTYNO
            txtBILTYNO.CharacterCasing = CharacterCasing.Upper;
            txtBILTYNO.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtBILTYNO.Location = new Point(152, 227);
            txtBILTYNO.MaxLength = 25;
            txtBILTYNO.Name = "txtBILTYNO";
            txtBILTYNO.Size = new Size(142, 26);
            txtBILTYNO.TabIndex = 15;
            txtBILTYNO.TextChanged += txtBILTYNO_TextChanged;
            txtBILTYNO.KeyPress += txtBILTYNO_KeyPress;

            // label42
            label42.AutoSize = true;
            label42.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label42.Location = new Point(44, 230);
            label42.Name = "label42";
            label42.Size = new Size(82, 19);
            label42.TabIndex = 121;
            label42.Text = "BILTY NO.";

            // txtTRANSPORTNAME
            txtTRANSPORTNAME.BackColor = Color.OldLace;
            txtTRANSPORTNAME.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtTRANSPORTNAME.Location = new Point(296, 171);
            txtTRANSPORTNAME.MaxLength = 45;
            txtTRANSPORTNAME.Name = "txtTRANSPORTNAME";
            txtTRANSPORTNAME.Size = new Size(469, 26);
            txtTRANSPORTNAME.TabIndex = 12;
            txtTRANSPORTNAME.TabStop = false;
            txtTRANSPORTNAME.KeyDown += txtTRANSPORTNAME_KeyDown;
            txtTRANSPORTNAME.KeyPress += txtTRANSPORTNAME_KeyPress;

            // txtTRANSPORTID
            txtTRANSPORTID.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtTRANSPORTID.Location = new Point(152, 171);
            txtTRANSPORTID.MaxLength = 25;
            txtTRANSPORTID.Name = "txtTRANSPORTID";
            txtTRANSPORTID.Size = new Size(142, 26);
            txtTRANSPORTID.TabIndex = 11;
            txtTRANSPORTID.KeyDown += txtTRANSPORTID_KeyDown;
            txtTRANSPORTID.KeyPress += txtTRANSPORTID_KeyPress;
            txtTRANSPORTID.KeyUp += txtTRANSPORTID_KeyUp;
            txtTRANSPORTID.Leave += txtTRANSPORTID_Leave;
            txtTRANSPORTID.PreviewKeyDown += txtTRANSPORTID_PreviewKeyDown;

            // label43
            label43.AutoSize = true;
            label43.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label43.Location = new Point(26, 174);
            label43.Name = "label43";
            label43.Size = new Size(100, 19);
            label43.TabIndex = 125;
            label43.Text = "TRANSPORT";

            // label7
            label7.AutoSize = true;
            label7.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label7.Location = new Point(58, 118);
            label7.Name = "label7";
            label7.Size = new Size(68, 19);
            label7.TabIndex = 128;
            label7.Text = "SOURCE";

            // txtFROMPARTYID
            txtFROMPARTYID.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtFROMPARTYID.Location = new Point(152, 115);
            txtFROMPARTYID.MaxLength = 25;
            txtFROMPARTYID.Name = "txtFROMPARTYID";
            txtFROMPARTYID.Size = new Size(142, 26);
            txtFROMPARTYID.TabIndex = 7;
            txtFROMPARTYID.KeyDown += txtFROMPARTYID_KeyDown;
            txtFROMPARTYID.KeyPress += txtFROMPARTYID_KeyPress;
            txtFROMPARTYID.KeyUp += txtFROMPARTYID_KeyUp;
            txtFROMPARTYID.Leave += txtFROMPARTYID_Leave;
            txtFROMPARTYID.PreviewKeyDown += txtFROMPARTYID_PreviewKeyDown;

            // label10
            label10.AutoSize = true;
            label10.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label10.Location = new Point(15, 146);
            label10.Name = "label10";
            label10.Size = new Size(111, 19);
            label10.TabIndex = 132;
            label10.Text = "DESTINATION";

            // txtTOPARTYNAME
            txtTOPARTYNAME.BackColor = Color.Linen;
            txtTOPARTYNAME.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtTOPARTYNAME.Location = new Point(296, 143);
            txtTOPARTYNAME.MaxLength = 170;
            txtTOPARTYNAME.Name = "txtTOPARTYNAME";
            txtTOPARTYNAME.Size = new Size(469, 26);
            txtTOPARTYNAME.TabIndex = 10;
            txtTOPARTYNAME.TabStop = false;
            txtTOPARTYNAME.KeyDown += txtTOPARTYNAME_KeyDown;
            txtTOPARTYNAME.KeyPress += txtTOPARTYNAME_KeyPress;

            // txtTOPARTYID
            txtTOPARTYID.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtTOPARTYID.Location = new Point(152, 143);
            txtTOPARTYID.MaxLength = 25;
            txtTOPARTYID.Name = "txtTOPARTYID";
            txtTOPARTYID.Size = new Size(142, 26);
            txtTOPARTYID.TabIndex = 9;
            txtTOPARTYID.KeyDown += txtTOPARTYID_KeyDown;
            txtTOPARTYID.KeyPress += txtTOPARTYID_KeyPress;
            txtTOPARTYID.KeyUp += txtTOPARTYID_KeyUp;
            txtTOPARTYID.Leave += txtTOPARTYID_Leave;
            txtTOPARTYID.PreviewKeyDown += txtTOPARTYID_PreviewKeyDown;

            // label12
            label12.AutoSize = true;
            label12.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label12.Location = new Point(39, 286);
            label12.Name = "label12";
            label12.Size = new Size(87, 19);
            label12.TabIndex = 148;
            label12.Text = "MATERIAL";

            // txtVEHPROID
            txtVEHPROID.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtVEHPROID.Location = new Point(152, 199);
            txtVEHPROID.MaxLength = 25;
            txtVEHPROID.Name = "txtVEHPROID";
            txtVEHPROID.Size = new Size(142, 26);
            txtVEHPROID.TabIndex = 13;
            txtVEHPROID.KeyDown += txtVEHPROID_KeyDown;
            txtVEHPROID.KeyPress += txtVEHPROID_KeyPress;
            txtVEHPROID.KeyUp += txtVEHPROID_KeyUp;
            txtVEHPROID.Leave += txtVEHPROID_Leave;
            txtVEHPROID.PreviewKeyDown += txtVEHPROID_PreviewKeyDown;

            // label32
            label32.AutoSize = true;
            label32.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label32.Location = new Point(21, 202);
            label32.Name = "label32";
            label32.Size = new Size(105, 19);
            label32.TabIndex = 158;
            label32.Text = "VEH. OWNER";

            // txtVEHPRONAME
            txtVEHPRONAME.BackColor = Color.Ivory;
            txtVEHPRONAME.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtVEHPRONAME.Location = new Point(296, 199);
            txtVEHPRONAME.MaxLength = 170;
            txtVEHPRONAME.Name = "txtVEHPRONAME";
            txtVEHPRONAME.Size = new Size(469, 26);
            txtVEHPRONAME.TabIndex = 14;
            txtVEHPRONAME.TabStop = false;
            txtVEHPRONAME.KeyDown += txtVEHPRONAME_KeyDown;
            txtVEHPRONAME.KeyPress += txtVEHPRONAME_KeyPress;

            // txtBillRate
            txtBillRate.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtBillRate.Location = new Point(388, 339);
            txtBillRate.MaxLength = 14;
            txtBillRate.Name = "txtBillRate";
            txtBillRate.Size = new Size(114, 26);
            txtBillRate.TabIndex = 28;
            txtBillRate.Text = "0";
            txtBillRate.TextAlign = HorizontalAlignment.Right;
            txtBillRate.KeyPress += txtBillRate_KeyPress;

            // txtFreightRate
            txtFreightRate.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtFreightRate.Location = new Point(152, 339);
            txtFreightRate.MaxLength = 14;
            txtFreightRate.Name = "txtFreightRate";
            txtFreightRate.Size = new Size(97, 26);
            txtFreightRate.TabIndex = 27;
            txtFreightRate.Text = "0";
            txtFreightRate.TextAlign = HorizontalAlignment.Right;
            txtFreightRate.KeyPress += txtFreightRate_KeyPress;

            // label38
            label38.AutoSize = true;
            label38.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label38.Location = new Point(7, 342);
            label38.Name = "label38";
            label38.Size = new Size(119, 19);
            label38.TabIndex = 174;
            label38.Text = "FREIGHT RATE";

            // label39
            label39.AutoSize = true;
            label39.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label39.Location = new Point(253, 343);
            label39.Name = "label39";
            label39.Size = new Size(86, 19);
            label39.TabIndex = 175;
            label39.Text = "BILL RATE";

            // txtBILLTOID
            txtBILLTOID.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtBILLTOID.Location = new Point(152, 255);
            txtBILLTOID.MaxLength = 25;
            txtBILLTOID.Name = "txtBILLTOID";
            txtBILLTOID.Size = new Size(142, 26);
            txtBILLTOID.TabIndex = 18;
            txtBILLTOID.KeyDown += txtBILLTOID_KeyDown;
            txtBILLTOID.KeyPress += txtBILLTOID_KeyPress;
            txtBILLTOID.KeyUp += txtBILLTOID_KeyUp;
            txtBILLTOID.Leave += txtBILLTOID_Leave;
            txtBILLTOID.PreviewKeyDown += txtBILLTOID_PreviewKeyDown;

            // label3
            label3.AutoSize = true;
            label3.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label3.Location = new Point(58, 258);
            label3.Name = "label3";
            label3.Size = new Size(68, 19);
            label3.TabIndex = 233;
            label3.Text = "BILL TO";

            // txtBILLTONAME
            txtBILLTONAME.BackColor = Color.AliceBlue;
            txtBILLTONAME.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtBILLTONAME.Location = new Point(296, 255);
            txtBILLTONAME.MaxLength = 170;
            txtBILLTONAME.Name = "txtBILLTONAME";
            txtBILLTONAME.Size = new Size(469, 26);
            txtBILLTONAME.TabIndex = 19;
            txtBILLTONAME.KeyDown += txtBILLTONAME_KeyDown;
            txtBILLTONAME.KeyPress += txtBILLTONAME_KeyPress;

            // label4
            label4.AutoSize = true;
            label4.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label4.Location = new Point(614, 286);
            label4.Name = "label4";
            label4.Size = new Size(109, 19);
            label4.TabIndex = 236;
            label4.Text = "BILL WEIGHT";
            label4.Visible = false;

            // txtBILLWEIGHT
            txtBILLWEIGHT.Enabled = false;
            txtBILLWEIGHT.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtBILLWEIGHT.Location = new Point(760, 283);
            txtBILLWEIGHT.MaxLength = 14;
            txtBILLWEIGHT.Name = "txtBILLWEIGHT";
            txtBILLWEIGHT.Size = new Size(101, 26);
            txtBILLWEIGHT.TabIndex = 21;
            txtBILLWEIGHT.TabStop = false;
            txtBILLWEIGHT.Text = "0";
            txtBILLWEIGHT.TextAlign = HorizontalAlignment.Right;
            txtBILLWEIGHT.Visible = false;
            txtBILLWEIGHT.KeyPress += txtBILLWEIGHT_KeyPress;

            // label5
            label5.AutoSize = true;
            label5.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label5.Location = new Point(614, 342);
            label5.Name = "label5";
            label5.Size = new Size(106, 19);
            label5.TabIndex = 250;
            label5.Text = "BILLED TYPE";

            // cmbBilledType
            cmbBilledType.AutoCompleteMode = AutoCompleteMode.Suggest;
            cmbBilledType.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbBilledType.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmbBilledType.FormattingEnabled = true;
            cmbBilledType.Items.AddRange(new object[] { "Billed", "Fixed" });
            cmbBilledType.Location = new Point(760, 339);
            cmbBilledType.MaxLength = 15;
            cmbBilledType.Name = "cmbBilledType";
            cmbBilledType.Size = new Size(101, 27);
            cmbBilledType.TabIndex = 29;
            cmbBilledType.Text = "Billed";
            cmbBilledType.KeyDown += cmbBilledType_KeyDown;
            cmbBilledType.KeyPress += cmbBilledType_KeyPress;

            // rbtnMODIFY
            rbtnMODIFY.AutoSize = true;
            rbtnMODIFY.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            rbtnMODIFY.Location = new Point(121, 28);
            rbtnMODIFY.Name = "rbtnMODIFY";
            rbtnMODIFY.Size = new Size(77, 22);
            rbtnMODIFY.TabIndex = 2;
            rbtnMODIFY.Text = "&MODIFY";
            rbtnMODIFY.UseVisualStyleBackColor = true;
            rbtnMODIFY.CheckedChanged += rbtnMODIFY_CheckedChanged;

            // rbtnNEW
            rbtnNEW.AutoSize = true;
            rbtnNEW.Checked = true;
            rbtnNEW.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            rbtnNEW.Location = new Point(23, 28);
            rbtnNEW.Name = "rbtnNEW";
            rbtnNEW.Size = new Size(57, 22);
            rbtnNEW.TabIndex = 1;
            rbtnNEW.TabStop = true;
            rbtnNEW.Text = "&NEW";
            rbtnNEW.UseVisualStyleBackColor = true;
            rbtnNEW.CheckedChanged += rbtnNEW_CheckedChanged;

            // label6
            label6.AutoSize = true;
            label6.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label6.Location = new Point(364, 33);
            label6.Name = "label6";
            label6.Size = new Size(114, 19);
            label6.TabIndex = 260;
            label6.Text = "BILTY NO.(F1)";

            // txtSEARCHBUILTYNO
            txtSEARCHBUILTYNO.CharacterCasing = CharacterCasing.Upper;
            txtSEARCHBUILTYNO.Enabled = false;
            txtSEARCHBUILTYNO.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtSEARCHBUILTYNO.Location = new Point(495, 30);
            txtSEARCHBUILTYNO.MaxLength = 25;
            txtSEARCHBUILTYNO.Name = "txtSEARCHBUILTYNO";
            txtSEARCHBUILTYNO.Size = new Size(203, 26);
            txtSEARCHBUILTYNO.TabIndex = 3;
            txtSEARCHBUILTYNO.KeyDown += txtSEARCHBUILTYNO_KeyDown;
            txtSEARCHBUILTYNO.KeyPress += txtSEARCHBUILTYNO_KeyPress;
            txtSEARCHBUILTYNO.KeyUp += txtSEARCHBUILTYNO_KeyUp;
            txtSEARCHBUILTYNO.Leave += txtSEARCHBUILTYNO_Leave;

            // txtMATERIAL
            txtMATERIAL.CharacterCasing = CharacterCasing.Upper;
            txtMATERIAL.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtMATERIAL.Location = new Point(152, 283);
            txtMATERIAL.MaxLength = 45;
            txtMATERIAL.Name = "txtMATERIAL";
            txtMATERIAL.Size = new Size(353, 26);
            txtMATERIAL.TabIndex = 20;
            txtMATERIAL.KeyDown += txtMATERIAL_KeyDown;
            txtMATERIAL.KeyPress += txtMATERIAL_KeyPress;
            txtMATERIAL.KeyUp += txtMATERIAL_KeyUp;
            txtMATERIAL.Leave += txtMATERIAL_Leave;
            txtMATERIAL.PreviewKeyDown += txtMATERIAL_PreviewKeyDown;

            // btnRESET
            btnRESET.BackColor = SystemColors.ButtonHighlight;
            btnRESET.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnRESET.Image = Properties.Resources.refresh;
            btnRESET.ImageAlign = ContentAlignment.TopCenter;
            btnRESET.Location = new Point(231, 576);
            btnRESET.Name = "btnRESET";
            btnRESET.Size = new Size(80, 44);
            btnRESET.TabIndex = 51;
            btnRESET.Text = "RESET";
            btnRESET.TextAlign = ContentAlignment.BottomCenter;
            btnRESET.UseVisualStyleBackColor = false;
            btnRESET.Click += btnRESET_Click;

            // btnDELETE
            btnDELETE.BackColor = SystemColors.ButtonHighlight;
            btnDELETE.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnDELETE.Image = Properties.Resources.delete;
            btnDELETE.ImageAlign = ContentAlignment.TopCenter;
            btnDELETE.Location = new Point(310, 576);
            btnDELETE.Name = "btnDELETE";
            btnDELETE.Size = new Size(80, 44);
            btnDELETE.TabIndex = 52;
            btnDELETE.Text = "DELETE";
            btnDELETE.TextAlign = ContentAlignment.BottomCenter;
            btnDELETE.UseVisualStyleBackColor = false;
            btnDELETE.Click += btnDELETE_Click;

            // btnCLOSE
            btnCLOSE.BackColor = SystemColors.ButtonHighlight;
            btnCLOSE.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnCLOSE.Image = Properties.Resources.close_icon;
            btnCLOSE.ImageAlign = ContentAlignment.TopCenter;
            btnCLOSE.Location = new Point(389, 576);
            btnCLOSE.Name = "btnCLOSE";
            btnCLOSE.Size = new Size(80, 44);
            btnCLOSE.TabIndex = 53;
            btnCLOSE.Text = "CLOSE";
            btnCLOSE.TextAlign = ContentAlignment.BottomCenter;
            btnCLOSE.UseVisualStyleBackColor = false;
            btnCLOSE.Click += btnCLOSE_Click;

            // btnSAVE
            btnSAVE.BackColor = SystemColors.ButtonHighlight;
            btnSAVE.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnSAVE.Image = Properties.Resources.save;
            btnSAVE.ImageAlign = ContentAlignment.TopCenter;
            btnSAVE.Location = new Point(152, 576);
            btnSAVE.Name = "btnSAVE";
            btnSAVE.Size = new Size(80, 44);
            btnSAVE.TabIndex = 50;
            btnSAVE.Text = "SAVE";
            btnSAVE.TextAlign = ContentAlignment.BottomCenter;
            btnSAVE.UseVisualStyleBackColor = false;
            btnSAVE.Click += btnSAVE_Click;

            // label8
            label8.AutoSize = true;
            label8.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label8.Location = new Point(253, 370);
            label8.Name = "label8";
            label8.Size = new Size(132, 19);
            label8.TabIndex = 270;
            label8.Text = "DIESEL AMOUNT";

            // txtDieselAmt
            txtDieselAmt.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtDieselAmt.Location = new Point(388, 367);
            txtDieselAmt.MaxLength = 14;
            txtDieselAmt.Name = "txtDieselAmt";
            txtDieselAmt.Size = new Size(114, 26);
            txtDieselAmt.TabIndex = 32;
            txtDieselAmt.Text = "0";
            txtDieselAmt.TextAlign = HorizontalAlignment.Right;
            txtDieselAmt.KeyPress += txtDieselAmt_KeyPress;

            // grpINOUTINFO
            grpINOUTINFO.BackColor = Color.FromArgb(255, 255, 192);
            grpINOUTINFO.Controls.Add(maskedTBUnLoadDate);
            grpINOUTINFO.Controls.Add(label22);
            grpINOUTINFO.Controls.Add(maskedTBLoadDate);
            grpINOUTINFO.Controls.Add(timeOUT);
            grpINOUTINFO.Controls.Add(label21);
            grpINOUTINFO.Controls.Add(timeIN);
            grpINOUTINFO.ForeColor = SystemColors.HotTrack;
            grpINOUTINFO.Location = new Point(152, 483);
            grpINOUTINFO.Name = "grpINOUTINFO";
            grpINOUTINFO.Size = new Size(398, 84);
            grpINOUTINFO.TabIndex = 46;
            grpINOUTINFO.TabStop = false;
            grpINOUTINFO.Text = "LOAD && UNLOAD INFO";

            // maskedTBUnLoadDate
            maskedTBUnLoadDate.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            maskedTBUnLoadDate.Location = new Point(189, 47);
            maskedTBUnLoadDate.Mask = "00/00/0000";
            maskedTBUnLoadDate.Name = "maskedTBUnLoadDate";
            maskedTBUnLoadDate.Size = new Size(108, 26);
            maskedTBUnLoadDate.TabIndex = 48;
            maskedTBUnLoadDate.ValidatingType = typeof(DateTime);

            // label22
            label22.AutoSize = true;
            label22.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label22.Location = new Point(12, 54);
            label22.Name = "label22";
            label22.Size = new Size(161, 17);
            label22.TabIndex = 322;
            label22.Text = "UNLOAD DATE && TIME";

            // maskedTBLoadDate
            maskedTBLoadDate.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            maskedTBLoadDate.Location = new Point(189, 19);
            maskedTBLoadDate.Mask = "00/00/0000";
            maskedTBLoadDate.Name = "maskedTBLoadDate";
            maskedTBLoadDate.Size = new Size(108, 26);
            maskedTBLoadDate.TabIndex = 46;
            maskedTBLoadDate.ValidatingType = typeof(DateTime);

            // timeOUT
            timeOUT.CustomFormat = "HH:mm:ss";
            timeOUT.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            timeOUT.Format = DateTimePickerFormat.Custom;
            timeOUT.Location = new Point(300, 47);
            timeOUT.Name = "timeOUT";
            timeOUT.ShowUpDown = true;
            timeOUT.Size = new Size(86, 26);
            timeOUT.TabIndex = 49;

            // label21
            label21.AutoSize = true;
            label21.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label21.Location = new Point(12, 26);
            label21.Name = "label21";
            label21.Size = new Size(141, 17);
            label21.TabIndex = 319;
            label21.Text = "LOAD DATE && TIME";

            // timeIN
            timeIN.CustomFormat = "HH:mm:ss";
            timeIN.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            timeIN.Format = DateTimePickerFormat.Custom;
            timeIN.Location = new Point(300, 19);
            timeIN.Name = "timeIN";
            timeIN.ShowUpDown = true;
            timeIN.Size = new Size(86, 26);
            timeIN.TabIndex = 47;

            // txtTOLOCATION
            txtTOLOCATION.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtTOLOCATION.Location = new Point(781, 199);
            txtTOLOCATION.MaxLength = 45;
            txtTOLOCATION.Name = "txtTOLOCATION";
            txtTOLOCATION.Size = new Size(233, 26);
            txtTOLOCATION.TabIndex = 273;
            txtTOLOCATION.Visible = false;

            // label9
            label9.AutoSize = true;
            label9.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label9.Location = new Point(777, 178);
            label9.Name = "label9";
            label9.Size = new Size(110, 19);
            label9.TabIndex = 275;
            label9.Text = "TO LOCATION";
            label9.Visible = false;

            // txtFROMLOCATION
            txtFROMLOCATION.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtFROMLOCATION.Location = new Point(781, 143);
            txtFROMLOCATION.MaxLength = 45;
            txtFROMLOCATION.Name = "txtFROMLOCATION";
            txtFROMLOCATION.Size = new Size(233, 26);
            txtFROMLOCATION.TabIndex = 272;
            txtFROMLOCATION.Visible = false;

            // label11
            label11.AutoSize = true;
            label11.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label11.Location = new Point(777, 121);
            label11.Name = "label11";
            label11.Size = new Size(134, 19);
            label11.TabIndex = 274;
            label11.Text = "FROM LOCATION";
            label11.Visible = false;

            // label13
            label13.AutoSize = true;
            label13.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label13.Location = new Point(614, 371);
            label13.Name = "label13";
            label13.Size = new Size(72, 19);
            label13.TabIndex = 284;
            label13.Text = "SLIP NO.";

            // txtROYALTYNO
            txtROYALTYNO.CharacterCasing = CharacterCasing.Upper;
            txtROYALTYNO.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtROYALTYNO.Location = new Point(760, 368);
            txtROYALTYNO.MaxLength = 25;
            txtROYALTYNO.Name = "txtROYALTYNO";
            txtROYALTYNO.Size = new Size(101, 26);
            txtROYALTYNO.TabIndex = 33;

            // label17
            label17.AutoSize = true;
            label17.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label17.Location = new Point(7, 370);
            label17.Name = "label17";
            label17.Size = new Size(165, 19);
            label17.TabIndex = 286;
            label17.Text = "DIESEL QTY.(IN LTR.)";

            // txtDieselQty
            txtDieselQty.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtDieselQty.Location = new Point(175, 367);
            txtDieselQty.MaxLength = 14;
            txtDieselQty.Name = "txtDieselQty";
            txtDieselQty.Size = new Size(74, 26);
            txtDieselQty.TabIndex = 31;
            txtDieselQty.Text = "0";
            txtDieselQty.TextAlign = HorizontalAlignment.Right;
            txtDieselQty.KeyPress += txtDieselQty_KeyPress;

            // cmbFUELUOM
            cmbFUELUOM.AutoCompleteMode = AutoCompleteMode.Suggest;
            cmbFUELUOM.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbFUELUOM.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmbFUELUOM.FormattingEnabled = true;
            cmbFUELUOM.Items.AddRange(new object[] { "Billed", "Fixed" });
            cmbFUELUOM.Location = new Point(760, 452);
            cmbFUELUOM.MaxLength = 15;
            cmbFUELUOM.Name = "cmbFUELUOM";
            cmbFUELUOM.Size = new Size(101, 25);
            cmbFUELUOM.TabIndex = 44;
            cmbFUELUOM.TabStop = false;
            cmbFUELUOM.Text = "Billed";
            cmbFUELUOM.Visible = false;

            // cmbFUELTYPE
            cmbFUELTYPE.AutoCompleteMode = AutoCompleteMode.Suggest;
            cmbFUELTYPE.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbFUELTYPE.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmbFUELTYPE.FormattingEnabled = true;
            cmbFUELTYPE.Items.AddRange(new object[] { "Billed", "Fixed" });
            cmbFUELTYPE.Location = new Point(1009, 451);
            cmbFUELTYPE.MaxLength = 15;
            cmbFUELTYPE.Name = "cmbFUELTYPE";
            cmbFUELTYPE.Size = new Size(101, 25);
            cmbFUELTYPE.TabIndex = 45;
            cmbFUELTYPE.TabStop = false;
            cmbFUELTYPE.Text = "Billed";
            cmbFUELTYPE.Visible = false;

            // label18
            label18.AutoSize = true;
            label18.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label18.Location = new Point(866, 342);
            label18.Name = "label18";
            label18.Size = new Size(120, 19);
            label18.TabIndex = 309;
            label18.Text = "CASH(DRIVER)";

            // txtDriverCash
            txtDriverCash.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtDriverCash.Location = new Point(1009, 339);
            txtDriverCash.MaxLength = 14;
            txtDriverCash.Name = "txtDriverCash";
            txtDriverCash.Size = new Size(101, 26);
            txtDriverCash.TabIndex = 30;
            txtDriverCash.Text = "0";
            txtDriverCash.TextAlign = HorizontalAlignment.Right;
            txtDriverCash.KeyPress += txtDriverCash_KeyPress;

            // label20
            label20.AutoSize = true;
            label20.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label20.Location = new Point(253, 426);
            label20.Name = "label20";
            label20.Size = new Size(115, 19);
            label20.TabIndex = 319;
            label20.Text = "LOADING CHG.";

            // txtLOADINGCHG
            txtLOADINGCHG.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtLOADINGCHG.Location = new Point(388, 423);
            txtLOADINGCHG.MaxLength = 14;
            txtLOADINGCHG.Name = "txtLOADINGCHG";
            txtLOADINGCHG.Size = new Size(114, 26);
            txtLOADINGCHG.TabIndex = 40;
            txtLOADINGCHG.Text = "0";
            txtLOADINGCHG.TextAlign = HorizontalAlignment.Right;
            txtLOADINGCHG.KeyDown += txtLOADINGCHG_KeyDown;
            txtLOADINGCHG.KeyPress += txtLOADINGCHG_KeyPress;

            // label23
            label23.AutoSize = true;
            label23.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label23.Location = new Point(866, 426);
            label23.Name = "label23";
            label23.Size = new Size(137, 19);
            label23.TabIndex = 321;
            label23.Text = "UNLOADING CHG.";

            // txtUNLOADINGCHG
            txtUNLOADINGCHG.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtUNLOADINGCHG.Location = new Point(1009, 423);
            txtUNLOADINGCHG.MaxLength = 14;
            txtUNLOADINGCHG.Name = "txtUNLOADINGCHG";
            txtUNLOADINGCHG.Size = new Size(101, 26);
            txtUNLOADINGCHG.TabIndex = 42;
            txtUNLOADINGCHG.Text = "0";
            txtUNLOADINGCHG.TextAlign = HorizontalAlignment.Right;
            txtUNLOADINGCHG.KeyDown += txtUNLOADINGCHG_KeyDown;
            txtUNLOADINGCHG.KeyPress += txtUNLOADINGCHG_KeyPress;

            // label24
            label24.AutoSize = true;
            label24.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label24.Location = new Point(7, 426);
            label24.Name = "label24";
            label24.Size = new Size(119, 19);
            label24.TabIndex = 330;
            label24.Text = "LOADING RATE";

            // txtLOADINGRATE
            txtLOADINGRATE.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtLOADINGRATE.Location = new Point(152, 423);
            txtLOADINGRATE.MaxLength = 14;
            txtLOADINGRATE.Name = "txtLOADINGRATE";
            txtLOADINGRATE.Size = new Size(97, 26);
            txtLOADINGRATE.TabIndex = 39;
            txtLOADINGRATE.Text = "0";
            txtLOADINGRATE.TextAlign = HorizontalAlignment.Right;
            txtLOADINGRATE.TextChanged += txtLOADINGRATE_TextChanged;
            txtLOADINGRATE.KeyPress += txtLOADINGRATE_KeyPress;
            txtLOADINGRATE.Leave += txtLOADINGRATE_Leave;

            // label25
            label25.AutoSize = true;
            label25.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label25.Location = new Point(614, 427);
            label25.Name = "label25";
            label25.Size = new Size(141, 19);
            label25.TabIndex = 332;
            label25.Text = "UNLOADING RATE";

            // txtUNLOADINGRATE
            txtUNLOADINGRATE.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtUNLOADINGRATE.Location = new Point(760, 424);
            txtUNLOADINGRATE.MaxLength = 14;
            txtUNLOADINGRATE.Name = "txtUNLOADINGRATE";
            txtUNLOADINGRATE.Size = new Size(101, 26);
            txtUNLOADINGRATE.TabIndex = 41;
            txtUNLOADINGRATE.Text = "0";
            txtUNLOADINGRATE.TextAlign = HorizontalAlignment.Right;
            txtUNLOADINGRATE.TextChanged += txtUNLOADINGRATE_TextChanged;
            txtUNLOADINGRATE.KeyPress += txtUNLOADINGRATE_KeyPress;
            txtUNLOADINGRATE.Leave += txtUNLOADINGRATE_Leave;

            // label26
            label26.AutoSize = true;
            label26.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label26.Location = new Point(866, 315);
            label26.Name = "label26";
            label26.Size = new Size(68, 19);
            label26.TabIndex = 341;
            label26.Text = "RST NO.";

            // txtRSTNO
            txtRSTNO.CharacterCasing = CharacterCasing.Upper;
            txtRSTNO.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtRSTNO.Location = new Point(1009, 311);
            txtRSTNO.MaxLength = 25;
            txtRSTNO.Name = "txtRSTNO";
            txtRSTNO.Size = new Size(101, 26);
            txtRSTNO.TabIndex = 26;

            // lblInwardBillNo
            lblInwardBillNo.AutoSize = true;
            lblInwardBillNo.Font = new Font("Arial Rounded MT Bold", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblInwardBillNo.ForeColor = Color.FromArgb(0, 0, 64);
            lblInwardBillNo.Location = new Point(737, 44);
            lblInwardBillNo.Name = "lblInwardBillNo";
            lblInwardBillNo.Size = new Size(101, 15);
            lblInwardBillNo.TabIndex = 351;
            lblInwardBillNo.Text = "Inward Bill No.";

            // lblOutwardBillNo
            lblOutwardBillNo.AutoSize = true;
            lblOutwardBillNo.Font = new Font("Arial Rounded MT Bold", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblOutwardBillNo.ForeColor = Color.Purple;
            lblOutwardBillNo.Location = new Point(737, 26);
            lblOutwardBillNo.Name = "lblOutwardBillNo";
            lblOutwardBillNo.Size = new Size(112, 15);
            lblOutwardBillNo.TabIndex = 350;
            lblOutwardBillNo.Text = "Outward Bill No.";

            // label27
            label27.AutoSize = true;
            label27.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label27.Location = new Point(866, 370);
            label27.Name = "label27";
            label27.Size = new Size(110, 19);
            label27.TabIndex = 353;
            label27.Text = "AD BLUE/DEF";

            // txtADBLUE
            txtADBLUE.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtADBLUE.Location = new Point(1009, 367);
            txtADBLUE.MaxLength = 14;
            txtADBLUE.Name = "txtADBLUE";
            txtADBLUE.Size = new Size(101, 26);
            txtADBLUE.TabIndex = 34;
            txtADBLUE.Text = "0";
            txtADBLUE.TextAlign = HorizontalAlignment.Right;
            txtADBLUE.KeyPress += txtADBLUE_KeyPress;

            // label28
            label28.AutoSize = true;
            label28.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label28.Location = new Point(614, 314);
            label28.Name = "label28";
            label28.Size = new Size(105, 19);
            label28.TabIndex = 367;
            label28.Text = "NET WEIGHT";

            // txtNETWEIGHT
            txtNETWEIGHT.Enabled = false;
            txtNETWEIGHT.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtNETWEIGHT.Location = new Point(760, 311);
            txtNETWEIGHT.MaxLength = 14;
            txtNETWEIGHT.Name = "txtNETWEIGHT";
            txtNETWEIGHT.Size = new Size(101, 26);
            txtNETWEIGHT.TabIndex = 25;
            txtNETWEIGHT.Text = "0";
            txtNETWEIGHT.TextAlign = HorizontalAlignment.Right;
            txtNETWEIGHT.TextChanged += txtNETWEIGHT_TextChanged;
            txtNETWEIGHT.KeyPress += txtNETWEIGHT_KeyPress;
            txtNETWEIGHT.Leave += txtNETWEIGHT_Leave;

            // label29
            label29.AutoSize = true;
            label29.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label29.Location = new Point(253, 314);
            label29.Name = "label29";
            label29.Size = new Size(113, 19);
            label29.TabIndex = 366;
            label29.Text = "TARE WEIGHT";

            // txtTAREWEIGHT
            txtTAREWEIGHT.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtTAREWEIGHT.Location = new Point(388, 311);
            txtTAREWEIGHT.MaxLength = 14;
            txtTAREWEIGHT.Name = "txtTAREWEIGHT";
            txtTAREWEIGHT.Size = new Size(69, 26);
            txtTAREWEIGHT.TabIndex = 23;
            txtTAREWEIGHT.Text = "0";
            txtTAREWEIGHT.TextAlign = HorizontalAlignment.Right;
            txtTAREWEIGHT.TextChanged += txtTAREWEIGHT_TextChanged;
            txtTAREWEIGHT.KeyPress += txtTAREWEIGHT_KeyPress;
            txtTAREWEIGHT.Leave += txtTAREWEIGHT_Leave;

            // label31
            label31.AutoSize = true;
            label31.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label31.Location = new Point(3, 314);
            label31.Name = "label31";
            label31.Size = new Size(123, 19);
            label31.TabIndex = 365;
            label31.Text = "GROSS WEIGHT";

            // txtGROSSWEIGHT
            txtGROSSWEIGHT.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtGROSSWEIGHT.Location = new Point(152, 311);
            txtGROSSWEIGHT.MaxLength = 14;
            txtGROSSWEIGHT.Name = "txtGROSSWEIGHT";
            txtGROSSWEIGHT.Size = new Size(97, 26);
            txtGROSSWEIGHT.TabIndex = 22;
            txtGROSSWEIGHT.Text = "0";
            txtGROSSWEIGHT.TextAlign = HorizontalAlignment.Right;
            txtGROSSWEIGHT.TextChanged += txtGROSSWEIGHT_TextChanged;
            txtGROSSWEIGHT.KeyPress += txtGROSSWEIGHT_KeyPress;
            txtGROSSWEIGHT.Leave += txtGROSSWEIGHT_Leave;

            // txtMOIST
            txtMOIST.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtMOIST.Location = new Point(553, 311);
            txtMOIST.MaxLength = 14;
            txtMOIST.Name = "txtMOIST";
            txtMOIST.Size = new Size(57, 26);
            txtMOIST.TabIndex = 24;
            txtMOIST.Text = "0";
            txtMOIST.TextAlign = HorizontalAlignment.Right;
            txtMOIST.TextChanged += txtMOIST_TextChanged;
            txtMOIST.KeyPress += txtMOIST_KeyPress;
            txtMOIST.Leave += txtMOIST_Leave;

            // label33
            label33.AutoSize = true;
            label33.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label33.Location = new Point(460, 314);
            label33.Name = "label33";
            label33.Size = new Size(90, 19);
            label33.TabIndex = 369;
            label33.Text = "MOIST.(%)";

            // txtDRIVERID
            txtDRIVERID.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtDRIVERID.Location = new Point(375, 227);
            txtDRIVERID.MaxLength = 25;
            txtDRIVERID.Name = "txtDRIVERID";
            txtDRIVERID.Size = new Size(136, 26);
            txtDRIVERID.TabIndex = 16;
            txtDRIVERID.KeyDown += txtDRIVERID_KeyDown;
            txtDRIVERID.KeyPress += txtDRIVERID_KeyPress;
            txtDRIVERID.KeyUp += txtDRIVERID_KeyUp;
            txtDRIVERID.Leave += txtDRIVERID_Leave;
            txtDRIVERID.PreviewKeyDown += txtDRIVERID_PreviewKeyDown;

            // label14
            label14.AutoSize = true;
            label14.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label14.Location = new Point(300, 230);
            label14.Name = "label14";
            label14.Size = new Size(67, 19);
            label14.TabIndex = 380;
            label14.Text = "DRIVER";

            // txtDRIVERNAME
            txtDRIVERNAME.BackColor = Color.Snow;
            txtDRIVERNAME.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtDRIVERNAME.Location = new Point(513, 227);
            txtDRIVERNAME.MaxLength = 170;
            txtDRIVERNAME.Name = "txtDRIVERNAME";
            txtDRIVERNAME.Size = new Size(252, 26);
            txtDRIVERNAME.TabIndex = 17;
            txtDRIVERNAME.TabStop = false;

            // label15
            label15.AutoSize = true;
            label15.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label15.Location = new Point(866, 398);
            label15.Name = "label15";
            label15.Size = new Size(140, 19);
            label15.TabIndex = 388;
            label15.Text = "OTHER EXPENSES";

            // txtOTHEXPENSES
            txtOTHEXPENSES.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtOTHEXPENSES.Location = new Point(1009, 395);
            txtOTHEXPENSES.MaxLength = 14;
            txtOTHEXPENSES.Name = "txtOTHEXPENSES";
            txtOTHEXPENSES.Size = new Size(101, 26);
            txtOTHEXPENSES.TabIndex = 38;
            txtOTHEXPENSES.Text = "0";
            txtOTHEXPENSES.TextAlign = HorizontalAlignment.Right;
            txtOTHEXPENSES.KeyPress += txtOTHEXPENSES_KeyPress;

            // label16
            label16.AutoSize = true;
            label16.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label16.Location = new Point(614, 399);
            label16.Name = "label16";
            label16.Size = new Size(91, 19);
            label16.TabIndex = 387;
            label16.Text = "PUNCTURE";

            // txtPUNCTURE
            txtPUNCTURE.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtPUNCTURE.Location = new Point(760, 396);
            txtPUNCTURE.MaxLength = 14;
            txtPUNCTURE.Name = "txtPUNCTURE";
            txtPUNCTURE.Size = new Size(101, 26);
            txtPUNCTURE.TabIndex = 37;
            txtPUNCTURE.Text = "0";
            txtPUNCTURE.TextAlign = HorizontalAlignment.Right;
            txtPUNCTURE.KeyPress += txtPUNCTURE_KeyPress;

            // label34
            label34.AutoSize = true;
            label34.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label34.Location = new Point(253, 398);
            label34.Name = "label34";
            label34.Size = new Size(68, 19);
            label34.TabIndex = 386;
            label34.Text = "BHATTA";

            // txtBHATTA
            txtBHATTA.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtBHATTA.Location = new Point(388, 395);
            txtBHATTA.MaxLength = 14;
            txtBHATTA.Name = "txtBHATTA";
            txtBHATTA.Size = new Size(114, 26);
            txtBHATTA.TabIndex = 36;
            txtBHATTA.Text = "0";
            txtBHATTA.TextAlign = HorizontalAlignment.Right;
            txtBHATTA.KeyPress += txtBHATTA_KeyPress;

            // label35
            label35.AutoSize = true;
            label35.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label35.Location = new Point(2, 398);
            label35.Name = "label35";
            label35.Size = new Size(124, 19);
            label35.TabIndex = 385;
            label35.Text = "TRIP EXPENSES";

            // txtTRIPEXPENSES
            txtTRIPEXPENSES.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtTRIPEXPENSES.Location = new Point(152, 395);
            txtTRIPEXPENSES.MaxLength = 14;
            txtTRIPEXPENSES.Name = "txtTRIPEXPENSES";
            txtTRIPEXPENSES.Size = new Size(97, 26);
            txtTRIPEXPENSES.TabIndex = 35;
            txtTRIPEXPENSES.Text = "0";
            txtTRIPEXPENSES.TextAlign = HorizontalAlignment.Right;
            txtTRIPEXPENSES.KeyPress += txtTRIPEXPENSES_KeyPress;

            // dgvSearchBuiltyNo
            dgvSearchBuiltyNo.AllowUserToAddRows = false;
            dgvSearchBuiltyNo.AllowUserToDeleteRows = false;
            dgvSearchBuiltyNo.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.AliceBlue;
            dataGridViewCellStyle1.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.SelectionBackColor = Color.Black;
            dataGridViewCellStyle1.SelectionForeColor = Color.White;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            dgvSearchBuiltyNo.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dgvSearchBuiltyNo.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvSearchBuiltyNo.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgvSearchBuiltyNo.BackgroundColor = Color.AliceBlue;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.PaleTurquoise;
            dataGridViewCellStyle2.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(255, 255, 192);
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            dgvSearchBuiltyNo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dgvSearchBuiltyNo.ColumnHeadersHeight = 30;
            dgvSearchBuiltyNo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.Bisque;
            dataGridViewCellStyle3.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = Color.Black;
            dataGridViewCellStyle3.SelectionForeColor = Color.White;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            dgvSearchBuiltyNo.DefaultCellStyle = dataGridViewCellStyle3;
            dgvSearchBuiltyNo.EnableHeadersVisualStyles = false;
            dgvSearchBuiltyNo.Location = new Point(495, 58);
            dgvSearchBuiltyNo.Name = "dgvSearchBuiltyNo";
            dgvSearchBuiltyNo.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = Color.Black;
            dataGridViewCellStyle4.SelectionForeColor = Color.White;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            dgvSearchBuiltyNo.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dgvSearchBuiltyNo.RowHeadersWidth = 20;
            dgvSearchBuiltyNo.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.BackColor = Color.Bisque;
            dataGridViewCellStyle5.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle5.SelectionBackColor = Color.Black;
            dataGridViewCellStyle5.SelectionForeColor = Color.White;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.False;
            dgvSearchBuiltyNo.RowsDefaultCellStyle = dataGridViewCellStyle5;
            dgvSearchBuiltyNo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvSearchBuiltyNo.Size = new Size(203, 8);
            dgvSearchBuiltyNo.TabIndex = 389;
            dgvSearchBuiltyNo.Visible = false;
            dgvSearchBuiltyNo.DataBindingComplete += dgvSearchBuiltyNo_DataBindingComplete;
            dgvSearchBuiltyNo.KeyDown += dgvSearchBuiltyNo_KeyDown;

            // dgvVehOwnerList
            dgvVehOwnerList.AllowUserToAddRows = false;
            dgvVehOwnerList.AllowUserToDeleteRows = false;
            dgvVehOwnerList.AllowUserToResizeRows = false;
            dataGridViewCellStyle6.BackColor = Color.AliceBlue;
            dataGridViewCellStyle6.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle6.SelectionBackColor = Color.Black;
            dataGridViewCellStyle6.SelectionForeColor = Color.White;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.False;
            dgvVehOwnerList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            dgvVehOwnerList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvVehOwnerList.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgvVehOwnerList.BackgroundColor = Color.LavenderBlush;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = Color.PaleTurquoise;
            dataGridViewCellStyle7.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle7.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = Color.FromArgb(255, 255, 192);
            dataGridViewCellStyle7.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            dgvVehOwnerList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            dgvVehOwnerList.ColumnHeadersHeight = 30;
            dgvVehOwnerList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = Color.Bisque;
            dataGridViewCellStyle8.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle8.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = Color.Black;
            dataGridViewCellStyle8.SelectionForeColor = Color.White;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.False;
            dgvVehOwnerList.DefaultCellStyle = dataGridViewCellStyle8;
            dgvVehOwnerList.EnableHeadersVisualStyles = false;
            dgvVehOwnerList.Location = new Point(849, 72);
            dgvVehOwnerList.Name = "dgvVehOwnerList";
            dgvVehOwnerList.ReadOnly = true;
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = SystemColors.Control;
            dataGridViewCellStyle9.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle9.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = Color.Black;
            dataGridViewCellStyle9.SelectionForeColor = Color.White;
            dataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
            dgvVehOwnerList.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            dgvVehOwnerList.RowHeadersWidth = 20;
            dgvVehOwnerList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle10.BackColor = Color.Bisque;
            dataGridViewCellStyle10.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle10.SelectionBackColor = Color.Black;
            dataGridViewCellStyle10.SelectionForeColor = Color.White;
            dataGridViewCellStyle10.WrapMode = DataGridViewTriState.False;
            dgvVehOwnerList.RowsDefaultCellStyle = dataGridViewCellStyle10;
            dgvVehOwnerList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvVehOwnerList.Size = new Size(261, 7);
            dgvVehOwnerList.TabIndex = 390;
            dgvVehOwnerList.Visible = false;
            dgvVehOwnerList.DataBindingComplete += dgvVehOwnerList_DataBindingComplete;
            dgvVehOwnerList.KeyDown += dgvVehOwnerList_KeyDown;

            // dgvSourceList
            dgvSourceList.AllowUserToAddRows = false;
            dgvSourceList.AllowUserToDeleteRows = false;
            dgvSourceList.AllowUserToResizeRows = false;
            dataGridViewCellStyle11.BackColor = Color.AliceBlue;
            dataGridViewCellStyle11.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle11.SelectionBackColor = Color.Black;
            dataGridViewCellStyle11.SelectionForeColor = Color.White;
            dataGridViewCellStyle11.WrapMode = DataGridViewTriState.False;
            dgvSourceList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle11;
            dgvSourceList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvSourceList.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgvSourceList.BackgroundColor = Color.Plum;
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = Color.PaleTurquoise;
            dataGridViewCellStyle12.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle12.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = Color.FromArgb(255, 255, 192);
            dataGridViewCellStyle12.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle12.WrapMode = DataGridViewTriState.True;
            dgvSourceList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
            dgvSourceList.ColumnHeadersHeight = 30;
            dgvSourceList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = Color.Bisque;
            dataGridViewCellStyle13.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle13.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle13.SelectionBackColor = Color.Black;
            dataGridViewCellStyle13.SelectionForeColor = Color.White;
            dataGridViewCellStyle13.WrapMode = DataGridViewTriState.False;
            dgvSourceList.DefaultCellStyle = dataGridViewCellStyle13;
            dgvSourceList.EnableHeadersVisualStyles = false;
            dgvSourceList.Location = new Point(849, 81);
            dgvSourceList.Name = "dgvSourceList";
            dgvSourceList.ReadOnly = true;
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = SystemColors.Control;
            dataGridViewCellStyle14.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle14.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = Color.Black;
            dataGridViewCellStyle14.SelectionForeColor = Color.White;
            dataGridViewCellStyle14.WrapMode = DataGridViewTriState.True;
            dgvSourceList.RowHeadersDefaultCellStyle = dataGridViewCellStyle14;
            dgvSourceList.RowHeadersWidth = 20;
            dgvSourceList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle15.BackColor = Color.Bisque;
            dataGridViewCellStyle15.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle15.SelectionBackColor = Color.Black;
            dataGridViewCellStyle15.SelectionForeColor = Color.White;
            dataGridViewCellStyle15.WrapMode = DataGridViewTriState.False;
            dgvSourceList.RowsDefaultCellStyle = dataGridViewCellStyle15;
            dgvSourceList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvSourceList.Size = new Size(261, 7);
            dgvSourceList.TabIndex = 391;
            dgvSourceList.Visible = false;
            dgvSourceList.DataBindingComplete += dgvSourceList_DataBindingComplete;
            dgvSourceList.KeyDown += dgvSourceList_KeyDown;

            // dgvDestinationList
            dgvDestinationList.AllowUserToAddRows = false;
            dgvDestinationList.AllowUserToDeleteRows = false;
            dgvDestinationList.AllowUserToResizeRows = false;
            dataGridViewCellStyle16.BackColor = Color.AliceBlue;
            dataGridViewCellStyle16.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle16.SelectionBackColor = Color.Black;
            dataGridViewCellStyle16.SelectionForeColor = Color.White;
            dataGridViewCellStyle16.WrapMode = DataGridViewTriState.False;
            dgvDestinationList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle16;
            dgvDestinationList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvDestinationList.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgvDestinationList.BackgroundColor = Color.Thistle;
            dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = Color.PaleTurquoise;
            dataGridViewCellStyle17.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle17.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle17.SelectionBackColor = Color.FromArgb(255, 255, 192);
            dataGridViewCellStyle17.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle17.WrapMode = DataGridViewTriState.True;
            dgvDestinationList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle17;
            dgvDestinationList.ColumnHeadersHeight = 30;
            dgvDestinationList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle18.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.BackColor = Color.Bisque;
            dataGridViewCellStyle18.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle18.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle18.SelectionBackColor = Color.Black;
            dataGridViewCellStyle18.SelectionForeColor = Color.White;
            dataGridViewCellStyle18.WrapMode = DataGridViewTriState.False;
            dgvDestinationList.DefaultCellStyle = dataGridViewCellStyle18;
            dgvDestinationList.EnableHeadersVisualStyles = false;
            dgvDestinationList.Location = new Point(849, 90);
            dgvDestinationList.Name = "dgvDestinationList";
            dgvDestinationList.ReadOnly = true;
            dataGridViewCellStyle19.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = SystemColors.Control;
            dataGridViewCellStyle19.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle19.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle19.SelectionBackColor = Color.Black;
            dataGridViewCellStyle19.SelectionForeColor = Color.White;
            dataGridViewCellStyle19.WrapMode = DataGridViewTriState.True;
            dgvDestinationList.RowHeadersDefaultCellStyle = dataGridViewCellStyle19;
            dgvDestinationList.RowHeadersWidth = 20;
            dgvDestinationList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle20.BackColor = Color.Bisque;
            dataGridViewCellStyle20.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle20.SelectionBackColor = Color.Black;
            dataGridViewCellStyle20.SelectionForeColor = Color.White;
            dataGridViewCellStyle20.WrapMode = DataGridViewTriState.False;
            dgvDestinationList.RowsDefaultCellStyle = dataGridViewCellStyle20;
            dgvDestinationList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvDestinationList.Size = new Size(261, 7);
            dgvDestinationList.TabIndex = 392;
            dgvDestinationList.Visible = false;
            dgvDestinationList.DataBindingComplete += dgvDestinationList_DataBindingComplete;
            dgvDestinationList.KeyDown += dgvDestinationList_KeyDown;

            // dgvTransporterList
            dgvTransporterList.AllowUserToAddRows = false;
            dgvTransporterList.AllowUserToDeleteRows = false;
            dgvTransporterList.AllowUserToResizeRows = false;
            dataGridViewCellStyle21.BackColor = Color.AliceBlue;
            dataGridViewCellStyle21.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle21.SelectionBackColor = Color.Black;
            dataGridViewCellStyle21.SelectionForeColor = Color.White;
            dataGridViewCellStyle21.WrapMode = DataGridViewTriState.False;
            dgvTransporterList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle21;
            dgvTransporterList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvTransporterList.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgvTransporterList.BackgroundColor = Color.Lavender;
            dataGridViewCellStyle22.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.BackColor = Color.PaleTurquoise;
            dataGridViewCellStyle22.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle22.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle22.SelectionBackColor = Color.FromArgb(255, 255, 192);
            dataGridViewCellStyle22.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle22.WrapMode = DataGridViewTriState.True;
            dgvTransporterList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle22;
            dgvTransporterList.ColumnHeadersHeight = 30;
            dgvTransporterList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle23.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.BackColor = Color.Bisque;
            dataGridViewCellStyle23.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle23.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle23.SelectionBackColor = Color.Black;
            dataGridViewCellStyle23.SelectionForeColor = Color.White;
            dataGridViewCellStyle23.WrapMode = DataGridViewTriState.False;
            dgvTransporterList.DefaultCellStyle = dataGridViewCellStyle23;
            dgvTransporterList.EnableHeadersVisualStyles = false;
            dgvTransporterList.Location = new Point(849, 99);
            dgvTransporterList.Name = "dgvTransporterList";
            dgvTransporterList.ReadOnly = true;
            dataGridViewCellStyle24.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = SystemColors.Control;
            dataGridViewCellStyle24.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle24.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle24.SelectionBackColor = Color.Black;
            dataGridViewCellStyle24.SelectionForeColor = Color.White;
            dataGridViewCellStyle24.WrapMode = DataGridViewTriState.True;
            dgvTransporterList.RowHeadersDefaultCellStyle = dataGridViewCellStyle24;
            dgvTransporterList.RowHeadersWidth = 20;
            dgvTransporterList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle25.BackColor = Color.Bisque;
            dataGridViewCellStyle25.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle25.SelectionBackColor = Color.Black;
            dataGridViewCellStyle25.SelectionForeColor = Color.White;
            dataGridViewCellStyle25.WrapMode = DataGridViewTriState.False;
            dgvTransporterList.RowsDefaultCellStyle = dataGridViewCellStyle25;
            dgvTransporterList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvTransporterList.Size = new Size(261, 7);
            dgvTransporterList.TabIndex = 393;
            dgvTransporterList.Visible = false;
            dgvTransporterList.DataBindingComplete += dgvTransporterList_DataBindingComplete;
            dgvTransporterList.KeyDown += dgvTransporterList_KeyDown;

            // dgvVehicleProList
            dgvVehicleProList.AllowUserToAddRows = false;
            dgvVehicleProList.AllowUserToDeleteRows = false;
            dgvVehicleProList.AllowUserToResizeRows = false;
            dataGridViewCellStyle26.BackColor = Color.AliceBlue;
            dataGridViewCellStyle26.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle26.SelectionBackColor = Color.Black;
            dataGridViewCellStyle26.SelectionForeColor = Color.White;
            dataGridViewCellStyle26.WrapMode = DataGridViewTriState.False;
            dgvVehicleProList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle26;
            dgvVehicleProList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvVehicleProList.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgvVehicleProList.BackgroundColor = Color.AliceBlue;
            dataGridViewCellStyle27.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle27.BackColor = Color.PaleTurquoise;
            dataGridViewCellStyle27.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle27.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle27.SelectionBackColor = Color.FromArgb(255, 255, 192);
            dataGridViewCellStyle27.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle27.WrapMode = DataGridViewTriState.True;
            dgvVehicleProList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle27;
            dgvVehicleProList.ColumnHeadersHeight = 30;
            dgvVehicleProList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle28.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle28.BackColor = Color.Bisque;
            dataGridViewCellStyle28.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle28.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle28.SelectionBackColor = Color.Black;
            dataGridViewCellStyle28.SelectionForeColor = Color.White;
            dataGridViewCellStyle28.WrapMode = DataGridViewTriState.False;
            dgvVehicleProList.DefaultCellStyle = dataGridViewCellStyle28;
            dgvVehicleProList.EnableHeadersVisualStyles = false;
            dgvVehicleProList.Location = new Point(849, 229);
            dgvVehicleProList.Name = "dgvVehicleProList";
            dgvVehicleProList.ReadOnly = true;
            dataGridViewCellStyle29.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle29.BackColor = SystemColors.Control;
            dataGridViewCellStyle29.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle29.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle29.SelectionBackColor = Color.Black;
            dataGridViewCellStyle29.SelectionForeColor = Color.White;
            dataGridViewCellStyle29.WrapMode = DataGridViewTriState.True;
            dgvVehicleProList.RowHeadersDefaultCellStyle = dataGridViewCellStyle29;
            dgvVehicleProList.RowHeadersWidth = 20;
            dgvVehicleProList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle30.BackColor = Color.Bisque;
            dataGridViewCellStyle30.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle30.SelectionBackColor = Color.Black;
            dataGridViewCellStyle30.SelectionForeColor = Color.White;
            dataGridViewCellStyle30.WrapMode = DataGridViewTriState.False;
            dgvVehicleProList.RowsDefaultCellStyle = dataGridViewCellStyle30;
            dgvVehicleProList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvVehicleProList.Size = new Size(261, 8);
            dgvVehicleProList.TabIndex = 394;
            dgvVehicleProList.Visible = false;
            dgvVehicleProList.DataBindingComplete += dgvVehicleProList_DataBindingComplete;
            dgvVehicleProList.KeyDown += dgvVehicleProList_KeyDown;

            // dgvBillToList
            dgvBillToList.AllowUserToAddRows = false;
            dgvBillToList.AllowUserToDeleteRows = false;
            dgvBillToList.AllowUserToResizeRows = false;
            dataGridViewCellStyle31.BackColor = Color.AliceBlue;
            dataGridViewCellStyle31.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle31.SelectionBackColor = Color.Black;
            dataGridViewCellStyle31.SelectionForeColor = Color.White;
            dataGridViewCellStyle31.WrapMode = DataGridViewTriState.False;
            dgvBillToList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle31;
            dgvBillToList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvBillToList.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgvBillToList.BackgroundColor = Color.LightBlue;
            dataGridViewCellStyle32.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle32.BackColor = Color.PaleTurquoise;
            dataGridViewCellStyle32.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle32.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle32.SelectionBackColor = Color.FromArgb(255, 255, 192);
            dataGridViewCellStyle32.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle32.WrapMode = DataGridViewTriState.True;
            dgvBillToList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle32;
            dgvBillToList.ColumnHeadersHeight = 30;
            dgvBillToList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle33.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle33.BackColor = Color.Bisque;
            dataGridViewCellStyle33.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle33.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle33.SelectionBackColor = Color.Black;
            dataGridViewCellStyle33.SelectionForeColor = Color.White;
            dataGridViewCellStyle33.WrapMode = DataGridViewTriState.False;
            dgvBillToList.DefaultCellStyle = dataGridViewCellStyle33;
            dgvBillToList.EnableHeadersVisualStyles = false;
            dgvBillToList.Location = new Point(849, 239);
            dgvBillToList.Name = "dgvBillToList";
            dgvBillToList.ReadOnly = true;
            dataGridViewCellStyle34.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle34.BackColor = SystemColors.Control;
            dataGridViewCellStyle34.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle34.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle34.SelectionBackColor = Color.Black;
            dataGridViewCellStyle34.SelectionForeColor = Color.White;
            dataGridViewCellStyle34.WrapMode = DataGridViewTriState.True;
            dgvBillToList.RowHeadersDefaultCellStyle = dataGridViewCellStyle34;
            dgvBillToList.RowHeadersWidth = 20;
            dgvBillToList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle35.BackColor = Color.Bisque;
            dataGridViewCellStyle35.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle35.SelectionBackColor = Color.Black;
            dataGridViewCellStyle35.SelectionForeColor = Color.White;
            dataGridViewCellStyle35.WrapMode = DataGridViewTriState.False;
            dgvBillToList.RowsDefaultCellStyle = dataGridViewCellStyle35;
            dgvBillToList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvBillToList.Size = new Size(261, 7);
            dgvBillToList.TabIndex = 395;
            dgvBillToList.Visible = false;
            dgvBillToList.DataBindingComplete += dgvBillToList_DataBindingComplete;
            dgvBillToList.KeyDown += dgvBillToList_KeyDown;

            // dgvMaterialList
            dgvMaterialList.AllowUserToAddRows = false;
            dgvMaterialList.AllowUserToDeleteRows = false;
            dgvMaterialList.AllowUserToResizeRows = false;
            dataGridViewCellStyle36.BackColor = Color.AliceBlue;
            dataGridViewCellStyle36.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle36.SelectionBackColor = Color.Black;
            dataGridViewCellStyle36.SelectionForeColor = Color.White;
            dataGridViewCellStyle36.WrapMode = DataGridViewTriState.False;
            dgvMaterialList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle36;
            dgvMaterialList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvMaterialList.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgvMaterialList.BackgroundColor = Color.Azure;
            dataGridViewCellStyle37.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle37.BackColor = Color.PaleTurquoise;
            dataGridViewCellStyle37.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle37.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle37.SelectionBackColor = Color.FromArgb(255, 255, 192);
            dataGridViewCellStyle37.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle37.WrapMode = DataGridViewTriState.True;
            dgvMaterialList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle37;
            dgvMaterialList.ColumnHeadersHeight = 30;
            dgvMaterialList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle38.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle38.BackColor = Color.Bisque;
            dataGridViewCellStyle38.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle38.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle38.SelectionBackColor = Color.Black;
            dataGridViewCellStyle38.SelectionForeColor = Color.White;
            dataGridViewCellStyle38.WrapMode = DataGridViewTriState.False;
            dgvMaterialList.DefaultCellStyle = dataGridViewCellStyle38;
            dgvMaterialList.EnableHeadersVisualStyles = false;
            dgvMaterialList.Location = new Point(849, 249);
            dgvMaterialList.Name = "dgvMaterialList";
            dgvMaterialList.ReadOnly = true;
            dataGridViewCellStyle39.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle39.BackColor = SystemColors.Control;
            dataGridViewCellStyle39.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle39.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle39.SelectionBackColor = Color.Black;
            dataGridViewCellStyle39.SelectionForeColor = Color.White;
            dataGridViewCellStyle39.WrapMode = DataGridViewTriState.True;
            dgvMaterialList.RowHeadersDefaultCellStyle = dataGridViewCellStyle39;
            dgvMaterialList.RowHeadersWidth = 20;
            dgvMaterialList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle40.BackColor = Color.Bisque;
            dataGridViewCellStyle40.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle40.SelectionBackColor = Color.Black;
            dataGridViewCellStyle40.SelectionForeColor = Color.White;
            dataGridViewCellStyle40.WrapMode = DataGridViewTriState.False;
            dgvMaterialList.RowsDefaultCellStyle = dataGridViewCellStyle40;
            dgvMaterialList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvMaterialList.Size = new Size(261, 7);
            dgvMaterialList.TabIndex = 396;
            dgvMaterialList.Visible = false;
            dgvMaterialList.DataBindingComplete += dgvMaterialList_DataBindingComplete;
            dgvMaterialList.KeyDown += dgvMaterialList_KeyDown;

            // dgvDriverList
            dgvDriverList.AllowUserToAddRows = false;
            dgvDriverList.AllowUserToDeleteRows = false;
            dgvDriverList.AllowUserToResizeRows = false;
            dataGridViewCellStyle41.BackColor = Color.AliceBlue;
            dataGridViewCellStyle41.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle41.SelectionBackColor = Color.Black;
            dataGridViewCellStyle41.SelectionForeColor = Color.White;
            dataGridViewCellStyle41.WrapMode = DataGridViewTriState.False;
            dgvDriverList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle41;
            dgvDriverList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvDriverList.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgvDriverList.BackgroundColor = Color.LightCyan;
            dataGridViewCellStyle42.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle42.BackColor = Color.PaleTurquoise;
            dataGridViewCellStyle42.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle42.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle42.SelectionBackColor = Color.FromArgb(255, 255, 192);
            dataGridViewCellStyle42.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle42.WrapMode = DataGridViewTriState.True;
            dgvDriverList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle42;
            dgvDriverList.ColumnHeadersHeight = 30;
            dgvDriverList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle43.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle43.BackColor = Color.Bisque;
            dataGridViewCellStyle43.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle43.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle43.SelectionBackColor = Color.Black;
            dataGridViewCellStyle43.SelectionForeColor = Color.White;
            dataGridViewCellStyle43.WrapMode = DataGridViewTriState.False;
            dgvDriverList.DefaultCellStyle = dataGridViewCellStyle43;
            dgvDriverList.EnableHeadersVisualStyles = false;
            dgvDriverList.Location = new Point(849, 259);
            dgvDriverList.Name = "dgvDriverList";
            dgvDriverList.ReadOnly = true;
            dataGridViewCellStyle44.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle44.BackColor = SystemColors.Control;
            dataGridViewCellStyle44.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle44.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle44.SelectionBackColor = Color.Black;
            dataGridViewCellStyle44.SelectionForeColor = Color.White;
            dataGridViewCellStyle44.WrapMode = DataGridViewTriState.True;
            dgvDriverList.RowHeadersDefaultCellStyle = dataGridViewCellStyle44;
            dgvDriverList.RowHeadersWidth = 20;
            dgvDriverList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle45.BackColor = Color.Bisque;
            dataGridViewCellStyle45.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle45.SelectionBackColor = Color.Black;
            dataGridViewCellStyle45.SelectionForeColor = Color.White;
            dataGridViewCellStyle45.WrapMode = DataGridViewTriState.False;
            dgvDriverList.RowsDefaultCellStyle = dataGridViewCellStyle45;
            dgvDriverList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvDriverList.Size = new Size(261, 7);
            dgvDriverList.TabIndex = 397;
            dgvDriverList.Visible = false;
            dgvDriverList.DataBindingComplete += dgvDriverList_DataBindingComplete;
            dgvDriverList.KeyDown += dgvDriverList_KeyDown;

            // BILTYFORMSIX
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(1115, 631);
            Controls.Add(dgvDriverList);
            Controls.Add(dgvMaterialList);
            Controls.Add(dgvBillToList);
            Controls.Add(dgvVehicleProList);
            Controls.Add(dgvTransporterList);
            Controls.Add(dgvDestinationList);
            Controls.Add(dgvSourceList);
            Controls.Add(dgvVehOwnerList);
            Controls.Add(dgvSearchBuiltyNo);
            Controls.Add(label15);
            Controls.Add(txtOTHEXPENSES);
            Controls.Add(label16);
            Controls.Add(txtPUNCTURE);
            Controls.Add(label34);
            Controls.Add(txtBHATTA);
            Controls.Add(label35);
            Controls.Add(txtTRIPEXPENSES);
            Controls.Add(txtDRIVERID);
            Controls.Add(label14);
            Controls.Add(txtDRIVERNAME);
            Controls.Add(label33);
            Controls.Add(txtMOIST);
            Controls.Add(label28);
            Controls.Add(txtNETWEIGHT);
            Controls.Add(label29);
            Controls.Add(txtTAREWEIGHT);
            Controls.Add(label31);
            Controls.Add(txtGROSSWEIGHT);
            Controls.Add(label27);
            Controls.Add(txtADBLUE);
            Controls.Add(lblInwardBillNo);
            Controls.Add(lblOutwardBillNo);
            Controls.Add(label26);
            Controls.Add(txtRSTNO);
            Controls.Add(label25);
            Controls.Add(txtUNLOADINGRATE);
            Controls.Add(label24);
            Controls.Add(txtLOADINGRATE);
            Controls.Add(label23);
            Controls.Add(txtUNLOADINGCHG);
            Controls.Add(label20);
            Controls.Add(txtLOADINGCHG);
            Controls.Add(label18);
            Controls.Add(txtDriverCash);
            Controls.Add(cmbFUELTYPE);
            Controls.Add(cmbFUELUOM);
            Controls.Add(label17);
            Controls.Add(txtDieselQty);
            Controls.Add(label13);
            Controls.Add(txtROYALTYNO);
            Controls.Add(txtTOLOCATION);
            Controls.Add(label9);
            Controls.Add(txtFROMLOCATION);
            Controls.Add(label11);
            Controls.Add(grpINOUTINFO);
            Controls.Add(label8);
            Controls.Add(txtDieselAmt);
            Controls.Add(txtMATERIAL);
            Controls.Add(label6);
            Controls.Add(txtSEARCHBUILTYNO);
            Controls.Add(rbtnMODIFY);
            Controls.Add(rbtnNEW);
            Controls.Add(cmbBilledType);
            Controls.Add(label5);
            Controls.Add(label4);
            Controls.Add(txtBILLWEIGHT);
            Controls.Add(txtBILLTOID);
            Controls.Add(label3);
            Controls.Add(txtBILLTONAME);
            Controls.Add(label39);
            Controls.Add(label38);
            Controls.Add(txtFreightRate);
            Controls.Add(txtBillRate);
            Controls.Add(txtVEHPROID);
            Controls.Add(label32);
            Controls.Add(txtVEHPRONAME);
            Controls.Add(label12);
            Controls.Add(btnRESET);
            Controls.Add(btnDELETE);
            Controls.Add(txtTOPARTYID);
            Controls.Add(label10);
            Controls.Add(txtTOPARTYNAME);
            Controls.Add(txtFROMPARTYID);
            Controls.Add(label7);
            Controls.Add(txtTRANSPORTNAME);
            Controls.Add(txtTRANSPORTID);
            Controls.Add(label43);
            Controls.Add(label42);
            Controls.Add(txtBILTYNO);
            Controls.Add(btnCLOSE);
            Controls.Add(btnSAVE);
            Controls.Add(txtREMARK);
            Controls.Add(label30);
            Controls.Add(cmbVEHICLETYPE);
            Controls.Add(label19);
            Controls.Add(txtFROMPARTYNAME);
            Controls.Add(label2);
            Controls.Add(dateBilty);
            Controls.Add(txtVEHICLENO);
            Controls.Add(label1);
            Controls.Add(toolStrip1);
            Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            Name = "BILTYFORMSIX";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "BILTY";
            Load += TRIPHISTORY_Load;
            KeyDown += TRIPHISTORY_KeyDown;
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            grpINOUTINFO.ResumeLayout(false);
            grpINOUTINFO.PerformLayout();
            ((ISupportInitialize)dgvSearchBuiltyNo).EndInit();
            ((ISupportInitialize)dgvVehOwnerList).EndInit();
            ((ISupportInitialize)dgvSourceList).EndInit();
            ((ISupportInitialize)dgvDestinationList).EndInit();
            ((ISupportInitialize)dgvTransporterList).EndInit();
            ((ISupportInitialize)dgvVehicleProList).EndInit();
            ((ISupportInitialize)dgvBillToList).EndInit();
            ((ISupportInitialize)dgvMaterialList).EndInit();
            ((ISupportInitialize)dgvDriverList).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
