// Plain layout for the controls this form's code uses, in the style of the other designer files.
namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class ISSUEINVOICEONE
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.rbtnNEW = new System.Windows.Forms.RadioButton();
            this.rbtnMODIFY = new System.Windows.Forms.RadioButton();
            this.cmbFIRM = new System.Windows.Forms.ComboBox();
            this.txtREFERENCENO = new System.Windows.Forms.TextBox();
            this.pbREFHELP = new System.Windows.Forms.PictureBox();
            this.dateINVOICE = new System.Windows.Forms.DateTimePicker();
            this.txtSUPPLIERID = new System.Windows.Forms.TextBox();
            this.pbSUPPLIERHELP = new System.Windows.Forms.PictureBox();
            this.txtSUPPLIERNAME = new System.Windows.Forms.TextBox();
            this.txtREMARK = new System.Windows.Forms.TextBox();
            this.txtVEHICLENO = new System.Windows.Forms.TextBox();
            this.pbVEHICLEHELP = new System.Windows.Forms.PictureBox();
            this.txtPARTICULAR = new System.Windows.Forms.TextBox();
            this.pbPRODUCTHELP = new System.Windows.Forms.PictureBox();
            this.txtMRP = new System.Windows.Forms.TextBox();
            this.txtQUANTITY = new System.Windows.Forms.TextBox();
            this.lblStock = new System.Windows.Forms.Label();
            this.btnADD = new System.Windows.Forms.Button();
            this.dgvITEM = new System.Windows.Forms.DataGridView();
            this.txtTOTQTY = new System.Windows.Forms.TextBox();
            this.txtGROSSAMOUNT = new System.Windows.Forms.TextBox();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.btnRESET = new System.Windows.Forms.Button();
            this.btnDELETE = new System.Windows.Forms.Button();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.dgvSupplierList = new System.Windows.Forms.DataGridView();
            this.dgvVehOwnerList = new System.Windows.Forms.DataGridView();
            this.dgvMaterialList = new System.Windows.Forms.DataGridView();
            System.Windows.Forms.DataGridViewButtonColumn dgvITEMCol0 = new System.Windows.Forms.DataGridViewButtonColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.Label lblcmbFIRMCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtREFERENCENOCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbldateINVOICECaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtSUPPLIERIDCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtREMARKCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtVEHICLENOCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtPARTICULARCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtMRPCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtQUANTITYCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbllblStockCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtTOTQTYCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtGROSSAMOUNTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.ToolStrip toolStrip = new System.Windows.Forms.ToolStrip();
            toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbREFHELP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSUPPLIERHELP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbVEHICLEHELP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPRODUCTHELP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvITEM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSupplierList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehOwnerList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialList)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripClose
            // 
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripClose.Text = "CLOSE";
            this.toolStripClose.Click += new System.EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripNew.Text = "NEW";
            this.toolStripNew.Click += new System.EventHandler(this.toolStripNew_Click);
            // 
            // rbtnNEW
            // 
            this.rbtnNEW.Location = new System.Drawing.Point(150, 30);
            this.rbtnNEW.Size = new System.Drawing.Size(110, 24);
            this.rbtnNEW.Name = "rbtnNEW";
            this.rbtnNEW.Text = "NEW";
            this.rbtnNEW.Checked = true;
            this.rbtnNEW.TabIndex = 1;
            this.rbtnNEW.CheckedChanged += new System.EventHandler(this.rbtnNEW_CheckedChanged);
            // 
            // rbtnMODIFY
            // 
            this.rbtnMODIFY.Location = new System.Drawing.Point(270, 30);
            this.rbtnMODIFY.Size = new System.Drawing.Size(110, 24);
            this.rbtnMODIFY.Name = "rbtnMODIFY";
            this.rbtnMODIFY.Text = "MODIFY";
            this.rbtnMODIFY.TabIndex = 2;
            this.rbtnMODIFY.CheckedChanged += new System.EventHandler(this.rbtnMODIFY_CheckedChanged);
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.Location = new System.Drawing.Point(150, 60);
            this.cmbFIRM.Size = new System.Drawing.Size(400, 24);
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.TabIndex = 3;
            this.cmbFIRM.TextChanged += new System.EventHandler(this.cmbFIRM_TextChanged);
            this.cmbFIRM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFIRM_KeyDown);
            this.cmbFIRM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFIRM_KeyPress);
            // 
            // txtREFERENCENO
            // 
            this.txtREFERENCENO.Location = new System.Drawing.Point(150, 90);
            this.txtREFERENCENO.Size = new System.Drawing.Size(90, 24);
            this.txtREFERENCENO.Name = "txtREFERENCENO";
            this.txtREFERENCENO.TabIndex = 4;
            // 
            // pbREFHELP
            // 
            this.pbREFHELP.Location = new System.Drawing.Point(246, 90);
            this.pbREFHELP.Size = new System.Drawing.Size(22, 22);
            this.pbREFHELP.Name = "pbREFHELP";
            this.pbREFHELP.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbREFHELP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbREFHELP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbREFHELP.TabStop = false;
            this.pbREFHELP.Click += new System.EventHandler(this.pbREFHELP_Click);
            // 
            // dateINVOICE
            // 
            this.dateINVOICE.Location = new System.Drawing.Point(150, 120);
            this.dateINVOICE.Size = new System.Drawing.Size(120, 24);
            this.dateINVOICE.Name = "dateINVOICE";
            this.dateINVOICE.CustomFormat = "dd/MM/yyyy";
            this.dateINVOICE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateINVOICE.TabIndex = 5;
            // 
            // txtSUPPLIERID
            // 
            this.txtSUPPLIERID.Location = new System.Drawing.Point(150, 150);
            this.txtSUPPLIERID.Size = new System.Drawing.Size(90, 24);
            this.txtSUPPLIERID.Name = "txtSUPPLIERID";
            this.txtSUPPLIERID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSUPPLIERID.TabIndex = 6;
            this.txtSUPPLIERID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSUPPLIERID_KeyPress);
            this.txtSUPPLIERID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSUPPLIERID_KeyDown);
            this.txtSUPPLIERID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtSUPPLIERID_PreviewKeyDown);
            this.txtSUPPLIERID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSUPPLIERID_KeyUp);
            this.txtSUPPLIERID.Leave += new System.EventHandler(this.txtSUPPLIERID_Leave);
            // 
            // pbSUPPLIERHELP
            // 
            this.pbSUPPLIERHELP.Location = new System.Drawing.Point(246, 150);
            this.pbSUPPLIERHELP.Size = new System.Drawing.Size(22, 22);
            this.pbSUPPLIERHELP.Name = "pbSUPPLIERHELP";
            this.pbSUPPLIERHELP.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbSUPPLIERHELP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbSUPPLIERHELP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbSUPPLIERHELP.TabStop = false;
            this.pbSUPPLIERHELP.Click += new System.EventHandler(this.pbSUPPLIERHELP_Click);
            // 
            // txtSUPPLIERNAME
            // 
            this.txtSUPPLIERNAME.Location = new System.Drawing.Point(274, 150);
            this.txtSUPPLIERNAME.Size = new System.Drawing.Size(276, 24);
            this.txtSUPPLIERNAME.Name = "txtSUPPLIERNAME";
            this.txtSUPPLIERNAME.TabStop = false;
            this.txtSUPPLIERNAME.TabIndex = 30;
            this.txtSUPPLIERNAME.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSUPPLIERNAME_KeyPress);
            // 
            // txtREMARK
            // 
            this.txtREMARK.Location = new System.Drawing.Point(150, 180);
            this.txtREMARK.Size = new System.Drawing.Size(400, 24);
            this.txtREMARK.Name = "txtREMARK";
            this.txtREMARK.MaxLength = 250;
            this.txtREMARK.TabIndex = 7;
            // 
            // txtVEHICLENO
            // 
            this.txtVEHICLENO.Location = new System.Drawing.Point(10, 240);
            this.txtVEHICLENO.Size = new System.Drawing.Size(180, 24);
            this.txtVEHICLENO.Name = "txtVEHICLENO";
            this.txtVEHICLENO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVEHICLENO.TabIndex = 8;
            this.txtVEHICLENO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVEHICLENO_KeyPress);
            this.txtVEHICLENO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVEHICLENO_KeyDown);
            this.txtVEHICLENO.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtVEHICLENO_PreviewKeyDown);
            this.txtVEHICLENO.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtVEHICLENO_KeyUp);
            // 
            // pbVEHICLEHELP
            // 
            this.pbVEHICLEHELP.Location = new System.Drawing.Point(192, 240);
            this.pbVEHICLEHELP.Size = new System.Drawing.Size(22, 22);
            this.pbVEHICLEHELP.Name = "pbVEHICLEHELP";
            this.pbVEHICLEHELP.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbVEHICLEHELP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbVEHICLEHELP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbVEHICLEHELP.TabStop = false;
            this.pbVEHICLEHELP.Click += new System.EventHandler(this.pbVEHICLEHELP_Click);
            // 
            // txtPARTICULAR
            // 
            this.txtPARTICULAR.Location = new System.Drawing.Point(220, 240);
            this.txtPARTICULAR.Size = new System.Drawing.Size(270, 24);
            this.txtPARTICULAR.Name = "txtPARTICULAR";
            this.txtPARTICULAR.TabIndex = 9;
            this.txtPARTICULAR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPARTICULAR_KeyPress);
            this.txtPARTICULAR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPARTICULAR_KeyDown);
            this.txtPARTICULAR.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtPARTICULAR_PreviewKeyDown);
            this.txtPARTICULAR.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPARTICULAR_KeyUp);
            // 
            // pbPRODUCTHELP
            // 
            this.pbPRODUCTHELP.Location = new System.Drawing.Point(492, 240);
            this.pbPRODUCTHELP.Size = new System.Drawing.Size(22, 22);
            this.pbPRODUCTHELP.Name = "pbPRODUCTHELP";
            this.pbPRODUCTHELP.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbPRODUCTHELP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPRODUCTHELP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbPRODUCTHELP.TabStop = false;
            this.pbPRODUCTHELP.Click += new System.EventHandler(this.pbPRODUCTHELP_Click);
            // 
            // txtMRP
            // 
            this.txtMRP.Location = new System.Drawing.Point(520, 240);
            this.txtMRP.Size = new System.Drawing.Size(90, 24);
            this.txtMRP.Name = "txtMRP";
            this.txtMRP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMRP.TabIndex = 10;
            this.txtMRP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMRP_KeyPress);
            // 
            // txtQUANTITY
            // 
            this.txtQUANTITY.Location = new System.Drawing.Point(620, 240);
            this.txtQUANTITY.Size = new System.Drawing.Size(90, 24);
            this.txtQUANTITY.Name = "txtQUANTITY";
            this.txtQUANTITY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQUANTITY.TabIndex = 11;
            this.txtQUANTITY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQUANTITY_KeyPress);
            // 
            // lblStock
            // 
            this.lblStock.Location = new System.Drawing.Point(720, 243);
            this.lblStock.Size = new System.Drawing.Size(90, 20);
            this.lblStock.Name = "lblStock";
            this.lblStock.Text = "";
            // 
            // btnADD
            // 
            this.btnADD.Location = new System.Drawing.Point(820, 232);
            this.btnADD.Size = new System.Drawing.Size(85, 35);
            this.btnADD.Name = "btnADD";
            this.btnADD.Text = "ADD";
            this.btnADD.TabIndex = 12;
            this.btnADD.Click += new System.EventHandler(this.btnADD_Click);
            // 
            // dgvITEM
            // 
            this.dgvITEM.Location = new System.Drawing.Point(10, 280);
            this.dgvITEM.Size = new System.Drawing.Size(900, 250);
            this.dgvITEM.Name = "dgvITEM";
            this.dgvITEM.AllowUserToAddRows = false;
            this.dgvITEM.AllowUserToDeleteRows = false;
            this.dgvITEM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvITEM.TabStop = false;
            this.dgvITEM.TabIndex = 31;
            this.dgvITEM.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { dgvITEMCol0, dgvITEMCol1, dgvITEMCol2, dgvITEMCol3, dgvITEMCol4, dgvITEMCol5, dgvITEMCol6, dgvITEMCol7, dgvITEMCol8 });
            this.dgvITEM.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvITEM_CellContentClick);
            this.dgvITEM.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvITEM_DataBindingComplete);
            // 
            // txtTOTQTY
            // 
            this.txtTOTQTY.Location = new System.Drawing.Point(110, 540);
            this.txtTOTQTY.Size = new System.Drawing.Size(100, 24);
            this.txtTOTQTY.Name = "txtTOTQTY";
            this.txtTOTQTY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTOTQTY.ReadOnly = true;
            this.txtTOTQTY.TabStop = false;
            this.txtTOTQTY.TabIndex = 32;
            // 
            // txtGROSSAMOUNT
            // 
            this.txtGROSSAMOUNT.Location = new System.Drawing.Point(370, 540);
            this.txtGROSSAMOUNT.Size = new System.Drawing.Size(120, 24);
            this.txtGROSSAMOUNT.Name = "txtGROSSAMOUNT";
            this.txtGROSSAMOUNT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGROSSAMOUNT.ReadOnly = true;
            this.txtGROSSAMOUNT.TabStop = false;
            this.txtGROSSAMOUNT.TabIndex = 33;
            // 
            // btnSAVE
            // 
            this.btnSAVE.Location = new System.Drawing.Point(10, 575);
            this.btnSAVE.Size = new System.Drawing.Size(100, 30);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.TabIndex = 13;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // btnRESET
            // 
            this.btnRESET.Location = new System.Drawing.Point(120, 575);
            this.btnRESET.Size = new System.Drawing.Size(100, 30);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Text = "RESET";
            this.btnRESET.TabIndex = 14;
            this.btnRESET.Click += new System.EventHandler(this.btnRESET_Click);
            // 
            // btnDELETE
            // 
            this.btnDELETE.Location = new System.Drawing.Point(230, 575);
            this.btnDELETE.Size = new System.Drawing.Size(100, 30);
            this.btnDELETE.Name = "btnDELETE";
            this.btnDELETE.Text = "DELETE";
            this.btnDELETE.TabIndex = 15;
            this.btnDELETE.Click += new System.EventHandler(this.btnDELETE_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.Location = new System.Drawing.Point(340, 575);
            this.btnCLOSE.Size = new System.Drawing.Size(100, 30);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TabIndex = 16;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // dgvSupplierList
            // 
            this.dgvSupplierList.Location = new System.Drawing.Point(840, 60);
            this.dgvSupplierList.Size = new System.Drawing.Size(361, 6);
            this.dgvSupplierList.Name = "dgvSupplierList";
            this.dgvSupplierList.AllowUserToAddRows = false;
            this.dgvSupplierList.AllowUserToDeleteRows = false;
            this.dgvSupplierList.AllowUserToResizeRows = false;
            this.dgvSupplierList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvSupplierList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSupplierList.ReadOnly = true;
            this.dgvSupplierList.RowHeadersWidth = 20;
            this.dgvSupplierList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSupplierList.Visible = false;
            this.dgvSupplierList.TabIndex = 34;
            this.dgvSupplierList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvSupplierList_DataBindingComplete);
            this.dgvSupplierList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvSupplierList_KeyDown);
            // 
            // dgvVehOwnerList
            // 
            this.dgvVehOwnerList.Location = new System.Drawing.Point(840, 60);
            this.dgvVehOwnerList.Size = new System.Drawing.Size(361, 6);
            this.dgvVehOwnerList.Name = "dgvVehOwnerList";
            this.dgvVehOwnerList.AllowUserToAddRows = false;
            this.dgvVehOwnerList.AllowUserToDeleteRows = false;
            this.dgvVehOwnerList.AllowUserToResizeRows = false;
            this.dgvVehOwnerList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvVehOwnerList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVehOwnerList.ReadOnly = true;
            this.dgvVehOwnerList.RowHeadersWidth = 20;
            this.dgvVehOwnerList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvVehOwnerList.Visible = false;
            this.dgvVehOwnerList.TabIndex = 35;
            this.dgvVehOwnerList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvVehOwnerList_DataBindingComplete);
            this.dgvVehOwnerList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvVehOwnerList_KeyDown);
            // 
            // dgvMaterialList
            // 
            this.dgvMaterialList.Location = new System.Drawing.Point(840, 60);
            this.dgvMaterialList.Size = new System.Drawing.Size(361, 6);
            this.dgvMaterialList.Name = "dgvMaterialList";
            this.dgvMaterialList.AllowUserToAddRows = false;
            this.dgvMaterialList.AllowUserToDeleteRows = false;
            this.dgvMaterialList.AllowUserToResizeRows = false;
            this.dgvMaterialList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvMaterialList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMaterialList.ReadOnly = true;
            this.dgvMaterialList.RowHeadersWidth = 20;
            this.dgvMaterialList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMaterialList.Visible = false;
            this.dgvMaterialList.TabIndex = 36;
            this.dgvMaterialList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvMaterialList_DataBindingComplete);
            this.dgvMaterialList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvMaterialList_KeyDown);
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
            dgvITEMCol1.ReadOnly = true;
            dgvITEMCol1.Width = 50;
            // 
            // dgvITEMCol2
            // 
            dgvITEMCol2.HeaderText = "VEHICLE NO";
            dgvITEMCol2.Name = "TH_VehicleNo";
            dgvITEMCol2.ReadOnly = true;
            // 
            // dgvITEMCol3
            // 
            dgvITEMCol3.HeaderText = "PARTICULAR";
            dgvITEMCol3.Name = "TH_PARTICULAR";
            dgvITEMCol3.ReadOnly = true;
            dgvITEMCol3.Width = 200;
            // 
            // dgvITEMCol4
            // 
            dgvITEMCol4.HeaderText = "MRP";
            dgvITEMCol4.Name = "TH_MRP";
            dgvITEMCol4.ReadOnly = true;
            // 
            // dgvITEMCol5
            // 
            dgvITEMCol5.HeaderText = "QUANTITY";
            dgvITEMCol5.Name = "TH_QUANTITY";
            dgvITEMCol5.ReadOnly = true;
            // 
            // dgvITEMCol6
            // 
            dgvITEMCol6.HeaderText = "AMOUNT";
            dgvITEMCol6.Name = "TH_AMOUNT";
            dgvITEMCol6.ReadOnly = true;
            // 
            // dgvITEMCol7
            // 
            dgvITEMCol7.HeaderText = "TYPE";
            dgvITEMCol7.Name = "TH_TripType";
            dgvITEMCol7.ReadOnly = true;
            // 
            // dgvITEMCol8
            // 
            dgvITEMCol8.HeaderText = "UOM";
            dgvITEMCol8.Name = "TH_UOM";
            dgvITEMCol8.ReadOnly = true;
            lblcmbFIRMCaption.AutoSize = true;
            lblcmbFIRMCaption.Location = new System.Drawing.Point(10, 63);
            lblcmbFIRMCaption.Name = "lblcmbFIRMCaption";
            lblcmbFIRMCaption.Text = "FIRM";
            lbltxtREFERENCENOCaption.AutoSize = true;
            lbltxtREFERENCENOCaption.Location = new System.Drawing.Point(10, 93);
            lbltxtREFERENCENOCaption.Name = "lbltxtREFERENCENOCaption";
            lbltxtREFERENCENOCaption.Text = "REFERENCE NO.(F1)";
            lbldateINVOICECaption.AutoSize = true;
            lbldateINVOICECaption.Location = new System.Drawing.Point(10, 123);
            lbldateINVOICECaption.Name = "lbldateINVOICECaption";
            lbldateINVOICECaption.Text = "ISSUE DATE";
            lbltxtSUPPLIERIDCaption.AutoSize = true;
            lbltxtSUPPLIERIDCaption.Location = new System.Drawing.Point(10, 153);
            lbltxtSUPPLIERIDCaption.Name = "lbltxtSUPPLIERIDCaption";
            lbltxtSUPPLIERIDCaption.Text = "SUPPLIER";
            lbltxtREMARKCaption.AutoSize = true;
            lbltxtREMARKCaption.Location = new System.Drawing.Point(10, 183);
            lbltxtREMARKCaption.Name = "lbltxtREMARKCaption";
            lbltxtREMARKCaption.Text = "REMARK";
            lbltxtVEHICLENOCaption.AutoSize = true;
            lbltxtVEHICLENOCaption.Location = new System.Drawing.Point(10, 220);
            lbltxtVEHICLENOCaption.Name = "lbltxtVEHICLENOCaption";
            lbltxtVEHICLENOCaption.Text = "VEHICLE NO.";
            lbltxtPARTICULARCaption.AutoSize = true;
            lbltxtPARTICULARCaption.Location = new System.Drawing.Point(220, 220);
            lbltxtPARTICULARCaption.Name = "lbltxtPARTICULARCaption";
            lbltxtPARTICULARCaption.Text = "PARTICULAR";
            lbltxtMRPCaption.AutoSize = true;
            lbltxtMRPCaption.Location = new System.Drawing.Point(520, 220);
            lbltxtMRPCaption.Name = "lbltxtMRPCaption";
            lbltxtMRPCaption.Text = "MRP";
            lbltxtQUANTITYCaption.AutoSize = true;
            lbltxtQUANTITYCaption.Location = new System.Drawing.Point(620, 220);
            lbltxtQUANTITYCaption.Name = "lbltxtQUANTITYCaption";
            lbltxtQUANTITYCaption.Text = "QUANTITY";
            lbllblStockCaption.AutoSize = true;
            lbllblStockCaption.Location = new System.Drawing.Point(720, 220);
            lbllblStockCaption.Name = "lbllblStockCaption";
            lbllblStockCaption.Text = "STOCK";
            lbltxtTOTQTYCaption.AutoSize = true;
            lbltxtTOTQTYCaption.Location = new System.Drawing.Point(10, 543);
            lbltxtTOTQTYCaption.Name = "lbltxtTOTQTYCaption";
            lbltxtTOTQTYCaption.Text = "TOTAL QTY";
            lbltxtGROSSAMOUNTCaption.AutoSize = true;
            lbltxtGROSSAMOUNTCaption.Location = new System.Drawing.Point(250, 543);
            lbltxtGROSSAMOUNTCaption.Name = "lbltxtGROSSAMOUNTCaption";
            lbltxtGROSSAMOUNTCaption.Text = "TOTAL AMOUNT";
            // 
            // toolStrip
            // 
            toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripClose, this.toolStripNew });
            toolStrip.Location = new System.Drawing.Point(0, 0);
            toolStrip.Name = "toolStrip";
            toolStrip.Size = new System.Drawing.Size(920, 25);
            // 
            // ISSUEINVOICEONE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(920, 615);
            this.Controls.Add(this.dgvSupplierList);
            this.Controls.Add(this.dgvVehOwnerList);
            this.Controls.Add(this.dgvMaterialList);
            this.Controls.Add(this.rbtnNEW);
            this.Controls.Add(this.rbtnMODIFY);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.txtREFERENCENO);
            this.Controls.Add(this.pbREFHELP);
            this.Controls.Add(this.dateINVOICE);
            this.Controls.Add(this.txtSUPPLIERID);
            this.Controls.Add(this.pbSUPPLIERHELP);
            this.Controls.Add(this.txtSUPPLIERNAME);
            this.Controls.Add(this.txtREMARK);
            this.Controls.Add(this.txtVEHICLENO);
            this.Controls.Add(this.pbVEHICLEHELP);
            this.Controls.Add(this.txtPARTICULAR);
            this.Controls.Add(this.pbPRODUCTHELP);
            this.Controls.Add(this.txtMRP);
            this.Controls.Add(this.txtQUANTITY);
            this.Controls.Add(this.lblStock);
            this.Controls.Add(this.btnADD);
            this.Controls.Add(this.dgvITEM);
            this.Controls.Add(this.txtTOTQTY);
            this.Controls.Add(this.txtGROSSAMOUNT);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnDELETE);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(lblcmbFIRMCaption);
            this.Controls.Add(lbltxtREFERENCENOCaption);
            this.Controls.Add(lbldateINVOICECaption);
            this.Controls.Add(lbltxtSUPPLIERIDCaption);
            this.Controls.Add(lbltxtREMARKCaption);
            this.Controls.Add(lbltxtVEHICLENOCaption);
            this.Controls.Add(lbltxtPARTICULARCaption);
            this.Controls.Add(lbltxtMRPCaption);
            this.Controls.Add(lbltxtQUANTITYCaption);
            this.Controls.Add(lbllblStockCaption);
            this.Controls.Add(lbltxtTOTQTYCaption);
            this.Controls.Add(lbltxtGROSSAMOUNTCaption);
            this.Controls.Add(toolStrip);
            this.KeyPreview = true;
            this.Name = "ISSUEINVOICEONE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ISSUE ENTRY";
            this.Load += new System.EventHandler(this.ISSUEINVOICEONE_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ISSUEINVOICEONE_KeyDown);
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbREFHELP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSUPPLIERHELP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbVEHICLEHELP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPRODUCTHELP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvITEM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSupplierList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehOwnerList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.RadioButton rbtnNEW;
        private System.Windows.Forms.RadioButton rbtnMODIFY;
        private System.Windows.Forms.ComboBox cmbFIRM;
        private System.Windows.Forms.TextBox txtREFERENCENO;
        private System.Windows.Forms.PictureBox pbREFHELP;
        public System.Windows.Forms.DateTimePicker dateINVOICE;
        private System.Windows.Forms.TextBox txtSUPPLIERID;
        private System.Windows.Forms.PictureBox pbSUPPLIERHELP;
        private System.Windows.Forms.TextBox txtSUPPLIERNAME;
        public System.Windows.Forms.TextBox txtREMARK;
        private System.Windows.Forms.TextBox txtVEHICLENO;
        private System.Windows.Forms.PictureBox pbVEHICLEHELP;
        public System.Windows.Forms.TextBox txtPARTICULAR;
        private System.Windows.Forms.PictureBox pbPRODUCTHELP;
        public System.Windows.Forms.TextBox txtMRP;
        private System.Windows.Forms.TextBox txtQUANTITY;
        private System.Windows.Forms.Label lblStock;
        private System.Windows.Forms.Button btnADD;
        private System.Windows.Forms.DataGridView dgvITEM;
        private System.Windows.Forms.TextBox txtTOTQTY;
        private System.Windows.Forms.TextBox txtGROSSAMOUNT;
        private System.Windows.Forms.Button btnSAVE;
        private System.Windows.Forms.Button btnRESET;
        private System.Windows.Forms.Button btnDELETE;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.DataGridView dgvSupplierList;
        private System.Windows.Forms.DataGridView dgvVehOwnerList;
        private System.Windows.Forms.DataGridView dgvMaterialList;
    }
}
