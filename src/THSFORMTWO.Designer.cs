namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class THSFORMTWO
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(THSFORMTWO));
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
            this.txtTVNO = new System.Windows.Forms.TextBox();
            this.txtFVNO = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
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
            this.pbTHSTOVNO = new System.Windows.Forms.PictureBox();
            this.pbTHSFROMVNO = new System.Windows.Forms.PictureBox();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblFVP = new System.Windows.Forms.Label();
            this.lblTVP = new System.Windows.Forms.Label();
            this.pbCLEARLOCTAION = new System.Windows.Forms.PictureBox();
            this.txtTOLOCATION = new System.Windows.Forms.TextBox();
            this.txtFROMLOCATION = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCLEARVP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCLEARVNO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTHSTOVP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTHSFROMVP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTHSTOVNO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTHSFROMVNO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCLEARLOCTAION)).BeginInit();
            this.SuspendLayout();
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.Black;
            this.label27.Location = new System.Drawing.Point(26, 34);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(49, 19);
            this.label27.TabIndex = 245;
            this.label27.Text = "FIRM";
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbFIRM.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbFIRM.DisplayMember = "City_Name";
            this.cmbFIRM.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFIRM.FormattingEnabled = true;
            this.cmbFIRM.Location = new System.Drawing.Point(267, 31);
            this.cmbFIRM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbFIRM.MaxLength = 110;
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.Size = new System.Drawing.Size(322, 27);
            this.cmbFIRM.TabIndex = 1;
            this.cmbFIRM.ValueMember = "City_Name";
            this.cmbFIRM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFIRM_KeyDown);
            this.cmbFIRM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFIRM_KeyPress);
            // 
            // txtTVP
            // 
            this.txtTVP.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTVP.Enabled = false;
            this.txtTVP.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTVP.Location = new System.Drawing.Point(267, 146);
            this.txtTVP.Name = "txtTVP";
            this.txtTVP.Size = new System.Drawing.Size(190, 26);
            this.txtTVP.TabIndex = 6;
            // 
            // txtFVP
            // 
            this.txtFVP.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFVP.Enabled = false;
            this.txtFVP.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFVP.Location = new System.Drawing.Point(267, 118);
            this.txtFVP.Name = "txtFVP";
            this.txtFVP.Size = new System.Drawing.Size(190, 26);
            this.txtFVP.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(26, 149);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(184, 19);
            this.label6.TabIndex = 240;
            this.label6.Text = "TO VEH. PROVIDER(F2)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(26, 121);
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
            "VEHICLE PROVIDER",
            "ALL"});
            this.cmbETYPE.Location = new System.Drawing.Point(267, 89);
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
            this.label4.Location = new System.Drawing.Point(26, 317);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 19);
            this.label4.TabIndex = 237;
            this.label4.Text = "TO DATE";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(26, 92);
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
            this.dateTO.Location = new System.Drawing.Point(267, 314);
            this.dateTO.Name = "dateTO";
            this.dateTO.Size = new System.Drawing.Size(190, 26);
            this.dateTO.TabIndex = 12;
            // 
            // dateFROM
            // 
            this.dateFROM.CustomFormat = "dd MMMM yyyy";
            this.dateFROM.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateFROM.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateFROM.Location = new System.Drawing.Point(267, 286);
            this.dateFROM.Name = "dateFROM";
            this.dateFROM.Size = new System.Drawing.Size(190, 26);
            this.dateFROM.TabIndex = 11;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(26, 289);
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
            this.cmbTRIPTYPE.Location = new System.Drawing.Point(499, 188);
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
            this.label11.Location = new System.Drawing.Point(495, 166);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(89, 19);
            this.label11.TabIndex = 233;
            this.label11.Text = "TRIP TYPE";
            this.label11.Visible = false;
            // 
            // txtTVNO
            // 
            this.txtTVNO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTVNO.Enabled = false;
            this.txtTVNO.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTVNO.Location = new System.Drawing.Point(267, 202);
            this.txtTVNO.Name = "txtTVNO";
            this.txtTVNO.Size = new System.Drawing.Size(190, 26);
            this.txtTVNO.TabIndex = 8;
            // 
            // txtFVNO
            // 
            this.txtFVNO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFVNO.Enabled = false;
            this.txtFVNO.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFVNO.Location = new System.Drawing.Point(267, 174);
            this.txtFVNO.Name = "txtFVNO";
            this.txtFVNO.Size = new System.Drawing.Size(190, 26);
            this.txtFVNO.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(26, 205);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(160, 19);
            this.label2.TabIndex = 232;
            this.label2.Text = "TO VEHICLE NO.(F4)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(26, 177);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(184, 19);
            this.label1.TabIndex = 231;
            this.label1.Text = "FROM VEHICLE NO.(F3)";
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
            this.toolStrip1.Size = new System.Drawing.Size(594, 25);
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
            this.label8.Location = new System.Drawing.Point(26, 63);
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
            "CHALLAN",
            "SUPPLY CREDIT",
            "TRIP HISTORY(OUTWARD)",
            "TRIP HISTORY(OUTWARD)+ISSUE",
            "TRIP HISTORY(INWARD)",
            "INWARD BILTY"});
            this.cmbTHTYPE.Location = new System.Drawing.Point(267, 60);
            this.cmbTHTYPE.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbTHTYPE.MaxLength = 110;
            this.cmbTHTYPE.Name = "cmbTHTYPE";
            this.cmbTHTYPE.Size = new System.Drawing.Size(304, 27);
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
            this.pbCLEARVP.Location = new System.Drawing.Point(242, 120);
            this.pbCLEARVP.Name = "pbCLEARVP";
            this.pbCLEARVP.Size = new System.Drawing.Size(24, 23);
            this.pbCLEARVP.TabIndex = 244;
            this.pbCLEARVP.TabStop = false;
            this.pbCLEARVP.Click += new System.EventHandler(this.pbCLEARVP_Click);
            // 
            // pbCLEARVNO
            // 
            this.pbCLEARVNO.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.refresh;
            this.pbCLEARVNO.Location = new System.Drawing.Point(242, 175);
            this.pbCLEARVNO.Name = "pbCLEARVNO";
            this.pbCLEARVNO.Size = new System.Drawing.Size(24, 23);
            this.pbCLEARVNO.TabIndex = 243;
            this.pbCLEARVNO.TabStop = false;
            this.pbCLEARVNO.Click += new System.EventHandler(this.pbCLEARVNO_Click);
            // 
            // pbTHSTOVP
            // 
            this.pbTHSTOVP.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbTHSTOVP.Location = new System.Drawing.Point(458, 147);
            this.pbTHSTOVP.Name = "pbTHSTOVP";
            this.pbTHSTOVP.Size = new System.Drawing.Size(24, 23);
            this.pbTHSTOVP.TabIndex = 242;
            this.pbTHSTOVP.TabStop = false;
            this.pbTHSTOVP.Click += new System.EventHandler(this.pbTHSTOVP_Click);
            // 
            // pbTHSFROMVP
            // 
            this.pbTHSFROMVP.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbTHSFROMVP.Location = new System.Drawing.Point(458, 120);
            this.pbTHSFROMVP.Name = "pbTHSFROMVP";
            this.pbTHSFROMVP.Size = new System.Drawing.Size(24, 23);
            this.pbTHSFROMVP.TabIndex = 241;
            this.pbTHSFROMVP.TabStop = false;
            this.pbTHSFROMVP.Click += new System.EventHandler(this.pbTHSFROMVP_Click);
            // 
            // pbTHSTOVNO
            // 
            this.pbTHSTOVNO.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbTHSTOVNO.Location = new System.Drawing.Point(458, 203);
            this.pbTHSTOVNO.Name = "pbTHSTOVNO";
            this.pbTHSTOVNO.Size = new System.Drawing.Size(24, 23);
            this.pbTHSTOVNO.TabIndex = 235;
            this.pbTHSTOVNO.TabStop = false;
            this.pbTHSTOVNO.Click += new System.EventHandler(this.pbTHSTOVNO_Click);
            // 
            // pbTHSFROMVNO
            // 
            this.pbTHSFROMVNO.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbTHSFROMVNO.Location = new System.Drawing.Point(458, 176);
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
            this.btnCLOSE.Location = new System.Drawing.Point(351, 348);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(85, 45);
            this.btnCLOSE.TabIndex = 14;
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
            this.btnOK.Location = new System.Drawing.Point(267, 348);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 45);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = "OK";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblFVP
            // 
            this.lblFVP.AutoSize = true;
            this.lblFVP.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFVP.Location = new System.Drawing.Point(26, 349);
            this.lblFVP.Name = "lblFVP";
            this.lblFVP.Size = new System.Drawing.Size(13, 19);
            this.lblFVP.TabIndex = 248;
            this.lblFVP.Text = " ";
            this.lblFVP.Visible = false;
            // 
            // lblTVP
            // 
            this.lblTVP.AutoSize = true;
            this.lblTVP.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTVP.Location = new System.Drawing.Point(26, 375);
            this.lblTVP.Name = "lblTVP";
            this.lblTVP.Size = new System.Drawing.Size(13, 19);
            this.lblTVP.TabIndex = 249;
            this.lblTVP.Text = " ";
            this.lblTVP.Visible = false;
            // 
            // pbCLEARLOCTAION
            // 
            this.pbCLEARLOCTAION.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.refresh;
            this.pbCLEARLOCTAION.Location = new System.Drawing.Point(242, 231);
            this.pbCLEARLOCTAION.Name = "pbCLEARLOCTAION";
            this.pbCLEARLOCTAION.Size = new System.Drawing.Size(24, 23);
            this.pbCLEARLOCTAION.TabIndex = 254;
            this.pbCLEARLOCTAION.TabStop = false;
            this.pbCLEARLOCTAION.Click += new System.EventHandler(this.pbCLEARLOCTAION_Click);
            // 
            // txtTOLOCATION
            // 
            this.txtTOLOCATION.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTOLOCATION.Enabled = false;
            this.txtTOLOCATION.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTOLOCATION.Location = new System.Drawing.Point(267, 258);
            this.txtTOLOCATION.Name = "txtTOLOCATION";
            this.txtTOLOCATION.Size = new System.Drawing.Size(190, 26);
            this.txtTOLOCATION.TabIndex = 10;
            // 
            // txtFROMLOCATION
            // 
            this.txtFROMLOCATION.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFROMLOCATION.Enabled = false;
            this.txtFROMLOCATION.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFROMLOCATION.Location = new System.Drawing.Point(267, 230);
            this.txtFROMLOCATION.Name = "txtFROMLOCATION";
            this.txtFROMLOCATION.Size = new System.Drawing.Size(190, 26);
            this.txtFROMLOCATION.TabIndex = 9;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(26, 261);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(110, 19);
            this.label9.TabIndex = 253;
            this.label9.Text = "TO LOCATION";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(26, 233);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(134, 19);
            this.label10.TabIndex = 252;
            this.label10.Text = "FROM LOCATION";
            // 
            // THSFORMTWO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(594, 407);
            this.Controls.Add(this.pbCLEARLOCTAION);
            this.Controls.Add(this.txtTOLOCATION);
            this.Controls.Add(this.txtFROMLOCATION);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label10);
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
            this.Controls.Add(this.pbTHSTOVNO);
            this.Controls.Add(this.pbTHSFROMVNO);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbTRIPTYPE);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtTVNO);
            this.Controls.Add(this.txtFVNO);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "THSFORMTWO";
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
            ((System.ComponentModel.ISupportInitialize)(this.pbTHSTOVNO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTHSFROMVNO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCLEARLOCTAION)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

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
        private System.Windows.Forms.PictureBox pbTHSTOVNO;
        private System.Windows.Forms.PictureBox pbTHSFROMVNO;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ComboBox cmbTRIPTYPE;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.TextBox txtTVNO;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        public System.Windows.Forms.TextBox txtFVNO;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbTHTYPE;
        private System.Windows.Forms.Label lblFVP;
        private System.Windows.Forms.Label lblTVP;
        private System.Windows.Forms.PictureBox pbCLEARLOCTAION;
        public System.Windows.Forms.TextBox txtTOLOCATION;
        public System.Windows.Forms.TextBox txtFROMLOCATION;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
    }
}
