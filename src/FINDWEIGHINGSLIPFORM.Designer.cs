namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class FINDWEIGHINGSLIPFORM
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FINDWEIGHINGSLIPFORM));
            this.maskedTBWSToDate = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBWSFromDate = new System.Windows.Forms.MaskedTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtTORSTNO = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtFROMRSTNO = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.dgvWSREPORT = new System.Windows.Forms.DataGridView();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column20 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnPRINT = new System.Windows.Forms.Button();
            this.btnVIEW = new System.Windows.Forms.Button();
            this.btnRAWPRINT = new System.Windows.Forms.Button();
            this.btnEXCEL = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtTOCHALLANNO = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtFROMCHALLANNO = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbtnCHALLAN = new System.Windows.Forms.RadioButton();
            this.rbtnRST = new System.Windows.Forms.RadioButton();
            this.btnGENERATEPDF = new System.Windows.Forms.Button();
            this.chkIIS = new System.Windows.Forms.CheckBox();
            this.cmbENTRYROUTE = new System.Windows.Forms.ComboBox();
            this.maskedEntryDate = new System.Windows.Forms.MaskedTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWSREPORT)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // maskedTBWSToDate
            // 
            this.maskedTBWSToDate.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTBWSToDate.Location = new System.Drawing.Point(133, 57);
            this.maskedTBWSToDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.maskedTBWSToDate.Mask = "00/00/0000";
            this.maskedTBWSToDate.Name = "maskedTBWSToDate";
            this.maskedTBWSToDate.Size = new System.Drawing.Size(149, 26);
            this.maskedTBWSToDate.TabIndex = 2;
            this.maskedTBWSToDate.ValidatingType = typeof(System.DateTime);
            // 
            // maskedTBWSFromDate
            // 
            this.maskedTBWSFromDate.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTBWSFromDate.Location = new System.Drawing.Point(133, 29);
            this.maskedTBWSFromDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.maskedTBWSFromDate.Mask = "00/00/0000";
            this.maskedTBWSFromDate.Name = "maskedTBWSFromDate";
            this.maskedTBWSFromDate.Size = new System.Drawing.Size(149, 26);
            this.maskedTBWSFromDate.TabIndex = 1;
            this.maskedTBWSFromDate.ValidatingType = typeof(System.DateTime);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(34, 116);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(93, 19);
            this.label4.TabIndex = 588;
            this.label4.Text = "TO RST NO.";
            // 
            // txtTORSTNO
            // 
            this.txtTORSTNO.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTORSTNO.Location = new System.Drawing.Point(133, 113);
            this.txtTORSTNO.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTORSTNO.MaxLength = 14;
            this.txtTORSTNO.Name = "txtTORSTNO";
            this.txtTORSTNO.Size = new System.Drawing.Size(149, 26);
            this.txtTORSTNO.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(10, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(117, 19);
            this.label3.TabIndex = 587;
            this.label3.Text = "FROM RST NO.";
            // 
            // txtFROMRSTNO
            // 
            this.txtFROMRSTNO.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFROMRSTNO.Location = new System.Drawing.Point(133, 85);
            this.txtFROMRSTNO.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtFROMRSTNO.MaxLength = 14;
            this.txtFROMRSTNO.Name = "txtFROMRSTNO";
            this.txtFROMRSTNO.Size = new System.Drawing.Size(149, 26);
            this.txtFROMRSTNO.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(55, 61);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 17);
            this.label5.TabIndex = 586;
            this.label5.Text = "TO  DATE";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(37, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 17);
            this.label2.TabIndex = 585;
            this.label2.Text = "FROM DATE";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1345, 25);
            this.toolStrip1.TabIndex = 589;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new System.Drawing.Size(23, 22);
            this.toolStripClose.Text = "toolStripButton1";
            this.toolStripClose.ToolTipText = "Close";
            this.toolStripClose.Click += new System.EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.new_icon;
            this.toolStripNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new System.Drawing.Size(23, 22);
            this.toolStripNew.Text = "toolStripButton2";
            this.toolStripNew.ToolTipText = "New";
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new System.Drawing.Size(23, 22);
            this.toolStripAlert.Text = "toolStripButton3";
            this.toolStripAlert.ToolTipText = "Alert";
            this.toolStripAlert.Visible = false;
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new System.Drawing.Size(23, 22);
            this.toolStripPrint.Text = "toolStripButton4";
            this.toolStripPrint.ToolTipText = "Print";
            this.toolStripPrint.Visible = false;
            // 
            // dgvWSREPORT
            // 
            this.dgvWSREPORT.AllowUserToAddRows = false;
            this.dgvWSREPORT.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Century Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvWSREPORT.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvWSREPORT.BackgroundColor = System.Drawing.SystemColors.Menu;
            this.dgvWSREPORT.ColumnHeadersHeight = 45;
            this.dgvWSREPORT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvWSREPORT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column9,
            this.Column13,
            this.Column1,
            this.Column11,
            this.Column2,
            this.Column12,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column10,
            this.Column20});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Century Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Yellow;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvWSREPORT.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvWSREPORT.Location = new System.Drawing.Point(3, 144);
            this.dgvWSREPORT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgvWSREPORT.Name = "dgvWSREPORT";
            this.dgvWSREPORT.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Century Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvWSREPORT.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Ivory;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Yellow;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvWSREPORT.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvWSREPORT.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.Ivory;
            this.dgvWSREPORT.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvWSREPORT.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgvWSREPORT.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Black;
            this.dgvWSREPORT.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Yellow;
            this.dgvWSREPORT.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvWSREPORT.Size = new System.Drawing.Size(1339, 480);
            this.dgvWSREPORT.TabIndex = 12;
            this.dgvWSREPORT.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvWSREPORT_CellContentClick);
            this.dgvWSREPORT.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvWSREPORT_CellEnter);
            this.dgvWSREPORT.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvWSREPORT_CellMouseDown);
            this.dgvWSREPORT.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvWSREPORT_CellPainting);
            this.dgvWSREPORT.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvWSREPORT_DataBindingComplete);
            this.dgvWSREPORT.Enter += new System.EventHandler(this.dgvWSREPORT_Enter);
            this.dgvWSREPORT.Leave += new System.EventHandler(this.dgvWSREPORT_Leave);
            // 
            // Column9
            // 
            this.Column9.HeaderText = "WS ID";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Visible = false;
            // 
            // Column13
            // 
            this.Column13.HeaderText = "WB Name";
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            this.Column13.Visible = false;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "RST No.";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 90;
            // 
            // Column11
            // 
            this.Column11.HeaderText = "Challan No.";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Vehicle No.";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 125;
            // 
            // Column12
            // 
            this.Column12.HeaderText = "Vehicle Owner";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            this.Column12.Width = 160;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Customer";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 220;
            // 
            // Column4
            // 
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Yellow;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.Column4.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column4.HeaderText = "Gross Wt.";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 90;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Tare Wt.";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 90;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Net Wt.";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 90;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Date";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Time";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 80;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "Show";
            this.Column10.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.view_icon;
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Width = 55;
            // 
            // Column20
            // 
            this.Column20.HeaderText = "Remove";
            this.Column20.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.delete_dgv_icon;
            this.Column20.Name = "Column20";
            this.Column20.ReadOnly = true;
            this.Column20.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column20.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column20.Width = 80;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "Show";
            this.dataGridViewImageColumn1.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.view_icon;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Width = 55;
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.HeaderText = "Remove";
            this.dataGridViewImageColumn2.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.delete_dgv_icon;
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn2.Width = 80;
            // 
            // btnPRINT
            // 
            this.btnPRINT.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnPRINT.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPRINT.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.print;
            this.btnPRINT.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPRINT.Location = new System.Drawing.Point(707, 89);
            this.btnPRINT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPRINT.Name = "btnPRINT";
            this.btnPRINT.Size = new System.Drawing.Size(85, 50);
            this.btnPRINT.TabIndex = 12;
            this.btnPRINT.Text = "&PRINT";
            this.btnPRINT.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnPRINT.UseVisualStyleBackColor = false;
            this.btnPRINT.Click += new System.EventHandler(this.btnPRINT_Click);
            // 
            // btnVIEW
            // 
            this.btnVIEW.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnVIEW.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVIEW.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.view_icon;
            this.btnVIEW.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnVIEW.Location = new System.Drawing.Point(623, 89);
            this.btnVIEW.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnVIEW.Name = "btnVIEW";
            this.btnVIEW.Size = new System.Drawing.Size(85, 50);
            this.btnVIEW.TabIndex = 11;
            this.btnVIEW.Text = "&VIEW";
            this.btnVIEW.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnVIEW.UseVisualStyleBackColor = false;
            this.btnVIEW.Click += new System.EventHandler(this.btnVIEW_Click);
            // 
            // btnRAWPRINT
            // 
            this.btnRAWPRINT.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnRAWPRINT.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRAWPRINT.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.print;
            this.btnRAWPRINT.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRAWPRINT.Location = new System.Drawing.Point(791, 89);
            this.btnRAWPRINT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnRAWPRINT.Name = "btnRAWPRINT";
            this.btnRAWPRINT.Size = new System.Drawing.Size(100, 50);
            this.btnRAWPRINT.TabIndex = 13;
            this.btnRAWPRINT.Text = "&RAW PRINT";
            this.btnRAWPRINT.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRAWPRINT.UseVisualStyleBackColor = false;
            this.btnRAWPRINT.Click += new System.EventHandler(this.btnRAWPRINT_Click);
            // 
            // btnEXCEL
            // 
            this.btnEXCEL.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnEXCEL.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEXCEL.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.excel_icon;
            this.btnEXCEL.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnEXCEL.Location = new System.Drawing.Point(890, 89);
            this.btnEXCEL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnEXCEL.Name = "btnEXCEL";
            this.btnEXCEL.Size = new System.Drawing.Size(85, 50);
            this.btnEXCEL.TabIndex = 14;
            this.btnEXCEL.Text = "&EXCEL";
            this.btnEXCEL.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnEXCEL.UseVisualStyleBackColor = false;
            this.btnEXCEL.Click += new System.EventHandler(this.btnEXCEL_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(316, 116);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(134, 19);
            this.label1.TabIndex = 595;
            this.label1.Text = "TO CHALLAN NO.";
            // 
            // txtTOCHALLANNO
            // 
            this.txtTOCHALLANNO.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTOCHALLANNO.Location = new System.Drawing.Point(456, 113);
            this.txtTOCHALLANNO.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTOCHALLANNO.MaxLength = 14;
            this.txtTOCHALLANNO.Name = "txtTOCHALLANNO";
            this.txtTOCHALLANNO.Size = new System.Drawing.Size(149, 26);
            this.txtTOCHALLANNO.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(292, 88);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(158, 19);
            this.label6.TabIndex = 594;
            this.label6.Text = "FROM CHALLAN NO.";
            // 
            // txtFROMCHALLANNO
            // 
            this.txtFROMCHALLANNO.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFROMCHALLANNO.Location = new System.Drawing.Point(456, 85);
            this.txtFROMCHALLANNO.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtFROMCHALLANNO.MaxLength = 14;
            this.txtFROMCHALLANNO.Name = "txtFROMCHALLANNO";
            this.txtFROMCHALLANNO.Size = new System.Drawing.Size(149, 26);
            this.txtFROMCHALLANNO.TabIndex = 5;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbtnCHALLAN);
            this.groupBox1.Controls.Add(this.rbtnRST);
            this.groupBox1.Location = new System.Drawing.Point(296, 26);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(309, 56);
            this.groupBox1.TabIndex = 596;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Grouping";
            // 
            // rbtnCHALLAN
            // 
            this.rbtnCHALLAN.AutoSize = true;
            this.rbtnCHALLAN.Location = new System.Drawing.Point(188, 23);
            this.rbtnCHALLAN.Name = "rbtnCHALLAN";
            this.rbtnCHALLAN.Size = new System.Drawing.Size(96, 24);
            this.rbtnCHALLAN.TabIndex = 1;
            this.rbtnCHALLAN.Text = "CHALLAN";
            this.rbtnCHALLAN.UseVisualStyleBackColor = true;
            // 
            // rbtnRST
            // 
            this.rbtnRST.AutoSize = true;
            this.rbtnRST.Checked = true;
            this.rbtnRST.Location = new System.Drawing.Point(48, 23);
            this.rbtnRST.Name = "rbtnRST";
            this.rbtnRST.Size = new System.Drawing.Size(48, 24);
            this.rbtnRST.TabIndex = 0;
            this.rbtnRST.TabStop = true;
            this.rbtnRST.Text = "RST";
            this.rbtnRST.UseVisualStyleBackColor = true;
            // 
            // btnGENERATEPDF
            // 
            this.btnGENERATEPDF.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnGENERATEPDF.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGENERATEPDF.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.PDF_ICON;
            this.btnGENERATEPDF.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnGENERATEPDF.Location = new System.Drawing.Point(974, 89);
            this.btnGENERATEPDF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGENERATEPDF.Name = "btnGENERATEPDF";
            this.btnGENERATEPDF.Size = new System.Drawing.Size(127, 50);
            this.btnGENERATEPDF.TabIndex = 15;
            this.btnGENERATEPDF.Text = "&GENERATE PDF";
            this.btnGENERATEPDF.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnGENERATEPDF.UseVisualStyleBackColor = false;
            this.btnGENERATEPDF.Click += new System.EventHandler(this.btnGENERATEPDF_Click);
            // 
            // chkIIS
            // 
            this.chkIIS.AutoSize = true;
            this.chkIIS.Location = new System.Drawing.Point(883, 60);
            this.chkIIS.Name = "chkIIS";
            this.chkIIS.Size = new System.Drawing.Size(45, 24);
            this.chkIIS.TabIndex = 9;
            this.chkIIS.Text = "IIS";
            this.chkIIS.UseVisualStyleBackColor = true;
            // 
            // cmbENTRYROUTE
            // 
            this.cmbENTRYROUTE.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbENTRYROUTE.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbENTRYROUTE.FormattingEnabled = true;
            this.cmbENTRYROUTE.Location = new System.Drawing.Point(724, 29);
            this.cmbENTRYROUTE.Name = "cmbENTRYROUTE";
            this.cmbENTRYROUTE.Size = new System.Drawing.Size(377, 28);
            this.cmbENTRYROUTE.TabIndex = 7;
            // 
            // maskedEntryDate
            // 
            this.maskedEntryDate.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedEntryDate.Location = new System.Drawing.Point(724, 59);
            this.maskedEntryDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.maskedEntryDate.Mask = "00/00/0000";
            this.maskedEntryDate.Name = "maskedEntryDate";
            this.maskedEntryDate.Size = new System.Drawing.Size(151, 26);
            this.maskedEntryDate.TabIndex = 8;
            this.maskedEntryDate.ValidatingType = typeof(System.DateTime);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(622, 63);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(96, 17);
            this.label7.TabIndex = 600;
            this.label7.Text = "ENTRY DATE";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(611, 34);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(107, 17);
            this.label8.TabIndex = 601;
            this.label8.Text = "ENTRY ROUTE";
            // 
            // FINDWEIGHINGSLIPFORM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1345, 628);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.maskedEntryDate);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmbENTRYROUTE);
            this.Controls.Add(this.chkIIS);
            this.Controls.Add(this.btnGENERATEPDF);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtTOCHALLANNO);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtFROMCHALLANNO);
            this.Controls.Add(this.btnEXCEL);
            this.Controls.Add(this.btnRAWPRINT);
            this.Controls.Add(this.btnPRINT);
            this.Controls.Add(this.btnVIEW);
            this.Controls.Add(this.dgvWSREPORT);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.maskedTBWSToDate);
            this.Controls.Add(this.maskedTBWSFromDate);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtTORSTNO);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtFROMRSTNO);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Font = new System.Drawing.Font("Century Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "FINDWEIGHINGSLIPFORM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FIND WEIGHING SLIP(SHOW/PRINT)";
            this.Load += new System.EventHandler(this.FINDWEIGHINGSLIPFORM_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FINDWEIGHINGSLIPFORM_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWSREPORT)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.MaskedTextBox maskedTBWSToDate;
        public System.Windows.Forms.MaskedTextBox maskedTBWSFromDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtTORSTNO;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtFROMRSTNO;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.DataGridView dgvWSREPORT;
        private System.Windows.Forms.Button btnVIEW;
        private System.Windows.Forms.Button btnPRINT;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private System.Windows.Forms.Button btnRAWPRINT;
        private System.Windows.Forms.Button btnEXCEL;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtTOCHALLANNO;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtFROMCHALLANNO;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbtnCHALLAN;
        private System.Windows.Forms.RadioButton rbtnRST;
        private System.Windows.Forms.Button btnGENERATEPDF;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewImageColumn Column10;
        private System.Windows.Forms.DataGridViewImageColumn Column20;
        private System.Windows.Forms.CheckBox chkIIS;
        private System.Windows.Forms.ComboBox cmbENTRYROUTE;
        public System.Windows.Forms.MaskedTextBox maskedEntryDate;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
    }
}
