// AUTO-LAYOUT: plain layout for the controls this form's code uses (its original layout code is lost).
namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class DEBITNOTEENTRY
    {
        /// <summary>
        /// Creates, places and wires every control of the debit note entry form.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.label11 = new System.Windows.Forms.Label();
            this.dgvITEM = new System.Windows.Forms.DataGridView();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.btnRESET = new System.Windows.Forms.Button();
            this.btnDELETE = new System.Windows.Forms.Button();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.rbtnNEW = new System.Windows.Forms.RadioButton();
            this.rbtnMODIFY = new System.Windows.Forms.RadioButton();
            this.txtREFERENCENO = new System.Windows.Forms.TextBox();
            this.txtPURCOST = new System.Windows.Forms.TextBox();
            this.cmbTAX = new System.Windows.Forms.ComboBox();
            this.txtQUANTITY = new System.Windows.Forms.TextBox();
            this.txtTOTQTY = new System.Windows.Forms.TextBox();
            this.txtTAXAMT = new System.Windows.Forms.TextBox();
            this.txtNONTAXAMT = new System.Windows.Forms.TextBox();
            this.txtSGST = new System.Windows.Forms.TextBox();
            this.txtCGST = new System.Windows.Forms.TextBox();
            this.txtIGST = new System.Windows.Forms.TextBox();
            this.txtGROSSAMOUNT = new System.Windows.Forms.TextBox();
            this.pbREFHELP = new System.Windows.Forms.PictureBox();
            this.txtROUNDOFF = new System.Windows.Forms.TextBox();
            this.btnADD = new System.Windows.Forms.Button();
            this.txtSUPPLIERNAME = new System.Windows.Forms.TextBox();
            this.txtINVOICENO = new System.Windows.Forms.TextBox();
            this.txtAMOUNT = new System.Windows.Forms.TextBox();
            this.txtMRP = new System.Windows.Forms.TextBox();
            this.txtSUPPLIERID = new System.Windows.Forms.TextBox();
            this.txtVEHICLENO = new System.Windows.Forms.TextBox();
            this.cmbFIRM = new System.Windows.Forms.ComboBox();
            this.chkSAMEASREF = new System.Windows.Forms.CheckBox();
            this.btnLEDGER = new System.Windows.Forms.Button();
            this.txtREMARK = new System.Windows.Forms.TextBox();
            this.chkISLEDGER = new System.Windows.Forms.CheckBox();
            this.txtPARTICULAR = new System.Windows.Forms.TextBox();
            this.dateINVENTRY = new System.Windows.Forms.DateTimePicker();
            this.dgvSupplierList = new System.Windows.Forms.DataGridView();
            this.dgvVehOwnerList = new System.Windows.Forms.DataGridView();
            this.dgvMaterialList = new System.Windows.Forms.DataGridView();
            this.dateINVOICE = new System.Windows.Forms.DateTimePicker();
            this.pbPRINT = new System.Windows.Forms.PictureBox();
            this.pbSHOW = new System.Windows.Forms.PictureBox();
            System.Windows.Forms.DataGridViewButtonColumn dgvITEMCol0 = new System.Windows.Forms.DataGridViewButtonColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.Label lblcmbFIRMCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtREFERENCENOCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtINVOICENOCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbldateINVENTRYCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbldateINVOICECaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtSUPPLIERIDCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtVEHICLENOCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtPARTICULARCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtMRPCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtPURCOSTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtQUANTITYCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtAMOUNTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblcmbTAXCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbllabel11Caption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblpbPRINTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblpbSHOWCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtTOTQTYCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtTAXAMTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtNONTAXAMTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtSGSTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtCGSTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtIGSTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtGROSSAMOUNTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtROUNDOFFCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtREMARKCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.ToolStrip toolStrip = new System.Windows.Forms.ToolStrip();
            toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvITEM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSupplierList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehOwnerList)).BeginInit();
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
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(150, 450);
            this.label11.Size = new System.Drawing.Size(180, 24);
            this.label11.Name = "label11";
            this.label11.Text = "0";
            // 
            // dgvITEM
            // 
            this.dgvITEM.Location = new System.Drawing.Point(10, 486);
            this.dgvITEM.Size = new System.Drawing.Size(1110, 220);
            this.dgvITEM.Name = "dgvITEM";
            this.dgvITEM.AllowUserToAddRows = false;
            this.dgvITEM.AllowUserToDeleteRows = false;
            this.dgvITEM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvITEM.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { dgvITEMCol0, dgvITEMCol1, dgvITEMCol2, dgvITEMCol3, dgvITEMCol4, dgvITEMCol5, dgvITEMCol6, dgvITEMCol7, dgvITEMCol8, dgvITEMCol9, dgvITEMCol10, dgvITEMCol11, dgvITEMCol12, dgvITEMCol13, dgvITEMCol14, dgvITEMCol15, dgvITEMCol16, dgvITEMCol17, dgvITEMCol18, dgvITEMCol19, dgvITEMCol20, dgvITEMCol21, dgvITEMCol22, dgvITEMCol23 });
            this.dgvITEM.TabIndex = 0;
            this.dgvITEM.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvITEM_CellContentClick);
            // 
            // btnSAVE
            // 
            this.btnSAVE.Location = new System.Drawing.Point(10, 714);
            this.btnSAVE.Size = new System.Drawing.Size(100, 30);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.TabIndex = 1;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // btnRESET
            // 
            this.btnRESET.Location = new System.Drawing.Point(120, 714);
            this.btnRESET.Size = new System.Drawing.Size(100, 30);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Text = "RESET";
            this.btnRESET.TabIndex = 2;
            this.btnRESET.Click += new System.EventHandler(this.btnRESET_Click);
            // 
            // btnDELETE
            // 
            this.btnDELETE.Location = new System.Drawing.Point(230, 714);
            this.btnDELETE.Size = new System.Drawing.Size(100, 30);
            this.btnDELETE.Name = "btnDELETE";
            this.btnDELETE.Text = "DELETE";
            this.btnDELETE.TabIndex = 3;
            this.btnDELETE.Click += new System.EventHandler(this.btnDELETE_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.Location = new System.Drawing.Point(340, 714);
            this.btnCLOSE.Size = new System.Drawing.Size(100, 30);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TabIndex = 4;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // rbtnNEW
            // 
            this.rbtnNEW.Location = new System.Drawing.Point(150, 30);
            this.rbtnNEW.Size = new System.Drawing.Size(110, 24);
            this.rbtnNEW.Name = "rbtnNEW";
            this.rbtnNEW.Text = "NEW";
            this.rbtnNEW.Checked = true;
            this.rbtnNEW.TabIndex = 5;
            this.rbtnNEW.CheckedChanged += new System.EventHandler(this.rbtnNEW_CheckedChanged);
            // 
            // rbtnMODIFY
            // 
            this.rbtnMODIFY.Location = new System.Drawing.Point(270, 30);
            this.rbtnMODIFY.Size = new System.Drawing.Size(110, 24);
            this.rbtnMODIFY.Name = "rbtnMODIFY";
            this.rbtnMODIFY.Text = "MODIFY";
            this.rbtnMODIFY.TabIndex = 6;
            this.rbtnMODIFY.CheckedChanged += new System.EventHandler(this.rbtnMODIFY_CheckedChanged);
            // 
            // txtREFERENCENO
            // 
            this.txtREFERENCENO.Location = new System.Drawing.Point(150, 90);
            this.txtREFERENCENO.Size = new System.Drawing.Size(90, 24);
            this.txtREFERENCENO.Name = "txtREFERENCENO";
            this.txtREFERENCENO.TabIndex = 7;
            // 
            // txtPURCOST
            // 
            this.txtPURCOST.Location = new System.Drawing.Point(150, 330);
            this.txtPURCOST.Size = new System.Drawing.Size(180, 24);
            this.txtPURCOST.Name = "txtPURCOST";
            this.txtPURCOST.Text = "0";
            this.txtPURCOST.TabIndex = 8;
            this.txtPURCOST.Leave += new System.EventHandler(this.txtPURCOST_Leave);
            this.txtPURCOST.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPURCOST_KeyPress);
            // 
            // cmbTAX
            // 
            this.cmbTAX.Location = new System.Drawing.Point(150, 420);
            this.cmbTAX.Size = new System.Drawing.Size(180, 24);
            this.cmbTAX.Name = "cmbTAX";
            this.cmbTAX.TabIndex = 9;
            // 
            // txtQUANTITY
            // 
            this.txtQUANTITY.Location = new System.Drawing.Point(150, 360);
            this.txtQUANTITY.Size = new System.Drawing.Size(180, 24);
            this.txtQUANTITY.Name = "txtQUANTITY";
            this.txtQUANTITY.Text = "1";
            this.txtQUANTITY.TabIndex = 10;
            this.txtQUANTITY.Leave += new System.EventHandler(this.txtQUANTITY_Leave);
            this.txtQUANTITY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQUANTITY_KeyPress);
            // 
            // txtTOTQTY
            // 
            this.txtTOTQTY.Location = new System.Drawing.Point(710, 180);
            this.txtTOTQTY.Size = new System.Drawing.Size(180, 24);
            this.txtTOTQTY.Name = "txtTOTQTY";
            this.txtTOTQTY.TabIndex = 11;
            // 
            // txtTAXAMT
            // 
            this.txtTAXAMT.Location = new System.Drawing.Point(710, 210);
            this.txtTAXAMT.Size = new System.Drawing.Size(180, 24);
            this.txtTAXAMT.Name = "txtTAXAMT";
            this.txtTAXAMT.TabIndex = 12;
            // 
            // txtNONTAXAMT
            // 
            this.txtNONTAXAMT.Location = new System.Drawing.Point(710, 240);
            this.txtNONTAXAMT.Size = new System.Drawing.Size(180, 24);
            this.txtNONTAXAMT.Name = "txtNONTAXAMT";
            this.txtNONTAXAMT.TabIndex = 13;
            // 
            // txtSGST
            // 
            this.txtSGST.Location = new System.Drawing.Point(710, 270);
            this.txtSGST.Size = new System.Drawing.Size(180, 24);
            this.txtSGST.Name = "txtSGST";
            this.txtSGST.TabIndex = 14;
            // 
            // txtCGST
            // 
            this.txtCGST.Location = new System.Drawing.Point(710, 300);
            this.txtCGST.Size = new System.Drawing.Size(180, 24);
            this.txtCGST.Name = "txtCGST";
            this.txtCGST.TabIndex = 15;
            // 
            // txtIGST
            // 
            this.txtIGST.Location = new System.Drawing.Point(710, 330);
            this.txtIGST.Size = new System.Drawing.Size(180, 24);
            this.txtIGST.Name = "txtIGST";
            this.txtIGST.TabIndex = 16;
            // 
            // txtGROSSAMOUNT
            // 
            this.txtGROSSAMOUNT.Location = new System.Drawing.Point(710, 360);
            this.txtGROSSAMOUNT.Size = new System.Drawing.Size(180, 24);
            this.txtGROSSAMOUNT.Name = "txtGROSSAMOUNT";
            this.txtGROSSAMOUNT.TabIndex = 17;
            // 
            // pbREFHELP
            // 
            this.pbREFHELP.Location = new System.Drawing.Point(246, 90);
            this.pbREFHELP.Size = new System.Drawing.Size(22, 22);
            this.pbREFHELP.Name = "pbREFHELP";
            this.pbREFHELP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbREFHELP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbREFHELP.TabStop = false;
            this.pbREFHELP.TabIndex = 18;
            this.pbREFHELP.Click += new System.EventHandler(this.pbREFHELP_Click);
            // 
            // txtROUNDOFF
            // 
            this.txtROUNDOFF.Location = new System.Drawing.Point(710, 390);
            this.txtROUNDOFF.Size = new System.Drawing.Size(180, 24);
            this.txtROUNDOFF.Name = "txtROUNDOFF";
            this.txtROUNDOFF.TabIndex = 19;
            // 
            // btnADD
            // 
            this.btnADD.Location = new System.Drawing.Point(450, 714);
            this.btnADD.Size = new System.Drawing.Size(100, 30);
            this.btnADD.Name = "btnADD";
            this.btnADD.Text = "ADD";
            this.btnADD.TabIndex = 20;
            this.btnADD.Click += new System.EventHandler(this.btnADD_Click);
            // 
            // txtSUPPLIERNAME
            // 
            this.txtSUPPLIERNAME.Location = new System.Drawing.Point(246, 210);
            this.txtSUPPLIERNAME.Size = new System.Drawing.Size(304, 24);
            this.txtSUPPLIERNAME.Name = "txtSUPPLIERNAME";
            this.txtSUPPLIERNAME.TabIndex = 21;
            this.txtSUPPLIERNAME.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSUPPLIERNAME_KeyPress);
            this.txtSUPPLIERNAME.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSUPPLIERNAME_KeyDown);
            // 
            // txtINVOICENO
            // 
            this.txtINVOICENO.Location = new System.Drawing.Point(150, 120);
            this.txtINVOICENO.Size = new System.Drawing.Size(180, 24);
            this.txtINVOICENO.Name = "txtINVOICENO";
            this.txtINVOICENO.TabIndex = 22;
            this.txtINVOICENO.Leave += new System.EventHandler(this.txtINVOICENO_Leave);
            this.txtINVOICENO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtINVOICENO_KeyPress);
            // 
            // txtAMOUNT
            // 
            this.txtAMOUNT.Location = new System.Drawing.Point(150, 390);
            this.txtAMOUNT.Size = new System.Drawing.Size(180, 24);
            this.txtAMOUNT.Name = "txtAMOUNT";
            this.txtAMOUNT.Text = "0.00";
            this.txtAMOUNT.TabIndex = 23;
            this.txtAMOUNT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAMOUNT_KeyPress);
            // 
            // txtMRP
            // 
            this.txtMRP.Location = new System.Drawing.Point(150, 300);
            this.txtMRP.Size = new System.Drawing.Size(180, 24);
            this.txtMRP.Name = "txtMRP";
            this.txtMRP.Text = "0";
            this.txtMRP.TabIndex = 24;
            this.txtMRP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMRP_KeyPress);
            // 
            // txtSUPPLIERID
            // 
            this.txtSUPPLIERID.Location = new System.Drawing.Point(150, 210);
            this.txtSUPPLIERID.Size = new System.Drawing.Size(90, 24);
            this.txtSUPPLIERID.Name = "txtSUPPLIERID";
            this.txtSUPPLIERID.TabIndex = 25;
            this.txtSUPPLIERID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSUPPLIERID_KeyPress);
            this.txtSUPPLIERID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSUPPLIERID_KeyDown);
            this.txtSUPPLIERID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtSUPPLIERID_PreviewKeyDown);
            this.txtSUPPLIERID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSUPPLIERID_KeyUp);
            this.txtSUPPLIERID.Leave += new System.EventHandler(this.txtSUPPLIERID_Leave);
            // 
            // txtVEHICLENO
            // 
            this.txtVEHICLENO.Location = new System.Drawing.Point(150, 240);
            this.txtVEHICLENO.Size = new System.Drawing.Size(180, 24);
            this.txtVEHICLENO.Name = "txtVEHICLENO";
            this.txtVEHICLENO.TabIndex = 26;
            this.txtVEHICLENO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVEHICLENO_KeyPress);
            this.txtVEHICLENO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVEHICLENO_KeyDown);
            this.txtVEHICLENO.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtVEHICLENO_PreviewKeyDown);
            this.txtVEHICLENO.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtVEHICLENO_KeyUp);
            this.txtVEHICLENO.Leave += new System.EventHandler(this.txtVEHICLENO_Leave);
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.Location = new System.Drawing.Point(150, 60);
            this.cmbFIRM.Size = new System.Drawing.Size(180, 24);
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.TabIndex = 27;
            this.cmbFIRM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFIRM_KeyDown);
            this.cmbFIRM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFIRM_KeyPress);
            this.cmbFIRM.TextChanged += new System.EventHandler(this.cmbFIRM_TextChanged);
            // 
            // chkSAMEASREF
            // 
            this.chkSAMEASREF.Location = new System.Drawing.Point(580, 60);
            this.chkSAMEASREF.Size = new System.Drawing.Size(280, 24);
            this.chkSAMEASREF.Name = "chkSAMEASREF";
            this.chkSAMEASREF.Text = "SAMEASREF";
            this.chkSAMEASREF.TabIndex = 28;
            this.chkSAMEASREF.CheckedChanged += new System.EventHandler(this.chkSAMEASREF_CheckedChanged);
            // 
            // btnLEDGER
            // 
            this.btnLEDGER.Location = new System.Drawing.Point(560, 714);
            this.btnLEDGER.Size = new System.Drawing.Size(100, 30);
            this.btnLEDGER.Name = "btnLEDGER";
            this.btnLEDGER.Text = "LEDGER";
            this.btnLEDGER.TabIndex = 29;
            this.btnLEDGER.Click += new System.EventHandler(this.btnLEDGER_Click);
            // 
            // txtREMARK
            // 
            this.txtREMARK.Location = new System.Drawing.Point(710, 420);
            this.txtREMARK.Size = new System.Drawing.Size(180, 24);
            this.txtREMARK.Name = "txtREMARK";
            this.txtREMARK.TabIndex = 30;
            // 
            // chkISLEDGER
            // 
            this.chkISLEDGER.Location = new System.Drawing.Point(580, 90);
            this.chkISLEDGER.Size = new System.Drawing.Size(280, 24);
            this.chkISLEDGER.Name = "chkISLEDGER";
            this.chkISLEDGER.Text = "ISLEDGER";
            this.chkISLEDGER.Checked = true;
            this.chkISLEDGER.TabIndex = 31;
            // 
            // txtPARTICULAR
            // 
            this.txtPARTICULAR.Location = new System.Drawing.Point(150, 270);
            this.txtPARTICULAR.Size = new System.Drawing.Size(180, 24);
            this.txtPARTICULAR.Name = "txtPARTICULAR";
            this.txtPARTICULAR.TabIndex = 32;
            this.txtPARTICULAR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPARTICULAR_KeyPress);
            this.txtPARTICULAR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPARTICULAR_KeyDown);
            this.txtPARTICULAR.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtPARTICULAR_PreviewKeyDown);
            this.txtPARTICULAR.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPARTICULAR_KeyUp);
            this.txtPARTICULAR.Leave += new System.EventHandler(this.txtPARTICULAR_Leave);
            // 
            // dateINVENTRY
            // 
            this.dateINVENTRY.Location = new System.Drawing.Point(150, 150);
            this.dateINVENTRY.Size = new System.Drawing.Size(180, 24);
            this.dateINVENTRY.Name = "dateINVENTRY";
            this.dateINVENTRY.CustomFormat = "dd/MM/yyyy";
            this.dateINVENTRY.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateINVENTRY.TabIndex = 33;
            // 
            // dgvSupplierList
            // 
            this.dgvSupplierList.Location = new System.Drawing.Point(150, 236);
            this.dgvSupplierList.Size = new System.Drawing.Size(520, 170);
            this.dgvSupplierList.Name = "dgvSupplierList";
            this.dgvSupplierList.AllowUserToAddRows = false;
            this.dgvSupplierList.AllowUserToDeleteRows = false;
            this.dgvSupplierList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSupplierList.ReadOnly = true;
            this.dgvSupplierList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSupplierList.Visible = false;
            this.dgvSupplierList.TabIndex = 34;
            this.dgvSupplierList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvSupplierList_DataBindingComplete);
            this.dgvSupplierList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvSupplierList_KeyDown);
            // 
            // dgvVehOwnerList
            // 
            this.dgvVehOwnerList.Location = new System.Drawing.Point(150, 266);
            this.dgvVehOwnerList.Size = new System.Drawing.Size(520, 170);
            this.dgvVehOwnerList.Name = "dgvVehOwnerList";
            this.dgvVehOwnerList.AllowUserToAddRows = false;
            this.dgvVehOwnerList.AllowUserToDeleteRows = false;
            this.dgvVehOwnerList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVehOwnerList.ReadOnly = true;
            this.dgvVehOwnerList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvVehOwnerList.Visible = false;
            this.dgvVehOwnerList.TabIndex = 35;
            this.dgvVehOwnerList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvVehOwnerList_DataBindingComplete);
            this.dgvVehOwnerList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvVehOwnerList_KeyDown);
            // 
            // dgvMaterialList
            // 
            this.dgvMaterialList.Location = new System.Drawing.Point(150, 296);
            this.dgvMaterialList.Size = new System.Drawing.Size(520, 170);
            this.dgvMaterialList.Name = "dgvMaterialList";
            this.dgvMaterialList.AllowUserToAddRows = false;
            this.dgvMaterialList.AllowUserToDeleteRows = false;
            this.dgvMaterialList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMaterialList.ReadOnly = true;
            this.dgvMaterialList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMaterialList.Visible = false;
            this.dgvMaterialList.TabIndex = 36;
            this.dgvMaterialList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvMaterialList_DataBindingComplete);
            this.dgvMaterialList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvMaterialList_KeyDown);
            // 
            // dateINVOICE
            // 
            this.dateINVOICE.Location = new System.Drawing.Point(150, 180);
            this.dateINVOICE.Size = new System.Drawing.Size(180, 24);
            this.dateINVOICE.Name = "dateINVOICE";
            this.dateINVOICE.CustomFormat = "dd/MM/yyyy";
            this.dateINVOICE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateINVOICE.TabIndex = 37;
            // 
            // pbPRINT
            // 
            this.pbPRINT.Location = new System.Drawing.Point(710, 120);
            this.pbPRINT.Size = new System.Drawing.Size(22, 22);
            this.pbPRINT.Name = "pbPRINT";
            this.pbPRINT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbPRINT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbPRINT.TabStop = false;
            this.pbPRINT.TabIndex = 38;
            this.pbPRINT.Click += new System.EventHandler(this.pbPRINT_Click);
            // 
            // pbSHOW
            // 
            this.pbSHOW.Location = new System.Drawing.Point(710, 150);
            this.pbSHOW.Size = new System.Drawing.Size(22, 22);
            this.pbSHOW.Name = "pbSHOW";
            this.pbSHOW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbSHOW.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbSHOW.TabStop = false;
            this.pbSHOW.TabIndex = 39;
            this.pbSHOW.Click += new System.EventHandler(this.pbSHOW_Click);
            // 
            // dgvITEMCol0
            // 
            dgvITEMCol0.HeaderText = "DEL";
            dgvITEMCol0.Name = "dgvITEMCol0";
            dgvITEMCol0.Text = "X";
            dgvITEMCol0.UseColumnTextForButtonValue = true;
            dgvITEMCol0.Width = 40;
            // 
            // dgvITEMCol1
            // 
            dgvITEMCol1.HeaderText = "SNO";
            dgvITEMCol1.Name = "TH_SNO";
            // 
            // dgvITEMCol2
            // 
            dgvITEMCol2.HeaderText = "VEHICLE NO";
            dgvITEMCol2.Name = "TH_VehicleNo";
            // 
            // dgvITEMCol3
            // 
            dgvITEMCol3.HeaderText = "PARTICULAR";
            dgvITEMCol3.Name = "TH_PARTICULAR";
            // 
            // dgvITEMCol4
            // 
            dgvITEMCol4.HeaderText = "MRP";
            dgvITEMCol4.Name = "TH_MRP";
            // 
            // dgvITEMCol5
            // 
            dgvITEMCol5.HeaderText = "RATE";
            dgvITEMCol5.Name = "TH_RATE";
            // 
            // dgvITEMCol6
            // 
            dgvITEMCol6.HeaderText = "QUANTITY";
            dgvITEMCol6.Name = "TH_QUANTITY";
            // 
            // dgvITEMCol7
            // 
            dgvITEMCol7.HeaderText = "DISCPER";
            dgvITEMCol7.Name = "TH_DISCPER";
            // 
            // dgvITEMCol8
            // 
            dgvITEMCol8.HeaderText = "DISCAMT";
            dgvITEMCol8.Name = "TH_DISCAMT";
            // 
            // dgvITEMCol9
            // 
            dgvITEMCol9.HeaderText = "AMOUNT";
            dgvITEMCol9.Name = "TH_AMOUNT";
            // 
            // dgvITEMCol10
            // 
            dgvITEMCol10.HeaderText = "TAXCODE";
            dgvITEMCol10.Name = "TH_TAXCODE";
            // 
            // dgvITEMCol11
            // 
            dgvITEMCol11.HeaderText = "TAXPER";
            dgvITEMCol11.Name = "TH_TAXPER";
            // 
            // dgvITEMCol12
            // 
            dgvITEMCol12.HeaderText = "TAX AMT";
            dgvITEMCol12.Name = "TH_TAXAMT";
            // 
            // dgvITEMCol13
            // 
            dgvITEMCol13.HeaderText = "NON-TAX AMT";
            dgvITEMCol13.Name = "TH_NONTAXAMT";
            // 
            // dgvITEMCol14
            // 
            dgvITEMCol14.HeaderText = "TAX";
            dgvITEMCol14.Name = "TH_TAX";
            // 
            // dgvITEMCol15
            // 
            dgvITEMCol15.HeaderText = "SGSTPER";
            dgvITEMCol15.Name = "TH_SGSTPER";
            // 
            // dgvITEMCol16
            // 
            dgvITEMCol16.HeaderText = "SGSTAMT";
            dgvITEMCol16.Name = "TH_SGSTAMT";
            // 
            // dgvITEMCol17
            // 
            dgvITEMCol17.HeaderText = "CGSTPER";
            dgvITEMCol17.Name = "TH_CGSTPER";
            // 
            // dgvITEMCol18
            // 
            dgvITEMCol18.HeaderText = "CGSTAMT";
            dgvITEMCol18.Name = "TH_CGSTAMT";
            // 
            // dgvITEMCol19
            // 
            dgvITEMCol19.HeaderText = "CESSPER";
            dgvITEMCol19.Name = "TH_CESSPER";
            // 
            // dgvITEMCol20
            // 
            dgvITEMCol20.HeaderText = "CESSAMT";
            dgvITEMCol20.Name = "TH_CESSAMT";
            // 
            // dgvITEMCol21
            // 
            dgvITEMCol21.HeaderText = "TRIP TYPE";
            dgvITEMCol21.Name = "TH_TripType";
            // 
            // dgvITEMCol22
            // 
            dgvITEMCol22.HeaderText = "UOM";
            dgvITEMCol22.Name = "TH_UOM";
            // 
            // dgvITEMCol23
            // 
            dgvITEMCol23.HeaderText = "ERTRIP REMARK";
            dgvITEMCol23.Name = "TH_ERTripRemark";
            lblcmbFIRMCaption.AutoSize = true;
            lblcmbFIRMCaption.Location = new System.Drawing.Point(10, 63);
            lblcmbFIRMCaption.Name = "lblcmbFIRMCaption";
            lblcmbFIRMCaption.Text = "FIRM";
            lbltxtREFERENCENOCaption.AutoSize = true;
            lbltxtREFERENCENOCaption.Location = new System.Drawing.Point(10, 93);
            lbltxtREFERENCENOCaption.Name = "lbltxtREFERENCENOCaption";
            lbltxtREFERENCENOCaption.Text = "REFERENCE NO";
            lbltxtINVOICENOCaption.AutoSize = true;
            lbltxtINVOICENOCaption.Location = new System.Drawing.Point(10, 123);
            lbltxtINVOICENOCaption.Name = "lbltxtINVOICENOCaption";
            lbltxtINVOICENOCaption.Text = "INVOICE NO";
            lbldateINVENTRYCaption.AutoSize = true;
            lbldateINVENTRYCaption.Location = new System.Drawing.Point(10, 153);
            lbldateINVENTRYCaption.Name = "lbldateINVENTRYCaption";
            lbldateINVENTRYCaption.Text = "ENTRY DATE";
            lbldateINVOICECaption.AutoSize = true;
            lbldateINVOICECaption.Location = new System.Drawing.Point(10, 183);
            lbldateINVOICECaption.Name = "lbldateINVOICECaption";
            lbldateINVOICECaption.Text = "INVOICE DATE";
            lbltxtSUPPLIERIDCaption.AutoSize = true;
            lbltxtSUPPLIERIDCaption.Location = new System.Drawing.Point(10, 213);
            lbltxtSUPPLIERIDCaption.Name = "lbltxtSUPPLIERIDCaption";
            lbltxtSUPPLIERIDCaption.Text = "SUPPLIER";
            lbltxtVEHICLENOCaption.AutoSize = true;
            lbltxtVEHICLENOCaption.Location = new System.Drawing.Point(10, 243);
            lbltxtVEHICLENOCaption.Name = "lbltxtVEHICLENOCaption";
            lbltxtVEHICLENOCaption.Text = "VEHICLE NO";
            lbltxtPARTICULARCaption.AutoSize = true;
            lbltxtPARTICULARCaption.Location = new System.Drawing.Point(10, 273);
            lbltxtPARTICULARCaption.Name = "lbltxtPARTICULARCaption";
            lbltxtPARTICULARCaption.Text = "PARTICULAR";
            lbltxtMRPCaption.AutoSize = true;
            lbltxtMRPCaption.Location = new System.Drawing.Point(10, 303);
            lbltxtMRPCaption.Name = "lbltxtMRPCaption";
            lbltxtMRPCaption.Text = "MRP";
            lbltxtPURCOSTCaption.AutoSize = true;
            lbltxtPURCOSTCaption.Location = new System.Drawing.Point(10, 333);
            lbltxtPURCOSTCaption.Name = "lbltxtPURCOSTCaption";
            lbltxtPURCOSTCaption.Text = "PUR. COST";
            lbltxtQUANTITYCaption.AutoSize = true;
            lbltxtQUANTITYCaption.Location = new System.Drawing.Point(10, 363);
            lbltxtQUANTITYCaption.Name = "lbltxtQUANTITYCaption";
            lbltxtQUANTITYCaption.Text = "QUANTITY";
            lbltxtAMOUNTCaption.AutoSize = true;
            lbltxtAMOUNTCaption.Location = new System.Drawing.Point(10, 393);
            lbltxtAMOUNTCaption.Name = "lbltxtAMOUNTCaption";
            lbltxtAMOUNTCaption.Text = "AMOUNT";
            lblcmbTAXCaption.AutoSize = true;
            lblcmbTAXCaption.Location = new System.Drawing.Point(10, 423);
            lblcmbTAXCaption.Name = "lblcmbTAXCaption";
            lblcmbTAXCaption.Text = "TAX";
            lbllabel11Caption.AutoSize = true;
            lbllabel11Caption.Location = new System.Drawing.Point(10, 453);
            lbllabel11Caption.Name = "lbllabel11Caption";
            lbllabel11Caption.Text = "0";
            lblpbPRINTCaption.AutoSize = true;
            lblpbPRINTCaption.Location = new System.Drawing.Point(570, 123);
            lblpbPRINTCaption.Name = "lblpbPRINTCaption";
            lblpbPRINTCaption.Text = "PRINT";
            lblpbSHOWCaption.AutoSize = true;
            lblpbSHOWCaption.Location = new System.Drawing.Point(570, 153);
            lblpbSHOWCaption.Name = "lblpbSHOWCaption";
            lblpbSHOWCaption.Text = "SHOW";
            lbltxtTOTQTYCaption.AutoSize = true;
            lbltxtTOTQTYCaption.Location = new System.Drawing.Point(570, 183);
            lbltxtTOTQTYCaption.Name = "lbltxtTOTQTYCaption";
            lbltxtTOTQTYCaption.Text = "TOTAL QTY";
            lbltxtTAXAMTCaption.AutoSize = true;
            lbltxtTAXAMTCaption.Location = new System.Drawing.Point(570, 213);
            lbltxtTAXAMTCaption.Name = "lbltxtTAXAMTCaption";
            lbltxtTAXAMTCaption.Text = "TAX AMT";
            lbltxtNONTAXAMTCaption.AutoSize = true;
            lbltxtNONTAXAMTCaption.Location = new System.Drawing.Point(570, 243);
            lbltxtNONTAXAMTCaption.Name = "lbltxtNONTAXAMTCaption";
            lbltxtNONTAXAMTCaption.Text = "NON-TAX AMT";
            lbltxtSGSTCaption.AutoSize = true;
            lbltxtSGSTCaption.Location = new System.Drawing.Point(570, 273);
            lbltxtSGSTCaption.Name = "lbltxtSGSTCaption";
            lbltxtSGSTCaption.Text = "SGST";
            lbltxtCGSTCaption.AutoSize = true;
            lbltxtCGSTCaption.Location = new System.Drawing.Point(570, 303);
            lbltxtCGSTCaption.Name = "lbltxtCGSTCaption";
            lbltxtCGSTCaption.Text = "CGST";
            lbltxtIGSTCaption.AutoSize = true;
            lbltxtIGSTCaption.Location = new System.Drawing.Point(570, 333);
            lbltxtIGSTCaption.Name = "lbltxtIGSTCaption";
            lbltxtIGSTCaption.Text = "IGST";
            lbltxtGROSSAMOUNTCaption.AutoSize = true;
            lbltxtGROSSAMOUNTCaption.Location = new System.Drawing.Point(570, 363);
            lbltxtGROSSAMOUNTCaption.Name = "lbltxtGROSSAMOUNTCaption";
            lbltxtGROSSAMOUNTCaption.Text = "GROSS AMOUNT";
            lbltxtROUNDOFFCaption.AutoSize = true;
            lbltxtROUNDOFFCaption.Location = new System.Drawing.Point(570, 393);
            lbltxtROUNDOFFCaption.Name = "lbltxtROUNDOFFCaption";
            lbltxtROUNDOFFCaption.Text = "ROUND OFF";
            lbltxtREMARKCaption.AutoSize = true;
            lbltxtREMARKCaption.Location = new System.Drawing.Point(570, 423);
            lbltxtREMARKCaption.Name = "lbltxtREMARKCaption";
            lbltxtREMARKCaption.Text = "REMARK";
            // 
            // toolStrip
            // 
            toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripClose, this.toolStripNew });
            toolStrip.Location = new System.Drawing.Point(0, 0);
            toolStrip.Name = "toolStrip";
            toolStrip.Size = new System.Drawing.Size(1140, 25);
            // 
            // DEBITNOTEENTRY
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1140, 762);
            this.Controls.Add(this.dgvSupplierList);
            this.Controls.Add(this.dgvVehOwnerList);
            this.Controls.Add(this.dgvMaterialList);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.dgvITEM);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnDELETE);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.rbtnNEW);
            this.Controls.Add(this.rbtnMODIFY);
            this.Controls.Add(this.txtREFERENCENO);
            this.Controls.Add(this.txtPURCOST);
            this.Controls.Add(this.cmbTAX);
            this.Controls.Add(this.txtQUANTITY);
            this.Controls.Add(this.txtTOTQTY);
            this.Controls.Add(this.txtTAXAMT);
            this.Controls.Add(this.txtNONTAXAMT);
            this.Controls.Add(this.txtSGST);
            this.Controls.Add(this.txtCGST);
            this.Controls.Add(this.txtIGST);
            this.Controls.Add(this.txtGROSSAMOUNT);
            this.Controls.Add(this.pbREFHELP);
            this.Controls.Add(this.txtROUNDOFF);
            this.Controls.Add(this.btnADD);
            this.Controls.Add(this.txtSUPPLIERNAME);
            this.Controls.Add(this.txtINVOICENO);
            this.Controls.Add(this.txtAMOUNT);
            this.Controls.Add(this.txtMRP);
            this.Controls.Add(this.txtSUPPLIERID);
            this.Controls.Add(this.txtVEHICLENO);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.chkSAMEASREF);
            this.Controls.Add(this.btnLEDGER);
            this.Controls.Add(this.txtREMARK);
            this.Controls.Add(this.chkISLEDGER);
            this.Controls.Add(this.txtPARTICULAR);
            this.Controls.Add(this.dateINVENTRY);
            this.Controls.Add(this.dateINVOICE);
            this.Controls.Add(this.pbPRINT);
            this.Controls.Add(this.pbSHOW);
            this.Controls.Add(lblcmbFIRMCaption);
            this.Controls.Add(lbltxtREFERENCENOCaption);
            this.Controls.Add(lbltxtINVOICENOCaption);
            this.Controls.Add(lbldateINVENTRYCaption);
            this.Controls.Add(lbldateINVOICECaption);
            this.Controls.Add(lbltxtSUPPLIERIDCaption);
            this.Controls.Add(lbltxtVEHICLENOCaption);
            this.Controls.Add(lbltxtPARTICULARCaption);
            this.Controls.Add(lbltxtMRPCaption);
            this.Controls.Add(lbltxtPURCOSTCaption);
            this.Controls.Add(lbltxtQUANTITYCaption);
            this.Controls.Add(lbltxtAMOUNTCaption);
            this.Controls.Add(lblcmbTAXCaption);
            this.Controls.Add(lbllabel11Caption);
            this.Controls.Add(lblpbPRINTCaption);
            this.Controls.Add(lblpbSHOWCaption);
            this.Controls.Add(lbltxtTOTQTYCaption);
            this.Controls.Add(lbltxtTAXAMTCaption);
            this.Controls.Add(lbltxtNONTAXAMTCaption);
            this.Controls.Add(lbltxtSGSTCaption);
            this.Controls.Add(lbltxtCGSTCaption);
            this.Controls.Add(lbltxtIGSTCaption);
            this.Controls.Add(lbltxtGROSSAMOUNTCaption);
            this.Controls.Add(lbltxtROUNDOFFCaption);
            this.Controls.Add(lbltxtREMARKCaption);
            this.Controls.Add(toolStrip);
            this.KeyPreview = true;
            this.AutoScroll = true;
            this.Name = "DEBITNOTEENTRY";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DEBIT NOTE ENTRY";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DEBITNOTEENTRY_KeyDown);
            this.Load += new System.EventHandler(this.DEBITNOTEENTRY_Load);
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvITEM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSupplierList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehOwnerList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
