namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class VEHICLEMAINTENANCETWO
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VEHICLEMAINTENANCETWO));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.txtVEHPROID = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtVEHPRONAME = new System.Windows.Forms.TextBox();
            this.pbMAINTENANCEHELP = new System.Windows.Forms.PictureBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txtMAINTENANCENO = new System.Windows.Forms.TextBox();
            this.cmbVEHICLETYPE = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.rbtnMODIFY = new System.Windows.Forms.RadioButton();
            this.rbtnNEW = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.dateMaintenance = new System.Windows.Forms.DateTimePicker();
            this.txtVEHICLENO = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtLABOURNAME = new System.Windows.Forms.TextBox();
            this.txtLABOURID = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtAMOUNT = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.btnDELETE = new System.Windows.Forms.Button();
            this.btnRESET = new System.Windows.Forms.Button();
            this.txtREMARK = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtSETTREMARK = new System.Windows.Forms.TextBox();
            this.lblBankId = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.pbBANKHELP = new System.Windows.Forms.PictureBox();
            this.txtBANKNAME = new System.Windows.Forms.TextBox();
            this.dateCHEQUE = new System.Windows.Forms.DateTimePicker();
            this.txtCHEQUE = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.label27 = new System.Windows.Forms.Label();
            this.cmbFIRM = new System.Windows.Forms.ComboBox();
            this.btnLEDGER = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.btnADD = new System.Windows.Forms.Button();
            this.dgvITEM = new System.Windows.Forms.DataGridView();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkISLEDGER = new System.Windows.Forms.CheckBox();
            this.lblAmount = new System.Windows.Forms.Label();
            this.dgvVehicleProList = new System.Windows.Forms.DataGridView();
            this.dgvVehOwnerList = new System.Windows.Forms.DataGridView();
            this.dgvLabourList = new System.Windows.Forms.DataGridView();
            this.label5 = new System.Windows.Forms.Label();
            this.dateENTRY = new System.Windows.Forms.DateTimePicker();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMAINTENANCEHELP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBANKHELP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSETTMODE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvITEM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehicleProList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehOwnerList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLabourList)).BeginInit();
            this.SuspendLayout();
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
            this.toolStrip1.Size = new System.Drawing.Size(794, 25);
            this.toolStrip1.TabIndex = 27;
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
            // txtVEHPROID
            // 
            this.txtVEHPROID.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVEHPROID.Location = new System.Drawing.Point(189, 115);
            this.txtVEHPROID.MaxLength = 25;
            this.txtVEHPROID.Name = "txtVEHPROID";
            this.txtVEHPROID.Size = new System.Drawing.Size(178, 26);
            this.txtVEHPROID.TabIndex = 7;
            this.txtVEHPROID.TextChanged += new System.EventHandler(this.txtVEHPROID_TextChanged);
            this.txtVEHPROID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVEHPROID_KeyDown);
            this.txtVEHPROID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVEHPROID_KeyPress);
            this.txtVEHPROID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtVEHPROID_KeyUp);
            this.txtVEHPROID.Leave += new System.EventHandler(this.txtVEHPROID_Leave);
            this.txtVEHPROID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtVEHPROID_PreviewKeyDown);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(1, 118);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(127, 19);
            this.label32.TabIndex = 174;
            this.label32.Text = "VEH. PROVIDER";
            // 
            // txtVEHPRONAME
            // 
            this.txtVEHPRONAME.BackColor = System.Drawing.Color.GhostWhite;
            this.txtVEHPRONAME.Enabled = false;
            this.txtVEHPRONAME.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVEHPRONAME.Location = new System.Drawing.Point(369, 115);
            this.txtVEHPRONAME.MaxLength = 170;
            this.txtVEHPRONAME.Name = "txtVEHPRONAME";
            this.txtVEHPRONAME.Size = new System.Drawing.Size(307, 26);
            this.txtVEHPRONAME.TabIndex = 8;
            this.txtVEHPRONAME.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVEHPRONAME_KeyDown);
            this.txtVEHPRONAME.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVEHPRONAME_KeyPress);
            // 
            // pbMAINTENANCEHELP
            // 
            this.pbMAINTENANCEHELP.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbMAINTENANCEHELP.Location = new System.Drawing.Point(343, 88);
            this.pbMAINTENANCEHELP.Name = "pbMAINTENANCEHELP";
            this.pbMAINTENANCEHELP.Size = new System.Drawing.Size(24, 23);
            this.pbMAINTENANCEHELP.TabIndex = 172;
            this.pbMAINTENANCEHELP.TabStop = false;
            this.pbMAINTENANCEHELP.Click += new System.EventHandler(this.pbMAINTENANCEHELP_Click);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.Location = new System.Drawing.Point(1, 90);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(185, 19);
            this.label42.TabIndex = 171;
            this.label42.Text = "MAINTENANCE NO. (F1)";
            // 
            // txtMAINTENANCENO
            // 
            this.txtMAINTENANCENO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMAINTENANCENO.Enabled = false;
            this.txtMAINTENANCENO.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMAINTENANCENO.Location = new System.Drawing.Point(189, 87);
            this.txtMAINTENANCENO.MaxLength = 15;
            this.txtMAINTENANCENO.Name = "txtMAINTENANCENO";
            this.txtMAINTENANCENO.Size = new System.Drawing.Size(152, 26);
            this.txtMAINTENANCENO.TabIndex = 4;
            this.txtMAINTENANCENO.TextChanged += new System.EventHandler(this.txtMAINTENANCENO_TextChanged);
            // 
            // cmbVEHICLETYPE
            // 
            this.cmbVEHICLETYPE.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbVEHICLETYPE.FormattingEnabled = true;
            this.cmbVEHICLETYPE.Location = new System.Drawing.Point(482, 154);
            this.cmbVEHICLETYPE.Name = "cmbVEHICLETYPE";
            this.cmbVEHICLETYPE.Size = new System.Drawing.Size(129, 27);
            this.cmbVEHICLETYPE.TabIndex = 10;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(368, 158);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(48, 19);
            this.label19.TabIndex = 170;
            this.label19.Text = "TYPE";
            // 
            // rbtnMODIFY
            // 
            this.rbtnMODIFY.AutoSize = true;
            this.rbtnMODIFY.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnMODIFY.Location = new System.Drawing.Point(288, 27);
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
            this.rbtnNEW.Location = new System.Drawing.Point(190, 27);
            this.rbtnNEW.Name = "rbtnNEW";
            this.rbtnNEW.Size = new System.Drawing.Size(57, 22);
            this.rbtnNEW.TabIndex = 1;
            this.rbtnNEW.TabStop = true;
            this.rbtnNEW.Text = "&NEW";
            this.rbtnNEW.UseVisualStyleBackColor = true;
            this.rbtnNEW.CheckedChanged += new System.EventHandler(this.rbtnNEW_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(369, 92);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 17);
            this.label2.TabIndex = 169;
            this.label2.Text = "DATE";
            // 
            // dateMaintenance
            // 
            this.dateMaintenance.CustomFormat = "dd/MM/yyyy";
            this.dateMaintenance.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateMaintenance.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateMaintenance.Location = new System.Drawing.Point(482, 87);
            this.dateMaintenance.Name = "dateMaintenance";
            this.dateMaintenance.Size = new System.Drawing.Size(129, 26);
            this.dateMaintenance.TabIndex = 5;
            // 
            // txtVEHICLENO
            // 
            this.txtVEHICLENO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVEHICLENO.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVEHICLENO.Location = new System.Drawing.Point(189, 155);
            this.txtVEHICLENO.MaxLength = 25;
            this.txtVEHICLENO.Name = "txtVEHICLENO";
            this.txtVEHICLENO.Size = new System.Drawing.Size(178, 26);
            this.txtVEHICLENO.TabIndex = 9;
            this.txtVEHICLENO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVEHICLENO_KeyDown);
            this.txtVEHICLENO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVEHICLENO_KeyPress);
            this.txtVEHICLENO.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtVEHICLENO_KeyUp);
            this.txtVEHICLENO.Leave += new System.EventHandler(this.txtVEHICLENO_Leave);
            this.txtVEHICLENO.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtVEHICLENO_PreviewKeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(1, 158);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 19);
            this.label1.TabIndex = 168;
            this.label1.Text = "VEHICLE NO.";
            // 
            // txtLABOURNAME
            // 
            this.txtLABOURNAME.BackColor = System.Drawing.Color.SeaShell;
            this.txtLABOURNAME.Enabled = false;
            this.txtLABOURNAME.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLABOURNAME.Location = new System.Drawing.Point(369, 183);
            this.txtLABOURNAME.MaxLength = 45;
            this.txtLABOURNAME.Name = "txtLABOURNAME";
            this.txtLABOURNAME.Size = new System.Drawing.Size(307, 26);
            this.txtLABOURNAME.TabIndex = 12;
            this.txtLABOURNAME.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLABOURNAME_KeyDown);
            this.txtLABOURNAME.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLABOURNAME_KeyPress);
            // 
            // txtLABOURID
            // 
            this.txtLABOURID.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLABOURID.Location = new System.Drawing.Point(189, 183);
            this.txtLABOURID.MaxLength = 25;
            this.txtLABOURID.Name = "txtLABOURID";
            this.txtLABOURID.Size = new System.Drawing.Size(178, 26);
            this.txtLABOURID.TabIndex = 11;
            this.txtLABOURID.TextChanged += new System.EventHandler(this.txtLABOURID_TextChanged);
            this.txtLABOURID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLABOURID_KeyDown);
            this.txtLABOURID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLABOURID_KeyPress);
            this.txtLABOURID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtLABOURID_KeyUp);
            this.txtLABOURID.Leave += new System.EventHandler(this.txtLABOURID_Leave);
            this.txtLABOURID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtLABOURID_PreviewKeyDown);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(1, 186);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(92, 19);
            this.label11.TabIndex = 188;
            this.label11.Text = "LABOUR ID";
            // 
            // txtAMOUNT
            // 
            this.txtAMOUNT.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAMOUNT.Location = new System.Drawing.Point(189, 211);
            this.txtAMOUNT.MaxLength = 12;
            this.txtAMOUNT.Name = "txtAMOUNT";
            this.txtAMOUNT.Size = new System.Drawing.Size(143, 26);
            this.txtAMOUNT.TabIndex = 13;
            this.txtAMOUNT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAMOUNT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAMOUNT_KeyPress);
            this.txtAMOUNT.Leave += new System.EventHandler(this.txtAMOUNT_Leave);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.Location = new System.Drawing.Point(1, 215);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(76, 19);
            this.label41.TabIndex = 177;
            this.label41.Text = "AMOUNT";
            // 
            // btnSAVE
            // 
            this.btnSAVE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSAVE.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSAVE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.save;
            this.btnSAVE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSAVE.Location = new System.Drawing.Point(474, 515);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new System.Drawing.Size(80, 44);
            this.btnSAVE.TabIndex = 22;
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSAVE.UseVisualStyleBackColor = false;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCLOSE.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new System.Drawing.Point(711, 515);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(80, 44);
            this.btnCLOSE.TabIndex = 25;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // btnDELETE
            // 
            this.btnDELETE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnDELETE.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDELETE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.delete;
            this.btnDELETE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDELETE.Location = new System.Drawing.Point(632, 515);
            this.btnDELETE.Name = "btnDELETE";
            this.btnDELETE.Size = new System.Drawing.Size(80, 44);
            this.btnDELETE.TabIndex = 24;
            this.btnDELETE.Text = "DELETE";
            this.btnDELETE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDELETE.UseVisualStyleBackColor = false;
            this.btnDELETE.Click += new System.EventHandler(this.btnDELETE_Click);
            // 
            // btnRESET
            // 
            this.btnRESET.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnRESET.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRESET.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.refresh;
            this.btnRESET.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRESET.Location = new System.Drawing.Point(553, 515);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Size = new System.Drawing.Size(80, 44);
            this.btnRESET.TabIndex = 23;
            this.btnRESET.Text = "RESET";
            this.btnRESET.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRESET.UseVisualStyleBackColor = false;
            this.btnRESET.Click += new System.EventHandler(this.btnRESET_Click);
            // 
            // txtREMARK
            // 
            this.txtREMARK.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtREMARK.Location = new System.Drawing.Point(189, 239);
            this.txtREMARK.MaxLength = 55;
            this.txtREMARK.Name = "txtREMARK";
            this.txtREMARK.Size = new System.Drawing.Size(523, 26);
            this.txtREMARK.TabIndex = 14;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new System.Drawing.Point(1, 242);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(75, 19);
            this.label31.TabIndex = 185;
            this.label31.Text = "REMARK";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(7, 619);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(111, 19);
            this.label13.TabIndex = 243;
            this.label13.Text = "SETT. REMARK";
            this.label13.Visible = false;
            // 
            // txtSETTREMARK
            // 
            this.txtSETTREMARK.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSETTREMARK.Location = new System.Drawing.Point(124, 616);
            this.txtSETTREMARK.MaxLength = 55;
            this.txtSETTREMARK.Name = "txtSETTREMARK";
            this.txtSETTREMARK.Size = new System.Drawing.Size(335, 26);
            this.txtSETTREMARK.TabIndex = 19;
            this.txtSETTREMARK.TabStop = false;
            this.txtSETTREMARK.Visible = false;
            // 
            // lblBankId
            // 
            this.lblBankId.AutoSize = true;
            this.lblBankId.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBankId.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lblBankId.Location = new System.Drawing.Point(513, 647);
            this.lblBankId.Name = "lblBankId";
            this.lblBankId.Size = new System.Drawing.Size(14, 18);
            this.lblBankId.TabIndex = 242;
            this.lblBankId.Text = "  ";
            this.lblBankId.Visible = false;
            this.lblBankId.TextChanged += new System.EventHandler(this.lblBankId_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(407, 647);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(100, 19);
            this.label12.TabIndex = 241;
            this.label12.Text = "BANK ID(F6)";
            this.label12.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(287, 647);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(109, 19);
            this.label3.TabIndex = 240;
            this.label3.Text = "CHEQUE DATE";
            this.label3.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(203, 568);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(95, 19);
            this.label10.TabIndex = 239;
            this.label10.Text = "CHEQUE NO.";
            this.label10.Visible = false;
            // 
            // pbBANKHELP
            // 
            this.pbBANKHELP.Enabled = false;
            this.pbBANKHELP.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbBANKHELP.Location = new System.Drawing.Point(603, 669);
            this.pbBANKHELP.Name = "pbBANKHELP";
            this.pbBANKHELP.Size = new System.Drawing.Size(24, 23);
            this.pbBANKHELP.TabIndex = 237;
            this.pbBANKHELP.TabStop = false;
            this.pbBANKHELP.Visible = false;
            this.pbBANKHELP.Click += new System.EventHandler(this.pbBANKHELP_Click);
            // 
            // txtBANKNAME
            // 
            this.txtBANKNAME.Enabled = false;
            this.txtBANKNAME.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBANKNAME.Location = new System.Drawing.Point(411, 669);
            this.txtBANKNAME.MaxLength = 180;
            this.txtBANKNAME.Name = "txtBANKNAME";
            this.txtBANKNAME.Size = new System.Drawing.Size(190, 26);
            this.txtBANKNAME.TabIndex = 18;
            this.txtBANKNAME.TabStop = false;
            this.txtBANKNAME.Visible = false;
            // 
            // dateCHEQUE
            // 
            this.dateCHEQUE.CustomFormat = "dd/MM/yyyy";
            this.dateCHEQUE.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateCHEQUE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateCHEQUE.Location = new System.Drawing.Point(291, 669);
            this.dateCHEQUE.Name = "dateCHEQUE";
            this.dateCHEQUE.Size = new System.Drawing.Size(118, 26);
            this.dateCHEQUE.TabIndex = 17;
            this.dateCHEQUE.TabStop = false;
            this.dateCHEQUE.Visible = false;
            // 
            // txtCHEQUE
            // 
            this.txtCHEQUE.Enabled = false;
            this.txtCHEQUE.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCHEQUE.Location = new System.Drawing.Point(207, 589);
            this.txtCHEQUE.MaxLength = 11;
            this.txtCHEQUE.Name = "txtCHEQUE";
            this.txtCHEQUE.Size = new System.Drawing.Size(128, 26);
            this.txtCHEQUE.TabIndex = 16;
            this.txtCHEQUE.TabStop = false;
            this.txtCHEQUE.Visible = false;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.label24.Location = new System.Drawing.Point(162, 568);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(43, 18);
            this.label24.TabIndex = 238;
            this.label24.Text = "(0.00)";
            this.label24.Visible = false;
            // 
            // btnSETTADD
            // 
            this.btnSETTADD.BackColor = System.Drawing.Color.Purple;
            this.btnSETTADD.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSETTADD.ForeColor = System.Drawing.Color.Yellow;
            this.btnSETTADD.Location = new System.Drawing.Point(633, 664);
            this.btnSETTADD.Name = "btnSETTADD";
            this.btnSETTADD.Size = new System.Drawing.Size(62, 31);
            this.btnSETTADD.TabIndex = 20;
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
            this.label21.Location = new System.Drawing.Point(95, 567);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(72, 19);
            this.label21.TabIndex = 236;
            this.label21.Text = "AMOUNT";
            this.label21.Visible = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(2, 567);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(92, 19);
            this.label20.TabIndex = 235;
            this.label20.Text = "SETT. MODE";
            this.label20.Visible = false;
            // 
            // cmbSETTMODE
            // 
            this.cmbSETTMODE.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbSETTMODE.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSETTMODE.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSETTMODE.FormattingEnabled = true;
            this.cmbSETTMODE.Location = new System.Drawing.Point(6, 589);
            this.cmbSETTMODE.Name = "cmbSETTMODE";
            this.cmbSETTMODE.Size = new System.Drawing.Size(87, 26);
            this.cmbSETTMODE.TabIndex = 14;
            this.cmbSETTMODE.TabStop = false;
            this.cmbSETTMODE.Visible = false;
            this.cmbSETTMODE.TextChanged += new System.EventHandler(this.cmbSETTMODE_TextChanged);
            // 
            // txtSETTAMOUNT
            // 
            this.txtSETTAMOUNT.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSETTAMOUNT.Location = new System.Drawing.Point(99, 589);
            this.txtSETTAMOUNT.MaxLength = 13;
            this.txtSETTAMOUNT.Name = "txtSETTAMOUNT";
            this.txtSETTAMOUNT.Size = new System.Drawing.Size(106, 26);
            this.txtSETTAMOUNT.TabIndex = 15;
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
            this.dgvSETTMODE.Location = new System.Drawing.Point(5, 641);
            this.dgvSETTMODE.Name = "dgvSETTMODE";
            this.dgvSETTMODE.RowHeadersWidth = 25;
            this.dgvSETTMODE.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSETTMODE.Size = new System.Drawing.Size(277, 61);
            this.dgvSETTMODE.TabIndex = 21;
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
            this.Column1.HeaderText = "CHEQUE NO.";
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
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.panel1.Location = new System.Drawing.Point(11, 146);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(773, 2);
            this.panel1.TabIndex = 244;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.Black;
            this.label27.Location = new System.Drawing.Point(1, 61);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(49, 19);
            this.label27.TabIndex = 246;
            this.label27.Text = "FIRM";
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbFIRM.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbFIRM.DisplayMember = "City_Name";
            this.cmbFIRM.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFIRM.FormattingEnabled = true;
            this.cmbFIRM.Location = new System.Drawing.Point(189, 58);
            this.cmbFIRM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbFIRM.MaxLength = 110;
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.Size = new System.Drawing.Size(422, 27);
            this.cmbFIRM.TabIndex = 3;
            this.cmbFIRM.ValueMember = "City_Name";
            this.cmbFIRM.TextChanged += new System.EventHandler(this.cmbFIRM_TextChanged);
            this.cmbFIRM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFIRM_KeyDown);
            this.cmbFIRM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFIRM_KeyPress);
            // 
            // btnLEDGER
            // 
            this.btnLEDGER.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnLEDGER.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLEDGER.Location = new System.Drawing.Point(678, 115);
            this.btnLEDGER.Name = "btnLEDGER";
            this.btnLEDGER.Size = new System.Drawing.Size(113, 26);
            this.btnLEDGER.TabIndex = 247;
            this.btnLEDGER.TabStop = false;
            this.btnLEDGER.Text = "&LEDGER (Alt+L)";
            this.btnLEDGER.UseVisualStyleBackColor = false;
            this.btnLEDGER.Click += new System.EventHandler(this.btnLEDGER_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Arial Rounded MT Bold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.Crimson;
            this.label16.Location = new System.Drawing.Point(2, 324);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(10, 15);
            this.label16.TabIndex = 262;
            this.label16.Text = " ";
            // 
            // btnADD
            // 
            this.btnADD.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnADD.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnADD.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.add;
            this.btnADD.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnADD.Location = new System.Drawing.Point(715, 229);
            this.btnADD.Name = "btnADD";
            this.btnADD.Size = new System.Drawing.Size(76, 41);
            this.btnADD.TabIndex = 15;
            this.btnADD.Text = "ADD";
            this.btnADD.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnADD.UseVisualStyleBackColor = false;
            this.btnADD.Click += new System.EventHandler(this.btnADD_Click);
            // 
            // dgvITEM
            // 
            this.dgvITEM.AllowUserToAddRows = false;
            this.dgvITEM.AllowUserToDeleteRows = false;
            this.dgvITEM.AllowUserToResizeRows = false;
            this.dgvITEM.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvITEM.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvITEM.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvITEM.ColumnHeadersHeight = 30;
            this.dgvITEM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvITEM.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewButtonColumn1,
            this.Column21,
            this.Column22,
            this.Column7,
            this.Column23,
            this.Column24,
            this.Column6,
            this.Column25});
            this.dgvITEM.EnableHeadersVisualStyles = false;
            this.dgvITEM.Location = new System.Drawing.Point(3, 278);
            this.dgvITEM.Name = "dgvITEM";
            this.dgvITEM.RowHeadersWidth = 20;
            this.dgvITEM.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvITEM.Size = new System.Drawing.Size(788, 232);
            this.dgvITEM.TabIndex = 16;
            this.dgvITEM.TabStop = false;
            this.dgvITEM.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvITEM_CellContentClick);
            this.dgvITEM.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvITEM_DataBindingComplete);
            // 
            // dataGridViewButtonColumn1
            // 
            this.dataGridViewButtonColumn1.HeaderText = "REMOVE";
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.Text = "REMOVE";
            this.dataGridViewButtonColumn1.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn1.Width = 60;
            // 
            // Column21
            // 
            this.Column21.HeaderText = "S. NO.";
            this.Column21.Name = "Column21";
            this.Column21.ReadOnly = true;
            this.Column21.Width = 55;
            // 
            // Column22
            // 
            this.Column22.HeaderText = "VEHICLE NO.";
            this.Column22.Name = "Column22";
            this.Column22.ReadOnly = true;
            this.Column22.Width = 105;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "VEHICLE TYPE";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Visible = false;
            // 
            // Column23
            // 
            this.Column23.HeaderText = "LABOUR ID";
            this.Column23.Name = "Column23";
            this.Column23.ReadOnly = true;
            this.Column23.Visible = false;
            // 
            // Column24
            // 
            this.Column24.HeaderText = "LABOUR NAME";
            this.Column24.Name = "Column24";
            this.Column24.ReadOnly = true;
            this.Column24.Width = 190;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "AMOUNT";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 90;
            // 
            // Column25
            // 
            this.Column25.HeaderText = "REMARK";
            this.Column25.Name = "Column25";
            this.Column25.ReadOnly = true;
            this.Column25.Width = 230;
            // 
            // chkISLEDGER
            // 
            this.chkISLEDGER.AutoSize = true;
            this.chkISLEDGER.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.chkISLEDGER.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkISLEDGER.Location = new System.Drawing.Point(3, 527);
            this.chkISLEDGER.Name = "chkISLEDGER";
            this.chkISLEDGER.Size = new System.Drawing.Size(98, 22);
            this.chkISLEDGER.TabIndex = 17;
            this.chkISLEDGER.Text = "IS LEDGER";
            this.chkISLEDGER.UseVisualStyleBackColor = false;
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmount.ForeColor = System.Drawing.Color.Maroon;
            this.lblAmount.Location = new System.Drawing.Point(338, 214);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(40, 19);
            this.lblAmount.TabIndex = 266;
            this.lblAmount.Text = "0.00";
            // 
            // dgvVehicleProList
            // 
            this.dgvVehicleProList.AllowUserToAddRows = false;
            this.dgvVehicleProList.AllowUserToDeleteRows = false;
            this.dgvVehicleProList.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvVehicleProList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvVehicleProList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvVehicleProList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvVehicleProList.BackgroundColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvVehicleProList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvVehicleProList.ColumnHeadersHeight = 30;
            this.dgvVehicleProList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvVehicleProList.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgvVehicleProList.EnableHeadersVisualStyles = false;
            this.dgvVehicleProList.Location = new System.Drawing.Point(520, 26);
            this.dgvVehicleProList.Name = "dgvVehicleProList";
            this.dgvVehicleProList.ReadOnly = true;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvVehicleProList.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvVehicleProList.RowHeadersWidth = 20;
            this.dgvVehicleProList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvVehicleProList.RowsDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvVehicleProList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvVehicleProList.Size = new System.Drawing.Size(266, 4);
            this.dgvVehicleProList.TabIndex = 267;
            this.dgvVehicleProList.Visible = false;
            this.dgvVehicleProList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvVehicleProList_DataBindingComplete);
            this.dgvVehicleProList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvVehicleProList_KeyDown);
            // 
            // dgvVehOwnerList
            // 
            this.dgvVehOwnerList.AllowUserToAddRows = false;
            this.dgvVehOwnerList.AllowUserToDeleteRows = false;
            this.dgvVehOwnerList.AllowUserToResizeRows = false;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvVehOwnerList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvVehOwnerList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvVehOwnerList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvVehOwnerList.BackgroundColor = System.Drawing.Color.LavenderBlush;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvVehOwnerList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dgvVehOwnerList.ColumnHeadersHeight = 30;
            this.dgvVehOwnerList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvVehOwnerList.DefaultCellStyle = dataGridViewCellStyle12;
            this.dgvVehOwnerList.EnableHeadersVisualStyles = false;
            this.dgvVehOwnerList.Location = new System.Drawing.Point(520, 33);
            this.dgvVehOwnerList.Name = "dgvVehOwnerList";
            this.dgvVehOwnerList.ReadOnly = true;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvVehOwnerList.RowHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dgvVehOwnerList.RowHeadersWidth = 20;
            this.dgvVehOwnerList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvVehOwnerList.RowsDefaultCellStyle = dataGridViewCellStyle14;
            this.dgvVehOwnerList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvVehOwnerList.Size = new System.Drawing.Size(266, 4);
            this.dgvVehOwnerList.TabIndex = 268;
            this.dgvVehOwnerList.Visible = false;
            this.dgvVehOwnerList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvVehOwnerList_DataBindingComplete);
            this.dgvVehOwnerList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvVehOwnerList_KeyDown);
            // 
            // dgvLabourList
            // 
            this.dgvLabourList.AllowUserToAddRows = false;
            this.dgvLabourList.AllowUserToDeleteRows = false;
            this.dgvLabourList.AllowUserToResizeRows = false;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvLabourList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle15;
            this.dgvLabourList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvLabourList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvLabourList.BackgroundColor = System.Drawing.Color.LavenderBlush;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLabourList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle16;
            this.dgvLabourList.ColumnHeadersHeight = 30;
            this.dgvLabourList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvLabourList.DefaultCellStyle = dataGridViewCellStyle17;
            this.dgvLabourList.EnableHeadersVisualStyles = false;
            this.dgvLabourList.Location = new System.Drawing.Point(520, 40);
            this.dgvLabourList.Name = "dgvLabourList";
            this.dgvLabourList.ReadOnly = true;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle18.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLabourList.RowHeadersDefaultCellStyle = dataGridViewCellStyle18;
            this.dgvLabourList.RowHeadersWidth = 20;
            this.dgvLabourList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvLabourList.RowsDefaultCellStyle = dataGridViewCellStyle19;
            this.dgvLabourList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLabourList.Size = new System.Drawing.Size(266, 4);
            this.dgvLabourList.TabIndex = 269;
            this.dgvLabourList.Visible = false;
            this.dgvLabourList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvLabourList_DataBindingComplete);
            this.dgvLabourList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvLabourList_KeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Black;
            this.label5.Font = new System.Drawing.Font("Arial Rounded MT Bold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(617, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(112, 18);
            this.label5.TabIndex = 271;
            this.label5.Text = "ENTRY DATE";
            // 
            // dateENTRY
            // 
            this.dateENTRY.CustomFormat = "dd/MM/yyyy";
            this.dateENTRY.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateENTRY.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateENTRY.Location = new System.Drawing.Point(613, 87);
            this.dateENTRY.Name = "dateENTRY";
            this.dateENTRY.Size = new System.Drawing.Size(129, 26);
            this.dateENTRY.TabIndex = 6;
            // 
            // VEHICLEMAINTENANCETWO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(794, 563);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dateENTRY);
            this.Controls.Add(this.dgvLabourList);
            this.Controls.Add(this.dgvVehOwnerList);
            this.Controls.Add(this.dgvVehicleProList);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.chkISLEDGER);
            this.Controls.Add(this.dgvITEM);
            this.Controls.Add(this.btnADD);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.btnLEDGER);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtSETTREMARK);
            this.Controls.Add(this.lblBankId);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.pbBANKHELP);
            this.Controls.Add(this.txtBANKNAME);
            this.Controls.Add(this.dateCHEQUE);
            this.Controls.Add(this.txtCHEQUE);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.btnSETTADD);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.cmbSETTMODE);
            this.Controls.Add(this.txtSETTAMOUNT);
            this.Controls.Add(this.dgvSETTMODE);
            this.Controls.Add(this.txtLABOURNAME);
            this.Controls.Add(this.txtLABOURID);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.txtREMARK);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnDELETE);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.txtAMOUNT);
            this.Controls.Add(this.txtVEHPROID);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.txtVEHPRONAME);
            this.Controls.Add(this.pbMAINTENANCEHELP);
            this.Controls.Add(this.label42);
            this.Controls.Add(this.txtMAINTENANCENO);
            this.Controls.Add(this.cmbVEHICLETYPE);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.rbtnMODIFY);
            this.Controls.Add(this.rbtnNEW);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateMaintenance);
            this.Controls.Add(this.txtVEHICLENO);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "VEHICLEMAINTENANCETWO";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VEHICLE MAINTENANCE";
            this.Load += new System.EventHandler(this.VEHICLEMAINTENANCETWO_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VEHICLEMAINTENANCETWO_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMAINTENANCEHELP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBANKHELP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSETTMODE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvITEM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehicleProList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehOwnerList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLabourList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        public System.Windows.Forms.TextBox txtVEHPROID;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtVEHPRONAME;
        private System.Windows.Forms.PictureBox pbMAINTENANCEHELP;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox txtMAINTENANCENO;
        private System.Windows.Forms.ComboBox cmbVEHICLETYPE;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.RadioButton rbtnMODIFY;
        private System.Windows.Forms.RadioButton rbtnNEW;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.DateTimePicker dateMaintenance;
        public System.Windows.Forms.TextBox txtVEHICLENO;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtLABOURNAME;
        public System.Windows.Forms.TextBox txtLABOURID;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtAMOUNT;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Button btnSAVE;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.Button btnDELETE;
        private System.Windows.Forms.Button btnRESET;
        private System.Windows.Forms.TextBox txtREMARK;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label13;
        public System.Windows.Forms.TextBox txtSETTREMARK;
        private System.Windows.Forms.Label lblBankId;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.PictureBox pbBANKHELP;
        public System.Windows.Forms.TextBox txtBANKNAME;
        public System.Windows.Forms.DateTimePicker dateCHEQUE;
        private System.Windows.Forms.TextBox txtCHEQUE;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button btnSETTADD;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cmbSETTMODE;
        private System.Windows.Forms.TextBox txtSETTAMOUNT;
        private System.Windows.Forms.DataGridView dgvSETTMODE;
        private System.Windows.Forms.DataGridViewButtonColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox cmbFIRM;
        private System.Windows.Forms.Button btnLEDGER;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button btnADD;
        private System.Windows.Forms.DataGridView dgvITEM;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column21;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column22;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column23;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column24;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column25;
        private System.Windows.Forms.CheckBox chkISLEDGER;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.DataGridView dgvVehicleProList;
        private System.Windows.Forms.DataGridView dgvVehOwnerList;
        private System.Windows.Forms.DataGridView dgvLabourList;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.DateTimePicker dateENTRY;
    }
}
