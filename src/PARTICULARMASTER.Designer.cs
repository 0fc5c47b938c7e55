namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class PARTICULARMASTER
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
            this.rbtnNEW = new System.Windows.Forms.RadioButton();
            this.rbtnMODIFY = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPRODUCTID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPRODUCTNAME = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSHORTNAME = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbTYPE = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtHSN = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbUOM = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtMRP = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtDISCPER = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtPURRATE = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbPURTAX = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtSALERATE = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbTAX = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtOPNBAL = new System.Windows.Forms.TextBox();
            this.chkPRODEF = new System.Windows.Forms.CheckBox();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.btnRESET = new System.Windows.Forms.Button();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.txtSEARCH = new System.Windows.Forms.TextBox();
            this.dgvPRODUCT = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPRODUCT)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1000, 25);
            this.toolStrip1.TabIndex = 199;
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
            this.toolStripNew.Text = "NEW";
            this.toolStripNew.Click += new System.EventHandler(this.toolStripNew_Click);
            // 
            // rbtnNEW
            // 
            this.rbtnNEW.AutoSize = true;
            this.rbtnNEW.Checked = true;
            this.rbtnNEW.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnNEW.ForeColor = System.Drawing.Color.Purple;
            this.rbtnNEW.Location = new System.Drawing.Point(150, 28);
            this.rbtnNEW.Name = "rbtnNEW";
            this.rbtnNEW.Size = new System.Drawing.Size(33, 22);
            this.rbtnNEW.TabIndex = 94;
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
            this.rbtnMODIFY.Location = new System.Drawing.Point(225, 28);
            this.rbtnMODIFY.Name = "rbtnMODIFY";
            this.rbtnMODIFY.Size = new System.Drawing.Size(66, 22);
            this.rbtnMODIFY.TabIndex = 95;
            this.rbtnMODIFY.Text = "&MODIFY";
            this.rbtnMODIFY.UseVisualStyleBackColor = true;
            this.rbtnMODIFY.CheckedChanged += new System.EventHandler(this.rbtnMODIFY_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(4, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 19);
            this.label1.TabIndex = 201;
            this.label1.Text = "PRODUCT ID";
            // 
            // txtPRODUCTID
            // 
            this.txtPRODUCTID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPRODUCTID.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPRODUCTID.Location = new System.Drawing.Point(150, 56);
            this.txtPRODUCTID.MaxLength = 50;
            this.txtPRODUCTID.Name = "txtPRODUCTID";
            this.txtPRODUCTID.Size = new System.Drawing.Size(160, 27);
            this.txtPRODUCTID.TabIndex = 1;
            this.txtPRODUCTID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPRODUCTID_KeyPress);
            this.txtPRODUCTID.TextChanged += new System.EventHandler(this.txtPRODUCTID_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(340, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 19);
            this.label2.TabIndex = 202;
            this.label2.Text = "PRODUCT NAME";
            // 
            // txtPRODUCTNAME
            // 
            this.txtPRODUCTNAME.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPRODUCTNAME.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPRODUCTNAME.Location = new System.Drawing.Point(480, 56);
            this.txtPRODUCTNAME.MaxLength = 120;
            this.txtPRODUCTNAME.Name = "txtPRODUCTNAME";
            this.txtPRODUCTNAME.Size = new System.Drawing.Size(420, 27);
            this.txtPRODUCTNAME.TabIndex = 2;
            this.txtPRODUCTNAME.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPRODUCTNAME_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(4, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 19);
            this.label3.TabIndex = 203;
            this.label3.Text = "SHORT NAME";
            // 
            // txtSHORTNAME
            // 
            this.txtSHORTNAME.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSHORTNAME.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSHORTNAME.Location = new System.Drawing.Point(150, 85);
            this.txtSHORTNAME.MaxLength = 50;
            this.txtSHORTNAME.Name = "txtSHORTNAME";
            this.txtSHORTNAME.Size = new System.Drawing.Size(160, 27);
            this.txtSHORTNAME.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(340, 89);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 19);
            this.label4.TabIndex = 204;
            this.label4.Text = "TYPE";
            // 
            // cmbTYPE
            // 
            this.cmbTYPE.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTYPE.FormattingEnabled = true;
            this.cmbTYPE.Location = new System.Drawing.Point(480, 85);
            this.cmbTYPE.Name = "cmbTYPE";
            this.cmbTYPE.Size = new System.Drawing.Size(190, 27);
            this.cmbTYPE.TabIndex = 4;
            this.cmbTYPE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTYPE_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(690, 89);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(30, 19);
            this.label5.TabIndex = 205;
            this.label5.Text = "HSN";
            // 
            // txtHSN
            // 
            this.txtHSN.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtHSN.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHSN.Location = new System.Drawing.Point(760, 85);
            this.txtHSN.MaxLength = 20;
            this.txtHSN.Name = "txtHSN";
            this.txtHSN.Size = new System.Drawing.Size(140, 27);
            this.txtHSN.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(4, 118);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 19);
            this.label6.TabIndex = 206;
            this.label6.Text = "UOM";
            // 
            // cmbUOM
            // 
            this.cmbUOM.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbUOM.FormattingEnabled = true;
            this.cmbUOM.Location = new System.Drawing.Point(150, 114);
            this.cmbUOM.Name = "cmbUOM";
            this.cmbUOM.Size = new System.Drawing.Size(160, 27);
            this.cmbUOM.TabIndex = 6;
            this.cmbUOM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbLIST_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(340, 118);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(30, 19);
            this.label7.TabIndex = 207;
            this.label7.Text = "MRP";
            // 
            // txtMRP
            // 
            this.txtMRP.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMRP.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMRP.Location = new System.Drawing.Point(480, 114);
            this.txtMRP.MaxLength = 12;
            this.txtMRP.Name = "txtMRP";
            this.txtMRP.Size = new System.Drawing.Size(120, 27);
            this.txtMRP.TabIndex = 7;
            this.txtMRP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMRP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAMOUNT_KeyPress);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(690, 118);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 19);
            this.label8.TabIndex = 208;
            this.label8.Text = "DISC. %";
            // 
            // txtDISCPER
            // 
            this.txtDISCPER.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDISCPER.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDISCPER.Location = new System.Drawing.Point(760, 114);
            this.txtDISCPER.MaxLength = 6;
            this.txtDISCPER.Name = "txtDISCPER";
            this.txtDISCPER.Size = new System.Drawing.Size(140, 27);
            this.txtDISCPER.TabIndex = 8;
            this.txtDISCPER.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDISCPER.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAMOUNT_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(4, 147);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(130, 19);
            this.label9.TabIndex = 209;
            this.label9.Text = "PURCHASE RATE";
            // 
            // txtPURRATE
            // 
            this.txtPURRATE.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPURRATE.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPURRATE.Location = new System.Drawing.Point(150, 143);
            this.txtPURRATE.MaxLength = 12;
            this.txtPURRATE.Name = "txtPURRATE";
            this.txtPURRATE.Size = new System.Drawing.Size(160, 27);
            this.txtPURRATE.TabIndex = 9;
            this.txtPURRATE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPURRATE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAMOUNT_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(340, 147);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(120, 19);
            this.label10.TabIndex = 210;
            this.label10.Text = "PURCHASE TAX";
            // 
            // cmbPURTAX
            // 
            this.cmbPURTAX.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPURTAX.FormattingEnabled = true;
            this.cmbPURTAX.Location = new System.Drawing.Point(480, 143);
            this.cmbPURTAX.Name = "cmbPURTAX";
            this.cmbPURTAX.Size = new System.Drawing.Size(120, 27);
            this.cmbPURTAX.TabIndex = 10;
            this.cmbPURTAX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbLIST_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(4, 176);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(90, 19);
            this.label11.TabIndex = 211;
            this.label11.Text = "SALE RATE";
            // 
            // txtSALERATE
            // 
            this.txtSALERATE.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSALERATE.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSALERATE.Location = new System.Drawing.Point(150, 172);
            this.txtSALERATE.MaxLength = 12;
            this.txtSALERATE.Name = "txtSALERATE";
            this.txtSALERATE.Size = new System.Drawing.Size(160, 27);
            this.txtSALERATE.TabIndex = 11;
            this.txtSALERATE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSALERATE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAMOUNT_KeyPress);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(340, 176);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(80, 19);
            this.label12.TabIndex = 212;
            this.label12.Text = "SALE TAX";
            // 
            // cmbTAX
            // 
            this.cmbTAX.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTAX.FormattingEnabled = true;
            this.cmbTAX.Location = new System.Drawing.Point(480, 172);
            this.cmbTAX.Name = "cmbTAX";
            this.cmbTAX.Size = new System.Drawing.Size(120, 27);
            this.cmbTAX.TabIndex = 12;
            this.cmbTAX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbLIST_KeyPress);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(4, 205);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(130, 19);
            this.label13.TabIndex = 213;
            this.label13.Text = "OPENING STOCK";
            // 
            // txtOPNBAL
            // 
            this.txtOPNBAL.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOPNBAL.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOPNBAL.Location = new System.Drawing.Point(150, 201);
            this.txtOPNBAL.MaxLength = 12;
            this.txtOPNBAL.Name = "txtOPNBAL";
            this.txtOPNBAL.Size = new System.Drawing.Size(160, 27);
            this.txtOPNBAL.TabIndex = 13;
            this.txtOPNBAL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOPNBAL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAMOUNT_KeyPress);
            // 
            // chkPRODEF
            // 
            this.chkPRODEF.AutoSize = true;
            this.chkPRODEF.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPRODEF.Location = new System.Drawing.Point(340, 204);
            this.chkPRODEF.Name = "chkPRODEF";
            this.chkPRODEF.Size = new System.Drawing.Size(170, 23);
            this.chkPRODEF.TabIndex = 14;
            this.chkPRODEF.Text = "DEFAULT PRODUCT";
            this.chkPRODEF.UseVisualStyleBackColor = true;
            // 
            // btnSAVE
            // 
            this.btnSAVE.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnSAVE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSAVE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.save;
            this.btnSAVE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSAVE.Location = new System.Drawing.Point(745, 237);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new System.Drawing.Size(85, 45);
            this.btnSAVE.TabIndex = 15;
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
            this.btnRESET.Location = new System.Drawing.Point(829, 237);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Size = new System.Drawing.Size(85, 45);
            this.btnRESET.TabIndex = 16;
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
            this.btnCLOSE.Location = new System.Drawing.Point(913, 237);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(85, 45);
            this.btnCLOSE.TabIndex = 17;
            this.btnCLOSE.Text = "&CLOSE";
            this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // txtSEARCH
            // 
            this.txtSEARCH.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSEARCH.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSEARCH.Location = new System.Drawing.Point(3, 255);
            this.txtSEARCH.MaxLength = 120;
            this.txtSEARCH.Name = "txtSEARCH";
            this.txtSEARCH.Size = new System.Drawing.Size(360, 27);
            this.txtSEARCH.TabIndex = 150;
            this.txtSEARCH.TabStop = false;
            this.txtSEARCH.Text = "TYPE HERE TO SEARCH....";
            this.txtSEARCH.Enter += new System.EventHandler(this.txtSEARCH_Enter);
            this.txtSEARCH.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSEARCH_KeyUp);
            this.txtSEARCH.Leave += new System.EventHandler(this.txtSEARCH_Leave);
            // 
            // dgvPRODUCT
            // 
            this.dgvPRODUCT.AllowUserToAddRows = false;
            this.dgvPRODUCT.AllowUserToDeleteRows = false;
            this.dgvPRODUCT.AllowUserToResizeRows = false;
            this.dgvPRODUCT.BackgroundColor = System.Drawing.Color.White;
            this.dgvPRODUCT.ColumnHeadersHeight = 31;
            this.dgvPRODUCT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPRODUCT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10});
            this.dgvPRODUCT.EnableHeadersVisualStyles = false;
            this.dgvPRODUCT.Location = new System.Drawing.Point(3, 284);
            this.dgvPRODUCT.Name = "dgvPRODUCT";
            this.dgvPRODUCT.RowHeadersWidth = 30;
            this.dgvPRODUCT.Size = new System.Drawing.Size(994, 313);
            this.dgvPRODUCT.TabIndex = 151;
            this.dgvPRODUCT.TabStop = false;
            this.dgvPRODUCT.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPRODUCT_CellContentClick);
            this.dgvPRODUCT.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvPRODUCT_DataBindingComplete);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "PRODUCT ID";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 90;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "PRODUCT NAME";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 220;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "SHORT NAME";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 110;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "TYPE";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 100;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "HSN";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 80;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "UOM";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 60;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "SALE RATE";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 80;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "SALE TAX";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 75;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "QOH";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Width = 70;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "DELETE";
            this.Column10.Name = "Column10";
            this.Column10.Text = "DELETE";
            this.Column10.UseColumnTextForButtonValue = true;
            this.Column10.Width = 60;
            // 
            // PARTICULARMASTER
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.dgvPRODUCT);
            this.Controls.Add(this.txtSEARCH);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.chkPRODEF);
            this.Controls.Add(this.txtOPNBAL);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.cmbTAX);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtSALERATE);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cmbPURTAX);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtPURRATE);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtDISCPER);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtMRP);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmbUOM);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtHSN);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbTYPE);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtSHORTNAME);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtPRODUCTNAME);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPRODUCTID);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rbtnMODIFY);
            this.Controls.Add(this.rbtnNEW);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "PARTICULARMASTER";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PRODUCT MASTER";
            this.Load += new System.EventHandler(this.PARTICULARMASTER_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PARTICULARMASTER_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPRODUCT)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.RadioButton rbtnNEW;
        private System.Windows.Forms.RadioButton rbtnMODIFY;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPRODUCTID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPRODUCTNAME;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSHORTNAME;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbTYPE;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtHSN;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbUOM;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtMRP;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtDISCPER;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtPURRATE;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbPURTAX;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtSALERATE;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cmbTAX;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtOPNBAL;
        private System.Windows.Forms.CheckBox chkPRODEF;
        private System.Windows.Forms.Button btnSAVE;
        private System.Windows.Forms.Button btnRESET;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.TextBox txtSEARCH;
        private System.Windows.Forms.DataGridView dgvPRODUCT;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewButtonColumn Column10;
    }
}
