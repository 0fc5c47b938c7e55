namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class TYREMASTER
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TYREMASTER));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.btnTPSAVE = new System.Windows.Forms.Button();
            this.dgvTyrePosition = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewImageColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.txtTYREPOSITION = new System.Windows.Forms.TextBox();
            this.btnTPRESET = new System.Windows.Forms.Button();
            this.btnTPCLOSE = new System.Windows.Forms.Button();
            this.tcTYRECOMPANY = new System.Windows.Forms.TabControl();
            this.tbTyrePosition = new System.Windows.Forms.TabPage();
            this.tbTyreCompany = new System.Windows.Forms.TabPage();
            this.btnTCSAVE = new System.Windows.Forms.Button();
            this.dgvTyreCompany = new System.Windows.Forms.DataGridView();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnTCCLOSE = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnTCRESET = new System.Windows.Forms.Button();
            this.txtTYRECOMPANY = new System.Windows.Forms.TextBox();
            this.tbTyreSize = new System.Windows.Forms.TabPage();
            this.btnTSSAVE = new System.Windows.Forms.Button();
            this.dgvTyreSize = new System.Windows.Forms.DataGridView();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnTSCLOSE = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.btnTSRESET = new System.Windows.Forms.Button();
            this.txtTYRESIZE = new System.Windows.Forms.TextBox();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTyrePosition)).BeginInit();
            this.tcTYRECOMPANY.SuspendLayout();
            this.tbTyrePosition.SuspendLayout();
            this.tbTyreCompany.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTyreCompany)).BeginInit();
            this.tbTyreSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTyreSize)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(555, 25);
            this.toolStrip1.TabIndex = 2;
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
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new System.Drawing.Size(23, 22);
            this.toolStripAlert.Text = "ALERT";
            this.toolStripAlert.Visible = false;
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new System.Drawing.Size(23, 22);
            this.toolStripPrint.Text = "PRINT";
            this.toolStripPrint.Visible = false;
            // 
            // btnTPSAVE
            // 
            this.btnTPSAVE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnTPSAVE.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTPSAVE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.save;
            this.btnTPSAVE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnTPSAVE.Location = new System.Drawing.Point(189, 64);
            this.btnTPSAVE.Name = "btnTPSAVE";
            this.btnTPSAVE.Size = new System.Drawing.Size(85, 45);
            this.btnTPSAVE.TabIndex = 2;
            this.btnTPSAVE.Text = "SAVE";
            this.btnTPSAVE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnTPSAVE.UseVisualStyleBackColor = false;
            this.btnTPSAVE.Click += new System.EventHandler(this.btnTPSAVE_Click);
            // 
            // dgvTyrePosition
            // 
            this.dgvTyrePosition.AllowUserToAddRows = false;
            this.dgvTyrePosition.AllowUserToDeleteRows = false;
            this.dgvTyrePosition.BackgroundColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.dgvTyrePosition.ColumnHeadersHeight = 25;
            this.dgvTyrePosition.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvTyrePosition.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column7});
            this.dgvTyrePosition.Location = new System.Drawing.Point(19, 121);
            this.dgvTyrePosition.Name = "dgvTyrePosition";
            this.dgvTyrePosition.Size = new System.Drawing.Size(477, 228);
            this.dgvTyrePosition.TabIndex = 5;
            this.dgvTyrePosition.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTyrePosition_CellContentClick);
            this.dgvTyrePosition.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvTyrePosition_DataBindingComplete);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Serial No.";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Visible = false;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Tyre Position";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 180;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Delete";
            this.Column7.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.delete;
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(57, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(126, 19);
            this.label1.TabIndex = 5;
            this.label1.Text = "TYRE POSITION";
            // 
            // txtTYREPOSITION
            // 
            this.txtTYREPOSITION.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTYREPOSITION.Location = new System.Drawing.Point(189, 20);
            this.txtTYREPOSITION.MaxLength = 48;
            this.txtTYREPOSITION.Name = "txtTYREPOSITION";
            this.txtTYREPOSITION.Size = new System.Drawing.Size(253, 27);
            this.txtTYREPOSITION.TabIndex = 1;
            this.txtTYREPOSITION.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTYREPOSITION_KeyPress);
            // 
            // btnTPRESET
            // 
            this.btnTPRESET.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnTPRESET.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTPRESET.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.refresh;
            this.btnTPRESET.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnTPRESET.Location = new System.Drawing.Point(273, 64);
            this.btnTPRESET.Name = "btnTPRESET";
            this.btnTPRESET.Size = new System.Drawing.Size(85, 45);
            this.btnTPRESET.TabIndex = 3;
            this.btnTPRESET.Text = "RESET";
            this.btnTPRESET.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnTPRESET.UseVisualStyleBackColor = false;
            this.btnTPRESET.Click += new System.EventHandler(this.btnTPRESET_Click);
            // 
            // btnTPCLOSE
            // 
            this.btnTPCLOSE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnTPCLOSE.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTPCLOSE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.btnTPCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnTPCLOSE.Location = new System.Drawing.Point(357, 64);
            this.btnTPCLOSE.Name = "btnTPCLOSE";
            this.btnTPCLOSE.Size = new System.Drawing.Size(85, 45);
            this.btnTPCLOSE.TabIndex = 4;
            this.btnTPCLOSE.Text = "CLOSE";
            this.btnTPCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnTPCLOSE.UseVisualStyleBackColor = false;
            this.btnTPCLOSE.Click += new System.EventHandler(this.btnTPCLOSE_Click);
            // 
            // tcTYRECOMPANY
            // 
            this.tcTYRECOMPANY.Controls.Add(this.tbTyrePosition);
            this.tcTYRECOMPANY.Controls.Add(this.tbTyreCompany);
            this.tcTYRECOMPANY.Controls.Add(this.tbTyreSize);
            this.tcTYRECOMPANY.Location = new System.Drawing.Point(12, 32);
            this.tcTYRECOMPANY.Name = "tcTYRECOMPANY";
            this.tcTYRECOMPANY.SelectedIndex = 0;
            this.tcTYRECOMPANY.Size = new System.Drawing.Size(530, 383);
            this.tcTYRECOMPANY.TabIndex = 9;
            this.tcTYRECOMPANY.SelectedIndexChanged += new System.EventHandler(this.tcTYRECOMPANY_SelectedIndexChanged);
            // 
            // tbTyrePosition
            // 
            this.tbTyrePosition.Controls.Add(this.btnTPSAVE);
            this.tbTyrePosition.Controls.Add(this.dgvTyrePosition);
            this.tbTyrePosition.Controls.Add(this.btnTPCLOSE);
            this.tbTyrePosition.Controls.Add(this.label1);
            this.tbTyrePosition.Controls.Add(this.btnTPRESET);
            this.tbTyrePosition.Controls.Add(this.txtTYREPOSITION);
            this.tbTyrePosition.Location = new System.Drawing.Point(4, 23);
            this.tbTyrePosition.Name = "tbTyrePosition";
            this.tbTyrePosition.Padding = new System.Windows.Forms.Padding(3);
            this.tbTyrePosition.Size = new System.Drawing.Size(522, 356);
            this.tbTyrePosition.TabIndex = 0;
            this.tbTyrePosition.Text = "Tyre Position";
            this.tbTyrePosition.UseVisualStyleBackColor = true;
            // 
            // tbTyreCompany
            // 
            this.tbTyreCompany.Controls.Add(this.btnTCSAVE);
            this.tbTyreCompany.Controls.Add(this.dgvTyreCompany);
            this.tbTyreCompany.Controls.Add(this.btnTCCLOSE);
            this.tbTyreCompany.Controls.Add(this.label2);
            this.tbTyreCompany.Controls.Add(this.btnTCRESET);
            this.tbTyreCompany.Controls.Add(this.txtTYRECOMPANY);
            this.tbTyreCompany.Location = new System.Drawing.Point(4, 23);
            this.tbTyreCompany.Name = "tbTyreCompany";
            this.tbTyreCompany.Padding = new System.Windows.Forms.Padding(3);
            this.tbTyreCompany.Size = new System.Drawing.Size(522, 356);
            this.tbTyreCompany.TabIndex = 1;
            this.tbTyreCompany.Text = "Tyre Company";
            this.tbTyreCompany.UseVisualStyleBackColor = true;
            // 
            // btnTCSAVE
            // 
            this.btnTCSAVE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnTCSAVE.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTCSAVE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.save;
            this.btnTCSAVE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnTCSAVE.Location = new System.Drawing.Point(189, 64);
            this.btnTCSAVE.Name = "btnTCSAVE";
            this.btnTCSAVE.Size = new System.Drawing.Size(85, 45);
            this.btnTCSAVE.TabIndex = 7;
            this.btnTCSAVE.Text = "SAVE";
            this.btnTCSAVE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnTCSAVE.UseVisualStyleBackColor = false;
            this.btnTCSAVE.Click += new System.EventHandler(this.btnTCSAVE_Click);
            // 
            // dgvTyreCompany
            // 
            this.dgvTyreCompany.AllowUserToAddRows = false;
            this.dgvTyreCompany.AllowUserToDeleteRows = false;
            this.dgvTyreCompany.BackgroundColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.dgvTyreCompany.ColumnHeadersHeight = 25;
            this.dgvTyreCompany.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvTyreCompany.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column3,
            this.Column4,
            this.Column8});
            this.dgvTyreCompany.Location = new System.Drawing.Point(19, 121);
            this.dgvTyreCompany.Name = "dgvTyreCompany";
            this.dgvTyreCompany.Size = new System.Drawing.Size(477, 228);
            this.dgvTyreCompany.TabIndex = 10;
            this.dgvTyreCompany.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTyreCompany_CellContentClick);
            this.dgvTyreCompany.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvTyreCompany_DataBindingComplete);
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Serial No.";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Visible = false;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Tyre Company";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 210;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Delete";
            this.Column8.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.delete;
            this.Column8.Name = "Column8";
            // 
            // btnTCCLOSE
            // 
            this.btnTCCLOSE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnTCCLOSE.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTCCLOSE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.btnTCCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnTCCLOSE.Location = new System.Drawing.Point(357, 64);
            this.btnTCCLOSE.Name = "btnTCCLOSE";
            this.btnTCCLOSE.Size = new System.Drawing.Size(85, 45);
            this.btnTCCLOSE.TabIndex = 9;
            this.btnTCCLOSE.Text = "CLOSE";
            this.btnTCCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnTCCLOSE.UseVisualStyleBackColor = false;
            this.btnTCCLOSE.Click += new System.EventHandler(this.btnTCCLOSE_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(57, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(127, 19);
            this.label2.TabIndex = 11;
            this.label2.Text = "TYRE COMPANY";
            // 
            // btnTCRESET
            // 
            this.btnTCRESET.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnTCRESET.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTCRESET.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.refresh;
            this.btnTCRESET.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnTCRESET.Location = new System.Drawing.Point(273, 64);
            this.btnTCRESET.Name = "btnTCRESET";
            this.btnTCRESET.Size = new System.Drawing.Size(85, 45);
            this.btnTCRESET.TabIndex = 8;
            this.btnTCRESET.Text = "RESET";
            this.btnTCRESET.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnTCRESET.UseVisualStyleBackColor = false;
            this.btnTCRESET.Click += new System.EventHandler(this.btnTCRESET_Click);
            // 
            // txtTYRECOMPANY
            // 
            this.txtTYRECOMPANY.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTYRECOMPANY.Location = new System.Drawing.Point(189, 20);
            this.txtTYRECOMPANY.MaxLength = 48;
            this.txtTYRECOMPANY.Name = "txtTYRECOMPANY";
            this.txtTYRECOMPANY.Size = new System.Drawing.Size(253, 27);
            this.txtTYRECOMPANY.TabIndex = 6;
            this.txtTYRECOMPANY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTYRECOMPANY_KeyPress);
            // 
            // tbTyreSize
            // 
            this.tbTyreSize.Controls.Add(this.btnTSSAVE);
            this.tbTyreSize.Controls.Add(this.dgvTyreSize);
            this.tbTyreSize.Controls.Add(this.btnTSCLOSE);
            this.tbTyreSize.Controls.Add(this.label3);
            this.tbTyreSize.Controls.Add(this.btnTSRESET);
            this.tbTyreSize.Controls.Add(this.txtTYRESIZE);
            this.tbTyreSize.Location = new System.Drawing.Point(4, 23);
            this.tbTyreSize.Name = "tbTyreSize";
            this.tbTyreSize.Padding = new System.Windows.Forms.Padding(3);
            this.tbTyreSize.Size = new System.Drawing.Size(522, 356);
            this.tbTyreSize.TabIndex = 2;
            this.tbTyreSize.Text = "Tyre Size";
            this.tbTyreSize.UseVisualStyleBackColor = true;
            // 
            // btnTSSAVE
            // 
            this.btnTSSAVE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnTSSAVE.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTSSAVE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.save;
            this.btnTSSAVE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnTSSAVE.Location = new System.Drawing.Point(189, 64);
            this.btnTSSAVE.Name = "btnTSSAVE";
            this.btnTSSAVE.Size = new System.Drawing.Size(85, 45);
            this.btnTSSAVE.TabIndex = 12;
            this.btnTSSAVE.Text = "SAVE";
            this.btnTSSAVE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnTSSAVE.UseVisualStyleBackColor = false;
            this.btnTSSAVE.Click += new System.EventHandler(this.btnTSSAVE_Click);
            // 
            // dgvTyreSize
            // 
            this.dgvTyreSize.AllowUserToAddRows = false;
            this.dgvTyreSize.AllowUserToDeleteRows = false;
            this.dgvTyreSize.BackgroundColor = System.Drawing.Color.AntiqueWhite;
            this.dgvTyreSize.ColumnHeadersHeight = 25;
            this.dgvTyreSize.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvTyreSize.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column5,
            this.Column6,
            this.Column9});
            this.dgvTyreSize.Location = new System.Drawing.Point(19, 121);
            this.dgvTyreSize.Name = "dgvTyreSize";
            this.dgvTyreSize.Size = new System.Drawing.Size(477, 228);
            this.dgvTyreSize.TabIndex = 15;
            this.dgvTyreSize.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTyreSize_CellContentClick);
            this.dgvTyreSize.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvTyreSize_DataBindingComplete);
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Serial No.";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Visible = false;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Tyre Size";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 180;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "Delete";
            this.Column9.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.delete;
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            // 
            // btnTSCLOSE
            // 
            this.btnTSCLOSE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnTSCLOSE.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTSCLOSE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.btnTSCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnTSCLOSE.Location = new System.Drawing.Point(357, 64);
            this.btnTSCLOSE.Name = "btnTSCLOSE";
            this.btnTSCLOSE.Size = new System.Drawing.Size(85, 45);
            this.btnTSCLOSE.TabIndex = 14;
            this.btnTSCLOSE.Text = "CLOSE";
            this.btnTSCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnTSCLOSE.UseVisualStyleBackColor = false;
            this.btnTSCLOSE.Click += new System.EventHandler(this.btnTSCLOSE_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(98, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 19);
            this.label3.TabIndex = 11;
            this.label3.Text = "TYRE SIZE";
            // 
            // btnTSRESET
            // 
            this.btnTSRESET.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnTSRESET.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTSRESET.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.refresh;
            this.btnTSRESET.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnTSRESET.Location = new System.Drawing.Point(273, 64);
            this.btnTSRESET.Name = "btnTSRESET";
            this.btnTSRESET.Size = new System.Drawing.Size(85, 45);
            this.btnTSRESET.TabIndex = 13;
            this.btnTSRESET.Text = "RESET";
            this.btnTSRESET.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnTSRESET.UseVisualStyleBackColor = false;
            this.btnTSRESET.Click += new System.EventHandler(this.btnTSRESET_Click);
            // 
            // txtTYRESIZE
            // 
            this.txtTYRESIZE.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTYRESIZE.Location = new System.Drawing.Point(189, 20);
            this.txtTYRESIZE.MaxLength = 48;
            this.txtTYRESIZE.Name = "txtTYRESIZE";
            this.txtTYRESIZE.Size = new System.Drawing.Size(253, 27);
            this.txtTYRESIZE.TabIndex = 11;
            this.txtTYRESIZE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTYRESIZE_KeyPress);
            // 
            // TYREMASTER
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(555, 421);
            this.Controls.Add(this.tcTYRECOMPANY);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "TYREMASTER";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TYRE POSITION/COMPANY/SIZE MASTER";
            this.Load += new System.EventHandler(this.TYREPOSITIONMASTER_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TYREMASTER_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTyrePosition)).EndInit();
            this.tcTYRECOMPANY.ResumeLayout(false);
            this.tbTyrePosition.ResumeLayout(false);
            this.tbTyrePosition.PerformLayout();
            this.tbTyreCompany.ResumeLayout(false);
            this.tbTyreCompany.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTyreCompany)).EndInit();
            this.tbTyreSize.ResumeLayout(false);
            this.tbTyreSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTyreSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.Button btnTPSAVE;
        private System.Windows.Forms.DataGridView dgvTyrePosition;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtTYREPOSITION;
        private System.Windows.Forms.Button btnTPRESET;
        private System.Windows.Forms.Button btnTPCLOSE;
        private System.Windows.Forms.TabControl tcTYRECOMPANY;
        private System.Windows.Forms.TabPage tbTyrePosition;
        private System.Windows.Forms.TabPage tbTyreCompany;
        private System.Windows.Forms.TabPage tbTyreSize;
        private System.Windows.Forms.Button btnTCSAVE;
        private System.Windows.Forms.DataGridView dgvTyreCompany;
        private System.Windows.Forms.Button btnTCCLOSE;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnTCRESET;
        private System.Windows.Forms.TextBox txtTYRECOMPANY;
        private System.Windows.Forms.Button btnTSSAVE;
        private System.Windows.Forms.DataGridView dgvTyreSize;
        private System.Windows.Forms.Button btnTSCLOSE;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnTSRESET;
        private System.Windows.Forms.TextBox txtTYRESIZE;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewImageColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewImageColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewImageColumn Column7;
    }
}
