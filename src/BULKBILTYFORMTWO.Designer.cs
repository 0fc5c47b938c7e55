// AUTO-LAYOUT: plain layout for the controls this form's code uses (its original layout code is lost).
namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class BULKBILTYFORMTWO
    {
        private void InitializeComponent()
        {
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.txtMATERIAL = new System.Windows.Forms.TextBox();
            this.cmbBilledType = new System.Windows.Forms.ComboBox();
            this.txtBILLTOID = new System.Windows.Forms.TextBox();
            this.txtBILLTONAME = new System.Windows.Forms.TextBox();
            this.txtFreightRate = new System.Windows.Forms.TextBox();
            this.txtTOPARTYID = new System.Windows.Forms.TextBox();
            this.txtTOPARTYNAME = new System.Windows.Forms.TextBox();
            this.txtFROMPARTYID = new System.Windows.Forms.TextBox();
            this.txtTRANSPORTNAME = new System.Windows.Forms.TextBox();
            this.txtTRANSPORTID = new System.Windows.Forms.TextBox();
            this.txtFROMPARTYNAME = new System.Windows.Forms.TextBox();
            this.txtBillRate = new System.Windows.Forms.TextBox();
            this.dateBilty = new System.Windows.Forms.DateTimePicker();
            this.cmbVEHICLETYPE = new System.Windows.Forms.ComboBox();
            this.txtVEHICLENO = new System.Windows.Forms.TextBox();
            this.txtVEHPROID = new System.Windows.Forms.TextBox();
            this.txtVEHPRONAME = new System.Windows.Forms.TextBox();
            this.txtBILTYNO = new System.Windows.Forms.TextBox();
            this.txtBILLWEIGHT = new System.Windows.Forms.TextBox();
            this.txtFREIGHTWEIGHT = new System.Windows.Forms.TextBox();
            this.txtRECVDWEIGHT = new System.Windows.Forms.TextBox();
            this.txtLRWEIGHT = new System.Windows.Forms.TextBox();
            this.btnADD = new System.Windows.Forms.Button();
            this.dgvBILTY = new System.Windows.Forms.DataGridView();
            this.btnRESET = new System.Windows.Forms.Button();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.txtTOTALBILTY = new System.Windows.Forms.TextBox();
            this.txtDieselQty = new System.Windows.Forms.TextBox();
            this.txtDieselAmt = new System.Windows.Forms.TextBox();
            this.txtTOTALWEIGHT = new System.Windows.Forms.TextBox();
            this.txtDriverCash = new System.Windows.Forms.TextBox();
            this.txtROYALTYNO = new System.Windows.Forms.TextBox();
            this.txtUNLOADINGRATE = new System.Windows.Forms.TextBox();
            this.txtLOADINGRATE = new System.Windows.Forms.TextBox();
            this.txtUNLOADINGCHG = new System.Windows.Forms.TextBox();
            this.txtLOADINGCHG = new System.Windows.Forms.TextBox();
            this.txtRSTNO = new System.Windows.Forms.TextBox();
            this.txtADBLUE = new System.Windows.Forms.TextBox();
            this.dgvSourceList = new System.Windows.Forms.DataGridView();
            this.dgvDestinationList = new System.Windows.Forms.DataGridView();
            this.dgvTransporterList = new System.Windows.Forms.DataGridView();
            this.dgvBillToList = new System.Windows.Forms.DataGridView();
            this.dgvMaterialList = new System.Windows.Forms.DataGridView();
            this.dgvVehOwnerList = new System.Windows.Forms.DataGridView();
            this.dgvVehicleProList = new System.Windows.Forms.DataGridView();
            System.Windows.Forms.DataGridViewButtonColumn dgvBILTYCol0 = new System.Windows.Forms.DataGridViewButtonColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILTYCol1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILTYCol2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILTYCol3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILTYCol4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILTYCol5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILTYCol6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILTYCol7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILTYCol8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILTYCol9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILTYCol10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILTYCol11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILTYCol12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILTYCol13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILTYCol14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILTYCol15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILTYCol16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILTYCol17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILTYCol18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILTYCol19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILTYCol20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.Label lbltxtBILTYNOCaption = new System.Windows.Forms.Label();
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
            System.Windows.Forms.Label lbltxtLRWEIGHTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtRECVDWEIGHTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtFREIGHTWEIGHTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtBILLWEIGHTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtFreightRateCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtBillRateCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtDieselQtyCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtDieselAmtCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtDriverCashCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtROYALTYNOCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtUNLOADINGRATECaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtLOADINGRATECaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtUNLOADINGCHGCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtLOADINGCHGCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtRSTNOCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtADBLUECaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtTOTALBILTYCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtTOTALWEIGHTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.ToolStrip toolStrip = new System.Windows.Forms.ToolStrip();
            toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBILTY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSourceList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDestinationList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransporterList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBillToList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehOwnerList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehicleProList)).BeginInit();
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
            // txtMATERIAL
            // 
            this.txtMATERIAL.Location = new System.Drawing.Point(150, 330);
            this.txtMATERIAL.Size = new System.Drawing.Size(180, 24);
            this.txtMATERIAL.Name = "txtMATERIAL";
            this.txtMATERIAL.TabIndex = 0;
            this.txtMATERIAL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMATERIAL_KeyPress);
            this.txtMATERIAL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMATERIAL_KeyDown);
            this.txtMATERIAL.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtMATERIAL_PreviewKeyDown);
            this.txtMATERIAL.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMATERIAL_KeyUp);
            this.txtMATERIAL.Leave += new System.EventHandler(this.txtMATERIAL_Leave);
            // 
            // cmbBilledType
            // 
            this.cmbBilledType.Location = new System.Drawing.Point(150, 90);
            this.cmbBilledType.Size = new System.Drawing.Size(180, 24);
            this.cmbBilledType.Name = "cmbBilledType";
            this.cmbBilledType.Items.AddRange(new object[] {"Billed", "Fixed"});
            this.cmbBilledType.Text = "Billed";
            this.cmbBilledType.TabIndex = 1;
            this.cmbBilledType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBilledType_KeyDown);
            this.cmbBilledType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBilledType_KeyPress);
            // 
            // txtBILLTOID
            // 
            this.txtBILLTOID.Location = new System.Drawing.Point(150, 120);
            this.txtBILLTOID.Size = new System.Drawing.Size(90, 24);
            this.txtBILLTOID.Name = "txtBILLTOID";
            this.txtBILLTOID.TabIndex = 2;
            this.txtBILLTOID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBILLTOID_KeyPress);
            this.txtBILLTOID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBILLTOID_KeyDown);
            this.txtBILLTOID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtBILLTOID_PreviewKeyDown);
            this.txtBILLTOID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBILLTOID_KeyUp);
            this.txtBILLTOID.Leave += new System.EventHandler(this.txtBILLTOID_Leave);
            // 
            // txtBILLTONAME
            // 
            this.txtBILLTONAME.Location = new System.Drawing.Point(246, 120);
            this.txtBILLTONAME.Size = new System.Drawing.Size(304, 24);
            this.txtBILLTONAME.Name = "txtBILLTONAME";
            this.txtBILLTONAME.TabIndex = 3;
            // 
            // txtFreightRate
            // 
            this.txtFreightRate.Location = new System.Drawing.Point(710, 30);
            this.txtFreightRate.Size = new System.Drawing.Size(180, 24);
            this.txtFreightRate.Name = "txtFreightRate";
            this.txtFreightRate.TabIndex = 4;
            this.txtFreightRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFreightRate_KeyPress);
            // 
            // txtTOPARTYID
            // 
            this.txtTOPARTYID.Location = new System.Drawing.Point(150, 270);
            this.txtTOPARTYID.Size = new System.Drawing.Size(90, 24);
            this.txtTOPARTYID.Name = "txtTOPARTYID";
            this.txtTOPARTYID.TabIndex = 5;
            this.txtTOPARTYID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTOPARTYID_KeyPress);
            this.txtTOPARTYID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTOPARTYID_KeyDown);
            this.txtTOPARTYID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTOPARTYID_PreviewKeyDown);
            this.txtTOPARTYID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTOPARTYID_KeyUp);
            this.txtTOPARTYID.Leave += new System.EventHandler(this.txtTOPARTYID_Leave);
            // 
            // txtTOPARTYNAME
            // 
            this.txtTOPARTYNAME.Location = new System.Drawing.Point(246, 270);
            this.txtTOPARTYNAME.Size = new System.Drawing.Size(304, 24);
            this.txtTOPARTYNAME.Name = "txtTOPARTYNAME";
            this.txtTOPARTYNAME.TabIndex = 6;
            // 
            // txtFROMPARTYID
            // 
            this.txtFROMPARTYID.Location = new System.Drawing.Point(150, 240);
            this.txtFROMPARTYID.Size = new System.Drawing.Size(90, 24);
            this.txtFROMPARTYID.Name = "txtFROMPARTYID";
            this.txtFROMPARTYID.TabIndex = 7;
            this.txtFROMPARTYID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFROMPARTYID_KeyPress);
            this.txtFROMPARTYID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFROMPARTYID_KeyDown);
            this.txtFROMPARTYID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtFROMPARTYID_PreviewKeyDown);
            this.txtFROMPARTYID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtFROMPARTYID_KeyUp);
            this.txtFROMPARTYID.Leave += new System.EventHandler(this.txtFROMPARTYID_Leave);
            // 
            // txtTRANSPORTNAME
            // 
            this.txtTRANSPORTNAME.Location = new System.Drawing.Point(246, 300);
            this.txtTRANSPORTNAME.Size = new System.Drawing.Size(304, 24);
            this.txtTRANSPORTNAME.Name = "txtTRANSPORTNAME";
            this.txtTRANSPORTNAME.TabIndex = 8;
            // 
            // txtTRANSPORTID
            // 
            this.txtTRANSPORTID.Location = new System.Drawing.Point(150, 300);
            this.txtTRANSPORTID.Size = new System.Drawing.Size(90, 24);
            this.txtTRANSPORTID.Name = "txtTRANSPORTID";
            this.txtTRANSPORTID.TabIndex = 9;
            this.txtTRANSPORTID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTRANSPORTID_KeyPress);
            this.txtTRANSPORTID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTRANSPORTID_KeyDown);
            this.txtTRANSPORTID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTRANSPORTID_PreviewKeyDown);
            this.txtTRANSPORTID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTRANSPORTID_KeyUp);
            this.txtTRANSPORTID.Leave += new System.EventHandler(this.txtTRANSPORTID_Leave);
            // 
            // txtFROMPARTYNAME
            // 
            this.txtFROMPARTYNAME.Location = new System.Drawing.Point(246, 240);
            this.txtFROMPARTYNAME.Size = new System.Drawing.Size(304, 24);
            this.txtFROMPARTYNAME.Name = "txtFROMPARTYNAME";
            this.txtFROMPARTYNAME.TabIndex = 10;
            // 
            // txtBillRate
            // 
            this.txtBillRate.Location = new System.Drawing.Point(710, 60);
            this.txtBillRate.Size = new System.Drawing.Size(180, 24);
            this.txtBillRate.Name = "txtBillRate";
            this.txtBillRate.TabIndex = 11;
            this.txtBillRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBillRate_KeyPress);
            // 
            // dateBilty
            // 
            this.dateBilty.Location = new System.Drawing.Point(150, 60);
            this.dateBilty.Size = new System.Drawing.Size(180, 24);
            this.dateBilty.Name = "dateBilty";
            this.dateBilty.CustomFormat = "dd/MM/yyyy";
            this.dateBilty.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateBilty.TabIndex = 12;
            // 
            // cmbVEHICLETYPE
            // 
            this.cmbVEHICLETYPE.Location = new System.Drawing.Point(150, 180);
            this.cmbVEHICLETYPE.Size = new System.Drawing.Size(180, 24);
            this.cmbVEHICLETYPE.Name = "cmbVEHICLETYPE";
            this.cmbVEHICLETYPE.TabIndex = 13;
            // 
            // txtVEHICLENO
            // 
            this.txtVEHICLENO.Location = new System.Drawing.Point(150, 150);
            this.txtVEHICLENO.Size = new System.Drawing.Size(180, 24);
            this.txtVEHICLENO.Name = "txtVEHICLENO";
            this.txtVEHICLENO.TabIndex = 14;
            this.txtVEHICLENO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVEHICLENO_KeyPress);
            this.txtVEHICLENO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVEHICLENO_KeyDown);
            this.txtVEHICLENO.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtVEHICLENO_PreviewKeyDown);
            this.txtVEHICLENO.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtVEHICLENO_KeyUp);
            this.txtVEHICLENO.Leave += new System.EventHandler(this.txtVEHICLENO_Leave);
            // 
            // txtVEHPROID
            // 
            this.txtVEHPROID.Location = new System.Drawing.Point(150, 210);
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
            this.txtVEHPRONAME.Location = new System.Drawing.Point(246, 210);
            this.txtVEHPRONAME.Size = new System.Drawing.Size(304, 24);
            this.txtVEHPRONAME.Name = "txtVEHPRONAME";
            this.txtVEHPRONAME.TabIndex = 16;
            // 
            // txtBILTYNO
            // 
            this.txtBILTYNO.Location = new System.Drawing.Point(150, 30);
            this.txtBILTYNO.Size = new System.Drawing.Size(180, 24);
            this.txtBILTYNO.Name = "txtBILTYNO";
            this.txtBILTYNO.TabIndex = 17;
            this.txtBILTYNO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBILTYNO_KeyPress);
            // 
            // txtBILLWEIGHT
            // 
            this.txtBILLWEIGHT.Location = new System.Drawing.Point(150, 450);
            this.txtBILLWEIGHT.Size = new System.Drawing.Size(180, 24);
            this.txtBILLWEIGHT.Name = "txtBILLWEIGHT";
            this.txtBILLWEIGHT.TabIndex = 18;
            this.txtBILLWEIGHT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBILLWEIGHT_KeyPress);
            // 
            // txtFREIGHTWEIGHT
            // 
            this.txtFREIGHTWEIGHT.Location = new System.Drawing.Point(150, 420);
            this.txtFREIGHTWEIGHT.Size = new System.Drawing.Size(180, 24);
            this.txtFREIGHTWEIGHT.Name = "txtFREIGHTWEIGHT";
            this.txtFREIGHTWEIGHT.TabIndex = 19;
            this.txtFREIGHTWEIGHT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFREIGHTWEIGHT_KeyPress);
            // 
            // txtRECVDWEIGHT
            // 
            this.txtRECVDWEIGHT.Location = new System.Drawing.Point(150, 390);
            this.txtRECVDWEIGHT.Size = new System.Drawing.Size(180, 24);
            this.txtRECVDWEIGHT.Name = "txtRECVDWEIGHT";
            this.txtRECVDWEIGHT.Text = "0";
            this.txtRECVDWEIGHT.TabIndex = 20;
            this.txtRECVDWEIGHT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRECVDWEIGHT_KeyPress);
            this.txtRECVDWEIGHT.Leave += new System.EventHandler(this.txtRECVDWEIGHT_Leave);
            // 
            // txtLRWEIGHT
            // 
            this.txtLRWEIGHT.Location = new System.Drawing.Point(150, 360);
            this.txtLRWEIGHT.Size = new System.Drawing.Size(180, 24);
            this.txtLRWEIGHT.Name = "txtLRWEIGHT";
            this.txtLRWEIGHT.Text = "0";
            this.txtLRWEIGHT.TabIndex = 21;
            this.txtLRWEIGHT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLRWEIGHT_KeyPress);
            this.txtLRWEIGHT.Leave += new System.EventHandler(this.txtLRWEIGHT_Leave);
            // 
            // btnADD
            // 
            this.btnADD.Location = new System.Drawing.Point(10, 694);
            this.btnADD.Size = new System.Drawing.Size(100, 30);
            this.btnADD.Name = "btnADD";
            this.btnADD.Text = "ADD";
            this.btnADD.TabIndex = 22;
            this.btnADD.Click += new System.EventHandler(this.btnADD_Click);
            // 
            // dgvBILTY
            // 
            this.dgvBILTY.Location = new System.Drawing.Point(10, 486);
            this.dgvBILTY.Size = new System.Drawing.Size(1110, 200);
            this.dgvBILTY.Name = "dgvBILTY";
            this.dgvBILTY.AllowUserToAddRows = false;
            this.dgvBILTY.AllowUserToDeleteRows = false;
            this.dgvBILTY.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBILTY.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { dgvBILTYCol0, dgvBILTYCol1, dgvBILTYCol2, dgvBILTYCol3, dgvBILTYCol4, dgvBILTYCol5, dgvBILTYCol6, dgvBILTYCol7, dgvBILTYCol8, dgvBILTYCol9, dgvBILTYCol10, dgvBILTYCol11, dgvBILTYCol12, dgvBILTYCol13, dgvBILTYCol14, dgvBILTYCol15, dgvBILTYCol16, dgvBILTYCol17, dgvBILTYCol18, dgvBILTYCol19, dgvBILTYCol20 });
            this.dgvBILTY.TabIndex = 23;
            this.dgvBILTY.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvBILTY_DataBindingComplete);
            this.dgvBILTY.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBILTY_CellContentClick);
            // 
            // btnRESET
            // 
            this.btnRESET.Location = new System.Drawing.Point(120, 694);
            this.btnRESET.Size = new System.Drawing.Size(100, 30);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Text = "RESET";
            this.btnRESET.TabIndex = 24;
            this.btnRESET.Click += new System.EventHandler(this.btnRESET_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.Location = new System.Drawing.Point(230, 694);
            this.btnCLOSE.Size = new System.Drawing.Size(100, 30);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TabIndex = 25;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // btnSAVE
            // 
            this.btnSAVE.Location = new System.Drawing.Point(340, 694);
            this.btnSAVE.Size = new System.Drawing.Size(100, 30);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.TabIndex = 26;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // txtTOTALBILTY
            // 
            this.txtTOTALBILTY.Location = new System.Drawing.Point(710, 390);
            this.txtTOTALBILTY.Size = new System.Drawing.Size(180, 24);
            this.txtTOTALBILTY.Name = "txtTOTALBILTY";
            this.txtTOTALBILTY.TabIndex = 27;
            // 
            // txtDieselQty
            // 
            this.txtDieselQty.Location = new System.Drawing.Point(710, 90);
            this.txtDieselQty.Size = new System.Drawing.Size(180, 24);
            this.txtDieselQty.Name = "txtDieselQty";
            this.txtDieselQty.TabIndex = 28;
            this.txtDieselQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDieselQty_KeyPress);
            // 
            // txtDieselAmt
            // 
            this.txtDieselAmt.Location = new System.Drawing.Point(710, 120);
            this.txtDieselAmt.Size = new System.Drawing.Size(180, 24);
            this.txtDieselAmt.Name = "txtDieselAmt";
            this.txtDieselAmt.TabIndex = 29;
            this.txtDieselAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDieselAmt_KeyPress);
            // 
            // txtTOTALWEIGHT
            // 
            this.txtTOTALWEIGHT.Location = new System.Drawing.Point(710, 420);
            this.txtTOTALWEIGHT.Size = new System.Drawing.Size(180, 24);
            this.txtTOTALWEIGHT.Name = "txtTOTALWEIGHT";
            this.txtTOTALWEIGHT.TabIndex = 30;
            // 
            // txtDriverCash
            // 
            this.txtDriverCash.Location = new System.Drawing.Point(710, 150);
            this.txtDriverCash.Size = new System.Drawing.Size(180, 24);
            this.txtDriverCash.Name = "txtDriverCash";
            this.txtDriverCash.TabIndex = 31;
            this.txtDriverCash.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDriverCash_KeyPress);
            // 
            // txtROYALTYNO
            // 
            this.txtROYALTYNO.Location = new System.Drawing.Point(710, 180);
            this.txtROYALTYNO.Size = new System.Drawing.Size(180, 24);
            this.txtROYALTYNO.Name = "txtROYALTYNO";
            this.txtROYALTYNO.TabIndex = 32;
            // 
            // txtUNLOADINGRATE
            // 
            this.txtUNLOADINGRATE.Location = new System.Drawing.Point(710, 210);
            this.txtUNLOADINGRATE.Size = new System.Drawing.Size(180, 24);
            this.txtUNLOADINGRATE.Name = "txtUNLOADINGRATE";
            this.txtUNLOADINGRATE.TabIndex = 33;
            this.txtUNLOADINGRATE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUNLOADINGRATE_KeyPress);
            this.txtUNLOADINGRATE.Leave += new System.EventHandler(this.txtUNLOADINGRATE_Leave);
            this.txtUNLOADINGRATE.TextChanged += new System.EventHandler(this.txtUNLOADINGRATE_TextChanged);
            // 
            // txtLOADINGRATE
            // 
            this.txtLOADINGRATE.Location = new System.Drawing.Point(710, 240);
            this.txtLOADINGRATE.Size = new System.Drawing.Size(180, 24);
            this.txtLOADINGRATE.Name = "txtLOADINGRATE";
            this.txtLOADINGRATE.TabIndex = 34;
            this.txtLOADINGRATE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLOADINGRATE_KeyPress);
            this.txtLOADINGRATE.Leave += new System.EventHandler(this.txtLOADINGRATE_Leave);
            this.txtLOADINGRATE.TextChanged += new System.EventHandler(this.txtLOADINGRATE_TextChanged);
            // 
            // txtUNLOADINGCHG
            // 
            this.txtUNLOADINGCHG.Location = new System.Drawing.Point(710, 270);
            this.txtUNLOADINGCHG.Size = new System.Drawing.Size(180, 24);
            this.txtUNLOADINGCHG.Name = "txtUNLOADINGCHG";
            this.txtUNLOADINGCHG.TabIndex = 35;
            this.txtUNLOADINGCHG.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUNLOADINGCHG_KeyDown);
            this.txtUNLOADINGCHG.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUNLOADINGCHG_KeyPress);
            // 
            // txtLOADINGCHG
            // 
            this.txtLOADINGCHG.Location = new System.Drawing.Point(710, 300);
            this.txtLOADINGCHG.Size = new System.Drawing.Size(180, 24);
            this.txtLOADINGCHG.Name = "txtLOADINGCHG";
            this.txtLOADINGCHG.TabIndex = 36;
            this.txtLOADINGCHG.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLOADINGCHG_KeyDown);
            this.txtLOADINGCHG.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLOADINGCHG_KeyPress);
            // 
            // txtRSTNO
            // 
            this.txtRSTNO.Location = new System.Drawing.Point(710, 330);
            this.txtRSTNO.Size = new System.Drawing.Size(180, 24);
            this.txtRSTNO.Name = "txtRSTNO";
            this.txtRSTNO.TabIndex = 37;
            // 
            // txtADBLUE
            // 
            this.txtADBLUE.Location = new System.Drawing.Point(710, 360);
            this.txtADBLUE.Size = new System.Drawing.Size(180, 24);
            this.txtADBLUE.Name = "txtADBLUE";
            this.txtADBLUE.TabIndex = 38;
            this.txtADBLUE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtADBLUE_KeyPress);
            // 
            // dgvSourceList
            // 
            this.dgvSourceList.Location = new System.Drawing.Point(150, 266);
            this.dgvSourceList.Size = new System.Drawing.Size(520, 170);
            this.dgvSourceList.Name = "dgvSourceList";
            this.dgvSourceList.AllowUserToAddRows = false;
            this.dgvSourceList.AllowUserToDeleteRows = false;
            this.dgvSourceList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSourceList.ReadOnly = true;
            this.dgvSourceList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSourceList.Visible = false;
            this.dgvSourceList.TabIndex = 39;
            this.dgvSourceList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvSourceList_DataBindingComplete);
            this.dgvSourceList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvSourceList_KeyDown);
            // 
            // dgvDestinationList
            // 
            this.dgvDestinationList.Location = new System.Drawing.Point(150, 296);
            this.dgvDestinationList.Size = new System.Drawing.Size(520, 170);
            this.dgvDestinationList.Name = "dgvDestinationList";
            this.dgvDestinationList.AllowUserToAddRows = false;
            this.dgvDestinationList.AllowUserToDeleteRows = false;
            this.dgvDestinationList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDestinationList.ReadOnly = true;
            this.dgvDestinationList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDestinationList.Visible = false;
            this.dgvDestinationList.TabIndex = 40;
            this.dgvDestinationList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvDestinationList_DataBindingComplete);
            this.dgvDestinationList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvDestinationList_KeyDown);
            // 
            // dgvTransporterList
            // 
            this.dgvTransporterList.Location = new System.Drawing.Point(150, 326);
            this.dgvTransporterList.Size = new System.Drawing.Size(520, 170);
            this.dgvTransporterList.Name = "dgvTransporterList";
            this.dgvTransporterList.AllowUserToAddRows = false;
            this.dgvTransporterList.AllowUserToDeleteRows = false;
            this.dgvTransporterList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTransporterList.ReadOnly = true;
            this.dgvTransporterList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTransporterList.Visible = false;
            this.dgvTransporterList.TabIndex = 41;
            this.dgvTransporterList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvTransporterList_DataBindingComplete);
            this.dgvTransporterList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvTransporterList_KeyDown);
            // 
            // dgvBillToList
            // 
            this.dgvBillToList.Location = new System.Drawing.Point(150, 146);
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
            this.dgvMaterialList.Location = new System.Drawing.Point(150, 356);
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
            // dgvVehOwnerList
            // 
            this.dgvVehOwnerList.Location = new System.Drawing.Point(150, 176);
            this.dgvVehOwnerList.Size = new System.Drawing.Size(520, 170);
            this.dgvVehOwnerList.Name = "dgvVehOwnerList";
            this.dgvVehOwnerList.AllowUserToAddRows = false;
            this.dgvVehOwnerList.AllowUserToDeleteRows = false;
            this.dgvVehOwnerList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVehOwnerList.ReadOnly = true;
            this.dgvVehOwnerList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvVehOwnerList.Visible = false;
            this.dgvVehOwnerList.TabIndex = 44;
            this.dgvVehOwnerList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvVehOwnerList_DataBindingComplete);
            this.dgvVehOwnerList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvVehOwnerList_KeyDown);
            // 
            // dgvVehicleProList
            // 
            this.dgvVehicleProList.Location = new System.Drawing.Point(150, 236);
            this.dgvVehicleProList.Size = new System.Drawing.Size(520, 170);
            this.dgvVehicleProList.Name = "dgvVehicleProList";
            this.dgvVehicleProList.AllowUserToAddRows = false;
            this.dgvVehicleProList.AllowUserToDeleteRows = false;
            this.dgvVehicleProList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVehicleProList.ReadOnly = true;
            this.dgvVehicleProList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvVehicleProList.Visible = false;
            this.dgvVehicleProList.TabIndex = 45;
            this.dgvVehicleProList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvVehicleProList_DataBindingComplete);
            this.dgvVehicleProList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvVehicleProList_KeyDown);
            // 
            // dgvBILTYCol0
            // 
            dgvBILTYCol0.HeaderText = "DEL";
            dgvBILTYCol0.Name = "dgvBILTYCol0";
            dgvBILTYCol0.Text = "X";
            dgvBILTYCol0.UseColumnTextForButtonValue = true;
            dgvBILTYCol0.Width = 40;
            // 
            // dgvBILTYCol1
            // 
            dgvBILTYCol1.HeaderText = "BILTY DATE";
            dgvBILTYCol1.Name = "dgvBILTYCol1";
            // 
            // dgvBILTYCol2
            // 
            dgvBILTYCol2.HeaderText = "VEHICLE NO";
            dgvBILTYCol2.Name = "dgvBILTYCol2";
            // 
            // dgvBILTYCol3
            // 
            dgvBILTYCol3.HeaderText = "VEHICLE TYPE";
            dgvBILTYCol3.Name = "dgvBILTYCol3";
            // 
            // dgvBILTYCol4
            // 
            dgvBILTYCol4.HeaderText = "VEH. PROVIDER ID";
            dgvBILTYCol4.Name = "dgvBILTYCol4";
            // 
            // dgvBILTYCol5
            // 
            dgvBILTYCol5.HeaderText = "VEH. PROVIDER";
            dgvBILTYCol5.Name = "dgvBILTYCol5";
            // 
            // dgvBILTYCol6
            // 
            dgvBILTYCol6.HeaderText = "BILTY NO";
            dgvBILTYCol6.Name = "dgvBILTYCol6";
            // 
            // dgvBILTYCol7
            // 
            dgvBILTYCol7.HeaderText = "LR WEIGHT";
            dgvBILTYCol7.Name = "dgvBILTYCol7";
            // 
            // dgvBILTYCol8
            // 
            dgvBILTYCol8.HeaderText = "RECVD WEIGHT";
            dgvBILTYCol8.Name = "dgvBILTYCol8";
            // 
            // dgvBILTYCol9
            // 
            dgvBILTYCol9.HeaderText = "FREIGHT WEIGHT";
            dgvBILTYCol9.Name = "dgvBILTYCol9";
            // 
            // dgvBILTYCol10
            // 
            dgvBILTYCol10.HeaderText = "BILL WEIGHT";
            dgvBILTYCol10.Name = "dgvBILTYCol10";
            // 
            // dgvBILTYCol11
            // 
            dgvBILTYCol11.HeaderText = "DIESEL QTY";
            dgvBILTYCol11.Name = "dgvBILTYCol11";
            // 
            // dgvBILTYCol12
            // 
            dgvBILTYCol12.HeaderText = "DIESEL AMT";
            dgvBILTYCol12.Name = "dgvBILTYCol12";
            // 
            // dgvBILTYCol13
            // 
            dgvBILTYCol13.HeaderText = "ROYALTY NO";
            dgvBILTYCol13.Name = "dgvBILTYCol13";
            // 
            // dgvBILTYCol14
            // 
            dgvBILTYCol14.HeaderText = "DRIVER CASH";
            dgvBILTYCol14.Name = "dgvBILTYCol14";
            // 
            // dgvBILTYCol15
            // 
            dgvBILTYCol15.HeaderText = "LOADING RATE";
            dgvBILTYCol15.Name = "dgvBILTYCol15";
            // 
            // dgvBILTYCol16
            // 
            dgvBILTYCol16.HeaderText = "LOADING CHG";
            dgvBILTYCol16.Name = "dgvBILTYCol16";
            // 
            // dgvBILTYCol17
            // 
            dgvBILTYCol17.HeaderText = "UNLOADING RATE";
            dgvBILTYCol17.Name = "dgvBILTYCol17";
            // 
            // dgvBILTYCol18
            // 
            dgvBILTYCol18.HeaderText = "UNLOADING CHG";
            dgvBILTYCol18.Name = "dgvBILTYCol18";
            // 
            // dgvBILTYCol19
            // 
            dgvBILTYCol19.HeaderText = "RST NO";
            dgvBILTYCol19.Name = "dgvBILTYCol19";
            // 
            // dgvBILTYCol20
            // 
            dgvBILTYCol20.HeaderText = "ADBLUE";
            dgvBILTYCol20.Name = "dgvBILTYCol20";
            lbltxtBILTYNOCaption.AutoSize = true;
            lbltxtBILTYNOCaption.Location = new System.Drawing.Point(10, 33);
            lbltxtBILTYNOCaption.Name = "lbltxtBILTYNOCaption";
            lbltxtBILTYNOCaption.Text = "BILTY NO";
            lbldateBiltyCaption.AutoSize = true;
            lbldateBiltyCaption.Location = new System.Drawing.Point(10, 63);
            lbldateBiltyCaption.Name = "lbldateBiltyCaption";
            lbldateBiltyCaption.Text = "BILTY DATE";
            lblcmbBilledTypeCaption.AutoSize = true;
            lblcmbBilledTypeCaption.Location = new System.Drawing.Point(10, 93);
            lblcmbBilledTypeCaption.Name = "lblcmbBilledTypeCaption";
            lblcmbBilledTypeCaption.Text = "BILLED TYPE";
            lbltxtBILLTOIDCaption.AutoSize = true;
            lbltxtBILLTOIDCaption.Location = new System.Drawing.Point(10, 123);
            lbltxtBILLTOIDCaption.Name = "lbltxtBILLTOIDCaption";
            lbltxtBILLTOIDCaption.Text = "BILL TO";
            lbltxtVEHICLENOCaption.AutoSize = true;
            lbltxtVEHICLENOCaption.Location = new System.Drawing.Point(10, 153);
            lbltxtVEHICLENOCaption.Name = "lbltxtVEHICLENOCaption";
            lbltxtVEHICLENOCaption.Text = "VEHICLE NO";
            lblcmbVEHICLETYPECaption.AutoSize = true;
            lblcmbVEHICLETYPECaption.Location = new System.Drawing.Point(10, 183);
            lblcmbVEHICLETYPECaption.Name = "lblcmbVEHICLETYPECaption";
            lblcmbVEHICLETYPECaption.Text = "VEHICLE TYPE";
            lbltxtVEHPROIDCaption.AutoSize = true;
            lbltxtVEHPROIDCaption.Location = new System.Drawing.Point(10, 213);
            lbltxtVEHPROIDCaption.Name = "lbltxtVEHPROIDCaption";
            lbltxtVEHPROIDCaption.Text = "VEH. PROVIDER";
            lbltxtFROMPARTYIDCaption.AutoSize = true;
            lbltxtFROMPARTYIDCaption.Location = new System.Drawing.Point(10, 243);
            lbltxtFROMPARTYIDCaption.Name = "lbltxtFROMPARTYIDCaption";
            lbltxtFROMPARTYIDCaption.Text = "FROM PARTY";
            lbltxtTOPARTYIDCaption.AutoSize = true;
            lbltxtTOPARTYIDCaption.Location = new System.Drawing.Point(10, 273);
            lbltxtTOPARTYIDCaption.Name = "lbltxtTOPARTYIDCaption";
            lbltxtTOPARTYIDCaption.Text = "TO PARTY";
            lbltxtTRANSPORTIDCaption.AutoSize = true;
            lbltxtTRANSPORTIDCaption.Location = new System.Drawing.Point(10, 303);
            lbltxtTRANSPORTIDCaption.Name = "lbltxtTRANSPORTIDCaption";
            lbltxtTRANSPORTIDCaption.Text = "TRANSPORT";
            lbltxtMATERIALCaption.AutoSize = true;
            lbltxtMATERIALCaption.Location = new System.Drawing.Point(10, 333);
            lbltxtMATERIALCaption.Name = "lbltxtMATERIALCaption";
            lbltxtMATERIALCaption.Text = "MATERIAL";
            lbltxtLRWEIGHTCaption.AutoSize = true;
            lbltxtLRWEIGHTCaption.Location = new System.Drawing.Point(10, 363);
            lbltxtLRWEIGHTCaption.Name = "lbltxtLRWEIGHTCaption";
            lbltxtLRWEIGHTCaption.Text = "LR WEIGHT";
            lbltxtRECVDWEIGHTCaption.AutoSize = true;
            lbltxtRECVDWEIGHTCaption.Location = new System.Drawing.Point(10, 393);
            lbltxtRECVDWEIGHTCaption.Name = "lbltxtRECVDWEIGHTCaption";
            lbltxtRECVDWEIGHTCaption.Text = "RECVD WEIGHT";
            lbltxtFREIGHTWEIGHTCaption.AutoSize = true;
            lbltxtFREIGHTWEIGHTCaption.Location = new System.Drawing.Point(10, 423);
            lbltxtFREIGHTWEIGHTCaption.Name = "lbltxtFREIGHTWEIGHTCaption";
            lbltxtFREIGHTWEIGHTCaption.Text = "FREIGHT WEIGHT";
            lbltxtBILLWEIGHTCaption.AutoSize = true;
            lbltxtBILLWEIGHTCaption.Location = new System.Drawing.Point(10, 453);
            lbltxtBILLWEIGHTCaption.Name = "lbltxtBILLWEIGHTCaption";
            lbltxtBILLWEIGHTCaption.Text = "BILL WEIGHT";
            lbltxtFreightRateCaption.AutoSize = true;
            lbltxtFreightRateCaption.Location = new System.Drawing.Point(570, 33);
            lbltxtFreightRateCaption.Name = "lbltxtFreightRateCaption";
            lbltxtFreightRateCaption.Text = "FREIGHT RATE";
            lbltxtBillRateCaption.AutoSize = true;
            lbltxtBillRateCaption.Location = new System.Drawing.Point(570, 63);
            lbltxtBillRateCaption.Name = "lbltxtBillRateCaption";
            lbltxtBillRateCaption.Text = "BILL RATE";
            lbltxtDieselQtyCaption.AutoSize = true;
            lbltxtDieselQtyCaption.Location = new System.Drawing.Point(570, 93);
            lbltxtDieselQtyCaption.Name = "lbltxtDieselQtyCaption";
            lbltxtDieselQtyCaption.Text = "DIESEL QTY";
            lbltxtDieselAmtCaption.AutoSize = true;
            lbltxtDieselAmtCaption.Location = new System.Drawing.Point(570, 123);
            lbltxtDieselAmtCaption.Name = "lbltxtDieselAmtCaption";
            lbltxtDieselAmtCaption.Text = "DIESEL AMT";
            lbltxtDriverCashCaption.AutoSize = true;
            lbltxtDriverCashCaption.Location = new System.Drawing.Point(570, 153);
            lbltxtDriverCashCaption.Name = "lbltxtDriverCashCaption";
            lbltxtDriverCashCaption.Text = "DRIVER CASH";
            lbltxtROYALTYNOCaption.AutoSize = true;
            lbltxtROYALTYNOCaption.Location = new System.Drawing.Point(570, 183);
            lbltxtROYALTYNOCaption.Name = "lbltxtROYALTYNOCaption";
            lbltxtROYALTYNOCaption.Text = "ROYALTY NO";
            lbltxtUNLOADINGRATECaption.AutoSize = true;
            lbltxtUNLOADINGRATECaption.Location = new System.Drawing.Point(570, 213);
            lbltxtUNLOADINGRATECaption.Name = "lbltxtUNLOADINGRATECaption";
            lbltxtUNLOADINGRATECaption.Text = "UNLOADING RATE";
            lbltxtLOADINGRATECaption.AutoSize = true;
            lbltxtLOADINGRATECaption.Location = new System.Drawing.Point(570, 243);
            lbltxtLOADINGRATECaption.Name = "lbltxtLOADINGRATECaption";
            lbltxtLOADINGRATECaption.Text = "LOADING RATE";
            lbltxtUNLOADINGCHGCaption.AutoSize = true;
            lbltxtUNLOADINGCHGCaption.Location = new System.Drawing.Point(570, 273);
            lbltxtUNLOADINGCHGCaption.Name = "lbltxtUNLOADINGCHGCaption";
            lbltxtUNLOADINGCHGCaption.Text = "UNLOADING CHG";
            lbltxtLOADINGCHGCaption.AutoSize = true;
            lbltxtLOADINGCHGCaption.Location = new System.Drawing.Point(570, 303);
            lbltxtLOADINGCHGCaption.Name = "lbltxtLOADINGCHGCaption";
            lbltxtLOADINGCHGCaption.Text = "LOADING CHG";
            lbltxtRSTNOCaption.AutoSize = true;
            lbltxtRSTNOCaption.Location = new System.Drawing.Point(570, 333);
            lbltxtRSTNOCaption.Name = "lbltxtRSTNOCaption";
            lbltxtRSTNOCaption.Text = "RST NO";
            lbltxtADBLUECaption.AutoSize = true;
            lbltxtADBLUECaption.Location = new System.Drawing.Point(570, 363);
            lbltxtADBLUECaption.Name = "lbltxtADBLUECaption";
            lbltxtADBLUECaption.Text = "ADBLUE";
            lbltxtTOTALBILTYCaption.AutoSize = true;
            lbltxtTOTALBILTYCaption.Location = new System.Drawing.Point(570, 393);
            lbltxtTOTALBILTYCaption.Name = "lbltxtTOTALBILTYCaption";
            lbltxtTOTALBILTYCaption.Text = "TOTAL BILTY";
            lbltxtTOTALWEIGHTCaption.AutoSize = true;
            lbltxtTOTALWEIGHTCaption.Location = new System.Drawing.Point(570, 423);
            lbltxtTOTALWEIGHTCaption.Name = "lbltxtTOTALWEIGHTCaption";
            lbltxtTOTALWEIGHTCaption.Text = "TOTAL WEIGHT";
            // 
            // toolStrip
            // 
            toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripClose, this.toolStripNew });
            toolStrip.Location = new System.Drawing.Point(0, 0);
            toolStrip.Name = "toolStrip";
            toolStrip.Size = new System.Drawing.Size(1140, 25);
            // 
            // BULKBILTYFORMTWO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1140, 742);
            this.Controls.Add(this.dgvSourceList);
            this.Controls.Add(this.dgvDestinationList);
            this.Controls.Add(this.dgvTransporterList);
            this.Controls.Add(this.dgvBillToList);
            this.Controls.Add(this.dgvMaterialList);
            this.Controls.Add(this.dgvVehOwnerList);
            this.Controls.Add(this.dgvVehicleProList);
            this.Controls.Add(this.txtMATERIAL);
            this.Controls.Add(this.cmbBilledType);
            this.Controls.Add(this.txtBILLTOID);
            this.Controls.Add(this.txtBILLTONAME);
            this.Controls.Add(this.txtFreightRate);
            this.Controls.Add(this.txtTOPARTYID);
            this.Controls.Add(this.txtTOPARTYNAME);
            this.Controls.Add(this.txtFROMPARTYID);
            this.Controls.Add(this.txtTRANSPORTNAME);
            this.Controls.Add(this.txtTRANSPORTID);
            this.Controls.Add(this.txtFROMPARTYNAME);
            this.Controls.Add(this.txtBillRate);
            this.Controls.Add(this.dateBilty);
            this.Controls.Add(this.cmbVEHICLETYPE);
            this.Controls.Add(this.txtVEHICLENO);
            this.Controls.Add(this.txtVEHPROID);
            this.Controls.Add(this.txtVEHPRONAME);
            this.Controls.Add(this.txtBILTYNO);
            this.Controls.Add(this.txtBILLWEIGHT);
            this.Controls.Add(this.txtFREIGHTWEIGHT);
            this.Controls.Add(this.txtRECVDWEIGHT);
            this.Controls.Add(this.txtLRWEIGHT);
            this.Controls.Add(this.btnADD);
            this.Controls.Add(this.dgvBILTY);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.txtTOTALBILTY);
            this.Controls.Add(this.txtDieselQty);
            this.Controls.Add(this.txtDieselAmt);
            this.Controls.Add(this.txtTOTALWEIGHT);
            this.Controls.Add(this.txtDriverCash);
            this.Controls.Add(this.txtROYALTYNO);
            this.Controls.Add(this.txtUNLOADINGRATE);
            this.Controls.Add(this.txtLOADINGRATE);
            this.Controls.Add(this.txtUNLOADINGCHG);
            this.Controls.Add(this.txtLOADINGCHG);
            this.Controls.Add(this.txtRSTNO);
            this.Controls.Add(this.txtADBLUE);
            this.Controls.Add(lbltxtBILTYNOCaption);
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
            this.Controls.Add(lbltxtLRWEIGHTCaption);
            this.Controls.Add(lbltxtRECVDWEIGHTCaption);
            this.Controls.Add(lbltxtFREIGHTWEIGHTCaption);
            this.Controls.Add(lbltxtBILLWEIGHTCaption);
            this.Controls.Add(lbltxtFreightRateCaption);
            this.Controls.Add(lbltxtBillRateCaption);
            this.Controls.Add(lbltxtDieselQtyCaption);
            this.Controls.Add(lbltxtDieselAmtCaption);
            this.Controls.Add(lbltxtDriverCashCaption);
            this.Controls.Add(lbltxtROYALTYNOCaption);
            this.Controls.Add(lbltxtUNLOADINGRATECaption);
            this.Controls.Add(lbltxtLOADINGRATECaption);
            this.Controls.Add(lbltxtUNLOADINGCHGCaption);
            this.Controls.Add(lbltxtLOADINGCHGCaption);
            this.Controls.Add(lbltxtRSTNOCaption);
            this.Controls.Add(lbltxtADBLUECaption);
            this.Controls.Add(lbltxtTOTALBILTYCaption);
            this.Controls.Add(lbltxtTOTALWEIGHTCaption);
            this.Controls.Add(toolStrip);
            this.KeyPreview = true;
            this.AutoScroll = true;
            this.Name = "BULKBILTYFORMTWO";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BULK BILTY";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BULKBILTYFORMONE_KeyDown);
            this.Load += new System.EventHandler(this.BULKBILTYFORMONE_Load);
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBILTY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSourceList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDestinationList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransporterList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBillToList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehOwnerList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehicleProList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
