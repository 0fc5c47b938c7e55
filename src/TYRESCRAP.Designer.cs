namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class TYRESCRAP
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TYRESCRAP));
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.label12 = new System.Windows.Forms.Label();
            this.dateSCRAPPING = new System.Windows.Forms.DateTimePicker();
            this.label11 = new System.Windows.Forms.Label();
            this.txtVEHICLETYPE = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtRUNNINGKM = new System.Windows.Forms.TextBox();
            this.txtTYRECOMPANY = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.btnDELETE = new System.Windows.Forms.Button();
            this.btnRESET = new System.Windows.Forms.Button();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.btnADD = new System.Windows.Forms.Button();
            this.txtTYREPOSITION = new System.Windows.Forms.TextBox();
            this.txtTYRENO = new System.Windows.Forms.TextBox();
            this.txtVEHICLENO = new System.Windows.Forms.TextBox();
            this.rbtnNEW = new System.Windows.Forms.RadioButton();
            this.pbREFHELP = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.rbtnMODIFY = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbFIRM = new System.Windows.Forms.ComboBox();
            this.txtREFERENCENO = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dateREFERENCE = new System.Windows.Forms.DateTimePicker();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgvTYREPURCHASE = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewImageColumn();
            this.label13 = new System.Windows.Forms.Label();
            this.txtTYRESIZE = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtVEHICLEODOMETER = new System.Windows.Forms.TextBox();
            this.dgvTyreSizeList = new System.Windows.Forms.DataGridView();
            this.dgvTyrePositionList = new System.Windows.Forms.DataGridView();
            this.dgvTyreCompanyList = new System.Windows.Forms.DataGridView();
            this.dgvVehOwnerList = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.txtREMARK = new System.Windows.Forms.TextBox();
            this.dgvTyreList = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.pbREFHELP)).BeginInit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTYREPURCHASE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTyreSizeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTyrePositionList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTyreCompanyList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehOwnerList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTyreList)).BeginInit();
            this.SuspendLayout();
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
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(603, 144);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(132, 19);
            this.label12.TabIndex = 271;
            this.label12.Text = "SCRAPPING DATE";
            // 
            // dateSCRAPPING
            // 
            this.dateSCRAPPING.CustomFormat = "dd/MM/yyyy";
            this.dateSCRAPPING.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateSCRAPPING.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateSCRAPPING.Location = new System.Drawing.Point(607, 172);
            this.dateSCRAPPING.Name = "dateSCRAPPING";
            this.dateSCRAPPING.Size = new System.Drawing.Size(132, 26);
            this.dateSCRAPPING.TabIndex = 14;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(650, 29);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(111, 19);
            this.label11.TabIndex = 270;
            this.label11.Text = "VEHICLE TYPE";
            this.label11.Visible = false;
            // 
            // txtVEHICLETYPE
            // 
            this.txtVEHICLETYPE.Enabled = false;
            this.txtVEHICLETYPE.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVEHICLETYPE.Location = new System.Drawing.Point(767, 26);
            this.txtVEHICLETYPE.MaxLength = 48;
            this.txtVEHICLETYPE.Name = "txtVEHICLETYPE";
            this.txtVEHICLETYPE.Size = new System.Drawing.Size(152, 26);
            this.txtVEHICLETYPE.TabIndex = 12;
            this.txtVEHICLETYPE.TabStop = false;
            this.txtVEHICLETYPE.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(970, 29);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(107, 19);
            this.label10.TabIndex = 269;
            this.label10.Text = "RUNNING KM.";
            this.label10.Visible = false;
            // 
            // txtRUNNINGKM
            // 
            this.txtRUNNINGKM.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRUNNINGKM.Location = new System.Drawing.Point(1095, 26);
            this.txtRUNNINGKM.MaxLength = 10;
            this.txtRUNNINGKM.Name = "txtRUNNINGKM";
            this.txtRUNNINGKM.Size = new System.Drawing.Size(106, 26);
            this.txtRUNNINGKM.TabIndex = 10;
            this.txtRUNNINGKM.TabStop = false;
            this.txtRUNNINGKM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRUNNINGKM.Visible = false;
            this.txtRUNNINGKM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRUNNINGKM_KeyPress);
            // 
            // txtTYRECOMPANY
            // 
            this.txtTYRECOMPANY.Enabled = false;
            this.txtTYRECOMPANY.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTYRECOMPANY.Location = new System.Drawing.Point(300, 172);
            this.txtTYRECOMPANY.MaxLength = 48;
            this.txtTYRECOMPANY.Name = "txtTYRECOMPANY";
            this.txtTYRECOMPANY.Size = new System.Drawing.Size(159, 26);
            this.txtTYRECOMPANY.TabIndex = 8;
            this.txtTYRECOMPANY.TabStop = false;
            this.txtTYRECOMPANY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTYRECOMPANY_KeyDown);
            this.txtTYRECOMPANY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTYRECOMPANY_KeyPress);
            this.txtTYRECOMPANY.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTYRECOMPANY_KeyUp);
            this.txtTYRECOMPANY.Leave += new System.EventHandler(this.txtTYRECOMPANY_Leave);
            this.txtTYRECOMPANY.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTYRECOMPANY_PreviewKeyDown);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(296, 144);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(120, 19);
            this.label9.TabIndex = 268;
            this.label9.Text = "TYRE COMPANY";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(458, 144);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(117, 19);
            this.label8.TabIndex = 267;
            this.label8.Text = "TYRE POSITION";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(4, 144);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 19);
            this.label7.TabIndex = 266;
            this.label7.Text = "TYRE NO.";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(657, 60);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(99, 19);
            this.label6.TabIndex = 265;
            this.label6.Text = "VEHICLE NO.";
            this.label6.Visible = false;
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCLOSE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new System.Drawing.Point(1121, 497);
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
            this.btnDELETE.Location = new System.Drawing.Point(1121, 453);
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
            this.btnRESET.Location = new System.Drawing.Point(1121, 409);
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
            this.btnSAVE.Location = new System.Drawing.Point(1121, 365);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new System.Drawing.Size(85, 45);
            this.btnSAVE.TabIndex = 17;
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSAVE.UseVisualStyleBackColor = false;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // btnADD
            // 
            this.btnADD.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnADD.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnADD.ForeColor = System.Drawing.Color.Black;
            this.btnADD.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.add;
            this.btnADD.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnADD.Location = new System.Drawing.Point(1121, 163);
            this.btnADD.Name = "btnADD";
            this.btnADD.Size = new System.Drawing.Size(85, 40);
            this.btnADD.TabIndex = 16;
            this.btnADD.Text = "ADD";
            this.btnADD.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnADD.UseVisualStyleBackColor = false;
            this.btnADD.Click += new System.EventHandler(this.btnADD_Click);
            // 
            // txtTYREPOSITION
            // 
            this.txtTYREPOSITION.Enabled = false;
            this.txtTYREPOSITION.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTYREPOSITION.Location = new System.Drawing.Point(461, 172);
            this.txtTYREPOSITION.MaxLength = 48;
            this.txtTYREPOSITION.Name = "txtTYREPOSITION";
            this.txtTYREPOSITION.Size = new System.Drawing.Size(144, 26);
            this.txtTYREPOSITION.TabIndex = 9;
            this.txtTYREPOSITION.TabStop = false;
            this.txtTYREPOSITION.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTYREPOSITION_KeyDown);
            this.txtTYREPOSITION.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTYREPOSITION_KeyPress);
            this.txtTYREPOSITION.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTYREPOSITION_KeyUp);
            this.txtTYREPOSITION.Leave += new System.EventHandler(this.txtTYREPOSITION_Leave);
            this.txtTYREPOSITION.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTYREPOSITION_PreviewKeyDown);
            // 
            // txtTYRENO
            // 
            this.txtTYRENO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTYRENO.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTYRENO.Location = new System.Drawing.Point(8, 172);
            this.txtTYRENO.MaxLength = 25;
            this.txtTYRENO.Name = "txtTYRENO";
            this.txtTYRENO.Size = new System.Drawing.Size(147, 26);
            this.txtTYRENO.TabIndex = 6;
            this.txtTYRENO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTYRENO_KeyDown);
            this.txtTYRENO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTYRENO_KeyPress);
            this.txtTYRENO.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTYRENO_KeyUp);
            this.txtTYRENO.Leave += new System.EventHandler(this.txtTYRENO_Leave);
            this.txtTYRENO.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTYRENO_PreviewKeyDown);
            // 
            // txtVEHICLENO
            // 
            this.txtVEHICLENO.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVEHICLENO.Location = new System.Drawing.Point(767, 53);
            this.txtVEHICLENO.MaxLength = 20;
            this.txtVEHICLENO.Name = "txtVEHICLENO";
            this.txtVEHICLENO.Size = new System.Drawing.Size(152, 26);
            this.txtVEHICLENO.TabIndex = 11;
            this.txtVEHICLENO.TabStop = false;
            this.txtVEHICLENO.Visible = false;
            this.txtVEHICLENO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVEHICLENO_KeyDown);
            this.txtVEHICLENO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVEHICLENO_KeyPress);
            this.txtVEHICLENO.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtVEHICLENO_KeyUp);
            this.txtVEHICLENO.Leave += new System.EventHandler(this.txtVEHICLENO_Leave);
            this.txtVEHICLENO.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtVEHICLENO_PreviewKeyDown);
            // 
            // rbtnNEW
            // 
            this.rbtnNEW.AutoSize = true;
            this.rbtnNEW.Checked = true;
            this.rbtnNEW.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnNEW.ForeColor = System.Drawing.Color.Purple;
            this.rbtnNEW.Location = new System.Drawing.Point(156, 34);
            this.rbtnNEW.Name = "rbtnNEW";
            this.rbtnNEW.Size = new System.Drawing.Size(61, 23);
            this.rbtnNEW.TabIndex = 1;
            this.rbtnNEW.TabStop = true;
            this.rbtnNEW.Text = "&NEW";
            this.rbtnNEW.UseVisualStyleBackColor = true;
            this.rbtnNEW.CheckedChanged += new System.EventHandler(this.rbtnNEW_CheckedChanged);
            // 
            // pbREFHELP
            // 
            this.pbREFHELP.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbREFHELP.Location = new System.Drawing.Point(307, 94);
            this.pbREFHELP.Name = "pbREFHELP";
            this.pbREFHELP.Size = new System.Drawing.Size(24, 23);
            this.pbREFHELP.TabIndex = 247;
            this.pbREFHELP.TabStop = false;
            this.pbREFHELP.Click += new System.EventHandler(this.pbREFHELP_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(449, 95);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 19);
            this.label5.TabIndex = 246;
            this.label5.Text = "DATE";
            // 
            // rbtnMODIFY
            // 
            this.rbtnMODIFY.AutoSize = true;
            this.rbtnMODIFY.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnMODIFY.ForeColor = System.Drawing.Color.Purple;
            this.rbtnMODIFY.Location = new System.Drawing.Point(231, 34);
            this.rbtnMODIFY.Name = "rbtnMODIFY";
            this.rbtnMODIFY.Size = new System.Drawing.Size(81, 23);
            this.rbtnMODIFY.TabIndex = 2;
            this.rbtnMODIFY.Text = "&MODIFY";
            this.rbtnMODIFY.UseVisualStyleBackColor = true;
            this.rbtnMODIFY.CheckedChanged += new System.EventHandler(this.rbtnMODIFY_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(4, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 19);
            this.label4.TabIndex = 245;
            this.label4.Text = "FIRM";
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFIRM.FormattingEnabled = true;
            this.cmbFIRM.Location = new System.Drawing.Point(157, 63);
            this.cmbFIRM.MaxLength = 110;
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.Size = new System.Drawing.Size(460, 27);
            this.cmbFIRM.TabIndex = 3;
            this.cmbFIRM.TextChanged += new System.EventHandler(this.cmbFIRM_TextChanged);
            this.cmbFIRM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFIRM_KeyDown);
            this.cmbFIRM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFIRM_KeyPress);
            // 
            // txtREFERENCENO
            // 
            this.txtREFERENCENO.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtREFERENCENO.Location = new System.Drawing.Point(157, 92);
            this.txtREFERENCENO.MaxLength = 48;
            this.txtREFERENCENO.Name = "txtREFERENCENO";
            this.txtREFERENCENO.Size = new System.Drawing.Size(148, 26);
            this.txtREFERENCENO.TabIndex = 4;
            this.txtREFERENCENO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtREFERENCENO_KeyDown);
            this.txtREFERENCENO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtREFERENCENO_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(4, 95);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(152, 19);
            this.label3.TabIndex = 242;
            this.label3.Text = "REFERENCE NO.(F1)";
            // 
            // dateREFERENCE
            // 
            this.dateREFERENCE.CustomFormat = "dd/MM/yyyy";
            this.dateREFERENCE.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateREFERENCE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateREFERENCE.Location = new System.Drawing.Point(502, 92);
            this.dateREFERENCE.Name = "dateREFERENCE";
            this.dateREFERENCE.Size = new System.Drawing.Size(115, 26);
            this.dateREFERENCE.TabIndex = 5;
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
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1212, 25);
            this.toolStrip1.TabIndex = 240;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.panel1.Location = new System.Drawing.Point(8, 130);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1193, 3);
            this.panel1.TabIndex = 275;
            // 
            // dgvTYREPURCHASE
            // 
            this.dgvTYREPURCHASE.AllowUserToAddRows = false;
            this.dgvTYREPURCHASE.AllowUserToDeleteRows = false;
            this.dgvTYREPURCHASE.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.dgvTYREPURCHASE.ColumnHeadersHeight = 37;
            this.dgvTYREPURCHASE.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvTYREPURCHASE.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column11,
            this.Column9,
            this.Column12,
            this.Column10});
            this.dgvTYREPURCHASE.Location = new System.Drawing.Point(8, 231);
            this.dgvTYREPURCHASE.Name = "dgvTYREPURCHASE";
            this.dgvTYREPURCHASE.Size = new System.Drawing.Size(1108, 311);
            this.dgvTYREPURCHASE.TabIndex = 21;
            this.dgvTYREPURCHASE.TabStop = false;
            this.dgvTYREPURCHASE.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTYREPURCHASE_CellContentClick);
            this.dgvTYREPURCHASE.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvTYREPURCHASE_DataBindingComplete);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Serial No.";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Visible = false;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Tyre No.";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Tyre Size";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Tyre Position";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 120;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Tyre Company";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 125;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Running KM.";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Visible = false;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Vehicle No.";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Visible = false;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Vehicle Type";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Visible = false;
            this.Column8.Width = 120;
            // 
            // Column11
            // 
            this.Column11.HeaderText = "Vehicle Odometer";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            this.Column11.Visible = false;
            this.Column11.Width = 140;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "Scrapping Date";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Width = 130;
            // 
            // Column12
            // 
            this.Column12.HeaderText = "Remark";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            this.Column12.Width = 290;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "Remove";
            this.Column10.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.Column10.Name = "Column10";
            this.Column10.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column10.Width = 60;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(153, 144);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(81, 19);
            this.label13.TabIndex = 278;
            this.label13.Text = "TYRE SIZE";
            // 
            // txtTYRESIZE
            // 
            this.txtTYRESIZE.Enabled = false;
            this.txtTYRESIZE.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTYRESIZE.Location = new System.Drawing.Point(157, 172);
            this.txtTYRESIZE.MaxLength = 48;
            this.txtTYRESIZE.Name = "txtTYRESIZE";
            this.txtTYRESIZE.Size = new System.Drawing.Size(141, 26);
            this.txtTYRESIZE.TabIndex = 7;
            this.txtTYRESIZE.TabStop = false;
            this.txtTYRESIZE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTYRESIZE_KeyDown);
            this.txtTYRESIZE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTYRESIZE_KeyPress);
            this.txtTYRESIZE.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTYRESIZE_KeyUp);
            this.txtTYRESIZE.Leave += new System.EventHandler(this.txtTYRESIZE_Leave);
            this.txtTYRESIZE.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTYRESIZE_PreviewKeyDown);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(936, 56);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(156, 19);
            this.label14.TabIndex = 284;
            this.label14.Text = "VEHICLE ODOMETER";
            this.label14.Visible = false;
            // 
            // txtVEHICLEODOMETER
            // 
            this.txtVEHICLEODOMETER.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVEHICLEODOMETER.Location = new System.Drawing.Point(1095, 53);
            this.txtVEHICLEODOMETER.MaxLength = 10;
            this.txtVEHICLEODOMETER.Name = "txtVEHICLEODOMETER";
            this.txtVEHICLEODOMETER.Size = new System.Drawing.Size(106, 26);
            this.txtVEHICLEODOMETER.TabIndex = 13;
            this.txtVEHICLEODOMETER.TabStop = false;
            this.txtVEHICLEODOMETER.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtVEHICLEODOMETER.Visible = false;
            this.txtVEHICLEODOMETER.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVEHICLEODOMETER_KeyPress);
            // 
            // dgvTyreSizeList
            // 
            this.dgvTyreSizeList.AllowUserToAddRows = false;
            this.dgvTyreSizeList.AllowUserToDeleteRows = false;
            this.dgvTyreSizeList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTyreSizeList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTyreSizeList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvTyreSizeList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvTyreSizeList.BackgroundColor = System.Drawing.Color.Lavender;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTyreSizeList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvTyreSizeList.ColumnHeadersHeight = 30;
            this.dgvTyreSizeList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTyreSizeList.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvTyreSizeList.EnableHeadersVisualStyles = false;
            this.dgvTyreSizeList.Location = new System.Drawing.Point(840, 96);
            this.dgvTyreSizeList.Name = "dgvTyreSizeList";
            this.dgvTyreSizeList.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTyreSizeList.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvTyreSizeList.RowHeadersWidth = 20;
            this.dgvTyreSizeList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTyreSizeList.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvTyreSizeList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTyreSizeList.Size = new System.Drawing.Size(360, 5);
            this.dgvTyreSizeList.TabIndex = 285;
            this.dgvTyreSizeList.Visible = false;
            this.dgvTyreSizeList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvTyreSizeList_DataBindingComplete);
            this.dgvTyreSizeList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvTyreSizeList_KeyDown);
            // 
            // dgvTyrePositionList
            // 
            this.dgvTyrePositionList.AllowUserToAddRows = false;
            this.dgvTyrePositionList.AllowUserToDeleteRows = false;
            this.dgvTyrePositionList.AllowUserToResizeRows = false;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTyrePositionList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvTyrePositionList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvTyrePositionList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvTyrePositionList.BackgroundColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTyrePositionList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvTyrePositionList.ColumnHeadersHeight = 30;
            this.dgvTyrePositionList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTyrePositionList.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgvTyrePositionList.EnableHeadersVisualStyles = false;
            this.dgvTyrePositionList.Location = new System.Drawing.Point(840, 104);
            this.dgvTyrePositionList.Name = "dgvTyrePositionList";
            this.dgvTyrePositionList.ReadOnly = true;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTyrePositionList.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvTyrePositionList.RowHeadersWidth = 20;
            this.dgvTyrePositionList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTyrePositionList.RowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvTyrePositionList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTyrePositionList.Size = new System.Drawing.Size(360, 5);
            this.dgvTyrePositionList.TabIndex = 286;
            this.dgvTyrePositionList.Visible = false;
            this.dgvTyrePositionList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvTyrePositionList_DataBindingComplete);
            this.dgvTyrePositionList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvTyrePositionList_KeyDown);
            // 
            // dgvTyreCompanyList
            // 
            this.dgvTyreCompanyList.AllowUserToAddRows = false;
            this.dgvTyreCompanyList.AllowUserToDeleteRows = false;
            this.dgvTyreCompanyList.AllowUserToResizeRows = false;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTyreCompanyList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle11;
            this.dgvTyreCompanyList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvTyreCompanyList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvTyreCompanyList.BackgroundColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTyreCompanyList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dgvTyreCompanyList.ColumnHeadersHeight = 30;
            this.dgvTyreCompanyList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTyreCompanyList.DefaultCellStyle = dataGridViewCellStyle13;
            this.dgvTyreCompanyList.EnableHeadersVisualStyles = false;
            this.dgvTyreCompanyList.Location = new System.Drawing.Point(840, 113);
            this.dgvTyreCompanyList.Name = "dgvTyreCompanyList";
            this.dgvTyreCompanyList.ReadOnly = true;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTyreCompanyList.RowHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.dgvTyreCompanyList.RowHeadersWidth = 20;
            this.dgvTyreCompanyList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTyreCompanyList.RowsDefaultCellStyle = dataGridViewCellStyle15;
            this.dgvTyreCompanyList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTyreCompanyList.Size = new System.Drawing.Size(360, 5);
            this.dgvTyreCompanyList.TabIndex = 287;
            this.dgvTyreCompanyList.Visible = false;
            this.dgvTyreCompanyList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvTyreCompanyList_DataBindingComplete);
            this.dgvTyreCompanyList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvTyreCompanyList_KeyDown);
            // 
            // dgvVehOwnerList
            // 
            this.dgvVehOwnerList.AllowUserToAddRows = false;
            this.dgvVehOwnerList.AllowUserToDeleteRows = false;
            this.dgvVehOwnerList.AllowUserToResizeRows = false;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvVehOwnerList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle16;
            this.dgvVehOwnerList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvVehOwnerList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvVehOwnerList.BackgroundColor = System.Drawing.Color.LavenderBlush;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvVehOwnerList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle17;
            this.dgvVehOwnerList.ColumnHeadersHeight = 30;
            this.dgvVehOwnerList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle18.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvVehOwnerList.DefaultCellStyle = dataGridViewCellStyle18;
            this.dgvVehOwnerList.EnableHeadersVisualStyles = false;
            this.dgvVehOwnerList.Location = new System.Drawing.Point(840, 122);
            this.dgvVehOwnerList.Name = "dgvVehOwnerList";
            this.dgvVehOwnerList.ReadOnly = true;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvVehOwnerList.RowHeadersDefaultCellStyle = dataGridViewCellStyle19;
            this.dgvVehOwnerList.RowHeadersWidth = 20;
            this.dgvVehOwnerList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle20.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvVehOwnerList.RowsDefaultCellStyle = dataGridViewCellStyle20;
            this.dgvVehOwnerList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvVehOwnerList.Size = new System.Drawing.Size(361, 5);
            this.dgvVehOwnerList.TabIndex = 288;
            this.dgvVehOwnerList.Visible = false;
            this.dgvVehOwnerList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvVehOwnerList_DataBindingComplete);
            this.dgvVehOwnerList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvVehOwnerList_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(737, 144);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 19);
            this.label1.TabIndex = 294;
            this.label1.Text = "REMARK";
            // 
            // txtREMARK
            // 
            this.txtREMARK.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtREMARK.Location = new System.Drawing.Point(741, 172);
            this.txtREMARK.MaxLength = 75;
            this.txtREMARK.Name = "txtREMARK";
            this.txtREMARK.Size = new System.Drawing.Size(374, 26);
            this.txtREMARK.TabIndex = 15;
            // 
            // dgvTyreList
            // 
            this.dgvTyreList.AllowUserToAddRows = false;
            this.dgvTyreList.AllowUserToDeleteRows = false;
            this.dgvTyreList.AllowUserToResizeRows = false;
            dataGridViewCellStyle21.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTyreList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle21;
            this.dgvTyreList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvTyreList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvTyreList.BackgroundColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.BackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle22.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTyreList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle22;
            this.dgvTyreList.ColumnHeadersHeight = 30;
            this.dgvTyreList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle23.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTyreList.DefaultCellStyle = dataGridViewCellStyle23;
            this.dgvTyreList.EnableHeadersVisualStyles = false;
            this.dgvTyreList.Location = new System.Drawing.Point(840, 86);
            this.dgvTyreList.Name = "dgvTyreList";
            this.dgvTyreList.ReadOnly = true;
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle24.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTyreList.RowHeadersDefaultCellStyle = dataGridViewCellStyle24;
            this.dgvTyreList.RowHeadersWidth = 20;
            this.dgvTyreList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle25.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTyreList.RowsDefaultCellStyle = dataGridViewCellStyle25;
            this.dgvTyreList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTyreList.Size = new System.Drawing.Size(360, 6);
            this.dgvTyreList.TabIndex = 299;
            this.dgvTyreList.Visible = false;
            this.dgvTyreList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvTyreList_DataBindingComplete);
            this.dgvTyreList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvTyreList_KeyDown);
            // 
            // TYRESCRAP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1212, 547);
            this.Controls.Add(this.dgvTyreList);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtREMARK);
            this.Controls.Add(this.dgvVehOwnerList);
            this.Controls.Add(this.dgvTyreCompanyList);
            this.Controls.Add(this.dgvTyrePositionList);
            this.Controls.Add(this.dgvTyreSizeList);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtVEHICLEODOMETER);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtTYRESIZE);
            this.Controls.Add(this.dgvTYREPURCHASE);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.dateSCRAPPING);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtVEHICLETYPE);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtRUNNINGKM);
            this.Controls.Add(this.txtTYRECOMPANY);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnDELETE);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.btnADD);
            this.Controls.Add(this.txtTYREPOSITION);
            this.Controls.Add(this.txtTYRENO);
            this.Controls.Add(this.txtVEHICLENO);
            this.Controls.Add(this.rbtnNEW);
            this.Controls.Add(this.pbREFHELP);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.rbtnMODIFY);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.txtREFERENCENO);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dateREFERENCE);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "TYRESCRAP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TYRE SCRAP";
            this.Load += new System.EventHandler(this.TYRESCRAP_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TYRESCRAP_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pbREFHELP)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTYREPURCHASE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTyreSizeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTyrePositionList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTyreCompanyList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehOwnerList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTyreList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.DateTimePicker dateSCRAPPING;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtVEHICLETYPE;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtRUNNINGKM;
        private System.Windows.Forms.TextBox txtTYRECOMPANY;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.Button btnDELETE;
        private System.Windows.Forms.Button btnRESET;
        private System.Windows.Forms.Button btnSAVE;
        private System.Windows.Forms.Button btnADD;
        private System.Windows.Forms.TextBox txtTYREPOSITION;
        private System.Windows.Forms.TextBox txtTYRENO;
        private System.Windows.Forms.TextBox txtVEHICLENO;
        private System.Windows.Forms.RadioButton rbtnNEW;
        private System.Windows.Forms.PictureBox pbREFHELP;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rbtnMODIFY;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbFIRM;
        private System.Windows.Forms.TextBox txtREFERENCENO;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dgvTYREPURCHASE;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtTYRESIZE;
        public System.Windows.Forms.DateTimePicker dateREFERENCE;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtVEHICLEODOMETER;
        private System.Windows.Forms.DataGridView dgvTyreSizeList;
        private System.Windows.Forms.DataGridView dgvTyrePositionList;
        private System.Windows.Forms.DataGridView dgvTyreCompanyList;
        private System.Windows.Forms.DataGridView dgvVehOwnerList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtREMARK;
        private System.Windows.Forms.DataGridView dgvTyreList;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewImageColumn Column10;
    }
}
