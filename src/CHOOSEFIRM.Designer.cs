namespace TRANSPORTMANAGEMENTSOFTWARE {
    partial class CHOOSEFIRM {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CHOOSEFIRM));
            this.dgvFirm = new System.Windows.Forms.DataGridView();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFirm)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvFirm
            // 
            this.dgvFirm.AllowUserToAddRows = false;
            this.dgvFirm.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.dgvFirm.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvFirm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFirm.ColumnHeadersVisible = false;
            this.dgvFirm.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column2});
            this.dgvFirm.EnableHeadersVisualStyles = false;
            this.dgvFirm.Location = new System.Drawing.Point(7, 16);
            this.dgvFirm.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgvFirm.Name = "dgvFirm";
            this.dgvFirm.Size = new System.Drawing.Size(345, 161);
            this.dgvFirm.TabIndex = 0;
            this.dgvFirm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvFirm_KeyDown);
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Session";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // CHOOSEFIRM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(358, 192);
            this.Controls.Add(this.dgvFirm);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CHOOSEFIRM";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CHOOSE FIRM";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CHOOSEFIRM_FormClosed);
            this.Load += new System.EventHandler(this.CHOOSE_FIRM_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CHOOSEFIRM_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFirm)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvFirm;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
    }
}
