namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class OperationalLogDetail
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.dateFROM = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTO = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbFORMNAME = new System.Windows.Forms.ComboBox();
            this.btnSEARCH = new System.Windows.Forms.Button();
            this.dgvLOG = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLOG)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(992, 25);
            this.toolStrip1.TabIndex = 30;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new System.Drawing.Size(23, 22);
            this.toolStripClose.ToolTipText = "Close";
            this.toolStripClose.Click += new System.EventHandler(this.toolStripClose_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 40);
            this.label1.Name = "label1";
            this.label1.TabIndex = 20;
            this.label1.Text = "FROM DATE";
            // 
            // dateFROM
            // 
            this.dateFROM.CustomFormat = "dd/MM/yyyy";
            this.dateFROM.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateFROM.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateFROM.Location = new System.Drawing.Point(110, 37);
            this.dateFROM.Name = "dateFROM";
            this.dateFROM.Size = new System.Drawing.Size(130, 27);
            this.dateFROM.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(260, 40);
            this.label2.Name = "label2";
            this.label2.TabIndex = 21;
            this.label2.Text = "TO DATE";
            // 
            // dateTO
            // 
            this.dateTO.CustomFormat = "dd/MM/yyyy";
            this.dateTO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTO.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTO.Location = new System.Drawing.Point(340, 37);
            this.dateTO.Name = "dateTO";
            this.dateTO.Size = new System.Drawing.Size(130, 27);
            this.dateTO.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(490, 40);
            this.label3.Name = "label3";
            this.label3.TabIndex = 22;
            this.label3.Text = "FORM NAME";
            // 
            // cmbFORMNAME
            // 
            this.cmbFORMNAME.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFORMNAME.Location = new System.Drawing.Point(590, 37);
            this.cmbFORMNAME.FormattingEnabled = true;
            this.cmbFORMNAME.Name = "cmbFORMNAME";
            this.cmbFORMNAME.Size = new System.Drawing.Size(220, 27);
            this.cmbFORMNAME.TabIndex = 3;
            // 
            // btnSEARCH
            // 
            this.btnSEARCH.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSEARCH.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSEARCH.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.search_icon;
            this.btnSEARCH.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSEARCH.Location = new System.Drawing.Point(825, 28);
            this.btnSEARCH.Name = "btnSEARCH";
            this.btnSEARCH.Size = new System.Drawing.Size(85, 45);
            this.btnSEARCH.TabIndex = 4;
            this.btnSEARCH.Text = "SEARCH";
            this.btnSEARCH.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSEARCH.UseVisualStyleBackColor = false;
            this.btnSEARCH.Click += new System.EventHandler(this.btnSEARCH_Click);
            // 
            // dgvLOG
            // 
            this.dgvLOG.AllowUserToAddRows = false;
            this.dgvLOG.AllowUserToDeleteRows = false;
            this.dgvLOG.BackgroundColor = System.Drawing.Color.White;
            this.dgvLOG.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLOG.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7});
            this.dgvLOG.Location = new System.Drawing.Point(12, 80);
            this.dgvLOG.Name = "dgvLOG";
            this.dgvLOG.ReadOnly = true;
            this.dgvLOG.RowHeadersVisible = false;
            this.dgvLOG.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLOG.Size = new System.Drawing.Size(968, 420);
            this.dgvLOG.TabIndex = 5;
            this.dgvLOG.TabStop = false;
            this.dgvLOG.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvLOG_DataBindingComplete);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "DATE";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.DefaultCellStyle.Format = "dd/MM/yyyy hh:mm tt";
            this.Column1.Width = 150;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "FORM NAME";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 200;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "OPERATION";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 100;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "TRANSACTION NO";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 130;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "USER ID";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 110;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "MACHINE NAME";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 150;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "AMOUNT";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 100;
            // 
            // OperationalLogDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(992, 512);
            this.Controls.Add(this.dgvLOG);
            this.Controls.Add(this.btnSEARCH);
            this.Controls.Add(this.cmbFORMNAME);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dateTO);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateFROM);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "OperationalLogDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OPERATIONAL LOG";
            this.Load += new System.EventHandler(this.OperationalLogDetail_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OperationalLogDetail_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLOG)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dateFROM;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dateTO;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbFORMNAME;
        private System.Windows.Forms.Button btnSEARCH;
        private System.Windows.Forms.DataGridView dgvLOG;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
    }
}
