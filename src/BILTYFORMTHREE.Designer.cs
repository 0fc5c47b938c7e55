// AUTO-LAYOUT: plain layout for the controls this form's code uses (its original layout code is lost).
namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class BILTYFORMTHREE
    {
        private void InitializeComponent()
        {
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.cmbVEHICLETYPE = new System.Windows.Forms.ComboBox();
            this.txtREMARK = new System.Windows.Forms.TextBox();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.txtBILTYNO = new System.Windows.Forms.TextBox();
            this.btnDELETE = new System.Windows.Forms.Button();
            this.btnRESET = new System.Windows.Forms.Button();
            this.txtVEHICLENO = new System.Windows.Forms.TextBox();
            this.txtTRANSPORTID = new System.Windows.Forms.TextBox();
            this.dateBilty = new System.Windows.Forms.DateTimePicker();
            this.txtTRANSPORTNAME = new System.Windows.Forms.TextBox();
            this.txtFROMPARTYID = new System.Windows.Forms.TextBox();
            this.txtTOPARTYID = new System.Windows.Forms.TextBox();
            this.txtFROMPARTYNAME = new System.Windows.Forms.TextBox();
            this.txtTOPARTYNAME = new System.Windows.Forms.TextBox();
            this.txtVEHPROID = new System.Windows.Forms.TextBox();
            this.txtVEHPRONAME = new System.Windows.Forms.TextBox();
            this.txtBillRate = new System.Windows.Forms.TextBox();
            this.txtFreightRate = new System.Windows.Forms.TextBox();
            this.txtLRWEIGHT = new System.Windows.Forms.TextBox();
            this.txtRECVDWEIGHT = new System.Windows.Forms.TextBox();
            this.txtFREIGHTWEIGHT = new System.Windows.Forms.TextBox();
            this.txtBILLTOID = new System.Windows.Forms.TextBox();
            this.txtBILLTONAME = new System.Windows.Forms.TextBox();
            this.txtBILLWEIGHT = new System.Windows.Forms.TextBox();
            this.cmbBilledType = new System.Windows.Forms.ComboBox();
            this.rbtnMODIFY = new System.Windows.Forms.RadioButton();
            this.rbtnNEW = new System.Windows.Forms.RadioButton();
            this.txtSEARCHBUILTYNO = new System.Windows.Forms.TextBox();
            this.txtMATERIAL = new System.Windows.Forms.TextBox();
            this.txtDieselAmt = new System.Windows.Forms.TextBox();
            this.dateOUT = new System.Windows.Forms.DateTimePicker();
            this.timeOUT = new System.Windows.Forms.DateTimePicker();
            this.dateIN = new System.Windows.Forms.DateTimePicker();
            this.timeIN = new System.Windows.Forms.DateTimePicker();
            this.txtDriverCash = new System.Windows.Forms.TextBox();
            this.txtDieselQty = new System.Windows.Forms.TextBox();
            this.dgvVehOwnerList = new System.Windows.Forms.DataGridView();
            this.dgvSourceList = new System.Windows.Forms.DataGridView();
            this.dgvDestinationList = new System.Windows.Forms.DataGridView();
            this.dgvTransporterList = new System.Windows.Forms.DataGridView();
            this.dgvVehicleProList = new System.Windows.Forms.DataGridView();
            this.dgvBillToList = new System.Windows.Forms.DataGridView();
            this.dgvMaterialList = new System.Windows.Forms.DataGridView();
            this.dgvSearchBuiltyNo = new System.Windows.Forms.DataGridView();
            System.Windows.Forms.Label lbltxtBILTYNOCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtSEARCHBUILTYNOCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbldateBiltyCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblcmbBilledTypeCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtBILLTOIDCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtVEHICLENOCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblcmbVEHICLETYPECaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtVEHPROIDCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtFROMPARTYIDCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtTOPARTYIDCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtTRANSPORTIDCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtMATERIALCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbldateOUTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbldateINCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtLRWEIGHTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtRECVDWEIGHTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtFREIGHTWEIGHTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtBILLWEIGHTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtFreightRateCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtBillRateCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtDieselAmtCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtDriverCashCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtDieselQtyCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtREMARKCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.ToolStrip toolStrip = new System.Windows.Forms.ToolStrip();
            toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehOwnerList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSourceList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDestinationList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransporterList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehicleProList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBillToList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchBuiltyNo)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Text = "CLOSE";
            this.toolStripClose.Click += new System.EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Text = "NEW";
            this.toolStripNew.Click += new System.EventHandler(this.toolStripNew_Click);
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Text = "PRINT";
            this.toolStripPrint.Click += new System.EventHandler(this.toolStripPrint_Click);
            // 
            // cmbVEHICLETYPE
            // 
            this.cmbVEHICLETYPE.Location = new System.Drawing.Point(150, 240);
            this.cmbVEHICLETYPE.Size = new System.Drawing.Size(180, 24);
            this.cmbVEHICLETYPE.Name = "cmbVEHICLETYPE";
            this.cmbVEHICLETYPE.TabIndex = 0;
            // 
            // txtREMARK
            // 
            this.txtREMARK.Location = new System.Drawing.Point(710, 390);
            this.txtREMARK.Size = new System.Drawing.Size(180, 24);
            this.txtREMARK.Name = "txtREMARK";
            this.txtREMARK.TabIndex = 1;
            // 
            // btnSAVE
            // 
            this.btnSAVE.Location = new System.Drawing.Point(10, 426);
            this.btnSAVE.Size = new System.Drawing.Size(100, 30);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.TabIndex = 2;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.Location = new System.Drawing.Point(120, 426);
            this.btnCLOSE.Size = new System.Drawing.Size(100, 30);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TabIndex = 3;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // txtBILTYNO
            // 
            this.txtBILTYNO.Location = new System.Drawing.Point(150, 60);
            this.txtBILTYNO.Size = new System.Drawing.Size(180, 24);
            this.txtBILTYNO.Name = "txtBILTYNO";
            this.txtBILTYNO.TabIndex = 4;
            this.txtBILTYNO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBILTYNO_KeyPress);
            this.txtBILTYNO.TextChanged += new System.EventHandler(this.txtBILTYNO_TextChanged);
            // 
            // btnDELETE
            // 
            this.btnDELETE.Location = new System.Drawing.Point(230, 426);
            this.btnDELETE.Size = new System.Drawing.Size(100, 30);
            this.btnDELETE.Name = "btnDELETE";
            this.btnDELETE.Text = "DELETE";
            this.btnDELETE.TabIndex = 5;
            this.btnDELETE.Click += new System.EventHandler(this.btnDELETE_Click);
            // 
            // btnRESET
            // 
            this.btnRESET.Location = new System.Drawing.Point(340, 426);
            this.btnRESET.Size = new System.Drawing.Size(100, 30);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Text = "RESET";
            this.btnRESET.TabIndex = 6;
            this.btnRESET.Click += new System.EventHandler(this.btnRESET_Click);
            // 
            // txtVEHICLENO
            // 
            this.txtVEHICLENO.Location = new System.Drawing.Point(150, 210);
            this.txtVEHICLENO.Size = new System.Drawing.Size(180, 24);
            this.txtVEHICLENO.Name = "txtVEHICLENO";
            this.txtVEHICLENO.TabIndex = 7;
            this.txtVEHICLENO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVEHICLENO_KeyPress);
            this.txtVEHICLENO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVEHICLENO_KeyDown);
            this.txtVEHICLENO.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtVEHICLENO_PreviewKeyDown);
            this.txtVEHICLENO.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtVEHICLENO_KeyUp);
            this.txtVEHICLENO.Leave += new System.EventHandler(this.txtVEHICLENO_Leave);
            // 
            // txtTRANSPORTID
            // 
            this.txtTRANSPORTID.Location = new System.Drawing.Point(150, 360);
            this.txtTRANSPORTID.Size = new System.Drawing.Size(90, 24);
            this.txtTRANSPORTID.Name = "txtTRANSPORTID";
            this.txtTRANSPORTID.TabIndex = 8;
            this.txtTRANSPORTID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTRANSPORTID_KeyPress);
            this.txtTRANSPORTID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTRANSPORTID_KeyDown);
            this.txtTRANSPORTID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTRANSPORTID_PreviewKeyDown);
            this.txtTRANSPORTID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTRANSPORTID_KeyUp);
            this.txtTRANSPORTID.Leave += new System.EventHandler(this.txtTRANSPORTID_Leave);
            // 
            // dateBilty
            // 
            this.dateBilty.Location = new System.Drawing.Point(150, 120);
            this.dateBilty.Size = new System.Drawing.Size(180, 24);
            this.dateBilty.Name = "dateBilty";
            this.dateBilty.CustomFormat = "dd/MM/yyyy";
            this.dateBilty.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateBilty.TabIndex = 9;
            // 
            // txtTRANSPORTNAME
            // 
            this.txtTRANSPORTNAME.Location = new System.Drawing.Point(246, 360);
            this.txtTRANSPORTNAME.Size = new System.Drawing.Size(304, 24);
            this.txtTRANSPORTNAME.Name = "txtTRANSPORTNAME";
            this.txtTRANSPORTNAME.TabIndex = 10;
            this.txtTRANSPORTNAME.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTRANSPORTNAME_KeyPress);
            this.txtTRANSPORTNAME.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTRANSPORTNAME_KeyDown);
            // 
            // txtFROMPARTYID
            // 
            this.txtFROMPARTYID.Location = new System.Drawing.Point(150, 300);
            this.txtFROMPARTYID.Size = new System.Drawing.Size(90, 24);
            this.txtFROMPARTYID.Name = "txtFROMPARTYID";
            this.txtFROMPARTYID.TabIndex = 11;
            this.txtFROMPARTYID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFROMPARTYID_KeyPress);
            this.txtFROMPARTYID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFROMPARTYID_KeyDown);
            this.txtFROMPARTYID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtFROMPARTYID_PreviewKeyDown);
            this.txtFROMPARTYID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtFROMPARTYID_KeyUp);
            this.txtFROMPARTYID.Leave += new System.EventHandler(this.txtFROMPARTYID_Leave);
            // 
            // txtTOPARTYID
            // 
            this.txtTOPARTYID.Location = new System.Drawing.Point(150, 330);
            this.txtTOPARTYID.Size = new System.Drawing.Size(90, 24);
            this.txtTOPARTYID.Name = "txtTOPARTYID";
            this.txtTOPARTYID.TabIndex = 12;
            this.txtTOPARTYID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTOPARTYID_KeyPress);
            this.txtTOPARTYID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTOPARTYID_KeyDown);
            this.txtTOPARTYID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTOPARTYID_PreviewKeyDown);
            this.txtTOPARTYID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTOPARTYID_KeyUp);
            this.txtTOPARTYID.Leave += new System.EventHandler(this.txtTOPARTYID_Leave);
            // 
            // txtFROMPARTYNAME
            // 
            this.txtFROMPARTYNAME.Location = new System.Drawing.Point(246, 300);
            this.txtFROMPARTYNAME.Size = new System.Drawing.Size(304, 24);
            this.txtFROMPARTYNAME.Name = "txtFROMPARTYNAME";
            this.txtFROMPARTYNAME.TabIndex = 13;
            this.txtFROMPARTYNAME.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFROMPARTYNAME_KeyPress);
            this.txtFROMPARTYNAME.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFROMPARTYNAME_KeyDown);
            // 
            // txtTOPARTYNAME
            // 
            this.txtTOPARTYNAME.Location = new System.Drawing.Point(246, 330);
            this.txtTOPARTYNAME.Size = new System.Drawing.Size(304, 24);
            this.txtTOPARTYNAME.Name = "txtTOPARTYNAME";
            this.txtTOPARTYNAME.TabIndex = 14;
            this.txtTOPARTYNAME.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTOPARTYNAME_KeyPress);
            this.txtTOPARTYNAME.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTOPARTYNAME_KeyDown);
            // 
            // txtVEHPROID
            // 
            this.txtVEHPROID.Location = new System.Drawing.Point(150, 270);
            this.txtVEHPROID.Size = new System.Drawing.Size(90, 24);
            this.txtVEHPROID.Name = "txtVEHPROID";
            this.txtVEHPROID.TabIndex = 15;
            this.txtVEHPROID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVEHPROID_KeyPress);
            this.txtVEHPROID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVEHPROID_KeyDown);
            this.txtVEHPROID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtVEHPROID_PreviewKeyDown);
            this.txtVEHPROID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtVEHPROID_KeyUp);
            this.txtVEHPROID.Leave += new System.EventHandler(this.txtVEHPROID_Leave);
            // 
            // txtVEHPRONAME
            // 
            this.txtVEHPRONAME.Location = new System.Drawing.Point(246, 270);
            this.txtVEHPRONAME.Size = new System.Drawing.Size(304, 24);
            this.txtVEHPRONAME.Name = "txtVEHPRONAME";
            this.txtVEHPRONAME.TabIndex = 16;
            this.txtVEHPRONAME.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVEHPRONAME_KeyPress);
            this.txtVEHPRONAME.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVEHPRONAME_KeyDown);
            // 
            // txtBillRate
            // 
            this.txtBillRate.Location = new System.Drawing.Point(710, 270);
            this.txtBillRate.Size = new System.Drawing.Size(180, 24);
            this.txtBillRate.Name = "txtBillRate";
            this.txtBillRate.TabIndex = 17;
            this.txtBillRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBillRate_KeyPress);
            // 
            // txtFreightRate
            // 
            this.txtFreightRate.Location = new System.Drawing.Point(710, 240);
            this.txtFreightRate.Size = new System.Drawing.Size(180, 24);
            this.txtFreightRate.Name = "txtFreightRate";
            this.txtFreightRate.TabIndex = 18;
            this.txtFreightRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFreightRate_KeyPress);
            // 
            // txtLRWEIGHT
            // 
            this.txtLRWEIGHT.Location = new System.Drawing.Point(710, 120);
            this.txtLRWEIGHT.Size = new System.Drawing.Size(180, 24);
            this.txtLRWEIGHT.Name = "txtLRWEIGHT";
            this.txtLRWEIGHT.Text = "0";
            this.txtLRWEIGHT.TabIndex = 19;
            this.txtLRWEIGHT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLRWEIGHT_KeyPress);
            this.txtLRWEIGHT.Leave += new System.EventHandler(this.txtLRWEIGHT_Leave);
            // 
            // txtRECVDWEIGHT
            // 
            this.txtRECVDWEIGHT.Location = new System.Drawing.Point(710, 150);
            this.txtRECVDWEIGHT.Size = new System.Drawing.Size(180, 24);
            this.txtRECVDWEIGHT.Name = "txtRECVDWEIGHT";
            this.txtRECVDWEIGHT.Text = "0";
            this.txtRECVDWEIGHT.TabIndex = 20;
            this.txtRECVDWEIGHT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRECVDWEIGHT_KeyPress);
            this.txtRECVDWEIGHT.Leave += new System.EventHandler(this.txtRECVDWEIGHT_Leave);
            // 
            // txtFREIGHTWEIGHT
            // 
            this.txtFREIGHTWEIGHT.Location = new System.Drawing.Point(710, 180);
            this.txtFREIGHTWEIGHT.Size = new System.Drawing.Size(180, 24);
            this.txtFREIGHTWEIGHT.Name = "txtFREIGHTWEIGHT";
            this.txtFREIGHTWEIGHT.TabIndex = 21;
            this.txtFREIGHTWEIGHT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFREIGHTWEIGHT_KeyPress);
            // 
            // txtBILLTOID
            // 
            this.txtBILLTOID.Location = new System.Drawing.Point(150, 180);
            this.txtBILLTOID.Size = new System.Drawing.Size(90, 24);
            this.txtBILLTOID.Name = "txtBILLTOID";
            this.txtBILLTOID.TabIndex = 22;
            this.txtBILLTOID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBILLTOID_KeyPress);
            this.txtBILLTOID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBILLTOID_KeyDown);
            this.txtBILLTOID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtBILLTOID_PreviewKeyDown);
            this.txtBILLTOID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBILLTOID_KeyUp);
            this.txtBILLTOID.Leave += new System.EventHandler(this.txtBILLTOID_Leave);
            // 
            // txtBILLTONAME
            // 
            this.txtBILLTONAME.Location = new System.Drawing.Point(246, 180);
            this.txtBILLTONAME.Size = new System.Drawing.Size(304, 24);
            this.txtBILLTONAME.Name = "txtBILLTONAME";
            this.txtBILLTONAME.TabIndex = 23;
            this.txtBILLTONAME.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBILLTONAME_KeyPress);
            this.txtBILLTONAME.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBILLTONAME_KeyDown);
            // 
            // txtBILLWEIGHT
            // 
            this.txtBILLWEIGHT.Location = new System.Drawing.Point(710, 210);
            this.txtBILLWEIGHT.Size = new System.Drawing.Size(180, 24);
            this.txtBILLWEIGHT.Name = "txtBILLWEIGHT";
            this.txtBILLWEIGHT.TabIndex = 24;
            this.txtBILLWEIGHT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBILLWEIGHT_KeyPress);
            // 
            // cmbBilledType
            // 
            this.cmbBilledType.Location = new System.Drawing.Point(150, 150);
            this.cmbBilledType.Size = new System.Drawing.Size(180, 24);
            this.cmbBilledType.Name = "cmbBilledType";
            this.cmbBilledType.Items.AddRange(new object[] {"Billed", "Fixed"});
            this.cmbBilledType.Text = "Billed";
            this.cmbBilledType.TabIndex = 25;
            this.cmbBilledType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBilledType_KeyDown);
            this.cmbBilledType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBilledType_KeyPress);
            // 
            // rbtnMODIFY
            // 
            this.rbtnMODIFY.Location = new System.Drawing.Point(270, 30);
            this.rbtnMODIFY.Size = new System.Drawing.Size(110, 24);
            this.rbtnMODIFY.Name = "rbtnMODIFY";
            this.rbtnMODIFY.Text = "MODIFY";
            this.rbtnMODIFY.TabIndex = 26;
            this.rbtnMODIFY.CheckedChanged += new System.EventHandler(this.rbtnMODIFY_CheckedChanged);
            // 
            // rbtnNEW
            // 
            this.rbtnNEW.Location = new System.Drawing.Point(150, 30);
            this.rbtnNEW.Size = new System.Drawing.Size(110, 24);
            this.rbtnNEW.Name = "rbtnNEW";
            this.rbtnNEW.Text = "NEW";
            this.rbtnNEW.Checked = true;
            this.rbtnNEW.TabIndex = 27;
            this.rbtnNEW.CheckedChanged += new System.EventHandler(this.rbtnNEW_CheckedChanged);
            // 
            // txtSEARCHBUILTYNO
            // 
            this.txtSEARCHBUILTYNO.Location = new System.Drawing.Point(150, 90);
            this.txtSEARCHBUILTYNO.Size = new System.Drawing.Size(180, 24);
            this.txtSEARCHBUILTYNO.Name = "txtSEARCHBUILTYNO";
            this.txtSEARCHBUILTYNO.Enabled = false;
            this.txtSEARCHBUILTYNO.TabIndex = 28;
            this.txtSEARCHBUILTYNO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSEARCHBUILTYNO_KeyPress);
            this.txtSEARCHBUILTYNO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSEARCHBUILTYNO_KeyDown);
            this.txtSEARCHBUILTYNO.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSEARCHBUILTYNO_KeyUp);
            this.txtSEARCHBUILTYNO.Leave += new System.EventHandler(this.txtSEARCHBUILTYNO_Leave);
            // 
            // txtMATERIAL
            // 
            this.txtMATERIAL.Location = new System.Drawing.Point(150, 390);
            this.txtMATERIAL.Size = new System.Drawing.Size(180, 24);
            this.txtMATERIAL.Name = "txtMATERIAL";
            this.txtMATERIAL.TabIndex = 29;
            this.txtMATERIAL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMATERIAL_KeyPress);
            this.txtMATERIAL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMATERIAL_KeyDown);
            this.txtMATERIAL.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtMATERIAL_PreviewKeyDown);
            this.txtMATERIAL.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMATERIAL_KeyUp);
            this.txtMATERIAL.Leave += new System.EventHandler(this.txtMATERIAL_Leave);
            // 
            // txtDieselAmt
            // 
            this.txtDieselAmt.Location = new System.Drawing.Point(710, 300);
            this.txtDieselAmt.Size = new System.Drawing.Size(180, 24);
            this.txtDieselAmt.Name = "txtDieselAmt";
            this.txtDieselAmt.TabIndex = 30;
            this.txtDieselAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDieselAmt_KeyPress);
            // 
            // dateOUT
            // 
            this.dateOUT.Location = new System.Drawing.Point(710, 60);
            this.dateOUT.Size = new System.Drawing.Size(90, 24);
            this.dateOUT.Name = "dateOUT";
            this.dateOUT.CustomFormat = "dd/MM/yyyy";
            this.dateOUT.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateOUT.TabIndex = 31;
            // 
            // timeOUT
            // 
            this.timeOUT.Location = new System.Drawing.Point(806, 60);
            this.timeOUT.Size = new System.Drawing.Size(304, 24);
            this.timeOUT.Name = "timeOUT";
            this.timeOUT.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.timeOUT.ShowUpDown = true;
            this.timeOUT.TabIndex = 32;
            // 
            // dateIN
            // 
            this.dateIN.Location = new System.Drawing.Point(710, 90);
            this.dateIN.Size = new System.Drawing.Size(90, 24);
            this.dateIN.Name = "dateIN";
            this.dateIN.CustomFormat = "dd/MM/yyyy";
            this.dateIN.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateIN.TabIndex = 33;
            // 
            // timeIN
            // 
            this.timeIN.Location = new System.Drawing.Point(806, 90);
            this.timeIN.Size = new System.Drawing.Size(304, 24);
            this.timeIN.Name = "timeIN";
            this.timeIN.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.timeIN.ShowUpDown = true;
            this.timeIN.TabIndex = 34;
            // 
            // txtDriverCash
            // 
            this.txtDriverCash.Location = new System.Drawing.Point(710, 330);
            this.txtDriverCash.Size = new System.Drawing.Size(180, 24);
            this.txtDriverCash.Name = "txtDriverCash";
            this.txtDriverCash.TabIndex = 35;
            this.txtDriverCash.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDriverCash_KeyPress);
            // 
            // txtDieselQty
            // 
            this.txtDieselQty.Location = new System.Drawing.Point(710, 360);
            this.txtDieselQty.Size = new System.Drawing.Size(180, 24);
            this.txtDieselQty.Name = "txtDieselQty";
            this.txtDieselQty.TabIndex = 36;
            this.txtDieselQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDieselQty_KeyPress);
            // 
            // dgvVehOwnerList
            // 
            this.dgvVehOwnerList.Location = new System.Drawing.Point(150, 236);
            this.dgvVehOwnerList.Size = new System.Drawing.Size(520, 170);
            this.dgvVehOwnerList.Name = "dgvVehOwnerList";
            this.dgvVehOwnerList.AllowUserToAddRows = false;
            this.dgvVehOwnerList.AllowUserToDeleteRows = false;
            this.dgvVehOwnerList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVehOwnerList.ReadOnly = true;
            this.dgvVehOwnerList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvVehOwnerList.Visible = false;
            this.dgvVehOwnerList.TabIndex = 37;
            this.dgvVehOwnerList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvVehOwnerList_DataBindingComplete);
            this.dgvVehOwnerList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvVehOwnerList_KeyDown);
            // 
            // dgvSourceList
            // 
            this.dgvSourceList.Location = new System.Drawing.Point(150, 326);
            this.dgvSourceList.Size = new System.Drawing.Size(520, 170);
            this.dgvSourceList.Name = "dgvSourceList";
            this.dgvSourceList.AllowUserToAddRows = false;
            this.dgvSourceList.AllowUserToDeleteRows = false;
            this.dgvSourceList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSourceList.ReadOnly = true;
            this.dgvSourceList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSourceList.Visible = false;
            this.dgvSourceList.TabIndex = 38;
            this.dgvSourceList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvSourceList_DataBindingComplete);
            this.dgvSourceList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvSourceList_KeyDown);
            // 
            // dgvDestinationList
            // 
            this.dgvDestinationList.Location = new System.Drawing.Point(150, 356);
            this.dgvDestinationList.Size = new System.Drawing.Size(520, 170);
            this.dgvDestinationList.Name = "dgvDestinationList";
            this.dgvDestinationList.AllowUserToAddRows = false;
            this.dgvDestinationList.AllowUserToDeleteRows = false;
            this.dgvDestinationList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDestinationList.ReadOnly = true;
            this.dgvDestinationList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDestinationList.Visible = false;
            this.dgvDestinationList.TabIndex = 39;
            this.dgvDestinationList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvDestinationList_DataBindingComplete);
            this.dgvDestinationList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvDestinationList_KeyDown);
            // 
            // dgvTransporterList
            // 
            this.dgvTransporterList.Location = new System.Drawing.Point(150, 386);
            this.dgvTransporterList.Size = new System.Drawing.Size(520, 170);
            this.dgvTransporterList.Name = "dgvTransporterList";
            this.dgvTransporterList.AllowUserToAddRows = false;
            this.dgvTransporterList.AllowUserToDeleteRows = false;
            this.dgvTransporterList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTransporterList.ReadOnly = true;
            this.dgvTransporterList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTransporterList.Visible = false;
            this.dgvTransporterList.TabIndex = 40;
            this.dgvTransporterList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvTransporterList_DataBindingComplete);
            this.dgvTransporterList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvTransporterList_KeyDown);
            // 
            // dgvVehicleProList
            // 
            this.dgvVehicleProList.Location = new System.Drawing.Point(150, 296);
            this.dgvVehicleProList.Size = new System.Drawing.Size(520, 170);
            this.dgvVehicleProList.Name = "dgvVehicleProList";
            this.dgvVehicleProList.AllowUserToAddRows = false;
            this.dgvVehicleProList.AllowUserToDeleteRows = false;
            this.dgvVehicleProList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVehicleProList.ReadOnly = true;
            this.dgvVehicleProList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvVehicleProList.Visible = false;
            this.dgvVehicleProList.TabIndex = 41;
            this.dgvVehicleProList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvVehicleProList_DataBindingComplete);
            this.dgvVehicleProList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvVehicleProList_KeyDown);
            // 
            // dgvBillToList
            // 
            this.dgvBillToList.Location = new System.Drawing.Point(150, 206);
            this.dgvBillToList.Size = new System.Drawing.Size(520, 170);
            this.dgvBillToList.Name = "dgvBillToList";
            this.dgvBillToList.AllowUserToAddRows = false;
            this.dgvBillToList.AllowUserToDeleteRows = false;
            this.dgvBillToList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBillToList.ReadOnly = true;
            this.dgvBillToList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBillToList.Visible = false;
            this.dgvBillToList.TabIndex = 42;
            this.dgvBillToList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvBillToList_DataBindingComplete);
            this.dgvBillToList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvBillToList_KeyDown);
            // 
            // dgvMaterialList
            // 
            this.dgvMaterialList.Location = new System.Drawing.Point(150, 416);
            this.dgvMaterialList.Size = new System.Drawing.Size(520, 170);
            this.dgvMaterialList.Name = "dgvMaterialList";
            this.dgvMaterialList.AllowUserToAddRows = false;
            this.dgvMaterialList.AllowUserToDeleteRows = false;
            this.dgvMaterialList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMaterialList.ReadOnly = true;
            this.dgvMaterialList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMaterialList.Visible = false;
            this.dgvMaterialList.TabIndex = 43;
            this.dgvMaterialList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvMaterialList_DataBindingComplete);
            this.dgvMaterialList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvMaterialList_KeyDown);
            // 
            // dgvSearchBuiltyNo
            // 
            this.dgvSearchBuiltyNo.Location = new System.Drawing.Point(150, 116);
            this.dgvSearchBuiltyNo.Size = new System.Drawing.Size(520, 170);
            this.dgvSearchBuiltyNo.Name = "dgvSearchBuiltyNo";
            this.dgvSearchBuiltyNo.AllowUserToAddRows = false;
            this.dgvSearchBuiltyNo.AllowUserToDeleteRows = false;
            this.dgvSearchBuiltyNo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSearchBuiltyNo.ReadOnly = true;
            this.dgvSearchBuiltyNo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSearchBuiltyNo.Visible = false;
            this.dgvSearchBuiltyNo.TabIndex = 44;
            this.dgvSearchBuiltyNo.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvSearchBuiltyNo_DataBindingComplete);
            this.dgvSearchBuiltyNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvSearchBuiltyNo_KeyDown);
            lbltxtBILTYNOCaption.AutoSize = true;
            lbltxtBILTYNOCaption.Location = new System.Drawing.Point(10, 63);
            lbltxtBILTYNOCaption.Name = "lbltxtBILTYNOCaption";
            lbltxtBILTYNOCaption.Text = "BILTY NO";
            lbltxtSEARCHBUILTYNOCaption.AutoSize = true;
            lbltxtSEARCHBUILTYNOCaption.Location = new System.Drawing.Point(10, 93);
            lbltxtSEARCHBUILTYNOCaption.Name = "lbltxtSEARCHBUILTYNOCaption";
            lbltxtSEARCHBUILTYNOCaption.Text = "SEARCH BILTY NO";
            lbldateBiltyCaption.AutoSize = true;
            lbldateBiltyCaption.Location = new System.Drawing.Point(10, 123);
            lbldateBiltyCaption.Name = "lbldateBiltyCaption";
            lbldateBiltyCaption.Text = "BILTY DATE";
            lblcmbBilledTypeCaption.AutoSize = true;
            lblcmbBilledTypeCaption.Location = new System.Drawing.Point(10, 153);
            lblcmbBilledTypeCaption.Name = "lblcmbBilledTypeCaption";
            lblcmbBilledTypeCaption.Text = "BILLED TYPE";
            lbltxtBILLTOIDCaption.AutoSize = true;
            lbltxtBILLTOIDCaption.Location = new System.Drawing.Point(10, 183);
            lbltxtBILLTOIDCaption.Name = "lbltxtBILLTOIDCaption";
            lbltxtBILLTOIDCaption.Text = "BILL TO";
            lbltxtVEHICLENOCaption.AutoSize = true;
            lbltxtVEHICLENOCaption.Location = new System.Drawing.Point(10, 213);
            lbltxtVEHICLENOCaption.Name = "lbltxtVEHICLENOCaption";
            lbltxtVEHICLENOCaption.Text = "VEHICLE NO";
            lblcmbVEHICLETYPECaption.AutoSize = true;
            lblcmbVEHICLETYPECaption.Location = new System.Drawing.Point(10, 243);
            lblcmbVEHICLETYPECaption.Name = "lblcmbVEHICLETYPECaption";
            lblcmbVEHICLETYPECaption.Text = "VEHICLE TYPE";
            lbltxtVEHPROIDCaption.AutoSize = true;
            lbltxtVEHPROIDCaption.Location = new System.Drawing.Point(10, 273);
            lbltxtVEHPROIDCaption.Name = "lbltxtVEHPROIDCaption";
            lbltxtVEHPROIDCaption.Text = "VEH. PROVIDER";
            lbltxtFROMPARTYIDCaption.AutoSize = true;
            lbltxtFROMPARTYIDCaption.Location = new System.Drawing.Point(10, 303);
            lbltxtFROMPARTYIDCaption.Name = "lbltxtFROMPARTYIDCaption";
            lbltxtFROMPARTYIDCaption.Text = "FROM PARTY";
            lbltxtTOPARTYIDCaption.AutoSize = true;
            lbltxtTOPARTYIDCaption.Location = new System.Drawing.Point(10, 333);
            lbltxtTOPARTYIDCaption.Name = "lbltxtTOPARTYIDCaption";
            lbltxtTOPARTYIDCaption.Text = "TO PARTY";
            lbltxtTRANSPORTIDCaption.AutoSize = true;
            lbltxtTRANSPORTIDCaption.Location = new System.Drawing.Point(10, 363);
            lbltxtTRANSPORTIDCaption.Name = "lbltxtTRANSPORTIDCaption";
            lbltxtTRANSPORTIDCaption.Text = "TRANSPORT";
            lbltxtMATERIALCaption.AutoSize = true;
            lbltxtMATERIALCaption.Location = new System.Drawing.Point(10, 393);
            lbltxtMATERIALCaption.Name = "lbltxtMATERIALCaption";
            lbltxtMATERIALCaption.Text = "MATERIAL";
            lbldateOUTCaption.AutoSize = true;
            lbldateOUTCaption.Location = new System.Drawing.Point(570, 63);
            lbldateOUTCaption.Name = "lbldateOUTCaption";
            lbldateOUTCaption.Text = "OUT DATE";
            lbldateINCaption.AutoSize = true;
            lbldateINCaption.Location = new System.Drawing.Point(570, 93);
            lbldateINCaption.Name = "lbldateINCaption";
            lbldateINCaption.Text = "IN DATE";
            lbltxtLRWEIGHTCaption.AutoSize = true;
            lbltxtLRWEIGHTCaption.Location = new System.Drawing.Point(570, 123);
            lbltxtLRWEIGHTCaption.Name = "lbltxtLRWEIGHTCaption";
            lbltxtLRWEIGHTCaption.Text = "LR WEIGHT";
            lbltxtRECVDWEIGHTCaption.AutoSize = true;
            lbltxtRECVDWEIGHTCaption.Location = new System.Drawing.Point(570, 153);
            lbltxtRECVDWEIGHTCaption.Name = "lbltxtRECVDWEIGHTCaption";
            lbltxtRECVDWEIGHTCaption.Text = "RECVD WEIGHT";
            lbltxtFREIGHTWEIGHTCaption.AutoSize = true;
            lbltxtFREIGHTWEIGHTCaption.Location = new System.Drawing.Point(570, 183);
            lbltxtFREIGHTWEIGHTCaption.Name = "lbltxtFREIGHTWEIGHTCaption";
            lbltxtFREIGHTWEIGHTCaption.Text = "FREIGHT WEIGHT";
            lbltxtBILLWEIGHTCaption.AutoSize = true;
            lbltxtBILLWEIGHTCaption.Location = new System.Drawing.Point(570, 213);
            lbltxtBILLWEIGHTCaption.Name = "lbltxtBILLWEIGHTCaption";
            lbltxtBILLWEIGHTCaption.Text = "BILL WEIGHT";
            lbltxtFreightRateCaption.AutoSize = true;
            lbltxtFreightRateCaption.Location = new System.Drawing.Point(570, 243);
            lbltxtFreightRateCaption.Name = "lbltxtFreightRateCaption";
            lbltxtFreightRateCaption.Text = "FREIGHT RATE";
            lbltxtBillRateCaption.AutoSize = true;
            lbltxtBillRateCaption.Location = new System.Drawing.Point(570, 273);
            lbltxtBillRateCaption.Name = "lbltxtBillRateCaption";
            lbltxtBillRateCaption.Text = "BILL RATE";
            lbltxtDieselAmtCaption.AutoSize = true;
            lbltxtDieselAmtCaption.Location = new System.Drawing.Point(570, 303);
            lbltxtDieselAmtCaption.Name = "lbltxtDieselAmtCaption";
            lbltxtDieselAmtCaption.Text = "DIESEL AMT";
            lbltxtDriverCashCaption.AutoSize = true;
            lbltxtDriverCashCaption.Location = new System.Drawing.Point(570, 333);
            lbltxtDriverCashCaption.Name = "lbltxtDriverCashCaption";
            lbltxtDriverCashCaption.Text = "DRIVER CASH";
            lbltxtDieselQtyCaption.AutoSize = true;
            lbltxtDieselQtyCaption.Location = new System.Drawing.Point(570, 363);
            lbltxtDieselQtyCaption.Name = "lbltxtDieselQtyCaption";
            lbltxtDieselQtyCaption.Text = "DIESEL QTY";
            lbltxtREMARKCaption.AutoSize = true;
            lbltxtREMARKCaption.Location = new System.Drawing.Point(570, 393);
            lbltxtREMARKCaption.Name = "lbltxtREMARKCaption";
            lbltxtREMARKCaption.Text = "REMARK";
            // 
            // toolStrip
            // 
            toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripClose, this.toolStripNew, this.toolStripPrint });
            toolStrip.Location = new System.Drawing.Point(0, 0);
            toolStrip.Name = "toolStrip";
            toolStrip.Size = new System.Drawing.Size(1140, 25);
            // 
            // BILTYFORMTHREE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1140, 596);
            this.Controls.Add(this.dgvVehOwnerList);
            this.Controls.Add(this.dgvSourceList);
            this.Controls.Add(this.dgvDestinationList);
            this.Controls.Add(this.dgvTransporterList);
            this.Controls.Add(this.dgvVehicleProList);
            this.Controls.Add(this.dgvBillToList);
            this.Controls.Add(this.dgvMaterialList);
            this.Controls.Add(this.dgvSearchBuiltyNo);
            this.Controls.Add(this.cmbVEHICLETYPE);
            this.Controls.Add(this.txtREMARK);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.txtBILTYNO);
            this.Controls.Add(this.btnDELETE);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.txtVEHICLENO);
            this.Controls.Add(this.txtTRANSPORTID);
            this.Controls.Add(this.dateBilty);
            this.Controls.Add(this.txtTRANSPORTNAME);
            this.Controls.Add(this.txtFROMPARTYID);
            this.Controls.Add(this.txtTOPARTYID);
            this.Controls.Add(this.txtFROMPARTYNAME);
            this.Controls.Add(this.txtTOPARTYNAME);
            this.Controls.Add(this.txtVEHPROID);
            this.Controls.Add(this.txtVEHPRONAME);
            this.Controls.Add(this.txtBillRate);
            this.Controls.Add(this.txtFreightRate);
            this.Controls.Add(this.txtLRWEIGHT);
            this.Controls.Add(this.txtRECVDWEIGHT);
            this.Controls.Add(this.txtFREIGHTWEIGHT);
            this.Controls.Add(this.txtBILLTOID);
            this.Controls.Add(this.txtBILLTONAME);
            this.Controls.Add(this.txtBILLWEIGHT);
            this.Controls.Add(this.cmbBilledType);
            this.Controls.Add(this.rbtnMODIFY);
            this.Controls.Add(this.rbtnNEW);
            this.Controls.Add(this.txtSEARCHBUILTYNO);
            this.Controls.Add(this.txtMATERIAL);
            this.Controls.Add(this.txtDieselAmt);
            this.Controls.Add(this.dateOUT);
            this.Controls.Add(this.timeOUT);
            this.Controls.Add(this.dateIN);
            this.Controls.Add(this.timeIN);
            this.Controls.Add(this.txtDriverCash);
            this.Controls.Add(this.txtDieselQty);
            this.Controls.Add(lbltxtBILTYNOCaption);
            this.Controls.Add(lbltxtSEARCHBUILTYNOCaption);
            this.Controls.Add(lbldateBiltyCaption);
            this.Controls.Add(lblcmbBilledTypeCaption);
            this.Controls.Add(lbltxtBILLTOIDCaption);
            this.Controls.Add(lbltxtVEHICLENOCaption);
            this.Controls.Add(lblcmbVEHICLETYPECaption);
            this.Controls.Add(lbltxtVEHPROIDCaption);
            this.Controls.Add(lbltxtFROMPARTYIDCaption);
            this.Controls.Add(lbltxtTOPARTYIDCaption);
            this.Controls.Add(lbltxtTRANSPORTIDCaption);
            this.Controls.Add(lbltxtMATERIALCaption);
            this.Controls.Add(lbldateOUTCaption);
            this.Controls.Add(lbldateINCaption);
            this.Controls.Add(lbltxtLRWEIGHTCaption);
            this.Controls.Add(lbltxtRECVDWEIGHTCaption);
            this.Controls.Add(lbltxtFREIGHTWEIGHTCaption);
            this.Controls.Add(lbltxtBILLWEIGHTCaption);
            this.Controls.Add(lbltxtFreightRateCaption);
            this.Controls.Add(lbltxtBillRateCaption);
            this.Controls.Add(lbltxtDieselAmtCaption);
            this.Controls.Add(lbltxtDriverCashCaption);
            this.Controls.Add(lbltxtDieselQtyCaption);
            this.Controls.Add(lbltxtREMARKCaption);
            this.Controls.Add(toolStrip);
            this.KeyPreview = true;
            this.AutoScroll = true;
            this.Name = "BILTYFORMTHREE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BILTY";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TRIPHISTORY_KeyDown);
            this.Load += new System.EventHandler(this.TRIPHISTORY_Load);
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehOwnerList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSourceList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDestinationList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransporterList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehicleProList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBillToList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchBuiltyNo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
