namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class OUTWARDTRIPHISTORYWOGST
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OUTWARDTRIPHISTORYWOGST));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtVEHICLENO = new System.Windows.Forms.TextBox();
            this.dateTrip = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDRIVERID = new System.Windows.Forms.TextBox();
            this.txtDRIVERNAME = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.rbtnNEW = new System.Windows.Forms.RadioButton();
            this.rbtnMODIFY = new System.Windows.Forms.RadioButton();
            this.txtFROMPARTYNAME = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtPUMPID = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbFUELTYPE = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.txtPUMPBILLNO = new System.Windows.Forms.TextBox();
            this.dateFUELPUMP = new System.Windows.Forms.DateTimePicker();
            this.txtFUELAMT = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cmbVEHICLETYPE = new System.Windows.Forms.ComboBox();
            this.btnADDPUMP = new System.Windows.Forms.Button();
            this.dgvPUMPDETAIL = new System.Windows.Forms.DataGridView();
            this.Column10 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label20 = new System.Windows.Forms.Label();
            this.txtPUMPNAME = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.txtPMTRCPTPLACE = new System.Windows.Forms.TextBox();
            this.datePMTRECPT = new System.Windows.Forms.DateTimePicker();
            this.cmbPMTRECPTNAME = new System.Windows.Forms.ComboBox();
            this.cmbPMTRCPTTYPE = new System.Windows.Forms.ComboBox();
            this.cmbPMTRCPTSETT = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.cmbPMTRCPTBANK = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtPMTRCPTACCOUNT = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtPMTRCPTREMARK = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.btnPMTRECPTADD = new System.Windows.Forms.Button();
            this.txtTRIPREMARK = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.txtPMTRCPTAMT = new System.Windows.Forms.TextBox();
            this.txtTRIPNO = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.pbTRIPHELP = new System.Windows.Forms.PictureBox();
            this.txtHELPERNAME = new System.Windows.Forms.TextBox();
            this.txtHELPERID = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtFROMPARTYID = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtTOPARTYNAME = new System.Windows.Forms.TextBox();
            this.txtTOPARTYID = new System.Windows.Forms.TextBox();
            this.txtLABOURNAME = new System.Windows.Forms.TextBox();
            this.txtLABOURID = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.dgvPMTRECPT = new System.Windows.Forms.DataGridView();
            this.Column11 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDELETE = new System.Windows.Forms.Button();
            this.btnRESET = new System.Windows.Forms.Button();
            this.pbVEHICLENO = new System.Windows.Forms.PictureBox();
            this.pbDRIVERID = new System.Windows.Forms.PictureBox();
            this.pbHELPERID = new System.Windows.Forms.PictureBox();
            this.pbLABOURID = new System.Windows.Forms.PictureBox();
            this.pbFROMPARTY = new System.Windows.Forms.PictureBox();
            this.pbTOPARTY = new System.Windows.Forms.PictureBox();
            this.cmbPARTICULAR = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbSHIFT = new System.Windows.Forms.ComboBox();
            this.cmbFROMLOCATION = new System.Windows.Forms.ComboBox();
            this.cmbTOLOCATION = new System.Windows.Forms.ComboBox();
            this.txtTOTTRIP = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.btnADDTHTRIP = new System.Windows.Forms.Button();
            this.dgvTHDETAIL = new System.Windows.Forms.DataGridView();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtREMARK = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.pbVEHPROHELP = new System.Windows.Forms.PictureBox();
            this.txtVEHPROID = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtVEHPRONAME = new System.Windows.Forms.TextBox();
            this.pbPUMPID = new System.Windows.Forms.PictureBox();
            this.txtPUMPQUANTITY = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtPUMPRATELTR = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.txtPUMPREMARK = new System.Windows.Forms.TextBox();
            this.cmbTRIPTYPE = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.txtSLIPNO = new System.Windows.Forms.TextBox();
            this.txttripFRate = new System.Windows.Forms.TextBox();
            this.txttripTRate = new System.Windows.Forms.TextBox();
            this.txtVehTripRate = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.cmbFIRM = new System.Windows.Forms.ComboBox();
            this.pbREFERSH = new System.Windows.Forms.PictureBox();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPUMPDETAIL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTRIPHELP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPMTRECPT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbVEHICLENO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDRIVERID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHELPERID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLABOURID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFROMPARTY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTOPARTY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTHDETAIL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbVEHPROHELP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPUMPID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbREFERSH)).BeginInit();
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
            this.toolStrip1.Size = new System.Drawing.Size(1288, 25);
            this.toolStrip1.TabIndex = 26;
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(-1, 112);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 19);
            this.label1.TabIndex = 27;
            this.label1.Text = "VEH. NO. (F2)";
            // 
            // txtVEHICLENO
            // 
            this.txtVEHICLENO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVEHICLENO.Font = new System.Drawing.Font("Cambria", 12F);
            this.txtVEHICLENO.Location = new System.Drawing.Point(132, 109);
            this.txtVEHICLENO.MaxLength = 15;
            this.txtVEHICLENO.Name = "txtVEHICLENO";
            this.txtVEHICLENO.Size = new System.Drawing.Size(118, 26);
            this.txtVEHICLENO.TabIndex = 6;
            this.txtVEHICLENO.TextChanged += new System.EventHandler(this.txtVEHICLENO_TextChanged);
            this.txtVEHICLENO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVEHICLENO_KeyPress);
            // 
            // dateTrip
            // 
            this.dateTrip.CustomFormat = "dd/MM/yyyy";
            this.dateTrip.Font = new System.Drawing.Font("Cambria", 12F);
            this.dateTrip.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTrip.Location = new System.Drawing.Point(391, 80);
            this.dateTrip.Name = "dateTrip";
            this.dateTrip.Size = new System.Drawing.Size(129, 26);
            this.dateTrip.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(276, 85);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 17);
            this.label2.TabIndex = 30;
            this.label2.Text = "DATE";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(-1, 168);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(124, 19);
            this.label3.TabIndex = 31;
            this.label3.Text = "DRIVER ID (F4)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(275, 168);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(115, 19);
            this.label4.TabIndex = 32;
            this.label4.Text = "DRIVER NAME";
            // 
            // txtDRIVERID
            // 
            this.txtDRIVERID.Font = new System.Drawing.Font("Cambria", 12F);
            this.txtDRIVERID.Location = new System.Drawing.Point(132, 165);
            this.txtDRIVERID.MaxLength = 15;
            this.txtDRIVERID.Name = "txtDRIVERID";
            this.txtDRIVERID.Size = new System.Drawing.Size(118, 26);
            this.txtDRIVERID.TabIndex = 10;
            this.txtDRIVERID.TextChanged += new System.EventHandler(this.txtDRIVERID_TextChanged);
            this.txtDRIVERID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDRIVERID_KeyPress);
            // 
            // txtDRIVERNAME
            // 
            this.txtDRIVERNAME.Enabled = false;
            this.txtDRIVERNAME.Font = new System.Drawing.Font("Cambria", 12F);
            this.txtDRIVERNAME.Location = new System.Drawing.Point(393, 165);
            this.txtDRIVERNAME.MaxLength = 45;
            this.txtDRIVERNAME.Name = "txtDRIVERNAME";
            this.txtDRIVERNAME.Size = new System.Drawing.Size(195, 26);
            this.txtDRIVERNAME.TabIndex = 11;
            this.txtDRIVERNAME.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDRIVERNAME_KeyPress);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label8.Location = new System.Drawing.Point(-1, 280);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(134, 19);
            this.label8.TabIndex = 41;
            this.label8.Text = "FROM LOCATION";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label9.Location = new System.Drawing.Point(-1, 337);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(110, 19);
            this.label9.TabIndex = 42;
            this.label9.Text = "TO LOCATION";
            // 
            // rbtnNEW
            // 
            this.rbtnNEW.AutoSize = true;
            this.rbtnNEW.Checked = true;
            this.rbtnNEW.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold);
            this.rbtnNEW.Location = new System.Drawing.Point(12, 27);
            this.rbtnNEW.Name = "rbtnNEW";
            this.rbtnNEW.Size = new System.Drawing.Size(57, 22);
            this.rbtnNEW.TabIndex = 1;
            this.rbtnNEW.TabStop = true;
            this.rbtnNEW.Text = "&NEW";
            this.rbtnNEW.UseVisualStyleBackColor = true;
            this.rbtnNEW.CheckedChanged += new System.EventHandler(this.rbtnNEW_CheckedChanged);
            // 
            // rbtnMODIFY
            // 
            this.rbtnMODIFY.AutoSize = true;
            this.rbtnMODIFY.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold);
            this.rbtnMODIFY.Location = new System.Drawing.Point(110, 27);
            this.rbtnMODIFY.Name = "rbtnMODIFY";
            this.rbtnMODIFY.Size = new System.Drawing.Size(77, 22);
            this.rbtnMODIFY.TabIndex = 2;
            this.rbtnMODIFY.Text = "&MODIFY";
            this.rbtnMODIFY.UseVisualStyleBackColor = true;
            this.rbtnMODIFY.CheckedChanged += new System.EventHandler(this.rbtnMODIFY_CheckedChanged);
            // 
            // txtFROMPARTYNAME
            // 
            this.txtFROMPARTYNAME.Enabled = false;
            this.txtFROMPARTYNAME.Font = new System.Drawing.Font("Cambria", 12F);
            this.txtFROMPARTYNAME.Location = new System.Drawing.Point(261, 249);
            this.txtFROMPARTYNAME.MaxLength = 170;
            this.txtFROMPARTYNAME.Name = "txtFROMPARTYNAME";
            this.txtFROMPARTYNAME.Size = new System.Drawing.Size(327, 26);
            this.txtFROMPARTYNAME.TabIndex = 17;
            this.txtFROMPARTYNAME.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFROMPARTYNAME_KeyPress);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label14.Location = new System.Drawing.Point(590, 29);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(107, 19);
            this.label14.TabIndex = 54;
            this.label14.Text = "PUMP ID(F9)";
            // 
            // txtPUMPID
            // 
            this.txtPUMPID.Font = new System.Drawing.Font("Cambria", 12F);
            this.txtPUMPID.Location = new System.Drawing.Point(594, 51);
            this.txtPUMPID.MaxLength = 45;
            this.txtPUMPID.Name = "txtPUMPID";
            this.txtPUMPID.Size = new System.Drawing.Size(106, 26);
            this.txtPUMPID.TabIndex = 36;
            this.txtPUMPID.TextChanged += new System.EventHandler(this.txtPUMPID_TextChanged);
            this.txtPUMPID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPUMPID_KeyPress);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label15.Location = new System.Drawing.Point(935, 29);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(90, 19);
            this.label15.TabIndex = 56;
            this.label15.Text = "FUEL TYPE";
            // 
            // cmbFUELTYPE
            // 
            this.cmbFUELTYPE.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbFUELTYPE.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbFUELTYPE.Font = new System.Drawing.Font("Cambria", 11.25F);
            this.cmbFUELTYPE.FormattingEnabled = true;
            this.cmbFUELTYPE.Location = new System.Drawing.Point(940, 51);
            this.cmbFUELTYPE.Name = "cmbFUELTYPE";
            this.cmbFUELTYPE.Size = new System.Drawing.Size(98, 25);
            this.cmbFUELTYPE.TabIndex = 38;
            this.cmbFUELTYPE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFUELTYPE_KeyDown);
            this.cmbFUELTYPE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFUELTYPE_KeyPress);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label16.Location = new System.Drawing.Point(1036, 29);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(73, 19);
            this.label16.TabIndex = 58;
            this.label16.Text = "BILL NO.";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label17.Location = new System.Drawing.Point(1156, 29);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(47, 19);
            this.label17.TabIndex = 59;
            this.label17.Text = "DATE";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label18.Location = new System.Drawing.Point(776, 79);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(76, 19);
            this.label18.TabIndex = 60;
            this.label18.Text = "AMOUNT";
            // 
            // txtPUMPBILLNO
            // 
            this.txtPUMPBILLNO.Font = new System.Drawing.Font("Cambria", 12F);
            this.txtPUMPBILLNO.Location = new System.Drawing.Point(1040, 51);
            this.txtPUMPBILLNO.MaxLength = 12;
            this.txtPUMPBILLNO.Name = "txtPUMPBILLNO";
            this.txtPUMPBILLNO.Size = new System.Drawing.Size(119, 26);
            this.txtPUMPBILLNO.TabIndex = 39;
            // 
            // dateFUELPUMP
            // 
            this.dateFUELPUMP.CustomFormat = "dd/MM/yyyy";
            this.dateFUELPUMP.Font = new System.Drawing.Font("Cambria", 12F);
            this.dateFUELPUMP.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateFUELPUMP.Location = new System.Drawing.Point(1161, 51);
            this.dateFUELPUMP.Name = "dateFUELPUMP";
            this.dateFUELPUMP.Size = new System.Drawing.Size(125, 26);
            this.dateFUELPUMP.TabIndex = 40;
            // 
            // txtFUELAMT
            // 
            this.txtFUELAMT.Font = new System.Drawing.Font("Cambria", 12F);
            this.txtFUELAMT.Location = new System.Drawing.Point(780, 102);
            this.txtFUELAMT.MaxLength = 12;
            this.txtFUELAMT.Name = "txtFUELAMT";
            this.txtFUELAMT.Size = new System.Drawing.Size(125, 26);
            this.txtFUELAMT.TabIndex = 43;
            this.txtFUELAMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFUELAMT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFUELAMT_KeyPress);
            this.txtFUELAMT.Leave += new System.EventHandler(this.txtFUELAMT_Leave);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label19.Location = new System.Drawing.Point(275, 112);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(48, 19);
            this.label19.TabIndex = 64;
            this.label19.Text = "TYPE";
            // 
            // cmbVEHICLETYPE
            // 
            this.cmbVEHICLETYPE.Font = new System.Drawing.Font("Cambria", 12F);
            this.cmbVEHICLETYPE.FormattingEnabled = true;
            this.cmbVEHICLETYPE.Location = new System.Drawing.Point(391, 108);
            this.cmbVEHICLETYPE.Name = "cmbVEHICLETYPE";
            this.cmbVEHICLETYPE.Size = new System.Drawing.Size(129, 27);
            this.cmbVEHICLETYPE.TabIndex = 7;
            // 
            // btnADDPUMP
            // 
            this.btnADDPUMP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnADDPUMP.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnADDPUMP.Location = new System.Drawing.Point(1223, 100);
            this.btnADDPUMP.Name = "btnADDPUMP";
            this.btnADDPUMP.Size = new System.Drawing.Size(62, 28);
            this.btnADDPUMP.TabIndex = 45;
            this.btnADDPUMP.Text = "ADD";
            this.btnADDPUMP.UseVisualStyleBackColor = false;
            this.btnADDPUMP.Click += new System.EventHandler(this.btnADDPUMP_Click);
            // 
            // dgvPUMPDETAIL
            // 
            this.dgvPUMPDETAIL.AllowUserToAddRows = false;
            this.dgvPUMPDETAIL.AllowUserToDeleteRows = false;
            this.dgvPUMPDETAIL.AllowUserToOrderColumns = true;
            this.dgvPUMPDETAIL.AllowUserToResizeRows = false;
            this.dgvPUMPDETAIL.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvPUMPDETAIL.BackgroundColor = System.Drawing.Color.White;
            this.dgvPUMPDETAIL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPUMPDETAIL.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column10,
            this.Column12,
            this.Column1,
            this.Column6,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column18,
            this.Column19,
            this.Column5,
            this.Column20});
            this.dgvPUMPDETAIL.EnableHeadersVisualStyles = false;
            this.dgvPUMPDETAIL.Location = new System.Drawing.Point(594, 131);
            this.dgvPUMPDETAIL.Name = "dgvPUMPDETAIL";
            this.dgvPUMPDETAIL.RowHeadersWidth = 10;
            this.dgvPUMPDETAIL.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPUMPDETAIL.Size = new System.Drawing.Size(691, 149);
            this.dgvPUMPDETAIL.TabIndex = 46;
            this.dgvPUMPDETAIL.TabStop = false;
            this.dgvPUMPDETAIL.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPUMPDETAIL_CellContentClick);
            // 
            // Column10
            // 
            this.Column10.HeaderText = "Delete";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Text = "Delete";
            this.Column10.UseColumnTextForButtonValue = true;
            this.Column10.Width = 50;
            // 
            // Column12
            // 
            this.Column12.HeaderText = "Pump Id";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            this.Column12.Visible = false;
            this.Column12.Width = 70;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Pump Id";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 80;
            // 
            // Column6
            // 
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Column6.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column6.HeaderText = "Pump Name";
            this.Column6.Name = "Column6";
            this.Column6.Width = 180;
            // 
            // Column2
            // 
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column2.HeaderText = "Fuel Type";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 70;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Bill No.";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Visible = false;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Date";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 90;
            // 
            // Column18
            // 
            this.Column18.HeaderText = "Qty.";
            this.Column18.Name = "Column18";
            this.Column18.ReadOnly = true;
            this.Column18.Width = 65;
            // 
            // Column19
            // 
            this.Column19.HeaderText = "Rate";
            this.Column19.Name = "Column19";
            this.Column19.ReadOnly = true;
            this.Column19.Width = 65;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Amount";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 80;
            // 
            // Column20
            // 
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Column20.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column20.HeaderText = "Remark";
            this.Column20.Name = "Column20";
            this.Column20.ReadOnly = true;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label20.Location = new System.Drawing.Point(722, 29);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(102, 19);
            this.label20.TabIndex = 68;
            this.label20.Text = "PUMP NAME";
            // 
            // txtPUMPNAME
            // 
            this.txtPUMPNAME.Enabled = false;
            this.txtPUMPNAME.Font = new System.Drawing.Font("Cambria", 12F);
            this.txtPUMPNAME.Location = new System.Drawing.Point(727, 51);
            this.txtPUMPNAME.MaxLength = 45;
            this.txtPUMPNAME.Name = "txtPUMPNAME";
            this.txtPUMPNAME.Size = new System.Drawing.Size(211, 26);
            this.txtPUMPNAME.TabIndex = 37;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label21.Location = new System.Drawing.Point(591, 289);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(152, 19);
            this.label21.TabIndex = 70;
            this.label21.Text = "PMT./RECPT. NAME";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label22.Location = new System.Drawing.Point(752, 289);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(147, 19);
            this.label22.TabIndex = 71;
            this.label22.Text = "PMT./RECPT. TYPE";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label23.Location = new System.Drawing.Point(901, 289);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(47, 19);
            this.label23.TabIndex = 72;
            this.label23.Text = "DATE";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label24.Location = new System.Drawing.Point(1028, 289);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(56, 19);
            this.label24.TabIndex = 73;
            this.label24.Text = "PLACE";
            // 
            // txtPMTRCPTPLACE
            // 
            this.txtPMTRCPTPLACE.Font = new System.Drawing.Font("Cambria", 12F);
            this.txtPMTRCPTPLACE.Location = new System.Drawing.Point(1032, 311);
            this.txtPMTRCPTPLACE.MaxLength = 45;
            this.txtPMTRCPTPLACE.Name = "txtPMTRCPTPLACE";
            this.txtPMTRCPTPLACE.Size = new System.Drawing.Size(120, 26);
            this.txtPMTRCPTPLACE.TabIndex = 50;
            // 
            // datePMTRECPT
            // 
            this.datePMTRECPT.CustomFormat = "dd/MM/yyyy";
            this.datePMTRECPT.Font = new System.Drawing.Font("Cambria", 12F);
            this.datePMTRECPT.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datePMTRECPT.Location = new System.Drawing.Point(905, 311);
            this.datePMTRECPT.Name = "datePMTRECPT";
            this.datePMTRECPT.Size = new System.Drawing.Size(125, 26);
            this.datePMTRECPT.TabIndex = 49;
            // 
            // cmbPMTRECPTNAME
            // 
            this.cmbPMTRECPTNAME.Font = new System.Drawing.Font("Cambria", 11.25F);
            this.cmbPMTRECPTNAME.FormattingEnabled = true;
            this.cmbPMTRECPTNAME.Location = new System.Drawing.Point(594, 311);
            this.cmbPMTRECPTNAME.Name = "cmbPMTRECPTNAME";
            this.cmbPMTRECPTNAME.Size = new System.Drawing.Size(160, 25);
            this.cmbPMTRECPTNAME.TabIndex = 47;
            // 
            // cmbPMTRCPTTYPE
            // 
            this.cmbPMTRCPTTYPE.Font = new System.Drawing.Font("Cambria", 11.25F);
            this.cmbPMTRCPTTYPE.FormattingEnabled = true;
            this.cmbPMTRCPTTYPE.Location = new System.Drawing.Point(756, 311);
            this.cmbPMTRCPTTYPE.Name = "cmbPMTRCPTTYPE";
            this.cmbPMTRCPTTYPE.Size = new System.Drawing.Size(147, 25);
            this.cmbPMTRCPTTYPE.TabIndex = 48;
            // 
            // cmbPMTRCPTSETT
            // 
            this.cmbPMTRCPTSETT.Font = new System.Drawing.Font("Cambria", 11.25F);
            this.cmbPMTRCPTSETT.FormattingEnabled = true;
            this.cmbPMTRCPTSETT.Location = new System.Drawing.Point(1154, 311);
            this.cmbPMTRCPTSETT.Name = "cmbPMTRCPTSETT";
            this.cmbPMTRCPTSETT.Size = new System.Drawing.Size(133, 25);
            this.cmbPMTRCPTSETT.TabIndex = 51;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label25.Location = new System.Drawing.Point(1150, 289);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(91, 19);
            this.label25.TabIndex = 79;
            this.label25.Text = "SETT. TYPE";
            // 
            // cmbPMTRCPTBANK
            // 
            this.cmbPMTRCPTBANK.Font = new System.Drawing.Font("Cambria", 11.25F);
            this.cmbPMTRCPTBANK.FormattingEnabled = true;
            this.cmbPMTRCPTBANK.Items.AddRange(new object[] {
            "State Bank of India",
            "Punjab National Bank",
            "ICICI ",
            "HDFC",
            "Axis",
            "Bank of Baroda"});
            this.cmbPMTRCPTBANK.Location = new System.Drawing.Point(694, 362);
            this.cmbPMTRCPTBANK.Name = "cmbPMTRCPTBANK";
            this.cmbPMTRCPTBANK.Size = new System.Drawing.Size(147, 25);
            this.cmbPMTRCPTBANK.TabIndex = 53;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label26.Location = new System.Drawing.Point(690, 340);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(99, 19);
            this.label26.TabIndex = 81;
            this.label26.Text = "BANK NAME";
            // 
            // txtPMTRCPTACCOUNT
            // 
            this.txtPMTRCPTACCOUNT.Font = new System.Drawing.Font("Cambria", 12F);
            this.txtPMTRCPTACCOUNT.Location = new System.Drawing.Point(843, 362);
            this.txtPMTRCPTACCOUNT.MaxLength = 20;
            this.txtPMTRCPTACCOUNT.Name = "txtPMTRCPTACCOUNT";
            this.txtPMTRCPTACCOUNT.Size = new System.Drawing.Size(161, 26);
            this.txtPMTRCPTACCOUNT.TabIndex = 54;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label27.Location = new System.Drawing.Point(839, 339);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(110, 19);
            this.label27.TabIndex = 83;
            this.label27.Text = "ACCOUNT NO.";
            // 
            // txtPMTRCPTREMARK
            // 
            this.txtPMTRCPTREMARK.Font = new System.Drawing.Font("Cambria", 12F);
            this.txtPMTRCPTREMARK.Location = new System.Drawing.Point(1006, 362);
            this.txtPMTRCPTREMARK.MaxLength = 65;
            this.txtPMTRCPTREMARK.Name = "txtPMTRCPTREMARK";
            this.txtPMTRCPTREMARK.Size = new System.Drawing.Size(216, 26);
            this.txtPMTRCPTREMARK.TabIndex = 55;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label28.Location = new System.Drawing.Point(1002, 339);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(75, 19);
            this.label28.TabIndex = 85;
            this.label28.Text = "REMARK";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label30.Location = new System.Drawing.Point(-1, 451);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(116, 19);
            this.label30.TabIndex = 88;
            this.label30.Text = "TRIP REMARK";
            // 
            // btnPMTRECPTADD
            // 
            this.btnPMTRECPTADD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnPMTRECPTADD.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnPMTRECPTADD.Location = new System.Drawing.Point(1223, 360);
            this.btnPMTRECPTADD.Name = "btnPMTRECPTADD";
            this.btnPMTRECPTADD.Size = new System.Drawing.Size(62, 28);
            this.btnPMTRECPTADD.TabIndex = 56;
            this.btnPMTRECPTADD.Text = "ADD";
            this.btnPMTRECPTADD.UseVisualStyleBackColor = false;
            this.btnPMTRECPTADD.Click += new System.EventHandler(this.btnPMTRECPTADD_Click);
            // 
            // txtTRIPREMARK
            // 
            this.txtTRIPREMARK.Font = new System.Drawing.Font("Cambria", 12F);
            this.txtTRIPREMARK.Location = new System.Drawing.Point(147, 449);
            this.txtTRIPREMARK.MaxLength = 45;
            this.txtTRIPREMARK.Name = "txtTRIPREMARK";
            this.txtTRIPREMARK.Size = new System.Drawing.Size(376, 26);
            this.txtTRIPREMARK.TabIndex = 30;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label41.Location = new System.Drawing.Point(590, 340);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(76, 19);
            this.label41.TabIndex = 119;
            this.label41.Text = "AMOUNT";
            // 
            // txtPMTRCPTAMT
            // 
            this.txtPMTRCPTAMT.Font = new System.Drawing.Font("Cambria", 12F);
            this.txtPMTRCPTAMT.Location = new System.Drawing.Point(594, 362);
            this.txtPMTRCPTAMT.MaxLength = 12;
            this.txtPMTRCPTAMT.Name = "txtPMTRCPTAMT";
            this.txtPMTRCPTAMT.Size = new System.Drawing.Size(98, 26);
            this.txtPMTRCPTAMT.TabIndex = 52;
            this.txtPMTRCPTAMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPMTRCPTAMT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPMTRCPTAMT_KeyPress);
            this.txtPMTRCPTAMT.Leave += new System.EventHandler(this.txtPMTRCPTAMT_Leave);
            // 
            // txtTRIPNO
            // 
            this.txtTRIPNO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTRIPNO.Enabled = false;
            this.txtTRIPNO.Font = new System.Drawing.Font("Cambria", 12F);
            this.txtTRIPNO.Location = new System.Drawing.Point(132, 81);
            this.txtTRIPNO.MaxLength = 15;
            this.txtTRIPNO.Name = "txtTRIPNO";
            this.txtTRIPNO.Size = new System.Drawing.Size(118, 26);
            this.txtTRIPNO.TabIndex = 4;
            this.txtTRIPNO.TextChanged += new System.EventHandler(this.txtTRIPNO_TextChanged);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label42.Location = new System.Drawing.Point(-1, 84);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(112, 19);
            this.label42.TabIndex = 121;
            this.label42.Text = "TRIP NO. (F1)";
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCLOSE.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnCLOSE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new System.Drawing.Point(1205, 606);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(80, 44);
            this.btnCLOSE.TabIndex = 62;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // btnSAVE
            // 
            this.btnSAVE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSAVE.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnSAVE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.save;
            this.btnSAVE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSAVE.Location = new System.Drawing.Point(968, 606);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new System.Drawing.Size(80, 44);
            this.btnSAVE.TabIndex = 59;
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSAVE.UseVisualStyleBackColor = false;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // pbTRIPHELP
            // 
            this.pbTRIPHELP.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbTRIPHELP.Location = new System.Drawing.Point(251, 82);
            this.pbTRIPHELP.Name = "pbTRIPHELP";
            this.pbTRIPHELP.Size = new System.Drawing.Size(24, 23);
            this.pbTRIPHELP.TabIndex = 122;
            this.pbTRIPHELP.TabStop = false;
            this.pbTRIPHELP.Click += new System.EventHandler(this.pbTRIPHELP_Click);
            // 
            // txtHELPERNAME
            // 
            this.txtHELPERNAME.Enabled = false;
            this.txtHELPERNAME.Font = new System.Drawing.Font("Cambria", 12F);
            this.txtHELPERNAME.Location = new System.Drawing.Point(393, 193);
            this.txtHELPERNAME.MaxLength = 45;
            this.txtHELPERNAME.Name = "txtHELPERNAME";
            this.txtHELPERNAME.Size = new System.Drawing.Size(195, 26);
            this.txtHELPERNAME.TabIndex = 13;
            this.txtHELPERNAME.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHELPERNAME_KeyPress);
            // 
            // txtHELPERID
            // 
            this.txtHELPERID.Font = new System.Drawing.Font("Cambria", 12F);
            this.txtHELPERID.Location = new System.Drawing.Point(132, 193);
            this.txtHELPERID.MaxLength = 15;
            this.txtHELPERID.Name = "txtHELPERID";
            this.txtHELPERID.Size = new System.Drawing.Size(118, 26);
            this.txtHELPERID.TabIndex = 12;
            this.txtHELPERID.TextChanged += new System.EventHandler(this.txtHELPERID_TextChanged);
            this.txtHELPERID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHELPERID_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(275, 196);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(117, 19);
            this.label5.TabIndex = 126;
            this.label5.Text = "HELPER NAME";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label43.Location = new System.Drawing.Point(-1, 196);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(126, 19);
            this.label43.TabIndex = 125;
            this.label43.Text = "HELPER ID (F5)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(-1, 252);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(143, 19);
            this.label7.TabIndex = 128;
            this.label7.Text = "FROM PARTY (F7)";
            // 
            // txtFROMPARTYID
            // 
            this.txtFROMPARTYID.Font = new System.Drawing.Font("Cambria", 12F);
            this.txtFROMPARTYID.Location = new System.Drawing.Point(147, 249);
            this.txtFROMPARTYID.MaxLength = 15;
            this.txtFROMPARTYID.Name = "txtFROMPARTYID";
            this.txtFROMPARTYID.Size = new System.Drawing.Size(88, 26);
            this.txtFROMPARTYID.TabIndex = 16;
            this.txtFROMPARTYID.TextChanged += new System.EventHandler(this.txtFROMPARTYID_TextChanged);
            this.txtFROMPARTYID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFROMPARTYID_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label10.Location = new System.Drawing.Point(-1, 310);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(119, 19);
            this.label10.TabIndex = 132;
            this.label10.Text = "TO PARTY (F8)";
            // 
            // txtTOPARTYNAME
            // 
            this.txtTOPARTYNAME.Enabled = false;
            this.txtTOPARTYNAME.Font = new System.Drawing.Font("Cambria", 12F);
            this.txtTOPARTYNAME.Location = new System.Drawing.Point(261, 306);
            this.txtTOPARTYNAME.MaxLength = 170;
            this.txtTOPARTYNAME.Name = "txtTOPARTYNAME";
            this.txtTOPARTYNAME.Size = new System.Drawing.Size(327, 26);
            this.txtTOPARTYNAME.TabIndex = 21;
            this.txtTOPARTYNAME.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTOPARTYNAME_KeyPress);
            // 
            // txtTOPARTYID
            // 
            this.txtTOPARTYID.Font = new System.Drawing.Font("Cambria", 12F);
            this.txtTOPARTYID.Location = new System.Drawing.Point(147, 306);
            this.txtTOPARTYID.MaxLength = 15;
            this.txtTOPARTYID.Name = "txtTOPARTYID";
            this.txtTOPARTYID.Size = new System.Drawing.Size(88, 26);
            this.txtTOPARTYID.TabIndex = 20;
            this.txtTOPARTYID.TextChanged += new System.EventHandler(this.txtTOPARTYID_TextChanged);
            this.txtTOPARTYID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTOPARTYID_KeyPress);
            // 
            // txtLABOURNAME
            // 
            this.txtLABOURNAME.Enabled = false;
            this.txtLABOURNAME.Font = new System.Drawing.Font("Cambria", 12F);
            this.txtLABOURNAME.Location = new System.Drawing.Point(393, 221);
            this.txtLABOURNAME.MaxLength = 45;
            this.txtLABOURNAME.Name = "txtLABOURNAME";
            this.txtLABOURNAME.Size = new System.Drawing.Size(195, 26);
            this.txtLABOURNAME.TabIndex = 15;
            this.txtLABOURNAME.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLABOURNAME_KeyPress);
            // 
            // txtLABOURID
            // 
            this.txtLABOURID.Font = new System.Drawing.Font("Cambria", 12F);
            this.txtLABOURID.Location = new System.Drawing.Point(132, 221);
            this.txtLABOURID.MaxLength = 15;
            this.txtLABOURID.Name = "txtLABOURID";
            this.txtLABOURID.Size = new System.Drawing.Size(118, 26);
            this.txtLABOURID.TabIndex = 14;
            this.txtLABOURID.TextChanged += new System.EventHandler(this.txtLABOURID_TextChanged);
            this.txtLABOURID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLABOURID_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label6.Location = new System.Drawing.Point(275, 224);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(119, 19);
            this.label6.TabIndex = 138;
            this.label6.Text = "LABOUR NAME";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label11.Location = new System.Drawing.Point(-1, 224);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(128, 19);
            this.label11.TabIndex = 137;
            this.label11.Text = "LABOUR ID (F6)";
            // 
            // dgvPMTRECPT
            // 
            this.dgvPMTRECPT.AllowUserToAddRows = false;
            this.dgvPMTRECPT.AllowUserToDeleteRows = false;
            this.dgvPMTRECPT.AllowUserToOrderColumns = true;
            this.dgvPMTRECPT.AllowUserToResizeRows = false;
            this.dgvPMTRECPT.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvPMTRECPT.BackgroundColor = System.Drawing.Color.White;
            this.dgvPMTRECPT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPMTRECPT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column11,
            this.Column13,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.Column7,
            this.Column8,
            this.Column9});
            this.dgvPMTRECPT.EnableHeadersVisualStyles = false;
            this.dgvPMTRECPT.Location = new System.Drawing.Point(594, 389);
            this.dgvPMTRECPT.Name = "dgvPMTRECPT";
            this.dgvPMTRECPT.RowHeadersWidth = 10;
            this.dgvPMTRECPT.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPMTRECPT.Size = new System.Drawing.Size(691, 169);
            this.dgvPMTRECPT.TabIndex = 57;
            this.dgvPMTRECPT.TabStop = false;
            this.dgvPMTRECPT.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPMTRECPT_CellContentClick);
            // 
            // Column11
            // 
            this.Column11.HeaderText = "Delete";
            this.Column11.Name = "Column11";
            this.Column11.Text = "Delete";
            this.Column11.UseColumnTextForButtonValue = true;
            this.Column11.Width = 50;
            // 
            // Column13
            // 
            this.Column13.HeaderText = "Pmt./Recpt. Id";
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            this.Column13.Visible = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn1.HeaderText = "Pmt./Recpt. Name";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 130;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewTextBoxColumn2.HeaderText = "Pmt./Recpt. Type";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 80;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Date";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Place";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "Sett. Type";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "Amount";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // Column7
            // 
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Column7.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column7.HeaderText = "Bank Name";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Account No.";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            // 
            // Column9
            // 
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Column9.DefaultCellStyle = dataGridViewCellStyle7;
            this.Column9.HeaderText = "Remark";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            // 
            // btnDELETE
            // 
            this.btnDELETE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnDELETE.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnDELETE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.delete;
            this.btnDELETE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDELETE.Location = new System.Drawing.Point(1126, 606);
            this.btnDELETE.Name = "btnDELETE";
            this.btnDELETE.Size = new System.Drawing.Size(80, 44);
            this.btnDELETE.TabIndex = 61;
            this.btnDELETE.Text = "DELETE";
            this.btnDELETE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDELETE.UseVisualStyleBackColor = false;
            this.btnDELETE.Click += new System.EventHandler(this.btnDELETE_Click);
            // 
            // btnRESET
            // 
            this.btnRESET.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnRESET.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnRESET.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.refresh;
            this.btnRESET.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRESET.Location = new System.Drawing.Point(1047, 606);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Size = new System.Drawing.Size(80, 44);
            this.btnRESET.TabIndex = 60;
            this.btnRESET.Text = "RESET";
            this.btnRESET.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRESET.UseVisualStyleBackColor = false;
            this.btnRESET.Click += new System.EventHandler(this.btnRESET_Click);
            // 
            // pbVEHICLENO
            // 
            this.pbVEHICLENO.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbVEHICLENO.Location = new System.Drawing.Point(251, 110);
            this.pbVEHICLENO.Name = "pbVEHICLENO";
            this.pbVEHICLENO.Size = new System.Drawing.Size(24, 23);
            this.pbVEHICLENO.TabIndex = 141;
            this.pbVEHICLENO.TabStop = false;
            this.pbVEHICLENO.Click += new System.EventHandler(this.pbVEHICLENO_Click);
            // 
            // pbDRIVERID
            // 
            this.pbDRIVERID.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbDRIVERID.Location = new System.Drawing.Point(251, 166);
            this.pbDRIVERID.Name = "pbDRIVERID";
            this.pbDRIVERID.Size = new System.Drawing.Size(24, 23);
            this.pbDRIVERID.TabIndex = 142;
            this.pbDRIVERID.TabStop = false;
            this.pbDRIVERID.Click += new System.EventHandler(this.pbDRIVERID_Click);
            // 
            // pbHELPERID
            // 
            this.pbHELPERID.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbHELPERID.Location = new System.Drawing.Point(251, 194);
            this.pbHELPERID.Name = "pbHELPERID";
            this.pbHELPERID.Size = new System.Drawing.Size(24, 23);
            this.pbHELPERID.TabIndex = 143;
            this.pbHELPERID.TabStop = false;
            this.pbHELPERID.Click += new System.EventHandler(this.pbHELPERID_Click);
            // 
            // pbLABOURID
            // 
            this.pbLABOURID.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbLABOURID.Location = new System.Drawing.Point(251, 222);
            this.pbLABOURID.Name = "pbLABOURID";
            this.pbLABOURID.Size = new System.Drawing.Size(24, 23);
            this.pbLABOURID.TabIndex = 144;
            this.pbLABOURID.TabStop = false;
            this.pbLABOURID.Click += new System.EventHandler(this.pbLABOURID_Click);
            // 
            // pbFROMPARTY
            // 
            this.pbFROMPARTY.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbFROMPARTY.Location = new System.Drawing.Point(236, 251);
            this.pbFROMPARTY.Name = "pbFROMPARTY";
            this.pbFROMPARTY.Size = new System.Drawing.Size(24, 23);
            this.pbFROMPARTY.TabIndex = 145;
            this.pbFROMPARTY.TabStop = false;
            this.pbFROMPARTY.Click += new System.EventHandler(this.pbFROMPARTY_Click);
            // 
            // pbTOPARTY
            // 
            this.pbTOPARTY.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbTOPARTY.Location = new System.Drawing.Point(236, 307);
            this.pbTOPARTY.Name = "pbTOPARTY";
            this.pbTOPARTY.Size = new System.Drawing.Size(24, 23);
            this.pbTOPARTY.TabIndex = 146;
            this.pbTOPARTY.TabStop = false;
            this.pbTOPARTY.Click += new System.EventHandler(this.pbTOPARTY_Click);
            // 
            // cmbPARTICULAR
            // 
            this.cmbPARTICULAR.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbPARTICULAR.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbPARTICULAR.Font = new System.Drawing.Font("Cambria", 12F);
            this.cmbPARTICULAR.FormattingEnabled = true;
            this.cmbPARTICULAR.Location = new System.Drawing.Point(147, 363);
            this.cmbPARTICULAR.MaxLength = 45;
            this.cmbPARTICULAR.Name = "cmbPARTICULAR";
            this.cmbPARTICULAR.Size = new System.Drawing.Size(233, 27);
            this.cmbPARTICULAR.TabIndex = 24;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label12.Location = new System.Drawing.Point(-1, 366);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(87, 19);
            this.label12.TabIndex = 148;
            this.label12.Text = "MATERIAL";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label13.Location = new System.Drawing.Point(380, 366);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(54, 19);
            this.label13.TabIndex = 149;
            this.label13.Text = "SHIFT";
            // 
            // cmbSHIFT
            // 
            this.cmbSHIFT.Font = new System.Drawing.Font("Cambria", 12F);
            this.cmbSHIFT.FormattingEnabled = true;
            this.cmbSHIFT.Items.AddRange(new object[] {
            "Day",
            "Night"});
            this.cmbSHIFT.Location = new System.Drawing.Point(455, 363);
            this.cmbSHIFT.MaxLength = 15;
            this.cmbSHIFT.Name = "cmbSHIFT";
            this.cmbSHIFT.Size = new System.Drawing.Size(133, 27);
            this.cmbSHIFT.TabIndex = 25;
            this.cmbSHIFT.Text = "Day";
            this.cmbSHIFT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSHIFT_KeyDown);
            this.cmbSHIFT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSHIFT_KeyPress);
            // 
            // cmbFROMLOCATION
            // 
            this.cmbFROMLOCATION.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbFROMLOCATION.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbFROMLOCATION.Font = new System.Drawing.Font("Cambria", 12F);
            this.cmbFROMLOCATION.FormattingEnabled = true;
            this.cmbFROMLOCATION.Location = new System.Drawing.Point(147, 277);
            this.cmbFROMLOCATION.MaxLength = 45;
            this.cmbFROMLOCATION.Name = "cmbFROMLOCATION";
            this.cmbFROMLOCATION.Size = new System.Drawing.Size(233, 27);
            this.cmbFROMLOCATION.TabIndex = 18;
            // 
            // cmbTOLOCATION
            // 
            this.cmbTOLOCATION.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbTOLOCATION.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbTOLOCATION.Font = new System.Drawing.Font("Cambria", 12F);
            this.cmbTOLOCATION.FormattingEnabled = true;
            this.cmbTOLOCATION.Location = new System.Drawing.Point(147, 334);
            this.cmbTOLOCATION.MaxLength = 45;
            this.cmbTOLOCATION.Name = "cmbTOLOCATION";
            this.cmbTOLOCATION.Size = new System.Drawing.Size(233, 27);
            this.cmbTOLOCATION.TabIndex = 22;
            // 
            // txtTOTTRIP
            // 
            this.txtTOTTRIP.Font = new System.Drawing.Font("Cambria", 12F);
            this.txtTOTTRIP.Location = new System.Drawing.Point(147, 392);
            this.txtTOTTRIP.MaxLength = 45;
            this.txtTOTTRIP.Name = "txtTOTTRIP";
            this.txtTOTTRIP.Size = new System.Drawing.Size(86, 26);
            this.txtTOTTRIP.TabIndex = 26;
            this.txtTOTTRIP.Text = "1";
            this.txtTOTTRIP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTOTTRIP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTOTTRIP_KeyPress);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label29.Location = new System.Drawing.Point(-1, 395);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(98, 19);
            this.label29.TabIndex = 151;
            this.label29.Text = "TOTAL TRIP";
            // 
            // btnADDTHTRIP
            // 
            this.btnADDTHTRIP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnADDTHTRIP.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnADDTHTRIP.Location = new System.Drawing.Point(526, 447);
            this.btnADDTHTRIP.Name = "btnADDTHTRIP";
            this.btnADDTHTRIP.Size = new System.Drawing.Size(62, 30);
            this.btnADDTHTRIP.TabIndex = 31;
            this.btnADDTHTRIP.Text = "ADD";
            this.btnADDTHTRIP.UseVisualStyleBackColor = false;
            this.btnADDTHTRIP.Click += new System.EventHandler(this.btnADDTHTRIP_Click);
            // 
            // dgvTHDETAIL
            // 
            this.dgvTHDETAIL.AllowUserToAddRows = false;
            this.dgvTHDETAIL.AllowUserToDeleteRows = false;
            this.dgvTHDETAIL.AllowUserToOrderColumns = true;
            this.dgvTHDETAIL.AllowUserToResizeRows = false;
            this.dgvTHDETAIL.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvTHDETAIL.BackgroundColor = System.Drawing.Color.White;
            this.dgvTHDETAIL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTHDETAIL.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewButtonColumn1,
            this.dataGridViewTextBoxColumn7,
            this.Column25,
            this.Column14,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9,
            this.Column23,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn12,
            this.Column24,
            this.dataGridViewTextBoxColumn13,
            this.Column17,
            this.Column15,
            this.Column21,
            this.Column22,
            this.Column16});
            this.dgvTHDETAIL.EnableHeadersVisualStyles = false;
            this.dgvTHDETAIL.Location = new System.Drawing.Point(0, 479);
            this.dgvTHDETAIL.Name = "dgvTHDETAIL";
            this.dgvTHDETAIL.RowHeadersWidth = 10;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTHDETAIL.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvTHDETAIL.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTHDETAIL.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTHDETAIL.Size = new System.Drawing.Size(588, 208);
            this.dgvTHDETAIL.TabIndex = 32;
            this.dgvTHDETAIL.TabStop = false;
            this.dgvTHDETAIL.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTHDETAIL_CellClick);
            this.dgvTHDETAIL.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTHDETAIL_CellContentClick);
            // 
            // dataGridViewButtonColumn1
            // 
            this.dataGridViewButtonColumn1.HeaderText = "Delete";
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.ReadOnly = true;
            this.dataGridViewButtonColumn1.Text = "Delete";
            this.dataGridViewButtonColumn1.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn1.Width = 50;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.HeaderText = "LTripId";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.Width = 70;
            // 
            // Column25
            // 
            this.Column25.HeaderText = "Trip Rate(VP)";
            this.Column25.Name = "Column25";
            this.Column25.ReadOnly = true;
            this.Column25.Width = 80;
            // 
            // Column14
            // 
            this.Column14.HeaderText = "Party Id(F)";
            this.Column14.Name = "Column14";
            this.Column14.ReadOnly = true;
            this.Column14.Visible = false;
            // 
            // dataGridViewTextBoxColumn8
            // 
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn8.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewTextBoxColumn8.HeaderText = "Party(F)";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.Width = 130;
            // 
            // dataGridViewTextBoxColumn9
            // 
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn9.DefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewTextBoxColumn9.HeaderText = "Location(F)";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.Width = 90;
            // 
            // Column23
            // 
            this.Column23.HeaderText = "Trip Rate(F)";
            this.Column23.Name = "Column23";
            this.Column23.ReadOnly = true;
            this.Column23.Width = 80;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.HeaderText = "Party Id(T)";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.Visible = false;
            this.dataGridViewTextBoxColumn10.Width = 70;
            // 
            // dataGridViewTextBoxColumn11
            // 
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn11.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewTextBoxColumn11.HeaderText = "Party(T)";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            this.dataGridViewTextBoxColumn11.Width = 130;
            // 
            // dataGridViewTextBoxColumn12
            // 
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn12.DefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewTextBoxColumn12.HeaderText = "Location(T)";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            this.dataGridViewTextBoxColumn12.Width = 90;
            // 
            // Column24
            // 
            this.Column24.HeaderText = "Trip Rate(T)";
            this.Column24.Name = "Column24";
            this.Column24.ReadOnly = true;
            this.Column24.Width = 80;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.HeaderText = "Material";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            this.dataGridViewTextBoxColumn13.Width = 80;
            // 
            // Column17
            // 
            this.Column17.HeaderText = "Shift";
            this.Column17.Name = "Column17";
            this.Column17.ReadOnly = true;
            this.Column17.Width = 65;
            // 
            // Column15
            // 
            this.Column15.HeaderText = "Trip";
            this.Column15.Name = "Column15";
            this.Column15.ReadOnly = true;
            this.Column15.Width = 70;
            // 
            // Column21
            // 
            this.Column21.HeaderText = "Trip Type";
            this.Column21.Name = "Column21";
            this.Column21.ReadOnly = true;
            // 
            // Column22
            // 
            this.Column22.HeaderText = "Slip No.";
            this.Column22.Name = "Column22";
            this.Column22.ReadOnly = true;
            // 
            // Column16
            // 
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Column16.DefaultCellStyle = dataGridViewCellStyle13;
            this.Column16.HeaderText = "Remark";
            this.Column16.Name = "Column16";
            this.Column16.ReadOnly = true;
            // 
            // txtREMARK
            // 
            this.txtREMARK.Font = new System.Drawing.Font("Cambria", 12F);
            this.txtREMARK.Location = new System.Drawing.Point(683, 563);
            this.txtREMARK.MaxLength = 45;
            this.txtREMARK.Name = "txtREMARK";
            this.txtREMARK.Size = new System.Drawing.Size(602, 26);
            this.txtREMARK.TabIndex = 58;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label31.Location = new System.Drawing.Point(591, 566);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(75, 19);
            this.label31.TabIndex = 155;
            this.label31.Text = "REMARK";
            // 
            // pbVEHPROHELP
            // 
            this.pbVEHPROHELP.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbVEHPROHELP.Location = new System.Drawing.Point(251, 138);
            this.pbVEHPROHELP.Name = "pbVEHPROHELP";
            this.pbVEHPROHELP.Size = new System.Drawing.Size(24, 23);
            this.pbVEHPROHELP.TabIndex = 159;
            this.pbVEHPROHELP.TabStop = false;
            this.pbVEHPROHELP.Click += new System.EventHandler(this.pbVEHPROHELP_Click);
            // 
            // txtVEHPROID
            // 
            this.txtVEHPROID.Font = new System.Drawing.Font("Cambria", 12F);
            this.txtVEHPROID.Location = new System.Drawing.Point(162, 137);
            this.txtVEHPROID.MaxLength = 15;
            this.txtVEHPROID.Name = "txtVEHPROID";
            this.txtVEHPROID.Size = new System.Drawing.Size(88, 26);
            this.txtVEHPROID.TabIndex = 8;
            this.txtVEHPROID.TextChanged += new System.EventHandler(this.txtVEHPROID_TextChanged);
            this.txtVEHPROID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVEHPROID_KeyPress);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label32.Location = new System.Drawing.Point(-1, 140);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(163, 19);
            this.label32.TabIndex = 158;
            this.label32.Text = "VEH. PROVIDER (F3)";
            // 
            // txtVEHPRONAME
            // 
            this.txtVEHPRONAME.Enabled = false;
            this.txtVEHPRONAME.Font = new System.Drawing.Font("Cambria", 12F);
            this.txtVEHPRONAME.Location = new System.Drawing.Point(276, 137);
            this.txtVEHPRONAME.MaxLength = 170;
            this.txtVEHPRONAME.Name = "txtVEHPRONAME";
            this.txtVEHPRONAME.Size = new System.Drawing.Size(312, 26);
            this.txtVEHPRONAME.TabIndex = 9;
            this.txtVEHPRONAME.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVEHPRONAME_KeyPress);
            // 
            // pbPUMPID
            // 
            this.pbPUMPID.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbPUMPID.Location = new System.Drawing.Point(702, 52);
            this.pbPUMPID.Name = "pbPUMPID";
            this.pbPUMPID.Size = new System.Drawing.Size(24, 23);
            this.pbPUMPID.TabIndex = 160;
            this.pbPUMPID.TabStop = false;
            this.pbPUMPID.Click += new System.EventHandler(this.pbPUMPID_Click);
            // 
            // txtPUMPQUANTITY
            // 
            this.txtPUMPQUANTITY.Font = new System.Drawing.Font("Cambria", 12F);
            this.txtPUMPQUANTITY.Location = new System.Drawing.Point(594, 102);
            this.txtPUMPQUANTITY.MaxLength = 12;
            this.txtPUMPQUANTITY.Name = "txtPUMPQUANTITY";
            this.txtPUMPQUANTITY.Size = new System.Drawing.Size(97, 26);
            this.txtPUMPQUANTITY.TabIndex = 41;
            this.txtPUMPQUANTITY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPUMPQUANTITY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPUMPQUANTITY_KeyPress);
            this.txtPUMPQUANTITY.Leave += new System.EventHandler(this.txtPUMPQUANTITY_Leave);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label33.Location = new System.Drawing.Point(588, 80);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(87, 19);
            this.label33.TabIndex = 162;
            this.label33.Text = "QUANTITY";
            // 
            // txtPUMPRATELTR
            // 
            this.txtPUMPRATELTR.Font = new System.Drawing.Font("Cambria", 12F);
            this.txtPUMPRATELTR.Location = new System.Drawing.Point(693, 102);
            this.txtPUMPRATELTR.MaxLength = 12;
            this.txtPUMPRATELTR.Name = "txtPUMPRATELTR";
            this.txtPUMPRATELTR.Size = new System.Drawing.Size(85, 26);
            this.txtPUMPRATELTR.TabIndex = 42;
            this.txtPUMPRATELTR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPUMPRATELTR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPUMPRATELTR_KeyPress);
            this.txtPUMPRATELTR.Leave += new System.EventHandler(this.txtPUMPRATELTR_Leave);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label34.Location = new System.Drawing.Point(689, 79);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(84, 19);
            this.label34.TabIndex = 164;
            this.label34.Text = "RATE/LTR";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label35.Location = new System.Drawing.Point(903, 79);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(75, 19);
            this.label35.TabIndex = 166;
            this.label35.Text = "REMARK";
            // 
            // txtPUMPREMARK
            // 
            this.txtPUMPREMARK.Font = new System.Drawing.Font("Cambria", 12F);
            this.txtPUMPREMARK.Location = new System.Drawing.Point(907, 102);
            this.txtPUMPREMARK.MaxLength = 65;
            this.txtPUMPREMARK.Name = "txtPUMPREMARK";
            this.txtPUMPREMARK.Size = new System.Drawing.Size(314, 26);
            this.txtPUMPREMARK.TabIndex = 44;
            // 
            // cmbTRIPTYPE
            // 
            this.cmbTRIPTYPE.Font = new System.Drawing.Font("Cambria", 12F);
            this.cmbTRIPTYPE.FormattingEnabled = true;
            this.cmbTRIPTYPE.Location = new System.Drawing.Point(295, 392);
            this.cmbTRIPTYPE.MaxLength = 15;
            this.cmbTRIPTYPE.Name = "cmbTRIPTYPE";
            this.cmbTRIPTYPE.Size = new System.Drawing.Size(85, 27);
            this.cmbTRIPTYPE.TabIndex = 27;
            this.cmbTRIPTYPE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTRIPTYPE_KeyDown);
            this.cmbTRIPTYPE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTRIPTYPE_KeyPress);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label36.Location = new System.Drawing.Point(239, 395);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(48, 19);
            this.label36.TabIndex = 168;
            this.label36.Text = "TYPE";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label37.Location = new System.Drawing.Point(380, 395);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(72, 19);
            this.label37.TabIndex = 170;
            this.label37.Text = "SLIP NO.";
            // 
            // txtSLIPNO
            // 
            this.txtSLIPNO.Font = new System.Drawing.Font("Cambria", 12F);
            this.txtSLIPNO.Location = new System.Drawing.Point(455, 392);
            this.txtSLIPNO.MaxLength = 15;
            this.txtSLIPNO.Name = "txtSLIPNO";
            this.txtSLIPNO.Size = new System.Drawing.Size(133, 26);
            this.txtSLIPNO.TabIndex = 28;
            // 
            // txttripFRate
            // 
            this.txttripFRate.Font = new System.Drawing.Font("Cambria", 12F);
            this.txttripFRate.Location = new System.Drawing.Point(503, 277);
            this.txttripFRate.MaxLength = 45;
            this.txttripFRate.Name = "txttripFRate";
            this.txttripFRate.Size = new System.Drawing.Size(85, 26);
            this.txttripFRate.TabIndex = 19;
            this.txttripFRate.Text = "0";
            this.txttripFRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txttripFRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txttripFRate_KeyPress);
            // 
            // txttripTRate
            // 
            this.txttripTRate.Font = new System.Drawing.Font("Cambria", 12F);
            this.txttripTRate.Location = new System.Drawing.Point(503, 334);
            this.txttripTRate.MaxLength = 45;
            this.txttripTRate.Name = "txttripTRate";
            this.txttripTRate.Size = new System.Drawing.Size(85, 26);
            this.txttripTRate.TabIndex = 23;
            this.txttripTRate.Text = "0";
            this.txttripTRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txttripTRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txttripTRate_KeyPress);
            // 
            // txtVehTripRate
            // 
            this.txtVehTripRate.Font = new System.Drawing.Font("Cambria", 12F);
            this.txtVehTripRate.Location = new System.Drawing.Point(147, 420);
            this.txtVehTripRate.MaxLength = 45;
            this.txtVehTripRate.Name = "txtVehTripRate";
            this.txtVehTripRate.Size = new System.Drawing.Size(85, 26);
            this.txtVehTripRate.TabIndex = 29;
            this.txtVehTripRate.Text = "0";
            this.txtVehTripRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtVehTripRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVehTripRate_KeyPress);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label38.Location = new System.Drawing.Point(-1, 423);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(127, 19);
            this.label38.TabIndex = 174;
            this.label38.Text = "TRIP RATE (VP)";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label39.Location = new System.Drawing.Point(380, 280);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(122, 19);
            this.label39.TabIndex = 175;
            this.label39.Text = "TRIP RATE(FP)";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label40.Location = new System.Drawing.Point(380, 337);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(123, 19);
            this.label40.TabIndex = 176;
            this.label40.Text = "TRIP RATE(TP)";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label44.ForeColor = System.Drawing.Color.Black;
            this.label44.Location = new System.Drawing.Point(-1, 56);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(49, 19);
            this.label44.TabIndex = 218;
            this.label44.Text = "FIRM";
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbFIRM.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbFIRM.DisplayMember = "City_Name";
            this.cmbFIRM.Font = new System.Drawing.Font("Cambria", 12F);
            this.cmbFIRM.FormattingEnabled = true;
            this.cmbFIRM.Location = new System.Drawing.Point(132, 52);
            this.cmbFIRM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbFIRM.MaxLength = 110;
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.Size = new System.Drawing.Size(388, 27);
            this.cmbFIRM.TabIndex = 3;
            this.cmbFIRM.ValueMember = "City_Name";
            this.cmbFIRM.TextChanged += new System.EventHandler(this.cmbFIRM_TextChanged);
            this.cmbFIRM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFIRM_KeyDown);
            this.cmbFIRM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFIRM_KeyPress);
            // 
            // pbREFERSH
            // 
            this.pbREFERSH.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.refresh;
            this.pbREFERSH.Location = new System.Drawing.Point(233, 422);
            this.pbREFERSH.Name = "pbREFERSH";
            this.pbREFERSH.Size = new System.Drawing.Size(24, 23);
            this.pbREFERSH.TabIndex = 219;
            this.pbREFERSH.TabStop = false;
            this.pbREFERSH.Click += new System.EventHandler(this.pbREFERSH_Click);
            // 
            // OUTWARDTRIPHISTORYWOGST
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1288, 699);
            this.Controls.Add(this.pbREFERSH);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.label39);
            this.Controls.Add(this.label38);
            this.Controls.Add(this.txtVehTripRate);
            this.Controls.Add(this.txttripTRate);
            this.Controls.Add(this.txttripFRate);
            this.Controls.Add(this.txtSLIPNO);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.cmbTRIPTYPE);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.txtPUMPREMARK);
            this.Controls.Add(this.txtPUMPRATELTR);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.txtPUMPQUANTITY);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.pbPUMPID);
            this.Controls.Add(this.pbVEHPROHELP);
            this.Controls.Add(this.txtVEHPROID);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.txtVEHPRONAME);
            this.Controls.Add(this.txtREMARK);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.dgvTHDETAIL);
            this.Controls.Add(this.btnADDTHTRIP);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.txtTOTTRIP);
            this.Controls.Add(this.cmbTOLOCATION);
            this.Controls.Add(this.cmbFROMLOCATION);
            this.Controls.Add(this.cmbSHIFT);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.cmbPARTICULAR);
            this.Controls.Add(this.pbTOPARTY);
            this.Controls.Add(this.pbFROMPARTY);
            this.Controls.Add(this.pbLABOURID);
            this.Controls.Add(this.pbHELPERID);
            this.Controls.Add(this.pbDRIVERID);
            this.Controls.Add(this.pbVEHICLENO);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnDELETE);
            this.Controls.Add(this.txtLABOURNAME);
            this.Controls.Add(this.txtLABOURID);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtTOPARTYID);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtTOPARTYNAME);
            this.Controls.Add(this.txtFROMPARTYID);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtHELPERNAME);
            this.Controls.Add(this.txtHELPERID);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label43);
            this.Controls.Add(this.pbTRIPHELP);
            this.Controls.Add(this.label42);
            this.Controls.Add(this.txtTRIPNO);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.txtPMTRCPTAMT);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.txtTRIPREMARK);
            this.Controls.Add(this.btnPMTRECPTADD);
            this.Controls.Add(this.dgvPMTRECPT);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.txtPMTRCPTREMARK);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.txtPMTRCPTACCOUNT);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.cmbPMTRCPTBANK);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.cmbPMTRCPTSETT);
            this.Controls.Add(this.cmbPMTRCPTTYPE);
            this.Controls.Add(this.cmbPMTRECPTNAME);
            this.Controls.Add(this.datePMTRECPT);
            this.Controls.Add(this.txtPMTRCPTPLACE);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.txtPUMPNAME);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.dgvPUMPDETAIL);
            this.Controls.Add(this.btnADDPUMP);
            this.Controls.Add(this.cmbVEHICLETYPE);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.txtFUELAMT);
            this.Controls.Add(this.dateFUELPUMP);
            this.Controls.Add(this.txtPUMPBILLNO);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.cmbFUELTYPE);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtPUMPID);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtFROMPARTYNAME);
            this.Controls.Add(this.rbtnMODIFY);
            this.Controls.Add(this.rbtnNEW);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtDRIVERNAME);
            this.Controls.Add(this.txtDRIVERID);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateTrip);
            this.Controls.Add(this.txtVEHICLENO);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "OUTWARDTRIPHISTORYWOGST";
            this.Text = "OUTWARD TRIP HISTORY";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.TRIPHISTORY_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TRIPHISTORY_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPUMPDETAIL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTRIPHELP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPMTRECPT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbVEHICLENO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDRIVERID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHELPERID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLABOURID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFROMPARTY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTOPARTY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTHDETAIL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbVEHPROHELP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPUMPID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbREFERSH)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
