namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class THSFORMFIVE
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

        #region Windows Form Designer generated code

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(THSFORMFIVE));
            this.label27 = new System.Windows.Forms.Label();
            this.cmbFIRM = new System.Windows.Forms.ComboBox();
            this.txtTVP = new System.Windows.Forms.TextBox();
            this.txtFVP = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbETYPE = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.dateTO = new System.Windows.Forms.DateTimePicker();
            this.dateFROM = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbTRIPTYPE = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtFVNO = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbTHTYPE = new System.Windows.Forms.ComboBox();
            this.pbCLEARVP = new System.Windows.Forms.PictureBox();
            this.pbCLEARVNO = new System.Windows.Forms.PictureBox();
            this.pbTHSTOVP = new System.Windows.Forms.PictureBox();
            this.pbTHSFROMVP = new System.Windows.Forms.PictureBox();
            this.pbTHSFROMVNO = new System.Windows.Forms.PictureBox();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblFVP = new System.Windows.Forms.Label();
            this.lblTVP = new System.Windows.Forms.Label();
            this.cmbDATETYPE = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.chkBSHOWPOSITIVEVAL = new System.Windows.Forms.CheckBox();
            this.txtFROMPARTYID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFROMPARTYNAME = new System.Windows.Forms.TextBox();
            this.txtTOPARTYID = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtTOPARTYNAME = new System.Windows.Forms.TextBox();
            this.dgvSourceList = new System.Windows.Forms.DataGridView();
            this.dgvDestinationList = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCLEARVP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCLEARVNO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTHSTOVP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTHSFROMVP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTHSFROMVNO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSourceList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDestinationList)).BeginInit();
            this.SuspendLayout();
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.Black;
            this.label27.Location = new System.Drawing.Point(83, 333);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(49, 19);
            this.label27.TabIndex = 245;
            this.label27.Text = "FIRM";
            this.label27.Visible = false;
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbFIRM.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbFIRM.DisplayMember = "City_Name";
            this.cmbFIRM.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFIRM.FormattingEnabled = true;
            this.cmbFIRM.Location = new System.Drawing.Point(87, 360);
            this.cmbFIRM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbFIRM.MaxLength = 110;
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.Size = new System.Drawing.Size(72, 27);
            this.cmbFIRM.TabIndex = 1;
            this.cmbFIRM.TabStop = false;
            this.cmbFIRM.ValueMember = "City_Name";
            this.cmbFIRM.Visible = false;
            this.cmbFIRM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFIRM_KeyDown);
            this.cmbFIRM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFIRM_KeyPress);
            // 
            // txtTVP
            // 
            this.txtTVP.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTVP.Enabled = false;
            this.txtTVP.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTVP.Location = new System.Drawing.Point(267, 129);
            this.txtTVP.Name = "txtTVP";
            this.txtTVP.Size = new System.Drawing.Size(190, 26);
            this.txtTVP.TabIndex = 6;
            // 
            // txtFVP
            // 
            this.txtFVP.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFVP.Enabled = false;
            this.txtFVP.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFVP.Location = new System.Drawing.Point(267, 101);
            this.txtFVP.Name = "txtFVP";
            this.txtFVP.Size = new System.Drawing.Size(190, 26);
            this.txtFVP.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(26, 132);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(184, 19);
            this.label6.TabIndex = 240;
            this.label6.Text = "TO VEH. PROVIDER(F2)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(26, 104);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(208, 19);
            this.label7.TabIndex = 239;
            this.label7.Text = "FROM VEH. PROVIDER(F1)";
            // 
            // cmbETYPE
            // 
            this.cmbETYPE.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbETYPE.FormattingEnabled = true;
            this.cmbETYPE.Items.AddRange(new object[] {
            "VEHICLE",
            "BILL TO",
            "ALL"});
            this.cmbETYPE.Location = new System.Drawing.Point(267, 72);
            this.cmbETYPE.Name = "cmbETYPE";
            this.cmbETYPE.Size = new System.Drawing.Size(190, 27);
            this.cmbETYPE.TabIndex = 3;
            this.cmbETYPE.Text = "VEHICLE";
            this.cmbETYPE.TextChanged += new System.EventHandler(this.cmbETYPE_TextChanged);
            this.cmbETYPE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbETYPE_KeyDown);
            this.cmbETYPE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbETYPE_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(26, 272);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 19);
            this.label4.TabIndex = 237;
            this.label4.Text = "TO DATE";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(26, 75);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 19);
            this.label5.TabIndex = 238;
            this.label5.Text = "TYPE";
            // 
            // dateTO
            // 
            this.dateTO.CustomFormat = "dd MMMM yyyy";
            this.dateTO.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTO.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTO.Location = new System.Drawing.Point(267, 269);
            this.dateTO.Name = "dateTO";
            this.dateTO.Size = new System.Drawing.Size(190, 26);
            this.dateTO.TabIndex = 13;
            // 
            // dateFROM
            // 
            this.dateFROM.CustomFormat = "dd MMMM yyyy";
            this.dateFROM.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateFROM.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateFROM.Location = new System.Drawing.Point(267, 241);
            this.dateFROM.Name = "dateFROM";
            this.dateFROM.Size = new System.Drawing.Size(190, 26);
            this.dateFROM.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(26, 244);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 19);
            this.label3.TabIndex = 236;
            this.label3.Text = "FROM DATE";
            // 
            // cmbTRIPTYPE
            // 
            this.cmbTRIPTYPE.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTRIPTYPE.FormattingEnabled = true;
            this.cmbTRIPTYPE.Items.AddRange(new object[] {
            "TRIP",
            "EXPENSES",
            "TRIP+EXPENSES"});
            this.cmbTRIPTYPE.Location = new System.Drawing.Point(162, 360);
            this.cmbTRIPTYPE.Name = "cmbTRIPTYPE";
            this.cmbTRIPTYPE.Size = new System.Drawing.Size(72, 27);
            this.cmbTRIPTYPE.TabIndex = 4;
            this.cmbTRIPTYPE.TabStop = false;
            this.cmbTRIPTYPE.Text = "TRIP";
            this.cmbTRIPTYPE.Visible = false;
            this.cmbTRIPTYPE.TextChanged += new System.EventHandler(this.cmbTRIPTYPE_TextChanged);
            this.cmbTRIPTYPE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTRIPTYPE_KeyDown);
            this.cmbTRIPTYPE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTRIPTYPE_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(158, 334);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(89, 19);
            this.label11.TabIndex = 233;
            this.label11.Text = "TRIP TYPE";
            this.label11.Visible = false;
            // 
            // txtFVNO
            // 
            this.txtFVNO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFVNO.Enabled = false;
            this.txtFVNO.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFVNO.Location = new System.Drawing.Point(267, 157);
            this.txtFVNO.Name = "txtFVNO";
            this.txtFVNO.Size = new System.Drawing.Size(190, 26);
            this.txtFVNO.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(26, 160);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(135, 19);
            this.label1.TabIndex = 231;
            this.label1.Text = "VEHICLE NO.(F3)";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Green;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(662, 25);
            this.toolStrip1.TabIndex = 230;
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
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new System.Drawing.Size(23, 22);
            this.toolStripPrint.Text = "PRINT";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(26, 46);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(159, 19);
            this.label8.TabIndex = 247;
            this.label8.Text = "TRANSACTION TYPE";
            // 
            // cmbTHTYPE
            // 
            this.cmbTHTYPE.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbTHTYPE.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbTHTYPE.DisplayMember = "City_Name";
            this.cmbTHTYPE.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTHTYPE.FormattingEnabled = true;
            this.cmbTHTYPE.Items.AddRange(new object[] {
            "BILTY",
            "BILTY+ISSUE",
            "VM",
            "RECEIPT",
            "PAYMENT",
            "ALL"});
            this.cmbTHTYPE.Location = new System.Drawing.Point(267, 43);
            this.cmbTHTYPE.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbTHTYPE.MaxLength = 110;
            this.cmbTHTYPE.Name = "cmbTHTYPE";
            this.cmbTHTYPE.Size = new System.Drawing.Size(190, 27);
            this.cmbTHTYPE.TabIndex = 2;
            this.cmbTHTYPE.Text = "BILTY";
            this.cmbTHTYPE.ValueMember = "City_Name";
            this.cmbTHTYPE.TextChanged += new System.EventHandler(this.cmbTHTYPE_TextChanged);
            this.cmbTHTYPE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTHTYPE_KeyDown);
            this.cmbTHTYPE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTHTYPE_KeyPress);
            // 
            // pbCLEARVP
            // 
            this.pbCLEARVP.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.refresh;
            this.pbCLEARVP.Location = new System.Drawing.Point(242, 103);
            this.pbCLEARVP.Name = "pbCLEARVP";
            this.pbCLEARVP.Size = new System.Drawing.Size(24, 23);
            this.pbCLEARVP.TabIndex = 244;
            this.pbCLEARVP.TabStop = false;
            this.pbCLEARVP.Click += new System.EventHandler(this.pbCLEARVP_Click);
            // 
            // pbCLEARVNO
            // 
            this.pbCLEARVNO.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.refresh;
            this.pbCLEARVNO.Location = new System.Drawing.Point(242, 158);
            this.pbCLEARVNO.Name = "pbCLEARVNO";
            this.pbCLEARVNO.Size = new System.Drawing.Size(24, 23);
            this.pbCLEARVNO.TabIndex = 243;
            this.pbCLEARVNO.TabStop = false;
            this.pbCLEARVNO.Click += new System.EventHandler(this.pbCLEARVNO_Click);
            // 
            // pbTHSTOVP
            // 
            this.pbTHSTOVP.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbTHSTOVP.Location = new System.Drawing.Point(458, 130);
            this.pbTHSTOVP.Name = "pbTHSTOVP";
            this.pbTHSTOVP.Size = new System.Drawing.Size(24, 23);
            this.pbTHSTOVP.TabIndex = 242;
            this.pbTHSTOVP.TabStop = false;
            this.pbTHSTOVP.Click += new System.EventHandler(this.pbTHSTOVP_Click);
            // 
            // pbTHSFROMVP
            // 
            this.pbTHSFROMVP.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbTHSFROMVP.Location = new System.Drawing.Point(458, 103);
            this.pbTHSFROMVP.Name = "pbTHSFROMVP";
            this.pbTHSFROMVP.Size = new System.Drawing.Size(24, 23);
            this.pbTHSFROMVP.TabIndex = 241;
            this.pbTHSFROMVP.TabStop = false;
            this.pbTHSFROMVP.Click += new System.EventHandler(this.pbTHSFROMVP_Click);
            // 
            // pbTHSFROMVNO
            // 
            this.pbTHSFROMVNO.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbTHSFROMVNO.Location = new System.Drawing.Point(458, 159);
            this.pbTHSFROMVNO.Name = "pbTHSFROMVNO";
            this.pbTHSFROMVNO.Size = new System.Drawing.Size(24, 23);
            this.pbTHSFROMVNO.TabIndex = 234;
            this.pbTHSFROMVNO.TabStop = false;
            this.pbTHSFROMVNO.Click += new System.EventHandler(this.pbTHSFROMVNO_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = System.Drawing.Color.White;
            this.btnCLOSE.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new System.Drawing.Point(351, 344);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(85, 45);
            this.btnCLOSE.TabIndex = 18;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.White;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.ok;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOK.Location = new System.Drawing.Point(267, 344);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 45);
            this.btnOK.TabIndex = 17;
            this.btnOK.Text = "OK";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblFVP
            // 
            this.lblFVP.AutoSize = true;
            this.lblFVP.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFVP.Location = new System.Drawing.Point(23, 338);
            this.lblFVP.Name = "lblFVP";
            this.lblFVP.Size = new System.Drawing.Size(57, 19);
            this.lblFVP.TabIndex = 248;
            this.lblFVP.Text = "lblFVP";
            this.lblFVP.Visible = false;
            // 
            // lblTVP
            // 
            this.lblTVP.AutoSize = true;
            this.lblTVP.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTVP.Location = new System.Drawing.Point(23, 368);
            this.lblTVP.Name = "lblTVP";
            this.lblTVP.Size = new System.Drawing.Size(58, 19);
            this.lblTVP.TabIndex = 249;
            this.lblTVP.Text = "lblTVP";
            this.lblTVP.Visible = false;
            // 
            // cmbDATETYPE
            // 
            this.cmbDATETYPE.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDATETYPE.FormattingEnabled = true;
            this.cmbDATETYPE.Items.AddRange(new object[] {
            "INVOICE/ISSUE",
            "ENTRY"});
            this.cmbDATETYPE.Location = new System.Drawing.Point(267, 297);
            this.cmbDATETYPE.Name = "cmbDATETYPE";
            this.cmbDATETYPE.Size = new System.Drawing.Size(144, 27);
            this.cmbDATETYPE.TabIndex = 14;
            this.cmbDATETYPE.Text = "ENTRY";
            this.cmbDATETYPE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDATETYPE_KeyDown);
            this.cmbDATETYPE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbDATETYPE_KeyPress);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(26, 300);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(90, 19);
            this.label12.TabIndex = 251;
            this.label12.Text = "DATE TYPE";
            // 
            // chkBSHOWPOSITIVEVAL
            // 
            this.chkBSHOWPOSITIVEVAL.AutoSize = true;
            this.chkBSHOWPOSITIVEVAL.Font = new System.Drawing.Font("Century Schoolbook", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBSHOWPOSITIVEVAL.Location = new System.Drawing.Point(415, 301);
            this.chkBSHOWPOSITIVEVAL.Name = "chkBSHOWPOSITIVEVAL";
            this.chkBSHOWPOSITIVEVAL.Size = new System.Drawing.Size(56, 20);
            this.chkBSHOWPOSITIVEVAL.TabIndex = 16;
            this.chkBSHOWPOSITIVEVAL.Text = "SPV";
            this.chkBSHOWPOSITIVEVAL.UseVisualStyleBackColor = true;
            // 
            // txtFROMPARTYID
            // 
            this.txtFROMPARTYID.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFROMPARTYID.Location = new System.Drawing.Point(267, 185);
            this.txtFROMPARTYID.MaxLength = 25;
            this.txtFROMPARTYID.Name = "txtFROMPARTYID";
            this.txtFROMPARTYID.Size = new System.Drawing.Size(104, 26);
            this.txtFROMPARTYID.TabIndex = 8;
            this.txtFROMPARTYID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFROMPARTYID_KeyDown);
            this.txtFROMPARTYID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFROMPARTYID_KeyPress);
            this.txtFROMPARTYID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtFROMPARTYID_KeyUp);
            this.txtFROMPARTYID.Leave += new System.EventHandler(this.txtFROMPARTYID_Leave);
            this.txtFROMPARTYID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtFROMPARTYID_PreviewKeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(26, 188);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 19);
            this.label2.TabIndex = 254;
            this.label2.Text = "SOURCE";
            // 
            // txtFROMPARTYNAME
            // 
            this.txtFROMPARTYNAME.BackColor = System.Drawing.SystemColors.Info;
            this.txtFROMPARTYNAME.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFROMPARTYNAME.Location = new System.Drawing.Point(373, 185);
            this.txtFROMPARTYNAME.MaxLength = 170;
            this.txtFROMPARTYNAME.Name = "txtFROMPARTYNAME";
            this.txtFROMPARTYNAME.Size = new System.Drawing.Size(281, 26);
            this.txtFROMPARTYNAME.TabIndex = 9;
            this.txtFROMPARTYNAME.TabStop = false;
            // 
            // txtTOPARTYID
            // 
            this.txtTOPARTYID.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTOPARTYID.Location = new System.Drawing.Point(267, 213);
            this.txtTOPARTYID.MaxLength = 25;
            this.txtTOPARTYID.Name = "txtTOPARTYID";
            this.txtTOPARTYID.Size = new System.Drawing.Size(104, 26);
            this.txtTOPARTYID.TabIndex = 10;
            this.txtTOPARTYID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTOPARTYID_KeyDown);
            this.txtTOPARTYID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTOPARTYID_KeyPress);
            this.txtTOPARTYID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTOPARTYID_KeyUp);
            this.txtTOPARTYID.Leave += new System.EventHandler(this.txtTOPARTYID_Leave);
            this.txtTOPARTYID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTOPARTYID_PreviewKeyDown);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(26, 216);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(111, 19);
            this.label10.TabIndex = 257;
            this.label10.Text = "DESTINATION";
            // 
            // txtTOPARTYNAME
            // 
            this.txtTOPARTYNAME.BackColor = System.Drawing.Color.Linen;
            this.txtTOPARTYNAME.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTOPARTYNAME.Location = new System.Drawing.Point(373, 213);
            this.txtTOPARTYNAME.MaxLength = 170;
            this.txtTOPARTYNAME.Name = "txtTOPARTYNAME";
            this.txtTOPARTYNAME.Size = new System.Drawing.Size(281, 26);
            this.txtTOPARTYNAME.TabIndex = 11;
            this.txtTOPARTYNAME.TabStop = false;
            // 
            // dgvSourceList
            // 
            this.dgvSourceList.AllowUserToAddRows = false;
            this.dgvSourceList.AllowUserToDeleteRows = false;
            this.dgvSourceList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSourceList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSourceList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvSourceList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvSourceList.BackgroundColor = System.Drawing.Color.Plum;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSourceList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSourceList.ColumnHeadersHeight = 30;
            this.dgvSourceList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSourceList.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSourceList.EnableHeadersVisualStyles = false;
            this.dgvSourceList.Location = new System.Drawing.Point(488, 43);
            this.dgvSourceList.Name = "dgvSourceList";
            this.dgvSourceList.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSourceList.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvSourceList.RowHeadersWidth = 20;
            this.dgvSourceList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSourceList.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvSourceList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSourceList.Size = new System.Drawing.Size(160, 10);
            this.dgvSourceList.TabIndex = 368;
            this.dgvSourceList.Visible = false;
            this.dgvSourceList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvSourceList_DataBindingComplete);
            this.dgvSourceList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvSourceList_KeyDown);
            // 
            // dgvDestinationList
            // 
            this.dgvDestinationList.AllowUserToAddRows = false;
            this.dgvDestinationList.AllowUserToDeleteRows = false;
            this.dgvDestinationList.AllowUserToResizeRows = false;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDestinationList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvDestinationList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvDestinationList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvDestinationList.BackgroundColor = System.Drawing.Color.Thistle;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDestinationList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvDestinationList.ColumnHeadersHeight = 30;
            this.dgvDestinationList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDestinationList.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgvDestinationList.EnableHeadersVisualStyles = false;
            this.dgvDestinationList.Location = new System.Drawing.Point(488, 59);
            this.dgvDestinationList.Name = "dgvDestinationList";
            this.dgvDestinationList.ReadOnly = true;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDestinationList.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvDestinationList.RowHeadersWidth = 20;
            this.dgvDestinationList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDestinationList.RowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvDestinationList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDestinationList.Size = new System.Drawing.Size(160, 10);
            this.dgvDestinationList.TabIndex = 369;
            this.dgvDestinationList.Visible = false;
            this.dgvDestinationList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvDestinationList_DataBindingComplete);
            this.dgvDestinationList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvDestinationList_KeyDown);
            // 
            // THSFORMFIVE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(662, 438);
            this.Controls.Add(this.dgvDestinationList);
            this.Controls.Add(this.dgvSourceList);
            this.Controls.Add(this.txtTOPARTYID);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtTOPARTYNAME);
            this.Controls.Add(this.txtFROMPARTYID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtFROMPARTYNAME);
            this.Controls.Add(this.chkBSHOWPOSITIVEVAL);
            this.Controls.Add(this.cmbDATETYPE);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.lblTVP);
            this.Controls.Add(this.lblFVP);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cmbTHTYPE);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.pbCLEARVP);
            this.Controls.Add(this.pbCLEARVNO);
            this.Controls.Add(this.pbTHSTOVP);
            this.Controls.Add(this.pbTHSFROMVP);
            this.Controls.Add(this.txtTVP);
            this.Controls.Add(this.txtFVP);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmbETYPE);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dateTO);
            this.Controls.Add(this.dateFROM);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pbTHSFROMVNO);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbTRIPTYPE);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtFVNO);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "THSFORMONE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TRANSACTION HISTORY SUMMARY";
            this.Load += new System.EventHandler(this.TRIPHISTORYSUMMARY_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TRIPHISTORYSUMMARY_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCLEARVP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCLEARVNO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTHSTOVP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTHSFROMVP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTHSFROMVNO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSourceList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDestinationList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox cmbFIRM;
        private System.Windows.Forms.PictureBox pbCLEARVP;
        private System.Windows.Forms.PictureBox pbCLEARVNO;
        private System.Windows.Forms.PictureBox pbTHSTOVP;
        private System.Windows.Forms.PictureBox pbTHSFROMVP;
        public System.Windows.Forms.TextBox txtTVP;
        public System.Windows.Forms.TextBox txtFVP;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbETYPE;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker dateTO;
        public System.Windows.Forms.DateTimePicker dateFROM;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pbTHSFROMVNO;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ComboBox cmbTRIPTYPE;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        public System.Windows.Forms.TextBox txtFVNO;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbTHTYPE;
        private System.Windows.Forms.Label lblFVP;
        private System.Windows.Forms.Label lblTVP;
        private System.Windows.Forms.ComboBox cmbDATETYPE;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox chkBSHOWPOSITIVEVAL;
        public System.Windows.Forms.TextBox txtFROMPARTYID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtFROMPARTYNAME;
        public System.Windows.Forms.TextBox txtTOPARTYID;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtTOPARTYNAME;
        private System.Windows.Forms.DataGridView dgvSourceList;
        private System.Windows.Forms.DataGridView dgvDestinationList;
    }
}
