// AUTO-LAYOUT: plain layout for the controls this form's code uses (its original layout code is lost).
namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class BILTYTOINWARDTWO
    {
        private void InitializeComponent()
        {
            this.pbBILLHELP = new System.Windows.Forms.PictureBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.btnDELETE = new System.Windows.Forms.Button();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.pbPRINT = new System.Windows.Forms.PictureBox();
            this.btnBILTYCTB = new System.Windows.Forms.Button();
            this.rbtnMODIFY = new System.Windows.Forms.RadioButton();
            this.rbtnNEW = new System.Windows.Forms.RadioButton();
            this.dateBill = new System.Windows.Forms.DateTimePicker();
            this.txtVEHICLENO = new System.Windows.Forms.TextBox();
            this.txtBILLTONAME = new System.Windows.Forms.TextBox();
            this.txtTAREWEIGHT = new System.Windows.Forms.TextBox();
            this.txtRATE = new System.Windows.Forms.TextBox();
            this.txtNETWEIGHT = new System.Windows.Forms.TextBox();
            this.dgvBILL = new System.Windows.Forms.DataGridView();
            this.cmbTAX = new System.Windows.Forms.ComboBox();
            this.txtROUNDOFF = new System.Windows.Forms.TextBox();
            this.txtGROSSAMOUNT = new System.Windows.Forms.TextBox();
            this.txtIGST = new System.Windows.Forms.TextBox();
            this.txtCGST = new System.Windows.Forms.TextBox();
            this.txtSGST = new System.Windows.Forms.TextBox();
            this.txtNONTAXAMT = new System.Windows.Forms.TextBox();
            this.txtTAXAMT = new System.Windows.Forms.TextBox();
            this.txtTOTQTY = new System.Windows.Forms.TextBox();
            this.txtREFERENCENO = new System.Windows.Forms.TextBox();
            this.txtBILLTOID = new System.Windows.Forms.TextBox();
            this.btnADD = new System.Windows.Forms.Button();
            this.txtGROSSWEIGHT = new System.Windows.Forms.TextBox();
            this.cmbFIRM = new System.Windows.Forms.ComboBox();
            this.txtNETAMOUNT = new System.Windows.Forms.TextBox();
            this.dateBilty = new System.Windows.Forms.DateTimePicker();
            this.cmbBILLEDTYPE = new System.Windows.Forms.ComboBox();
            this.txtBILTYNO = new System.Windows.Forms.TextBox();
            this.txtHSN = new System.Windows.Forms.TextBox();
            this.txtMATERIAL = new System.Windows.Forms.TextBox();
            this.txtINVOICENO = new System.Windows.Forms.TextBox();
            this.dateLedgerEntry = new System.Windows.Forms.DateTimePicker();
            this.txtDESTINATIONID = new System.Windows.Forms.TextBox();
            this.txtDESTINATIONNAME = new System.Windows.Forms.TextBox();
            this.txtSOURCEID = new System.Windows.Forms.TextBox();
            this.txtSOURCENAME = new System.Windows.Forms.TextBox();
            this.btnPREVIEW = new System.Windows.Forms.Button();
            this.txtSHORTAGE = new System.Windows.Forms.TextBox();
            this.txtOTHEXP = new System.Windows.Forms.TextBox();
            this.txtREMARK = new System.Windows.Forms.TextBox();
            this.txtISFUEL = new System.Windows.Forms.TextBox();
            this.cmbSHORTAGEAL = new System.Windows.Forms.ComboBox();
            this.cmbFUELAL = new System.Windows.Forms.ComboBox();
            this.cmbEXPENSEAL = new System.Windows.Forms.ComboBox();
            this.cmbEXTRAAL = new System.Windows.Forms.ComboBox();
            this.txtEXTRA = new System.Windows.Forms.TextBox();
            this.txtEXTRALABEL3 = new System.Windows.Forms.TextBox();
            this.txtEXTRALABEL4 = new System.Windows.Forms.TextBox();
            this.txtEXTRALABEL1 = new System.Windows.Forms.TextBox();
            this.txtEXTRALABEL2 = new System.Windows.Forms.TextBox();
            this.cmbBILLFORMAT = new System.Windows.Forms.ComboBox();
            this.chkAdjFuel = new System.Windows.Forms.CheckBox();
            this.txtDieselAmt = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.chkAdjCash = new System.Windows.Forms.CheckBox();
            this.txtDriverCash = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtUNLOADINGCHG = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.txtLOADINGCHG = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.txtRSTNO = new System.Windows.Forms.TextBox();
            this.txtADBLUE = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.txtMOIST = new System.Windows.Forms.TextBox();
            this.dgvVehOwnerList = new System.Windows.Forms.DataGridView();
            this.dgvMaterialList = new System.Windows.Forms.DataGridView();
            this.dgvBillToList = new System.Windows.Forms.DataGridView();
            this.dgvSourceList = new System.Windows.Forms.DataGridView();
            this.dgvDestinationList = new System.Windows.Forms.DataGridView();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol31 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol33 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol34 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol35 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol36 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol37 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol38 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol39 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol40 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBILLCol41 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.Label lblcmbFIRMCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtBILTYNOCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtREFERENCENOCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtINVOICENOCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbldateBillCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbldateBiltyCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbldateLedgerEntryCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblcmbBILLEDTYPECaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblcmbBILLFORMATCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtBILLTOIDCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtVEHICLENOCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtSOURCEIDCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtDESTINATIONIDCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtMATERIALCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtHSNCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtGROSSWEIGHTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtTAREWEIGHTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtMOISTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtNETWEIGHTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtRATECaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblcmbTAXCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtSHORTAGECaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtOTHEXPCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtISFUELCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblcmbSHORTAGEALCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblcmbFUELALCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblcmbEXPENSEALCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblcmbEXTRAALCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtEXTRALABEL3Caption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtEXTRALABEL4Caption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtEXTRALABEL1Caption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtEXTRALABEL2Caption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtTOTQTYCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtTAXAMTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtNONTAXAMTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtSGSTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtCGSTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtIGSTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtGROSSAMOUNTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtROUNDOFFCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtNETAMOUNTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtREMARKCaption = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBILL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehOwnerList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBillToList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSourceList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDestinationList)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripClose, this.toolStripPrint });
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Text = "CLOSE";
            this.toolStripClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripClose.Click += new System.EventHandler(this.toolStripClose_Click);
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Text = "PRINT";
            this.toolStripPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripPrint.Click += new System.EventHandler(this.toolStripPrint_Click);
            // 
            // btnSAVE
            // 
            this.btnSAVE.Location = new System.Drawing.Point(230, 804);
            this.btnSAVE.Size = new System.Drawing.Size(100, 30);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.TabIndex = 65;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // btnDELETE
            // 
            this.btnDELETE.Location = new System.Drawing.Point(340, 804);
            this.btnDELETE.Size = new System.Drawing.Size(100, 30);
            this.btnDELETE.Name = "btnDELETE";
            this.btnDELETE.Text = "DELETE";
            this.btnDELETE.TabIndex = 66;
            this.btnDELETE.Click += new System.EventHandler(this.btnDELETE_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.Location = new System.Drawing.Point(450, 804);
            this.btnCLOSE.Size = new System.Drawing.Size(100, 30);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TabIndex = 67;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // pbPRINT
            // 
            this.pbPRINT.Location = new System.Drawing.Point(560, 808);
            this.pbPRINT.Size = new System.Drawing.Size(22, 22);
            this.pbPRINT.Name = "pbPRINT";
            this.pbPRINT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbPRINT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbPRINT.TabStop = false;
            this.pbPRINT.Click += new System.EventHandler(this.pbPRINT_Click);
            // 
            // btnBILTYCTB
            // 
            this.btnBILTYCTB.Location = new System.Drawing.Point(600, 804);
            this.btnBILTYCTB.Size = new System.Drawing.Size(100, 30);
            this.btnBILTYCTB.Name = "btnBILTYCTB";
            this.btnBILTYCTB.Text = "BILTYCTB";
            this.btnBILTYCTB.TabIndex = 68;
            this.btnBILTYCTB.Click += new System.EventHandler(this.btnBILTYCTB_Click);
            // 
            // pbBILLHELP
            // 
            this.pbBILLHELP.Location = new System.Drawing.Point(221, 150);
            this.pbBILLHELP.Size = new System.Drawing.Size(22, 22);
            this.pbBILLHELP.Name = "pbBILLHELP";
            this.pbBILLHELP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbBILLHELP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBILLHELP.TabStop = false;
            this.pbBILLHELP.TabIndex = 0;
            this.pbBILLHELP.Click += new System.EventHandler(this.pbBILLHELP_Click);
            // 
            // rbtnMODIFY
            // 
            this.rbtnMODIFY.Location = new System.Drawing.Point(270, 30);
            this.rbtnMODIFY.Size = new System.Drawing.Size(110, 24);
            this.rbtnMODIFY.Name = "rbtnMODIFY";
            this.rbtnMODIFY.Text = "MODIFY";
            this.rbtnMODIFY.TabIndex = 1;
            this.rbtnMODIFY.CheckedChanged += new System.EventHandler(this.rbtnMODIFY_CheckedChanged);
            // 
            // rbtnNEW
            // 
            this.rbtnNEW.Location = new System.Drawing.Point(150, 30);
            this.rbtnNEW.Size = new System.Drawing.Size(110, 24);
            this.rbtnNEW.Name = "rbtnNEW";
            this.rbtnNEW.Text = "NEW";
            this.rbtnNEW.Checked = true;
            this.rbtnNEW.TabIndex = 2;
            this.rbtnNEW.CheckedChanged += new System.EventHandler(this.rbtnNEW_CheckedChanged);
            // 
            // dateBill
            // 
            this.dateBill.Location = new System.Drawing.Point(135, 180);
            this.dateBill.Size = new System.Drawing.Size(150, 24);
            this.dateBill.Name = "dateBill";
            this.dateBill.CustomFormat = "dd/MM/yyyy";
            this.dateBill.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateBill.TabIndex = 3;
            // 
            // txtVEHICLENO
            // 
            this.txtVEHICLENO.Location = new System.Drawing.Point(135, 360);
            this.txtVEHICLENO.Size = new System.Drawing.Size(150, 24);
            this.txtVEHICLENO.Name = "txtVEHICLENO";
            this.txtVEHICLENO.TabIndex = 4;
            this.txtVEHICLENO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVEHICLENO_KeyPress);
            this.txtVEHICLENO.Leave += new System.EventHandler(this.txtVEHICLENO_Leave);
            this.txtVEHICLENO.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtVEHICLENO_KeyUp);
            this.txtVEHICLENO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVEHICLENO_KeyDown);
            this.txtVEHICLENO.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtVEHICLENO_PreviewKeyDown);
            // 
            // txtBILLTONAME
            // 
            this.txtBILLTONAME.Location = new System.Drawing.Point(221, 330);
            this.txtBILLTONAME.Size = new System.Drawing.Size(179, 24);
            this.txtBILLTONAME.Name = "txtBILLTONAME";
            this.txtBILLTONAME.TabIndex = 5;
            // 
            // txtTAREWEIGHT
            // 
            this.txtTAREWEIGHT.Location = new System.Drawing.Point(135, 540);
            this.txtTAREWEIGHT.Size = new System.Drawing.Size(150, 24);
            this.txtTAREWEIGHT.Name = "txtTAREWEIGHT";
            this.txtTAREWEIGHT.TabIndex = 6;
            // 
            // txtRATE
            // 
            this.txtRATE.Location = new System.Drawing.Point(545, 120);
            this.txtRATE.Size = new System.Drawing.Size(150, 24);
            this.txtRATE.Name = "txtRATE";
            this.txtRATE.TabIndex = 7;
            // 
            // txtNETWEIGHT
            // 
            this.txtNETWEIGHT.Location = new System.Drawing.Point(545, 90);
            this.txtNETWEIGHT.Size = new System.Drawing.Size(150, 24);
            this.txtNETWEIGHT.Name = "txtNETWEIGHT";
            this.txtNETWEIGHT.TabIndex = 8;
            // 
            // dgvBILL
            // 
            this.dgvBILL.Location = new System.Drawing.Point(10, 576);
            this.dgvBILL.Size = new System.Drawing.Size(1220, 220);
            this.dgvBILL.Name = "dgvBILL";
            this.dgvBILL.AllowUserToAddRows = false;
            this.dgvBILL.AllowUserToDeleteRows = false;
            this.dgvBILL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBILL.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { dgvBILLCol0, dgvBILLCol1, dgvBILLCol2, dgvBILLCol3, dgvBILLCol4, dgvBILLCol5, dgvBILLCol6, dgvBILLCol7, dgvBILLCol8, dgvBILLCol9, dgvBILLCol10, dgvBILLCol11, dgvBILLCol12, dgvBILLCol13, dgvBILLCol14, dgvBILLCol15, dgvBILLCol16, dgvBILLCol17, dgvBILLCol18, dgvBILLCol19, dgvBILLCol20, dgvBILLCol21, dgvBILLCol22, dgvBILLCol23, dgvBILLCol24, dgvBILLCol25, dgvBILLCol26, dgvBILLCol27, dgvBILLCol28, dgvBILLCol29, dgvBILLCol30, dgvBILLCol31, dgvBILLCol32, dgvBILLCol33, dgvBILLCol34, dgvBILLCol35, dgvBILLCol36, dgvBILLCol37, dgvBILLCol38, dgvBILLCol39, dgvBILLCol40, dgvBILLCol41 });
            this.dgvBILL.TabIndex = 9;
            // 
            // cmbTAX
            // 
            this.cmbTAX.Location = new System.Drawing.Point(545, 150);
            this.cmbTAX.Size = new System.Drawing.Size(150, 24);
            this.cmbTAX.Name = "cmbTAX";
            this.cmbTAX.TabIndex = 10;
            // 
            // txtROUNDOFF
            // 
            this.txtROUNDOFF.Location = new System.Drawing.Point(955, 450);
            this.txtROUNDOFF.Size = new System.Drawing.Size(150, 24);
            this.txtROUNDOFF.Name = "txtROUNDOFF";
            this.txtROUNDOFF.TabIndex = 11;
            // 
            // txtGROSSAMOUNT
            // 
            this.txtGROSSAMOUNT.Location = new System.Drawing.Point(955, 420);
            this.txtGROSSAMOUNT.Size = new System.Drawing.Size(150, 24);
            this.txtGROSSAMOUNT.Name = "txtGROSSAMOUNT";
            this.txtGROSSAMOUNT.TabIndex = 12;
            // 
            // txtIGST
            // 
            this.txtIGST.Location = new System.Drawing.Point(955, 390);
            this.txtIGST.Size = new System.Drawing.Size(150, 24);
            this.txtIGST.Name = "txtIGST";
            this.txtIGST.TabIndex = 13;
            // 
            // txtCGST
            // 
            this.txtCGST.Location = new System.Drawing.Point(955, 360);
            this.txtCGST.Size = new System.Drawing.Size(150, 24);
            this.txtCGST.Name = "txtCGST";
            this.txtCGST.TabIndex = 14;
            // 
            // txtSGST
            // 
            this.txtSGST.Location = new System.Drawing.Point(955, 330);
            this.txtSGST.Size = new System.Drawing.Size(150, 24);
            this.txtSGST.Name = "txtSGST";
            this.txtSGST.TabIndex = 15;
            // 
            // txtNONTAXAMT
            // 
            this.txtNONTAXAMT.Location = new System.Drawing.Point(955, 300);
            this.txtNONTAXAMT.Size = new System.Drawing.Size(150, 24);
            this.txtNONTAXAMT.Name = "txtNONTAXAMT";
            this.txtNONTAXAMT.TabIndex = 16;
            // 
            // txtTAXAMT
            // 
            this.txtTAXAMT.Location = new System.Drawing.Point(955, 270);
            this.txtTAXAMT.Size = new System.Drawing.Size(150, 24);
            this.txtTAXAMT.Name = "txtTAXAMT";
            this.txtTAXAMT.TabIndex = 17;
            // 
            // txtTOTQTY
            // 
            this.txtTOTQTY.Location = new System.Drawing.Point(955, 240);
            this.txtTOTQTY.Size = new System.Drawing.Size(150, 24);
            this.txtTOTQTY.Name = "txtTOTQTY";
            this.txtTOTQTY.TabIndex = 18;
            // 
            // txtREFERENCENO
            // 
            this.txtREFERENCENO.Location = new System.Drawing.Point(135, 120);
            this.txtREFERENCENO.Size = new System.Drawing.Size(150, 24);
            this.txtREFERENCENO.Name = "txtREFERENCENO";
            this.txtREFERENCENO.TabIndex = 19;
            this.txtREFERENCENO.TextChanged += new System.EventHandler(this.txtREFERENCENO_TextChanged);
            this.txtREFERENCENO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtREFERENCENO_KeyPress);
            // 
            // txtBILLTOID
            // 
            this.txtBILLTOID.Location = new System.Drawing.Point(135, 330);
            this.txtBILLTOID.Size = new System.Drawing.Size(80, 24);
            this.txtBILLTOID.Name = "txtBILLTOID";
            this.txtBILLTOID.TabIndex = 20;
            this.txtBILLTOID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBILLTOID_KeyPress);
            this.txtBILLTOID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBILLTOID_KeyDown);
            this.txtBILLTOID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtBILLTOID_PreviewKeyDown);
            this.txtBILLTOID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBILLTOID_KeyUp);
            this.txtBILLTOID.Leave += new System.EventHandler(this.txtBILLTOID_Leave);
            // 
            // btnADD
            // 
            this.btnADD.Location = new System.Drawing.Point(10, 804);
            this.btnADD.Size = new System.Drawing.Size(100, 30);
            this.btnADD.Name = "btnADD";
            this.btnADD.Text = "ADD";
            this.btnADD.TabIndex = 21;
            this.btnADD.Click += new System.EventHandler(this.btnADD_Click);
            // 
            // txtGROSSWEIGHT
            // 
            this.txtGROSSWEIGHT.Location = new System.Drawing.Point(135, 510);
            this.txtGROSSWEIGHT.Size = new System.Drawing.Size(150, 24);
            this.txtGROSSWEIGHT.Name = "txtGROSSWEIGHT";
            this.txtGROSSWEIGHT.TabIndex = 22;
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.Location = new System.Drawing.Point(135, 60);
            this.cmbFIRM.Size = new System.Drawing.Size(150, 24);
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.TabIndex = 23;
            // 
            // txtNETAMOUNT
            // 
            this.txtNETAMOUNT.Location = new System.Drawing.Point(955, 480);
            this.txtNETAMOUNT.Size = new System.Drawing.Size(150, 24);
            this.txtNETAMOUNT.Name = "txtNETAMOUNT";
            this.txtNETAMOUNT.TabIndex = 24;
            // 
            // dateBilty
            // 
            this.dateBilty.Location = new System.Drawing.Point(135, 210);
            this.dateBilty.Size = new System.Drawing.Size(150, 24);
            this.dateBilty.Name = "dateBilty";
            this.dateBilty.CustomFormat = "dd/MM/yyyy";
            this.dateBilty.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateBilty.TabIndex = 25;
            // 
            // cmbBILLEDTYPE
            // 
            this.cmbBILLEDTYPE.Location = new System.Drawing.Point(135, 270);
            this.cmbBILLEDTYPE.Size = new System.Drawing.Size(150, 24);
            this.cmbBILLEDTYPE.Name = "cmbBILLEDTYPE";
            this.cmbBILLEDTYPE.Items.AddRange(new object[] {"Billed", "Fixed"});
            this.cmbBILLEDTYPE.Text = "Billed";
            this.cmbBILLEDTYPE.TabIndex = 26;
            // 
            // txtBILTYNO
            // 
            this.txtBILTYNO.Location = new System.Drawing.Point(135, 90);
            this.txtBILTYNO.Size = new System.Drawing.Size(150, 24);
            this.txtBILTYNO.Name = "txtBILTYNO";
            this.txtBILTYNO.TabIndex = 27;
            this.txtBILTYNO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBILTYNO_KeyPress);
            // 
            // txtHSN
            // 
            this.txtHSN.Location = new System.Drawing.Point(135, 480);
            this.txtHSN.Size = new System.Drawing.Size(150, 24);
            this.txtHSN.Name = "txtHSN";
            this.txtHSN.TabIndex = 28;
            // 
            // txtMATERIAL
            // 
            this.txtMATERIAL.Location = new System.Drawing.Point(135, 450);
            this.txtMATERIAL.Size = new System.Drawing.Size(150, 24);
            this.txtMATERIAL.Name = "txtMATERIAL";
            this.txtMATERIAL.TabIndex = 29;
            this.txtMATERIAL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMATERIAL_KeyPress);
            this.txtMATERIAL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMATERIAL_KeyDown);
            this.txtMATERIAL.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtMATERIAL_PreviewKeyDown);
            this.txtMATERIAL.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMATERIAL_KeyUp);
            this.txtMATERIAL.Leave += new System.EventHandler(this.txtMATERIAL_Leave);
            // 
            // txtINVOICENO
            // 
            this.txtINVOICENO.Location = new System.Drawing.Point(135, 150);
            this.txtINVOICENO.Size = new System.Drawing.Size(80, 24);
            this.txtINVOICENO.Name = "txtINVOICENO";
            this.txtINVOICENO.TabIndex = 30;
            this.txtINVOICENO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtINVOICENO_KeyPress);
            // 
            // dateLedgerEntry
            // 
            this.dateLedgerEntry.Location = new System.Drawing.Point(135, 240);
            this.dateLedgerEntry.Size = new System.Drawing.Size(150, 24);
            this.dateLedgerEntry.Name = "dateLedgerEntry";
            this.dateLedgerEntry.CustomFormat = "dd/MM/yyyy";
            this.dateLedgerEntry.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateLedgerEntry.TabIndex = 31;
            // 
            // txtDESTINATIONID
            // 
            this.txtDESTINATIONID.Location = new System.Drawing.Point(135, 420);
            this.txtDESTINATIONID.Size = new System.Drawing.Size(80, 24);
            this.txtDESTINATIONID.Name = "txtDESTINATIONID";
            this.txtDESTINATIONID.TabIndex = 32;
            this.txtDESTINATIONID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDESTINATIONID_KeyPress);
            this.txtDESTINATIONID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDESTINATIONID_KeyDown);
            this.txtDESTINATIONID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtDESTINATIONID_PreviewKeyDown);
            this.txtDESTINATIONID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtDESTINATIONID_KeyUp);
            this.txtDESTINATIONID.Leave += new System.EventHandler(this.txtDESTINATIONID_Leave);
            // 
            // txtDESTINATIONNAME
            // 
            this.txtDESTINATIONNAME.Location = new System.Drawing.Point(221, 420);
            this.txtDESTINATIONNAME.Size = new System.Drawing.Size(179, 24);
            this.txtDESTINATIONNAME.Name = "txtDESTINATIONNAME";
            this.txtDESTINATIONNAME.TabIndex = 33;
            this.txtDESTINATIONNAME.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDESTINATIONNAME_KeyPress);
            this.txtDESTINATIONNAME.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDESTINATIONNAME_KeyDown);
            // 
            // txtSOURCEID
            // 
            this.txtSOURCEID.Location = new System.Drawing.Point(135, 390);
            this.txtSOURCEID.Size = new System.Drawing.Size(80, 24);
            this.txtSOURCEID.Name = "txtSOURCEID";
            this.txtSOURCEID.TabIndex = 34;
            this.txtSOURCEID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSOURCEID_KeyPress);
            this.txtSOURCEID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSOURCEID_KeyDown);
            this.txtSOURCEID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtSOURCEID_PreviewKeyDown);
            this.txtSOURCEID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSOURCEID_KeyUp);
            this.txtSOURCEID.Leave += new System.EventHandler(this.txtSOURCEID_Leave);
            // 
            // txtSOURCENAME
            // 
            this.txtSOURCENAME.Location = new System.Drawing.Point(221, 390);
            this.txtSOURCENAME.Size = new System.Drawing.Size(179, 24);
            this.txtSOURCENAME.Name = "txtSOURCENAME";
            this.txtSOURCENAME.TabIndex = 35;
            this.txtSOURCENAME.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSOURCENAME_KeyPress);
            this.txtSOURCENAME.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSOURCENAME_KeyDown);
            // 
            // btnPREVIEW
            // 
            this.btnPREVIEW.Location = new System.Drawing.Point(120, 804);
            this.btnPREVIEW.Size = new System.Drawing.Size(100, 30);
            this.btnPREVIEW.Name = "btnPREVIEW";
            this.btnPREVIEW.Text = "PREVIEW";
            this.btnPREVIEW.TabIndex = 36;
            this.btnPREVIEW.Click += new System.EventHandler(this.btnPREVIEW_Click);
            // 
            // txtSHORTAGE
            // 
            this.txtSHORTAGE.Location = new System.Drawing.Point(545, 180);
            this.txtSHORTAGE.Size = new System.Drawing.Size(150, 24);
            this.txtSHORTAGE.Name = "txtSHORTAGE";
            this.txtSHORTAGE.TabIndex = 37;
            this.txtSHORTAGE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSHORTAGE_KeyPress);
            this.txtSHORTAGE.TextChanged += new System.EventHandler(this.txtSHORTAGE_TextChanged);
            // 
            // txtOTHEXP
            // 
            this.txtOTHEXP.Location = new System.Drawing.Point(545, 210);
            this.txtOTHEXP.Size = new System.Drawing.Size(150, 24);
            this.txtOTHEXP.Name = "txtOTHEXP";
            this.txtOTHEXP.TabIndex = 38;
            this.txtOTHEXP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOTHEXP_KeyPress);
            this.txtOTHEXP.TextChanged += new System.EventHandler(this.txtOTHEXP_TextChanged);
            // 
            // txtREMARK
            // 
            this.txtREMARK.Location = new System.Drawing.Point(955, 510);
            this.txtREMARK.Size = new System.Drawing.Size(150, 24);
            this.txtREMARK.Name = "txtREMARK";
            this.txtREMARK.TabIndex = 39;
            // 
            // txtISFUEL
            // 
            this.txtISFUEL.Location = new System.Drawing.Point(545, 240);
            this.txtISFUEL.Size = new System.Drawing.Size(150, 24);
            this.txtISFUEL.Name = "txtISFUEL";
            this.txtISFUEL.TabIndex = 40;
            this.txtISFUEL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtISFUEL_KeyPress);
            this.txtISFUEL.TextChanged += new System.EventHandler(this.txtISFUEL_TextChanged);
            // 
            // cmbSHORTAGEAL
            // 
            this.cmbSHORTAGEAL.Location = new System.Drawing.Point(545, 270);
            this.cmbSHORTAGEAL.Size = new System.Drawing.Size(150, 24);
            this.cmbSHORTAGEAL.Name = "cmbSHORTAGEAL";
            this.cmbSHORTAGEAL.Items.AddRange(new object[] {"+", "-"});
            this.cmbSHORTAGEAL.Text = "+";
            this.cmbSHORTAGEAL.TabIndex = 41;
            this.cmbSHORTAGEAL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSHORTAGEAL_KeyPress);
            this.cmbSHORTAGEAL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSHORTAGEAL_KeyDown);
            this.cmbSHORTAGEAL.TextChanged += new System.EventHandler(this.cmbSHORTAGEAL_TextChanged);
            // 
            // cmbFUELAL
            // 
            this.cmbFUELAL.Location = new System.Drawing.Point(545, 300);
            this.cmbFUELAL.Size = new System.Drawing.Size(150, 24);
            this.cmbFUELAL.Name = "cmbFUELAL";
            this.cmbFUELAL.Items.AddRange(new object[] {"+", "-"});
            this.cmbFUELAL.Text = "+";
            this.cmbFUELAL.TabIndex = 42;
            this.cmbFUELAL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFUELAL_KeyPress);
            this.cmbFUELAL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFUELAL_KeyDown);
            this.cmbFUELAL.TextChanged += new System.EventHandler(this.cmbFUELAL_TextChanged);
            // 
            // cmbEXPENSEAL
            // 
            this.cmbEXPENSEAL.Location = new System.Drawing.Point(545, 330);
            this.cmbEXPENSEAL.Size = new System.Drawing.Size(150, 24);
            this.cmbEXPENSEAL.Name = "cmbEXPENSEAL";
            this.cmbEXPENSEAL.Items.AddRange(new object[] {"+", "-"});
            this.cmbEXPENSEAL.Text = "+";
            this.cmbEXPENSEAL.TabIndex = 43;
            this.cmbEXPENSEAL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbEXPENSEAL_KeyPress);
            this.cmbEXPENSEAL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbEXPENSEAL_KeyDown);
            this.cmbEXPENSEAL.TextChanged += new System.EventHandler(this.cmbEXPENSEAL_TextChanged);
            // 
            // cmbEXTRAAL
            // 
            this.cmbEXTRAAL.Location = new System.Drawing.Point(545, 360);
            this.cmbEXTRAAL.Size = new System.Drawing.Size(45, 24);
            this.cmbEXTRAAL.Name = "cmbEXTRAAL";
            this.cmbEXTRAAL.Items.AddRange(new object[] {"+", "-"});
            this.cmbEXTRAAL.Text = "+";
            this.cmbEXTRAAL.TabIndex = 44;
            this.cmbEXTRAAL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbEXTRAAL_KeyDown);
            this.cmbEXTRAAL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbEXTRAAL_KeyPress);
            this.cmbEXTRAAL.TextChanged += new System.EventHandler(this.cmbEXTRAAL_TextChanged);
            // 
            // txtEXTRA
            // 
            this.txtEXTRA.Location = new System.Drawing.Point(596, 360);
            this.txtEXTRA.Size = new System.Drawing.Size(214, 24);
            this.txtEXTRA.Name = "txtEXTRA";
            this.txtEXTRA.TabIndex = 45;
            this.txtEXTRA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEXTRA_KeyPress);
            this.txtEXTRA.TextChanged += new System.EventHandler(this.txtEXTRA_TextChanged);
            // 
            // txtEXTRALABEL3
            // 
            this.txtEXTRALABEL3.Location = new System.Drawing.Point(545, 390);
            this.txtEXTRALABEL3.Size = new System.Drawing.Size(150, 24);
            this.txtEXTRALABEL3.Name = "txtEXTRALABEL3";
            this.txtEXTRALABEL3.TabIndex = 46;
            // 
            // txtEXTRALABEL4
            // 
            this.txtEXTRALABEL4.Location = new System.Drawing.Point(545, 420);
            this.txtEXTRALABEL4.Size = new System.Drawing.Size(150, 24);
            this.txtEXTRALABEL4.Name = "txtEXTRALABEL4";
            this.txtEXTRALABEL4.TabIndex = 47;
            // 
            // txtEXTRALABEL1
            // 
            this.txtEXTRALABEL1.Location = new System.Drawing.Point(545, 450);
            this.txtEXTRALABEL1.Size = new System.Drawing.Size(150, 24);
            this.txtEXTRALABEL1.Name = "txtEXTRALABEL1";
            this.txtEXTRALABEL1.TabIndex = 48;
            // 
            // txtEXTRALABEL2
            // 
            this.txtEXTRALABEL2.Location = new System.Drawing.Point(545, 480);
            this.txtEXTRALABEL2.Size = new System.Drawing.Size(150, 24);
            this.txtEXTRALABEL2.Name = "txtEXTRALABEL2";
            this.txtEXTRALABEL2.TabIndex = 49;
            // 
            // cmbBILLFORMAT
            // 
            this.cmbBILLFORMAT.Location = new System.Drawing.Point(135, 300);
            this.cmbBILLFORMAT.Size = new System.Drawing.Size(150, 24);
            this.cmbBILLFORMAT.Name = "cmbBILLFORMAT";
            this.cmbBILLFORMAT.TabIndex = 50;
            this.cmbBILLFORMAT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBILLFORMAT_KeyDown);
            this.cmbBILLFORMAT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBILLFORMAT_KeyPress);
            // 
            // chkAdjFuel
            // 
            this.chkAdjFuel.Location = new System.Drawing.Point(430, 510);
            this.chkAdjFuel.Size = new System.Drawing.Size(250, 24);
            this.chkAdjFuel.Name = "chkAdjFuel";
            this.chkAdjFuel.Text = "ADJ FUEL";
            this.chkAdjFuel.TabIndex = 51;
            // 
            // txtDieselAmt
            // 
            this.txtDieselAmt.Location = new System.Drawing.Point(545, 540);
            this.txtDieselAmt.Size = new System.Drawing.Size(150, 24);
            this.txtDieselAmt.Name = "txtDieselAmt";
            this.txtDieselAmt.TabIndex = 52;
            this.txtDieselAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDieselAmt_KeyPress);
            // 
            // chkAdjCash
            // 
            this.chkAdjCash.Location = new System.Drawing.Point(840, 60);
            this.chkAdjCash.Size = new System.Drawing.Size(250, 24);
            this.chkAdjCash.Name = "chkAdjCash";
            this.chkAdjCash.Text = "ADJ CASH";
            this.chkAdjCash.TabIndex = 53;
            // 
            // txtDriverCash
            // 
            this.txtDriverCash.Location = new System.Drawing.Point(955, 90);
            this.txtDriverCash.Size = new System.Drawing.Size(150, 24);
            this.txtDriverCash.Name = "txtDriverCash";
            this.txtDriverCash.TabIndex = 54;
            this.txtDriverCash.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDriverCash_KeyPress);
            // 
            // txtUNLOADINGCHG
            // 
            this.txtUNLOADINGCHG.Location = new System.Drawing.Point(955, 120);
            this.txtUNLOADINGCHG.Size = new System.Drawing.Size(150, 24);
            this.txtUNLOADINGCHG.Name = "txtUNLOADINGCHG";
            this.txtUNLOADINGCHG.TabIndex = 55;
            this.txtUNLOADINGCHG.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUNLOADINGCHG_KeyPress);
            // 
            // txtLOADINGCHG
            // 
            this.txtLOADINGCHG.Location = new System.Drawing.Point(955, 150);
            this.txtLOADINGCHG.Size = new System.Drawing.Size(150, 24);
            this.txtLOADINGCHG.Name = "txtLOADINGCHG";
            this.txtLOADINGCHG.TabIndex = 56;
            this.txtLOADINGCHG.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLOADINGCHG_KeyPress);
            // 
            // txtRSTNO
            // 
            this.txtRSTNO.Location = new System.Drawing.Point(955, 180);
            this.txtRSTNO.Size = new System.Drawing.Size(150, 24);
            this.txtRSTNO.Name = "txtRSTNO";
            this.txtRSTNO.TabIndex = 57;
            // 
            // txtADBLUE
            // 
            this.txtADBLUE.Location = new System.Drawing.Point(955, 210);
            this.txtADBLUE.Size = new System.Drawing.Size(150, 24);
            this.txtADBLUE.Name = "txtADBLUE";
            this.txtADBLUE.TabIndex = 58;
            this.txtADBLUE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtADBLUE_KeyPress);
            // 
            // txtMOIST
            // 
            this.txtMOIST.Location = new System.Drawing.Point(545, 60);
            this.txtMOIST.Size = new System.Drawing.Size(150, 24);
            this.txtMOIST.Name = "txtMOIST";
            this.txtMOIST.TabIndex = 59;
            // 
            // dgvVehOwnerList
            // 
            this.dgvVehOwnerList.Location = new System.Drawing.Point(135, 386);
            this.dgvVehOwnerList.Size = new System.Drawing.Size(520, 170);
            this.dgvVehOwnerList.Name = "dgvVehOwnerList";
            this.dgvVehOwnerList.AllowUserToAddRows = false;
            this.dgvVehOwnerList.AllowUserToDeleteRows = false;
            this.dgvVehOwnerList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVehOwnerList.ReadOnly = true;
            this.dgvVehOwnerList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvVehOwnerList.Visible = false;
            this.dgvVehOwnerList.TabIndex = 60;
            this.dgvVehOwnerList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvVehOwnerList_DataBindingComplete);
            this.dgvVehOwnerList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvVehOwnerList_KeyDown);
            // 
            // dgvMaterialList
            // 
            this.dgvMaterialList.Location = new System.Drawing.Point(135, 476);
            this.dgvMaterialList.Size = new System.Drawing.Size(520, 170);
            this.dgvMaterialList.Name = "dgvMaterialList";
            this.dgvMaterialList.AllowUserToAddRows = false;
            this.dgvMaterialList.AllowUserToDeleteRows = false;
            this.dgvMaterialList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMaterialList.ReadOnly = true;
            this.dgvMaterialList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMaterialList.Visible = false;
            this.dgvMaterialList.TabIndex = 61;
            this.dgvMaterialList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvMaterialList_DataBindingComplete);
            this.dgvMaterialList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvMaterialList_KeyDown);
            // 
            // dgvBillToList
            // 
            this.dgvBillToList.Location = new System.Drawing.Point(135, 356);
            this.dgvBillToList.Size = new System.Drawing.Size(520, 170);
            this.dgvBillToList.Name = "dgvBillToList";
            this.dgvBillToList.AllowUserToAddRows = false;
            this.dgvBillToList.AllowUserToDeleteRows = false;
            this.dgvBillToList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBillToList.ReadOnly = true;
            this.dgvBillToList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBillToList.Visible = false;
            this.dgvBillToList.TabIndex = 62;
            this.dgvBillToList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvBillToList_DataBindingComplete);
            this.dgvBillToList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvBillToList_KeyDown);
            // 
            // dgvSourceList
            // 
            this.dgvSourceList.Location = new System.Drawing.Point(135, 416);
            this.dgvSourceList.Size = new System.Drawing.Size(520, 170);
            this.dgvSourceList.Name = "dgvSourceList";
            this.dgvSourceList.AllowUserToAddRows = false;
            this.dgvSourceList.AllowUserToDeleteRows = false;
            this.dgvSourceList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSourceList.ReadOnly = true;
            this.dgvSourceList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSourceList.Visible = false;
            this.dgvSourceList.TabIndex = 63;
            this.dgvSourceList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvSourceList_DataBindingComplete);
            this.dgvSourceList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvSourceList_KeyDown);
            // 
            // dgvDestinationList
            // 
            this.dgvDestinationList.Location = new System.Drawing.Point(135, 446);
            this.dgvDestinationList.Size = new System.Drawing.Size(520, 170);
            this.dgvDestinationList.Name = "dgvDestinationList";
            this.dgvDestinationList.AllowUserToAddRows = false;
            this.dgvDestinationList.AllowUserToDeleteRows = false;
            this.dgvDestinationList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDestinationList.ReadOnly = true;
            this.dgvDestinationList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDestinationList.Visible = false;
            this.dgvDestinationList.TabIndex = 64;
            this.dgvDestinationList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvDestinationList_DataBindingComplete);
            this.dgvDestinationList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvDestinationList_KeyDown);
            // 
            // dgvBILLCol0
            // 
            dgvBILLCol0.HeaderText = "SR";
            dgvBILLCol0.Name = "dgvBILLCol0";
            // 
            // dgvBILLCol1
            // 
            dgvBILLCol1.HeaderText = "ID";
            dgvBILLCol1.Name = "TH_ID";
            // 
            // dgvBILLCol2
            // 
            dgvBILLCol2.HeaderText = "BILTY NO";
            dgvBILLCol2.Name = "TH_BiltyNo";
            // 
            // dgvBILLCol3
            // 
            dgvBILLCol3.HeaderText = "BILTY DATE";
            dgvBILLCol3.Name = "TH_BiltyDate";
            // 
            // dgvBILLCol4
            // 
            dgvBILLCol4.HeaderText = "VEHICLE NO";
            dgvBILLCol4.Name = "TH_VehicleNo";
            // 
            // dgvBILLCol5
            // 
            dgvBILLCol5.HeaderText = "FPARTY ID";
            dgvBILLCol5.Name = "TH_FPartyId";
            // 
            // dgvBILLCol6
            // 
            dgvBILLCol6.HeaderText = "FPARTY NAME";
            dgvBILLCol6.Name = "TH_FPartyName";
            // 
            // dgvBILLCol7
            // 
            dgvBILLCol7.HeaderText = "TPARTY ID";
            dgvBILLCol7.Name = "TH_TPartyId";
            // 
            // dgvBILLCol8
            // 
            dgvBILLCol8.HeaderText = "TPARTY NAME";
            dgvBILLCol8.Name = "TH_TPartyName";
            // 
            // dgvBILLCol9
            // 
            dgvBILLCol9.HeaderText = "PARTICULAR";
            dgvBILLCol9.Name = "TH_PARTICULAR";
            // 
            // dgvBILLCol10
            // 
            dgvBILLCol10.HeaderText = "SACCODE";
            dgvBILLCol10.Name = "TH_SACCODE";
            // 
            // dgvBILLCol11
            // 
            dgvBILLCol11.HeaderText = "GROSS WEIGHT";
            dgvBILLCol11.Name = "TH_GrossWeight";
            // 
            // dgvBILLCol12
            // 
            dgvBILLCol12.HeaderText = "TARE WEIGHT";
            dgvBILLCol12.Name = "TH_TareWeight";
            // 
            // dgvBILLCol13
            // 
            dgvBILLCol13.HeaderText = "LWPER";
            dgvBILLCol13.Name = "TH_LWPER";
            // 
            // dgvBILLCol14
            // 
            dgvBILLCol14.HeaderText = "NET WEIGHT";
            dgvBILLCol14.Name = "TH_NetWeight";
            // 
            // dgvBILLCol15
            // 
            dgvBILLCol15.HeaderText = "FREIGHT RATE";
            dgvBILLCol15.Name = "TH_FreightRate";
            // 
            // dgvBILLCol16
            // 
            dgvBILLCol16.HeaderText = "TAXCODE";
            dgvBILLCol16.Name = "TH_TAXCODE";
            // 
            // dgvBILLCol17
            // 
            dgvBILLCol17.HeaderText = "DISCPER";
            dgvBILLCol17.Name = "TH_DISCPER";
            // 
            // dgvBILLCol18
            // 
            dgvBILLCol18.HeaderText = "DISCAMT";
            dgvBILLCol18.Name = "TH_DISCAMT";
            // 
            // dgvBILLCol19
            // 
            dgvBILLCol19.HeaderText = "GROSS AMOUNT";
            dgvBILLCol19.Name = "TH_GROSSAMOUNT";
            // 
            // dgvBILLCol20
            // 
            dgvBILLCol20.HeaderText = "TAX";
            dgvBILLCol20.Name = "TH_TAX";
            // 
            // dgvBILLCol21
            // 
            dgvBILLCol21.HeaderText = "TAX AMT";
            dgvBILLCol21.Name = "TH_TAXAMT";
            // 
            // dgvBILLCol22
            // 
            dgvBILLCol22.HeaderText = "NON-TAX AMT";
            dgvBILLCol22.Name = "TH_NONTAXAMT";
            // 
            // dgvBILLCol23
            // 
            dgvBILLCol23.HeaderText = "TAXPER";
            dgvBILLCol23.Name = "TH_TAXPER";
            // 
            // dgvBILLCol24
            // 
            dgvBILLCol24.HeaderText = "SGSTPER";
            dgvBILLCol24.Name = "TH_SGSTPER";
            // 
            // dgvBILLCol25
            // 
            dgvBILLCol25.HeaderText = "SGSTAMT";
            dgvBILLCol25.Name = "TH_SGSTAMT";
            // 
            // dgvBILLCol26
            // 
            dgvBILLCol26.HeaderText = "CGSTPER";
            dgvBILLCol26.Name = "TH_CGSTPER";
            // 
            // dgvBILLCol27
            // 
            dgvBILLCol27.HeaderText = "CGSTAMT";
            dgvBILLCol27.Name = "TH_CGSTAMT";
            // 
            // dgvBILLCol28
            // 
            dgvBILLCol28.HeaderText = "CESSPER";
            dgvBILLCol28.Name = "TH_CESSPER";
            // 
            // dgvBILLCol29
            // 
            dgvBILLCol29.HeaderText = "CESSAMT";
            dgvBILLCol29.Name = "TH_CESSAMT";
            // 
            // dgvBILLCol30
            // 
            dgvBILLCol30.HeaderText = "BILLTHID";
            dgvBILLCol30.Name = "TH_BILLTHID";
            // 
            // dgvBILLCol31
            // 
            dgvBILLCol31.HeaderText = "TRIP TYPE";
            dgvBILLCol31.Name = "TH_TripType";
            // 
            // dgvBILLCol32
            // 
            dgvBILLCol32.HeaderText = "FUEL AMT";
            dgvBILLCol32.Name = "TH_FuelAmt";
            // 
            // dgvBILLCol33
            // 
            dgvBILLCol33.HeaderText = "ADJUST FUEL";
            dgvBILLCol33.Name = "TH_AdjustFuel";
            // 
            // dgvBILLCol34
            // 
            dgvBILLCol34.HeaderText = "DRIVER TRIP AMT";
            dgvBILLCol34.Name = "TH_DriverTripAmt";
            // 
            // dgvBILLCol35
            // 
            dgvBILLCol35.HeaderText = "ADJUST CASH";
            dgvBILLCol35.Name = "TH_AdjustCash";
            // 
            // dgvBILLCol36
            // 
            dgvBILLCol36.HeaderText = "LOADING RATE";
            dgvBILLCol36.Name = "TH_LoadingRate";
            // 
            // dgvBILLCol37
            // 
            dgvBILLCol37.HeaderText = "LOADING AMOUNT";
            dgvBILLCol37.Name = "TH_LoadingAmount";
            // 
            // dgvBILLCol38
            // 
            dgvBILLCol38.HeaderText = "UN LOADING RATE";
            dgvBILLCol38.Name = "TH_UnLoadingRate";
            // 
            // dgvBILLCol39
            // 
            dgvBILLCol39.HeaderText = "UN LOADING AMOUNT";
            dgvBILLCol39.Name = "TH_UnLoadingAmount";
            // 
            // dgvBILLCol40
            // 
            dgvBILLCol40.HeaderText = "ALT SLIP NO";
            dgvBILLCol40.Name = "TH_AltSlipNo";
            // 
            // dgvBILLCol41
            // 
            dgvBILLCol41.HeaderText = "DEFAMT";
            dgvBILLCol41.Name = "TH_DEFAMT";
            lblcmbFIRMCaption.AutoSize = true;
            lblcmbFIRMCaption.Location = new System.Drawing.Point(10, 63);
            lblcmbFIRMCaption.Name = "lblcmbFIRMCaption";
            lblcmbFIRMCaption.Text = "FIRM";
            lbltxtBILTYNOCaption.AutoSize = true;
            lbltxtBILTYNOCaption.Location = new System.Drawing.Point(10, 93);
            lbltxtBILTYNOCaption.Name = "lbltxtBILTYNOCaption";
            lbltxtBILTYNOCaption.Text = "BILTY NO";
            lbltxtREFERENCENOCaption.AutoSize = true;
            lbltxtREFERENCENOCaption.Location = new System.Drawing.Point(10, 123);
            lbltxtREFERENCENOCaption.Name = "lbltxtREFERENCENOCaption";
            lbltxtREFERENCENOCaption.Text = "REFERENCE NO";
            lbltxtINVOICENOCaption.AutoSize = true;
            lbltxtINVOICENOCaption.Location = new System.Drawing.Point(10, 153);
            lbltxtINVOICENOCaption.Name = "lbltxtINVOICENOCaption";
            lbltxtINVOICENOCaption.Text = "INVOICE NO";
            lbldateBillCaption.AutoSize = true;
            lbldateBillCaption.Location = new System.Drawing.Point(10, 183);
            lbldateBillCaption.Name = "lbldateBillCaption";
            lbldateBillCaption.Text = "BILL DATE";
            lbldateBiltyCaption.AutoSize = true;
            lbldateBiltyCaption.Location = new System.Drawing.Point(10, 213);
            lbldateBiltyCaption.Name = "lbldateBiltyCaption";
            lbldateBiltyCaption.Text = "BILTY DATE";
            lbldateLedgerEntryCaption.AutoSize = true;
            lbldateLedgerEntryCaption.Location = new System.Drawing.Point(10, 243);
            lbldateLedgerEntryCaption.Name = "lbldateLedgerEntryCaption";
            lbldateLedgerEntryCaption.Text = "LEDGER ENTRY DATE";
            lblcmbBILLEDTYPECaption.AutoSize = true;
            lblcmbBILLEDTYPECaption.Location = new System.Drawing.Point(10, 273);
            lblcmbBILLEDTYPECaption.Name = "lblcmbBILLEDTYPECaption";
            lblcmbBILLEDTYPECaption.Text = "BILLED TYPE";
            lblcmbBILLFORMATCaption.AutoSize = true;
            lblcmbBILLFORMATCaption.Location = new System.Drawing.Point(10, 303);
            lblcmbBILLFORMATCaption.Name = "lblcmbBILLFORMATCaption";
            lblcmbBILLFORMATCaption.Text = "BILL FORMAT";
            lbltxtBILLTOIDCaption.AutoSize = true;
            lbltxtBILLTOIDCaption.Location = new System.Drawing.Point(10, 333);
            lbltxtBILLTOIDCaption.Name = "lbltxtBILLTOIDCaption";
            lbltxtBILLTOIDCaption.Text = "BILL TO";
            lbltxtVEHICLENOCaption.AutoSize = true;
            lbltxtVEHICLENOCaption.Location = new System.Drawing.Point(10, 363);
            lbltxtVEHICLENOCaption.Name = "lbltxtVEHICLENOCaption";
            lbltxtVEHICLENOCaption.Text = "VEHICLE NO";
            lbltxtSOURCEIDCaption.AutoSize = true;
            lbltxtSOURCEIDCaption.Location = new System.Drawing.Point(10, 393);
            lbltxtSOURCEIDCaption.Name = "lbltxtSOURCEIDCaption";
            lbltxtSOURCEIDCaption.Text = "SOURCE";
            lbltxtDESTINATIONIDCaption.AutoSize = true;
            lbltxtDESTINATIONIDCaption.Location = new System.Drawing.Point(10, 423);
            lbltxtDESTINATIONIDCaption.Name = "lbltxtDESTINATIONIDCaption";
            lbltxtDESTINATIONIDCaption.Text = "DESTINATION";
            lbltxtMATERIALCaption.AutoSize = true;
            lbltxtMATERIALCaption.Location = new System.Drawing.Point(10, 453);
            lbltxtMATERIALCaption.Name = "lbltxtMATERIALCaption";
            lbltxtMATERIALCaption.Text = "MATERIAL";
            lbltxtHSNCaption.AutoSize = true;
            lbltxtHSNCaption.Location = new System.Drawing.Point(10, 483);
            lbltxtHSNCaption.Name = "lbltxtHSNCaption";
            lbltxtHSNCaption.Text = "HSN";
            lbltxtGROSSWEIGHTCaption.AutoSize = true;
            lbltxtGROSSWEIGHTCaption.Location = new System.Drawing.Point(10, 513);
            lbltxtGROSSWEIGHTCaption.Name = "lbltxtGROSSWEIGHTCaption";
            lbltxtGROSSWEIGHTCaption.Text = "GROSS WEIGHT";
            lbltxtTAREWEIGHTCaption.AutoSize = true;
            lbltxtTAREWEIGHTCaption.Location = new System.Drawing.Point(10, 543);
            lbltxtTAREWEIGHTCaption.Name = "lbltxtTAREWEIGHTCaption";
            lbltxtTAREWEIGHTCaption.Text = "TARE WEIGHT";
            lbltxtMOISTCaption.AutoSize = true;
            lbltxtMOISTCaption.Location = new System.Drawing.Point(420, 63);
            lbltxtMOISTCaption.Name = "lbltxtMOISTCaption";
            lbltxtMOISTCaption.Text = "MOIST";
            lbltxtNETWEIGHTCaption.AutoSize = true;
            lbltxtNETWEIGHTCaption.Location = new System.Drawing.Point(420, 93);
            lbltxtNETWEIGHTCaption.Name = "lbltxtNETWEIGHTCaption";
            lbltxtNETWEIGHTCaption.Text = "NET WEIGHT";
            lbltxtRATECaption.AutoSize = true;
            lbltxtRATECaption.Location = new System.Drawing.Point(420, 123);
            lbltxtRATECaption.Name = "lbltxtRATECaption";
            lbltxtRATECaption.Text = "RATE";
            lblcmbTAXCaption.AutoSize = true;
            lblcmbTAXCaption.Location = new System.Drawing.Point(420, 153);
            lblcmbTAXCaption.Name = "lblcmbTAXCaption";
            lblcmbTAXCaption.Text = "TAX";
            lbltxtSHORTAGECaption.AutoSize = true;
            lbltxtSHORTAGECaption.Location = new System.Drawing.Point(420, 183);
            lbltxtSHORTAGECaption.Name = "lbltxtSHORTAGECaption";
            lbltxtSHORTAGECaption.Text = "SHORTAGE";
            lbltxtOTHEXPCaption.AutoSize = true;
            lbltxtOTHEXPCaption.Location = new System.Drawing.Point(420, 213);
            lbltxtOTHEXPCaption.Name = "lbltxtOTHEXPCaption";
            lbltxtOTHEXPCaption.Text = "OTHEXP";
            lbltxtISFUELCaption.AutoSize = true;
            lbltxtISFUELCaption.Location = new System.Drawing.Point(420, 243);
            lbltxtISFUELCaption.Name = "lbltxtISFUELCaption";
            lbltxtISFUELCaption.Text = "ISFUEL";
            lblcmbSHORTAGEALCaption.AutoSize = true;
            lblcmbSHORTAGEALCaption.Location = new System.Drawing.Point(420, 273);
            lblcmbSHORTAGEALCaption.Name = "lblcmbSHORTAGEALCaption";
            lblcmbSHORTAGEALCaption.Text = "SHORTAGEAL";
            lblcmbFUELALCaption.AutoSize = true;
            lblcmbFUELALCaption.Location = new System.Drawing.Point(420, 303);
            lblcmbFUELALCaption.Name = "lblcmbFUELALCaption";
            lblcmbFUELALCaption.Text = "FUELAL";
            lblcmbEXPENSEALCaption.AutoSize = true;
            lblcmbEXPENSEALCaption.Location = new System.Drawing.Point(420, 333);
            lblcmbEXPENSEALCaption.Name = "lblcmbEXPENSEALCaption";
            lblcmbEXPENSEALCaption.Text = "EXPENSEAL";
            lblcmbEXTRAALCaption.AutoSize = true;
            lblcmbEXTRAALCaption.Location = new System.Drawing.Point(420, 363);
            lblcmbEXTRAALCaption.Name = "lblcmbEXTRAALCaption";
            lblcmbEXTRAALCaption.Text = "EXTRA";
            lbltxtEXTRALABEL3Caption.AutoSize = true;
            lbltxtEXTRALABEL3Caption.Location = new System.Drawing.Point(420, 393);
            lbltxtEXTRALABEL3Caption.Name = "lbltxtEXTRALABEL3Caption";
            lbltxtEXTRALABEL3Caption.Text = "EXTRALABEL3";
            lbltxtEXTRALABEL4Caption.AutoSize = true;
            lbltxtEXTRALABEL4Caption.Location = new System.Drawing.Point(420, 423);
            lbltxtEXTRALABEL4Caption.Name = "lbltxtEXTRALABEL4Caption";
            lbltxtEXTRALABEL4Caption.Text = "EXTRALABEL4";
            lbltxtEXTRALABEL1Caption.AutoSize = true;
            lbltxtEXTRALABEL1Caption.Location = new System.Drawing.Point(420, 453);
            lbltxtEXTRALABEL1Caption.Name = "lbltxtEXTRALABEL1Caption";
            lbltxtEXTRALABEL1Caption.Text = "EXTRALABEL1";
            lbltxtEXTRALABEL2Caption.AutoSize = true;
            lbltxtEXTRALABEL2Caption.Location = new System.Drawing.Point(420, 483);
            lbltxtEXTRALABEL2Caption.Name = "lbltxtEXTRALABEL2Caption";
            lbltxtEXTRALABEL2Caption.Text = "EXTRALABEL2";
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(420, 543);
            this.label38.Name = "label38";
            this.label38.Text = "DIESEL AMT";
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(830, 93);
            this.label28.Name = "label28";
            this.label28.Text = "DRIVER CASH";
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(830, 123);
            this.label44.Name = "label44";
            this.label44.Text = "UNLOADING CHG";
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(830, 153);
            this.label43.Name = "label43";
            this.label43.Text = "LOADING CHG";
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(830, 183);
            this.label45.Name = "label45";
            this.label45.Text = "RST NO";
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(830, 213);
            this.label46.Name = "label46";
            this.label46.Text = "ADBLUE";
            lbltxtTOTQTYCaption.AutoSize = true;
            lbltxtTOTQTYCaption.Location = new System.Drawing.Point(830, 243);
            lbltxtTOTQTYCaption.Name = "lbltxtTOTQTYCaption";
            lbltxtTOTQTYCaption.Text = "TOTAL QTY";
            lbltxtTAXAMTCaption.AutoSize = true;
            lbltxtTAXAMTCaption.Location = new System.Drawing.Point(830, 273);
            lbltxtTAXAMTCaption.Name = "lbltxtTAXAMTCaption";
            lbltxtTAXAMTCaption.Text = "TAX AMT";
            lbltxtNONTAXAMTCaption.AutoSize = true;
            lbltxtNONTAXAMTCaption.Location = new System.Drawing.Point(830, 303);
            lbltxtNONTAXAMTCaption.Name = "lbltxtNONTAXAMTCaption";
            lbltxtNONTAXAMTCaption.Text = "NON-TAX AMT";
            lbltxtSGSTCaption.AutoSize = true;
            lbltxtSGSTCaption.Location = new System.Drawing.Point(830, 333);
            lbltxtSGSTCaption.Name = "lbltxtSGSTCaption";
            lbltxtSGSTCaption.Text = "SGST";
            lbltxtCGSTCaption.AutoSize = true;
            lbltxtCGSTCaption.Location = new System.Drawing.Point(830, 363);
            lbltxtCGSTCaption.Name = "lbltxtCGSTCaption";
            lbltxtCGSTCaption.Text = "CGST";
            lbltxtIGSTCaption.AutoSize = true;
            lbltxtIGSTCaption.Location = new System.Drawing.Point(830, 393);
            lbltxtIGSTCaption.Name = "lbltxtIGSTCaption";
            lbltxtIGSTCaption.Text = "IGST";
            lbltxtGROSSAMOUNTCaption.AutoSize = true;
            lbltxtGROSSAMOUNTCaption.Location = new System.Drawing.Point(830, 423);
            lbltxtGROSSAMOUNTCaption.Name = "lbltxtGROSSAMOUNTCaption";
            lbltxtGROSSAMOUNTCaption.Text = "GROSS AMOUNT";
            lbltxtROUNDOFFCaption.AutoSize = true;
            lbltxtROUNDOFFCaption.Location = new System.Drawing.Point(830, 453);
            lbltxtROUNDOFFCaption.Name = "lbltxtROUNDOFFCaption";
            lbltxtROUNDOFFCaption.Text = "ROUND OFF";
            lbltxtNETAMOUNTCaption.AutoSize = true;
            lbltxtNETAMOUNTCaption.Location = new System.Drawing.Point(830, 483);
            lbltxtNETAMOUNTCaption.Name = "lbltxtNETAMOUNTCaption";
            lbltxtNETAMOUNTCaption.Text = "NET AMOUNT";
            lbltxtREMARKCaption.AutoSize = true;
            lbltxtREMARKCaption.Location = new System.Drawing.Point(830, 513);
            lbltxtREMARKCaption.Name = "lbltxtREMARKCaption";
            lbltxtREMARKCaption.Text = "REMARK";
            // 
            // BILTYTOINWARDTWO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1250, 852);
            this.Controls.Add(this.dgvVehOwnerList);
            this.Controls.Add(this.dgvMaterialList);
            this.Controls.Add(this.dgvBillToList);
            this.Controls.Add(this.dgvSourceList);
            this.Controls.Add(this.dgvDestinationList);
            this.Controls.Add(this.pbBILLHELP);
            this.Controls.Add(this.rbtnMODIFY);
            this.Controls.Add(this.rbtnNEW);
            this.Controls.Add(this.dateBill);
            this.Controls.Add(this.txtVEHICLENO);
            this.Controls.Add(this.txtBILLTONAME);
            this.Controls.Add(this.txtTAREWEIGHT);
            this.Controls.Add(this.txtRATE);
            this.Controls.Add(this.txtNETWEIGHT);
            this.Controls.Add(this.dgvBILL);
            this.Controls.Add(this.cmbTAX);
            this.Controls.Add(this.txtROUNDOFF);
            this.Controls.Add(this.txtGROSSAMOUNT);
            this.Controls.Add(this.txtIGST);
            this.Controls.Add(this.txtCGST);
            this.Controls.Add(this.txtSGST);
            this.Controls.Add(this.txtNONTAXAMT);
            this.Controls.Add(this.txtTAXAMT);
            this.Controls.Add(this.txtTOTQTY);
            this.Controls.Add(this.txtREFERENCENO);
            this.Controls.Add(this.txtBILLTOID);
            this.Controls.Add(this.btnADD);
            this.Controls.Add(this.txtGROSSWEIGHT);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.txtNETAMOUNT);
            this.Controls.Add(this.dateBilty);
            this.Controls.Add(this.cmbBILLEDTYPE);
            this.Controls.Add(this.txtBILTYNO);
            this.Controls.Add(this.txtHSN);
            this.Controls.Add(this.txtMATERIAL);
            this.Controls.Add(this.txtINVOICENO);
            this.Controls.Add(this.dateLedgerEntry);
            this.Controls.Add(this.txtDESTINATIONID);
            this.Controls.Add(this.txtDESTINATIONNAME);
            this.Controls.Add(this.txtSOURCEID);
            this.Controls.Add(this.txtSOURCENAME);
            this.Controls.Add(this.btnPREVIEW);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.btnDELETE);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.pbPRINT);
            this.Controls.Add(this.btnBILTYCTB);
            this.Controls.Add(this.txtSHORTAGE);
            this.Controls.Add(this.txtOTHEXP);
            this.Controls.Add(this.txtREMARK);
            this.Controls.Add(this.txtISFUEL);
            this.Controls.Add(this.cmbSHORTAGEAL);
            this.Controls.Add(this.cmbFUELAL);
            this.Controls.Add(this.cmbEXPENSEAL);
            this.Controls.Add(this.cmbEXTRAAL);
            this.Controls.Add(this.txtEXTRA);
            this.Controls.Add(this.txtEXTRALABEL3);
            this.Controls.Add(this.txtEXTRALABEL4);
            this.Controls.Add(this.txtEXTRALABEL1);
            this.Controls.Add(this.txtEXTRALABEL2);
            this.Controls.Add(this.cmbBILLFORMAT);
            this.Controls.Add(this.chkAdjFuel);
            this.Controls.Add(this.txtDieselAmt);
            this.Controls.Add(this.chkAdjCash);
            this.Controls.Add(this.txtDriverCash);
            this.Controls.Add(this.txtUNLOADINGCHG);
            this.Controls.Add(this.txtLOADINGCHG);
            this.Controls.Add(this.txtRSTNO);
            this.Controls.Add(this.txtADBLUE);
            this.Controls.Add(this.txtMOIST);
            this.Controls.Add(lblcmbFIRMCaption);
            this.Controls.Add(lbltxtBILTYNOCaption);
            this.Controls.Add(lbltxtREFERENCENOCaption);
            this.Controls.Add(lbltxtINVOICENOCaption);
            this.Controls.Add(lbldateBillCaption);
            this.Controls.Add(lbldateBiltyCaption);
            this.Controls.Add(lbldateLedgerEntryCaption);
            this.Controls.Add(lblcmbBILLEDTYPECaption);
            this.Controls.Add(lblcmbBILLFORMATCaption);
            this.Controls.Add(lbltxtBILLTOIDCaption);
            this.Controls.Add(lbltxtVEHICLENOCaption);
            this.Controls.Add(lbltxtSOURCEIDCaption);
            this.Controls.Add(lbltxtDESTINATIONIDCaption);
            this.Controls.Add(lbltxtMATERIALCaption);
            this.Controls.Add(lbltxtHSNCaption);
            this.Controls.Add(lbltxtGROSSWEIGHTCaption);
            this.Controls.Add(lbltxtTAREWEIGHTCaption);
            this.Controls.Add(lbltxtMOISTCaption);
            this.Controls.Add(lbltxtNETWEIGHTCaption);
            this.Controls.Add(lbltxtRATECaption);
            this.Controls.Add(lblcmbTAXCaption);
            this.Controls.Add(lbltxtSHORTAGECaption);
            this.Controls.Add(lbltxtOTHEXPCaption);
            this.Controls.Add(lbltxtISFUELCaption);
            this.Controls.Add(lblcmbSHORTAGEALCaption);
            this.Controls.Add(lblcmbFUELALCaption);
            this.Controls.Add(lblcmbEXPENSEALCaption);
            this.Controls.Add(lblcmbEXTRAALCaption);
            this.Controls.Add(lbltxtEXTRALABEL3Caption);
            this.Controls.Add(lbltxtEXTRALABEL4Caption);
            this.Controls.Add(lbltxtEXTRALABEL1Caption);
            this.Controls.Add(lbltxtEXTRALABEL2Caption);
            this.Controls.Add(this.label38);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.label43);
            this.Controls.Add(this.label45);
            this.Controls.Add(this.label46);
            this.Controls.Add(lbltxtTOTQTYCaption);
            this.Controls.Add(lbltxtTAXAMTCaption);
            this.Controls.Add(lbltxtNONTAXAMTCaption);
            this.Controls.Add(lbltxtSGSTCaption);
            this.Controls.Add(lbltxtCGSTCaption);
            this.Controls.Add(lbltxtIGSTCaption);
            this.Controls.Add(lbltxtGROSSAMOUNTCaption);
            this.Controls.Add(lbltxtROUNDOFFCaption);
            this.Controls.Add(lbltxtNETAMOUNTCaption);
            this.Controls.Add(lbltxtREMARKCaption);
            this.Controls.Add(this.toolStrip1);
            this.AutoScroll = true;
            this.Name = "BILTYTOINWARDTWO";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "INWARD BILL";
            this.Load += new System.EventHandler(this.BILLINGFORM_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBILL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehOwnerList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBillToList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSourceList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDestinationList)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
