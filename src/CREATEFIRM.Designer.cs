namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class CREATEFIRM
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
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.rbtnNEW = new System.Windows.Forms.RadioButton();
            this.rbtnMODIFY = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFIRMNAME = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPHONENO = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMOBILENO = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtEMAILID = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtTINNO = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtCSTNO = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtMSMENO = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtPANNO = new System.Windows.Forms.TextBox();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.btnRESET = new System.Windows.Forms.Button();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.dgvFIRM = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFIRM)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(500, 25);
            this.toolStrip1.TabIndex = 200;
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new System.Drawing.Size(23, 22);
            this.toolStripClose.Text = "CLOSE";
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
            this.toolStripNew.Text = "NEW";
            this.toolStripNew.ToolTipText = "New";
            this.toolStripNew.Click += new System.EventHandler(this.toolStripNew_Click);
            // 
            // rbtnNEW
            // 
            this.rbtnNEW.AutoSize = true;
            this.rbtnNEW.Checked = true;
            this.rbtnNEW.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnNEW.ForeColor = System.Drawing.Color.Purple;
            this.rbtnNEW.Location = new System.Drawing.Point(330, 30);
            this.rbtnNEW.Name = "rbtnNEW";
            this.rbtnNEW.Size = new System.Drawing.Size(57, 22);
            this.rbtnNEW.TabIndex = 101;
            this.rbtnNEW.TabStop = true;
            this.rbtnNEW.Text = "&NEW";
            this.rbtnNEW.UseVisualStyleBackColor = true;
            this.rbtnNEW.CheckedChanged += new System.EventHandler(this.rbtnNEW_CheckedChanged);
            // 
            // rbtnMODIFY
            // 
            this.rbtnMODIFY.AutoSize = true;
            this.rbtnMODIFY.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnMODIFY.ForeColor = System.Drawing.Color.Purple;
            this.rbtnMODIFY.Location = new System.Drawing.Point(400, 30);
            this.rbtnMODIFY.Name = "rbtnMODIFY";
            this.rbtnMODIFY.Size = new System.Drawing.Size(77, 22);
            this.rbtnMODIFY.TabIndex = 102;
            this.rbtnMODIFY.Text = "&MODIFY";
            this.rbtnMODIFY.UseVisualStyleBackColor = true;
            this.rbtnMODIFY.CheckedChanged += new System.EventHandler(this.rbtnMODIFY_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(20, 64);
            this.label1.Name = "label1";
            this.label1.Text = "FIRM NAME";
            // 
            // txtFIRMNAME
            // 
            this.txtFIRMNAME.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFIRMNAME.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFIRMNAME.Location = new System.Drawing.Point(150, 60);
            this.txtFIRMNAME.MaxLength = 100;
            this.txtFIRMNAME.Name = "txtFIRMNAME";
            this.txtFIRMNAME.Size = new System.Drawing.Size(330, 27);
            this.txtFIRMNAME.TabIndex = 1;
            this.txtFIRMNAME.TextChanged += new System.EventHandler(this.txtFIRMNAME_TextChanged);
            this.txtFIRMNAME.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFIRMNAME_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(20, 97);
            this.label2.Name = "label2";
            this.label2.Text = "PHONE NO.";
            // 
            // txtPHONENO
            // 
            this.txtPHONENO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPHONENO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPHONENO.Location = new System.Drawing.Point(150, 93);
            this.txtPHONENO.MaxLength = 30;
            this.txtPHONENO.Name = "txtPHONENO";
            this.txtPHONENO.Size = new System.Drawing.Size(220, 27);
            this.txtPHONENO.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(20, 130);
            this.label3.Name = "label3";
            this.label3.Text = "MOBILE NO.";
            // 
            // txtMOBILENO
            // 
            this.txtMOBILENO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMOBILENO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMOBILENO.Location = new System.Drawing.Point(150, 126);
            this.txtMOBILENO.MaxLength = 10;
            this.txtMOBILENO.Name = "txtMOBILENO";
            this.txtMOBILENO.Size = new System.Drawing.Size(220, 27);
            this.txtMOBILENO.TabIndex = 3;
            this.txtMOBILENO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMOBILENO_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(20, 163);
            this.label4.Name = "label4";
            this.label4.Text = "EMAIL ID";
            // 
            // txtEMAILID
            // 
            this.txtEMAILID.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEMAILID.Location = new System.Drawing.Point(150, 159);
            this.txtEMAILID.MaxLength = 100;
            this.txtEMAILID.Name = "txtEMAILID";
            this.txtEMAILID.Size = new System.Drawing.Size(330, 27);
            this.txtEMAILID.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(20, 196);
            this.label5.Name = "label5";
            this.label5.Text = "GSTIN NO.";
            // 
            // txtTINNO
            // 
            this.txtTINNO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTINNO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTINNO.Location = new System.Drawing.Point(150, 192);
            this.txtTINNO.MaxLength = 20;
            this.txtTINNO.Name = "txtTINNO";
            this.txtTINNO.Size = new System.Drawing.Size(220, 27);
            this.txtTINNO.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(20, 229);
            this.label6.Name = "label6";
            this.label6.Text = "CIN/CST NO.";
            // 
            // txtCSTNO
            // 
            this.txtCSTNO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCSTNO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCSTNO.Location = new System.Drawing.Point(150, 225);
            this.txtCSTNO.MaxLength = 30;
            this.txtCSTNO.Name = "txtCSTNO";
            this.txtCSTNO.Size = new System.Drawing.Size(220, 27);
            this.txtCSTNO.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(20, 262);
            this.label7.Name = "label7";
            this.label7.Text = "MSME NO.";
            // 
            // txtMSMENO
            // 
            this.txtMSMENO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMSMENO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMSMENO.Location = new System.Drawing.Point(150, 258);
            this.txtMSMENO.MaxLength = 30;
            this.txtMSMENO.Name = "txtMSMENO";
            this.txtMSMENO.Size = new System.Drawing.Size(220, 27);
            this.txtMSMENO.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(20, 295);
            this.label8.Name = "label8";
            this.label8.Text = "PAN NO.";
            // 
            // txtPANNO
            // 
            this.txtPANNO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPANNO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPANNO.Location = new System.Drawing.Point(150, 291);
            this.txtPANNO.MaxLength = 10;
            this.txtPANNO.Name = "txtPANNO";
            this.txtPANNO.Size = new System.Drawing.Size(220, 27);
            this.txtPANNO.TabIndex = 8;
            // 
            // btnSAVE
            // 
            this.btnSAVE.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnSAVE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSAVE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.save;
            this.btnSAVE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSAVE.Location = new System.Drawing.Point(225, 327);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new System.Drawing.Size(85, 45);
            this.btnSAVE.TabIndex = 9;
            this.btnSAVE.Text = "&SAVE";
            this.btnSAVE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSAVE.UseVisualStyleBackColor = false;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // btnRESET
            // 
            this.btnRESET.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnRESET.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRESET.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.refresh;
            this.btnRESET.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRESET.Location = new System.Drawing.Point(310, 327);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Size = new System.Drawing.Size(85, 45);
            this.btnRESET.TabIndex = 10;
            this.btnRESET.Text = "&RESET";
            this.btnRESET.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRESET.UseVisualStyleBackColor = false;
            this.btnRESET.Click += new System.EventHandler(this.btnRESET_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnCLOSE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new System.Drawing.Point(395, 327);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(85, 45);
            this.btnCLOSE.TabIndex = 11;
            this.btnCLOSE.Text = "&CLOSE";
            this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // dgvFIRM
            // 
            this.dgvFIRM.AllowUserToAddRows = false;
            this.dgvFIRM.AllowUserToDeleteRows = false;
            this.dgvFIRM.AllowUserToResizeRows = false;
            this.dgvFIRM.BackgroundColor = System.Drawing.Color.White;
            this.dgvFIRM.ColumnHeadersHeight = 31;
            this.dgvFIRM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvFIRM.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4});
            this.dgvFIRM.EnableHeadersVisualStyles = false;
            this.dgvFIRM.Location = new System.Drawing.Point(20, 381);
            this.dgvFIRM.Name = "dgvFIRM";
            this.dgvFIRM.ReadOnly = true;
            this.dgvFIRM.RowHeadersWidth = 30;
            this.dgvFIRM.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFIRM.Size = new System.Drawing.Size(460, 180);
            this.dgvFIRM.TabStop = false;
            this.dgvFIRM.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFIRM_CellClick);
            this.dgvFIRM.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvFIRM_DataBindingComplete);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "FIRM NAME";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 170;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "PHONE NO.";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 90;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "MOBILE NO.";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 90;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "GSTIN NO.";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 120;
            // 
            // CREATEFIRM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(500, 574);
            this.Controls.Add(this.dgvFIRM);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.txtPANNO);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtMSMENO);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtCSTNO);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtTINNO);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtEMAILID);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtMOBILENO);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtPHONENO);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtFIRMNAME);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rbtnMODIFY);
            this.Controls.Add(this.rbtnNEW);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "CREATEFIRM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CREATE FIRM";
            this.Load += new System.EventHandler(this.CREATEFIRM_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CREATEFIRM_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFIRM)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.RadioButton rbtnNEW;
        private System.Windows.Forms.RadioButton rbtnMODIFY;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFIRMNAME;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPHONENO;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtMOBILENO;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtEMAILID;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtTINNO;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtCSTNO;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtMSMENO;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtPANNO;
        private System.Windows.Forms.Button btnSAVE;
        private System.Windows.Forms.Button btnRESET;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.DataGridView dgvFIRM;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
    }
}
