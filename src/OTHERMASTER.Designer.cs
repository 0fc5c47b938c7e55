namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class OTHERMASTER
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OTHERMASTER));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.tabOTHERMASTER = new System.Windows.Forms.TabControl();
            this.tbEMPLOYEETYPEMASTER = new System.Windows.Forms.TabPage();
            this.dgvPERMIT = new System.Windows.Forms.DataGridView();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbEMPLOYEETYPE = new System.Windows.Forms.ComboBox();
            this.tbDBHEADMASTER = new System.Windows.Forms.TabPage();
            this.dgvDBHEAD = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbDBHEAD = new System.Windows.Forms.ComboBox();
            this.tbTRIPTYPEMASTER = new System.Windows.Forms.TabPage();
            this.dgvTRIPHEAD = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn2 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbTRIPHEAD = new System.Windows.Forms.ComboBox();
            this.tbDAYTRIP = new System.Windows.Forms.TabPage();
            this.dgvDAYTRIP = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn3 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbDAYTRIP = new System.Windows.Forms.ComboBox();
            this.tbPDBILLTYPE = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbTYPE = new System.Windows.Forms.ComboBox();
            this.dgvPBTYPE = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn4 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbTYPENAME = new System.Windows.Forms.ComboBox();
            this.tbEXCELGENMETHOD = new System.Windows.Forms.TabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbEXCELGENFORMTYPE = new System.Windows.Forms.ComboBox();
            this.dgvEXCELGENTYPE = new System.Windows.Forms.DataGridView();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbEXCELGENMETHODTYPE = new System.Windows.Forms.ComboBox();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn5 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.toolStrip1.SuspendLayout();
            this.tabOTHERMASTER.SuspendLayout();
            this.tbEMPLOYEETYPEMASTER.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPERMIT)).BeginInit();
            this.tbDBHEADMASTER.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDBHEAD)).BeginInit();
            this.tbTRIPTYPEMASTER.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTRIPHEAD)).BeginInit();
            this.tbDAYTRIP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDAYTRIP)).BeginInit();
            this.tbPDBILLTYPE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPBTYPE)).BeginInit();
            this.tbEXCELGENMETHOD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEXCELGENTYPE)).BeginInit();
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
            this.toolStrip1.Size = new System.Drawing.Size(609, 25);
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
            // tabOTHERMASTER
            // 
            this.tabOTHERMASTER.Controls.Add(this.tbEMPLOYEETYPEMASTER);
            this.tabOTHERMASTER.Controls.Add(this.tbDBHEADMASTER);
            this.tabOTHERMASTER.Controls.Add(this.tbTRIPTYPEMASTER);
            this.tabOTHERMASTER.Controls.Add(this.tbDAYTRIP);
            this.tabOTHERMASTER.Controls.Add(this.tbPDBILLTYPE);
            this.tabOTHERMASTER.Controls.Add(this.tbEXCELGENMETHOD);
            this.tabOTHERMASTER.Location = new System.Drawing.Point(8, 37);
            this.tabOTHERMASTER.Name = "tabOTHERMASTER";
            this.tabOTHERMASTER.SelectedIndex = 0;
            this.tabOTHERMASTER.Size = new System.Drawing.Size(592, 266);
            this.tabOTHERMASTER.TabIndex = 29;
            this.tabOTHERMASTER.SelectedIndexChanged += new System.EventHandler(this.tabOTHERMASTER_SelectedIndexChanged);
            // 
            // tbEMPLOYEETYPEMASTER
            // 
            this.tbEMPLOYEETYPEMASTER.Controls.Add(this.dgvPERMIT);
            this.tbEMPLOYEETYPEMASTER.Controls.Add(this.label1);
            this.tbEMPLOYEETYPEMASTER.Controls.Add(this.cmbEMPLOYEETYPE);
            this.tbEMPLOYEETYPEMASTER.Location = new System.Drawing.Point(4, 23);
            this.tbEMPLOYEETYPEMASTER.Name = "tbEMPLOYEETYPEMASTER";
            this.tbEMPLOYEETYPEMASTER.Padding = new System.Windows.Forms.Padding(3);
            this.tbEMPLOYEETYPEMASTER.Size = new System.Drawing.Size(584, 239);
            this.tbEMPLOYEETYPEMASTER.TabIndex = 0;
            this.tbEMPLOYEETYPEMASTER.Text = "EMPLOYEE TYPE";
            this.tbEMPLOYEETYPEMASTER.UseVisualStyleBackColor = true;
            // 
            // dgvPERMIT
            // 
            this.dgvPERMIT.AllowUserToAddRows = false;
            this.dgvPERMIT.AllowUserToDeleteRows = false;
            this.dgvPERMIT.AllowUserToResizeRows = false;
            this.dgvPERMIT.BackgroundColor = System.Drawing.Color.White;
            this.dgvPERMIT.ColumnHeadersHeight = 30;
            this.dgvPERMIT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPERMIT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column2,
            this.Column3,
            this.Column1});
            this.dgvPERMIT.EnableHeadersVisualStyles = false;
            this.dgvPERMIT.Location = new System.Drawing.Point(76, 61);
            this.dgvPERMIT.Name = "dgvPERMIT";
            this.dgvPERMIT.Size = new System.Drawing.Size(426, 172);
            this.dgvPERMIT.TabIndex = 2;
            this.dgvPERMIT.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPERMIT_CellContentClick);
            this.dgvPERMIT.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvPERMIT_DataBindingComplete);
            // 
            // Column2
            // 
            this.Column2.HeaderText = "TYPE ID";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column2.Visible = false;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "EMPLOYEE TYPE";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column3.Width = 250;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "REMOVE";
            this.Column1.Name = "Column1";
            this.Column1.Text = "REMOVE";
            this.Column1.UseColumnTextForButtonValue = true;
            this.Column1.Width = 65;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(116, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "EMPLOYEE TYPE";
            // 
            // cmbEMPLOYEETYPE
            // 
            this.cmbEMPLOYEETYPE.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbEMPLOYEETYPE.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbEMPLOYEETYPE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbEMPLOYEETYPE.FormattingEnabled = true;
            this.cmbEMPLOYEETYPE.Location = new System.Drawing.Point(254, 17);
            this.cmbEMPLOYEETYPE.MaxLength = 28;
            this.cmbEMPLOYEETYPE.Name = "cmbEMPLOYEETYPE";
            this.cmbEMPLOYEETYPE.Size = new System.Drawing.Size(180, 25);
            this.cmbEMPLOYEETYPE.TabIndex = 1;
            // 
            // tbDBHEADMASTER
            // 
            this.tbDBHEADMASTER.Controls.Add(this.dgvDBHEAD);
            this.tbDBHEADMASTER.Controls.Add(this.label2);
            this.tbDBHEADMASTER.Controls.Add(this.cmbDBHEAD);
            this.tbDBHEADMASTER.Location = new System.Drawing.Point(4, 23);
            this.tbDBHEADMASTER.Name = "tbDBHEADMASTER";
            this.tbDBHEADMASTER.Padding = new System.Windows.Forms.Padding(3);
            this.tbDBHEADMASTER.Size = new System.Drawing.Size(584, 239);
            this.tbDBHEADMASTER.TabIndex = 1;
            this.tbDBHEADMASTER.Text = "DAYBOOK HEAD TYPE";
            this.tbDBHEADMASTER.UseVisualStyleBackColor = true;
            // 
            // dgvDBHEAD
            // 
            this.dgvDBHEAD.AllowUserToAddRows = false;
            this.dgvDBHEAD.AllowUserToDeleteRows = false;
            this.dgvDBHEAD.AllowUserToResizeRows = false;
            this.dgvDBHEAD.BackgroundColor = System.Drawing.Color.White;
            this.dgvDBHEAD.ColumnHeadersHeight = 30;
            this.dgvDBHEAD.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDBHEAD.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewButtonColumn1});
            this.dgvDBHEAD.EnableHeadersVisualStyles = false;
            this.dgvDBHEAD.Location = new System.Drawing.Point(73, 61);
            this.dgvDBHEAD.Name = "dgvDBHEAD";
            this.dgvDBHEAD.Size = new System.Drawing.Size(426, 172);
            this.dgvDBHEAD.TabIndex = 5;
            this.dgvDBHEAD.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDBHEAD_CellContentClick);
            this.dgvDBHEAD.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvDBHEAD_DataBindingComplete);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "TYPE ID";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "DAYBOOK HEAD";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 250;
            // 
            // dataGridViewButtonColumn1
            // 
            this.dataGridViewButtonColumn1.HeaderText = "REMOVE";
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.Text = "REMOVE";
            this.dataGridViewButtonColumn1.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn1.Width = 65;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(113, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 17);
            this.label2.TabIndex = 3;
            this.label2.Text = "DAYBOOK HEAD";
            // 
            // cmbDBHEAD
            // 
            this.cmbDBHEAD.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbDBHEAD.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbDBHEAD.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDBHEAD.FormattingEnabled = true;
            this.cmbDBHEAD.Location = new System.Drawing.Point(251, 17);
            this.cmbDBHEAD.MaxLength = 28;
            this.cmbDBHEAD.Name = "cmbDBHEAD";
            this.cmbDBHEAD.Size = new System.Drawing.Size(180, 25);
            this.cmbDBHEAD.TabIndex = 4;
            // 
            // tbTRIPTYPEMASTER
            // 
            this.tbTRIPTYPEMASTER.Controls.Add(this.dgvTRIPHEAD);
            this.tbTRIPTYPEMASTER.Controls.Add(this.label3);
            this.tbTRIPTYPEMASTER.Controls.Add(this.cmbTRIPHEAD);
            this.tbTRIPTYPEMASTER.Location = new System.Drawing.Point(4, 23);
            this.tbTRIPTYPEMASTER.Name = "tbTRIPTYPEMASTER";
            this.tbTRIPTYPEMASTER.Padding = new System.Windows.Forms.Padding(3);
            this.tbTRIPTYPEMASTER.Size = new System.Drawing.Size(584, 239);
            this.tbTRIPTYPEMASTER.TabIndex = 2;
            this.tbTRIPTYPEMASTER.Text = "TRIP TYPE";
            this.tbTRIPTYPEMASTER.UseVisualStyleBackColor = true;
            // 
            // dgvTRIPHEAD
            // 
            this.dgvTRIPHEAD.AllowUserToAddRows = false;
            this.dgvTRIPHEAD.AllowUserToDeleteRows = false;
            this.dgvTRIPHEAD.AllowUserToResizeRows = false;
            this.dgvTRIPHEAD.BackgroundColor = System.Drawing.Color.White;
            this.dgvTRIPHEAD.ColumnHeadersHeight = 30;
            this.dgvTRIPHEAD.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvTRIPHEAD.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewButtonColumn2});
            this.dgvTRIPHEAD.EnableHeadersVisualStyles = false;
            this.dgvTRIPHEAD.Location = new System.Drawing.Point(75, 61);
            this.dgvTRIPHEAD.Name = "dgvTRIPHEAD";
            this.dgvTRIPHEAD.Size = new System.Drawing.Size(426, 172);
            this.dgvTRIPHEAD.TabIndex = 8;
            this.dgvTRIPHEAD.TabStop = false;
            this.dgvTRIPHEAD.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTRIPHEAD_CellContentClick);
            this.dgvTRIPHEAD.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvTRIPHEAD_DataBindingComplete);
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "TYPE ID";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Visible = false;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "TRIP HEAD";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn4.Width = 250;
            // 
            // dataGridViewButtonColumn2
            // 
            this.dataGridViewButtonColumn2.HeaderText = "REMOVE";
            this.dataGridViewButtonColumn2.Name = "dataGridViewButtonColumn2";
            this.dataGridViewButtonColumn2.Text = "REMOVE";
            this.dataGridViewButtonColumn2.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn2.Width = 65;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(115, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 17);
            this.label3.TabIndex = 6;
            this.label3.Text = "TRIP TYPE";
            // 
            // cmbTRIPHEAD
            // 
            this.cmbTRIPHEAD.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbTRIPHEAD.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbTRIPHEAD.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTRIPHEAD.FormattingEnabled = true;
            this.cmbTRIPHEAD.Location = new System.Drawing.Point(253, 17);
            this.cmbTRIPHEAD.MaxLength = 28;
            this.cmbTRIPHEAD.Name = "cmbTRIPHEAD";
            this.cmbTRIPHEAD.Size = new System.Drawing.Size(180, 25);
            this.cmbTRIPHEAD.TabIndex = 7;
            // 
            // tbDAYTRIP
            // 
            this.tbDAYTRIP.Controls.Add(this.dgvDAYTRIP);
            this.tbDAYTRIP.Controls.Add(this.label4);
            this.tbDAYTRIP.Controls.Add(this.cmbDAYTRIP);
            this.tbDAYTRIP.Location = new System.Drawing.Point(4, 23);
            this.tbDAYTRIP.Name = "tbDAYTRIP";
            this.tbDAYTRIP.Padding = new System.Windows.Forms.Padding(3);
            this.tbDAYTRIP.Size = new System.Drawing.Size(584, 239);
            this.tbDAYTRIP.TabIndex = 3;
            this.tbDAYTRIP.Text = "DAY TRIP";
            this.tbDAYTRIP.UseVisualStyleBackColor = true;
            // 
            // dgvDAYTRIP
            // 
            this.dgvDAYTRIP.AllowUserToAddRows = false;
            this.dgvDAYTRIP.AllowUserToDeleteRows = false;
            this.dgvDAYTRIP.AllowUserToResizeRows = false;
            this.dgvDAYTRIP.BackgroundColor = System.Drawing.Color.White;
            this.dgvDAYTRIP.ColumnHeadersHeight = 30;
            this.dgvDAYTRIP.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDAYTRIP.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewButtonColumn3});
            this.dgvDAYTRIP.EnableHeadersVisualStyles = false;
            this.dgvDAYTRIP.Location = new System.Drawing.Point(76, 61);
            this.dgvDAYTRIP.Name = "dgvDAYTRIP";
            this.dgvDAYTRIP.Size = new System.Drawing.Size(426, 172);
            this.dgvDAYTRIP.TabIndex = 10;
            this.dgvDAYTRIP.TabStop = false;
            this.dgvDAYTRIP.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDAYTRIP_CellContentClick);
            this.dgvDAYTRIP.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvDAYTRIP_DataBindingComplete);
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "TYPE ID";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn5.Visible = false;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "DAY TRIP";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn6.Width = 250;
            // 
            // dataGridViewButtonColumn3
            // 
            this.dataGridViewButtonColumn3.HeaderText = "REMOVE";
            this.dataGridViewButtonColumn3.Name = "dataGridViewButtonColumn3";
            this.dataGridViewButtonColumn3.Text = "REMOVE";
            this.dataGridViewButtonColumn3.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn3.Width = 65;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(116, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 17);
            this.label4.TabIndex = 9;
            this.label4.Text = "DAY TRIP";
            // 
            // cmbDAYTRIP
            // 
            this.cmbDAYTRIP.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbDAYTRIP.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbDAYTRIP.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDAYTRIP.FormattingEnabled = true;
            this.cmbDAYTRIP.Location = new System.Drawing.Point(254, 17);
            this.cmbDAYTRIP.MaxLength = 28;
            this.cmbDAYTRIP.Name = "cmbDAYTRIP";
            this.cmbDAYTRIP.Size = new System.Drawing.Size(180, 25);
            this.cmbDAYTRIP.TabIndex = 9;
            // 
            // tbPDBILLTYPE
            // 
            this.tbPDBILLTYPE.Controls.Add(this.label6);
            this.tbPDBILLTYPE.Controls.Add(this.cmbTYPE);
            this.tbPDBILLTYPE.Controls.Add(this.dgvPBTYPE);
            this.tbPDBILLTYPE.Controls.Add(this.label5);
            this.tbPDBILLTYPE.Controls.Add(this.cmbTYPENAME);
            this.tbPDBILLTYPE.Location = new System.Drawing.Point(4, 23);
            this.tbPDBILLTYPE.Name = "tbPDBILLTYPE";
            this.tbPDBILLTYPE.Padding = new System.Windows.Forms.Padding(3);
            this.tbPDBILLTYPE.Size = new System.Drawing.Size(584, 239);
            this.tbPDBILLTYPE.TabIndex = 4;
            this.tbPDBILLTYPE.Text = "PRODUCT/BILL/ACCOUNT TYPE";
            this.tbPDBILLTYPE.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(116, 48);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 17);
            this.label6.TabIndex = 14;
            this.label6.Text = "TYPE";
            // 
            // cmbTYPE
            // 
            this.cmbTYPE.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbTYPE.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbTYPE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTYPE.FormattingEnabled = true;
            this.cmbTYPE.Items.AddRange(new object[] {
            "PRODUCT",
            "BILL",
            "BANK ACCOUNT"});
            this.cmbTYPE.Location = new System.Drawing.Point(254, 45);
            this.cmbTYPE.MaxLength = 28;
            this.cmbTYPE.Name = "cmbTYPE";
            this.cmbTYPE.Size = new System.Drawing.Size(133, 25);
            this.cmbTYPE.TabIndex = 13;
            this.cmbTYPE.Text = "PRODUCT";
            this.cmbTYPE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTYPE_KeyDown);
            this.cmbTYPE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTYPE_KeyPress);
            // 
            // dgvPBTYPE
            // 
            this.dgvPBTYPE.AllowUserToAddRows = false;
            this.dgvPBTYPE.AllowUserToDeleteRows = false;
            this.dgvPBTYPE.AllowUserToResizeRows = false;
            this.dgvPBTYPE.BackgroundColor = System.Drawing.Color.White;
            this.dgvPBTYPE.ColumnHeadersHeight = 30;
            this.dgvPBTYPE.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPBTYPE.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8,
            this.Column4,
            this.dataGridViewButtonColumn4});
            this.dgvPBTYPE.EnableHeadersVisualStyles = false;
            this.dgvPBTYPE.Location = new System.Drawing.Point(77, 74);
            this.dgvPBTYPE.Name = "dgvPBTYPE";
            this.dgvPBTYPE.Size = new System.Drawing.Size(426, 153);
            this.dgvPBTYPE.TabIndex = 14;
            this.dgvPBTYPE.TabStop = false;
            this.dgvPBTYPE.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPBTYPE_CellContentClick);
            this.dgvPBTYPE.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvPBTYPE_DataBindingComplete);
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.HeaderText = "TYPE ID";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn7.Visible = false;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.HeaderText = "TYPE NAME";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn8.Width = 200;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "TYPE";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 90;
            // 
            // dataGridViewButtonColumn4
            // 
            this.dataGridViewButtonColumn4.HeaderText = "REMOVE";
            this.dataGridViewButtonColumn4.Name = "dataGridViewButtonColumn4";
            this.dataGridViewButtonColumn4.Text = "REMOVE";
            this.dataGridViewButtonColumn4.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn4.Width = 65;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(116, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 17);
            this.label5.TabIndex = 11;
            this.label5.Text = "TYPE NAME";
            // 
            // cmbTYPENAME
            // 
            this.cmbTYPENAME.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbTYPENAME.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbTYPENAME.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTYPENAME.FormattingEnabled = true;
            this.cmbTYPENAME.Location = new System.Drawing.Point(254, 17);
            this.cmbTYPENAME.MaxLength = 45;
            this.cmbTYPENAME.Name = "cmbTYPENAME";
            this.cmbTYPENAME.Size = new System.Drawing.Size(249, 25);
            this.cmbTYPENAME.TabIndex = 12;
            this.cmbTYPENAME.TextChanged += new System.EventHandler(this.cmbTYPENAME_TextChanged);
            this.cmbTYPENAME.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTYPENAME_KeyPress);
            // 
            // tbEXCELGENMETHOD
            // 
            this.tbEXCELGENMETHOD.Controls.Add(this.label7);
            this.tbEXCELGENMETHOD.Controls.Add(this.cmbEXCELGENFORMTYPE);
            this.tbEXCELGENMETHOD.Controls.Add(this.dgvEXCELGENTYPE);
            this.tbEXCELGENMETHOD.Controls.Add(this.label8);
            this.tbEXCELGENMETHOD.Controls.Add(this.cmbEXCELGENMETHODTYPE);
            this.tbEXCELGENMETHOD.Location = new System.Drawing.Point(4, 23);
            this.tbEXCELGENMETHOD.Name = "tbEXCELGENMETHOD";
            this.tbEXCELGENMETHOD.Padding = new System.Windows.Forms.Padding(3);
            this.tbEXCELGENMETHOD.Size = new System.Drawing.Size(584, 239);
            this.tbEXCELGENMETHOD.TabIndex = 5;
            this.tbEXCELGENMETHOD.Text = "EXCEL GEN. METHOD";
            this.tbEXCELGENMETHOD.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(116, 48);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(45, 17);
            this.label7.TabIndex = 19;
            this.label7.Text = "TYPE";
            // 
            // cmbEXCELGENFORMTYPE
            // 
            this.cmbEXCELGENFORMTYPE.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbEXCELGENFORMTYPE.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbEXCELGENFORMTYPE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbEXCELGENFORMTYPE.FormattingEnabled = true;
            this.cmbEXCELGENFORMTYPE.Items.AddRange(new object[] {
            "BILTYTOBILL",
            "GSTPURCHASETOEXCEL",
            "GSTSALETOEXCEL"});
            this.cmbEXCELGENFORMTYPE.Location = new System.Drawing.Point(254, 45);
            this.cmbEXCELGENFORMTYPE.MaxLength = 28;
            this.cmbEXCELGENFORMTYPE.Name = "cmbEXCELGENFORMTYPE";
            this.cmbEXCELGENFORMTYPE.Size = new System.Drawing.Size(234, 25);
            this.cmbEXCELGENFORMTYPE.TabIndex = 16;
            this.cmbEXCELGENFORMTYPE.Text = "BILTYTOBILL";
            this.cmbEXCELGENFORMTYPE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbEXCELGENFORMTYPE_KeyDown);
            this.cmbEXCELGENFORMTYPE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbEXCELGENFORMTYPE_KeyPress);
            // 
            // dgvEXCELGENTYPE
            // 
            this.dgvEXCELGENTYPE.AllowUserToAddRows = false;
            this.dgvEXCELGENTYPE.AllowUserToDeleteRows = false;
            this.dgvEXCELGENTYPE.AllowUserToResizeRows = false;
            this.dgvEXCELGENTYPE.BackgroundColor = System.Drawing.Color.White;
            this.dgvEXCELGENTYPE.ColumnHeadersHeight = 30;
            this.dgvEXCELGENTYPE.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvEXCELGENTYPE.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewButtonColumn5});
            this.dgvEXCELGENTYPE.EnableHeadersVisualStyles = false;
            this.dgvEXCELGENTYPE.Location = new System.Drawing.Point(77, 74);
            this.dgvEXCELGENTYPE.Name = "dgvEXCELGENTYPE";
            this.dgvEXCELGENTYPE.Size = new System.Drawing.Size(426, 153);
            this.dgvEXCELGENTYPE.TabIndex = 17;
            this.dgvEXCELGENTYPE.TabStop = false;
            this.dgvEXCELGENTYPE.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEXCELGENTYPE_CellContentClick);
            this.dgvEXCELGENTYPE.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvEXCELGENTYPE_DataBindingComplete);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(116, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(112, 17);
            this.label8.TabIndex = 16;
            this.label8.Text = "TYPE METHOD";
            // 
            // cmbEXCELGENMETHODTYPE
            // 
            this.cmbEXCELGENMETHODTYPE.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbEXCELGENMETHODTYPE.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbEXCELGENMETHODTYPE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbEXCELGENMETHODTYPE.FormattingEnabled = true;
            this.cmbEXCELGENMETHODTYPE.Location = new System.Drawing.Point(254, 17);
            this.cmbEXCELGENMETHODTYPE.MaxLength = 45;
            this.cmbEXCELGENMETHODTYPE.Name = "cmbEXCELGENMETHODTYPE";
            this.cmbEXCELGENMETHODTYPE.Size = new System.Drawing.Size(249, 25);
            this.cmbEXCELGENMETHODTYPE.TabIndex = 15;
            this.cmbEXCELGENMETHODTYPE.TextChanged += new System.EventHandler(this.cmbEXCELGENMETHODTYPE_TextChanged);
            this.cmbEXCELGENMETHODTYPE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbEXCELGENMETHODTYPE_KeyPress);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCLOSE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new System.Drawing.Point(512, 309);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(85, 45);
            this.btnCLOSE.TabIndex = 22;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnOK.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.ok;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOK.Location = new System.Drawing.Point(428, 309);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 45);
            this.btnOK.TabIndex = 21;
            this.btnOK.Text = "OK";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.HeaderText = "TYPE ID";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn9.Visible = false;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.HeaderText = "TYPE NAME";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn10.Width = 130;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.HeaderText = "TYPE";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            this.dataGridViewTextBoxColumn11.Width = 170;
            // 
            // dataGridViewButtonColumn5
            // 
            this.dataGridViewButtonColumn5.HeaderText = "REMOVE";
            this.dataGridViewButtonColumn5.Name = "dataGridViewButtonColumn5";
            this.dataGridViewButtonColumn5.Text = "REMOVE";
            this.dataGridViewButtonColumn5.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn5.Width = 65;
            // 
            // OTHERMASTER
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(609, 363);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabOTHERMASTER);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "OTHERMASTER";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OTHER MASTER";
            this.Load += new System.EventHandler(this.OTHERMASTER_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OTHERMASTER_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabOTHERMASTER.ResumeLayout(false);
            this.tbEMPLOYEETYPEMASTER.ResumeLayout(false);
            this.tbEMPLOYEETYPEMASTER.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPERMIT)).EndInit();
            this.tbDBHEADMASTER.ResumeLayout(false);
            this.tbDBHEADMASTER.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDBHEAD)).EndInit();
            this.tbTRIPTYPEMASTER.ResumeLayout(false);
            this.tbTRIPTYPEMASTER.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTRIPHEAD)).EndInit();
            this.tbDAYTRIP.ResumeLayout(false);
            this.tbDAYTRIP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDAYTRIP)).EndInit();
            this.tbPDBILLTYPE.ResumeLayout(false);
            this.tbPDBILLTYPE.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPBTYPE)).EndInit();
            this.tbEXCELGENMETHOD.ResumeLayout(false);
            this.tbEXCELGENMETHOD.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEXCELGENTYPE)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.TabControl tabOTHERMASTER;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TabPage tbEMPLOYEETYPEMASTER;
        private System.Windows.Forms.DataGridView dgvPERMIT;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbEMPLOYEETYPE;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewButtonColumn Column1;
        private System.Windows.Forms.TabPage tbDBHEADMASTER;
        private System.Windows.Forms.DataGridView dgvDBHEAD;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbDBHEAD;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn1;
        private System.Windows.Forms.TabPage tbTRIPTYPEMASTER;
        private System.Windows.Forms.DataGridView dgvTRIPHEAD;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbTRIPHEAD;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn2;
        private System.Windows.Forms.TabPage tbDAYTRIP;
        private System.Windows.Forms.DataGridView dgvDAYTRIP;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbDAYTRIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn3;
        private System.Windows.Forms.TabPage tbPDBILLTYPE;
        private System.Windows.Forms.DataGridView dgvPBTYPE;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbTYPENAME;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbTYPE;
        private System.Windows.Forms.TabPage tbEXCELGENMETHOD;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbEXCELGENFORMTYPE;
        private System.Windows.Forms.DataGridView dgvEXCELGENTYPE;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbEXCELGENMETHODTYPE;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn5;
    }
}
