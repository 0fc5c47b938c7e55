namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class BANKINTERTRANSFER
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BANKINTERTRANSFER));
            this.label2 = new System.Windows.Forms.Label();
            this.cmbDBTYPE = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.cmbFIRM = new System.Windows.Forms.ComboBox();
            this.pbBILLHELP = new System.Windows.Forms.PictureBox();
            this.dateREFERENCE = new System.Windows.Forms.DateTimePicker();
            this.txtREFERENCENO = new System.Windows.Forms.TextBox();
            this.rbtnMODIFY = new System.Windows.Forms.RadioButton();
            this.rbtnNEW = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pbFROMRESETBANK = new System.Windows.Forms.PictureBox();
            this.lblFromBankId = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.pbFROMBANKHELP = new System.Windows.Forms.PictureBox();
            this.txtFROMBANKNAME = new System.Windows.Forms.TextBox();
            this.pbTORESETBANK = new System.Windows.Forms.PictureBox();
            this.lblToBankId = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.pbTOBANKHELP = new System.Windows.Forms.PictureBox();
            this.txtTOBANKNAME = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtAMOUNT = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtREMARK = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cmbSETTMODE = new System.Windows.Forms.ComboBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripReBind = new System.Windows.Forms.ToolStripButton();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.btnDELETE = new System.Windows.Forms.Button();
            this.btnRESET = new System.Windows.Forms.Button();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.dateCHEQUE = new System.Windows.Forms.DateTimePicker();
            this.txtCHEQUE = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbBILLHELP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFROMRESETBANK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFROMBANKHELP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTORESETBANK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTOBANKHELP)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(9, 91);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 19);
            this.label2.TabIndex = 241;
            this.label2.Text = "TYPE";
            // 
            // cmbDBTYPE
            // 
            this.cmbDBTYPE.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbDBTYPE.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbDBTYPE.DisplayMember = "City_Name";
            this.cmbDBTYPE.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDBTYPE.FormattingEnabled = true;
            this.cmbDBTYPE.Items.AddRange(new object[] {
            "RECEIPT",
            "PAYMENT"});
            this.cmbDBTYPE.Location = new System.Drawing.Point(167, 88);
            this.cmbDBTYPE.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbDBTYPE.MaxLength = 110;
            this.cmbDBTYPE.Name = "cmbDBTYPE";
            this.cmbDBTYPE.Size = new System.Drawing.Size(195, 27);
            this.cmbDBTYPE.TabIndex = 5;
            this.cmbDBTYPE.Text = "RECEIPT";
            this.cmbDBTYPE.ValueMember = "City_Name";
            this.cmbDBTYPE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDBTYPE_KeyDown);
            this.cmbDBTYPE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbDBTYPE_KeyPress);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.Black;
            this.label27.Location = new System.Drawing.Point(9, 34);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(46, 19);
            this.label27.TabIndex = 240;
            this.label27.Text = "FIRM";
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbFIRM.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbFIRM.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFIRM.FormattingEnabled = true;
            this.cmbFIRM.Location = new System.Drawing.Point(167, 31);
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
            this.pbBILLHELP.Location = new System.Drawing.Point(363, 62);
            this.pbBILLHELP.Name = "pbBILLHELP";
            this.pbBILLHELP.Size = new System.Drawing.Size(24, 23);
            this.pbBILLHELP.TabIndex = 239;
            this.pbBILLHELP.TabStop = false;
            this.pbBILLHELP.Click += new System.EventHandler(this.pbBILLHELP_Click);
            // 
            // dateREFERENCE
            // 
            this.dateREFERENCE.CustomFormat = "dd/MM/yyyy";
            this.dateREFERENCE.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateREFERENCE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateREFERENCE.Location = new System.Drawing.Point(167, 117);
            this.dateREFERENCE.Name = "dateREFERENCE";
            this.dateREFERENCE.Size = new System.Drawing.Size(163, 26);
            this.dateREFERENCE.TabIndex = 6;
            // 
            // txtREFERENCENO
            // 
            this.txtREFERENCENO.Enabled = false;
            this.txtREFERENCENO.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtREFERENCENO.Location = new System.Drawing.Point(167, 60);
            this.txtREFERENCENO.MaxLength = 20;
            this.txtREFERENCENO.Name = "txtREFERENCENO";
            this.txtREFERENCENO.Size = new System.Drawing.Size(195, 26);
            this.txtREFERENCENO.TabIndex = 2;
            // 
            // rbtnMODIFY
            // 
            this.rbtnMODIFY.AutoSize = true;
            this.rbtnMODIFY.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnMODIFY.ForeColor = System.Drawing.Color.Purple;
            this.rbtnMODIFY.Location = new System.Drawing.Point(469, 62);
            this.rbtnMODIFY.Name = "rbtnMODIFY";
            this.rbtnMODIFY.Size = new System.Drawing.Size(88, 23);
            this.rbtnMODIFY.TabIndex = 4;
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
            this.rbtnNEW.Location = new System.Drawing.Point(395, 62);
            this.rbtnNEW.Name = "rbtnNEW";
            this.rbtnNEW.Size = new System.Drawing.Size(62, 23);
            this.rbtnNEW.TabIndex = 3;
            this.rbtnNEW.TabStop = true;
            this.rbtnNEW.Text = "&NEW";
            this.rbtnNEW.UseVisualStyleBackColor = true;
            this.rbtnNEW.CheckedChanged += new System.EventHandler(this.rbtnNEW_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(9, 120);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 19);
            this.label3.TabIndex = 238;
            this.label3.Text = "DATE";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(9, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(152, 19);
            this.label1.TabIndex = 237;
            this.label1.Text = "REFERENCE NO.(F1)";
            // 
            // pbFROMRESETBANK
            // 
            this.pbFROMRESETBANK.BackColor = System.Drawing.Color.Transparent;
            this.pbFROMRESETBANK.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.refresh;
            this.pbFROMRESETBANK.Location = new System.Drawing.Point(477, 146);
            this.pbFROMRESETBANK.Name = "pbFROMRESETBANK";
            this.pbFROMRESETBANK.Size = new System.Drawing.Size(24, 23);
            this.pbFROMRESETBANK.TabIndex = 248;
            this.pbFROMRESETBANK.TabStop = false;
            this.pbFROMRESETBANK.Click += new System.EventHandler(this.pbFROMRESETBANK_Click);
            // 
            // lblFromBankId
            // 
            this.lblFromBankId.AutoSize = true;
            this.lblFromBankId.BackColor = System.Drawing.Color.Transparent;
            this.lblFromBankId.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFromBankId.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lblFromBankId.Location = new System.Drawing.Point(507, 149);
            this.lblFromBankId.Name = "lblFromBankId";
            this.lblFromBankId.Size = new System.Drawing.Size(14, 18);
            this.lblFromBankId.TabIndex = 247;
            this.lblFromBankId.Text = "  ";
            this.lblFromBankId.TextChanged += new System.EventHandler(this.lblFromBankId_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(9, 148);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(100, 19);
            this.label12.TabIndex = 246;
            this.label12.Text = "BANK ID(F2)";
            // 
            // pbFROMBANKHELP
            // 
            this.pbFROMBANKHELP.BackColor = System.Drawing.Color.Transparent;
            this.pbFROMBANKHELP.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbFROMBANKHELP.Location = new System.Drawing.Point(451, 146);
            this.pbFROMBANKHELP.Name = "pbFROMBANKHELP";
            this.pbFROMBANKHELP.Size = new System.Drawing.Size(24, 23);
            this.pbFROMBANKHELP.TabIndex = 245;
            this.pbFROMBANKHELP.TabStop = false;
            this.pbFROMBANKHELP.Click += new System.EventHandler(this.pbFROMBANKHELP_Click);
            // 
            // txtFROMBANKNAME
            // 
            this.txtFROMBANKNAME.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFROMBANKNAME.Location = new System.Drawing.Point(167, 145);
            this.txtFROMBANKNAME.MaxLength = 180;
            this.txtFROMBANKNAME.Name = "txtFROMBANKNAME";
            this.txtFROMBANKNAME.Size = new System.Drawing.Size(282, 26);
            this.txtFROMBANKNAME.TabIndex = 7;
            this.txtFROMBANKNAME.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFROMBANKNAME_KeyPress);
            this.txtFROMBANKNAME.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtFROMBANKNAME_KeyUp);
            // 
            // pbTORESETBANK
            // 
            this.pbTORESETBANK.BackColor = System.Drawing.Color.Transparent;
            this.pbTORESETBANK.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.refresh;
            this.pbTORESETBANK.Location = new System.Drawing.Point(477, 231);
            this.pbTORESETBANK.Name = "pbTORESETBANK";
            this.pbTORESETBANK.Size = new System.Drawing.Size(24, 23);
            this.pbTORESETBANK.TabIndex = 253;
            this.pbTORESETBANK.TabStop = false;
            this.pbTORESETBANK.Click += new System.EventHandler(this.pbTORESETBANK_Click);
            // 
            // lblToBankId
            // 
            this.lblToBankId.AutoSize = true;
            this.lblToBankId.BackColor = System.Drawing.Color.Transparent;
            this.lblToBankId.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToBankId.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lblToBankId.Location = new System.Drawing.Point(507, 234);
            this.lblToBankId.Name = "lblToBankId";
            this.lblToBankId.Size = new System.Drawing.Size(14, 18);
            this.lblToBankId.TabIndex = 252;
            this.lblToBankId.Text = "  ";
            this.lblToBankId.TextChanged += new System.EventHandler(this.lblToBankId_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(9, 233);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 19);
            this.label5.TabIndex = 251;
            this.label5.Text = "BANK ID(F3)";
            // 
            // pbTOBANKHELP
            // 
            this.pbTOBANKHELP.BackColor = System.Drawing.Color.Transparent;
            this.pbTOBANKHELP.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbTOBANKHELP.Location = new System.Drawing.Point(451, 231);
            this.pbTOBANKHELP.Name = "pbTOBANKHELP";
            this.pbTOBANKHELP.Size = new System.Drawing.Size(24, 23);
            this.pbTOBANKHELP.TabIndex = 250;
            this.pbTOBANKHELP.TabStop = false;
            this.pbTOBANKHELP.Click += new System.EventHandler(this.pbTOBANKHELP_Click);
            // 
            // txtTOBANKNAME
            // 
            this.txtTOBANKNAME.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTOBANKNAME.Location = new System.Drawing.Point(167, 230);
            this.txtTOBANKNAME.MaxLength = 180;
            this.txtTOBANKNAME.Name = "txtTOBANKNAME";
            this.txtTOBANKNAME.Size = new System.Drawing.Size(282, 26);
            this.txtTOBANKNAME.TabIndex = 12;
            this.txtTOBANKNAME.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTOBANKNAME_KeyPress);
            this.txtTOBANKNAME.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTOBANKNAME_KeyUp);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.MediumBlue;
            this.label6.Location = new System.Drawing.Point(9, 177);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(76, 19);
            this.label6.TabIndex = 255;
            this.label6.Text = "AMOUNT";
            // 
            // txtAMOUNT
            // 
            this.txtAMOUNT.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAMOUNT.Location = new System.Drawing.Point(167, 173);
            this.txtAMOUNT.MaxLength = 13;
            this.txtAMOUNT.Name = "txtAMOUNT";
            this.txtAMOUNT.Size = new System.Drawing.Size(145, 27);
            this.txtAMOUNT.TabIndex = 8;
            this.txtAMOUNT.Text = "0.00";
            this.txtAMOUNT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAMOUNT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAMOUNT_KeyPress);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.MediumBlue;
            this.label13.Location = new System.Drawing.Point(9, 261);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(75, 19);
            this.label13.TabIndex = 257;
            this.label13.Text = "REMARK";
            // 
            // txtREMARK
            // 
            this.txtREMARK.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtREMARK.Location = new System.Drawing.Point(167, 258);
            this.txtREMARK.MaxLength = 120;
            this.txtREMARK.Name = "txtREMARK";
            this.txtREMARK.Size = new System.Drawing.Size(613, 26);
            this.txtREMARK.TabIndex = 13;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(9, 205);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(92, 19);
            this.label20.TabIndex = 263;
            this.label20.Text = "SETT. MODE";
            // 
            // cmbSETTMODE
            // 
            this.cmbSETTMODE.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbSETTMODE.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSETTMODE.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSETTMODE.FormattingEnabled = true;
            this.cmbSETTMODE.Location = new System.Drawing.Point(167, 202);
            this.cmbSETTMODE.Name = "cmbSETTMODE";
            this.cmbSETTMODE.Size = new System.Drawing.Size(145, 26);
            this.cmbSETTMODE.TabIndex = 9;
            this.cmbSETTMODE.TextChanged += new System.EventHandler(this.cmbSETTMODE_TextChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint,
            this.toolStripReBind});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(785, 25);
            this.toolStrip1.TabIndex = 269;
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
            // toolStripReBind
            // 
            this.toolStripReBind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripReBind.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.refresh;
            this.toolStripReBind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripReBind.Name = "toolStripReBind";
            this.toolStripReBind.Size = new System.Drawing.Size(23, 22);
            this.toolStripReBind.Text = "toolStripButton1";
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCLOSE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new System.Drawing.Point(419, 290);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(85, 45);
            this.btnCLOSE.TabIndex = 17;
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
            this.btnDELETE.Location = new System.Drawing.Point(335, 290);
            this.btnDELETE.Name = "btnDELETE";
            this.btnDELETE.Size = new System.Drawing.Size(85, 45);
            this.btnDELETE.TabIndex = 16;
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
            this.btnRESET.Location = new System.Drawing.Point(251, 290);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Size = new System.Drawing.Size(85, 45);
            this.btnRESET.TabIndex = 15;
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
            this.btnSAVE.Location = new System.Drawing.Point(167, 290);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new System.Drawing.Size(85, 45);
            this.btnSAVE.TabIndex = 14;
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSAVE.UseVisualStyleBackColor = false;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(549, 205);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(109, 19);
            this.label11.TabIndex = 273;
            this.label11.Text = "CHEQUE DATE";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(317, 205);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(95, 19);
            this.label10.TabIndex = 272;
            this.label10.Text = "CHEQUE NO.";
            // 
            // dateCHEQUE
            // 
            this.dateCHEQUE.CustomFormat = "dd/MM/yyyy";
            this.dateCHEQUE.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateCHEQUE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateCHEQUE.Location = new System.Drawing.Point(662, 202);
            this.dateCHEQUE.Name = "dateCHEQUE";
            this.dateCHEQUE.Size = new System.Drawing.Size(118, 26);
            this.dateCHEQUE.TabIndex = 11;
            // 
            // txtCHEQUE
            // 
            this.txtCHEQUE.Enabled = false;
            this.txtCHEQUE.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCHEQUE.Location = new System.Drawing.Point(417, 201);
            this.txtCHEQUE.MaxLength = 11;
            this.txtCHEQUE.Name = "txtCHEQUE";
            this.txtCHEQUE.Size = new System.Drawing.Size(128, 26);
            this.txtCHEQUE.TabIndex = 10;
            // 
            // BANKINTERTRANSFER
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(785, 356);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.dateCHEQUE);
            this.Controls.Add(this.txtCHEQUE);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnDELETE);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.cmbSETTMODE);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtREMARK);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtAMOUNT);
            this.Controls.Add(this.pbTORESETBANK);
            this.Controls.Add(this.lblToBankId);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.pbTOBANKHELP);
            this.Controls.Add(this.txtTOBANKNAME);
            this.Controls.Add(this.pbFROMRESETBANK);
            this.Controls.Add(this.lblFromBankId);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.pbFROMBANKHELP);
            this.Controls.Add(this.txtFROMBANKNAME);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbDBTYPE);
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
            this.Name = "BANKINTERTRANSFER";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "INTER TRANSFER(BANK)";
            this.Load += new System.EventHandler(this.BANKINTERTRANSFER_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BANKINTERTRANSFER_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pbBILLHELP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFROMRESETBANK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFROMBANKHELP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTORESETBANK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTOBANKHELP)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbDBTYPE;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox cmbFIRM;
        private System.Windows.Forms.PictureBox pbBILLHELP;
        public System.Windows.Forms.DateTimePicker dateREFERENCE;
        private System.Windows.Forms.TextBox txtREFERENCENO;
        private System.Windows.Forms.RadioButton rbtnMODIFY;
        private System.Windows.Forms.RadioButton rbtnNEW;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pbFROMRESETBANK;
        private System.Windows.Forms.Label lblFromBankId;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.PictureBox pbFROMBANKHELP;
        private System.Windows.Forms.TextBox txtFROMBANKNAME;
        private System.Windows.Forms.PictureBox pbTORESETBANK;
        private System.Windows.Forms.Label lblToBankId;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pbTOBANKHELP;
        private System.Windows.Forms.TextBox txtTOBANKNAME;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cmbSETTMODE;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.ToolStripButton toolStripReBind;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.Button btnDELETE;
        private System.Windows.Forms.Button btnRESET;
        private System.Windows.Forms.Button btnSAVE;
        public System.Windows.Forms.TextBox txtAMOUNT;
        public System.Windows.Forms.TextBox txtREMARK;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.DateTimePicker dateCHEQUE;
        private System.Windows.Forms.TextBox txtCHEQUE;
    }
}
