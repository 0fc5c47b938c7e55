namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class DAYBOOKMANAGEMENT
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DAYBOOKMANAGEMENT));
            this.label27 = new System.Windows.Forms.Label();
            this.cmbFIRM = new System.Windows.Forms.ComboBox();
            this.pbBILLHELP = new System.Windows.Forms.PictureBox();
            this.dateREFERENCE = new System.Windows.Forms.DateTimePicker();
            this.txtREFERENCENO = new System.Windows.Forms.TextBox();
            this.rbtnMODIFY = new System.Windows.Forms.RadioButton();
            this.rbtnNEW = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripReBind = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripView = new System.Windows.Forms.ToolStripButton();
            this.cmbDBTYPE = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dgvSETTMODE = new System.Windows.Forms.DataGridView();
            this.Column12 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.btnDELETE = new System.Windows.Forms.Button();
            this.btnRESET = new System.Windows.Forms.Button();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.txtREMARK = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbDBHEAD = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtAMOUNT = new System.Windows.Forms.TextBox();
            this.pnlSettDate = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.GradientPanel();
            this.label16 = new System.Windows.Forms.Label();
            this.pbRESETBANK = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtSETTREMARK = new System.Windows.Forms.TextBox();
            this.lblBankId = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.pbBANKHELP = new System.Windows.Forms.PictureBox();
            this.txtBANKNAME = new System.Windows.Forms.TextBox();
            this.dateCHEQUE = new System.Windows.Forms.DateTimePicker();
            this.txtCHEQUE = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.btnSETTADD = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.cmbSETTMODE = new System.Windows.Forms.ComboBox();
            this.txtSETTAMOUNT = new System.Windows.Forms.TextBox();
            this.pnlLedger = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.GradientPanel();
            this.btnTRANSACTIONHISTORY = new System.Windows.Forms.Button();
            this.btnLEDGER = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPVNAME = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPVID = new System.Windows.Forms.TextBox();
            this.txtBILLNO = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtVEHICLENO = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.dgvVehOwnerList = new System.Windows.Forms.DataGridView();
            this.dgvDayBookList = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.pbBILLHELP)).BeginInit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSETTMODE)).BeginInit();
            this.pnlSettDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRESETBANK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBANKHELP)).BeginInit();
            this.pnlLedger.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehOwnerList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDayBookList)).BeginInit();
            this.SuspendLayout();
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.Black;
            this.label27.Location = new System.Drawing.Point(3, 32);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(46, 19);
            this.label27.TabIndex = 227;
            this.label27.Text = "FIRM";
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbFIRM.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbFIRM.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFIRM.FormattingEnabled = true;
            this.cmbFIRM.Location = new System.Drawing.Point(139, 29);
            this.cmbFIRM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbFIRM.MaxLength = 110;
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.Size = new System.Drawing.Size(390, 27);
            this.cmbFIRM.TabIndex = 1;
            this.cmbFIRM.TextChanged += new System.EventHandler(this.cmbFIRM_TextChanged);
            this.cmbFIRM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFIRM_KeyDown);
            this.cmbFIRM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFIRM_KeyPress);
            // 
            // pbBILLHELP
            // 
            this.pbBILLHELP.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbBILLHELP.Location = new System.Drawing.Point(335, 89);
            this.pbBILLHELP.Name = "pbBILLHELP";
            this.pbBILLHELP.Size = new System.Drawing.Size(24, 23);
            this.pbBILLHELP.TabIndex = 226;
            this.pbBILLHELP.TabStop = false;
            this.pbBILLHELP.Click += new System.EventHandler(this.pbBILLHELP_Click);
            // 
            // dateREFERENCE
            // 
            this.dateREFERENCE.CustomFormat = "dd/MM/yyyy";
            this.dateREFERENCE.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateREFERENCE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateREFERENCE.Location = new System.Drawing.Point(139, 115);
            this.dateREFERENCE.Name = "dateREFERENCE";
            this.dateREFERENCE.Size = new System.Drawing.Size(163, 26);
            this.dateREFERENCE.TabIndex = 4;
            this.dateREFERENCE.ValueChanged += new System.EventHandler(this.dateREFERENCE_ValueChanged);
            // 
            // txtREFERENCENO
            // 
            this.txtREFERENCENO.Enabled = false;
            this.txtREFERENCENO.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtREFERENCENO.Location = new System.Drawing.Point(139, 87);
            this.txtREFERENCENO.MaxLength = 20;
            this.txtREFERENCENO.Name = "txtREFERENCENO";
            this.txtREFERENCENO.Size = new System.Drawing.Size(195, 26);
            this.txtREFERENCENO.TabIndex = 3;
            // 
            // rbtnMODIFY
            // 
            this.rbtnMODIFY.AutoSize = true;
            this.rbtnMODIFY.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnMODIFY.ForeColor = System.Drawing.Color.Purple;
            this.rbtnMODIFY.Location = new System.Drawing.Point(441, 89);
            this.rbtnMODIFY.Name = "rbtnMODIFY";
            this.rbtnMODIFY.Size = new System.Drawing.Size(88, 23);
            this.rbtnMODIFY.TabIndex = 222;
            this.rbtnMODIFY.Text = "&MODIFY";
            this.rbtnMODIFY.UseVisualStyleBackColor = true;
            this.rbtnMODIFY.CheckedChanged += new System.EventHandler(this.rbtnMODIFY_CheckedChanged);
            // 
            // rbtnNEW
            // 
            this.rbtnNEW.AutoSize = true;
            this.rbtnNEW.Checked = true;
            this.rbtnNEW.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnNEW.ForeColor = System.Drawing.Color.Purple;
            this.rbtnNEW.Location = new System.Drawing.Point(367, 89);
            this.rbtnNEW.Name = "rbtnNEW";
            this.rbtnNEW.Size = new System.Drawing.Size(62, 23);
            this.rbtnNEW.TabIndex = 221;
            this.rbtnNEW.TabStop = true;
            this.rbtnNEW.Text = "&NEW";
            this.rbtnNEW.UseVisualStyleBackColor = true;
            this.rbtnNEW.CheckedChanged += new System.EventHandler(this.rbtnNEW_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(3, 120);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 19);
            this.label3.TabIndex = 225;
            this.label3.Text = "DATE";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 90);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(135, 19);
            this.label1.TabIndex = 224;
            this.label1.Text = "PAYMENT NO.(F1)";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripReBind,
            this.toolStripPrint,
            this.toolStripView});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(795, 25);
            this.toolStrip1.TabIndex = 228;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new System.Drawing.Size(23, 22);
            this.toolStripClose.Text = "CLOSE";
            this.toolStripClose.Click += new System.EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.new_icon;
            this.toolStripNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new System.Drawing.Size(23, 22);
            this.toolStripNew.Text = "RESET";
            this.toolStripNew.Click += new System.EventHandler(this.toolStripNew_Click);
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new System.Drawing.Size(23, 22);
            this.toolStripAlert.Text = "ALERT";
            // 
            // toolStripReBind
            // 
            this.toolStripReBind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripReBind.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.refresh;
            this.toolStripReBind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripReBind.Name = "toolStripReBind";
            this.toolStripReBind.Size = new System.Drawing.Size(23, 22);
            this.toolStripReBind.Text = "toolStripButton1";
            this.toolStripReBind.Click += new System.EventHandler(this.toolStripReBind_Click);
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new System.Drawing.Size(23, 22);
            this.toolStripPrint.Text = "PRINT";
            this.toolStripPrint.Click += new System.EventHandler(this.toolStripPrint_Click);
            // 
            // toolStripView
            // 
            this.toolStripView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripView.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.view_icon_tp;
            this.toolStripView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripView.Name = "toolStripView";
            this.toolStripView.Size = new System.Drawing.Size(23, 22);
            this.toolStripView.Text = "toolStripButton1";
            this.toolStripView.Click += new System.EventHandler(this.toolStripView_Click);
            // 
            // cmbDBTYPE
            // 
            this.cmbDBTYPE.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbDBTYPE.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbDBTYPE.DisplayMember = "City_Name";
            this.cmbDBTYPE.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDBTYPE.FormattingEnabled = true;
            this.cmbDBTYPE.Items.AddRange(new object[] {
            "PAYMENT",
            "RECEIPT"});
            this.cmbDBTYPE.Location = new System.Drawing.Point(139, 58);
            this.cmbDBTYPE.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbDBTYPE.MaxLength = 110;
            this.cmbDBTYPE.Name = "cmbDBTYPE";
            this.cmbDBTYPE.Size = new System.Drawing.Size(195, 27);
            this.cmbDBTYPE.Sorted = true;
            this.cmbDBTYPE.TabIndex = 2;
            this.cmbDBTYPE.Text = "PAYMENT";
            this.cmbDBTYPE.ValueMember = "City_Name";
            this.cmbDBTYPE.TextChanged += new System.EventHandler(this.cmbDBTYPE_TextChanged);
            this.cmbDBTYPE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDBTYPE_KeyDown);
            this.cmbDBTYPE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbDBTYPE_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(3, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(118, 19);
            this.label2.TabIndex = 230;
            this.label2.Text = "DAYBOOK TYPE";
            // 
            // dgvSETTMODE
            // 
            this.dgvSETTMODE.AllowUserToAddRows = false;
            this.dgvSETTMODE.AllowUserToDeleteRows = false;
            this.dgvSETTMODE.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.NavajoWhite;
            this.dgvSETTMODE.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSETTMODE.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvSETTMODE.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSETTMODE.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSETTMODE.ColumnHeadersHeight = 28;
            this.dgvSETTMODE.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSETTMODE.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column12,
            this.Column13,
            this.Column14,
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSETTMODE.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSETTMODE.EnableHeadersVisualStyles = false;
            this.dgvSETTMODE.Location = new System.Drawing.Point(1, 428);
            this.dgvSETTMODE.Name = "dgvSETTMODE";
            this.dgvSETTMODE.RowHeadersWidth = 25;
            this.dgvSETTMODE.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSETTMODE.Size = new System.Drawing.Size(793, 143);
            this.dgvSETTMODE.TabIndex = 21;
            this.dgvSETTMODE.TabStop = false;
            this.dgvSETTMODE.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSETTMODE_CellContentClick);
            // 
            // Column12
            // 
            this.Column12.HeaderText = "REMOVE";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            this.Column12.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column12.Text = "REMOVE";
            this.Column12.UseColumnTextForButtonValue = true;
            this.Column12.Width = 60;
            // 
            // Column13
            // 
            this.Column13.HeaderText = "SETT. MODE";
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            this.Column13.Width = 120;
            // 
            // Column14
            // 
            this.Column14.HeaderText = "AMOUNT";
            this.Column14.Name = "Column14";
            this.Column14.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "CHEQUE NO.";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "CHEQUE DATE";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "BANK ID";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 70;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "BANK NAME";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 180;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "REMARK";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Visible = false;
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCLOSE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new System.Drawing.Point(708, 575);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(85, 45);
            this.btnCLOSE.TabIndex = 25;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // btnDELETE
            // 
            this.btnDELETE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnDELETE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDELETE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.delete;
            this.btnDELETE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDELETE.Location = new System.Drawing.Point(624, 575);
            this.btnDELETE.Name = "btnDELETE";
            this.btnDELETE.Size = new System.Drawing.Size(85, 45);
            this.btnDELETE.TabIndex = 24;
            this.btnDELETE.Text = "DELETE";
            this.btnDELETE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDELETE.UseVisualStyleBackColor = false;
            this.btnDELETE.Click += new System.EventHandler(this.btnDELETE_Click);
            // 
            // btnRESET
            // 
            this.btnRESET.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnRESET.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRESET.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.refresh;
            this.btnRESET.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRESET.Location = new System.Drawing.Point(540, 575);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Size = new System.Drawing.Size(85, 45);
            this.btnRESET.TabIndex = 23;
            this.btnRESET.Text = "RESET";
            this.btnRESET.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRESET.UseVisualStyleBackColor = false;
            this.btnRESET.Click += new System.EventHandler(this.btnRESET_Click);
            // 
            // btnSAVE
            // 
            this.btnSAVE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSAVE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSAVE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.save;
            this.btnSAVE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSAVE.Location = new System.Drawing.Point(456, 575);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new System.Drawing.Size(85, 45);
            this.btnSAVE.TabIndex = 22;
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSAVE.UseVisualStyleBackColor = false;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.MediumBlue;
            this.label13.Location = new System.Drawing.Point(3, 290);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(75, 19);
            this.label13.TabIndex = 236;
            this.label13.Text = "REMARK";
            // 
            // txtREMARK
            // 
            this.txtREMARK.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtREMARK.Location = new System.Drawing.Point(139, 287);
            this.txtREMARK.MaxLength = 55;
            this.txtREMARK.Name = "txtREMARK";
            this.txtREMARK.Size = new System.Drawing.Size(525, 26);
            this.txtREMARK.TabIndex = 12;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.MediumBlue;
            this.label7.Location = new System.Drawing.Point(302, 261);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(115, 19);
            this.label7.TabIndex = 233;
            this.label7.Text = "DBHEAD TYPE";
            // 
            // cmbDBHEAD
            // 
            this.cmbDBHEAD.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbDBHEAD.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbDBHEAD.DisplayMember = "City_Name";
            this.cmbDBHEAD.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDBHEAD.FormattingEnabled = true;
            this.cmbDBHEAD.Location = new System.Drawing.Point(423, 258);
            this.cmbDBHEAD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbDBHEAD.MaxLength = 110;
            this.cmbDBHEAD.Name = "cmbDBHEAD";
            this.cmbDBHEAD.Size = new System.Drawing.Size(241, 27);
            this.cmbDBHEAD.TabIndex = 11;
            this.cmbDBHEAD.ValueMember = "City_Name";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.MediumBlue;
            this.label6.Location = new System.Drawing.Point(3, 261);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(76, 19);
            this.label6.TabIndex = 234;
            this.label6.Text = "AMOUNT";
            // 
            // txtAMOUNT
            // 
            this.txtAMOUNT.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAMOUNT.Location = new System.Drawing.Point(139, 258);
            this.txtAMOUNT.MaxLength = 13;
            this.txtAMOUNT.Name = "txtAMOUNT";
            this.txtAMOUNT.Size = new System.Drawing.Size(145, 27);
            this.txtAMOUNT.TabIndex = 10;
            this.txtAMOUNT.Text = "0.00";
            this.txtAMOUNT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAMOUNT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPREVBALAMT_KeyPress);
            // 
            // pnlSettDate
            // 
            this.pnlSettDate.ColorBottom = System.Drawing.Color.Cornsilk;
            this.pnlSettDate.ColorTop = System.Drawing.Color.LightSteelBlue;
            this.pnlSettDate.Controls.Add(this.label16);
            this.pnlSettDate.Controls.Add(this.pbRESETBANK);
            this.pnlSettDate.Controls.Add(this.label8);
            this.pnlSettDate.Controls.Add(this.txtSETTREMARK);
            this.pnlSettDate.Controls.Add(this.lblBankId);
            this.pnlSettDate.Controls.Add(this.label12);
            this.pnlSettDate.Controls.Add(this.label11);
            this.pnlSettDate.Controls.Add(this.label10);
            this.pnlSettDate.Controls.Add(this.pbBANKHELP);
            this.pnlSettDate.Controls.Add(this.txtBANKNAME);
            this.pnlSettDate.Controls.Add(this.dateCHEQUE);
            this.pnlSettDate.Controls.Add(this.txtCHEQUE);
            this.pnlSettDate.Controls.Add(this.label24);
            this.pnlSettDate.Controls.Add(this.btnSETTADD);
            this.pnlSettDate.Controls.Add(this.label21);
            this.pnlSettDate.Controls.Add(this.label20);
            this.pnlSettDate.Controls.Add(this.cmbSETTMODE);
            this.pnlSettDate.Controls.Add(this.txtSETTAMOUNT);
            this.pnlSettDate.Location = new System.Drawing.Point(-1, 319);
            this.pnlSettDate.Name = "pnlSettDate";
            this.pnlSettDate.Size = new System.Drawing.Size(797, 108);
            this.pnlSettDate.TabIndex = 13;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Arial Rounded MT Bold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.Crimson;
            this.label16.Location = new System.Drawing.Point(4, 68);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(10, 15);
            this.label16.TabIndex = 260;
            this.label16.Text = " ";
            // 
            // pbRESETBANK
            // 
            this.pbRESETBANK.BackColor = System.Drawing.Color.Transparent;
            this.pbRESETBANK.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.refresh;
            this.pbRESETBANK.Location = new System.Drawing.Point(729, 37);
            this.pbRESETBANK.Name = "pbRESETBANK";
            this.pbRESETBANK.Size = new System.Drawing.Size(24, 23);
            this.pbRESETBANK.TabIndex = 243;
            this.pbRESETBANK.TabStop = false;
            this.pbRESETBANK.Click += new System.EventHandler(this.pbRESETBANK_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(258, 67);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(111, 19);
            this.label8.TabIndex = 242;
            this.label8.Text = "SETT. REMARK";
            // 
            // txtSETTREMARK
            // 
            this.txtSETTREMARK.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSETTREMARK.Location = new System.Drawing.Point(392, 64);
            this.txtSETTREMARK.MaxLength = 120;
            this.txtSETTREMARK.Name = "txtSETTREMARK";
            this.txtSETTREMARK.Size = new System.Drawing.Size(339, 26);
            this.txtSETTREMARK.TabIndex = 19;
            // 
            // lblBankId
            // 
            this.lblBankId.AutoSize = true;
            this.lblBankId.BackColor = System.Drawing.Color.Transparent;
            this.lblBankId.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBankId.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lblBankId.Location = new System.Drawing.Point(618, 16);
            this.lblBankId.Name = "lblBankId";
            this.lblBankId.Size = new System.Drawing.Size(14, 18);
            this.lblBankId.TabIndex = 241;
            this.lblBankId.Text = "  ";
            this.lblBankId.TextChanged += new System.EventHandler(this.lblBankId_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(508, 14);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(100, 19);
            this.label12.TabIndex = 240;
            this.label12.Text = "BANK ID(F3)";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(388, 14);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(109, 19);
            this.label11.TabIndex = 239;
            this.label11.Text = "CHEQUE DATE";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(258, 14);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(95, 19);
            this.label10.TabIndex = 238;
            this.label10.Text = "CHEQUE NO.";
            // 
            // pbBANKHELP
            // 
            this.pbBANKHELP.BackColor = System.Drawing.Color.Transparent;
            this.pbBANKHELP.Enabled = false;
            this.pbBANKHELP.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbBANKHELP.Location = new System.Drawing.Point(703, 37);
            this.pbBANKHELP.Name = "pbBANKHELP";
            this.pbBANKHELP.Size = new System.Drawing.Size(24, 23);
            this.pbBANKHELP.TabIndex = 236;
            this.pbBANKHELP.TabStop = false;
            this.pbBANKHELP.Click += new System.EventHandler(this.pbBANKHELP_Click);
            // 
            // txtBANKNAME
            // 
            this.txtBANKNAME.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBANKNAME.Location = new System.Drawing.Point(512, 36);
            this.txtBANKNAME.MaxLength = 180;
            this.txtBANKNAME.Name = "txtBANKNAME";
            this.txtBANKNAME.Size = new System.Drawing.Size(190, 26);
            this.txtBANKNAME.TabIndex = 18;
            this.txtBANKNAME.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBANKNAME_KeyUp);
            // 
            // dateCHEQUE
            // 
            this.dateCHEQUE.CustomFormat = "dd/MM/yyyy";
            this.dateCHEQUE.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateCHEQUE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateCHEQUE.Location = new System.Drawing.Point(392, 36);
            this.dateCHEQUE.Name = "dateCHEQUE";
            this.dateCHEQUE.Size = new System.Drawing.Size(118, 26);
            this.dateCHEQUE.TabIndex = 17;
            // 
            // txtCHEQUE
            // 
            this.txtCHEQUE.Enabled = false;
            this.txtCHEQUE.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCHEQUE.Location = new System.Drawing.Point(262, 36);
            this.txtCHEQUE.MaxLength = 11;
            this.txtCHEQUE.Name = "txtCHEQUE";
            this.txtCHEQUE.Size = new System.Drawing.Size(128, 26);
            this.txtCHEQUE.TabIndex = 16;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.label24.Location = new System.Drawing.Point(195, 15);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(43, 18);
            this.label24.TabIndex = 237;
            this.label24.Text = "(0.00)";
            // 
            // btnSETTADD
            // 
            this.btnSETTADD.BackColor = System.Drawing.Color.Purple;
            this.btnSETTADD.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSETTADD.ForeColor = System.Drawing.Color.Yellow;
            this.btnSETTADD.Location = new System.Drawing.Point(732, 61);
            this.btnSETTADD.Name = "btnSETTADD";
            this.btnSETTADD.Size = new System.Drawing.Size(62, 31);
            this.btnSETTADD.TabIndex = 20;
            this.btnSETTADD.Text = "ADD";
            this.btnSETTADD.UseVisualStyleBackColor = false;
            this.btnSETTADD.Click += new System.EventHandler(this.btnSETTADD_Click);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(127, 14);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(72, 19);
            this.label21.TabIndex = 235;
            this.label21.Text = "AMOUNT";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(3, 14);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(92, 19);
            this.label20.TabIndex = 234;
            this.label20.Text = "SETT. MODE";
            // 
            // cmbSETTMODE
            // 
            this.cmbSETTMODE.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbSETTMODE.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSETTMODE.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSETTMODE.FormattingEnabled = true;
            this.cmbSETTMODE.Location = new System.Drawing.Point(7, 36);
            this.cmbSETTMODE.Name = "cmbSETTMODE";
            this.cmbSETTMODE.Size = new System.Drawing.Size(122, 26);
            this.cmbSETTMODE.TabIndex = 14;
            this.cmbSETTMODE.TextChanged += new System.EventHandler(this.cmbSETTMODE_TextChanged);
            this.cmbSETTMODE.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmbSETTMODE_MouseClick);
            // 
            // txtSETTAMOUNT
            // 
            this.txtSETTAMOUNT.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSETTAMOUNT.Location = new System.Drawing.Point(131, 36);
            this.txtSETTAMOUNT.MaxLength = 13;
            this.txtSETTAMOUNT.Name = "txtSETTAMOUNT";
            this.txtSETTAMOUNT.Size = new System.Drawing.Size(129, 26);
            this.txtSETTAMOUNT.TabIndex = 15;
            this.txtSETTAMOUNT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSETTAMOUNT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSETTAMOUNT_KeyPress);
            // 
            // pnlLedger
            // 
            this.pnlLedger.ColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlLedger.ColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlLedger.Controls.Add(this.txtBILLNO);
            this.pnlLedger.Controls.Add(this.label14);
            this.pnlLedger.Controls.Add(this.txtVEHICLENO);
            this.pnlLedger.Controls.Add(this.label9);
            this.pnlLedger.Controls.Add(this.btnTRANSACTIONHISTORY);
            this.pnlLedger.Controls.Add(this.btnLEDGER);
            this.pnlLedger.Controls.Add(this.label5);
            this.pnlLedger.Controls.Add(this.txtPVNAME);
            this.pnlLedger.Controls.Add(this.label4);
            this.pnlLedger.Controls.Add(this.txtPVID);
            this.pnlLedger.Location = new System.Drawing.Point(-2, 147);
            this.pnlLedger.Name = "pnlLedger";
            this.pnlLedger.Size = new System.Drawing.Size(798, 105);
            this.pnlLedger.TabIndex = 5;
            // 
            // btnTRANSACTIONHISTORY
            // 
            this.btnTRANSACTIONHISTORY.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnTRANSACTIONHISTORY.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTRANSACTIONHISTORY.Location = new System.Drawing.Point(368, 14);
            this.btnTRANSACTIONHISTORY.Name = "btnTRANSACTIONHISTORY";
            this.btnTRANSACTIONHISTORY.Size = new System.Drawing.Size(203, 25);
            this.btnTRANSACTIONHISTORY.TabIndex = 232;
            this.btnTRANSACTIONHISTORY.TabStop = false;
            this.btnTRANSACTIONHISTORY.Text = "&TRANSACTION HISTORY(Alt+T)";
            this.btnTRANSACTIONHISTORY.UseVisualStyleBackColor = false;
            this.btnTRANSACTIONHISTORY.Click += new System.EventHandler(this.btnTRANSACTIONHISTORY_Click);
            // 
            // btnLEDGER
            // 
            this.btnLEDGER.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnLEDGER.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLEDGER.Location = new System.Drawing.Point(571, 14);
            this.btnLEDGER.Name = "btnLEDGER";
            this.btnLEDGER.Size = new System.Drawing.Size(104, 25);
            this.btnLEDGER.TabIndex = 231;
            this.btnLEDGER.TabStop = false;
            this.btnLEDGER.Text = "&LEDGER(Alt+L)";
            this.btnLEDGER.UseVisualStyleBackColor = false;
            this.btnLEDGER.Click += new System.EventHandler(this.btnLEDGER_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(5, 44);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 19);
            this.label5.TabIndex = 101;
            this.label5.Text = "NAME";
            // 
            // txtPVNAME
            // 
            this.txtPVNAME.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPVNAME.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPVNAME.Location = new System.Drawing.Point(141, 41);
            this.txtPVNAME.MaxLength = 45;
            this.txtPVNAME.Name = "txtPVNAME";
            this.txtPVNAME.Size = new System.Drawing.Size(430, 26);
            this.txtPVNAME.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(5, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(87, 19);
            this.label4.TabIndex = 98;
            this.label4.Text = "LEDGER ID";
            // 
            // txtPVID
            // 
            this.txtPVID.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPVID.Location = new System.Drawing.Point(141, 13);
            this.txtPVID.MaxLength = 25;
            this.txtPVID.Name = "txtPVID";
            this.txtPVID.Size = new System.Drawing.Size(224, 26);
            this.txtPVID.TabIndex = 6;
            this.txtPVID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPVID_KeyDown);
            this.txtPVID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPVID_KeyPress);
            this.txtPVID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPVID_KeyUp);
            this.txtPVID.Leave += new System.EventHandler(this.txtPVID_Leave);
            this.txtPVID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtPVID_PreviewKeyDown);
            // 
            // txtBILLNO
            // 
            this.txtBILLNO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBILLNO.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBILLNO.Location = new System.Drawing.Point(374, 69);
            this.txtBILLNO.MaxLength = 23;
            this.txtBILLNO.Name = "txtBILLNO";
            this.txtBILLNO.Size = new System.Drawing.Size(197, 26);
            this.txtBILLNO.TabIndex = 9;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(295, 72);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(70, 19);
            this.label14.TabIndex = 628;
            this.label14.Text = "BILL NO.";
            // 
            // txtVEHICLENO
            // 
            this.txtVEHICLENO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVEHICLENO.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVEHICLENO.Location = new System.Drawing.Point(141, 69);
            this.txtVEHICLENO.MaxLength = 15;
            this.txtVEHICLENO.Name = "txtVEHICLENO";
            this.txtVEHICLENO.Size = new System.Drawing.Size(145, 26);
            this.txtVEHICLENO.TabIndex = 8;
            this.txtVEHICLENO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVEHICLENO_KeyDown);
            this.txtVEHICLENO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVEHICLENO_KeyPress);
            this.txtVEHICLENO.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtVEHICLENO_KeyUp);
            this.txtVEHICLENO.Leave += new System.EventHandler(this.txtVEHICLENO_Leave);
            this.txtVEHICLENO.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtVEHICLENO_PreviewKeyDown);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(5, 72);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(99, 19);
            this.label9.TabIndex = 627;
            this.label9.Text = "VEHICLE NO.";
            // 
            // dgvVehOwnerList
            // 
            this.dgvVehOwnerList.AllowUserToAddRows = false;
            this.dgvVehOwnerList.AllowUserToDeleteRows = false;
            this.dgvVehOwnerList.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvVehOwnerList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvVehOwnerList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvVehOwnerList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvVehOwnerList.BackgroundColor = System.Drawing.Color.LavenderBlush;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvVehOwnerList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvVehOwnerList.ColumnHeadersHeight = 30;
            this.dgvVehOwnerList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvVehOwnerList.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvVehOwnerList.EnableHeadersVisualStyles = false;
            this.dgvVehOwnerList.Location = new System.Drawing.Point(535, 47);
            this.dgvVehOwnerList.Name = "dgvVehOwnerList";
            this.dgvVehOwnerList.ReadOnly = true;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvVehOwnerList.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvVehOwnerList.RowHeadersWidth = 20;
            this.dgvVehOwnerList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvVehOwnerList.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvVehOwnerList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvVehOwnerList.Size = new System.Drawing.Size(256, 8);
            this.dgvVehOwnerList.TabIndex = 624;
            this.dgvVehOwnerList.Visible = false;
            this.dgvVehOwnerList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvVehOwnerList_DataBindingComplete);
            this.dgvVehOwnerList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvVehOwnerList_KeyDown);
            // 
            // dgvDayBookList
            // 
            this.dgvDayBookList.AllowUserToAddRows = false;
            this.dgvDayBookList.AllowUserToDeleteRows = false;
            this.dgvDayBookList.AllowUserToResizeRows = false;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDayBookList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvDayBookList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvDayBookList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvDayBookList.BackgroundColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDayBookList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvDayBookList.ColumnHeadersHeight = 30;
            this.dgvDayBookList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDayBookList.DefaultCellStyle = dataGridViewCellStyle11;
            this.dgvDayBookList.EnableHeadersVisualStyles = false;
            this.dgvDayBookList.Location = new System.Drawing.Point(535, 35);
            this.dgvDayBookList.Name = "dgvDayBookList";
            this.dgvDayBookList.ReadOnly = true;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDayBookList.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dgvDayBookList.RowHeadersWidth = 20;
            this.dgvDayBookList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDayBookList.RowsDefaultCellStyle = dataGridViewCellStyle13;
            this.dgvDayBookList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDayBookList.Size = new System.Drawing.Size(256, 9);
            this.dgvDayBookList.TabIndex = 625;
            this.dgvDayBookList.Visible = false;
            this.dgvDayBookList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvDayBookList_DataBindingComplete);
            this.dgvDayBookList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvDayBookList_KeyDown);
            // 
            // DAYBOOKMANAGEMENT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(795, 622);
            this.Controls.Add(this.dgvDayBookList);
            this.Controls.Add(this.dgvVehOwnerList);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtREMARK);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btnDELETE);
            this.Controls.Add(this.cmbDBHEAD);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.txtAMOUNT);
            this.Controls.Add(this.dgvSETTMODE);
            this.Controls.Add(this.pnlSettDate);
            this.Controls.Add(this.pnlLedger);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbDBTYPE);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.pbBILLHELP);
            this.Controls.Add(this.dateREFERENCE);
            this.Controls.Add(this.txtREFERENCENO);
            this.Controls.Add(this.rbtnMODIFY);
            this.Controls.Add(this.rbtnNEW);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "DAYBOOKMANAGEMENT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DAYBOOK MANAGEMENT";
            this.Load += new System.EventHandler(this.DAYBOOKMANAGEMENT_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DAYBOOKMANAGEMENT_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pbBILLHELP)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSETTMODE)).EndInit();
            this.pnlSettDate.ResumeLayout(false);
            this.pnlSettDate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRESETBANK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBANKHELP)).EndInit();
            this.pnlLedger.ResumeLayout(false);
            this.pnlLedger.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehOwnerList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDayBookList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox cmbFIRM;
        private System.Windows.Forms.PictureBox pbBILLHELP;
        public System.Windows.Forms.DateTimePicker dateREFERENCE;
        private System.Windows.Forms.TextBox txtREFERENCENO;
        private System.Windows.Forms.RadioButton rbtnMODIFY;
        private System.Windows.Forms.RadioButton rbtnNEW;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.ComboBox cmbDBTYPE;
        private System.Windows.Forms.Label label2;
        private CLASS.GradientPanel pnlLedger;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtPVID;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox txtPVNAME;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtAMOUNT;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbDBHEAD;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtREMARK;
        private CLASS.GradientPanel pnlSettDate;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblBankId;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.PictureBox pbBANKHELP;
        private System.Windows.Forms.TextBox txtBANKNAME;
        public System.Windows.Forms.DateTimePicker dateCHEQUE;
        private System.Windows.Forms.TextBox txtCHEQUE;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button btnSETTADD;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cmbSETTMODE;
        private System.Windows.Forms.TextBox txtSETTAMOUNT;
        private System.Windows.Forms.DataGridView dgvSETTMODE;
        private System.Windows.Forms.DataGridViewButtonColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.Button btnDELETE;
        private System.Windows.Forms.Button btnRESET;
        private System.Windows.Forms.Button btnSAVE;
        public System.Windows.Forms.TextBox txtSETTREMARK;
        private System.Windows.Forms.PictureBox pbRESETBANK;
        private System.Windows.Forms.Button btnTRANSACTIONHISTORY;
        private System.Windows.Forms.Button btnLEDGER;
        private System.Windows.Forms.ToolStripButton toolStripReBind;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ToolStripButton toolStripView;
        private System.Windows.Forms.DataGridView dgvVehOwnerList;
        private System.Windows.Forms.DataGridView dgvDayBookList;
        public System.Windows.Forms.TextBox txtBILLNO;
        private System.Windows.Forms.Label label14;
        public System.Windows.Forms.TextBox txtVEHICLENO;
        private System.Windows.Forms.Label label9;
    }
}
