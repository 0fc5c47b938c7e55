namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class JOURNALVOUCHERENTRYTWO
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JOURNALVOUCHERENTRYTWO));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripView = new System.Windows.Forms.ToolStripButton();
            this.dateJOURNAL = new System.Windows.Forms.DateTimePicker();
            this.txtJOURNALNO = new System.Windows.Forms.TextBox();
            this.rbtnMODIFY = new System.Windows.Forms.RadioButton();
            this.rbtnNEW = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnLEDGER = new System.Windows.Forms.Button();
            this.txtPVMOBILENO = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPVNAME = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPVID = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtAMOUNT = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.cmbFIRM = new System.Windows.Forms.ComboBox();
            this.cmbTYPE = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.lblBankId = new System.Windows.Forms.Label();
            this.txtREMARK = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.btnDELETE = new System.Windows.Forms.Button();
            this.btnRESET = new System.Windows.Forms.Button();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.pbBILLHELP = new System.Windows.Forms.PictureBox();
            this.cmbDBHEAD = new System.Windows.Forms.ComboBox();
            this.txtHEADNAME = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.pbBANKHELP = new System.Windows.Forms.PictureBox();
            this.txtBANKNAME = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbSETTMODE = new System.Windows.Forms.ComboBox();
            this.dgvJournalList = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBILLHELP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBANKHELP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvJournalList)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint,
            this.toolStripView});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(795, 25);
            this.toolStrip1.TabIndex = 5;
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
            this.toolStripView.Visible = false;
            this.toolStripView.Click += new System.EventHandler(this.toolStripView_Click);
            // 
            // dateJOURNAL
            // 
            this.dateJOURNAL.CustomFormat = "dd/MM/yyyy";
            this.dateJOURNAL.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateJOURNAL.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateJOURNAL.Location = new System.Drawing.Point(133, 85);
            this.dateJOURNAL.Name = "dateJOURNAL";
            this.dateJOURNAL.Size = new System.Drawing.Size(163, 26);
            this.dateJOURNAL.TabIndex = 5;
            this.dateJOURNAL.ValueChanged += new System.EventHandler(this.dateJOURNAL_ValueChanged);
            // 
            // txtJOURNALNO
            // 
            this.txtJOURNALNO.Enabled = false;
            this.txtJOURNALNO.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtJOURNALNO.Location = new System.Drawing.Point(133, 57);
            this.txtJOURNALNO.MaxLength = 20;
            this.txtJOURNALNO.Name = "txtJOURNALNO";
            this.txtJOURNALNO.Size = new System.Drawing.Size(195, 26);
            this.txtJOURNALNO.TabIndex = 2;
            // 
            // rbtnMODIFY
            // 
            this.rbtnMODIFY.AutoSize = true;
            this.rbtnMODIFY.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnMODIFY.ForeColor = System.Drawing.Color.Purple;
            this.rbtnMODIFY.Location = new System.Drawing.Point(435, 59);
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
            this.rbtnNEW.Location = new System.Drawing.Point(361, 59);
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
            this.label3.Location = new System.Drawing.Point(2, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 19);
            this.label3.TabIndex = 58;
            this.label3.Text = "DATE";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(132, 19);
            this.label1.TabIndex = 57;
            this.label1.Text = "JOURNAL NO.(F1)";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnLEDGER);
            this.panel2.Controls.Add(this.txtPVMOBILENO);
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.txtPVNAME);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.txtPVID);
            this.panel2.Location = new System.Drawing.Point(5, 115);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(786, 78);
            this.panel2.TabIndex = 6;
            this.panel2.TabStop = true;
            // 
            // btnLEDGER
            // 
            this.btnLEDGER.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnLEDGER.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLEDGER.Location = new System.Drawing.Point(318, 11);
            this.btnLEDGER.Name = "btnLEDGER";
            this.btnLEDGER.Size = new System.Drawing.Size(64, 25);
            this.btnLEDGER.TabIndex = 96;
            this.btnLEDGER.TabStop = false;
            this.btnLEDGER.Text = "LEDGER";
            this.btnLEDGER.UseVisualStyleBackColor = false;
            this.btnLEDGER.Click += new System.EventHandler(this.btnLEDGER_Click);
            // 
            // txtPVMOBILENO
            // 
            this.txtPVMOBILENO.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPVMOBILENO.Location = new System.Drawing.Point(573, 39);
            this.txtPVMOBILENO.MaxLength = 11;
            this.txtPVMOBILENO.Name = "txtPVMOBILENO";
            this.txtPVMOBILENO.Size = new System.Drawing.Size(155, 26);
            this.txtPVMOBILENO.TabIndex = 9;
            this.txtPVMOBILENO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPVMOBILENO_KeyPress);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(476, 42);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(93, 19);
            this.label19.TabIndex = 93;
            this.label19.Text = "MOBILE NO.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(2, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 19);
            this.label4.TabIndex = 92;
            this.label4.Text = "NAME";
            // 
            // txtPVNAME
            // 
            this.txtPVNAME.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPVNAME.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPVNAME.Location = new System.Drawing.Point(126, 39);
            this.txtPVNAME.MaxLength = 45;
            this.txtPVNAME.Name = "txtPVNAME";
            this.txtPVNAME.Size = new System.Drawing.Size(346, 26);
            this.txtPVNAME.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(2, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 19);
            this.label2.TabIndex = 89;
            this.label2.Text = "PARTY ID";
            // 
            // txtPVID
            // 
            this.txtPVID.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPVID.Location = new System.Drawing.Point(126, 11);
            this.txtPVID.MaxLength = 25;
            this.txtPVID.Name = "txtPVID";
            this.txtPVID.Size = new System.Drawing.Size(190, 26);
            this.txtPVID.TabIndex = 7;
            this.txtPVID.TextChanged += new System.EventHandler(this.txtPVID_TextChanged);
            this.txtPVID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPVID_KeyDown);
            this.txtPVID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPVID_KeyPress);
            this.txtPVID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPVID_KeyUp);
            this.txtPVID.Leave += new System.EventHandler(this.txtPVID_Leave);
            this.txtPVID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtPVID_PreviewKeyDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.MediumBlue;
            this.label6.Location = new System.Drawing.Point(28, 231);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(99, 19);
            this.label6.TabIndex = 89;
            this.label6.Text = "HEAD NAME";
            // 
            // txtAMOUNT
            // 
            this.txtAMOUNT.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAMOUNT.Location = new System.Drawing.Point(131, 255);
            this.txtAMOUNT.MaxLength = 13;
            this.txtAMOUNT.Name = "txtAMOUNT";
            this.txtAMOUNT.Size = new System.Drawing.Size(133, 26);
            this.txtAMOUNT.TabIndex = 13;
            this.txtAMOUNT.Text = "0.00";
            this.txtAMOUNT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAMOUNT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAMOUNT_KeyPress);
            this.txtAMOUNT.Leave += new System.EventHandler(this.txtAMOUNT_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.MediumBlue;
            this.label5.Location = new System.Drawing.Point(51, 258);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 19);
            this.label5.TabIndex = 98;
            this.label5.Text = "AMOUNT";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.Black;
            this.label27.Location = new System.Drawing.Point(3, 31);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(46, 19);
            this.label27.TabIndex = 218;
            this.label27.Text = "FIRM";
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbFIRM.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbFIRM.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFIRM.FormattingEnabled = true;
            this.cmbFIRM.Location = new System.Drawing.Point(133, 28);
            this.cmbFIRM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbFIRM.MaxLength = 110;
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.Size = new System.Drawing.Size(390, 27);
            this.cmbFIRM.TabIndex = 1;
            this.cmbFIRM.TextChanged += new System.EventHandler(this.cmbFIRM_TextChanged);
            this.cmbFIRM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFIRM_KeyDown);
            this.cmbFIRM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFIRM_KeyPress);
            // 
            // cmbTYPE
            // 
            this.cmbTYPE.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbTYPE.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbTYPE.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTYPE.FormattingEnabled = true;
            this.cmbTYPE.Items.AddRange(new object[] {
            "DR",
            "CR"});
            this.cmbTYPE.Location = new System.Drawing.Point(131, 199);
            this.cmbTYPE.Name = "cmbTYPE";
            this.cmbTYPE.Size = new System.Drawing.Size(69, 26);
            this.cmbTYPE.TabIndex = 10;
            this.cmbTYPE.Text = "DR";
            this.cmbTYPE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTYPE_KeyDown);
            this.cmbTYPE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTYPE_KeyPress);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = System.Drawing.Color.Red;
            this.label20.Location = new System.Drawing.Point(79, 203);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(48, 19);
            this.label20.TabIndex = 95;
            this.label20.Text = "TYPE";
            // 
            // lblBankId
            // 
            this.lblBankId.AutoSize = true;
            this.lblBankId.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBankId.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lblBankId.Location = new System.Drawing.Point(659, 232);
            this.lblBankId.Name = "lblBankId";
            this.lblBankId.Size = new System.Drawing.Size(14, 18);
            this.lblBankId.TabIndex = 224;
            this.lblBankId.Text = "  ";
            this.lblBankId.TextChanged += new System.EventHandler(this.lblBankId_TextChanged);
            // 
            // txtREMARK
            // 
            this.txtREMARK.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtREMARK.Location = new System.Drawing.Point(131, 284);
            this.txtREMARK.MaxLength = 55;
            this.txtREMARK.Name = "txtREMARK";
            this.txtREMARK.Size = new System.Drawing.Size(422, 26);
            this.txtREMARK.TabIndex = 16;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.MediumBlue;
            this.label14.Location = new System.Drawing.Point(52, 287);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(75, 19);
            this.label14.TabIndex = 228;
            this.label14.Text = "REMARK";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Arial Rounded MT Bold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.Crimson;
            this.label16.Location = new System.Drawing.Point(1, 354);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(10, 15);
            this.label16.TabIndex = 258;
            this.label16.Text = " ";
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCLOSE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new System.Drawing.Point(706, 315);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(85, 45);
            this.btnCLOSE.TabIndex = 20;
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
            this.btnDELETE.Location = new System.Drawing.Point(622, 315);
            this.btnDELETE.Name = "btnDELETE";
            this.btnDELETE.Size = new System.Drawing.Size(85, 45);
            this.btnDELETE.TabIndex = 19;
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
            this.btnRESET.Location = new System.Drawing.Point(538, 315);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Size = new System.Drawing.Size(85, 45);
            this.btnRESET.TabIndex = 18;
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
            this.btnSAVE.Location = new System.Drawing.Point(454, 315);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new System.Drawing.Size(85, 45);
            this.btnSAVE.TabIndex = 17;
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSAVE.UseVisualStyleBackColor = false;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // pbBILLHELP
            // 
            this.pbBILLHELP.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbBILLHELP.Location = new System.Drawing.Point(329, 59);
            this.pbBILLHELP.Name = "pbBILLHELP";
            this.pbBILLHELP.Size = new System.Drawing.Size(24, 23);
            this.pbBILLHELP.TabIndex = 59;
            this.pbBILLHELP.TabStop = false;
            this.pbBILLHELP.Click += new System.EventHandler(this.pbBILLHELP_Click);
            // 
            // cmbDBHEAD
            // 
            this.cmbDBHEAD.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDBHEAD.FormattingEnabled = true;
            this.cmbDBHEAD.Location = new System.Drawing.Point(266, 227);
            this.cmbDBHEAD.MaxLength = 45;
            this.cmbDBHEAD.Name = "cmbDBHEAD";
            this.cmbDBHEAD.Size = new System.Drawing.Size(287, 27);
            this.cmbDBHEAD.TabIndex = 12;
            // 
            // txtHEADNAME
            // 
            this.txtHEADNAME.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHEADNAME.Location = new System.Drawing.Point(131, 227);
            this.txtHEADNAME.MaxLength = 30;
            this.txtHEADNAME.Name = "txtHEADNAME";
            this.txtHEADNAME.Size = new System.Drawing.Size(133, 26);
            this.txtHEADNAME.TabIndex = 11;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(553, 231);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(100, 19);
            this.label12.TabIndex = 263;
            this.label12.Text = "BANK ID(F3)";
            // 
            // pbBANKHELP
            // 
            this.pbBANKHELP.Enabled = false;
            this.pbBANKHELP.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbBANKHELP.Location = new System.Drawing.Point(748, 256);
            this.pbBANKHELP.Name = "pbBANKHELP";
            this.pbBANKHELP.Size = new System.Drawing.Size(24, 23);
            this.pbBANKHELP.TabIndex = 262;
            this.pbBANKHELP.TabStop = false;
            this.pbBANKHELP.Click += new System.EventHandler(this.pbBANKHELP_Click);
            // 
            // txtBANKNAME
            // 
            this.txtBANKNAME.Enabled = false;
            this.txtBANKNAME.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBANKNAME.Location = new System.Drawing.Point(557, 255);
            this.txtBANKNAME.MaxLength = 180;
            this.txtBANKNAME.Name = "txtBANKNAME";
            this.txtBANKNAME.Size = new System.Drawing.Size(190, 26);
            this.txtBANKNAME.TabIndex = 15;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(319, 258);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(92, 19);
            this.label8.TabIndex = 266;
            this.label8.Text = "SETT. MODE";
            // 
            // cmbSETTMODE
            // 
            this.cmbSETTMODE.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbSETTMODE.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSETTMODE.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSETTMODE.FormattingEnabled = true;
            this.cmbSETTMODE.Location = new System.Drawing.Point(417, 256);
            this.cmbSETTMODE.Name = "cmbSETTMODE";
            this.cmbSETTMODE.Size = new System.Drawing.Size(136, 26);
            this.cmbSETTMODE.TabIndex = 14;
            this.cmbSETTMODE.TextChanged += new System.EventHandler(this.cmbSETTMODE_TextChanged);
            // 
            // dgvJournalList
            // 
            this.dgvJournalList.AllowUserToAddRows = false;
            this.dgvJournalList.AllowUserToDeleteRows = false;
            this.dgvJournalList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvJournalList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvJournalList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvJournalList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvJournalList.BackgroundColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvJournalList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvJournalList.ColumnHeadersHeight = 30;
            this.dgvJournalList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvJournalList.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvJournalList.EnableHeadersVisualStyles = false;
            this.dgvJournalList.Location = new System.Drawing.Point(529, 52);
            this.dgvJournalList.Name = "dgvJournalList";
            this.dgvJournalList.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvJournalList.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvJournalList.RowHeadersWidth = 20;
            this.dgvJournalList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvJournalList.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvJournalList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvJournalList.Size = new System.Drawing.Size(262, 7);
            this.dgvJournalList.TabIndex = 267;
            this.dgvJournalList.Visible = false;
            this.dgvJournalList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvJournalList_DataBindingComplete);
            this.dgvJournalList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvJournalList_KeyDown);
            // 
            // JOURNALVOUCHERENTRYTWO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(795, 382);
            this.Controls.Add(this.dgvJournalList);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cmbSETTMODE);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.pbBANKHELP);
            this.Controls.Add(this.txtBANKNAME);
            this.Controls.Add(this.cmbDBHEAD);
            this.Controls.Add(this.txtHEADNAME);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtREMARK);
            this.Controls.Add(this.lblBankId);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnDELETE);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtAMOUNT);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.cmbTYPE);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pbBILLHELP);
            this.Controls.Add(this.dateJOURNAL);
            this.Controls.Add(this.txtJOURNALNO);
            this.Controls.Add(this.rbtnMODIFY);
            this.Controls.Add(this.rbtnNEW);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "JOURNALVOUCHERENTRYTWO";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "JOURNAL VOUCHER";
            this.Load += new System.EventHandler(this.ARSETTLEMENT_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ARSETTLEMENT_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBILLHELP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBANKHELP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvJournalList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.PictureBox pbBILLHELP;
        public System.Windows.Forms.DateTimePicker dateJOURNAL;
        private System.Windows.Forms.TextBox txtJOURNALNO;
        private System.Windows.Forms.RadioButton rbtnMODIFY;
        private System.Windows.Forms.RadioButton rbtnNEW;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnLEDGER;
        private System.Windows.Forms.TextBox txtPVMOBILENO;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txtPVNAME;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPVID;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtAMOUNT;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.Button btnDELETE;
        private System.Windows.Forms.Button btnRESET;
        private System.Windows.Forms.Button btnSAVE;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox cmbFIRM;
        private System.Windows.Forms.ComboBox cmbTYPE;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lblBankId;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ToolStripButton toolStripView;
        private System.Windows.Forms.ComboBox cmbDBHEAD;
        private System.Windows.Forms.TextBox txtHEADNAME;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.PictureBox pbBANKHELP;
        public System.Windows.Forms.TextBox txtBANKNAME;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbSETTMODE;
        public System.Windows.Forms.TextBox txtREMARK;
        private System.Windows.Forms.DataGridView dgvJournalList;
    }
}
