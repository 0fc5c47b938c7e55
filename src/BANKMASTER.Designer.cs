namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class BANKMASTER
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtBANKID = new System.Windows.Forms.TextBox();
            this.pbBANKHELP = new System.Windows.Forms.PictureBox();
            this.rbtnNEW = new System.Windows.Forms.RadioButton();
            this.rbtnMODIFY = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbBankName = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtACCOUNTNO = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtIFSCCODE = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbACCOUNTTYPE = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtMOBNO = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtADDRESS = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCITY = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtSTATE = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtCOUNTRY = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbGROUP = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbFIRM = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbSTATUS = new System.Windows.Forms.ComboBox();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.btnRESET = new System.Windows.Forms.Button();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.btnSETOPNBAL = new System.Windows.Forms.Button();
            this.dgvBANK = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBANKHELP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBANK)).BeginInit();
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
            this.toolStrip1.Size = new System.Drawing.Size(906, 25);
            this.toolStrip1.TabIndex = 200;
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
            this.toolStripNew.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.new_icon;
            this.toolStripNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new System.Drawing.Size(23, 22);
            this.toolStripNew.Text = "NEW";
            this.toolStripNew.ToolTipText = "New";
            this.toolStripNew.Click += new System.EventHandler(this.toolStripNew_Click);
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
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(4, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 19);
            this.label1.TabIndex = 100;
            this.label1.Text = "ID (F1)";
            // 
            // txtBANKID
            // 
            this.txtBANKID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBANKID.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBANKID.Location = new System.Drawing.Point(140, 27);
            this.txtBANKID.MaxLength = 15;
            this.txtBANKID.Name = "txtBANKID";
            this.txtBANKID.Size = new System.Drawing.Size(124, 27);
            this.txtBANKID.TabIndex = 1;
            this.txtBANKID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBANKID_KeyPress);
            this.txtBANKID.TextChanged += new System.EventHandler(this.txtBANKID_TextChanged);
            // 
            // pbBANKHELP
            // 
            this.pbBANKHELP.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbBANKHELP.Location = new System.Drawing.Point(266, 29);
            this.pbBANKHELP.Name = "pbBANKHELP";
            this.pbBANKHELP.Size = new System.Drawing.Size(24, 23);
            this.pbBANKHELP.TabIndex = 101;
            this.pbBANKHELP.TabStop = false;
            this.pbBANKHELP.Click += new System.EventHandler(this.pbBANKHELP_Click);
            // 
            // rbtnNEW
            // 
            this.rbtnNEW.AutoSize = true;
            this.rbtnNEW.Checked = true;
            this.rbtnNEW.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnNEW.ForeColor = System.Drawing.Color.Purple;
            this.rbtnNEW.Location = new System.Drawing.Point(530, 27);
            this.rbtnNEW.Name = "rbtnNEW";
            this.rbtnNEW.Size = new System.Drawing.Size(57, 22);
            this.rbtnNEW.TabIndex = 102;
            this.rbtnNEW.TabStop = true;
            this.rbtnNEW.Text = "&NEW";
            this.rbtnNEW.UseVisualStyleBackColor = true;
            this.rbtnNEW.CheckedChanged += new System.EventHandler(this.rbtnNEW_CheckedChanged);
            // 
            // rbtnMODIFY
            // 
            this.rbtnMODIFY.AutoSize = true;
            this.rbtnMODIFY.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnMODIFY.ForeColor = System.Drawing.Color.Purple;
            this.rbtnMODIFY.Location = new System.Drawing.Point(605, 27);
            this.rbtnMODIFY.Name = "rbtnMODIFY";
            this.rbtnMODIFY.Size = new System.Drawing.Size(77, 22);
            this.rbtnMODIFY.TabIndex = 103;
            this.rbtnMODIFY.Text = "&MODIFY";
            this.rbtnMODIFY.UseVisualStyleBackColor = true;
            this.rbtnMODIFY.CheckedChanged += new System.EventHandler(this.rbtnMODIFY_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(4, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 19);
            this.label2.TabIndex = 104;
            this.label2.Text = "BANK NAME";
            // 
            // cmbBankName
            // 
            this.cmbBankName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbBankName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbBankName.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBankName.FormattingEnabled = true;
            this.cmbBankName.Location = new System.Drawing.Point(140, 56);
            this.cmbBankName.MaxLength = 120;
            this.cmbBankName.Name = "cmbBankName";
            this.cmbBankName.Size = new System.Drawing.Size(620, 27);
            this.cmbBankName.TabIndex = 2;
            this.cmbBankName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBankName_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(4, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 19);
            this.label3.TabIndex = 105;
            this.label3.Text = "ACCOUNT NO.";
            // 
            // txtACCOUNTNO
            // 
            this.txtACCOUNTNO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtACCOUNTNO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtACCOUNTNO.Location = new System.Drawing.Point(140, 85);
            this.txtACCOUNTNO.MaxLength = 20;
            this.txtACCOUNTNO.Name = "txtACCOUNTNO";
            this.txtACCOUNTNO.Size = new System.Drawing.Size(240, 27);
            this.txtACCOUNTNO.TabIndex = 3;
            this.txtACCOUNTNO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtACCOUNTNO_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(400, 89);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 19);
            this.label4.TabIndex = 106;
            this.label4.Text = "IFSC CODE";
            // 
            // txtIFSCCODE
            // 
            this.txtIFSCCODE.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtIFSCCODE.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIFSCCODE.Location = new System.Drawing.Point(530, 85);
            this.txtIFSCCODE.MaxLength = 11;
            this.txtIFSCCODE.Name = "txtIFSCCODE";
            this.txtIFSCCODE.Size = new System.Drawing.Size(230, 27);
            this.txtIFSCCODE.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(4, 118);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(112, 19);
            this.label5.TabIndex = 107;
            this.label5.Text = "ACCOUNT TYPE";
            // 
            // cmbACCOUNTTYPE
            // 
            this.cmbACCOUNTTYPE.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbACCOUNTTYPE.FormattingEnabled = true;
            this.cmbACCOUNTTYPE.Location = new System.Drawing.Point(140, 114);
            this.cmbACCOUNTTYPE.Name = "cmbACCOUNTTYPE";
            this.cmbACCOUNTTYPE.Size = new System.Drawing.Size(240, 27);
            this.cmbACCOUNTTYPE.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(400, 118);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(94, 19);
            this.label6.TabIndex = 108;
            this.label6.Text = "MOBILE NO.";
            // 
            // txtMOBNO
            // 
            this.txtMOBNO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMOBNO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMOBNO.Location = new System.Drawing.Point(530, 114);
            this.txtMOBNO.MaxLength = 10;
            this.txtMOBNO.Name = "txtMOBNO";
            this.txtMOBNO.Size = new System.Drawing.Size(230, 27);
            this.txtMOBNO.TabIndex = 6;
            this.txtMOBNO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMOBNO_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(4, 147);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(67, 19);
            this.label7.TabIndex = 109;
            this.label7.Text = "ADDRESS";
            // 
            // txtADDRESS
            // 
            this.txtADDRESS.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtADDRESS.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtADDRESS.Location = new System.Drawing.Point(140, 143);
            this.txtADDRESS.MaxLength = 75;
            this.txtADDRESS.Name = "txtADDRESS";
            this.txtADDRESS.Size = new System.Drawing.Size(620, 27);
            this.txtADDRESS.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(4, 176);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(40, 19);
            this.label8.TabIndex = 110;
            this.label8.Text = "CITY";
            // 
            // txtCITY
            // 
            this.txtCITY.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCITY.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCITY.Location = new System.Drawing.Point(140, 172);
            this.txtCITY.MaxLength = 45;
            this.txtCITY.Name = "txtCITY";
            this.txtCITY.Size = new System.Drawing.Size(240, 27);
            this.txtCITY.TabIndex = 8;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(400, 176);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(49, 19);
            this.label9.TabIndex = 111;
            this.label9.Text = "STATE";
            // 
            // txtSTATE
            // 
            this.txtSTATE.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSTATE.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSTATE.Location = new System.Drawing.Point(530, 172);
            this.txtSTATE.MaxLength = 45;
            this.txtSTATE.Name = "txtSTATE";
            this.txtSTATE.Size = new System.Drawing.Size(230, 27);
            this.txtSTATE.TabIndex = 9;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(4, 205);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(67, 19);
            this.label10.TabIndex = 112;
            this.label10.Text = "COUNTRY";
            // 
            // txtCOUNTRY
            // 
            this.txtCOUNTRY.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCOUNTRY.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCOUNTRY.Location = new System.Drawing.Point(140, 201);
            this.txtCOUNTRY.MaxLength = 45;
            this.txtCOUNTRY.Name = "txtCOUNTRY";
            this.txtCOUNTRY.Size = new System.Drawing.Size(240, 27);
            this.txtCOUNTRY.TabIndex = 10;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(400, 205);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(94, 19);
            this.label11.TabIndex = 113;
            this.label11.Text = "GROUP TYPE";
            // 
            // cmbGROUP
            // 
            this.cmbGROUP.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbGROUP.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbGROUP.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbGROUP.FormattingEnabled = true;
            this.cmbGROUP.Location = new System.Drawing.Point(530, 201);
            this.cmbGROUP.Name = "cmbGROUP";
            this.cmbGROUP.Size = new System.Drawing.Size(230, 27);
            this.cmbGROUP.TabIndex = 11;
            this.cmbGROUP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbGROUP_KeyPress);
            this.cmbGROUP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbGROUP_KeyDown);
            this.cmbGROUP.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmbGROUP_MouseClick);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(4, 234);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(40, 19);
            this.label12.TabIndex = 114;
            this.label12.Text = "FIRM";
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFIRM.FormattingEnabled = true;
            this.cmbFIRM.Location = new System.Drawing.Point(140, 230);
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.Size = new System.Drawing.Size(240, 27);
            this.cmbFIRM.TabIndex = 12;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(400, 234);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(58, 19);
            this.label13.TabIndex = 115;
            this.label13.Text = "STATUS";
            // 
            // cmbSTATUS
            // 
            this.cmbSTATUS.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSTATUS.FormattingEnabled = true;
            this.cmbSTATUS.Items.AddRange(new object[] {
            "Active",
            "InActive"});
            this.cmbSTATUS.Location = new System.Drawing.Point(530, 230);
            this.cmbSTATUS.MaxLength = 10;
            this.cmbSTATUS.Name = "cmbSTATUS";
            this.cmbSTATUS.Size = new System.Drawing.Size(230, 27);
            this.cmbSTATUS.TabIndex = 13;
            this.cmbSTATUS.Text = "Active";
            this.cmbSTATUS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSTATUS_KeyPress);
            this.cmbSTATUS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSTATUS_KeyDown);
            // 
            // btnSAVE
            // 
            this.btnSAVE.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnSAVE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSAVE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.save;
            this.btnSAVE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSAVE.Location = new System.Drawing.Point(465, 262);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new System.Drawing.Size(85, 45);
            this.btnSAVE.TabIndex = 14;
            this.btnSAVE.Text = "&SAVE";
            this.btnSAVE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSAVE.UseVisualStyleBackColor = false;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // btnRESET
            // 
            this.btnRESET.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnRESET.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRESET.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.refresh;
            this.btnRESET.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRESET.Location = new System.Drawing.Point(550, 262);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Size = new System.Drawing.Size(85, 45);
            this.btnRESET.TabIndex = 15;
            this.btnRESET.Text = "&RESET";
            this.btnRESET.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRESET.UseVisualStyleBackColor = false;
            this.btnRESET.Click += new System.EventHandler(this.btnRESET_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnCLOSE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new System.Drawing.Point(635, 262);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(85, 45);
            this.btnCLOSE.TabIndex = 16;
            this.btnCLOSE.Text = "&CLOSE";
            this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // btnSETOPNBAL
            // 
            this.btnSETOPNBAL.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnSETOPNBAL.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSETOPNBAL.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.rupeesimg;
            this.btnSETOPNBAL.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSETOPNBAL.Location = new System.Drawing.Point(790, 27);
            this.btnSETOPNBAL.Name = "btnSETOPNBAL";
            this.btnSETOPNBAL.Size = new System.Drawing.Size(107, 143);
            this.btnSETOPNBAL.TabIndex = 17;
            this.btnSETOPNBAL.Text = "SET OPENING BALANCE";
            this.btnSETOPNBAL.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSETOPNBAL.UseVisualStyleBackColor = false;
            this.btnSETOPNBAL.Click += new System.EventHandler(this.btnSETOPNBAL_Click);
            // 
            // dgvBANK
            // 
            this.dgvBANK.AllowUserToAddRows = false;
            this.dgvBANK.AllowUserToDeleteRows = false;
            this.dgvBANK.AllowUserToResizeRows = false;
            this.dgvBANK.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvBANK.BackgroundColor = System.Drawing.Color.White;
            this.dgvBANK.ColumnHeadersHeight = 31;
            this.dgvBANK.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvBANK.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9});
            this.dgvBANK.EnableHeadersVisualStyles = false;
            this.dgvBANK.Location = new System.Drawing.Point(3, 315);
            this.dgvBANK.Name = "dgvBANK";
            this.dgvBANK.RowHeadersWidth = 30;
            this.dgvBANK.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBANK.Size = new System.Drawing.Size(900, 260);
            this.dgvBANK.TabIndex = 18;
            this.dgvBANK.TabStop = false;
            this.dgvBANK.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBANK_CellClick);
            this.dgvBANK.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBANK_CellContentClick);
            this.dgvBANK.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvBANK_DataBindingComplete);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "ID";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Visible = false;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "BANK ID";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 80;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "BANK NAME";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 200;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "ACCOUNT NO.";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 130;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "IFSC CODE";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 110;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "ACCOUNT TYPE";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 110;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "FIRM";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 110;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "STATUS";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 70;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "DELETE";
            this.Column9.Name = "Column9";
            this.Column9.Text = "DELETE";
            this.Column9.UseColumnTextForButtonValue = true;
            this.Column9.Width = 60;
            // 
            // BANKMASTER
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(906, 580);
            this.Controls.Add(this.dgvBANK);
            this.Controls.Add(this.btnSETOPNBAL);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.cmbSTATUS);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.cmbGROUP);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtCOUNTRY);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtSTATE);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtCITY);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtADDRESS);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtMOBNO);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmbACCOUNTTYPE);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtIFSCCODE);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtACCOUNTNO);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbBankName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.rbtnMODIFY);
            this.Controls.Add(this.rbtnNEW);
            this.Controls.Add(this.pbBANKHELP);
            this.Controls.Add(this.txtBANKID);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "BANKMASTER";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BANK MASTER";
            this.Load += new System.EventHandler(this.BANKMASTER_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BANKMASTER_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBANKHELP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBANK)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtBANKID;
        private System.Windows.Forms.PictureBox pbBANKHELP;
        private System.Windows.Forms.RadioButton rbtnNEW;
        private System.Windows.Forms.RadioButton rbtnMODIFY;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox cmbBankName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtACCOUNTNO;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtIFSCCODE;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbACCOUNTTYPE;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtMOBNO;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtADDRESS;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtCITY;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtSTATE;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtCOUNTRY;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cmbGROUP;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cmbFIRM;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cmbSTATUS;
        private System.Windows.Forms.Button btnSAVE;
        private System.Windows.Forms.Button btnRESET;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.Button btnSETOPNBAL;
        private System.Windows.Forms.DataGridView dgvBANK;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewButtonColumn Column9;
    }
}
