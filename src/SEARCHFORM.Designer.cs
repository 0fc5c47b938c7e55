namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class SEARCHFORM
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label caption0 = new System.Windows.Forms.Label();
            this.dgvLIST = new System.Windows.Forms.DataGridView();
            this.txtSearchTerm = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtSearchTerm
            // 
            this.txtSearchTerm.Location = new System.Drawing.Point(137, 8);
            this.txtSearchTerm.Name = "txtSearchTerm";
            this.txtSearchTerm.Size = new System.Drawing.Size(220, 22);
            this.txtSearchTerm.TabIndex = 0;
            this.txtSearchTerm.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSearchTerm_KeyUp);
            // 
            // dgvLIST
            // 
            this.dgvLIST.Location = new System.Drawing.Point(12, 42);
            this.dgvLIST.Name = "dgvLIST";
            this.dgvLIST.Size = new System.Drawing.Size(596, 200);
            this.dgvLIST.TabIndex = 1;
            this.dgvLIST.AllowUserToAddRows = false;
            this.dgvLIST.AllowUserToDeleteRows = false;
            this.dgvLIST.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLIST.ReadOnly = true;
            this.dgvLIST.RowHeadersVisible = false;
            this.dgvLIST.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLIST_CellDoubleClick);
            caption0.AutoSize = true;
            caption0.Location = new System.Drawing.Point(12, 11);
            caption0.Text = "SEARCH TERM";
            // 
            // SEARCHFORM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 258);
            this.Controls.Add(this.txtSearchTerm);
            this.Controls.Add(this.dgvLIST);
            this.Controls.Add(caption0);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.Name = "SEARCHFORM";
            this.Text = "SEARCH";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormList_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
