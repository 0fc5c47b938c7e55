namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class PAYMENTVOUCHERTWO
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PAYMENTVOUCHERTWO));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripView = new System.Windows.Forms.ToolStripButton();
            this.dateASPAYMENT = new System.Windows.Forms.DateTimePicker();
            this.txtASPAYMENTNO = new System.Windows.Forms.TextBox();
            this.rbtnMODIFY = new System.Windows.Forms.RadioButton();
            this.rbtnNEW = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnARH = new System.Windows.Forms.Button();
            this.btnLEDGER = new System.Windows.Forms.Button();
            this.txtPVMOBILENO = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPVNAME = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPVID = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPREVBALAMT = new System.Windows.Forms.TextBox();
            this.btnSETTADD = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.cmbSETTMODE = new System.Windows.Forms.ComboBox();
            this.txtSETTAMOUNT = new System.Windows.Forms.TextBox();
            this.dgvSETTMODE = new System.Windows.Forms.DataGridView();
            this.Column12 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtPAYMENTAMOUNT = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.btnDELETE = new System.Windows.Forms.Button();
            this.btnRESET = new System.Windows.Forms.Button();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.pbBILLHELP = new System.Windows.Forms.PictureBox();
            this.label27 = new System.Windows.Forms.Label();
            this.cmbFIRM = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtSETTREMARK = new System.Windows.Forms.TextBox();
            this.lblBankId = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.pbBANKHELP = new System.Windows.Forms.PictureBox();
            this.txtBANKNAME = new System.Windows.Forms.TextBox();
            this.dateCHEQUE = new System.Windows.Forms.DateTimePicker();
            this.txtCHEQUE = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtREMARK = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtVEHICLENO = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.dgvPaymentList = new System.Windows.Forms.DataGridView();
            this.dgvVehOwnerList = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSETTMODE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBILLHELP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBANKHELP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaymentList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehOwnerList)).BeginInit();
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
            // dateASPAYMENT
            // 
            this.dateASPAYMENT.CustomFormat = "dd/MM/yyyy";
            this.dateASPAYMENT.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateASPAYMENT.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateASPAYMENT.Location = new System.Drawing.Point(139, 85);
            this.dateASPAYMENT.Name = "dateASPAYMENT";
            this.dateASPAYMENT.Size = new System.Drawing.Size(163, 26);
            this.dateASPAYMENT.TabIndex = 5;
            this.dateASPAYMENT.ValueChanged += new System.EventHandler(this.dateASPAYMENT_ValueChanged);
            // 
            // txtASPAYMENTNO
            // 
            this.txtASPAYMENTNO.Enabled = false;
            this.txtASPAYMENTNO.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtASPAYMENTNO.Location = new System.Drawing.Point(139, 57);
            this.txtASPAYMENTNO.MaxLength = 20;
            this.txtASPAYMENTNO.Name = "txtASPAYMENTNO";
            this.txtASPAYMENTNO.Size = new System.Drawing.Size(195, 26);
            this.txtASPAYMENTNO.TabIndex = 2;
            // 
            // rbtnMODIFY
            // 
            this.rbtnMODIFY.AutoSize = true;
            this.rbtnMODIFY.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnMODIFY.ForeColor = System.Drawing.Color.Purple;
            this.rbtnMODIFY.Location = new System.Drawing.Point(441, 59);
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
            this.rbtnNEW.Location = new System.Drawing.Point(367, 59);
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
            this.label3.Location = new System.Drawing.Point(3, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 19);
            this.label3.TabIndex = 58;
            this.label3.Text = "DATE";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(135, 19);
            this.label1.TabIndex = 57;
            this.label1.Text = "PAYMENT NO.(F1)";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtVEHICLENO);
            this.panel2.Controls.Add(this.label22);
            this.panel2.Controls.Add(this.btnARH);
            this.panel2.Controls.Add(this.btnLEDGER);
            this.panel2.Controls.Add(this.txtPVMOBILENO);
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.txtPVNAME);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.txtPVID);
            this.panel2.Location = new System.Drawing.Point(5, 115);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(788, 102);
            this.panel2.TabIndex = 6;
            this.panel2.TabStop = true;
            // 
            // btnARH
            // 
            this.btnARH.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnARH.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnARH.Location = new System.Drawing.Point(330, 11);
            this.btnARH.Name = "btnARH";
            this.btnARH.Size = new System.Drawing.Size(92, 25);
            this.btnARH.TabIndex = 97;
            this.btnARH.TabStop = false;
            this.btnARH.Text = "AS HISTORY";
            this.btnARH.UseVisualStyleBackColor = false;
            this.btnARH.Click += new System.EventHandler(this.btnARH_Click);
            // 
            // btnLEDGER
            // 
            this.btnLEDGER.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnLEDGER.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLEDGER.Location = new System.Drawing.Point(421, 11);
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
            this.txtPVMOBILENO.Location = new System.Drawing.Point(584, 39);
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
            this.label19.Location = new System.Drawing.Point(487, 42);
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
            this.txtPVNAME.Location = new System.Drawing.Point(134, 39);
            this.txtPVNAME.MaxLength = 45;
            this.txtPVNAME.Name = "txtPVNAME";
            this.txtPVNAME.Size = new System.Drawing.Size(351, 26);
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
            this.txtPVID.Location = new System.Drawing.Point(134, 11);
            this.txtPVID.MaxLength = 25;
            this.txtPVID.Name = "txtPVID";
            this.txtPVID.Size = new System.Drawing.Size(195, 26);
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
            this.label6.Location = new System.Drawing.Point(1, 229);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(153, 19);
            this.label6.TabIndex = 89;
            this.label6.Text = " ADVANCE AMOUNT";
            // 
            // txtPREVBALAMT
            // 
            this.txtPREVBALAMT.Enabled = false;
            this.txtPREVBALAMT.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPREVBALAMT.Location = new System.Drawing.Point(160, 226);
            this.txtPREVBALAMT.MaxLength = 13;
            this.txtPREVBALAMT.Name = "txtPREVBALAMT";
            this.txtPREVBALAMT.Size = new System.Drawing.Size(145, 26);
            this.txtPREVBALAMT.TabIndex = 11;
            this.txtPREVBALAMT.TabStop = false;
            this.txtPREVBALAMT.Text = "0.00";
            this.txtPREVBALAMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnSETTADD
            // 
            this.btnSETTADD.BackColor = System.Drawing.Color.Purple;
            this.btnSETTADD.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSETTADD.ForeColor = System.Drawing.Color.Yellow;
            this.btnSETTADD.Location = new System.Drawing.Point(729, 444);
            this.btnSETTADD.Name = "btnSETTADD";
            this.btnSETTADD.Size = new System.Drawing.Size(62, 31);
            this.btnSETTADD.TabIndex = 19;
            this.btnSETTADD.TabStop = false;
            this.btnSETTADD.Text = "ADD";
            this.btnSETTADD.UseVisualStyleBackColor = false;
            this.btnSETTADD.Visible = false;
            this.btnSETTADD.Click += new System.EventHandler(this.btnSETTADD_Click);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(0, 428);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(72, 19);
            this.label21.TabIndex = 96;
            this.label21.Text = "AMOUNT";
            this.label21.Visible = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = System.Drawing.Color.Red;
            this.label20.Location = new System.Drawing.Point(57, 314);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(97, 19);
            this.label20.TabIndex = 95;
            this.label20.Text = "SETT. MODE";
            // 
            // cmbSETTMODE
            // 
            this.cmbSETTMODE.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbSETTMODE.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSETTMODE.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSETTMODE.FormattingEnabled = true;
            this.cmbSETTMODE.Location = new System.Drawing.Point(160, 311);
            this.cmbSETTMODE.Name = "cmbSETTMODE";
            this.cmbSETTMODE.Size = new System.Drawing.Size(145, 26);
            this.cmbSETTMODE.TabIndex = 13;
            this.cmbSETTMODE.TextChanged += new System.EventHandler(this.cmbSETTMODE_TextChanged);
            this.cmbSETTMODE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSETTMODE_KeyPress);
            this.cmbSETTMODE.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmbSETTMODE_MouseClick);
            // 
            // txtSETTAMOUNT
            // 
            this.txtSETTAMOUNT.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSETTAMOUNT.Location = new System.Drawing.Point(4, 450);
            this.txtSETTAMOUNT.MaxLength = 13;
            this.txtSETTAMOUNT.Name = "txtSETTAMOUNT";
            this.txtSETTAMOUNT.Size = new System.Drawing.Size(150, 26);
            this.txtSETTAMOUNT.TabIndex = 14;
            this.txtSETTAMOUNT.TabStop = false;
            this.txtSETTAMOUNT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSETTAMOUNT.Visible = false;
            this.txtSETTAMOUNT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSETTAMOUNT_KeyPress);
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
            this.dgvSETTMODE.Location = new System.Drawing.Point(4, 478);
            this.dgvSETTMODE.Name = "dgvSETTMODE";
            this.dgvSETTMODE.RowHeadersWidth = 25;
            this.dgvSETTMODE.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSETTMODE.Size = new System.Drawing.Size(787, 39);
            this.dgvSETTMODE.TabIndex = 20;
            this.dgvSETTMODE.TabStop = false;
            this.dgvSETTMODE.Visible = false;
            this.dgvSETTMODE.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSETTMODE_CellContentClick);
            this.dgvSETTMODE.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvSETTMODE_DataBindingComplete);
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
            this.Column1.HeaderText = "CHEQUE NO";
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
            // txtPAYMENTAMOUNT
            // 
            this.txtPAYMENTAMOUNT.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPAYMENTAMOUNT.Location = new System.Drawing.Point(160, 254);
            this.txtPAYMENTAMOUNT.MaxLength = 13;
            this.txtPAYMENTAMOUNT.Name = "txtPAYMENTAMOUNT";
            this.txtPAYMENTAMOUNT.Size = new System.Drawing.Size(145, 26);
            this.txtPAYMENTAMOUNT.TabIndex = 12;
            this.txtPAYMENTAMOUNT.Text = "0.00";
            this.txtPAYMENTAMOUNT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPAYMENTAMOUNT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPAYMENTAMOUNT_KeyPress);
            this.txtPAYMENTAMOUNT.Leave += new System.EventHandler(this.txtPAYMENTAMOUNT_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.MediumBlue;
            this.label5.Location = new System.Drawing.Point(2, 257);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(152, 19);
            this.label5.TabIndex = 98;
            this.label5.Text = "PAYMENT AMOUNT";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.label24.Location = new System.Drawing.Point(66, 429);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(43, 18);
            this.label24.TabIndex = 99;
            this.label24.Text = "(0.00)";
            this.label24.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Purple;
            this.label7.Location = new System.Drawing.Point(356, 255);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(136, 19);
            this.label7.TabIndex = 99;
            this.label7.Text = "Total Bill Amount :";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Purple;
            this.label8.Location = new System.Drawing.Point(356, 229);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(116, 19);
            this.label8.TabIndex = 98;
            this.label8.Text = "Total Payment :";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Purple;
            this.label9.Location = new System.Drawing.Point(498, 258);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(0, 19);
            this.label9.TabIndex = 101;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = System.Drawing.Color.Purple;
            this.label23.Location = new System.Drawing.Point(498, 232);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(0, 19);
            this.label23.TabIndex = 100;
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCLOSE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new System.Drawing.Point(708, 373);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(85, 45);
            this.btnCLOSE.TabIndex = 21;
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
            this.btnDELETE.Location = new System.Drawing.Point(624, 373);
            this.btnDELETE.Name = "btnDELETE";
            this.btnDELETE.Size = new System.Drawing.Size(85, 45);
            this.btnDELETE.TabIndex = 20;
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
            this.btnRESET.Location = new System.Drawing.Point(540, 373);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Size = new System.Drawing.Size(85, 45);
            this.btnRESET.TabIndex = 19;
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
            this.btnSAVE.Location = new System.Drawing.Point(456, 373);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new System.Drawing.Size(85, 45);
            this.btnSAVE.TabIndex = 18;
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSAVE.UseVisualStyleBackColor = false;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // pbBILLHELP
            // 
            this.pbBILLHELP.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbBILLHELP.Location = new System.Drawing.Point(335, 59);
            this.pbBILLHELP.Name = "pbBILLHELP";
            this.pbBILLHELP.Size = new System.Drawing.Size(24, 23);
            this.pbBILLHELP.TabIndex = 59;
            this.pbBILLHELP.TabStop = false;
            this.pbBILLHELP.Click += new System.EventHandler(this.pbBILLHELP_Click);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.Black;
            this.label27.Location = new System.Drawing.Point(3, 31);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(46, 19);
            this.label27.TabIndex = 220;
            this.label27.Text = "FIRM";
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbFIRM.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbFIRM.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFIRM.FormattingEnabled = true;
            this.cmbFIRM.Location = new System.Drawing.Point(139, 28);
            this.cmbFIRM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbFIRM.MaxLength = 110;
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.Size = new System.Drawing.Size(390, 27);
            this.cmbFIRM.TabIndex = 1;
            this.cmbFIRM.TextChanged += new System.EventHandler(this.cmbFIRM_TextChanged);
            this.cmbFIRM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFIRM_KeyDown);
            this.cmbFIRM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFIRM_KeyPress);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(579, 428);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(111, 19);
            this.label13.TabIndex = 236;
            this.label13.Text = "SETT. REMARK";
            this.label13.Visible = false;
            // 
            // txtSETTREMARK
            // 
            this.txtSETTREMARK.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSETTREMARK.Location = new System.Drawing.Point(583, 450);
            this.txtSETTREMARK.MaxLength = 55;
            this.txtSETTREMARK.Name = "txtSETTREMARK";
            this.txtSETTREMARK.Size = new System.Drawing.Size(143, 26);
            this.txtSETTREMARK.TabIndex = 18;
            this.txtSETTREMARK.TabStop = false;
            this.txtSETTREMARK.Visible = false;
            // 
            // lblBankId
            // 
            this.lblBankId.AutoSize = true;
            this.lblBankId.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBankId.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lblBankId.Location = new System.Drawing.Point(654, 288);
            this.lblBankId.Name = "lblBankId";
            this.lblBankId.Size = new System.Drawing.Size(14, 18);
            this.lblBankId.TabIndex = 235;
            this.lblBankId.Text = "  ";
            this.lblBankId.TextChanged += new System.EventHandler(this.lblBankId_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(548, 287);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(100, 19);
            this.label12.TabIndex = 234;
            this.label12.Text = "BANK ID(F3)";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(433, 287);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(109, 19);
            this.label11.TabIndex = 233;
            this.label11.Text = "CHEQUE DATE";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(305, 287);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(95, 19);
            this.label10.TabIndex = 232;
            this.label10.Text = "CHEQUE NO.";
            // 
            // pbBANKHELP
            // 
            this.pbBANKHELP.Enabled = false;
            this.pbBANKHELP.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbBANKHELP.Location = new System.Drawing.Point(768, 313);
            this.pbBANKHELP.Name = "pbBANKHELP";
            this.pbBANKHELP.Size = new System.Drawing.Size(24, 23);
            this.pbBANKHELP.TabIndex = 231;
            this.pbBANKHELP.TabStop = false;
            this.pbBANKHELP.Visible = false;
            this.pbBANKHELP.Click += new System.EventHandler(this.pbBANKHELP_Click);
            // 
            // txtBANKNAME
            // 
            this.txtBANKNAME.Enabled = false;
            this.txtBANKNAME.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBANKNAME.Location = new System.Drawing.Point(552, 311);
            this.txtBANKNAME.MaxLength = 180;
            this.txtBANKNAME.Name = "txtBANKNAME";
            this.txtBANKNAME.Size = new System.Drawing.Size(215, 26);
            this.txtBANKNAME.TabIndex = 16;
            // 
            // dateCHEQUE
            // 
            this.dateCHEQUE.CustomFormat = "dd/MM/yyyy";
            this.dateCHEQUE.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateCHEQUE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateCHEQUE.Location = new System.Drawing.Point(437, 311);
            this.dateCHEQUE.Name = "dateCHEQUE";
            this.dateCHEQUE.Size = new System.Drawing.Size(113, 26);
            this.dateCHEQUE.TabIndex = 15;
            // 
            // txtCHEQUE
            // 
            this.txtCHEQUE.Enabled = false;
            this.txtCHEQUE.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCHEQUE.Location = new System.Drawing.Point(307, 311);
            this.txtCHEQUE.MaxLength = 11;
            this.txtCHEQUE.Name = "txtCHEQUE";
            this.txtCHEQUE.Size = new System.Drawing.Size(128, 26);
            this.txtCHEQUE.TabIndex = 14;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.MediumBlue;
            this.label14.Location = new System.Drawing.Point(79, 342);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(75, 19);
            this.label14.TabIndex = 238;
            this.label14.Text = "REMARK";
            // 
            // txtREMARK
            // 
            this.txtREMARK.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtREMARK.Location = new System.Drawing.Point(160, 339);
            this.txtREMARK.MaxLength = 55;
            this.txtREMARK.Name = "txtREMARK";
            this.txtREMARK.Size = new System.Drawing.Size(633, 26);
            this.txtREMARK.TabIndex = 17;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Arial Rounded MT Bold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.Crimson;
            this.label16.Location = new System.Drawing.Point(58, 291);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(10, 15);
            this.label16.TabIndex = 259;
            this.label16.Text = " ";
            // 
            // txtVEHICLENO
            // 
            this.txtVEHICLENO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVEHICLENO.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVEHICLENO.Location = new System.Drawing.Point(134, 67);
            this.txtVEHICLENO.MaxLength = 15;
            this.txtVEHICLENO.Name = "txtVEHICLENO";
            this.txtVEHICLENO.Size = new System.Drawing.Size(145, 26);
            this.txtVEHICLENO.TabIndex = 10;
            this.txtVEHICLENO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVEHICLENO_KeyDown);
            this.txtVEHICLENO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVEHICLENO_KeyPress);
            this.txtVEHICLENO.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtVEHICLENO_KeyUp);
            this.txtVEHICLENO.Leave += new System.EventHandler(this.txtVEHICLENO_Leave);
            this.txtVEHICLENO.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtVEHICLENO_PreviewKeyDown);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(2, 70);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(99, 19);
            this.label22.TabIndex = 630;
            this.label22.Text = "VEHICLE NO.";
            // 
            // dgvPaymentList
            // 
            this.dgvPaymentList.AllowUserToAddRows = false;
            this.dgvPaymentList.AllowUserToDeleteRows = false;
            this.dgvPaymentList.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPaymentList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvPaymentList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvPaymentList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvPaymentList.BackgroundColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPaymentList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvPaymentList.ColumnHeadersHeight = 30;
            this.dgvPaymentList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPaymentList.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvPaymentList.EnableHeadersVisualStyles = false;
            this.dgvPaymentList.Location = new System.Drawing.Point(540, 33);
            this.dgvPaymentList.Name = "dgvPaymentList";
            this.dgvPaymentList.ReadOnly = true;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPaymentList.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvPaymentList.RowHeadersWidth = 20;
            this.dgvPaymentList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPaymentList.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvPaymentList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPaymentList.Size = new System.Drawing.Size(245, 8);
            this.dgvPaymentList.TabIndex = 260;
            this.dgvPaymentList.Visible = false;
            this.dgvPaymentList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvPaymentList_DataBindingComplete);
            this.dgvPaymentList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvPaymentList_KeyDown);
            // 
            // dgvVehOwnerList
            // 
            this.dgvVehOwnerList.AllowUserToAddRows = false;
            this.dgvVehOwnerList.AllowUserToDeleteRows = false;
            this.dgvVehOwnerList.AllowUserToResizeRows = false;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvVehOwnerList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvVehOwnerList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvVehOwnerList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvVehOwnerList.BackgroundColor = System.Drawing.Color.LavenderBlush;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvVehOwnerList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvVehOwnerList.ColumnHeadersHeight = 30;
            this.dgvVehOwnerList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvVehOwnerList.DefaultCellStyle = dataGridViewCellStyle11;
            this.dgvVehOwnerList.EnableHeadersVisualStyles = false;
            this.dgvVehOwnerList.Location = new System.Drawing.Point(540, 44);
            this.dgvVehOwnerList.Name = "dgvVehOwnerList";
            this.dgvVehOwnerList.ReadOnly = true;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvVehOwnerList.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dgvVehOwnerList.RowHeadersWidth = 20;
            this.dgvVehOwnerList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvVehOwnerList.RowsDefaultCellStyle = dataGridViewCellStyle13;
            this.dgvVehOwnerList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvVehOwnerList.Size = new System.Drawing.Size(245, 8);
            this.dgvVehOwnerList.TabIndex = 629;
            this.dgvVehOwnerList.Visible = false;
            this.dgvVehOwnerList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvVehOwnerList_DataBindingComplete);
            this.dgvVehOwnerList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvVehOwnerList_KeyDown);
            // 
            // PAYMENTVOUCHERTWO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(795, 427);
            this.Controls.Add(this.dgvVehOwnerList);
            this.Controls.Add(this.dgvPaymentList);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtREMARK);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtSETTREMARK);
            this.Controls.Add(this.lblBankId);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.pbBANKHELP);
            this.Controls.Add(this.txtBANKNAME);
            this.Controls.Add(this.dateCHEQUE);
            this.Controls.Add(this.txtCHEQUE);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnDELETE);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtPAYMENTAMOUNT);
            this.Controls.Add(this.btnSETTADD);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.cmbSETTMODE);
            this.Controls.Add(this.txtSETTAMOUNT);
            this.Controls.Add(this.dgvSETTMODE);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtPREVBALAMT);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pbBILLHELP);
            this.Controls.Add(this.dateASPAYMENT);
            this.Controls.Add(this.txtASPAYMENTNO);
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
            this.Name = "PAYMENTVOUCHERTWO";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PAYMENT VOUCHER";
            this.Load += new System.EventHandler(this.ARSETTLEMENT_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ARSETTLEMENT_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSETTMODE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBILLHELP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBANKHELP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaymentList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehOwnerList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.PictureBox pbBILLHELP;
        public System.Windows.Forms.DateTimePicker dateASPAYMENT;
        private System.Windows.Forms.TextBox txtASPAYMENTNO;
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
        private System.Windows.Forms.TextBox txtPREVBALAMT;
        private System.Windows.Forms.Button btnSETTADD;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cmbSETTMODE;
        private System.Windows.Forms.TextBox txtSETTAMOUNT;
        private System.Windows.Forms.DataGridView dgvSETTMODE;
        private System.Windows.Forms.TextBox txtPAYMENTAMOUNT;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.Button btnDELETE;
        private System.Windows.Forms.Button btnRESET;
        private System.Windows.Forms.Button btnSAVE;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button btnARH;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox cmbFIRM;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblBankId;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.PictureBox pbBANKHELP;
        public System.Windows.Forms.DateTimePicker dateCHEQUE;
        private System.Windows.Forms.TextBox txtCHEQUE;
        private System.Windows.Forms.DataGridViewButtonColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        public System.Windows.Forms.TextBox txtBANKNAME;
        public System.Windows.Forms.TextBox txtSETTREMARK;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ToolStripButton toolStripView;
        public System.Windows.Forms.TextBox txtVEHICLENO;
        private System.Windows.Forms.Label label22;
        public System.Windows.Forms.TextBox txtREMARK;
        private System.Windows.Forms.DataGridView dgvPaymentList;
        private System.Windows.Forms.DataGridView dgvVehOwnerList;
    }
}
