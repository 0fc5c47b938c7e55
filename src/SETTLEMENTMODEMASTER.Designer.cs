namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class SETTLEMENTMODEMASTER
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
            this.cmbSETTMODE = new System.Windows.Forms.ComboBox();
            this.chkCHEQUEINFO = new System.Windows.Forms.CheckBox();
            this.chkBANKINFO = new System.Windows.Forms.CheckBox();
            this.chkLOCKINFO = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.dgvSETTMODE = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSETTMODE)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(560, 25);
            this.toolStrip1.TabIndex = 200;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toolStripClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new System.Drawing.Size(23, 22);
            this.toolStripClose.Text = "CLOSE";
            this.toolStripClose.ToolTipText = "Close";
            this.toolStripClose.Click += new System.EventHandler(this.toolStripClose_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(60, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 19);
            this.label1.TabIndex = 100;
            this.label1.Text = "SETTLEMENT MODE";
            // 
            // cmbSETTMODE
            // 
            this.cmbSETTMODE.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbSETTMODE.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSETTMODE.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSETTMODE.FormattingEnabled = true;
            this.cmbSETTMODE.Location = new System.Drawing.Point(220, 40);
            this.cmbSETTMODE.MaxLength = 100;
            this.cmbSETTMODE.Name = "cmbSETTMODE";
            this.cmbSETTMODE.Size = new System.Drawing.Size(250, 27);
            this.cmbSETTMODE.TabIndex = 1;
            this.cmbSETTMODE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSETTMODE_KeyPress);
            // 
            // chkCHEQUEINFO
            // 
            this.chkCHEQUEINFO.AutoSize = true;
            this.chkCHEQUEINFO.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCHEQUEINFO.Location = new System.Drawing.Point(60, 78);
            this.chkCHEQUEINFO.Name = "chkCHEQUEINFO";
            this.chkCHEQUEINFO.Size = new System.Drawing.Size(110, 21);
            this.chkCHEQUEINFO.TabIndex = 2;
            this.chkCHEQUEINFO.Text = "CHEQUE NO.";
            // 
            // chkBANKINFO
            // 
            this.chkBANKINFO.AutoSize = true;
            this.chkBANKINFO.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBANKINFO.Location = new System.Drawing.Point(200, 78);
            this.chkBANKINFO.Name = "chkBANKINFO";
            this.chkBANKINFO.Size = new System.Drawing.Size(70, 21);
            this.chkBANKINFO.TabIndex = 3;
            this.chkBANKINFO.Text = "BANK";
            // 
            // chkLOCKINFO
            // 
            this.chkLOCKINFO.AutoSize = true;
            this.chkLOCKINFO.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkLOCKINFO.Location = new System.Drawing.Point(300, 78);
            this.chkLOCKINFO.Name = "chkLOCKINFO";
            this.chkLOCKINFO.Size = new System.Drawing.Size(170, 21);
            this.chkLOCKINFO.TabIndex = 4;
            this.chkLOCKINFO.Text = "LOCK AMOUNT (MODIFY)";
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnOK.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.ok;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOK.Location = new System.Drawing.Point(300, 108);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 45);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnCLOSE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new System.Drawing.Point(385, 108);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(85, 45);
            this.btnCLOSE.TabIndex = 6;
            this.btnCLOSE.Text = "&CLOSE";
            this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // dgvSETTMODE
            // 
            this.dgvSETTMODE.AllowUserToAddRows = false;
            this.dgvSETTMODE.AllowUserToDeleteRows = false;
            this.dgvSETTMODE.AllowUserToResizeRows = false;
            this.dgvSETTMODE.BackgroundColor = System.Drawing.Color.White;
            this.dgvSETTMODE.ColumnHeadersHeight = 31;
            this.dgvSETTMODE.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSETTMODE.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5});
            this.dgvSETTMODE.EnableHeadersVisualStyles = false;
            this.dgvSETTMODE.Location = new System.Drawing.Point(20, 162);
            this.dgvSETTMODE.Name = "dgvSETTMODE";
            this.dgvSETTMODE.RowHeadersWidth = 30;
            this.dgvSETTMODE.Size = new System.Drawing.Size(520, 200);
            this.dgvSETTMODE.TabIndex = 7;
            this.dgvSETTMODE.TabStop = false;
            this.dgvSETTMODE.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSETTMODE_CellContentClick);
            this.dgvSETTMODE.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvSETTMODE_DataBindingComplete);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "SETTLEMENT MODE";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 170;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "CHEQUE NO.";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 80;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "BANK";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 70;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "LOCK";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 70;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "REMOVE";
            this.Column5.Name = "Column5";
            this.Column5.Text = "REMOVE";
            this.Column5.UseColumnTextForButtonValue = true;
            this.Column5.Width = 65;
            // 
            // SETTLEMENTMODEMASTER
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(560, 380);
            this.Controls.Add(this.dgvSETTMODE);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkLOCKINFO);
            this.Controls.Add(this.chkBANKINFO);
            this.Controls.Add(this.chkCHEQUEINFO);
            this.Controls.Add(this.cmbSETTMODE);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "SETTLEMENTMODEMASTER";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SETTLEMENT MASTER";
            this.Load += new System.EventHandler(this.SETTLEMENTMODEMASTER_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SETTLEMENTMODEMASTER_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSETTMODE)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbSETTMODE;
        private System.Windows.Forms.CheckBox chkCHEQUEINFO;
        private System.Windows.Forms.CheckBox chkBANKINFO;
        private System.Windows.Forms.CheckBox chkLOCKINFO;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.DataGridView dgvSETTMODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewButtonColumn Column5;
    }
}
