// Plain layout for the controls this form's code uses, in the style of the other designer files.
namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class TYREPURCHASEENTRY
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
            this.txtINVOICENO = new System.Windows.Forms.TextBox();
            this.dateINVOICE = new System.Windows.Forms.DateTimePicker();
            this.txtSUPPLIERID = new System.Windows.Forms.TextBox();
            this.txtSUPPLIERNAME = new System.Windows.Forms.TextBox();
            this.txtTYRENO = new System.Windows.Forms.TextBox();
            this.txtTYRESIZE = new System.Windows.Forms.TextBox();
            this.txtTYRECOMPANY = new System.Windows.Forms.TextBox();
            this.txtAMOUNT = new System.Windows.Forms.TextBox();
            this.txtRUNNINGKM = new System.Windows.Forms.TextBox();
            this.txtREMARK = new System.Windows.Forms.TextBox();
            this.btnADD = new System.Windows.Forms.Button();
            this.dgvTYREPURCHASE = new System.Windows.Forms.DataGridView();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.btnRESET = new System.Windows.Forms.Button();
            this.btnDELETE = new System.Windows.Forms.Button();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.txtTOTALTYRE = new System.Windows.Forms.TextBox();
            this.dgvSupplierList = new System.Windows.Forms.DataGridView();
            this.dgvTyreSizeList = new System.Windows.Forms.DataGridView();
            this.dgvTyreCompanyList = new System.Windows.Forms.DataGridView();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvTYREPURCHASECol0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvTYREPURCHASECol1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvTYREPURCHASECol2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvTYREPURCHASECol3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvTYREPURCHASECol4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvTYREPURCHASECol5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvTYREPURCHASECol6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewImageColumn dgvTYREPURCHASECol7 = new System.Windows.Forms.DataGridViewImageColumn();
            System.Windows.Forms.Label lblcmbFIRMCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtREFERENCENOCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtINVOICENOCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbldateINVOICECaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtSUPPLIERIDCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtTYRENOCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtTYRESIZECaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtTYRECOMPANYCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtAMOUNTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtRUNNINGKMCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtREMARKCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtTOTALTYRECaption = new System.Windows.Forms.Label();
            System.Windows.Forms.ToolStrip toolStrip = new System.Windows.Forms.ToolStrip();
            toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbREFHELP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTYREPURCHASE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSupplierList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTyreSizeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTyreCompanyList)).BeginInit();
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
            this.rbtnNEW.Location = new System.Drawing.Point(157, 32);
            this.rbtnNEW.Size = new System.Drawing.Size(80, 24);
            this.rbtnNEW.Name = "rbtnNEW";
            this.rbtnNEW.Text = "NEW";
            this.rbtnNEW.Checked = true;
            this.rbtnNEW.TabIndex = 1;
            this.rbtnNEW.CheckedChanged += new System.EventHandler(this.rbtnNEW_CheckedChanged);
            // 
            // rbtnMODIFY
            // 
            this.rbtnMODIFY.Location = new System.Drawing.Point(240, 32);
            this.rbtnMODIFY.Size = new System.Drawing.Size(90, 24);
            this.rbtnMODIFY.Name = "rbtnMODIFY";
            this.rbtnMODIFY.Text = "MODIFY";
            this.rbtnMODIFY.TabIndex = 2;
            this.rbtnMODIFY.CheckedChanged += new System.EventHandler(this.rbtnMODIFY_CheckedChanged);
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.Location = new System.Drawing.Point(157, 62);
            this.cmbFIRM.Size = new System.Drawing.Size(460, 24);
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.TabIndex = 3;
            this.cmbFIRM.TextChanged += new System.EventHandler(this.cmbFIRM_TextChanged);
            this.cmbFIRM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFIRM_KeyDown);
            this.cmbFIRM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFIRM_KeyPress);
            // 
            // txtREFERENCENO
            // 
            this.txtREFERENCENO.Location = new System.Drawing.Point(157, 92);
            this.txtREFERENCENO.Size = new System.Drawing.Size(148, 24);
            this.txtREFERENCENO.Name = "txtREFERENCENO";
            this.txtREFERENCENO.TabIndex = 4;
            this.txtREFERENCENO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtREFERENCENO_KeyDown);
            this.txtREFERENCENO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtREFERENCENO_KeyPress);
            // 
            // pbREFHELP
            // 
            this.pbREFHELP.Location = new System.Drawing.Point(307, 93);
            this.pbREFHELP.Size = new System.Drawing.Size(24, 23);
            this.pbREFHELP.Name = "pbREFHELP";
            this.pbREFHELP.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbREFHELP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbREFHELP.TabStop = false;
            this.pbREFHELP.Click += new System.EventHandler(this.pbREFHELP_Click);
            // 
            // txtINVOICENO
            // 
            this.txtINVOICENO.Location = new System.Drawing.Point(460, 92);
            this.txtINVOICENO.Size = new System.Drawing.Size(150, 24);
            this.txtINVOICENO.Name = "txtINVOICENO";
            this.txtINVOICENO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtINVOICENO.TabIndex = 5;
            this.txtINVOICENO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtINVOICENO_KeyPress);
            // 
            // dateINVOICE
            // 
            this.dateINVOICE.Location = new System.Drawing.Point(740, 92);
            this.dateINVOICE.Size = new System.Drawing.Size(120, 24);
            this.dateINVOICE.Name = "dateINVOICE";
            this.dateINVOICE.CustomFormat = "dd/MM/yyyy";
            this.dateINVOICE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateINVOICE.TabIndex = 6;
            // 
            // txtSUPPLIERID
            // 
            this.txtSUPPLIERID.Location = new System.Drawing.Point(157, 122);
            this.txtSUPPLIERID.Size = new System.Drawing.Size(148, 24);
            this.txtSUPPLIERID.Name = "txtSUPPLIERID";
            this.txtSUPPLIERID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSUPPLIERID.TabIndex = 7;
            this.txtSUPPLIERID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSUPPLIERID_KeyDown);
            this.txtSUPPLIERID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSUPPLIERID_KeyPress);
            this.txtSUPPLIERID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSUPPLIERID_KeyUp);
            this.txtSUPPLIERID.Leave += new System.EventHandler(this.txtSUPPLIERID_Leave);
            this.txtSUPPLIERID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtSUPPLIERID_PreviewKeyDown);
            // 
            // txtSUPPLIERNAME
            // 
            this.txtSUPPLIERNAME.Location = new System.Drawing.Point(307, 122);
            this.txtSUPPLIERNAME.Size = new System.Drawing.Size(310, 24);
            this.txtSUPPLIERNAME.Name = "txtSUPPLIERNAME";
            this.txtSUPPLIERNAME.TabStop = false;
            this.txtSUPPLIERNAME.TabIndex = 30;
            this.txtSUPPLIERNAME.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSUPPLIERNAME_KeyPress);
            // 
            // txtTYRENO
            // 
            this.txtTYRENO.Location = new System.Drawing.Point(8, 180);
            this.txtTYRENO.Size = new System.Drawing.Size(147, 24);
            this.txtTYRENO.Name = "txtTYRENO";
            this.txtTYRENO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTYRENO.TabIndex = 8;
            this.txtTYRENO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTYRENO_KeyPress);
            // 
            // txtTYRESIZE
            // 
            this.txtTYRESIZE.Location = new System.Drawing.Point(157, 180);
            this.txtTYRESIZE.Size = new System.Drawing.Size(141, 24);
            this.txtTYRESIZE.Name = "txtTYRESIZE";
            this.txtTYRESIZE.TabIndex = 9;
            this.txtTYRESIZE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTYRESIZE_KeyDown);
            this.txtTYRESIZE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTYRESIZE_KeyPress);
            this.txtTYRESIZE.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTYRESIZE_KeyUp);
            this.txtTYRESIZE.Leave += new System.EventHandler(this.txtTYRESIZE_Leave);
            this.txtTYRESIZE.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTYRESIZE_PreviewKeyDown);
            // 
            // txtTYRECOMPANY
            // 
            this.txtTYRECOMPANY.Location = new System.Drawing.Point(300, 180);
            this.txtTYRECOMPANY.Size = new System.Drawing.Size(159, 24);
            this.txtTYRECOMPANY.Name = "txtTYRECOMPANY";
            this.txtTYRECOMPANY.TabIndex = 10;
            this.txtTYRECOMPANY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTYRECOMPANY_KeyDown);
            this.txtTYRECOMPANY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTYRECOMPANY_KeyPress);
            this.txtTYRECOMPANY.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTYRECOMPANY_KeyUp);
            this.txtTYRECOMPANY.Leave += new System.EventHandler(this.txtTYRECOMPANY_Leave);
            this.txtTYRECOMPANY.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTYRECOMPANY_PreviewKeyDown);
            // 
            // txtAMOUNT
            // 
            this.txtAMOUNT.Location = new System.Drawing.Point(461, 180);
            this.txtAMOUNT.Size = new System.Drawing.Size(144, 24);
            this.txtAMOUNT.Name = "txtAMOUNT";
            this.txtAMOUNT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAMOUNT.TabIndex = 11;
            this.txtAMOUNT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAMOUNT_KeyPress);
            // 
            // txtRUNNINGKM
            // 
            this.txtRUNNINGKM.Location = new System.Drawing.Point(607, 180);
            this.txtRUNNINGKM.Size = new System.Drawing.Size(126, 24);
            this.txtRUNNINGKM.Name = "txtRUNNINGKM";
            this.txtRUNNINGKM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRUNNINGKM.TabIndex = 12;
            this.txtRUNNINGKM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRUNNINGKM_KeyPress);
            // 
            // txtREMARK
            // 
            this.txtREMARK.Location = new System.Drawing.Point(735, 180);
            this.txtREMARK.Size = new System.Drawing.Size(280, 24);
            this.txtREMARK.Name = "txtREMARK";
            this.txtREMARK.MaxLength = 75;
            this.txtREMARK.TabIndex = 13;
            // 
            // btnADD
            // 
            this.btnADD.Location = new System.Drawing.Point(1031, 168);
            this.btnADD.Size = new System.Drawing.Size(85, 40);
            this.btnADD.Name = "btnADD";
            this.btnADD.Text = "ADD";
            this.btnADD.TabIndex = 14;
            this.btnADD.Click += new System.EventHandler(this.btnADD_Click);
            // 
            // dgvTYREPURCHASE
            // 
            this.dgvTYREPURCHASE.Location = new System.Drawing.Point(8, 232);
            this.dgvTYREPURCHASE.Size = new System.Drawing.Size(1108, 311);
            this.dgvTYREPURCHASE.Name = "dgvTYREPURCHASE";
            this.dgvTYREPURCHASE.AllowUserToAddRows = false;
            this.dgvTYREPURCHASE.AllowUserToDeleteRows = false;
            this.dgvTYREPURCHASE.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTYREPURCHASE.TabStop = false;
            this.dgvTYREPURCHASE.TabIndex = 31;
            this.dgvTYREPURCHASE.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { dgvTYREPURCHASECol0, dgvTYREPURCHASECol1, dgvTYREPURCHASECol2, dgvTYREPURCHASECol3, dgvTYREPURCHASECol4, dgvTYREPURCHASECol5, dgvTYREPURCHASECol6, dgvTYREPURCHASECol7 });
            this.dgvTYREPURCHASE.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTYREPURCHASE_CellContentClick);
            this.dgvTYREPURCHASE.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvTYREPURCHASE_DataBindingComplete);
            // 
            // btnSAVE
            // 
            this.btnSAVE.Location = new System.Drawing.Point(1122, 366);
            this.btnSAVE.Size = new System.Drawing.Size(85, 45);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.TabIndex = 15;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // btnRESET
            // 
            this.btnRESET.Location = new System.Drawing.Point(1122, 410);
            this.btnRESET.Size = new System.Drawing.Size(85, 45);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Text = "RESET";
            this.btnRESET.TabIndex = 16;
            this.btnRESET.Click += new System.EventHandler(this.btnRESET_Click);
            // 
            // btnDELETE
            // 
            this.btnDELETE.Location = new System.Drawing.Point(1122, 454);
            this.btnDELETE.Size = new System.Drawing.Size(85, 45);
            this.btnDELETE.Name = "btnDELETE";
            this.btnDELETE.Text = "DELETE";
            this.btnDELETE.TabIndex = 17;
            this.btnDELETE.Click += new System.EventHandler(this.btnDELETE_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.Location = new System.Drawing.Point(1122, 498);
            this.btnCLOSE.Size = new System.Drawing.Size(85, 45);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TabIndex = 18;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // txtTOTALTYRE
            // 
            this.txtTOTALTYRE.Location = new System.Drawing.Point(1057, 118);
            this.txtTOTALTYRE.Size = new System.Drawing.Size(144, 24);
            this.txtTOTALTYRE.Name = "txtTOTALTYRE";
            this.txtTOTALTYRE.Enabled = false;
            this.txtTOTALTYRE.TabStop = false;
            this.txtTOTALTYRE.Text = "0";
            this.txtTOTALTYRE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTOTALTYRE.TabIndex = 32;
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
            this.dgvSupplierList.TabIndex = 33;
            this.dgvSupplierList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvSupplierList_DataBindingComplete);
            this.dgvSupplierList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvSupplierList_KeyDown);
            // 
            // dgvTyreSizeList
            // 
            this.dgvTyreSizeList.Location = new System.Drawing.Point(840, 60);
            this.dgvTyreSizeList.Size = new System.Drawing.Size(361, 6);
            this.dgvTyreSizeList.Name = "dgvTyreSizeList";
            this.dgvTyreSizeList.AllowUserToAddRows = false;
            this.dgvTyreSizeList.AllowUserToDeleteRows = false;
            this.dgvTyreSizeList.AllowUserToResizeRows = false;
            this.dgvTyreSizeList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvTyreSizeList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTyreSizeList.ReadOnly = true;
            this.dgvTyreSizeList.RowHeadersWidth = 20;
            this.dgvTyreSizeList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTyreSizeList.Visible = false;
            this.dgvTyreSizeList.TabIndex = 34;
            this.dgvTyreSizeList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvTyreSizeList_DataBindingComplete);
            this.dgvTyreSizeList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvTyreSizeList_KeyDown);
            // 
            // dgvTyreCompanyList
            // 
            this.dgvTyreCompanyList.Location = new System.Drawing.Point(840, 60);
            this.dgvTyreCompanyList.Size = new System.Drawing.Size(361, 6);
            this.dgvTyreCompanyList.Name = "dgvTyreCompanyList";
            this.dgvTyreCompanyList.AllowUserToAddRows = false;
            this.dgvTyreCompanyList.AllowUserToDeleteRows = false;
            this.dgvTyreCompanyList.AllowUserToResizeRows = false;
            this.dgvTyreCompanyList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvTyreCompanyList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTyreCompanyList.ReadOnly = true;
            this.dgvTyreCompanyList.RowHeadersWidth = 20;
            this.dgvTyreCompanyList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTyreCompanyList.Visible = false;
            this.dgvTyreCompanyList.TabIndex = 35;
            this.dgvTyreCompanyList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvTyreCompanyList_DataBindingComplete);
            this.dgvTyreCompanyList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvTyreCompanyList_KeyDown);
            // 
            // dgvTYREPURCHASECol0
            // 
            dgvTYREPURCHASECol0.HeaderText = "Serial No.";
            dgvTYREPURCHASECol0.Name = "Column1";
            dgvTYREPURCHASECol0.ReadOnly = true;
            dgvTYREPURCHASECol0.Visible = false;
            // 
            // dgvTYREPURCHASECol1
            // 
            dgvTYREPURCHASECol1.HeaderText = "Tyre No.";
            dgvTYREPURCHASECol1.Name = "Column2";
            dgvTYREPURCHASECol1.ReadOnly = true;
            // 
            // dgvTYREPURCHASECol2
            // 
            dgvTYREPURCHASECol2.HeaderText = "Tyre Size";
            dgvTYREPURCHASECol2.Name = "Column3";
            dgvTYREPURCHASECol2.ReadOnly = true;
            // 
            // dgvTYREPURCHASECol3
            // 
            dgvTYREPURCHASECol3.HeaderText = "Tyre Company";
            dgvTYREPURCHASECol3.Name = "Column4";
            dgvTYREPURCHASECol3.ReadOnly = true;
            dgvTYREPURCHASECol3.Width = 125;
            // 
            // dgvTYREPURCHASECol4
            // 
            dgvTYREPURCHASECol4.HeaderText = "Amount";
            dgvTYREPURCHASECol4.Name = "Column5";
            dgvTYREPURCHASECol4.ReadOnly = true;
            // 
            // dgvTYREPURCHASECol5
            // 
            dgvTYREPURCHASECol5.HeaderText = "Running KM.";
            dgvTYREPURCHASECol5.Name = "Column6";
            dgvTYREPURCHASECol5.ReadOnly = true;
            // 
            // dgvTYREPURCHASECol6
            // 
            dgvTYREPURCHASECol6.HeaderText = "Remark";
            dgvTYREPURCHASECol6.Name = "Column7";
            dgvTYREPURCHASECol6.ReadOnly = true;
            dgvTYREPURCHASECol6.Width = 200;
            // 
            // dgvTYREPURCHASECol7
            // 
            dgvTYREPURCHASECol7.HeaderText = "Remove";
            dgvTYREPURCHASECol7.Name = "Column8";
            dgvTYREPURCHASECol7.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            dgvTYREPURCHASECol7.Width = 60;
            lblcmbFIRMCaption.AutoSize = true;
            lblcmbFIRMCaption.Location = new System.Drawing.Point(4, 65);
            lblcmbFIRMCaption.Name = "lblcmbFIRMCaption";
            lblcmbFIRMCaption.Text = "FIRM";
            lbltxtREFERENCENOCaption.AutoSize = true;
            lbltxtREFERENCENOCaption.Location = new System.Drawing.Point(4, 95);
            lbltxtREFERENCENOCaption.Name = "lbltxtREFERENCENOCaption";
            lbltxtREFERENCENOCaption.Text = "REFERENCE NO.(F1)";
            lbltxtINVOICENOCaption.AutoSize = true;
            lbltxtINVOICENOCaption.Location = new System.Drawing.Point(360, 95);
            lbltxtINVOICENOCaption.Name = "lbltxtINVOICENOCaption";
            lbltxtINVOICENOCaption.Text = "INVOICE NO.";
            lbldateINVOICECaption.AutoSize = true;
            lbldateINVOICECaption.Location = new System.Drawing.Point(630, 95);
            lbldateINVOICECaption.Name = "lbldateINVOICECaption";
            lbldateINVOICECaption.Text = "INVOICE DATE";
            lbltxtSUPPLIERIDCaption.AutoSize = true;
            lbltxtSUPPLIERIDCaption.Location = new System.Drawing.Point(4, 125);
            lbltxtSUPPLIERIDCaption.Name = "lbltxtSUPPLIERIDCaption";
            lbltxtSUPPLIERIDCaption.Text = "SUPPLIER";
            lbltxtTYRENOCaption.AutoSize = true;
            lbltxtTYRENOCaption.Location = new System.Drawing.Point(4, 160);
            lbltxtTYRENOCaption.Name = "lbltxtTYRENOCaption";
            lbltxtTYRENOCaption.Text = "TYRE NO.";
            lbltxtTYRESIZECaption.AutoSize = true;
            lbltxtTYRESIZECaption.Location = new System.Drawing.Point(153, 160);
            lbltxtTYRESIZECaption.Name = "lbltxtTYRESIZECaption";
            lbltxtTYRESIZECaption.Text = "TYRE SIZE";
            lbltxtTYRECOMPANYCaption.AutoSize = true;
            lbltxtTYRECOMPANYCaption.Location = new System.Drawing.Point(296, 160);
            lbltxtTYRECOMPANYCaption.Name = "lbltxtTYRECOMPANYCaption";
            lbltxtTYRECOMPANYCaption.Text = "TYRE COMPANY";
            lbltxtAMOUNTCaption.AutoSize = true;
            lbltxtAMOUNTCaption.Location = new System.Drawing.Point(457, 160);
            lbltxtAMOUNTCaption.Name = "lbltxtAMOUNTCaption";
            lbltxtAMOUNTCaption.Text = "AMOUNT";
            lbltxtRUNNINGKMCaption.AutoSize = true;
            lbltxtRUNNINGKMCaption.Location = new System.Drawing.Point(603, 160);
            lbltxtRUNNINGKMCaption.Name = "lbltxtRUNNINGKMCaption";
            lbltxtRUNNINGKMCaption.Text = "RUNNING KM.";
            lbltxtREMARKCaption.AutoSize = true;
            lbltxtREMARKCaption.Location = new System.Drawing.Point(731, 160);
            lbltxtREMARKCaption.Name = "lbltxtREMARKCaption";
            lbltxtREMARKCaption.Text = "REMARK";
            lbltxtTOTALTYRECaption.AutoSize = true;
            lbltxtTOTALTYRECaption.Location = new System.Drawing.Point(1069, 96);
            lbltxtTOTALTYRECaption.Name = "lbltxtTOTALTYRECaption";
            lbltxtTOTALTYRECaption.Text = "TOTAL TYRE";
            // 
            // toolStrip
            // 
            toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripClose, this.toolStripNew });
            toolStrip.Location = new System.Drawing.Point(0, 0);
            toolStrip.Name = "toolStrip";
            toolStrip.Size = new System.Drawing.Size(1212, 25);
            // 
            // TYREPURCHASEENTRY
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1212, 547);
            this.Controls.Add(this.dgvSupplierList);
            this.Controls.Add(this.dgvTyreSizeList);
            this.Controls.Add(this.dgvTyreCompanyList);
            this.Controls.Add(this.rbtnNEW);
            this.Controls.Add(this.rbtnMODIFY);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.txtREFERENCENO);
            this.Controls.Add(this.pbREFHELP);
            this.Controls.Add(this.txtINVOICENO);
            this.Controls.Add(this.dateINVOICE);
            this.Controls.Add(this.txtSUPPLIERID);
            this.Controls.Add(this.txtSUPPLIERNAME);
            this.Controls.Add(this.txtTYRENO);
            this.Controls.Add(this.txtTYRESIZE);
            this.Controls.Add(this.txtTYRECOMPANY);
            this.Controls.Add(this.txtAMOUNT);
            this.Controls.Add(this.txtRUNNINGKM);
            this.Controls.Add(this.txtREMARK);
            this.Controls.Add(this.btnADD);
            this.Controls.Add(this.dgvTYREPURCHASE);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnDELETE);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.txtTOTALTYRE);
            this.Controls.Add(lblcmbFIRMCaption);
            this.Controls.Add(lbltxtREFERENCENOCaption);
            this.Controls.Add(lbltxtINVOICENOCaption);
            this.Controls.Add(lbldateINVOICECaption);
            this.Controls.Add(lbltxtSUPPLIERIDCaption);
            this.Controls.Add(lbltxtTYRENOCaption);
            this.Controls.Add(lbltxtTYRESIZECaption);
            this.Controls.Add(lbltxtTYRECOMPANYCaption);
            this.Controls.Add(lbltxtAMOUNTCaption);
            this.Controls.Add(lbltxtRUNNINGKMCaption);
            this.Controls.Add(lbltxtREMARKCaption);
            this.Controls.Add(lbltxtTOTALTYRECaption);
            this.Controls.Add(toolStrip);
            this.KeyPreview = true;
            this.Name = "TYREPURCHASEENTRY";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TYRE PURCHASE ENTRY";
            this.Load += new System.EventHandler(this.TYREPURCHASEENTRY_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TYREPURCHASEENTRY_KeyDown);
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbREFHELP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTYREPURCHASE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSupplierList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTyreSizeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTyreCompanyList)).EndInit();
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
        public System.Windows.Forms.TextBox txtINVOICENO;
        private System.Windows.Forms.DateTimePicker dateINVOICE;
        private System.Windows.Forms.TextBox txtSUPPLIERID;
        private System.Windows.Forms.TextBox txtSUPPLIERNAME;
        private System.Windows.Forms.TextBox txtTYRENO;
        private System.Windows.Forms.TextBox txtTYRESIZE;
        private System.Windows.Forms.TextBox txtTYRECOMPANY;
        private System.Windows.Forms.TextBox txtAMOUNT;
        private System.Windows.Forms.TextBox txtRUNNINGKM;
        private System.Windows.Forms.TextBox txtREMARK;
        private System.Windows.Forms.Button btnADD;
        private System.Windows.Forms.DataGridView dgvTYREPURCHASE;
        private System.Windows.Forms.Button btnSAVE;
        private System.Windows.Forms.Button btnRESET;
        private System.Windows.Forms.Button btnDELETE;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.TextBox txtTOTALTYRE;
        private System.Windows.Forms.DataGridView dgvSupplierList;
        private System.Windows.Forms.DataGridView dgvTyreSizeList;
        private System.Windows.Forms.DataGridView dgvTyreCompanyList;
    }
}
