// AUTO-LAYOUT: plain layout for the controls this form's code uses (its original layout code is lost).
namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class BILTYTOBILLTWO
    {
        private void InitializeComponent()
        {
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.pbBILLHELP = new System.Windows.Forms.PictureBox();
            this.pbVEHICLECTB = new System.Windows.Forms.PictureBox();
            this.pbVEHICLEHELP = new System.Windows.Forms.PictureBox();
            this.pbBILLTOHELP = new System.Windows.Forms.PictureBox();
            this.pbPSHELP = new System.Windows.Forms.PictureBox();
            this.pbREFERSH = new System.Windows.Forms.PictureBox();
            this.btnVEHCILECTB = new System.Windows.Forms.Button();
            this.btnTPCTB = new System.Windows.Forms.Button();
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
            this.label24 = new System.Windows.Forms.Label();
            this.btnSETTADD = new System.Windows.Forms.Button();
            this.cmbSETTMODE = new System.Windows.Forms.ComboBox();
            this.txtSETTAMOUNT = new System.Windows.Forms.TextBox();
            this.dgvSETTMODE = new System.Windows.Forms.DataGridView();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.btnDELETE = new System.Windows.Forms.Button();
            this.btnRESET = new System.Windows.Forms.Button();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.txtINVOICENO = new System.Windows.Forms.TextBox();
            this.txtBILLTOID = new System.Windows.Forms.TextBox();
            this.pbSHOW = new System.Windows.Forms.PictureBox();
            this.pbPRINT = new System.Windows.Forms.PictureBox();
            this.btnBH = new System.Windows.Forms.Button();
            this.btnBILTYCTB = new System.Windows.Forms.Button();
            this.btnADD = new System.Windows.Forms.Button();
            this.txtGROSSWEIGHT = new System.Windows.Forms.TextBox();
            this.cmbFIRM = new System.Windows.Forms.ComboBox();
            this.dateCHEQUE = new System.Windows.Forms.DateTimePicker();
            this.txtCHEQUE = new System.Windows.Forms.TextBox();
            this.lblBankId = new System.Windows.Forms.Label();
            this.pbBANKHELP = new System.Windows.Forms.PictureBox();
            this.txtBANKNAME = new System.Windows.Forms.TextBox();
            this.txtSETTREMARK = new System.Windows.Forms.TextBox();
            this.btnLEDGER = new System.Windows.Forms.Button();
            this.txtTDSPER = new System.Windows.Forms.TextBox();
            this.chkISTDS = new System.Windows.Forms.CheckBox();
            this.txtTDSAMT = new System.Windows.Forms.TextBox();
            this.txtNETAMOUNT = new System.Windows.Forms.TextBox();
            this.chkENABLED = new System.Windows.Forms.CheckBox();
            this.chkISFUEL = new System.Windows.Forms.CheckBox();
            this.txtISFUELP = new System.Windows.Forms.TextBox();
            this.cmbENTRYTYPE = new System.Windows.Forms.ComboBox();
            this.txtTOTDISCOUNT = new System.Windows.Forms.TextBox();
            this.txtISFUELI = new System.Windows.Forms.TextBox();
            this.chkISDISCOUNT = new System.Windows.Forms.CheckBox();
            this.txtSOURCEID = new System.Windows.Forms.TextBox();
            this.txtSOURCENAME = new System.Windows.Forms.TextBox();
            this.txtDESTINATIONID = new System.Windows.Forms.TextBox();
            this.txtDESTINATIONNAME = new System.Windows.Forms.TextBox();
            this.dateBilty = new System.Windows.Forms.DateTimePicker();
            this.cmbBILLEDTYPE = new System.Windows.Forms.ComboBox();
            this.txtBILTYNO = new System.Windows.Forms.TextBox();
            this.txtHSN = new System.Windows.Forms.TextBox();
            this.btnPREVIEW = new System.Windows.Forms.Button();
            this.txtMATERIAL = new System.Windows.Forms.TextBox();
            this.txtINVPREFIX = new System.Windows.Forms.TextBox();
            this.cmbHAULTINGAL = new System.Windows.Forms.ComboBox();
            this.cmbOTHCHGAL = new System.Windows.Forms.ComboBox();
            this.txtHAULTING = new System.Windows.Forms.TextBox();
            this.txtOTHCHG = new System.Windows.Forms.TextBox();
            this.txtEXTRALABEL3 = new System.Windows.Forms.TextBox();
            this.cmbEXTRAAL = new System.Windows.Forms.ComboBox();
            this.txtEXTRA = new System.Windows.Forms.TextBox();
            this.txtEXTRALABEL1 = new System.Windows.Forms.TextBox();
            this.txtEXTRALABEL2 = new System.Windows.Forms.TextBox();
            this.txtDieselAmt = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.chkAdjFuel = new System.Windows.Forms.CheckBox();
            this.cmbBILLFORMAT = new System.Windows.Forms.ComboBox();
            this.toolStripExcel = new System.Windows.Forms.ToolStripButton();
            this.txtDESCRIPTION = new System.Windows.Forms.TextBox();
            this.chkAdjCash = new System.Windows.Forms.CheckBox();
            this.txtDriverCash = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.txtLOADINGCHG = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.txtUNLOADINGCHG = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.txtRSTNO = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.txtADBLUE = new System.Windows.Forms.TextBox();
            this.txtMOIST = new System.Windows.Forms.TextBox();
            this.dgvVehOwnerList = new System.Windows.Forms.DataGridView();
            this.dgvSourceList = new System.Windows.Forms.DataGridView();
            this.dgvDestinationList = new System.Windows.Forms.DataGridView();
            this.dgvBillToList = new System.Windows.Forms.DataGridView();
            this.dgvMaterialList = new System.Windows.Forms.DataGridView();
            System.Windows.Forms.DataGridViewButtonColumn dgvBILLCol0 = new System.Windows.Forms.DataGridViewButtonColumn();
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
            System.Windows.Forms.DataGridViewButtonColumn dgvSETTMODECol0 = new System.Windows.Forms.DataGridViewButtonColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvSETTMODECol1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvSETTMODECol2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvSETTMODECol3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvSETTMODECol4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvSETTMODECol5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvSETTMODECol6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvSETTMODECol7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.Label lblcmbFIRMCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtBILTYNOCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtINVPREFIXCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtINVOICENOCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbldateBillCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbldateBiltyCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblcmbBILLEDTYPECaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblcmbENTRYTYPECaption = new System.Windows.Forms.Label();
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
            System.Windows.Forms.Label lbllabel24Caption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblcmbSETTMODECaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtSETTAMOUNTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblpbSHOWCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblpbPRINTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbldateCHEQUECaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtCHEQUECaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbllblBankIdCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtBANKNAMECaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtSETTREMARKCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtTDSPERCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtTDSAMTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtISFUELICaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblcmbHAULTINGALCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblcmbOTHCHGALCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtEXTRALABEL3Caption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblcmbEXTRAALCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtEXTRALABEL1Caption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtEXTRALABEL2Caption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtDESCRIPTIONCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtTOTQTYCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtTOTDISCOUNTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtTAXAMTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtNONTAXAMTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtSGSTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtCGSTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtIGSTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtGROSSAMOUNTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtROUNDOFFCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtNETAMOUNTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.ToolStrip toolStrip = new System.Windows.Forms.ToolStrip();
            toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBILL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSETTMODE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehOwnerList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSourceList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDestinationList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBillToList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialList)).BeginInit();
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
            // pbBILLHELP
            // 
            this.pbBILLHELP.Location = new System.Drawing.Point(186, 150);
            this.pbBILLHELP.Size = new System.Drawing.Size(22, 22);
            this.pbBILLHELP.Name = "pbBILLHELP";
            this.pbBILLHELP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbBILLHELP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBILLHELP.TabStop = false;
            this.pbBILLHELP.TabIndex = 0;
            this.pbBILLHELP.Click += new System.EventHandler(this.pbBILLHELP_Click);
            // 
            // pbVEHICLECTB
            // 
            this.pbVEHICLECTB.Location = new System.Drawing.Point(230, 904);
            this.pbVEHICLECTB.Size = new System.Drawing.Size(22, 22);
            this.pbVEHICLECTB.Name = "pbVEHICLECTB";
            this.pbVEHICLECTB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbVEHICLECTB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbVEHICLECTB.TabStop = false;
            this.pbVEHICLECTB.Click += new System.EventHandler(this.pbVEHICLECTB_Click);
            // 
            // pbVEHICLEHELP
            // 
            this.pbVEHICLEHELP.Location = new System.Drawing.Point(260, 904);
            this.pbVEHICLEHELP.Size = new System.Drawing.Size(22, 22);
            this.pbVEHICLEHELP.Name = "pbVEHICLEHELP";
            this.pbVEHICLEHELP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbVEHICLEHELP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbVEHICLEHELP.TabStop = false;
            this.pbVEHICLEHELP.Click += new System.EventHandler(this.pbVEHICLEHELP_Click);
            // 
            // pbBILLTOHELP
            // 
            this.pbBILLTOHELP.Location = new System.Drawing.Point(290, 904);
            this.pbBILLTOHELP.Size = new System.Drawing.Size(22, 22);
            this.pbBILLTOHELP.Name = "pbBILLTOHELP";
            this.pbBILLTOHELP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbBILLTOHELP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBILLTOHELP.TabStop = false;
            this.pbBILLTOHELP.Click += new System.EventHandler(this.pbBILLTOHELP_Click);
            // 
            // pbPSHELP
            // 
            this.pbPSHELP.Location = new System.Drawing.Point(320, 904);
            this.pbPSHELP.Size = new System.Drawing.Size(22, 22);
            this.pbPSHELP.Name = "pbPSHELP";
            this.pbPSHELP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbPSHELP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbPSHELP.TabStop = false;
            this.pbPSHELP.Click += new System.EventHandler(this.pbPSHELP_Click);
            // 
            // pbREFERSH
            // 
            this.pbREFERSH.Location = new System.Drawing.Point(350, 904);
            this.pbREFERSH.Size = new System.Drawing.Size(22, 22);
            this.pbREFERSH.Name = "pbREFERSH";
            this.pbREFERSH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbREFERSH.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbREFERSH.TabStop = false;
            this.pbREFERSH.Click += new System.EventHandler(this.pbREFERSH_Click);
            // 
            // btnVEHCILECTB
            // 
            this.btnVEHCILECTB.Location = new System.Drawing.Point(10, 900);
            this.btnVEHCILECTB.Size = new System.Drawing.Size(100, 30);
            this.btnVEHCILECTB.Name = "btnVEHCILECTB";
            this.btnVEHCILECTB.Text = "VEHICLE CTB";
            this.btnVEHCILECTB.Click += new System.EventHandler(this.btnVEHCILECTB_Click);
            // 
            // btnTPCTB
            // 
            this.btnTPCTB.Location = new System.Drawing.Point(120, 900);
            this.btnTPCTB.Size = new System.Drawing.Size(100, 30);
            this.btnTPCTB.Name = "btnTPCTB";
            this.btnTPCTB.Text = "TO PARTY CTB";
            this.btnTPCTB.Click += new System.EventHandler(this.btnTPCTB_Click);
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
            this.dateBill.Location = new System.Drawing.Point(120, 180);
            this.dateBill.Size = new System.Drawing.Size(150, 24);
            this.dateBill.Name = "dateBill";
            this.dateBill.CustomFormat = "dd/MM/yyyy";
            this.dateBill.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateBill.TabIndex = 3;
            // 
            // txtVEHICLENO
            // 
            this.txtVEHICLENO.Location = new System.Drawing.Point(120, 360);
            this.txtVEHICLENO.Size = new System.Drawing.Size(150, 24);
            this.txtVEHICLENO.Name = "txtVEHICLENO";
            this.txtVEHICLENO.TabIndex = 66;
            this.txtVEHICLENO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVEHICLENO_KeyPress);
            this.txtVEHICLENO.Leave += new System.EventHandler(this.txtVEHICLENO_Leave);
            this.txtVEHICLENO.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtVEHICLENO_KeyUp);
            this.txtVEHICLENO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVEHICLENO_KeyDown);
            this.txtVEHICLENO.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtVEHICLENO_PreviewKeyDown);
            // 
            // txtBILLTONAME
            // 
            this.txtBILLTONAME.Location = new System.Drawing.Point(186, 330);
            this.txtBILLTONAME.Size = new System.Drawing.Size(114, 24);
            this.txtBILLTONAME.Name = "txtBILLTONAME";
            this.txtBILLTONAME.TabIndex = 5;
            this.txtBILLTONAME.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBILLTONAME_KeyPress);
            this.txtBILLTONAME.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBILLTONAME_KeyDown);
            // 
            // txtTAREWEIGHT
            // 
            this.txtTAREWEIGHT.Location = new System.Drawing.Point(430, 60);
            this.txtTAREWEIGHT.Size = new System.Drawing.Size(150, 24);
            this.txtTAREWEIGHT.Name = "txtTAREWEIGHT";
            this.txtTAREWEIGHT.Text = "0";
            this.txtTAREWEIGHT.TabIndex = 70;
            this.txtTAREWEIGHT.Leave += new System.EventHandler(this.txtTAREWEIGHT_Leave);
            this.txtTAREWEIGHT.TextChanged += new System.EventHandler(this.txtTAREWEIGHT_TextChanged);
            this.txtTAREWEIGHT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTAREWEIGHT_KeyPress);
            // 
            // txtRATE
            // 
            this.txtRATE.Location = new System.Drawing.Point(430, 150);
            this.txtRATE.Size = new System.Drawing.Size(150, 24);
            this.txtRATE.Name = "txtRATE";
            this.txtRATE.TabIndex = 73;
            this.txtRATE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRATE_KeyPress);
            // 
            // txtNETWEIGHT
            // 
            this.txtNETWEIGHT.Location = new System.Drawing.Point(430, 120);
            this.txtNETWEIGHT.Size = new System.Drawing.Size(150, 24);
            this.txtNETWEIGHT.Name = "txtNETWEIGHT";
            this.txtNETWEIGHT.Text = "0.00";
            this.txtNETWEIGHT.TabIndex = 72;
            // 
            // dgvBILL
            // 
            this.dgvBILL.Location = new System.Drawing.Point(10, 546);
            this.dgvBILL.Size = new System.Drawing.Size(1230, 200);
            this.dgvBILL.Name = "dgvBILL";
            this.dgvBILL.AllowUserToAddRows = false;
            this.dgvBILL.AllowUserToDeleteRows = false;
            this.dgvBILL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBILL.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { dgvBILLCol0, dgvBILLCol1, dgvBILLCol2, dgvBILLCol3, dgvBILLCol4, dgvBILLCol5, dgvBILLCol6, dgvBILLCol7, dgvBILLCol8, dgvBILLCol9, dgvBILLCol10, dgvBILLCol11, dgvBILLCol12, dgvBILLCol13, dgvBILLCol14, dgvBILLCol15, dgvBILLCol16, dgvBILLCol17, dgvBILLCol18, dgvBILLCol19, dgvBILLCol20, dgvBILLCol21, dgvBILLCol22, dgvBILLCol23, dgvBILLCol24, dgvBILLCol25, dgvBILLCol26, dgvBILLCol27, dgvBILLCol28, dgvBILLCol29, dgvBILLCol30, dgvBILLCol31, dgvBILLCol32, dgvBILLCol33, dgvBILLCol34, dgvBILLCol35, dgvBILLCol36, dgvBILLCol37, dgvBILLCol38, dgvBILLCol39, dgvBILLCol40, dgvBILLCol41 });
            this.dgvBILL.TabIndex = 9;
            this.dgvBILL.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBILL_CellClick);
            this.dgvBILL.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBILL_CellContentClick);
            this.dgvBILL.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBILL_CellDoubleClick);
            this.dgvBILL.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvBILL_DataBindingComplete);
            // 
            // cmbTAX
            // 
            this.cmbTAX.Location = new System.Drawing.Point(430, 180);
            this.cmbTAX.Size = new System.Drawing.Size(150, 24);
            this.cmbTAX.Name = "cmbTAX";
            this.cmbTAX.TabIndex = 10;
            this.cmbTAX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTAX_KeyPress);
            this.cmbTAX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTAX_KeyDown);
            // 
            // txtROUNDOFF
            // 
            this.txtROUNDOFF.Location = new System.Drawing.Point(1050, 420);
            this.txtROUNDOFF.Size = new System.Drawing.Size(150, 24);
            this.txtROUNDOFF.Name = "txtROUNDOFF";
            this.txtROUNDOFF.TabIndex = 11;
            // 
            // txtGROSSAMOUNT
            // 
            this.txtGROSSAMOUNT.Location = new System.Drawing.Point(1050, 390);
            this.txtGROSSAMOUNT.Size = new System.Drawing.Size(150, 24);
            this.txtGROSSAMOUNT.Name = "txtGROSSAMOUNT";
            this.txtGROSSAMOUNT.TabIndex = 12;
            // 
            // txtIGST
            // 
            this.txtIGST.Location = new System.Drawing.Point(1050, 360);
            this.txtIGST.Size = new System.Drawing.Size(150, 24);
            this.txtIGST.Name = "txtIGST";
            this.txtIGST.TabIndex = 13;
            // 
            // txtCGST
            // 
            this.txtCGST.Location = new System.Drawing.Point(1050, 330);
            this.txtCGST.Size = new System.Drawing.Size(150, 24);
            this.txtCGST.Name = "txtCGST";
            this.txtCGST.TabIndex = 14;
            // 
            // txtSGST
            // 
            this.txtSGST.Location = new System.Drawing.Point(1050, 300);
            this.txtSGST.Size = new System.Drawing.Size(150, 24);
            this.txtSGST.Name = "txtSGST";
            this.txtSGST.TabIndex = 15;
            // 
            // txtNONTAXAMT
            // 
            this.txtNONTAXAMT.Location = new System.Drawing.Point(1050, 270);
            this.txtNONTAXAMT.Size = new System.Drawing.Size(150, 24);
            this.txtNONTAXAMT.Name = "txtNONTAXAMT";
            this.txtNONTAXAMT.TabIndex = 16;
            // 
            // txtTAXAMT
            // 
            this.txtTAXAMT.Location = new System.Drawing.Point(1050, 240);
            this.txtTAXAMT.Size = new System.Drawing.Size(150, 24);
            this.txtTAXAMT.Name = "txtTAXAMT";
            this.txtTAXAMT.TabIndex = 17;
            // 
            // txtTOTQTY
            // 
            this.txtTOTQTY.Location = new System.Drawing.Point(1050, 180);
            this.txtTOTQTY.Size = new System.Drawing.Size(150, 24);
            this.txtTOTQTY.Name = "txtTOTQTY";
            this.txtTOTQTY.TabIndex = 18;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(430, 210);
            this.label24.Size = new System.Drawing.Size(150, 24);
            this.label24.Name = "label24";
            this.label24.Text = "(0.00)";
            this.label24.AutoSize = true;
            // 
            // btnSETTADD
            // 
            this.btnSETTADD.Location = new System.Drawing.Point(10, 862);
            this.btnSETTADD.Size = new System.Drawing.Size(100, 30);
            this.btnSETTADD.Name = "btnSETTADD";
            this.btnSETTADD.Text = "ADD SETT.";
            this.btnSETTADD.TabIndex = 19;
            this.btnSETTADD.Click += new System.EventHandler(this.btnSETTADD_Click);
            // 
            // cmbSETTMODE
            // 
            this.cmbSETTMODE.Location = new System.Drawing.Point(430, 240);
            this.cmbSETTMODE.Size = new System.Drawing.Size(150, 24);
            this.cmbSETTMODE.Name = "cmbSETTMODE";
            this.cmbSETTMODE.TabIndex = 20;
            this.cmbSETTMODE.TextChanged += new System.EventHandler(this.cmbSETTMODE_TextChanged);
            // 
            // txtSETTAMOUNT
            // 
            this.txtSETTAMOUNT.Location = new System.Drawing.Point(430, 270);
            this.txtSETTAMOUNT.Size = new System.Drawing.Size(150, 24);
            this.txtSETTAMOUNT.Name = "txtSETTAMOUNT";
            this.txtSETTAMOUNT.TabIndex = 21;
            this.txtSETTAMOUNT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSETTAMOUNT_KeyPress);
            // 
            // dgvSETTMODE
            // 
            this.dgvSETTMODE.Location = new System.Drawing.Point(10, 754);
            this.dgvSETTMODE.Size = new System.Drawing.Size(1230, 100);
            this.dgvSETTMODE.Name = "dgvSETTMODE";
            this.dgvSETTMODE.AllowUserToAddRows = false;
            this.dgvSETTMODE.AllowUserToDeleteRows = false;
            this.dgvSETTMODE.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSETTMODE.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { dgvSETTMODECol0, dgvSETTMODECol1, dgvSETTMODECol2, dgvSETTMODECol3, dgvSETTMODECol4, dgvSETTMODECol5, dgvSETTMODECol6, dgvSETTMODECol7 });
            this.dgvSETTMODE.TabIndex = 22;
            this.dgvSETTMODE.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSETTMODE_CellContentClick);
            this.dgvSETTMODE.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvSETTMODE_DataBindingComplete);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.Location = new System.Drawing.Point(120, 862);
            this.btnCLOSE.Size = new System.Drawing.Size(100, 30);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TabIndex = 23;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // btnDELETE
            // 
            this.btnDELETE.Location = new System.Drawing.Point(230, 862);
            this.btnDELETE.Size = new System.Drawing.Size(100, 30);
            this.btnDELETE.Name = "btnDELETE";
            this.btnDELETE.Text = "DELETE";
            this.btnDELETE.TabIndex = 24;
            this.btnDELETE.Click += new System.EventHandler(this.btnDELETE_Click);
            // 
            // btnRESET
            // 
            this.btnRESET.Location = new System.Drawing.Point(340, 862);
            this.btnRESET.Size = new System.Drawing.Size(100, 30);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Text = "RESET";
            this.btnRESET.TabIndex = 25;
            this.btnRESET.Click += new System.EventHandler(this.btnRESET_Click);
            // 
            // btnSAVE
            // 
            this.btnSAVE.Location = new System.Drawing.Point(450, 862);
            this.btnSAVE.Size = new System.Drawing.Size(100, 30);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.TabIndex = 26;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // txtINVOICENO
            // 
            this.txtINVOICENO.Location = new System.Drawing.Point(120, 150);
            this.txtINVOICENO.Size = new System.Drawing.Size(60, 24);
            this.txtINVOICENO.Name = "txtINVOICENO";
            this.txtINVOICENO.TabIndex = 27;
            this.txtINVOICENO.TextChanged += new System.EventHandler(this.txtINVOICENO_TextChanged);
            this.txtINVOICENO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtINVOICENO_KeyPress);
            // 
            // txtBILLTOID
            // 
            this.txtBILLTOID.Location = new System.Drawing.Point(120, 330);
            this.txtBILLTOID.Size = new System.Drawing.Size(60, 24);
            this.txtBILLTOID.Name = "txtBILLTOID";
            this.txtBILLTOID.TabIndex = 28;
            this.txtBILLTOID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBILLTOID_KeyPress);
            this.txtBILLTOID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBILLTOID_KeyDown);
            this.txtBILLTOID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtBILLTOID_PreviewKeyDown);
            this.txtBILLTOID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBILLTOID_KeyUp);
            this.txtBILLTOID.Leave += new System.EventHandler(this.txtBILLTOID_Leave);
            // 
            // pbSHOW
            // 
            this.pbSHOW.Location = new System.Drawing.Point(430, 300);
            this.pbSHOW.Size = new System.Drawing.Size(22, 22);
            this.pbSHOW.Name = "pbSHOW";
            this.pbSHOW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbSHOW.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbSHOW.TabStop = false;
            this.pbSHOW.TabIndex = 29;
            this.pbSHOW.Click += new System.EventHandler(this.pbSHOW_Click);
            // 
            // pbPRINT
            // 
            this.pbPRINT.Location = new System.Drawing.Point(430, 330);
            this.pbPRINT.Size = new System.Drawing.Size(22, 22);
            this.pbPRINT.Name = "pbPRINT";
            this.pbPRINT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbPRINT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbPRINT.TabStop = false;
            this.pbPRINT.TabIndex = 30;
            this.pbPRINT.Click += new System.EventHandler(this.pbPRINT_Click);
            // 
            // btnBH
            // 
            this.btnBH.Location = new System.Drawing.Point(560, 862);
            this.btnBH.Size = new System.Drawing.Size(100, 30);
            this.btnBH.Name = "btnBH";
            this.btnBH.Text = "BH";
            this.btnBH.TabIndex = 31;
            this.btnBH.Click += new System.EventHandler(this.btnBH_Click);
            // 
            // btnBILTYCTB
            // 
            this.btnBILTYCTB.Location = new System.Drawing.Point(670, 862);
            this.btnBILTYCTB.Size = new System.Drawing.Size(100, 30);
            this.btnBILTYCTB.Name = "btnBILTYCTB";
            this.btnBILTYCTB.Text = "BILTYCTB";
            this.btnBILTYCTB.TabIndex = 32;
            this.btnBILTYCTB.Click += new System.EventHandler(this.btnBILTYCTB_Click);
            // 
            // btnADD
            // 
            this.btnADD.Location = new System.Drawing.Point(780, 862);
            this.btnADD.Size = new System.Drawing.Size(100, 30);
            this.btnADD.Name = "btnADD";
            this.btnADD.Text = "ADD";
            this.btnADD.TabIndex = 84;
            this.btnADD.Click += new System.EventHandler(this.btnADD_Click);
            // 
            // txtGROSSWEIGHT
            // 
            this.txtGROSSWEIGHT.Location = new System.Drawing.Point(120, 510);
            this.txtGROSSWEIGHT.Size = new System.Drawing.Size(150, 24);
            this.txtGROSSWEIGHT.Name = "txtGROSSWEIGHT";
            this.txtGROSSWEIGHT.Text = "0";
            this.txtGROSSWEIGHT.TabIndex = 69;
            this.txtGROSSWEIGHT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGROSSWEIGHT_KeyPress);
            this.txtGROSSWEIGHT.Leave += new System.EventHandler(this.txtGROSSWEIGHT_Leave);
            this.txtGROSSWEIGHT.TextChanged += new System.EventHandler(this.txtGROSSWEIGHT_TextChanged);
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.Location = new System.Drawing.Point(120, 60);
            this.cmbFIRM.Size = new System.Drawing.Size(150, 24);
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.TabIndex = 35;
            this.cmbFIRM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFIRM_KeyDown);
            this.cmbFIRM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFIRM_KeyPress);
            this.cmbFIRM.TextChanged += new System.EventHandler(this.cmbFIRM_TextChanged);
            // 
            // dateCHEQUE
            // 
            this.dateCHEQUE.Location = new System.Drawing.Point(430, 360);
            this.dateCHEQUE.Size = new System.Drawing.Size(150, 24);
            this.dateCHEQUE.Name = "dateCHEQUE";
            this.dateCHEQUE.CustomFormat = "dd/MM/yyyy";
            this.dateCHEQUE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateCHEQUE.TabIndex = 36;
            // 
            // txtCHEQUE
            // 
            this.txtCHEQUE.Location = new System.Drawing.Point(430, 390);
            this.txtCHEQUE.Size = new System.Drawing.Size(150, 24);
            this.txtCHEQUE.Name = "txtCHEQUE";
            this.txtCHEQUE.Enabled = false;
            this.txtCHEQUE.TabIndex = 37;
            // 
            // lblBankId
            // 
            this.lblBankId.Location = new System.Drawing.Point(430, 420);
            this.lblBankId.Size = new System.Drawing.Size(150, 24);
            this.lblBankId.Name = "lblBankId";
            this.lblBankId.Text = "";
            this.lblBankId.TabIndex = 38;
            this.lblBankId.TextChanged += new System.EventHandler(this.lblBankId_TextChanged);
            // 
            // pbBANKHELP
            // 
            this.pbBANKHELP.Location = new System.Drawing.Point(496, 450);
            this.pbBANKHELP.Size = new System.Drawing.Size(22, 22);
            this.pbBANKHELP.Name = "pbBANKHELP";
            this.pbBANKHELP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbBANKHELP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBANKHELP.TabStop = false;
            this.pbBANKHELP.Enabled = false;
            this.pbBANKHELP.TabIndex = 39;
            this.pbBANKHELP.Click += new System.EventHandler(this.pbBANKHELP_Click);
            // 
            // txtBANKNAME
            // 
            this.txtBANKNAME.Location = new System.Drawing.Point(430, 450);
            this.txtBANKNAME.Size = new System.Drawing.Size(60, 24);
            this.txtBANKNAME.Name = "txtBANKNAME";
            this.txtBANKNAME.Enabled = false;
            this.txtBANKNAME.TabIndex = 40;
            // 
            // txtSETTREMARK
            // 
            this.txtSETTREMARK.Location = new System.Drawing.Point(430, 480);
            this.txtSETTREMARK.Size = new System.Drawing.Size(150, 24);
            this.txtSETTREMARK.Name = "txtSETTREMARK";
            this.txtSETTREMARK.TabIndex = 41;
            // 
            // btnLEDGER
            // 
            this.btnLEDGER.Location = new System.Drawing.Point(890, 862);
            this.btnLEDGER.Size = new System.Drawing.Size(100, 30);
            this.btnLEDGER.Name = "btnLEDGER";
            this.btnLEDGER.Text = "LEDGER";
            this.btnLEDGER.TabIndex = 42;
            this.btnLEDGER.Click += new System.EventHandler(this.btnLEDGER_Click);
            // 
            // txtTDSPER
            // 
            this.txtTDSPER.Location = new System.Drawing.Point(430, 510);
            this.txtTDSPER.Size = new System.Drawing.Size(150, 24);
            this.txtTDSPER.Name = "txtTDSPER";
            this.txtTDSPER.Text = "0";
            this.txtTDSPER.TabIndex = 43;
            this.txtTDSPER.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTDSPER_KeyPress);
            this.txtTDSPER.TextChanged += new System.EventHandler(this.txtTDSPER_TextChanged);
            this.txtTDSPER.Leave += new System.EventHandler(this.txtTDSPER_Leave);
            // 
            // chkISTDS
            // 
            this.chkISTDS.Location = new System.Drawing.Point(640, 60);
            this.chkISTDS.Size = new System.Drawing.Size(250, 24);
            this.chkISTDS.Name = "chkISTDS";
            this.chkISTDS.Text = "ISTDS";
            this.chkISTDS.TabIndex = 44;
            this.chkISTDS.CheckedChanged += new System.EventHandler(this.chkISTDS_CheckedChanged);
            // 
            // txtTDSAMT
            // 
            this.txtTDSAMT.Location = new System.Drawing.Point(740, 90);
            this.txtTDSAMT.Size = new System.Drawing.Size(150, 24);
            this.txtTDSAMT.Name = "txtTDSAMT";
            this.txtTDSAMT.TabIndex = 45;
            // 
            // txtNETAMOUNT
            // 
            this.txtNETAMOUNT.Location = new System.Drawing.Point(1050, 450);
            this.txtNETAMOUNT.Size = new System.Drawing.Size(150, 24);
            this.txtNETAMOUNT.Name = "txtNETAMOUNT";
            this.txtNETAMOUNT.TabIndex = 46;
            // 
            // chkENABLED
            // 
            this.chkENABLED.Location = new System.Drawing.Point(640, 120);
            this.chkENABLED.Size = new System.Drawing.Size(250, 24);
            this.chkENABLED.Name = "chkENABLED";
            this.chkENABLED.Text = "ENABLED";
            this.chkENABLED.TabIndex = 47;
            this.chkENABLED.CheckedChanged += new System.EventHandler(this.chkENABLED_CheckedChanged);
            // 
            // chkISFUEL
            // 
            this.chkISFUEL.Location = new System.Drawing.Point(640, 150);
            this.chkISFUEL.Size = new System.Drawing.Size(94, 24);
            this.chkISFUEL.Name = "chkISFUEL";
            this.chkISFUEL.Text = "ISFUEL";
            this.chkISFUEL.TabIndex = 48;
            this.chkISFUEL.CheckedChanged += new System.EventHandler(this.chkISFUEL_CheckedChanged);
            // 
            // txtISFUELP
            // 
            this.txtISFUELP.Location = new System.Drawing.Point(740, 150);
            this.txtISFUELP.Size = new System.Drawing.Size(114, 24);
            this.txtISFUELP.Name = "txtISFUELP";
            this.txtISFUELP.TabIndex = 49;
            // 
            // cmbENTRYTYPE
            // 
            this.cmbENTRYTYPE.Location = new System.Drawing.Point(120, 270);
            this.cmbENTRYTYPE.Size = new System.Drawing.Size(150, 24);
            this.cmbENTRYTYPE.Name = "cmbENTRYTYPE";
            this.cmbENTRYTYPE.Items.AddRange(new object[] {"Dr", "Cr"});
            this.cmbENTRYTYPE.Text = "Dr";
            this.cmbENTRYTYPE.TabIndex = 50;
            this.cmbENTRYTYPE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbENTRYTYPE_KeyDown);
            this.cmbENTRYTYPE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbENTRYTYPE_KeyPress);
            // 
            // txtTOTDISCOUNT
            // 
            this.txtTOTDISCOUNT.Location = new System.Drawing.Point(1050, 210);
            this.txtTOTDISCOUNT.Size = new System.Drawing.Size(150, 24);
            this.txtTOTDISCOUNT.Name = "txtTOTDISCOUNT";
            this.txtTOTDISCOUNT.TabIndex = 51;
            // 
            // txtISFUELI
            // 
            this.txtISFUELI.Location = new System.Drawing.Point(740, 180);
            this.txtISFUELI.Size = new System.Drawing.Size(150, 24);
            this.txtISFUELI.Name = "txtISFUELI";
            this.txtISFUELI.TabIndex = 52;
            // 
            // chkISDISCOUNT
            // 
            this.chkISDISCOUNT.Location = new System.Drawing.Point(640, 210);
            this.chkISDISCOUNT.Size = new System.Drawing.Size(250, 24);
            this.chkISDISCOUNT.Name = "chkISDISCOUNT";
            this.chkISDISCOUNT.Text = "ISDISCOUNT";
            this.chkISDISCOUNT.TabIndex = 53;
            this.chkISDISCOUNT.CheckedChanged += new System.EventHandler(this.chkISDISCOUNT_CheckedChanged);
            // 
            // txtSOURCEID
            // 
            this.txtSOURCEID.Location = new System.Drawing.Point(120, 390);
            this.txtSOURCEID.Size = new System.Drawing.Size(60, 24);
            this.txtSOURCEID.Name = "txtSOURCEID";
            this.txtSOURCEID.TabIndex = 54;
            this.txtSOURCEID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSOURCEID_KeyPress);
            this.txtSOURCEID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSOURCEID_KeyDown);
            this.txtSOURCEID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtSOURCEID_PreviewKeyDown);
            this.txtSOURCEID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSOURCEID_KeyUp);
            this.txtSOURCEID.Leave += new System.EventHandler(this.txtSOURCEID_Leave);
            // 
            // txtSOURCENAME
            // 
            this.txtSOURCENAME.Location = new System.Drawing.Point(186, 390);
            this.txtSOURCENAME.Size = new System.Drawing.Size(114, 24);
            this.txtSOURCENAME.Name = "txtSOURCENAME";
            this.txtSOURCENAME.TabIndex = 55;
            this.txtSOURCENAME.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSOURCENAME_KeyPress);
            this.txtSOURCENAME.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSOURCENAME_KeyDown);
            // 
            // txtDESTINATIONID
            // 
            this.txtDESTINATIONID.Location = new System.Drawing.Point(120, 420);
            this.txtDESTINATIONID.Size = new System.Drawing.Size(60, 24);
            this.txtDESTINATIONID.Name = "txtDESTINATIONID";
            this.txtDESTINATIONID.TabIndex = 56;
            this.txtDESTINATIONID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDESTINATIONID_KeyPress);
            this.txtDESTINATIONID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDESTINATIONID_KeyDown);
            this.txtDESTINATIONID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtDESTINATIONID_PreviewKeyDown);
            this.txtDESTINATIONID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtDESTINATIONID_KeyUp);
            this.txtDESTINATIONID.Leave += new System.EventHandler(this.txtDESTINATIONID_Leave);
            // 
            // txtDESTINATIONNAME
            // 
            this.txtDESTINATIONNAME.Location = new System.Drawing.Point(186, 420);
            this.txtDESTINATIONNAME.Size = new System.Drawing.Size(114, 24);
            this.txtDESTINATIONNAME.Name = "txtDESTINATIONNAME";
            this.txtDESTINATIONNAME.TabIndex = 57;
            this.txtDESTINATIONNAME.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDESTINATIONNAME_KeyPress);
            this.txtDESTINATIONNAME.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDESTINATIONNAME_KeyDown);
            // 
            // dateBilty
            // 
            this.dateBilty.Location = new System.Drawing.Point(120, 210);
            this.dateBilty.Size = new System.Drawing.Size(150, 24);
            this.dateBilty.Name = "dateBilty";
            this.dateBilty.CustomFormat = "dd/MM/yyyy";
            this.dateBilty.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateBilty.TabIndex = 58;
            // 
            // cmbBILLEDTYPE
            // 
            this.cmbBILLEDTYPE.Location = new System.Drawing.Point(120, 240);
            this.cmbBILLEDTYPE.Size = new System.Drawing.Size(150, 24);
            this.cmbBILLEDTYPE.Name = "cmbBILLEDTYPE";
            this.cmbBILLEDTYPE.Items.AddRange(new object[] {"Billed", "Fixed"});
            this.cmbBILLEDTYPE.Text = "Billed";
            this.cmbBILLEDTYPE.TabIndex = 59;
            this.cmbBILLEDTYPE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBILLEDTYPE_KeyPress);
            this.cmbBILLEDTYPE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBILLEDTYPE_KeyDown);
            // 
            // txtBILTYNO
            // 
            this.txtBILTYNO.Location = new System.Drawing.Point(120, 90);
            this.txtBILTYNO.Size = new System.Drawing.Size(150, 24);
            this.txtBILTYNO.Name = "txtBILTYNO";
            this.txtBILTYNO.TabIndex = 65;
            this.txtBILTYNO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBILTYNO_KeyPress);
            // 
            // txtHSN
            // 
            this.txtHSN.Location = new System.Drawing.Point(120, 480);
            this.txtHSN.Size = new System.Drawing.Size(150, 24);
            this.txtHSN.Name = "txtHSN";
            this.txtHSN.TabIndex = 68;
            // 
            // btnPREVIEW
            // 
            this.btnPREVIEW.Location = new System.Drawing.Point(1000, 862);
            this.btnPREVIEW.Size = new System.Drawing.Size(100, 30);
            this.btnPREVIEW.Name = "btnPREVIEW";
            this.btnPREVIEW.Text = "PREVIEW";
            this.btnPREVIEW.TabIndex = 90;
            this.btnPREVIEW.Click += new System.EventHandler(this.btnPREVIEW_Click);
            // 
            // txtMATERIAL
            // 
            this.txtMATERIAL.Location = new System.Drawing.Point(120, 450);
            this.txtMATERIAL.Size = new System.Drawing.Size(150, 24);
            this.txtMATERIAL.Name = "txtMATERIAL";
            this.txtMATERIAL.TabIndex = 67;
            this.txtMATERIAL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMATERIAL_KeyPress);
            this.txtMATERIAL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMATERIAL_KeyDown);
            this.txtMATERIAL.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtMATERIAL_PreviewKeyDown);
            this.txtMATERIAL.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMATERIAL_KeyUp);
            this.txtMATERIAL.Leave += new System.EventHandler(this.txtMATERIAL_Leave);
            // 
            // txtINVPREFIX
            // 
            this.txtINVPREFIX.Location = new System.Drawing.Point(120, 120);
            this.txtINVPREFIX.Size = new System.Drawing.Size(150, 24);
            this.txtINVPREFIX.Name = "txtINVPREFIX";
            this.txtINVPREFIX.TabIndex = 91;
            // 
            // cmbHAULTINGAL
            // 
            this.cmbHAULTINGAL.Location = new System.Drawing.Point(740, 240);
            this.cmbHAULTINGAL.Size = new System.Drawing.Size(45, 24);
            this.cmbHAULTINGAL.Name = "cmbHAULTINGAL";
            this.cmbHAULTINGAL.Items.AddRange(new object[] {"+", "-"});
            this.cmbHAULTINGAL.Text = "+";
            this.cmbHAULTINGAL.TabIndex = 92;
            this.cmbHAULTINGAL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbHAULTINGAL_KeyPress);
            this.cmbHAULTINGAL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbHAULTINGAL_KeyDown);
            this.cmbHAULTINGAL.TextChanged += new System.EventHandler(this.cmbHAULTINGAL_TextChanged);
            // 
            // cmbOTHCHGAL
            // 
            this.cmbOTHCHGAL.Location = new System.Drawing.Point(740, 270);
            this.cmbOTHCHGAL.Size = new System.Drawing.Size(45, 24);
            this.cmbOTHCHGAL.Name = "cmbOTHCHGAL";
            this.cmbOTHCHGAL.Items.AddRange(new object[] {"+", "-"});
            this.cmbOTHCHGAL.Text = "+";
            this.cmbOTHCHGAL.TabIndex = 93;
            this.cmbOTHCHGAL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbOTHCHGAL_KeyPress);
            this.cmbOTHCHGAL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbOTHCHGAL_KeyDown);
            this.cmbOTHCHGAL.TextChanged += new System.EventHandler(this.cmbOTHCHGAL_TextChanged);
            // 
            // txtHAULTING
            // 
            this.txtHAULTING.Location = new System.Drawing.Point(791, 240);
            this.txtHAULTING.Size = new System.Drawing.Size(129, 24);
            this.txtHAULTING.Name = "txtHAULTING";
            this.txtHAULTING.TabIndex = 94;
            this.txtHAULTING.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHAULTING_KeyPress);
            this.txtHAULTING.TextChanged += new System.EventHandler(this.txtHAULTING_TextChanged);
            // 
            // txtOTHCHG
            // 
            this.txtOTHCHG.Location = new System.Drawing.Point(791, 270);
            this.txtOTHCHG.Size = new System.Drawing.Size(129, 24);
            this.txtOTHCHG.Name = "txtOTHCHG";
            this.txtOTHCHG.TabIndex = 95;
            this.txtOTHCHG.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOTHCHG_KeyPress);
            this.txtOTHCHG.TextChanged += new System.EventHandler(this.txtOTHCHG_TextChanged);
            // 
            // txtEXTRALABEL3
            // 
            this.txtEXTRALABEL3.Location = new System.Drawing.Point(740, 300);
            this.txtEXTRALABEL3.Size = new System.Drawing.Size(150, 24);
            this.txtEXTRALABEL3.Name = "txtEXTRALABEL3";
            this.txtEXTRALABEL3.TabIndex = 96;
            // 
            // cmbEXTRAAL
            // 
            this.cmbEXTRAAL.Location = new System.Drawing.Point(740, 330);
            this.cmbEXTRAAL.Size = new System.Drawing.Size(45, 24);
            this.cmbEXTRAAL.Name = "cmbEXTRAAL";
            this.cmbEXTRAAL.Items.AddRange(new object[] {"+", "-"});
            this.cmbEXTRAAL.Text = "+";
            this.cmbEXTRAAL.TabIndex = 97;
            this.cmbEXTRAAL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbEXTRAAL_KeyDown);
            this.cmbEXTRAAL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbEXTRAAL_KeyPress);
            this.cmbEXTRAAL.TextChanged += new System.EventHandler(this.cmbEXTRAAL_TextChanged);
            // 
            // txtEXTRA
            // 
            this.txtEXTRA.Location = new System.Drawing.Point(791, 330);
            this.txtEXTRA.Size = new System.Drawing.Size(129, 24);
            this.txtEXTRA.Name = "txtEXTRA";
            this.txtEXTRA.TabIndex = 98;
            this.txtEXTRA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEXTRA_KeyPress);
            this.txtEXTRA.TextChanged += new System.EventHandler(this.txtEXTRA_TextChanged);
            // 
            // txtEXTRALABEL1
            // 
            this.txtEXTRALABEL1.Location = new System.Drawing.Point(740, 360);
            this.txtEXTRALABEL1.Size = new System.Drawing.Size(150, 24);
            this.txtEXTRALABEL1.Name = "txtEXTRALABEL1";
            this.txtEXTRALABEL1.TabIndex = 99;
            // 
            // txtEXTRALABEL2
            // 
            this.txtEXTRALABEL2.Location = new System.Drawing.Point(740, 390);
            this.txtEXTRALABEL2.Size = new System.Drawing.Size(150, 24);
            this.txtEXTRALABEL2.Name = "txtEXTRALABEL2";
            this.txtEXTRALABEL2.TabIndex = 100;
            // 
            // txtDieselAmt
            // 
            this.txtDieselAmt.Location = new System.Drawing.Point(740, 420);
            this.txtDieselAmt.Size = new System.Drawing.Size(60, 24);
            this.txtDieselAmt.Name = "txtDieselAmt";
            this.txtDieselAmt.TabIndex = 74;
            this.txtDieselAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDieselAmt_KeyPress);
            // 
            // chkAdjFuel
            // 
            this.chkAdjFuel.Location = new System.Drawing.Point(806, 420);
            this.chkAdjFuel.Size = new System.Drawing.Size(114, 24);
            this.chkAdjFuel.Name = "chkAdjFuel";
            this.chkAdjFuel.Text = "ADJ FUEL";
            this.chkAdjFuel.TabIndex = 75;
            // 
            // cmbBILLFORMAT
            // 
            this.cmbBILLFORMAT.Location = new System.Drawing.Point(120, 300);
            this.cmbBILLFORMAT.Size = new System.Drawing.Size(150, 24);
            this.cmbBILLFORMAT.Name = "cmbBILLFORMAT";
            this.cmbBILLFORMAT.TabIndex = 101;
            this.cmbBILLFORMAT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBILLFORMAT_KeyDown);
            this.cmbBILLFORMAT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBILLFORMAT_KeyPress);
            // 
            // toolStripExcel
            // 
            this.toolStripExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripExcel.Name = "toolStripExcel";
            this.toolStripExcel.Text = "EXCEL";
            this.toolStripExcel.Click += new System.EventHandler(this.toolStripExcel_Click);
            // 
            // txtDESCRIPTION
            // 
            this.txtDESCRIPTION.Location = new System.Drawing.Point(740, 450);
            this.txtDESCRIPTION.Size = new System.Drawing.Size(150, 24);
            this.txtDESCRIPTION.Name = "txtDESCRIPTION";
            this.txtDESCRIPTION.TabIndex = 102;
            // 
            // chkAdjCash
            // 
            this.chkAdjCash.Location = new System.Drawing.Point(640, 480);
            this.chkAdjCash.Size = new System.Drawing.Size(250, 24);
            this.chkAdjCash.Name = "chkAdjCash";
            this.chkAdjCash.Text = "ADJ CASH";
            this.chkAdjCash.TabIndex = 78;
            // 
            // txtDriverCash
            // 
            this.txtDriverCash.Location = new System.Drawing.Point(740, 510);
            this.txtDriverCash.Size = new System.Drawing.Size(150, 24);
            this.txtDriverCash.Name = "txtDriverCash";
            this.txtDriverCash.TabIndex = 79;
            this.txtDriverCash.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDriverCash_KeyPress);
            // 
            // txtLOADINGCHG
            // 
            this.txtLOADINGCHG.Location = new System.Drawing.Point(1050, 60);
            this.txtLOADINGCHG.Size = new System.Drawing.Size(150, 24);
            this.txtLOADINGCHG.Name = "txtLOADINGCHG";
            this.txtLOADINGCHG.TabIndex = 80;
            this.txtLOADINGCHG.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLOADINGCHG_KeyPress);
            // 
            // txtUNLOADINGCHG
            // 
            this.txtUNLOADINGCHG.Location = new System.Drawing.Point(1050, 90);
            this.txtUNLOADINGCHG.Size = new System.Drawing.Size(150, 24);
            this.txtUNLOADINGCHG.Name = "txtUNLOADINGCHG";
            this.txtUNLOADINGCHG.TabIndex = 81;
            this.txtUNLOADINGCHG.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUNLOADINGCHG_KeyPress);
            // 
            // txtRSTNO
            // 
            this.txtRSTNO.Location = new System.Drawing.Point(1050, 120);
            this.txtRSTNO.Size = new System.Drawing.Size(150, 24);
            this.txtRSTNO.Name = "txtRSTNO";
            this.txtRSTNO.TabIndex = 82;
            // 
            // txtADBLUE
            // 
            this.txtADBLUE.Location = new System.Drawing.Point(1050, 150);
            this.txtADBLUE.Size = new System.Drawing.Size(150, 24);
            this.txtADBLUE.Name = "txtADBLUE";
            this.txtADBLUE.TabIndex = 83;
            this.txtADBLUE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtADBLUE_KeyPress);
            // 
            // txtMOIST
            // 
            this.txtMOIST.Location = new System.Drawing.Point(430, 90);
            this.txtMOIST.Size = new System.Drawing.Size(150, 24);
            this.txtMOIST.Name = "txtMOIST";
            this.txtMOIST.TabIndex = 71;
            this.txtMOIST.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMOIST_KeyPress);
            this.txtMOIST.Leave += new System.EventHandler(this.txtMOIST_Leave);
            this.txtMOIST.TextChanged += new System.EventHandler(this.txtMOIST_TextChanged);
            // 
            // dgvVehOwnerList
            // 
            this.dgvVehOwnerList.Location = new System.Drawing.Point(120, 386);
            this.dgvVehOwnerList.Size = new System.Drawing.Size(520, 170);
            this.dgvVehOwnerList.Name = "dgvVehOwnerList";
            this.dgvVehOwnerList.AllowUserToAddRows = false;
            this.dgvVehOwnerList.AllowUserToDeleteRows = false;
            this.dgvVehOwnerList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVehOwnerList.ReadOnly = true;
            this.dgvVehOwnerList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvVehOwnerList.Visible = false;
            this.dgvVehOwnerList.TabIndex = 85;
            this.dgvVehOwnerList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvVehOwnerList_DataBindingComplete);
            this.dgvVehOwnerList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvVehOwnerList_KeyDown);
            // 
            // dgvSourceList
            // 
            this.dgvSourceList.Location = new System.Drawing.Point(120, 416);
            this.dgvSourceList.Size = new System.Drawing.Size(520, 170);
            this.dgvSourceList.Name = "dgvSourceList";
            this.dgvSourceList.AllowUserToAddRows = false;
            this.dgvSourceList.AllowUserToDeleteRows = false;
            this.dgvSourceList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSourceList.ReadOnly = true;
            this.dgvSourceList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSourceList.Visible = false;
            this.dgvSourceList.TabIndex = 86;
            this.dgvSourceList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvSourceList_DataBindingComplete);
            this.dgvSourceList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvSourceList_KeyDown);
            // 
            // dgvDestinationList
            // 
            this.dgvDestinationList.Location = new System.Drawing.Point(120, 446);
            this.dgvDestinationList.Size = new System.Drawing.Size(520, 170);
            this.dgvDestinationList.Name = "dgvDestinationList";
            this.dgvDestinationList.AllowUserToAddRows = false;
            this.dgvDestinationList.AllowUserToDeleteRows = false;
            this.dgvDestinationList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDestinationList.ReadOnly = true;
            this.dgvDestinationList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDestinationList.Visible = false;
            this.dgvDestinationList.TabIndex = 87;
            this.dgvDestinationList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvDestinationList_DataBindingComplete);
            this.dgvDestinationList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvDestinationList_KeyDown);
            // 
            // dgvBillToList
            // 
            this.dgvBillToList.Location = new System.Drawing.Point(120, 356);
            this.dgvBillToList.Size = new System.Drawing.Size(520, 170);
            this.dgvBillToList.Name = "dgvBillToList";
            this.dgvBillToList.AllowUserToAddRows = false;
            this.dgvBillToList.AllowUserToDeleteRows = false;
            this.dgvBillToList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBillToList.ReadOnly = true;
            this.dgvBillToList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBillToList.Visible = false;
            this.dgvBillToList.TabIndex = 88;
            this.dgvBillToList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvBillToList_DataBindingComplete);
            this.dgvBillToList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvBillToList_KeyDown);
            // 
            // dgvMaterialList
            // 
            this.dgvMaterialList.Location = new System.Drawing.Point(120, 476);
            this.dgvMaterialList.Size = new System.Drawing.Size(520, 170);
            this.dgvMaterialList.Name = "dgvMaterialList";
            this.dgvMaterialList.AllowUserToAddRows = false;
            this.dgvMaterialList.AllowUserToDeleteRows = false;
            this.dgvMaterialList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMaterialList.ReadOnly = true;
            this.dgvMaterialList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMaterialList.Visible = false;
            this.dgvMaterialList.TabIndex = 89;
            this.dgvMaterialList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvMaterialList_DataBindingComplete);
            this.dgvMaterialList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvMaterialList_KeyDown);
            // 
            // dgvBILLCol0
            // 
            dgvBILLCol0.HeaderText = "DEL";
            dgvBILLCol0.Name = "dgvBILLCol0";
            dgvBILLCol0.Text = "X";
            dgvBILLCol0.UseColumnTextForButtonValue = true;
            dgvBILLCol0.Width = 40;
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
            dgvBILLCol15.HeaderText = "BILL RATE";
            dgvBILLCol15.Name = "TH_BillRate";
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
            // 
            // dgvSETTMODECol0
            // 
            dgvSETTMODECol0.HeaderText = "DEL";
            dgvSETTMODECol0.Name = "dgvSETTMODECol0";
            dgvSETTMODECol0.Text = "X";
            dgvSETTMODECol0.UseColumnTextForButtonValue = true;
            dgvSETTMODECol0.Width = 40;
            // 
            // dgvSETTMODECol1
            // 
            dgvSETTMODECol1.HeaderText = "SETTBILLMODE";
            dgvSETTMODECol1.Name = "SETTBILLMODE";
            // 
            // dgvSETTMODECol2
            // 
            dgvSETTMODECol2.HeaderText = "SETTBILLAMOUNT";
            dgvSETTMODECol2.Name = "SETTBILLAMOUNT";
            // 
            // dgvSETTMODECol3
            // 
            dgvSETTMODECol3.HeaderText = "SETTCHEQUE";
            dgvSETTMODECol3.Name = "SETTCHEQUE";
            // 
            // dgvSETTMODECol4
            // 
            dgvSETTMODECol4.HeaderText = "SETTCHEQUEDATE";
            dgvSETTMODECol4.Name = "SETTCHEQUEDATE";
            // 
            // dgvSETTMODECol5
            // 
            dgvSETTMODECol5.HeaderText = "SETTBANKID";
            dgvSETTMODECol5.Name = "SETTBANKID";
            // 
            // dgvSETTMODECol6
            // 
            dgvSETTMODECol6.HeaderText = "SETTBANKNAME";
            dgvSETTMODECol6.Name = "SETTBANKNAME";
            // 
            // dgvSETTMODECol7
            // 
            dgvSETTMODECol7.HeaderText = "SETT. REMARK";
            dgvSETTMODECol7.Name = "SETTREMARK";
            lblcmbFIRMCaption.AutoSize = true;
            lblcmbFIRMCaption.Location = new System.Drawing.Point(10, 63);
            lblcmbFIRMCaption.Name = "lblcmbFIRMCaption";
            lblcmbFIRMCaption.Text = "FIRM";
            lbltxtBILTYNOCaption.AutoSize = true;
            lbltxtBILTYNOCaption.Location = new System.Drawing.Point(10, 93);
            lbltxtBILTYNOCaption.Name = "lbltxtBILTYNOCaption";
            lbltxtBILTYNOCaption.Text = "BILTY NO";
            lbltxtINVPREFIXCaption.AutoSize = true;
            lbltxtINVPREFIXCaption.Location = new System.Drawing.Point(10, 123);
            lbltxtINVPREFIXCaption.Name = "lbltxtINVPREFIXCaption";
            lbltxtINVPREFIXCaption.Text = "INV. PREFIX";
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
            lblcmbBILLEDTYPECaption.AutoSize = true;
            lblcmbBILLEDTYPECaption.Location = new System.Drawing.Point(10, 243);
            lblcmbBILLEDTYPECaption.Name = "lblcmbBILLEDTYPECaption";
            lblcmbBILLEDTYPECaption.Text = "BILLED TYPE";
            lblcmbENTRYTYPECaption.AutoSize = true;
            lblcmbENTRYTYPECaption.Location = new System.Drawing.Point(10, 273);
            lblcmbENTRYTYPECaption.Name = "lblcmbENTRYTYPECaption";
            lblcmbENTRYTYPECaption.Text = "ENTRY TYPE";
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
            lbltxtTAREWEIGHTCaption.Location = new System.Drawing.Point(320, 63);
            lbltxtTAREWEIGHTCaption.Name = "lbltxtTAREWEIGHTCaption";
            lbltxtTAREWEIGHTCaption.Text = "TARE WEIGHT";
            lbltxtMOISTCaption.AutoSize = true;
            lbltxtMOISTCaption.Location = new System.Drawing.Point(320, 93);
            lbltxtMOISTCaption.Name = "lbltxtMOISTCaption";
            lbltxtMOISTCaption.Text = "MOIST";
            lbltxtNETWEIGHTCaption.AutoSize = true;
            lbltxtNETWEIGHTCaption.Location = new System.Drawing.Point(320, 123);
            lbltxtNETWEIGHTCaption.Name = "lbltxtNETWEIGHTCaption";
            lbltxtNETWEIGHTCaption.Text = "NET WEIGHT";
            lbltxtRATECaption.AutoSize = true;
            lbltxtRATECaption.Location = new System.Drawing.Point(320, 153);
            lbltxtRATECaption.Name = "lbltxtRATECaption";
            lbltxtRATECaption.Text = "RATE";
            lblcmbTAXCaption.AutoSize = true;
            lblcmbTAXCaption.Location = new System.Drawing.Point(320, 183);
            lblcmbTAXCaption.Name = "lblcmbTAXCaption";
            lblcmbTAXCaption.Text = "TAX";
            lbllabel24Caption.AutoSize = true;
            lbllabel24Caption.Location = new System.Drawing.Point(320, 213);
            lbllabel24Caption.Name = "lbllabel24Caption";
            lbllabel24Caption.Text = "(0.00)";
            lblcmbSETTMODECaption.AutoSize = true;
            lblcmbSETTMODECaption.Location = new System.Drawing.Point(320, 243);
            lblcmbSETTMODECaption.Name = "lblcmbSETTMODECaption";
            lblcmbSETTMODECaption.Text = "SETT. MODE";
            lbltxtSETTAMOUNTCaption.AutoSize = true;
            lbltxtSETTAMOUNTCaption.Location = new System.Drawing.Point(320, 273);
            lbltxtSETTAMOUNTCaption.Name = "lbltxtSETTAMOUNTCaption";
            lbltxtSETTAMOUNTCaption.Text = "SETT. AMOUNT";
            lblpbSHOWCaption.AutoSize = true;
            lblpbSHOWCaption.Location = new System.Drawing.Point(320, 303);
            lblpbSHOWCaption.Name = "lblpbSHOWCaption";
            lblpbSHOWCaption.Text = "SHOW";
            lblpbPRINTCaption.AutoSize = true;
            lblpbPRINTCaption.Location = new System.Drawing.Point(320, 333);
            lblpbPRINTCaption.Name = "lblpbPRINTCaption";
            lblpbPRINTCaption.Text = "PRINT";
            lbldateCHEQUECaption.AutoSize = true;
            lbldateCHEQUECaption.Location = new System.Drawing.Point(320, 363);
            lbldateCHEQUECaption.Name = "lbldateCHEQUECaption";
            lbldateCHEQUECaption.Text = "CHEQUE DATE";
            lbltxtCHEQUECaption.AutoSize = true;
            lbltxtCHEQUECaption.Location = new System.Drawing.Point(320, 393);
            lbltxtCHEQUECaption.Name = "lbltxtCHEQUECaption";
            lbltxtCHEQUECaption.Text = "CHEQUE";
            lbllblBankIdCaption.AutoSize = true;
            lbllblBankIdCaption.Location = new System.Drawing.Point(320, 423);
            lbllblBankIdCaption.Name = "lbllblBankIdCaption";
            lbllblBankIdCaption.Text = "BANK ID";
            lbltxtBANKNAMECaption.AutoSize = true;
            lbltxtBANKNAMECaption.Location = new System.Drawing.Point(320, 453);
            lbltxtBANKNAMECaption.Name = "lbltxtBANKNAMECaption";
            lbltxtBANKNAMECaption.Text = "BANK";
            lbltxtSETTREMARKCaption.AutoSize = true;
            lbltxtSETTREMARKCaption.Location = new System.Drawing.Point(320, 483);
            lbltxtSETTREMARKCaption.Name = "lbltxtSETTREMARKCaption";
            lbltxtSETTREMARKCaption.Text = "SETT. REMARK";
            lbltxtTDSPERCaption.AutoSize = true;
            lbltxtTDSPERCaption.Location = new System.Drawing.Point(320, 513);
            lbltxtTDSPERCaption.Name = "lbltxtTDSPERCaption";
            lbltxtTDSPERCaption.Text = "TDS %";
            lbltxtTDSAMTCaption.AutoSize = true;
            lbltxtTDSAMTCaption.Location = new System.Drawing.Point(630, 93);
            lbltxtTDSAMTCaption.Name = "lbltxtTDSAMTCaption";
            lbltxtTDSAMTCaption.Text = "TDS AMT";
            lbltxtISFUELICaption.AutoSize = true;
            lbltxtISFUELICaption.Location = new System.Drawing.Point(630, 183);
            lbltxtISFUELICaption.Name = "lbltxtISFUELICaption";
            lbltxtISFUELICaption.Text = "ISFUELI";
            lblcmbHAULTINGALCaption.AutoSize = true;
            lblcmbHAULTINGALCaption.Location = new System.Drawing.Point(630, 243);
            lblcmbHAULTINGALCaption.Name = "lblcmbHAULTINGALCaption";
            lblcmbHAULTINGALCaption.Text = "HAULTING";
            lblcmbOTHCHGALCaption.AutoSize = true;
            lblcmbOTHCHGALCaption.Location = new System.Drawing.Point(630, 273);
            lblcmbOTHCHGALCaption.Name = "lblcmbOTHCHGALCaption";
            lblcmbOTHCHGALCaption.Text = "OTHCHG";
            lbltxtEXTRALABEL3Caption.AutoSize = true;
            lbltxtEXTRALABEL3Caption.Location = new System.Drawing.Point(630, 303);
            lbltxtEXTRALABEL3Caption.Name = "lbltxtEXTRALABEL3Caption";
            lbltxtEXTRALABEL3Caption.Text = "EXTRALABEL3";
            lblcmbEXTRAALCaption.AutoSize = true;
            lblcmbEXTRAALCaption.Location = new System.Drawing.Point(630, 333);
            lblcmbEXTRAALCaption.Name = "lblcmbEXTRAALCaption";
            lblcmbEXTRAALCaption.Text = "EXTRA";
            lbltxtEXTRALABEL1Caption.AutoSize = true;
            lbltxtEXTRALABEL1Caption.Location = new System.Drawing.Point(630, 363);
            lbltxtEXTRALABEL1Caption.Name = "lbltxtEXTRALABEL1Caption";
            lbltxtEXTRALABEL1Caption.Text = "EXTRALABEL1";
            lbltxtEXTRALABEL2Caption.AutoSize = true;
            lbltxtEXTRALABEL2Caption.Location = new System.Drawing.Point(630, 393);
            lbltxtEXTRALABEL2Caption.Name = "lbltxtEXTRALABEL2Caption";
            lbltxtEXTRALABEL2Caption.Text = "EXTRALABEL2";
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(630, 423);
            this.label38.Name = "label38";
            this.label38.Text = "DIESEL AMT";
            lbltxtDESCRIPTIONCaption.AutoSize = true;
            lbltxtDESCRIPTIONCaption.Location = new System.Drawing.Point(630, 453);
            lbltxtDESCRIPTIONCaption.Name = "lbltxtDESCRIPTIONCaption";
            lbltxtDESCRIPTIONCaption.Text = "DESCRIPTION";
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(630, 513);
            this.label41.Name = "label41";
            this.label41.Text = "DRIVER CASH";
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(940, 63);
            this.label43.Name = "label43";
            this.label43.Text = "LOADING CHG";
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(940, 93);
            this.label44.Name = "label44";
            this.label44.Text = "UNLOADING CHG";
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(940, 123);
            this.label45.Name = "label45";
            this.label45.Text = "RST NO";
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(940, 153);
            this.label46.Name = "label46";
            this.label46.Text = "ADBLUE";
            lbltxtTOTQTYCaption.AutoSize = true;
            lbltxtTOTQTYCaption.Location = new System.Drawing.Point(940, 183);
            lbltxtTOTQTYCaption.Name = "lbltxtTOTQTYCaption";
            lbltxtTOTQTYCaption.Text = "TOTAL QTY";
            lbltxtTOTDISCOUNTCaption.AutoSize = true;
            lbltxtTOTDISCOUNTCaption.Location = new System.Drawing.Point(940, 213);
            lbltxtTOTDISCOUNTCaption.Name = "lbltxtTOTDISCOUNTCaption";
            lbltxtTOTDISCOUNTCaption.Text = "TOTAL DISCOUNT";
            lbltxtTAXAMTCaption.AutoSize = true;
            lbltxtTAXAMTCaption.Location = new System.Drawing.Point(940, 243);
            lbltxtTAXAMTCaption.Name = "lbltxtTAXAMTCaption";
            lbltxtTAXAMTCaption.Text = "TAX AMT";
            lbltxtNONTAXAMTCaption.AutoSize = true;
            lbltxtNONTAXAMTCaption.Location = new System.Drawing.Point(940, 273);
            lbltxtNONTAXAMTCaption.Name = "lbltxtNONTAXAMTCaption";
            lbltxtNONTAXAMTCaption.Text = "NON-TAX AMT";
            lbltxtSGSTCaption.AutoSize = true;
            lbltxtSGSTCaption.Location = new System.Drawing.Point(940, 303);
            lbltxtSGSTCaption.Name = "lbltxtSGSTCaption";
            lbltxtSGSTCaption.Text = "SGST";
            lbltxtCGSTCaption.AutoSize = true;
            lbltxtCGSTCaption.Location = new System.Drawing.Point(940, 333);
            lbltxtCGSTCaption.Name = "lbltxtCGSTCaption";
            lbltxtCGSTCaption.Text = "CGST";
            lbltxtIGSTCaption.AutoSize = true;
            lbltxtIGSTCaption.Location = new System.Drawing.Point(940, 363);
            lbltxtIGSTCaption.Name = "lbltxtIGSTCaption";
            lbltxtIGSTCaption.Text = "IGST";
            lbltxtGROSSAMOUNTCaption.AutoSize = true;
            lbltxtGROSSAMOUNTCaption.Location = new System.Drawing.Point(940, 393);
            lbltxtGROSSAMOUNTCaption.Name = "lbltxtGROSSAMOUNTCaption";
            lbltxtGROSSAMOUNTCaption.Text = "GROSS AMOUNT";
            lbltxtROUNDOFFCaption.AutoSize = true;
            lbltxtROUNDOFFCaption.Location = new System.Drawing.Point(940, 423);
            lbltxtROUNDOFFCaption.Name = "lbltxtROUNDOFFCaption";
            lbltxtROUNDOFFCaption.Text = "ROUND OFF";
            lbltxtNETAMOUNTCaption.AutoSize = true;
            lbltxtNETAMOUNTCaption.Location = new System.Drawing.Point(940, 453);
            lbltxtNETAMOUNTCaption.Name = "lbltxtNETAMOUNTCaption";
            lbltxtNETAMOUNTCaption.Text = "NET AMOUNT";
            // 
            // toolStrip
            // 
            toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripClose, this.toolStripNew, this.toolStripPrint, this.toolStripExcel });
            toolStrip.Location = new System.Drawing.Point(0, 0);
            toolStrip.Name = "toolStrip";
            toolStrip.Size = new System.Drawing.Size(1260, 25);
            // 
            // BILTYTOBILLTWO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1260, 940);
            this.Controls.Add(this.dgvVehOwnerList);
            this.Controls.Add(this.dgvSourceList);
            this.Controls.Add(this.dgvDestinationList);
            this.Controls.Add(this.dgvBillToList);
            this.Controls.Add(this.dgvMaterialList);
            this.Controls.Add(this.pbBILLHELP);
            this.Controls.Add(this.pbVEHICLECTB);
            this.Controls.Add(this.pbVEHICLEHELP);
            this.Controls.Add(this.pbBILLTOHELP);
            this.Controls.Add(this.pbPSHELP);
            this.Controls.Add(this.pbREFERSH);
            this.Controls.Add(this.btnVEHCILECTB);
            this.Controls.Add(this.btnTPCTB);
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
            this.Controls.Add(this.label24);
            this.Controls.Add(this.btnSETTADD);
            this.Controls.Add(this.cmbSETTMODE);
            this.Controls.Add(this.txtSETTAMOUNT);
            this.Controls.Add(this.dgvSETTMODE);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnDELETE);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.txtINVOICENO);
            this.Controls.Add(this.txtBILLTOID);
            this.Controls.Add(this.pbSHOW);
            this.Controls.Add(this.pbPRINT);
            this.Controls.Add(this.btnBH);
            this.Controls.Add(this.btnBILTYCTB);
            this.Controls.Add(this.btnADD);
            this.Controls.Add(this.txtGROSSWEIGHT);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.dateCHEQUE);
            this.Controls.Add(this.txtCHEQUE);
            this.Controls.Add(this.lblBankId);
            this.Controls.Add(this.pbBANKHELP);
            this.Controls.Add(this.txtBANKNAME);
            this.Controls.Add(this.txtSETTREMARK);
            this.Controls.Add(this.btnLEDGER);
            this.Controls.Add(this.txtTDSPER);
            this.Controls.Add(this.chkISTDS);
            this.Controls.Add(this.txtTDSAMT);
            this.Controls.Add(this.txtNETAMOUNT);
            this.Controls.Add(this.chkENABLED);
            this.Controls.Add(this.chkISFUEL);
            this.Controls.Add(this.txtISFUELP);
            this.Controls.Add(this.cmbENTRYTYPE);
            this.Controls.Add(this.txtTOTDISCOUNT);
            this.Controls.Add(this.txtISFUELI);
            this.Controls.Add(this.chkISDISCOUNT);
            this.Controls.Add(this.txtSOURCEID);
            this.Controls.Add(this.txtSOURCENAME);
            this.Controls.Add(this.txtDESTINATIONID);
            this.Controls.Add(this.txtDESTINATIONNAME);
            this.Controls.Add(this.dateBilty);
            this.Controls.Add(this.cmbBILLEDTYPE);
            this.Controls.Add(this.txtBILTYNO);
            this.Controls.Add(this.txtHSN);
            this.Controls.Add(this.btnPREVIEW);
            this.Controls.Add(this.txtMATERIAL);
            this.Controls.Add(this.txtINVPREFIX);
            this.Controls.Add(this.cmbHAULTINGAL);
            this.Controls.Add(this.cmbOTHCHGAL);
            this.Controls.Add(this.txtHAULTING);
            this.Controls.Add(this.txtOTHCHG);
            this.Controls.Add(this.txtEXTRALABEL3);
            this.Controls.Add(this.cmbEXTRAAL);
            this.Controls.Add(this.txtEXTRA);
            this.Controls.Add(this.txtEXTRALABEL1);
            this.Controls.Add(this.txtEXTRALABEL2);
            this.Controls.Add(this.txtDieselAmt);
            this.Controls.Add(this.chkAdjFuel);
            this.Controls.Add(this.cmbBILLFORMAT);
            this.Controls.Add(this.txtDESCRIPTION);
            this.Controls.Add(this.chkAdjCash);
            this.Controls.Add(this.txtDriverCash);
            this.Controls.Add(this.txtLOADINGCHG);
            this.Controls.Add(this.txtUNLOADINGCHG);
            this.Controls.Add(this.txtRSTNO);
            this.Controls.Add(this.txtADBLUE);
            this.Controls.Add(this.txtMOIST);
            this.Controls.Add(lblcmbFIRMCaption);
            this.Controls.Add(lbltxtBILTYNOCaption);
            this.Controls.Add(lbltxtINVPREFIXCaption);
            this.Controls.Add(lbltxtINVOICENOCaption);
            this.Controls.Add(lbldateBillCaption);
            this.Controls.Add(lbldateBiltyCaption);
            this.Controls.Add(lblcmbBILLEDTYPECaption);
            this.Controls.Add(lblcmbENTRYTYPECaption);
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
            this.Controls.Add(lbllabel24Caption);
            this.Controls.Add(lblcmbSETTMODECaption);
            this.Controls.Add(lbltxtSETTAMOUNTCaption);
            this.Controls.Add(lblpbSHOWCaption);
            this.Controls.Add(lblpbPRINTCaption);
            this.Controls.Add(lbldateCHEQUECaption);
            this.Controls.Add(lbltxtCHEQUECaption);
            this.Controls.Add(lbllblBankIdCaption);
            this.Controls.Add(lbltxtBANKNAMECaption);
            this.Controls.Add(lbltxtSETTREMARKCaption);
            this.Controls.Add(lbltxtTDSPERCaption);
            this.Controls.Add(lbltxtTDSAMTCaption);
            this.Controls.Add(lbltxtISFUELICaption);
            this.Controls.Add(lblcmbHAULTINGALCaption);
            this.Controls.Add(lblcmbOTHCHGALCaption);
            this.Controls.Add(lbltxtEXTRALABEL3Caption);
            this.Controls.Add(lblcmbEXTRAALCaption);
            this.Controls.Add(lbltxtEXTRALABEL1Caption);
            this.Controls.Add(lbltxtEXTRALABEL2Caption);
            this.Controls.Add(this.label38);
            this.Controls.Add(lbltxtDESCRIPTIONCaption);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.label43);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.label45);
            this.Controls.Add(this.label46);
            this.Controls.Add(lbltxtTOTQTYCaption);
            this.Controls.Add(lbltxtTOTDISCOUNTCaption);
            this.Controls.Add(lbltxtTAXAMTCaption);
            this.Controls.Add(lbltxtNONTAXAMTCaption);
            this.Controls.Add(lbltxtSGSTCaption);
            this.Controls.Add(lbltxtCGSTCaption);
            this.Controls.Add(lbltxtIGSTCaption);
            this.Controls.Add(lbltxtGROSSAMOUNTCaption);
            this.Controls.Add(lbltxtROUNDOFFCaption);
            this.Controls.Add(lbltxtNETAMOUNTCaption);
            this.Controls.Add(toolStrip);
            this.KeyPreview = true;
            this.AutoScroll = true;
            this.Name = "BILTYTOBILLTWO";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GENERATE BILL";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BILLINGFORM_KeyDown);
            this.Load += new System.EventHandler(this.BILLINGFORM_Load);
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBILL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSETTMODE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehOwnerList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSourceList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDestinationList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBillToList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
