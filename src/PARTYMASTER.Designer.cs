namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class PARTYMASTER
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
            this.txtPARTYID = new System.Windows.Forms.TextBox();
            this.pbPARTYHELP = new System.Windows.Forms.PictureBox();
            this.rbtnNEW = new System.Windows.Forms.RadioButton();
            this.rbtnMODIFY = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPARTYNAME = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMOBNO = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtADDRESS = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtEMAILID = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtAREA = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtCITY = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtPINCODE = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtSTATE = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtSTATECODE = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtCOUNTRY = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtGSTIN = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtPANNO = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtAADHARNO = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtGSTTYPE = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtCUSTOMERTYPE = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cmbSTATETYPE = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbGROUP = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtSUBGROUP = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cmbSTATUS = new System.Windows.Forms.ComboBox();
            this.chkDEFOWNER = new System.Windows.Forms.CheckBox();
            this.chkDEFTRANSPORT = new System.Windows.Forms.CheckBox();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.btnRESET = new System.Windows.Forms.Button();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.btnSETOPNBAL = new System.Windows.Forms.Button();
            this.txtSEARCH = new System.Windows.Forms.TextBox();
            this.dgvPARTY = new System.Windows.Forms.DataGridView();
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
            ((System.ComponentModel.ISupportInitialize)(this.pbPARTYHELP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPARTY)).BeginInit();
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
            this.toolStrip1.Size = new System.Drawing.Size(1223, 25);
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
            // txtPARTYID
            // 
            this.txtPARTYID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPARTYID.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPARTYID.Location = new System.Drawing.Point(130, 27);
            this.txtPARTYID.MaxLength = 15;
            this.txtPARTYID.Name = "txtPARTYID";
            this.txtPARTYID.Size = new System.Drawing.Size(124, 27);
            this.txtPARTYID.TabIndex = 1;
            this.txtPARTYID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPARTYID_KeyPress);
            this.txtPARTYID.TextChanged += new System.EventHandler(this.txtPARTYID_TextChanged);
            // 
            // pbPARTYHELP
            // 
            this.pbPARTYHELP.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbPARTYHELP.Location = new System.Drawing.Point(256, 29);
            this.pbPARTYHELP.Name = "pbPARTYHELP";
            this.pbPARTYHELP.Size = new System.Drawing.Size(24, 23);
            this.pbPARTYHELP.TabIndex = 101;
            this.pbPARTYHELP.TabStop = false;
            this.pbPARTYHELP.Click += new System.EventHandler(this.pbPARTYHELP_Click);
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
            this.label2.Size = new System.Drawing.Size(40, 19);
            this.label2.TabIndex = 104;
            this.label2.Text = "NAME";
            // 
            // txtPARTYNAME
            // 
            this.txtPARTYNAME.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPARTYNAME.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPARTYNAME.Location = new System.Drawing.Point(130, 56);
            this.txtPARTYNAME.MaxLength = 120;
            this.txtPARTYNAME.Name = "txtPARTYNAME";
            this.txtPARTYNAME.Size = new System.Drawing.Size(620, 27);
            this.txtPARTYNAME.TabIndex = 2;
            this.txtPARTYNAME.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPARTYNAME_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(785, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 19);
            this.label3.TabIndex = 105;
            this.label3.Text = "MOBILE NO.";
            // 
            // txtMOBNO
            // 
            this.txtMOBNO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMOBNO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMOBNO.Location = new System.Drawing.Point(900, 56);
            this.txtMOBNO.MaxLength = 10;
            this.txtMOBNO.Name = "txtMOBNO";
            this.txtMOBNO.Size = new System.Drawing.Size(200, 27);
            this.txtMOBNO.TabIndex = 3;
            this.txtMOBNO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMOBNO_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(4, 89);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 19);
            this.label4.TabIndex = 106;
            this.label4.Text = "ADDRESS";
            // 
            // txtADDRESS
            // 
            this.txtADDRESS.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtADDRESS.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtADDRESS.Location = new System.Drawing.Point(130, 85);
            this.txtADDRESS.MaxLength = 75;
            this.txtADDRESS.Name = "txtADDRESS";
            this.txtADDRESS.Size = new System.Drawing.Size(620, 27);
            this.txtADDRESS.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(785, 89);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 19);
            this.label5.TabIndex = 107;
            this.label5.Text = "E-MAIL";
            // 
            // txtEMAILID
            // 
            this.txtEMAILID.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEMAILID.Location = new System.Drawing.Point(900, 85);
            this.txtEMAILID.MaxLength = 60;
            this.txtEMAILID.Name = "txtEMAILID";
            this.txtEMAILID.Size = new System.Drawing.Size(200, 27);
            this.txtEMAILID.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(4, 118);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 19);
            this.label6.TabIndex = 108;
            this.label6.Text = "AREA";
            // 
            // txtAREA
            // 
            this.txtAREA.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAREA.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAREA.Location = new System.Drawing.Point(130, 114);
            this.txtAREA.MaxLength = 45;
            this.txtAREA.Name = "txtAREA";
            this.txtAREA.Size = new System.Drawing.Size(240, 27);
            this.txtAREA.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(375, 118);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 19);
            this.label7.TabIndex = 109;
            this.label7.Text = "CITY";
            // 
            // txtCITY
            // 
            this.txtCITY.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCITY.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCITY.Location = new System.Drawing.Point(530, 114);
            this.txtCITY.MaxLength = 45;
            this.txtCITY.Name = "txtCITY";
            this.txtCITY.Size = new System.Drawing.Size(240, 27);
            this.txtCITY.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(785, 118);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(67, 19);
            this.label8.TabIndex = 110;
            this.label8.Text = "PINCODE";
            // 
            // txtPINCODE
            // 
            this.txtPINCODE.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPINCODE.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPINCODE.Location = new System.Drawing.Point(900, 114);
            this.txtPINCODE.MaxLength = 6;
            this.txtPINCODE.Name = "txtPINCODE";
            this.txtPINCODE.Size = new System.Drawing.Size(200, 27);
            this.txtPINCODE.TabIndex = 8;
            this.txtPINCODE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPINCODE_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(4, 147);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(49, 19);
            this.label9.TabIndex = 111;
            this.label9.Text = "STATE";
            // 
            // txtSTATE
            // 
            this.txtSTATE.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSTATE.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSTATE.Location = new System.Drawing.Point(130, 143);
            this.txtSTATE.MaxLength = 45;
            this.txtSTATE.Name = "txtSTATE";
            this.txtSTATE.Size = new System.Drawing.Size(240, 27);
            this.txtSTATE.TabIndex = 9;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(375, 147);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(94, 19);
            this.label10.TabIndex = 112;
            this.label10.Text = "STATE CODE";
            // 
            // txtSTATECODE
            // 
            this.txtSTATECODE.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSTATECODE.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSTATECODE.Location = new System.Drawing.Point(530, 143);
            this.txtSTATECODE.MaxLength = 5;
            this.txtSTATECODE.Name = "txtSTATECODE";
            this.txtSTATECODE.Size = new System.Drawing.Size(240, 27);
            this.txtSTATECODE.TabIndex = 10;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(785, 147);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(67, 19);
            this.label11.TabIndex = 113;
            this.label11.Text = "COUNTRY";
            // 
            // txtCOUNTRY
            // 
            this.txtCOUNTRY.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCOUNTRY.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCOUNTRY.Location = new System.Drawing.Point(900, 143);
            this.txtCOUNTRY.MaxLength = 45;
            this.txtCOUNTRY.Name = "txtCOUNTRY";
            this.txtCOUNTRY.Size = new System.Drawing.Size(200, 27);
            this.txtCOUNTRY.TabIndex = 11;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(4, 176);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(49, 19);
            this.label12.TabIndex = 114;
            this.label12.Text = "GSTIN";
            // 
            // txtGSTIN
            // 
            this.txtGSTIN.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtGSTIN.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGSTIN.Location = new System.Drawing.Point(130, 172);
            this.txtGSTIN.MaxLength = 15;
            this.txtGSTIN.Name = "txtGSTIN";
            this.txtGSTIN.Size = new System.Drawing.Size(240, 27);
            this.txtGSTIN.TabIndex = 12;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(375, 176);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(67, 19);
            this.label13.TabIndex = 115;
            this.label13.Text = "PAN NO.";
            // 
            // txtPANNO
            // 
            this.txtPANNO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPANNO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPANNO.Location = new System.Drawing.Point(530, 172);
            this.txtPANNO.MaxLength = 10;
            this.txtPANNO.Name = "txtPANNO";
            this.txtPANNO.Size = new System.Drawing.Size(240, 27);
            this.txtPANNO.TabIndex = 13;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(785, 176);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(94, 19);
            this.label14.TabIndex = 116;
            this.label14.Text = "AADHAR NO.";
            // 
            // txtAADHARNO
            // 
            this.txtAADHARNO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAADHARNO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAADHARNO.Location = new System.Drawing.Point(900, 172);
            this.txtAADHARNO.MaxLength = 12;
            this.txtAADHARNO.Name = "txtAADHARNO";
            this.txtAADHARNO.Size = new System.Drawing.Size(200, 27);
            this.txtAADHARNO.TabIndex = 14;
            this.txtAADHARNO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAADHARNO_KeyPress);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(4, 205);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(76, 19);
            this.label15.TabIndex = 117;
            this.label15.Text = "GST TYPE";
            // 
            // txtGSTTYPE
            // 
            this.txtGSTTYPE.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtGSTTYPE.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGSTTYPE.Location = new System.Drawing.Point(130, 201);
            this.txtGSTTYPE.MaxLength = 45;
            this.txtGSTTYPE.Name = "txtGSTTYPE";
            this.txtGSTTYPE.Size = new System.Drawing.Size(240, 27);
            this.txtGSTTYPE.TabIndex = 15;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(375, 205);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(121, 19);
            this.label16.TabIndex = 118;
            this.label16.Text = "CUSTOMER TYPE";
            // 
            // txtCUSTOMERTYPE
            // 
            this.txtCUSTOMERTYPE.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCUSTOMERTYPE.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCUSTOMERTYPE.Location = new System.Drawing.Point(530, 201);
            this.txtCUSTOMERTYPE.MaxLength = 45;
            this.txtCUSTOMERTYPE.Name = "txtCUSTOMERTYPE";
            this.txtCUSTOMERTYPE.Size = new System.Drawing.Size(240, 27);
            this.txtCUSTOMERTYPE.TabIndex = 16;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(785, 205);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(94, 19);
            this.label17.TabIndex = 119;
            this.label17.Text = "STATE TYPE";
            // 
            // cmbSTATETYPE
            // 
            this.cmbSTATETYPE.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSTATETYPE.FormattingEnabled = true;
            this.cmbSTATETYPE.Items.AddRange(new object[] {
            "INTRA",
            "INTER"});
            this.cmbSTATETYPE.Location = new System.Drawing.Point(900, 201);
            this.cmbSTATETYPE.MaxLength = 10;
            this.cmbSTATETYPE.Name = "cmbSTATETYPE";
            this.cmbSTATETYPE.Size = new System.Drawing.Size(200, 27);
            this.cmbSTATETYPE.TabIndex = 17;
            this.cmbSTATETYPE.Text = "INTRA";
            this.cmbSTATETYPE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSTATETYPE_KeyPress);
            this.cmbSTATETYPE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSTATETYPE_KeyDown);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(4, 234);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(94, 19);
            this.label18.TabIndex = 120;
            this.label18.Text = "GROUP TYPE";
            // 
            // cmbGROUP
            // 
            this.cmbGROUP.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbGROUP.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbGROUP.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbGROUP.FormattingEnabled = true;
            this.cmbGROUP.Location = new System.Drawing.Point(130, 230);
            this.cmbGROUP.Name = "cmbGROUP";
            this.cmbGROUP.Size = new System.Drawing.Size(240, 27);
            this.cmbGROUP.TabIndex = 18;
            this.cmbGROUP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbGROUP_KeyPress);
            this.cmbGROUP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbGROUP_KeyDown);
            this.cmbGROUP.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmbGROUP_MouseClick);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(375, 234);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(85, 19);
            this.label19.TabIndex = 121;
            this.label19.Text = "SUB GROUP";
            // 
            // txtSUBGROUP
            // 
            this.txtSUBGROUP.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSUBGROUP.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSUBGROUP.Location = new System.Drawing.Point(530, 230);
            this.txtSUBGROUP.MaxLength = 45;
            this.txtSUBGROUP.Name = "txtSUBGROUP";
            this.txtSUBGROUP.Size = new System.Drawing.Size(240, 27);
            this.txtSUBGROUP.TabIndex = 19;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(785, 234);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(58, 19);
            this.label20.TabIndex = 122;
            this.label20.Text = "STATUS";
            // 
            // cmbSTATUS
            // 
            this.cmbSTATUS.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSTATUS.FormattingEnabled = true;
            this.cmbSTATUS.Items.AddRange(new object[] {
            "Active",
            "InActive"});
            this.cmbSTATUS.Location = new System.Drawing.Point(900, 230);
            this.cmbSTATUS.MaxLength = 10;
            this.cmbSTATUS.Name = "cmbSTATUS";
            this.cmbSTATUS.Size = new System.Drawing.Size(200, 27);
            this.cmbSTATUS.TabIndex = 20;
            this.cmbSTATUS.Text = "Active";
            this.cmbSTATUS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSTATUS_KeyPress);
            this.cmbSTATUS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSTATUS_KeyDown);
            // 
            // chkDEFOWNER
            // 
            this.chkDEFOWNER.AutoSize = true;
            this.chkDEFOWNER.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDEFOWNER.Location = new System.Drawing.Point(130, 265);
            this.chkDEFOWNER.Name = "chkDEFOWNER";
            this.chkDEFOWNER.Size = new System.Drawing.Size(150, 23);
            this.chkDEFOWNER.TabIndex = 21;
            this.chkDEFOWNER.Text = "DEFAULT OWNER";
            this.chkDEFOWNER.UseVisualStyleBackColor = true;
            // 
            // chkDEFTRANSPORT
            // 
            this.chkDEFTRANSPORT.AutoSize = true;
            this.chkDEFTRANSPORT.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDEFTRANSPORT.Location = new System.Drawing.Point(530, 265);
            this.chkDEFTRANSPORT.Name = "chkDEFTRANSPORT";
            this.chkDEFTRANSPORT.Size = new System.Drawing.Size(190, 23);
            this.chkDEFTRANSPORT.TabIndex = 22;
            this.chkDEFTRANSPORT.Text = "DEFAULT TRANSPORT";
            this.chkDEFTRANSPORT.UseVisualStyleBackColor = true;
            // 
            // btnSAVE
            // 
            this.btnSAVE.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnSAVE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSAVE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.save;
            this.btnSAVE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSAVE.Location = new System.Drawing.Point(850, 259);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new System.Drawing.Size(85, 45);
            this.btnSAVE.TabIndex = 23;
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
            this.btnRESET.Location = new System.Drawing.Point(935, 259);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Size = new System.Drawing.Size(85, 45);
            this.btnRESET.TabIndex = 24;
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
            this.btnCLOSE.Location = new System.Drawing.Point(1020, 259);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(85, 45);
            this.btnCLOSE.TabIndex = 25;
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
            this.btnSETOPNBAL.Location = new System.Drawing.Point(1105, 27);
            this.btnSETOPNBAL.Name = "btnSETOPNBAL";
            this.btnSETOPNBAL.Size = new System.Drawing.Size(107, 143);
            this.btnSETOPNBAL.TabIndex = 26;
            this.btnSETOPNBAL.Text = "SET OPENING BALANCE";
            this.btnSETOPNBAL.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSETOPNBAL.UseVisualStyleBackColor = false;
            this.btnSETOPNBAL.Click += new System.EventHandler(this.btnSETOPNBAL_Click);
            // 
            // txtSEARCH
            // 
            this.txtSEARCH.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSEARCH.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSEARCH.Location = new System.Drawing.Point(3, 310);
            this.txtSEARCH.MaxLength = 120;
            this.txtSEARCH.Name = "txtSEARCH";
            this.txtSEARCH.Size = new System.Drawing.Size(360, 27);
            this.txtSEARCH.TabIndex = 27;
            this.txtSEARCH.TabStop = false;
            this.txtSEARCH.Text = "TYPE HERE TO SEARCH....";
            this.txtSEARCH.Enter += new System.EventHandler(this.txtSEARCH_Enter);
            this.txtSEARCH.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSEARCH_KeyUp);
            this.txtSEARCH.Leave += new System.EventHandler(this.txtSEARCH_Leave);
            // 
            // dgvPARTY
            // 
            this.dgvPARTY.AllowUserToAddRows = false;
            this.dgvPARTY.AllowUserToDeleteRows = false;
            this.dgvPARTY.AllowUserToResizeRows = false;
            this.dgvPARTY.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvPARTY.BackgroundColor = System.Drawing.Color.White;
            this.dgvPARTY.ColumnHeadersHeight = 31;
            this.dgvPARTY.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPARTY.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9});
            this.dgvPARTY.EnableHeadersVisualStyles = false;
            this.dgvPARTY.Location = new System.Drawing.Point(3, 339);
            this.dgvPARTY.Name = "dgvPARTY";
            this.dgvPARTY.RowHeadersWidth = 30;
            this.dgvPARTY.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPARTY.Size = new System.Drawing.Size(1217, 300);
            this.dgvPARTY.TabIndex = 28;
            this.dgvPARTY.TabStop = false;
            this.dgvPARTY.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPARTY_CellClick);
            this.dgvPARTY.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPARTY_CellContentClick);
            this.dgvPARTY.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvPARTY_DataBindingComplete);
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
            this.Column2.HeaderText = "PARTY ID";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 90;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "NAME";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 260;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "MOBILE NO.";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 110;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "CITY";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 140;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "GSTIN";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 150;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "GROUP";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 140;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "STATUS";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 80;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "DELETE";
            this.Column9.Name = "Column9";
            this.Column9.Text = "DELETE";
            this.Column9.UseColumnTextForButtonValue = true;
            this.Column9.Width = 60;
            // 
            // PARTYMASTER
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1223, 645);
            this.Controls.Add(this.dgvPARTY);
            this.Controls.Add(this.txtSEARCH);
            this.Controls.Add(this.btnSETOPNBAL);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.chkDEFTRANSPORT);
            this.Controls.Add(this.chkDEFOWNER);
            this.Controls.Add(this.cmbSTATUS);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.txtSUBGROUP);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.cmbGROUP);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.cmbSTATETYPE);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.txtCUSTOMERTYPE);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.txtGSTTYPE);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtAADHARNO);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtPANNO);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtGSTIN);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtCOUNTRY);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtSTATECODE);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtSTATE);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtPINCODE);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtCITY);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtAREA);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtEMAILID);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtADDRESS);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtMOBNO);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtPARTYNAME);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.rbtnMODIFY);
            this.Controls.Add(this.rbtnNEW);
            this.Controls.Add(this.pbPARTYHELP);
            this.Controls.Add(this.txtPARTYID);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "PARTYMASTER";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PARTY MASTER";
            this.Load += new System.EventHandler(this.PARTYMASTER_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PARTYMASTER_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPARTYHELP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPARTY)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtPARTYID;
        private System.Windows.Forms.PictureBox pbPARTYHELP;
        private System.Windows.Forms.RadioButton rbtnNEW;
        private System.Windows.Forms.RadioButton rbtnMODIFY;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtPARTYNAME;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtMOBNO;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtADDRESS;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtEMAILID;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtAREA;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtCITY;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtPINCODE;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtSTATE;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtSTATECODE;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtCOUNTRY;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtGSTIN;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtPANNO;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtAADHARNO;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtGSTTYPE;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtCUSTOMERTYPE;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cmbSTATETYPE;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cmbGROUP;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtSUBGROUP;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cmbSTATUS;
        private System.Windows.Forms.CheckBox chkDEFOWNER;
        private System.Windows.Forms.CheckBox chkDEFTRANSPORT;
        private System.Windows.Forms.Button btnSAVE;
        private System.Windows.Forms.Button btnRESET;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.Button btnSETOPNBAL;
        private System.Windows.Forms.TextBox txtSEARCH;
        private System.Windows.Forms.DataGridView dgvPARTY;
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
