namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class CREATEMATERIAL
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
            this.tcMATERIALLOCATION = new System.Windows.Forms.TabControl();
            this.tbMaterial = new System.Windows.Forms.TabPage();
            this.tbLocation = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.txtMATERIAL = new System.Windows.Forms.TextBox();
            this.btnMATERIALSAVE = new System.Windows.Forms.Button();
            this.btnMATERIALRESET = new System.Windows.Forms.Button();
            this.btnMATERIALCLOSE = new System.Windows.Forms.Button();
            this.dgvMaterial = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.txtLOCATION = new System.Windows.Forms.TextBox();
            this.btnLOCATIONSAVE = new System.Windows.Forms.Button();
            this.btnLOCATIONRESET = new System.Windows.Forms.Button();
            this.btnLOCATIONCLOSE = new System.Windows.Forms.Button();
            this.dgvLocation = new System.Windows.Forms.DataGridView();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLocation)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.tcMATERIALLOCATION.SuspendLayout();
            this.tbMaterial.SuspendLayout();
            this.tbLocation.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(555, 25);
            this.toolStrip1.TabIndex = 199;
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(57, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 19);
            this.label1.TabIndex = 201;
            this.label1.Text = "MATERIAL";
            // 
            // txtMATERIAL
            // 
            this.txtMATERIAL.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMATERIAL.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMATERIAL.Location = new System.Drawing.Point(189, 20);
            this.txtMATERIAL.MaxLength = 100;
            this.txtMATERIAL.Name = "txtMATERIAL";
            this.txtMATERIAL.Size = new System.Drawing.Size(253, 27);
            this.txtMATERIAL.TabIndex = 1;
            this.txtMATERIAL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMATERIAL_KeyPress);
            // 
            // btnMATERIALSAVE
            // 
            this.btnMATERIALSAVE.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnMATERIALSAVE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMATERIALSAVE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.save;
            this.btnMATERIALSAVE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnMATERIALSAVE.Location = new System.Drawing.Point(189, 64);
            this.btnMATERIALSAVE.Name = "btnMATERIALSAVE";
            this.btnMATERIALSAVE.Size = new System.Drawing.Size(85, 45);
            this.btnMATERIALSAVE.TabIndex = 2;
            this.btnMATERIALSAVE.Text = "SAVE";
            this.btnMATERIALSAVE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnMATERIALSAVE.UseVisualStyleBackColor = false;
            this.btnMATERIALSAVE.Click += new System.EventHandler(this.btnMATERIALSAVE_Click);
            // 
            // btnMATERIALRESET
            // 
            this.btnMATERIALRESET.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnMATERIALRESET.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMATERIALRESET.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.refresh;
            this.btnMATERIALRESET.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnMATERIALRESET.Location = new System.Drawing.Point(273, 64);
            this.btnMATERIALRESET.Name = "btnMATERIALRESET";
            this.btnMATERIALRESET.Size = new System.Drawing.Size(85, 45);
            this.btnMATERIALRESET.TabIndex = 3;
            this.btnMATERIALRESET.Text = "RESET";
            this.btnMATERIALRESET.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnMATERIALRESET.UseVisualStyleBackColor = false;
            this.btnMATERIALRESET.Click += new System.EventHandler(this.btnMATERIALRESET_Click);
            // 
            // btnMATERIALCLOSE
            // 
            this.btnMATERIALCLOSE.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnMATERIALCLOSE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMATERIALCLOSE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.btnMATERIALCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnMATERIALCLOSE.Location = new System.Drawing.Point(357, 64);
            this.btnMATERIALCLOSE.Name = "btnMATERIALCLOSE";
            this.btnMATERIALCLOSE.Size = new System.Drawing.Size(85, 45);
            this.btnMATERIALCLOSE.TabIndex = 4;
            this.btnMATERIALCLOSE.Text = "CLOSE";
            this.btnMATERIALCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnMATERIALCLOSE.UseVisualStyleBackColor = false;
            this.btnMATERIALCLOSE.Click += new System.EventHandler(this.btnMATERIALCLOSE_Click);
            // 
            // dgvMaterial
            // 
            this.dgvMaterial.AllowUserToAddRows = false;
            this.dgvMaterial.AllowUserToDeleteRows = false;
            this.dgvMaterial.AllowUserToResizeRows = false;
            this.dgvMaterial.BackgroundColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.dgvMaterial.ColumnHeadersHeight = 31;
            this.dgvMaterial.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMaterial.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.dgvMaterial.EnableHeadersVisualStyles = false;
            this.dgvMaterial.Location = new System.Drawing.Point(19, 121);
            this.dgvMaterial.Name = "dgvMaterial";
            this.dgvMaterial.RowHeadersWidth = 30;
            this.dgvMaterial.Size = new System.Drawing.Size(477, 228);
            this.dgvMaterial.TabIndex = 151;
            this.dgvMaterial.TabStop = false;
            this.dgvMaterial.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMaterial_CellContentClick);
            this.dgvMaterial.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvMaterial_DataBindingComplete);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Material";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 320;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Delete";
            this.Column2.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.delete;
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 60;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(57, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 19);
            this.label2.TabIndex = 202;
            this.label2.Text = "LOCATION";
            // 
            // txtLOCATION
            // 
            this.txtLOCATION.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLOCATION.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLOCATION.Location = new System.Drawing.Point(189, 20);
            this.txtLOCATION.MaxLength = 100;
            this.txtLOCATION.Name = "txtLOCATION";
            this.txtLOCATION.Size = new System.Drawing.Size(253, 27);
            this.txtLOCATION.TabIndex = 5;
            this.txtLOCATION.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLOCATION_KeyPress);
            // 
            // btnLOCATIONSAVE
            // 
            this.btnLOCATIONSAVE.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnLOCATIONSAVE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLOCATIONSAVE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.save;
            this.btnLOCATIONSAVE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnLOCATIONSAVE.Location = new System.Drawing.Point(189, 64);
            this.btnLOCATIONSAVE.Name = "btnLOCATIONSAVE";
            this.btnLOCATIONSAVE.Size = new System.Drawing.Size(85, 45);
            this.btnLOCATIONSAVE.TabIndex = 6;
            this.btnLOCATIONSAVE.Text = "SAVE";
            this.btnLOCATIONSAVE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnLOCATIONSAVE.UseVisualStyleBackColor = false;
            this.btnLOCATIONSAVE.Click += new System.EventHandler(this.btnLOCATIONSAVE_Click);
            // 
            // btnLOCATIONRESET
            // 
            this.btnLOCATIONRESET.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnLOCATIONRESET.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLOCATIONRESET.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.refresh;
            this.btnLOCATIONRESET.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnLOCATIONRESET.Location = new System.Drawing.Point(273, 64);
            this.btnLOCATIONRESET.Name = "btnLOCATIONRESET";
            this.btnLOCATIONRESET.Size = new System.Drawing.Size(85, 45);
            this.btnLOCATIONRESET.TabIndex = 7;
            this.btnLOCATIONRESET.Text = "RESET";
            this.btnLOCATIONRESET.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnLOCATIONRESET.UseVisualStyleBackColor = false;
            this.btnLOCATIONRESET.Click += new System.EventHandler(this.btnLOCATIONRESET_Click);
            // 
            // btnLOCATIONCLOSE
            // 
            this.btnLOCATIONCLOSE.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnLOCATIONCLOSE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLOCATIONCLOSE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.btnLOCATIONCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnLOCATIONCLOSE.Location = new System.Drawing.Point(357, 64);
            this.btnLOCATIONCLOSE.Name = "btnLOCATIONCLOSE";
            this.btnLOCATIONCLOSE.Size = new System.Drawing.Size(85, 45);
            this.btnLOCATIONCLOSE.TabIndex = 8;
            this.btnLOCATIONCLOSE.Text = "CLOSE";
            this.btnLOCATIONCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnLOCATIONCLOSE.UseVisualStyleBackColor = false;
            this.btnLOCATIONCLOSE.Click += new System.EventHandler(this.btnLOCATIONCLOSE_Click);
            // 
            // dgvLocation
            // 
            this.dgvLocation.AllowUserToAddRows = false;
            this.dgvLocation.AllowUserToDeleteRows = false;
            this.dgvLocation.AllowUserToResizeRows = false;
            this.dgvLocation.BackgroundColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.dgvLocation.ColumnHeadersHeight = 31;
            this.dgvLocation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvLocation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column3,
            this.Column4});
            this.dgvLocation.EnableHeadersVisualStyles = false;
            this.dgvLocation.Location = new System.Drawing.Point(19, 121);
            this.dgvLocation.Name = "dgvLocation";
            this.dgvLocation.RowHeadersWidth = 30;
            this.dgvLocation.Size = new System.Drawing.Size(477, 228);
            this.dgvLocation.TabIndex = 151;
            this.dgvLocation.TabStop = false;
            this.dgvLocation.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLocation_CellContentClick);
            this.dgvLocation.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvLocation_DataBindingComplete);
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Location";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 320;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Delete";
            this.Column4.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.delete;
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 60;
            // 
            // tcMATERIALLOCATION
            // 
            this.tcMATERIALLOCATION.Controls.Add(this.tbMaterial);
            this.tcMATERIALLOCATION.Controls.Add(this.tbLocation);
            this.tcMATERIALLOCATION.Location = new System.Drawing.Point(12, 32);
            this.tcMATERIALLOCATION.Name = "tcMATERIALLOCATION";
            this.tcMATERIALLOCATION.SelectedIndex = 0;
            this.tcMATERIALLOCATION.Size = new System.Drawing.Size(530, 383);
            this.tcMATERIALLOCATION.TabIndex = 0;
            this.tcMATERIALLOCATION.SelectedIndexChanged += new System.EventHandler(this.tcMATERIALLOCATION_SelectedIndexChanged);
            // 
            // tbMaterial
            // 
            this.tbMaterial.Controls.Add(this.dgvMaterial);
            this.tbMaterial.Controls.Add(this.btnMATERIALCLOSE);
            this.tbMaterial.Controls.Add(this.btnMATERIALRESET);
            this.tbMaterial.Controls.Add(this.btnMATERIALSAVE);
            this.tbMaterial.Controls.Add(this.txtMATERIAL);
            this.tbMaterial.Controls.Add(this.label1);
            this.tbMaterial.Location = new System.Drawing.Point(4, 23);
            this.tbMaterial.Name = "tbMaterial";
            this.tbMaterial.Padding = new System.Windows.Forms.Padding(3);
            this.tbMaterial.Size = new System.Drawing.Size(522, 356);
            this.tbMaterial.TabIndex = 0;
            this.tbMaterial.Text = "Material";
            this.tbMaterial.UseVisualStyleBackColor = true;
            // 
            // tbLocation
            // 
            this.tbLocation.Controls.Add(this.dgvLocation);
            this.tbLocation.Controls.Add(this.btnLOCATIONCLOSE);
            this.tbLocation.Controls.Add(this.btnLOCATIONRESET);
            this.tbLocation.Controls.Add(this.btnLOCATIONSAVE);
            this.tbLocation.Controls.Add(this.txtLOCATION);
            this.tbLocation.Controls.Add(this.label2);
            this.tbLocation.Location = new System.Drawing.Point(4, 23);
            this.tbLocation.Name = "tbLocation";
            this.tbLocation.Padding = new System.Windows.Forms.Padding(3);
            this.tbLocation.Size = new System.Drawing.Size(522, 356);
            this.tbLocation.TabIndex = 1;
            this.tbLocation.Text = "Location";
            this.tbLocation.UseVisualStyleBackColor = true;
            // 
            // CREATEMATERIAL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(555, 421);
            this.Controls.Add(this.tcMATERIALLOCATION);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "CREATEMATERIAL";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CREATE MATERIAL/LOCATION";
            this.Load += new System.EventHandler(this.CREATEMATERIAL_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CREATEMATERIAL_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLocation)).EndInit();
            this.tcMATERIALLOCATION.ResumeLayout(false);
            this.tbMaterial.ResumeLayout(false);
            this.tbMaterial.PerformLayout();
            this.tbLocation.ResumeLayout(false);
            this.tbLocation.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.TabControl tcMATERIALLOCATION;
        private System.Windows.Forms.TabPage tbMaterial;
        private System.Windows.Forms.TabPage tbLocation;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtMATERIAL;
        private System.Windows.Forms.Button btnMATERIALSAVE;
        private System.Windows.Forms.Button btnMATERIALRESET;
        private System.Windows.Forms.Button btnMATERIALCLOSE;
        private System.Windows.Forms.DataGridView dgvMaterial;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewImageColumn Column2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtLOCATION;
        private System.Windows.Forms.Button btnLOCATIONSAVE;
        private System.Windows.Forms.Button btnLOCATIONRESET;
        private System.Windows.Forms.Button btnLOCATIONCLOSE;
        private System.Windows.Forms.DataGridView dgvLocation;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewImageColumn Column4;
    }
}
