namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class VIEWPRINTCONSIGNMENT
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VIEWPRINTCONSIGNMENT));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.txtDESTINATIONID = new System.Windows.Forms.TextBox();
            this.txtDESTINATIONNAME = new System.Windows.Forms.TextBox();
            this.txtSOURCEID = new System.Windows.Forms.TextBox();
            this.txtSOURCENAME = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtTOLOCATION = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtFROMLOCATION = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtINVOICENO = new System.Windows.Forms.TextBox();
            this.dgvCONSIGNMENT = new System.Windows.Forms.DataGridView();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnSEARCH = new System.Windows.Forms.Button();
            this.dgvDestinationList = new System.Windows.Forms.DataGridView();
            this.dgvSourceList = new System.Windows.Forms.DataGridView();
            this.dgvToLocation = new System.Windows.Forms.DataGridView();
            this.dgvFromLocation = new System.Windows.Forms.DataGridView();
            this.label44 = new System.Windows.Forms.Label();
            this.cmbFIRM = new System.Windows.Forms.ComboBox();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCONSIGNMENT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDestinationList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSourceList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvToLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFromLocation)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Yellow;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(990, 25);
            this.toolStrip1.TabIndex = 28;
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
            // txtDESTINATIONID
            // 
            this.txtDESTINATIONID.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDESTINATIONID.Location = new System.Drawing.Point(149, 85);
            this.txtDESTINATIONID.MaxLength = 25;
            this.txtDESTINATIONID.Name = "txtDESTINATIONID";
            this.txtDESTINATIONID.Size = new System.Drawing.Size(177, 26);
            this.txtDESTINATIONID.TabIndex = 4;
            this.txtDESTINATIONID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDESTINATIONID_KeyDown);
            this.txtDESTINATIONID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDESTINATIONID_KeyPress);
            this.txtDESTINATIONID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtDESTINATIONID_KeyUp);
            this.txtDESTINATIONID.Leave += new System.EventHandler(this.txtDESTINATIONID_Leave);
            this.txtDESTINATIONID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtDESTINATIONID_PreviewKeyDown);
            // 
            // txtDESTINATIONNAME
            // 
            this.txtDESTINATIONNAME.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDESTINATIONNAME.Location = new System.Drawing.Point(328, 85);
            this.txtDESTINATIONNAME.MaxLength = 170;
            this.txtDESTINATIONNAME.Name = "txtDESTINATIONNAME";
            this.txtDESTINATIONNAME.Size = new System.Drawing.Size(407, 26);
            this.txtDESTINATIONNAME.TabIndex = 5;
            this.txtDESTINATIONNAME.TabStop = false;
            this.txtDESTINATIONNAME.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDESTINATIONNAME_KeyDown);
            this.txtDESTINATIONNAME.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDESTINATIONNAME_KeyPress);
            // 
            // txtSOURCEID
            // 
            this.txtSOURCEID.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSOURCEID.Location = new System.Drawing.Point(149, 57);
            this.txtSOURCEID.MaxLength = 25;
            this.txtSOURCEID.Name = "txtSOURCEID";
            this.txtSOURCEID.Size = new System.Drawing.Size(177, 26);
            this.txtSOURCEID.TabIndex = 2;
            this.txtSOURCEID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSOURCEID_KeyDown);
            this.txtSOURCEID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSOURCEID_KeyPress);
            this.txtSOURCEID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSOURCEID_KeyUp);
            this.txtSOURCEID.Leave += new System.EventHandler(this.txtSOURCEID_Leave);
            this.txtSOURCEID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtSOURCEID_PreviewKeyDown);
            // 
            // txtSOURCENAME
            // 
            this.txtSOURCENAME.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSOURCENAME.Location = new System.Drawing.Point(328, 57);
            this.txtSOURCENAME.MaxLength = 170;
            this.txtSOURCENAME.Name = "txtSOURCENAME";
            this.txtSOURCENAME.Size = new System.Drawing.Size(407, 26);
            this.txtSOURCENAME.TabIndex = 3;
            this.txtSOURCENAME.TabStop = false;
            this.txtSOURCENAME.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSOURCENAME_KeyDown);
            this.txtSOURCENAME.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSOURCENAME_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(9, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 19);
            this.label2.TabIndex = 32;
            this.label2.Text = "CONSIGNEE";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(9, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 19);
            this.label1.TabIndex = 30;
            this.label1.Text = "CONSIGNOR";
            // 
            // txtTOLOCATION
            // 
            this.txtTOLOCATION.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTOLOCATION.Location = new System.Drawing.Point(519, 113);
            this.txtTOLOCATION.MaxLength = 45;
            this.txtTOLOCATION.Name = "txtTOLOCATION";
            this.txtTOLOCATION.Size = new System.Drawing.Size(216, 26);
            this.txtTOLOCATION.TabIndex = 7;
            this.txtTOLOCATION.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTOLOCATION_KeyDown);
            this.txtTOLOCATION.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTOLOCATION_KeyPress);
            this.txtTOLOCATION.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTOLOCATION_KeyUp);
            this.txtTOLOCATION.Leave += new System.EventHandler(this.txtTOLOCATION_Leave);
            this.txtTOLOCATION.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTOLOCATION_PreviewKeyDown);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(390, 116);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(110, 19);
            this.label9.TabIndex = 324;
            this.label9.Text = "TO LOCATION";
            // 
            // txtFROMLOCATION
            // 
            this.txtFROMLOCATION.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFROMLOCATION.Location = new System.Drawing.Point(149, 113);
            this.txtFROMLOCATION.MaxLength = 45;
            this.txtFROMLOCATION.Name = "txtFROMLOCATION";
            this.txtFROMLOCATION.Size = new System.Drawing.Size(216, 26);
            this.txtFROMLOCATION.TabIndex = 6;
            this.txtFROMLOCATION.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFROMLOCATION_KeyDown);
            this.txtFROMLOCATION.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFROMLOCATION_KeyPress);
            this.txtFROMLOCATION.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtFROMLOCATION_KeyUp);
            this.txtFROMLOCATION.Leave += new System.EventHandler(this.txtFROMLOCATION_Leave);
            this.txtFROMLOCATION.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtFROMLOCATION_PreviewKeyDown);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(9, 116);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(134, 19);
            this.label8.TabIndex = 323;
            this.label8.Text = "FROM LOCATION";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(9, 144);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 19);
            this.label4.TabIndex = 332;
            this.label4.Text = "INVOICE NO.";
            // 
            // txtINVOICENO
            // 
            this.txtINVOICENO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtINVOICENO.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtINVOICENO.Location = new System.Drawing.Point(149, 141);
            this.txtINVOICENO.MaxLength = 25;
            this.txtINVOICENO.Name = "txtINVOICENO";
            this.txtINVOICENO.Size = new System.Drawing.Size(216, 26);
            this.txtINVOICENO.TabIndex = 8;
            // 
            // dgvCONSIGNMENT
            // 
            this.dgvCONSIGNMENT.AllowUserToAddRows = false;
            this.dgvCONSIGNMENT.AllowUserToDeleteRows = false;
            this.dgvCONSIGNMENT.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvCONSIGNMENT.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.dgvCONSIGNMENT.ColumnHeadersHeight = 37;
            this.dgvCONSIGNMENT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCONSIGNMENT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column10,
            this.Column11,
            this.Column3,
            this.Column12,
            this.Column13,
            this.Column14,
            this.Column1,
            this.Column2});
            this.dgvCONSIGNMENT.Location = new System.Drawing.Point(13, 173);
            this.dgvCONSIGNMENT.Name = "dgvCONSIGNMENT";
            this.dgvCONSIGNMENT.RowHeadersWidth = 20;
            this.dgvCONSIGNMENT.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCONSIGNMENT.Size = new System.Drawing.Size(968, 326);
            this.dgvCONSIGNMENT.TabIndex = 10;
            this.dgvCONSIGNMENT.TabStop = false;
            this.dgvCONSIGNMENT.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCONSIGNMENT_CellContentClick);
            this.dgvCONSIGNMENT.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvCONSIGNMENT_DataBindingComplete);
            // 
            // Column10
            // 
            this.Column10.HeaderText = "Challan Date";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            // 
            // Column11
            // 
            this.Column11.HeaderText = "Challan No.";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            // 
            // Column3
            // 
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Column3.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column3.HeaderText = "Consignee";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 200;
            // 
            // Column12
            // 
            this.Column12.HeaderText = "Consignor";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            this.Column12.Width = 200;
            // 
            // Column13
            // 
            this.Column13.HeaderText = "Invoice No.";
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            this.Column13.Width = 120;
            // 
            // Column14
            // 
            this.Column14.HeaderText = "Invoice Date";
            this.Column14.Name = "Column14";
            this.Column14.ReadOnly = true;
            this.Column14.Width = 110;
            // 
            // Column1
            // 
            this.Column1.Description = "View";
            this.Column1.HeaderText = "View";
            this.Column1.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.view_icon;
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.ToolTipText = "View";
            this.Column1.Width = 50;
            // 
            // Column2
            // 
            this.Column2.Description = "Print";
            this.Column2.HeaderText = "Print";
            this.Column2.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.print;
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.ToolTipText = "Print";
            this.Column2.Width = 50;
            // 
            // btnSEARCH
            // 
            this.btnSEARCH.BackColor = System.Drawing.Color.Thistle;
            this.btnSEARCH.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSEARCH.Location = new System.Drawing.Point(665, 142);
            this.btnSEARCH.Name = "btnSEARCH";
            this.btnSEARCH.Size = new System.Drawing.Size(70, 29);
            this.btnSEARCH.TabIndex = 9;
            this.btnSEARCH.Text = "SEARCH";
            this.btnSEARCH.UseVisualStyleBackColor = false;
            this.btnSEARCH.Click += new System.EventHandler(this.btnSEARCH_Click);
            // 
            // dgvDestinationList
            // 
            this.dgvDestinationList.AllowUserToAddRows = false;
            this.dgvDestinationList.AllowUserToDeleteRows = false;
            this.dgvDestinationList.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDestinationList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDestinationList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvDestinationList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvDestinationList.BackgroundColor = System.Drawing.Color.FloralWhite;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDestinationList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDestinationList.ColumnHeadersHeight = 30;
            this.dgvDestinationList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDestinationList.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvDestinationList.EnableHeadersVisualStyles = false;
            this.dgvDestinationList.Location = new System.Drawing.Point(164, 501);
            this.dgvDestinationList.Name = "dgvDestinationList";
            this.dgvDestinationList.ReadOnly = true;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDestinationList.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvDestinationList.RowHeadersWidth = 20;
            this.dgvDestinationList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDestinationList.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvDestinationList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDestinationList.Size = new System.Drawing.Size(238, 7);
            this.dgvDestinationList.TabIndex = 336;
            this.dgvDestinationList.Visible = false;
            this.dgvDestinationList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvDestinationList_DataBindingComplete);
            this.dgvDestinationList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvDestinationList_KeyDown);
            // 
            // dgvSourceList
            // 
            this.dgvSourceList.AllowUserToAddRows = false;
            this.dgvSourceList.AllowUserToDeleteRows = false;
            this.dgvSourceList.AllowUserToResizeRows = false;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSourceList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvSourceList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvSourceList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvSourceList.BackgroundColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSourceList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvSourceList.ColumnHeadersHeight = 30;
            this.dgvSourceList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSourceList.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgvSourceList.EnableHeadersVisualStyles = false;
            this.dgvSourceList.Location = new System.Drawing.Point(16, 502);
            this.dgvSourceList.Name = "dgvSourceList";
            this.dgvSourceList.ReadOnly = true;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSourceList.RowHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvSourceList.RowHeadersWidth = 20;
            this.dgvSourceList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSourceList.RowsDefaultCellStyle = dataGridViewCellStyle11;
            this.dgvSourceList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSourceList.Size = new System.Drawing.Size(142, 7);
            this.dgvSourceList.TabIndex = 335;
            this.dgvSourceList.Visible = false;
            this.dgvSourceList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvSourceList_DataBindingComplete);
            this.dgvSourceList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvSourceList_KeyDown);
            // 
            // dgvToLocation
            // 
            this.dgvToLocation.AllowUserToAddRows = false;
            this.dgvToLocation.AllowUserToDeleteRows = false;
            this.dgvToLocation.AllowUserToResizeRows = false;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvToLocation.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle12;
            this.dgvToLocation.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvToLocation.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvToLocation.BackgroundColor = System.Drawing.Color.MintCream;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvToLocation.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dgvToLocation.ColumnHeadersHeight = 30;
            this.dgvToLocation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvToLocation.DefaultCellStyle = dataGridViewCellStyle14;
            this.dgvToLocation.EnableHeadersVisualStyles = false;
            this.dgvToLocation.Location = new System.Drawing.Point(621, 502);
            this.dgvToLocation.Name = "dgvToLocation";
            this.dgvToLocation.ReadOnly = true;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvToLocation.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.dgvToLocation.RowHeadersWidth = 20;
            this.dgvToLocation.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvToLocation.RowsDefaultCellStyle = dataGridViewCellStyle16;
            this.dgvToLocation.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvToLocation.Size = new System.Drawing.Size(206, 6);
            this.dgvToLocation.TabIndex = 359;
            this.dgvToLocation.Visible = false;
            this.dgvToLocation.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvToLocation_DataBindingComplete);
            this.dgvToLocation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvToLocation_KeyDown);
            // 
            // dgvFromLocation
            // 
            this.dgvFromLocation.AllowUserToAddRows = false;
            this.dgvFromLocation.AllowUserToDeleteRows = false;
            this.dgvFromLocation.AllowUserToResizeRows = false;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFromLocation.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle17;
            this.dgvFromLocation.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvFromLocation.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvFromLocation.BackgroundColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle18.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFromLocation.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle18;
            this.dgvFromLocation.ColumnHeadersHeight = 30;
            this.dgvFromLocation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFromLocation.DefaultCellStyle = dataGridViewCellStyle19;
            this.dgvFromLocation.EnableHeadersVisualStyles = false;
            this.dgvFromLocation.Location = new System.Drawing.Point(408, 502);
            this.dgvFromLocation.Name = "dgvFromLocation";
            this.dgvFromLocation.ReadOnly = true;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle20.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFromLocation.RowHeadersDefaultCellStyle = dataGridViewCellStyle20;
            this.dgvFromLocation.RowHeadersWidth = 20;
            this.dgvFromLocation.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle21.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFromLocation.RowsDefaultCellStyle = dataGridViewCellStyle21;
            this.dgvFromLocation.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFromLocation.Size = new System.Drawing.Size(207, 7);
            this.dgvFromLocation.TabIndex = 358;
            this.dgvFromLocation.Visible = false;
            this.dgvFromLocation.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvFromLocation_DataBindingComplete);
            this.dgvFromLocation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvFromLocation_KeyDown);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label44.ForeColor = System.Drawing.Color.Black;
            this.label44.Location = new System.Drawing.Point(10, 33);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(44, 17);
            this.label44.TabIndex = 361;
            this.label44.Text = "FIRM";
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbFIRM.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbFIRM.DisplayMember = "City_Name";
            this.cmbFIRM.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFIRM.FormattingEnabled = true;
            this.cmbFIRM.Location = new System.Drawing.Point(149, 28);
            this.cmbFIRM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbFIRM.MaxLength = 110;
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.Size = new System.Drawing.Size(358, 27);
            this.cmbFIRM.TabIndex = 1;
            this.cmbFIRM.ValueMember = "City_Name";
            this.cmbFIRM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFIRM_KeyDown);
            this.cmbFIRM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFIRM_KeyPress);
            // 
            // VIEWPRINTCONSIGNMENT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(990, 512);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.dgvToLocation);
            this.Controls.Add(this.dgvFromLocation);
            this.Controls.Add(this.dgvDestinationList);
            this.Controls.Add(this.dgvSourceList);
            this.Controls.Add(this.btnSEARCH);
            this.Controls.Add(this.dgvCONSIGNMENT);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtINVOICENO);
            this.Controls.Add(this.txtTOLOCATION);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtFROMLOCATION);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtDESTINATIONID);
            this.Controls.Add(this.txtDESTINATIONNAME);
            this.Controls.Add(this.txtSOURCEID);
            this.Controls.Add(this.txtSOURCENAME);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "VIEWPRINTCONSIGNMENT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VIEW/PRINT CONSIGNMENT";
            this.Load += new System.EventHandler(this.VIEWPRINTCONSIGNMENT_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VIEWPRINTCONSIGNMENT_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCONSIGNMENT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDestinationList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSourceList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvToLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFromLocation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.TextBox txtDESTINATIONID;
        public System.Windows.Forms.TextBox txtDESTINATIONNAME;
        private System.Windows.Forms.TextBox txtSOURCEID;
        public System.Windows.Forms.TextBox txtSOURCENAME;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtTOLOCATION;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox txtFROMLOCATION;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtINVOICENO;
        private System.Windows.Forms.DataGridView dgvCONSIGNMENT;
        private System.Windows.Forms.Button btnSEARCH;
        private System.Windows.Forms.DataGridView dgvDestinationList;
        private System.Windows.Forms.DataGridView dgvSourceList;
        private System.Windows.Forms.DataGridView dgvToLocation;
        private System.Windows.Forms.DataGridView dgvFromLocation;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.ComboBox cmbFIRM;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.DataGridViewImageColumn Column1;
        private System.Windows.Forms.DataGridViewImageColumn Column2;
    }
}
