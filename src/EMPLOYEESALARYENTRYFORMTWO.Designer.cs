namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class EMPLOYEESALARYENTRYFORMTWO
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EMPLOYEESALARYENTRYFORMTWO));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.dgvEMPLOYEESALARYENTRY = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkWSELECT = new System.Windows.Forms.CheckBox();
            this.cmbYear = new System.Windows.Forms.ComboBox();
            this.cmbMonth = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.btnGETADVANCE = new System.Windows.Forms.Button();
            this.cmbFROMMONTH = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbFROMYEAR = new System.Windows.Forms.ComboBox();
            this.cmbTOYEAR = new System.Windows.Forms.ComboBox();
            this.cmbTOMONTH = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.rbtnMODIFY = new System.Windows.Forms.RadioButton();
            this.rbtnNEW = new System.Windows.Forms.RadioButton();
            this.btnGETSALARY = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.txtEMPSALREFNO = new System.Windows.Forms.TextBox();
            this.pbTHSFROMVP = new System.Windows.Forms.PictureBox();
            this.btnDELETE = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.cmbFIRM = new System.Windows.Forms.ComboBox();
            this.dateSALARY = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEMPLOYEESALARYENTRY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTHSFROMVP)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1315, 25);
            this.toolStrip1.TabIndex = 24;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toolStripClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new System.Drawing.Size(23, 22);
            this.toolStripClose.Text = "CLOSE";
            this.toolStripClose.ToolTipText = "Close";
            this.toolStripClose.Click += new System.EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toolStripNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = ((System.Drawing.Image)(resources.GetObject("toolStripNew.Image")));
            this.toolStripNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new System.Drawing.Size(23, 22);
            this.toolStripNew.Text = "NEW";
            this.toolStripNew.ToolTipText = "New";
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toolStripAlert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new System.Drawing.Size(23, 22);
            this.toolStripAlert.Text = "ALERT";
            this.toolStripAlert.ToolTipText = "Alert";
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toolStripPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new System.Drawing.Size(23, 22);
            this.toolStripPrint.Text = "PRINT";
            this.toolStripPrint.ToolTipText = "Print";
            this.toolStripPrint.Click += new System.EventHandler(this.toolStripPrint_Click);
            // 
            // dgvEMPLOYEESALARYENTRY
            // 
            this.dgvEMPLOYEESALARYENTRY.AllowUserToAddRows = false;
            this.dgvEMPLOYEESALARYENTRY.AllowUserToDeleteRows = false;
            this.dgvEMPLOYEESALARYENTRY.BackgroundColor = System.Drawing.Color.Linen;
            this.dgvEMPLOYEESALARYENTRY.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEMPLOYEESALARYENTRY.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column14,
            this.Column12,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column13,
            this.Column10,
            this.Column11,
            this.Column15});
            this.dgvEMPLOYEESALARYENTRY.Location = new System.Drawing.Point(5, 159);
            this.dgvEMPLOYEESALARYENTRY.Name = "dgvEMPLOYEESALARYENTRY";
            this.dgvEMPLOYEESALARYENTRY.Size = new System.Drawing.Size(1307, 479);
            this.dgvEMPLOYEESALARYENTRY.TabIndex = 16;
            this.dgvEMPLOYEESALARYENTRY.TabStop = false;
            this.dgvEMPLOYEESALARYENTRY.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEMPLOYEESALARYENTRY_CellEndEdit);
            this.dgvEMPLOYEESALARYENTRY.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvEMPLOYEESALARYENTRY_DataBindingComplete);
            this.dgvEMPLOYEESALARYENTRY.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvEMPLOYEESALARYENTRY_EditingControlShowing);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "";
            this.Column1.Name = "Column1";
            this.Column1.Width = 50;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "PId";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column2.Visible = false;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Employee Id";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column3.Width = 85;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Employee Name";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column4.Width = 200;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Days / Month";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 65;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Payable Days";
            this.Column6.Name = "Column6";
            this.Column6.Width = 65;
            // 
            // Column14
            // 
            this.Column14.HeaderText = "Payable Fooding Days";
            this.Column14.Name = "Column14";
            this.Column14.Width = 70;
            // 
            // Column12
            // 
            this.Column12.HeaderText = "Actual Salary";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            this.Column12.Visible = false;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Basic Salary";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 90;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Gross Salary";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 90;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "Fooding / Day";
            this.Column9.Name = "Column9";
            this.Column9.Width = 65;
            // 
            // Column13
            // 
            this.Column13.HeaderText = "Fooding/Amt.";
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "Advance";
            this.Column10.Name = "Column10";
            this.Column10.Width = 90;
            // 
            // Column11
            // 
            this.Column11.HeaderText = "Net Salary";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            // 
            // Column15
            // 
            this.Column15.HeaderText = "Remark";
            this.Column15.MaxInputLength = 160;
            this.Column15.Name = "Column15";
            this.Column15.Width = 180;
            // 
            // chkWSELECT
            // 
            this.chkWSELECT.AutoSize = true;
            this.chkWSELECT.BackColor = System.Drawing.Color.Green;
            this.chkWSELECT.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chkWSELECT.Checked = true;
            this.chkWSELECT.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWSELECT.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkWSELECT.ForeColor = System.Drawing.Color.White;
            this.chkWSELECT.Location = new System.Drawing.Point(5, 120);
            this.chkWSELECT.Name = "chkWSELECT";
            this.chkWSELECT.Size = new System.Drawing.Size(124, 34);
            this.chkWSELECT.TabIndex = 1;
            this.chkWSELECT.Text = "SELECT/UNSELECT";
            this.chkWSELECT.UseVisualStyleBackColor = false;
            this.chkWSELECT.CheckedChanged += new System.EventHandler(this.chkWSELECT_CheckedChanged);
            // 
            // cmbYear
            // 
            this.cmbYear.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbYear.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbYear.DisplayMember = "City_Name";
            this.cmbYear.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbYear.FormattingEnabled = true;
            this.cmbYear.Location = new System.Drawing.Point(705, 60);
            this.cmbYear.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbYear.MaxLength = 110;
            this.cmbYear.Name = "cmbYear";
            this.cmbYear.Size = new System.Drawing.Size(96, 27);
            this.cmbYear.TabIndex = 11;
            this.cmbYear.TabStop = false;
            this.cmbYear.ValueMember = "City_Name";
            this.cmbYear.Visible = false;
            this.cmbYear.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbYear_KeyDown);
            this.cmbYear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbYear_KeyPress);
            // 
            // cmbMonth
            // 
            this.cmbMonth.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbMonth.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbMonth.DisplayMember = "City_Name";
            this.cmbMonth.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMonth.FormattingEnabled = true;
            this.cmbMonth.Items.AddRange(new object[] {
            "January",
            "February",
            "March",
            "April",
            "May",
            "June",
            "July",
            "August",
            "September",
            "October",
            "November",
            "December"});
            this.cmbMonth.Location = new System.Drawing.Point(576, 60);
            this.cmbMonth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbMonth.MaxLength = 110;
            this.cmbMonth.Name = "cmbMonth";
            this.cmbMonth.Size = new System.Drawing.Size(127, 27);
            this.cmbMonth.TabIndex = 10;
            this.cmbMonth.TabStop = false;
            this.cmbMonth.Text = "January";
            this.cmbMonth.ValueMember = "City_Name";
            this.cmbMonth.Visible = false;
            this.cmbMonth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbMonth_KeyDown);
            this.cmbMonth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMonth_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(701, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 19);
            this.label2.TabIndex = 232;
            this.label2.Text = "YEAR";
            this.label2.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(572, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 19);
            this.label1.TabIndex = 231;
            this.label1.Text = "MONTH";
            this.label1.Visible = false;
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCLOSE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new System.Drawing.Point(1232, 109);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(80, 45);
            this.btnCLOSE.TabIndex = 16;
            this.btnCLOSE.Text = "&CLOSE";
            this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // btnSAVE
            // 
            this.btnSAVE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSAVE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSAVE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.ok;
            this.btnSAVE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSAVE.Location = new System.Drawing.Point(1074, 109);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new System.Drawing.Size(80, 45);
            this.btnSAVE.TabIndex = 14;
            this.btnSAVE.Text = "&SAVE";
            this.btnSAVE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSAVE.UseVisualStyleBackColor = false;
            this.btnSAVE.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnGETADVANCE
            // 
            this.btnGETADVANCE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnGETADVANCE.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGETADVANCE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnGETADVANCE.Location = new System.Drawing.Point(818, 117);
            this.btnGETADVANCE.Name = "btnGETADVANCE";
            this.btnGETADVANCE.Size = new System.Drawing.Size(105, 30);
            this.btnGETADVANCE.TabIndex = 13;
            this.btnGETADVANCE.Text = "&GET ADVANCE";
            this.btnGETADVANCE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnGETADVANCE.UseVisualStyleBackColor = false;
            this.btnGETADVANCE.Click += new System.EventHandler(this.btnGETADVANCE_Click);
            // 
            // cmbFROMMONTH
            // 
            this.cmbFROMMONTH.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbFROMMONTH.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbFROMMONTH.DisplayMember = "City_Name";
            this.cmbFROMMONTH.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFROMMONTH.FormattingEnabled = true;
            this.cmbFROMMONTH.Items.AddRange(new object[] {
            "January",
            "February",
            "March",
            "April",
            "May",
            "June",
            "July",
            "August",
            "September",
            "October",
            "November",
            "December"});
            this.cmbFROMMONTH.Location = new System.Drawing.Point(576, 89);
            this.cmbFROMMONTH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbFROMMONTH.MaxLength = 110;
            this.cmbFROMMONTH.Name = "cmbFROMMONTH";
            this.cmbFROMMONTH.Size = new System.Drawing.Size(127, 27);
            this.cmbFROMMONTH.TabIndex = 6;
            this.cmbFROMMONTH.Text = "January";
            this.cmbFROMMONTH.ValueMember = "City_Name";
            this.cmbFROMMONTH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFROMMONTH_KeyDown);
            this.cmbFROMMONTH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFROMMONTH_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(404, 93);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(166, 19);
            this.label3.TabIndex = 235;
            this.label3.Text = "FROM MONTH && YEAR";
            // 
            // cmbFROMYEAR
            // 
            this.cmbFROMYEAR.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbFROMYEAR.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbFROMYEAR.DisplayMember = "City_Name";
            this.cmbFROMYEAR.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFROMYEAR.FormattingEnabled = true;
            this.cmbFROMYEAR.Location = new System.Drawing.Point(705, 89);
            this.cmbFROMYEAR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbFROMYEAR.MaxLength = 110;
            this.cmbFROMYEAR.Name = "cmbFROMYEAR";
            this.cmbFROMYEAR.Size = new System.Drawing.Size(96, 27);
            this.cmbFROMYEAR.TabIndex = 7;
            this.cmbFROMYEAR.ValueMember = "City_Name";
            this.cmbFROMYEAR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFROMYEAR_KeyDown);
            this.cmbFROMYEAR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFROMYEAR_KeyPress);
            // 
            // cmbTOYEAR
            // 
            this.cmbTOYEAR.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbTOYEAR.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbTOYEAR.DisplayMember = "City_Name";
            this.cmbTOYEAR.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTOYEAR.FormattingEnabled = true;
            this.cmbTOYEAR.Location = new System.Drawing.Point(705, 118);
            this.cmbTOYEAR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbTOYEAR.MaxLength = 110;
            this.cmbTOYEAR.Name = "cmbTOYEAR";
            this.cmbTOYEAR.Size = new System.Drawing.Size(96, 27);
            this.cmbTOYEAR.TabIndex = 9;
            this.cmbTOYEAR.ValueMember = "City_Name";
            this.cmbTOYEAR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTOYEAR_KeyDown);
            this.cmbTOYEAR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTOYEAR_KeyPress);
            // 
            // cmbTOMONTH
            // 
            this.cmbTOMONTH.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbTOMONTH.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbTOMONTH.DisplayMember = "City_Name";
            this.cmbTOMONTH.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTOMONTH.FormattingEnabled = true;
            this.cmbTOMONTH.Items.AddRange(new object[] {
            "January",
            "February",
            "March",
            "April",
            "May",
            "June",
            "July",
            "August",
            "September",
            "October",
            "November",
            "December"});
            this.cmbTOMONTH.Location = new System.Drawing.Point(576, 118);
            this.cmbTOMONTH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbTOMONTH.MaxLength = 110;
            this.cmbTOMONTH.Name = "cmbTOMONTH";
            this.cmbTOMONTH.Size = new System.Drawing.Size(127, 27);
            this.cmbTOMONTH.TabIndex = 8;
            this.cmbTOMONTH.Text = "January";
            this.cmbTOMONTH.ValueMember = "City_Name";
            this.cmbTOMONTH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTOMONTH_KeyDown);
            this.cmbTOMONTH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTOMONTH_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(427, 122);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(143, 19);
            this.label4.TabIndex = 238;
            this.label4.Text = "TO MONTH && YEAR";
            // 
            // rbtnMODIFY
            // 
            this.rbtnMODIFY.AutoSize = true;
            this.rbtnMODIFY.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnMODIFY.ForeColor = System.Drawing.Color.Purple;
            this.rbtnMODIFY.Location = new System.Drawing.Point(278, 32);
            this.rbtnMODIFY.Name = "rbtnMODIFY";
            this.rbtnMODIFY.Size = new System.Drawing.Size(77, 22);
            this.rbtnMODIFY.TabIndex = 2;
            this.rbtnMODIFY.Text = "&MODIFY";
            this.rbtnMODIFY.UseVisualStyleBackColor = true;
            this.rbtnMODIFY.CheckedChanged += new System.EventHandler(this.rbtnMODIFY_CheckedChanged);
            // 
            // rbtnNEW
            // 
            this.rbtnNEW.AutoSize = true;
            this.rbtnNEW.Checked = true;
            this.rbtnNEW.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnNEW.ForeColor = System.Drawing.Color.Purple;
            this.rbtnNEW.Location = new System.Drawing.Point(215, 32);
            this.rbtnNEW.Name = "rbtnNEW";
            this.rbtnNEW.Size = new System.Drawing.Size(57, 22);
            this.rbtnNEW.TabIndex = 1;
            this.rbtnNEW.TabStop = true;
            this.rbtnNEW.Text = "&NEW";
            this.rbtnNEW.UseVisualStyleBackColor = true;
            this.rbtnNEW.CheckedChanged += new System.EventHandler(this.rbtnNEW_CheckedChanged);
            // 
            // btnGETSALARY
            // 
            this.btnGETSALARY.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnGETSALARY.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGETSALARY.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnGETSALARY.Location = new System.Drawing.Point(818, 88);
            this.btnGETSALARY.Name = "btnGETSALARY";
            this.btnGETSALARY.Size = new System.Drawing.Size(105, 30);
            this.btnGETSALARY.TabIndex = 12;
            this.btnGETSALARY.Text = "GET SA&LARY";
            this.btnGETSALARY.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnGETSALARY.UseVisualStyleBackColor = false;
            this.btnGETSALARY.Click += new System.EventHandler(this.btnGETSALARY_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(54, 92);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(152, 19);
            this.label5.TabIndex = 239;
            this.label5.Text = "REFERENCE NO.(F1)";
            // 
            // txtEMPSALREFNO
            // 
            this.txtEMPSALREFNO.Enabled = false;
            this.txtEMPSALREFNO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEMPSALREFNO.Location = new System.Drawing.Point(213, 88);
            this.txtEMPSALREFNO.Name = "txtEMPSALREFNO";
            this.txtEMPSALREFNO.Size = new System.Drawing.Size(152, 27);
            this.txtEMPSALREFNO.TabIndex = 4;
            this.txtEMPSALREFNO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEMPSALREFNO_KeyDown);
            this.txtEMPSALREFNO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEMPSALREFNO_KeyPress);
            // 
            // pbTHSFROMVP
            // 
            this.pbTHSFROMVP.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbTHSFROMVP.Location = new System.Drawing.Point(368, 90);
            this.pbTHSFROMVP.Name = "pbTHSFROMVP";
            this.pbTHSFROMVP.Size = new System.Drawing.Size(24, 23);
            this.pbTHSFROMVP.TabIndex = 241;
            this.pbTHSFROMVP.TabStop = false;
            this.pbTHSFROMVP.Click += new System.EventHandler(this.pbTHSFROMVP_Click);
            // 
            // btnDELETE
            // 
            this.btnDELETE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnDELETE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDELETE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.delete;
            this.btnDELETE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDELETE.Location = new System.Drawing.Point(1153, 109);
            this.btnDELETE.Name = "btnDELETE";
            this.btnDELETE.Size = new System.Drawing.Size(80, 45);
            this.btnDELETE.TabIndex = 15;
            this.btnDELETE.Text = "&DELETE";
            this.btnDELETE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDELETE.UseVisualStyleBackColor = false;
            this.btnDELETE.Click += new System.EventHandler(this.btnDELETE_Click);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.Black;
            this.label27.Location = new System.Drawing.Point(160, 62);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(46, 19);
            this.label27.TabIndex = 243;
            this.label27.Text = "FIRM";
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbFIRM.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbFIRM.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFIRM.FormattingEnabled = true;
            this.cmbFIRM.Location = new System.Drawing.Point(213, 59);
            this.cmbFIRM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbFIRM.MaxLength = 110;
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.Size = new System.Drawing.Size(357, 27);
            this.cmbFIRM.TabIndex = 3;
            this.cmbFIRM.TextChanged += new System.EventHandler(this.cmbFIRM_TextChanged);
            this.cmbFIRM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFIRM_KeyDown);
            this.cmbFIRM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFIRM_KeyPress);
            // 
            // dateSALARY
            // 
            this.dateSALARY.CustomFormat = "dd/MM/yyyy";
            this.dateSALARY.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateSALARY.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateSALARY.Location = new System.Drawing.Point(213, 117);
            this.dateSALARY.Name = "dateSALARY";
            this.dateSALARY.Size = new System.Drawing.Size(123, 26);
            this.dateSALARY.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(159, 121);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 19);
            this.label6.TabIndex = 245;
            this.label6.Text = "DATE";
            // 
            // EMPLOYEESALARYENTRYFORMTWO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1315, 641);
            this.Controls.Add(this.dateSALARY);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.btnDELETE);
            this.Controls.Add(this.pbTHSFROMVP);
            this.Controls.Add(this.txtEMPSALREFNO);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnGETSALARY);
            this.Controls.Add(this.rbtnMODIFY);
            this.Controls.Add(this.rbtnNEW);
            this.Controls.Add(this.cmbTOYEAR);
            this.Controls.Add(this.cmbTOMONTH);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbFROMYEAR);
            this.Controls.Add(this.cmbFROMMONTH);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnGETADVANCE);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.cmbYear);
            this.Controls.Add(this.cmbMonth);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkWSELECT);
            this.Controls.Add(this.dgvEMPLOYEESALARYENTRY);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "EMPLOYEESALARYENTRY";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EMPLOYEE SALARY";
            this.Load += new System.EventHandler(this.EMPLOYEESALARYENTRY_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EMPLOYEESALARYENTRY_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEMPLOYEESALARYENTRY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTHSFROMVP)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.DataGridView dgvEMPLOYEESALARYENTRY;
        private System.Windows.Forms.CheckBox chkWSELECT;
        private System.Windows.Forms.ComboBox cmbYear;
        private System.Windows.Forms.ComboBox cmbMonth;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.Button btnSAVE;
        private System.Windows.Forms.Button btnGETADVANCE;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbFROMYEAR;
        private System.Windows.Forms.ComboBox cmbTOYEAR;
        private System.Windows.Forms.ComboBox cmbTOMONTH;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rbtnMODIFY;
        private System.Windows.Forms.RadioButton rbtnNEW;
        private System.Windows.Forms.Button btnGETSALARY;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtEMPSALREFNO;
        private System.Windows.Forms.PictureBox pbTHSFROMVP;
        public System.Windows.Forms.ComboBox cmbFROMMONTH;
        private System.Windows.Forms.Button btnDELETE;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox cmbFIRM;
        public System.Windows.Forms.DateTimePicker dateSALARY;
        private System.Windows.Forms.Label label6;
    }
}
