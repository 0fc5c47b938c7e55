namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class DELETEDATA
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DELETEDATA));
            this.btnSEARCH = new System.Windows.Forms.Button();
            this.dgvDATA = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dateFSEARCH = new System.Windows.Forms.DateTimePicker();
            this.chkCHECKED = new System.Windows.Forms.CheckBox();
            this.chkUNCHECKED = new System.Windows.Forms.CheckBox();
            this.btnDELETE = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbTYPE = new System.Windows.Forms.ComboBox();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.cmbFIRM = new System.Windows.Forms.ComboBox();
            this.dateTSEARCH = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDATA)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSEARCH
            // 
            this.btnSEARCH.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSEARCH.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSEARCH.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.search_icon;
            this.btnSEARCH.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSEARCH.Location = new System.Drawing.Point(113, 121);
            this.btnSEARCH.Name = "btnSEARCH";
            this.btnSEARCH.Size = new System.Drawing.Size(82, 46);
            this.btnSEARCH.TabIndex = 5;
            this.btnSEARCH.Text = "SEARCH";
            this.btnSEARCH.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSEARCH.UseVisualStyleBackColor = false;
            this.btnSEARCH.Click += new System.EventHandler(this.btnSEARCH_Click);
            // 
            // dgvDATA
            // 
            this.dgvDATA.AllowUserToAddRows = false;
            this.dgvDATA.AllowUserToDeleteRows = false;
            this.dgvDATA.BackgroundColor = System.Drawing.Color.Linen;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.MistyRose;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDATA.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDATA.ColumnHeadersHeight = 31;
            this.dgvDATA.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDATA.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column9,
            this.Column3,
            this.Column6,
            this.Column5,
            this.Column7,
            this.Column8,
            this.Column4});
            this.dgvDATA.EnableHeadersVisualStyles = false;
            this.dgvDATA.Location = new System.Drawing.Point(7, 172);
            this.dgvDATA.Name = "dgvDATA";
            this.dgvDATA.Size = new System.Drawing.Size(948, 322);
            this.dgvDATA.TabIndex = 8;
            this.dgvDATA.TabStop = false;
            this.dgvDATA.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvDATA_DataBindingComplete);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "DATE";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 95;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "TRANSACTION NO.";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 165;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "VEHICLE NO.";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Width = 120;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "ID";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 120;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "NAME";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 210;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "TYPE";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 110;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "SUB FIRM";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Visible = false;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "FIRM";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Visible = false;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "SELECT";
            this.Column4.Name = "Column4";
            this.Column4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column4.Width = 55;
            // 
            // dateFSEARCH
            // 
            this.dateFSEARCH.CustomFormat = "dd/MM/yyyy";
            this.dateFSEARCH.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateFSEARCH.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateFSEARCH.Location = new System.Drawing.Point(113, 64);
            this.dateFSEARCH.Name = "dateFSEARCH";
            this.dateFSEARCH.Size = new System.Drawing.Size(122, 26);
            this.dateFSEARCH.TabIndex = 3;
            // 
            // chkCHECKED
            // 
            this.chkCHECKED.AutoSize = true;
            this.chkCHECKED.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCHECKED.Location = new System.Drawing.Point(770, 146);
            this.chkCHECKED.Name = "chkCHECKED";
            this.chkCHECKED.Size = new System.Drawing.Size(69, 22);
            this.chkCHECKED.TabIndex = 6;
            this.chkCHECKED.Text = "SELECT";
            this.chkCHECKED.UseVisualStyleBackColor = true;
            this.chkCHECKED.CheckedChanged += new System.EventHandler(this.chkCHECKED_CheckedChanged);
            // 
            // chkUNCHECKED
            // 
            this.chkUNCHECKED.AutoSize = true;
            this.chkUNCHECKED.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUNCHECKED.Location = new System.Drawing.Point(866, 146);
            this.chkUNCHECKED.Name = "chkUNCHECKED";
            this.chkUNCHECKED.Size = new System.Drawing.Size(89, 22);
            this.chkUNCHECKED.TabIndex = 7;
            this.chkUNCHECKED.Text = "UNSELECT";
            this.chkUNCHECKED.UseVisualStyleBackColor = true;
            this.chkUNCHECKED.CheckedChanged += new System.EventHandler(this.chkUNCHECKED_CheckedChanged);
            // 
            // btnDELETE
            // 
            this.btnDELETE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnDELETE.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDELETE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.delete;
            this.btnDELETE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDELETE.Location = new System.Drawing.Point(807, 497);
            this.btnDELETE.Name = "btnDELETE";
            this.btnDELETE.Size = new System.Drawing.Size(75, 45);
            this.btnDELETE.TabIndex = 9;
            this.btnDELETE.Text = "DELETE";
            this.btnDELETE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDELETE.UseVisualStyleBackColor = false;
            this.btnDELETE.Click += new System.EventHandler(this.btnDELETE_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 19);
            this.label1.TabIndex = 6;
            this.label1.Text = "FROM DATE";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(13, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 19);
            this.label2.TabIndex = 7;
            this.label2.Text = "TYPE";
            // 
            // cmbTYPE
            // 
            this.cmbTYPE.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTYPE.FormattingEnabled = true;
            this.cmbTYPE.Items.AddRange(new object[] {
            "BILTY",
            "PURCHASE ENTRY",
            "ISSUE ENTRY(TH)",
            "RECEIPT VOUCHER",
            "PAYMENT VOUCHER",
            "DAYBOOK RECEIPT/PAYMENT",
            "VEHICLE MAINTENANCE"});
            this.cmbTYPE.Location = new System.Drawing.Point(113, 35);
            this.cmbTYPE.Name = "cmbTYPE";
            this.cmbTYPE.Size = new System.Drawing.Size(327, 27);
            this.cmbTYPE.TabIndex = 2;
            this.cmbTYPE.Text = "BILTY";
            this.cmbTYPE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTYPE_KeyDown);
            this.cmbTYPE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTYPE_KeyPress);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCLOSE.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new System.Drawing.Point(881, 497);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(75, 45);
            this.btnCLOSE.TabIndex = 10;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.Black;
            this.label27.Location = new System.Drawing.Point(12, 9);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(49, 19);
            this.label27.TabIndex = 218;
            this.label27.Text = "FIRM";
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbFIRM.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbFIRM.DisplayMember = "City_Name";
            this.cmbFIRM.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFIRM.FormattingEnabled = true;
            this.cmbFIRM.Location = new System.Drawing.Point(113, 6);
            this.cmbFIRM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbFIRM.MaxLength = 110;
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.Size = new System.Drawing.Size(488, 27);
            this.cmbFIRM.TabIndex = 1;
            this.cmbFIRM.ValueMember = "City_Name";
            this.cmbFIRM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFIRM_KeyDown);
            this.cmbFIRM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFIRM_KeyPress);
            // 
            // dateTSEARCH
            // 
            this.dateTSEARCH.CustomFormat = "dd/MM/yyyy";
            this.dateTSEARCH.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTSEARCH.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTSEARCH.Location = new System.Drawing.Point(113, 92);
            this.dateTSEARCH.Name = "dateTSEARCH";
            this.dateTSEARCH.Size = new System.Drawing.Size(122, 26);
            this.dateTSEARCH.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(12, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 19);
            this.label3.TabIndex = 220;
            this.label3.Text = "TO DATE";
            // 
            // DELETEDATA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(964, 547);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dateTSEARCH);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.cmbTYPE);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnDELETE);
            this.Controls.Add(this.chkUNCHECKED);
            this.Controls.Add(this.chkCHECKED);
            this.Controls.Add(this.dateFSEARCH);
            this.Controls.Add(this.dgvDATA);
            this.Controls.Add(this.btnSEARCH);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DELETEDATA";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DELETE DATA";
            this.Load += new System.EventHandler(this.DELETEDATA_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DELETEDATA_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDATA)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnSEARCH;
        private System.Windows.Forms.DataGridView dgvDATA;
        private System.Windows.Forms.DateTimePicker dateFSEARCH;
        private System.Windows.Forms.CheckBox chkCHECKED;
        private System.Windows.Forms.CheckBox chkUNCHECKED;
        private System.Windows.Forms.Button btnDELETE;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbTYPE;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox cmbFIRM;
        private System.Windows.Forms.DateTimePicker dateTSEARCH;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column4;
    }
}
