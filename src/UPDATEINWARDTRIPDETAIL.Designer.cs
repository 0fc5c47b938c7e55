namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class UPDATEINWARDTRIPDETAIL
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UPDATEINWARDTRIPDETAIL));
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.dateToTrip = new System.Windows.Forms.DateTimePicker();
            this.dateFromTrip = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.btnSEARCH = new System.Windows.Forms.Button();
            this.txtDESTINATION = new System.Windows.Forms.TextBox();
            this.txtSOURCE = new System.Windows.Forms.TextBox();
            this.txtSETRATE = new System.Windows.Forms.TextBox();
            this.btnSETRATE = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvITHDETAIL = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtVEHPROID = new System.Windows.Forms.TextBox();
            this.txtVEHPRONAME = new System.Windows.Forms.TextBox();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.btnDONE = new System.Windows.Forms.Button();
            this.label44 = new System.Windows.Forms.Label();
            this.cmbFIRM = new System.Windows.Forms.ComboBox();
            this.txtMATERIAL = new System.Windows.Forms.TextBox();
            this.btnUPDATE = new System.Windows.Forms.Button();
            this.dgvITHTOTAL = new System.Windows.Forms.DataGridView();
            this.dgvTransporterList = new System.Windows.Forms.DataGridView();
            this.dgvFromLocation = new System.Windows.Forms.DataGridView();
            this.dgvToLocation = new System.Windows.Forms.DataGridView();
            this.dgvMaterialList = new System.Windows.Forms.DataGridView();
            this.chkSLD = new System.Windows.Forms.CheckBox();
            this.txtVEHICLENO = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSETQTY = new System.Windows.Forms.TextBox();
            this.btnSETQTY = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.dgvVehOwnerList = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvITHDETAIL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvITHTOTAL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransporterList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFromLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvToLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehOwnerList)).BeginInit();
            this.SuspendLayout();
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(243, 120);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(67, 19);
            this.label8.TabIndex = 325;
            this.label8.Text = "TO DATE";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(2, 120);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(89, 19);
            this.label7.TabIndex = 324;
            this.label7.Text = "FROM DATE";
            // 
            // dateToTrip
            // 
            this.dateToTrip.CustomFormat = "dd/MM/yyyy";
            this.dateToTrip.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateToTrip.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateToTrip.Location = new System.Drawing.Point(316, 117);
            this.dateToTrip.Name = "dateToTrip";
            this.dateToTrip.Size = new System.Drawing.Size(129, 26);
            this.dateToTrip.TabIndex = 9;
            // 
            // dateFromTrip
            // 
            this.dateFromTrip.CustomFormat = "dd/MM/yyyy";
            this.dateFromTrip.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateFromTrip.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateFromTrip.Location = new System.Drawing.Point(109, 117);
            this.dateFromTrip.Name = "dateFromTrip";
            this.dateFromTrip.Size = new System.Drawing.Size(129, 26);
            this.dateFromTrip.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(2, 36);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 19);
            this.label5.TabIndex = 323;
            this.label5.Text = "PARTY ID";
            // 
            // btnSEARCH
            // 
            this.btnSEARCH.BackColor = System.Drawing.Color.Thistle;
            this.btnSEARCH.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSEARCH.Location = new System.Drawing.Point(599, 117);
            this.btnSEARCH.Name = "btnSEARCH";
            this.btnSEARCH.Size = new System.Drawing.Size(70, 29);
            this.btnSEARCH.TabIndex = 10;
            this.btnSEARCH.Text = "SEARCH";
            this.btnSEARCH.UseVisualStyleBackColor = false;
            this.btnSEARCH.Click += new System.EventHandler(this.btnSEARCH_Click);
            // 
            // txtDESTINATION
            // 
            this.txtDESTINATION.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDESTINATION.Location = new System.Drawing.Point(109, 89);
            this.txtDESTINATION.MaxLength = 170;
            this.txtDESTINATION.Name = "txtDESTINATION";
            this.txtDESTINATION.Size = new System.Drawing.Size(407, 26);
            this.txtDESTINATION.TabIndex = 6;
            this.txtDESTINATION.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDESTINATION_KeyDown);
            this.txtDESTINATION.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDESTINATION_KeyPress);
            this.txtDESTINATION.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtDESTINATION_KeyUp);
            this.txtDESTINATION.Leave += new System.EventHandler(this.txtDESTINATION_Leave);
            this.txtDESTINATION.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtDESTINATION_PreviewKeyDown);
            // 
            // txtSOURCE
            // 
            this.txtSOURCE.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSOURCE.Location = new System.Drawing.Point(109, 61);
            this.txtSOURCE.MaxLength = 170;
            this.txtSOURCE.Name = "txtSOURCE";
            this.txtSOURCE.Size = new System.Drawing.Size(407, 26);
            this.txtSOURCE.TabIndex = 5;
            this.txtSOURCE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSOURCE_KeyDown);
            this.txtSOURCE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSOURCE_KeyPress);
            this.txtSOURCE.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSOURCE_KeyUp);
            this.txtSOURCE.Leave += new System.EventHandler(this.txtSOURCE_Leave);
            this.txtSOURCE.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtSOURCE_PreviewKeyDown);
            // 
            // txtSETRATE
            // 
            this.txtSETRATE.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSETRATE.Location = new System.Drawing.Point(974, 116);
            this.txtSETRATE.MaxLength = 8;
            this.txtSETRATE.Name = "txtSETRATE";
            this.txtSETRATE.Size = new System.Drawing.Size(100, 27);
            this.txtSETRATE.TabIndex = 13;
            this.txtSETRATE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSETRATE_KeyPress);
            // 
            // btnSETRATE
            // 
            this.btnSETRATE.BackColor = System.Drawing.Color.Thistle;
            this.btnSETRATE.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSETRATE.Location = new System.Drawing.Point(1075, 115);
            this.btnSETRATE.Name = "btnSETRATE";
            this.btnSETRATE.Size = new System.Drawing.Size(81, 29);
            this.btnSETRATE.TabIndex = 14;
            this.btnSETRATE.Text = "SET RATE";
            this.btnSETRATE.UseVisualStyleBackColor = false;
            this.btnSETRATE.Click += new System.EventHandler(this.btnSETRATE_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(894, 119);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(79, 19);
            this.label11.TabIndex = 322;
            this.label11.Text = "SET RATE";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(514, 64);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(67, 19);
            this.label9.TabIndex = 321;
            this.label9.Text = "Material";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(1056, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(13, 19);
            this.label4.TabIndex = 308;
            this.label4.Text = " ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(2, 92);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 19);
            this.label2.TabIndex = 305;
            this.label2.Text = "DESTINATION";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(2, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 19);
            this.label1.TabIndex = 302;
            this.label1.Text = "SOURCE";
            // 
            // dgvITHDETAIL
            // 
            this.dgvITHDETAIL.AllowUserToAddRows = false;
            this.dgvITHDETAIL.AllowUserToDeleteRows = false;
            this.dgvITHDETAIL.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvITHDETAIL.BackgroundColor = System.Drawing.Color.LightCyan;
            this.dgvITHDETAIL.ColumnHeadersHeight = 37;
            this.dgvITHDETAIL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvITHDETAIL.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column10,
            this.Column11,
            this.Column3,
            this.Column13,
            this.Column15,
            this.Column9,
            this.Column4,
            this.Column5,
            this.Column7,
            this.Column2,
            this.Column6,
            this.Column8,
            this.Column16,
            this.Column17,
            this.Column18,
            this.Column19,
            this.Column20,
            this.Column21,
            this.Column22});
            this.dgvITHDETAIL.Location = new System.Drawing.Point(6, 148);
            this.dgvITHDETAIL.Name = "dgvITHDETAIL";
            this.dgvITHDETAIL.RowHeadersWidth = 20;
            this.dgvITHDETAIL.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvITHDETAIL.Size = new System.Drawing.Size(760, 401);
            this.dgvITHDETAIL.TabIndex = 15;
            this.dgvITHDETAIL.TabStop = false;
            this.dgvITHDETAIL.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvITHDETAIL_DataBindingComplete);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Trip Id";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Visible = false;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "Trip Date";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Width = 80;
            // 
            // Column11
            // 
            dataGridViewCellStyle1.NullValue = null;
            this.Column11.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column11.HeaderText = "Reference No.";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            this.Column11.Visible = false;
            // 
            // Column3
            // 
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Column3.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column3.HeaderText = "Vehicle No.";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Visible = false;
            this.Column3.Width = 85;
            // 
            // Column13
            // 
            this.Column13.HeaderText = "Source";
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            // 
            // Column15
            // 
            this.Column15.HeaderText = "Destination";
            this.Column15.Name = "Column15";
            this.Column15.ReadOnly = true;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "Material";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Trip";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 65;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Qty.";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 65;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Rate";
            this.Column7.Name = "Column7";
            this.Column7.Width = 65;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "GST/IGST";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 70;
            // 
            // Column6
            // 
            dataGridViewCellStyle3.NullValue = null;
            this.Column6.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column6.HeaderText = "Amount";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 75;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Tax";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Visible = false;
            this.Column8.Width = 75;
            // 
            // Column16
            // 
            this.Column16.HeaderText = "Tax. Amt.";
            this.Column16.Name = "Column16";
            this.Column16.ReadOnly = true;
            this.Column16.Visible = false;
            // 
            // Column17
            // 
            this.Column17.HeaderText = "NonTax. Amt.";
            this.Column17.Name = "Column17";
            this.Column17.ReadOnly = true;
            this.Column17.Visible = false;
            // 
            // Column18
            // 
            this.Column18.HeaderText = "Tax(%)";
            this.Column18.Name = "Column18";
            this.Column18.ReadOnly = true;
            this.Column18.Visible = false;
            // 
            // Column19
            // 
            this.Column19.HeaderText = "SGST(%)";
            this.Column19.Name = "Column19";
            this.Column19.ReadOnly = true;
            this.Column19.Visible = false;
            // 
            // Column20
            // 
            this.Column20.HeaderText = "SGST(Amt.)";
            this.Column20.Name = "Column20";
            this.Column20.ReadOnly = true;
            this.Column20.Visible = false;
            // 
            // Column21
            // 
            this.Column21.HeaderText = "CGST(%)";
            this.Column21.Name = "Column21";
            this.Column21.ReadOnly = true;
            this.Column21.Visible = false;
            // 
            // Column22
            // 
            this.Column22.HeaderText = "CGST(Amt.)";
            this.Column22.Name = "Column22";
            this.Column22.ReadOnly = true;
            this.Column22.Visible = false;
            // 
            // txtVEHPROID
            // 
            this.txtVEHPROID.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVEHPROID.Location = new System.Drawing.Point(109, 33);
            this.txtVEHPROID.MaxLength = 15;
            this.txtVEHPROID.Name = "txtVEHPROID";
            this.txtVEHPROID.Size = new System.Drawing.Size(157, 26);
            this.txtVEHPROID.TabIndex = 2;
            this.txtVEHPROID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVEHPROID_KeyDown);
            this.txtVEHPROID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVEHPROID_KeyPress);
            this.txtVEHPROID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtVEHPROID_KeyUp);
            this.txtVEHPROID.Leave += new System.EventHandler(this.txtVEHPROID_Leave);
            this.txtVEHPROID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtVEHPROID_PreviewKeyDown);
            // 
            // txtVEHPRONAME
            // 
            this.txtVEHPRONAME.Enabled = false;
            this.txtVEHPRONAME.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVEHPRONAME.Location = new System.Drawing.Point(268, 33);
            this.txtVEHPRONAME.MaxLength = 170;
            this.txtVEHPRONAME.Name = "txtVEHPRONAME";
            this.txtVEHPRONAME.Size = new System.Drawing.Size(407, 26);
            this.txtVEHPRONAME.TabIndex = 3;
            this.txtVEHPRONAME.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVEHPRONAME_KeyDown);
            this.txtVEHPRONAME.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVEHPRONAME_KeyPress);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnCLOSE.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new System.Drawing.Point(681, 551);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(85, 45);
            this.btnCLOSE.TabIndex = 20;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // btnDONE
            // 
            this.btnDONE.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnDONE.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDONE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.ok;
            this.btnDONE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDONE.Location = new System.Drawing.Point(515, 551);
            this.btnDONE.Name = "btnDONE";
            this.btnDONE.Size = new System.Drawing.Size(85, 45);
            this.btnDONE.TabIndex = 18;
            this.btnDONE.Text = "APPLY";
            this.btnDONE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDONE.UseVisualStyleBackColor = false;
            this.btnDONE.Click += new System.EventHandler(this.btnDONE_Click);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label44.ForeColor = System.Drawing.Color.Black;
            this.label44.Location = new System.Drawing.Point(2, 7);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(49, 19);
            this.label44.TabIndex = 384;
            this.label44.Text = "FIRM";
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbFIRM.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbFIRM.DisplayMember = "City_Name";
            this.cmbFIRM.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFIRM.FormattingEnabled = true;
            this.cmbFIRM.Location = new System.Drawing.Point(109, 4);
            this.cmbFIRM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbFIRM.MaxLength = 110;
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.Size = new System.Drawing.Size(372, 27);
            this.cmbFIRM.TabIndex = 1;
            this.cmbFIRM.ValueMember = "City_Name";
            this.cmbFIRM.TextChanged += new System.EventHandler(this.cmbFIRM_TextChanged);
            this.cmbFIRM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFIRM_KeyDown);
            this.cmbFIRM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFIRM_KeyPress);
            // 
            // txtMATERIAL
            // 
            this.txtMATERIAL.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMATERIAL.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMATERIAL.Location = new System.Drawing.Point(518, 89);
            this.txtMATERIAL.MaxLength = 45;
            this.txtMATERIAL.Name = "txtMATERIAL";
            this.txtMATERIAL.Size = new System.Drawing.Size(151, 26);
            this.txtMATERIAL.TabIndex = 7;
            this.txtMATERIAL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMATERIAL_KeyDown);
            this.txtMATERIAL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMATERIAL_KeyPress);
            this.txtMATERIAL.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMATERIAL_KeyUp);
            this.txtMATERIAL.Leave += new System.EventHandler(this.txtMATERIAL_Leave);
            this.txtMATERIAL.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtMATERIAL_PreviewKeyDown);
            // 
            // btnUPDATE
            // 
            this.btnUPDATE.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnUPDATE.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUPDATE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.edit;
            this.btnUPDATE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnUPDATE.Location = new System.Drawing.Point(598, 551);
            this.btnUPDATE.Name = "btnUPDATE";
            this.btnUPDATE.Size = new System.Drawing.Size(85, 45);
            this.btnUPDATE.TabIndex = 19;
            this.btnUPDATE.Text = "UPDATE";
            this.btnUPDATE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnUPDATE.UseVisualStyleBackColor = false;
            this.btnUPDATE.Click += new System.EventHandler(this.btnUPDATE_Click);
            // 
            // dgvITHTOTAL
            // 
            this.dgvITHTOTAL.AllowUserToAddRows = false;
            this.dgvITHTOTAL.AllowUserToDeleteRows = false;
            this.dgvITHTOTAL.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.dgvITHTOTAL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvITHTOTAL.Location = new System.Drawing.Point(767, 148);
            this.dgvITHTOTAL.Name = "dgvITHTOTAL";
            this.dgvITHTOTAL.Size = new System.Drawing.Size(389, 401);
            this.dgvITHTOTAL.TabIndex = 16;
            this.dgvITHTOTAL.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvITHTOTAL_DataBindingComplete);
            // 
            // dgvTransporterList
            // 
            this.dgvTransporterList.AllowUserToAddRows = false;
            this.dgvTransporterList.AllowUserToDeleteRows = false;
            this.dgvTransporterList.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTransporterList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvTransporterList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvTransporterList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvTransporterList.BackgroundColor = System.Drawing.Color.Lavender;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTransporterList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvTransporterList.ColumnHeadersHeight = 30;
            this.dgvTransporterList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTransporterList.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvTransporterList.EnableHeadersVisualStyles = false;
            this.dgvTransporterList.Location = new System.Drawing.Point(991, 16);
            this.dgvTransporterList.Name = "dgvTransporterList";
            this.dgvTransporterList.ReadOnly = true;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTransporterList.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvTransporterList.RowHeadersWidth = 20;
            this.dgvTransporterList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTransporterList.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvTransporterList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTransporterList.Size = new System.Drawing.Size(158, 6);
            this.dgvTransporterList.TabIndex = 392;
            this.dgvTransporterList.Visible = false;
            this.dgvTransporterList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvTransporterList_DataBindingComplete);
            this.dgvTransporterList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvTransporterList_KeyDown);
            // 
            // dgvFromLocation
            // 
            this.dgvFromLocation.AllowUserToAddRows = false;
            this.dgvFromLocation.AllowUserToDeleteRows = false;
            this.dgvFromLocation.AllowUserToResizeRows = false;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFromLocation.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvFromLocation.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvFromLocation.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvFromLocation.BackgroundColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFromLocation.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvFromLocation.ColumnHeadersHeight = 30;
            this.dgvFromLocation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFromLocation.DefaultCellStyle = dataGridViewCellStyle11;
            this.dgvFromLocation.EnableHeadersVisualStyles = false;
            this.dgvFromLocation.Location = new System.Drawing.Point(991, 27);
            this.dgvFromLocation.Name = "dgvFromLocation";
            this.dgvFromLocation.ReadOnly = true;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFromLocation.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dgvFromLocation.RowHeadersWidth = 20;
            this.dgvFromLocation.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFromLocation.RowsDefaultCellStyle = dataGridViewCellStyle13;
            this.dgvFromLocation.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFromLocation.Size = new System.Drawing.Size(158, 6);
            this.dgvFromLocation.TabIndex = 393;
            this.dgvFromLocation.Visible = false;
            this.dgvFromLocation.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvFromLocation_DataBindingComplete);
            this.dgvFromLocation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvFromLocation_KeyDown);
            // 
            // dgvToLocation
            // 
            this.dgvToLocation.AllowUserToAddRows = false;
            this.dgvToLocation.AllowUserToDeleteRows = false;
            this.dgvToLocation.AllowUserToResizeRows = false;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvToLocation.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle14;
            this.dgvToLocation.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvToLocation.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvToLocation.BackgroundColor = System.Drawing.Color.MintCream;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvToLocation.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.dgvToLocation.ColumnHeadersHeight = 30;
            this.dgvToLocation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvToLocation.DefaultCellStyle = dataGridViewCellStyle16;
            this.dgvToLocation.EnableHeadersVisualStyles = false;
            this.dgvToLocation.Location = new System.Drawing.Point(991, 38);
            this.dgvToLocation.Name = "dgvToLocation";
            this.dgvToLocation.ReadOnly = true;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvToLocation.RowHeadersDefaultCellStyle = dataGridViewCellStyle17;
            this.dgvToLocation.RowHeadersWidth = 20;
            this.dgvToLocation.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvToLocation.RowsDefaultCellStyle = dataGridViewCellStyle18;
            this.dgvToLocation.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvToLocation.Size = new System.Drawing.Size(158, 6);
            this.dgvToLocation.TabIndex = 394;
            this.dgvToLocation.Visible = false;
            this.dgvToLocation.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvToLocation_DataBindingComplete);
            this.dgvToLocation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvToLocation_KeyDown);
            // 
            // dgvMaterialList
            // 
            this.dgvMaterialList.AllowUserToAddRows = false;
            this.dgvMaterialList.AllowUserToDeleteRows = false;
            this.dgvMaterialList.AllowUserToResizeRows = false;
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMaterialList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle19;
            this.dgvMaterialList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvMaterialList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvMaterialList.BackgroundColor = System.Drawing.Color.Azure;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle20.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMaterialList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle20;
            this.dgvMaterialList.ColumnHeadersHeight = 30;
            this.dgvMaterialList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle21.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMaterialList.DefaultCellStyle = dataGridViewCellStyle21;
            this.dgvMaterialList.EnableHeadersVisualStyles = false;
            this.dgvMaterialList.Location = new System.Drawing.Point(991, 49);
            this.dgvMaterialList.Name = "dgvMaterialList";
            this.dgvMaterialList.ReadOnly = true;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle22.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMaterialList.RowHeadersDefaultCellStyle = dataGridViewCellStyle22;
            this.dgvMaterialList.RowHeadersWidth = 20;
            this.dgvMaterialList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle23.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMaterialList.RowsDefaultCellStyle = dataGridViewCellStyle23;
            this.dgvMaterialList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMaterialList.Size = new System.Drawing.Size(158, 6);
            this.dgvMaterialList.TabIndex = 395;
            this.dgvMaterialList.Visible = false;
            this.dgvMaterialList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvMaterialList_DataBindingComplete);
            this.dgvMaterialList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvMaterialList_KeyDown);
            // 
            // chkSLD
            // 
            this.chkSLD.AutoSize = true;
            this.chkSLD.BackColor = System.Drawing.Color.White;
            this.chkSLD.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSLD.ForeColor = System.Drawing.Color.Crimson;
            this.chkSLD.Location = new System.Drawing.Point(6, 555);
            this.chkSLD.Name = "chkSLD";
            this.chkSLD.Size = new System.Drawing.Size(54, 21);
            this.chkSLD.TabIndex = 17;
            this.chkSLD.Text = "SLD";
            this.chkSLD.UseVisualStyleBackColor = false;
            // 
            // txtVEHICLENO
            // 
            this.txtVEHICLENO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVEHICLENO.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVEHICLENO.Location = new System.Drawing.Point(677, 33);
            this.txtVEHICLENO.MaxLength = 25;
            this.txtVEHICLENO.Name = "txtVEHICLENO";
            this.txtVEHICLENO.Size = new System.Drawing.Size(181, 26);
            this.txtVEHICLENO.TabIndex = 4;
            this.txtVEHICLENO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVEHICLENO_KeyDown);
            this.txtVEHICLENO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVEHICLENO_KeyPress);
            this.txtVEHICLENO.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtVEHICLENO_KeyUp);
            this.txtVEHICLENO.Leave += new System.EventHandler(this.txtVEHICLENO_Leave);
            this.txtVEHICLENO.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtVEHICLENO_PreviewKeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(673, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 19);
            this.label3.TabIndex = 398;
            this.label3.Text = "VECHILE NO.";
            // 
            // txtSETQTY
            // 
            this.txtSETQTY.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSETQTY.Location = new System.Drawing.Point(974, 87);
            this.txtSETQTY.MaxLength = 8;
            this.txtSETQTY.Name = "txtSETQTY";
            this.txtSETQTY.Size = new System.Drawing.Size(100, 27);
            this.txtSETQTY.TabIndex = 11;
            this.txtSETQTY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSETQTY_KeyPress);
            // 
            // btnSETQTY
            // 
            this.btnSETQTY.BackColor = System.Drawing.Color.Thistle;
            this.btnSETQTY.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSETQTY.Location = new System.Drawing.Point(1075, 86);
            this.btnSETQTY.Name = "btnSETQTY";
            this.btnSETQTY.Size = new System.Drawing.Size(81, 29);
            this.btnSETQTY.TabIndex = 12;
            this.btnSETQTY.Text = "SET QTY.";
            this.btnSETQTY.UseVisualStyleBackColor = false;
            this.btnSETQTY.Click += new System.EventHandler(this.btnSETQTY_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(894, 90);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 19);
            this.label6.TabIndex = 401;
            this.label6.Text = "SET QTY.";
            // 
            // dgvVehOwnerList
            // 
            this.dgvVehOwnerList.AllowUserToAddRows = false;
            this.dgvVehOwnerList.AllowUserToDeleteRows = false;
            this.dgvVehOwnerList.AllowUserToResizeRows = false;
            dataGridViewCellStyle24.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvVehOwnerList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle24;
            this.dgvVehOwnerList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvVehOwnerList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvVehOwnerList.BackgroundColor = System.Drawing.Color.LavenderBlush;
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle25.BackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle25.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvVehOwnerList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle25;
            this.dgvVehOwnerList.ColumnHeadersHeight = 30;
            this.dgvVehOwnerList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle26.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle26.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle26.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle26.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle26.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle26.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvVehOwnerList.DefaultCellStyle = dataGridViewCellStyle26;
            this.dgvVehOwnerList.EnableHeadersVisualStyles = false;
            this.dgvVehOwnerList.Location = new System.Drawing.Point(991, 61);
            this.dgvVehOwnerList.Name = "dgvVehOwnerList";
            this.dgvVehOwnerList.ReadOnly = true;
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle27.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle27.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle27.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle27.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvVehOwnerList.RowHeadersDefaultCellStyle = dataGridViewCellStyle27;
            this.dgvVehOwnerList.RowHeadersWidth = 20;
            this.dgvVehOwnerList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle28.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle28.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle28.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle28.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle28.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvVehOwnerList.RowsDefaultCellStyle = dataGridViewCellStyle28;
            this.dgvVehOwnerList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvVehOwnerList.Size = new System.Drawing.Size(158, 6);
            this.dgvVehOwnerList.TabIndex = 402;
            this.dgvVehOwnerList.Visible = false;
            this.dgvVehOwnerList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvVehOwnerList_DataBindingComplete);
            this.dgvVehOwnerList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvVehOwnerList_KeyDown);
            // 
            // UPDATEINWARDTRIPDETAIL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(1161, 599);
            this.Controls.Add(this.dgvVehOwnerList);
            this.Controls.Add(this.txtSETQTY);
            this.Controls.Add(this.btnSETQTY);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtVEHICLENO);
            this.Controls.Add(this.chkSLD);
            this.Controls.Add(this.dgvMaterialList);
            this.Controls.Add(this.dgvToLocation);
            this.Controls.Add(this.dgvFromLocation);
            this.Controls.Add(this.dgvTransporterList);
            this.Controls.Add(this.dgvITHTOTAL);
            this.Controls.Add(this.btnUPDATE);
            this.Controls.Add(this.txtMATERIAL);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnDONE);
            this.Controls.Add(this.txtVEHPROID);
            this.Controls.Add(this.txtVEHPRONAME);
            this.Controls.Add(this.dgvITHDETAIL);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.dateToTrip);
            this.Controls.Add(this.dateFromTrip);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnSEARCH);
            this.Controls.Add(this.txtDESTINATION);
            this.Controls.Add(this.txtSOURCE);
            this.Controls.Add(this.txtSETRATE);
            this.Controls.Add(this.btnSETRATE);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "UPDATEINWARDTRIPDETAIL";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "UPDATE INWARD TRIP DETAIL";
            this.Load += new System.EventHandler(this.UPDATEINWARDTRIPDETAIL_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UPDATEINWARDTRIPDETAIL_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvITHDETAIL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvITHTOTAL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransporterList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFromLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvToLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehOwnerList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.DateTimePicker dateToTrip;
        public System.Windows.Forms.DateTimePicker dateFromTrip;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnSEARCH;
        public System.Windows.Forms.TextBox txtDESTINATION;
        public System.Windows.Forms.TextBox txtSOURCE;
        private System.Windows.Forms.TextBox txtSETRATE;
        private System.Windows.Forms.Button btnSETRATE;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgvITHDETAIL;
        public System.Windows.Forms.TextBox txtVEHPROID;
        private System.Windows.Forms.TextBox txtVEHPRONAME;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.Button btnDONE;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.ComboBox cmbFIRM;
        private System.Windows.Forms.TextBox txtMATERIAL;
        private System.Windows.Forms.Button btnUPDATE;
        private System.Windows.Forms.DataGridView dgvITHTOTAL;
        private System.Windows.Forms.DataGridView dgvTransporterList;
        private System.Windows.Forms.DataGridView dgvFromLocation;
        private System.Windows.Forms.DataGridView dgvToLocation;
        private System.Windows.Forms.DataGridView dgvMaterialList;
        private System.Windows.Forms.CheckBox chkSLD;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column16;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column17;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column18;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column19;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column20;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column21;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column22;
        public System.Windows.Forms.TextBox txtVEHICLENO;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSETQTY;
        private System.Windows.Forms.Button btnSETQTY;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridView dgvVehOwnerList;
    }
}
