namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class DAYBOOKHEADMASTER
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DAYBOOKHEADMASTER));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.lblDBHEADID = new System.Windows.Forms.Label();
            this.txtDBHEAD = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvDBHEAD = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btnRESET = new System.Windows.Forms.Button();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.rbtnMODIFY = new System.Windows.Forms.RadioButton();
            this.rbtnNEW = new System.Windows.Forms.RadioButton();
            this.pbDAYBOOKHELP = new System.Windows.Forms.PictureBox();
            this.txtDAYBOOKID = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDBHEAD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDAYBOOKHELP)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(535, 25);
            this.toolStrip1.TabIndex = 23;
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
            // toolStripNew
            // 
            this.toolStripNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toolStripNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = ((System.Drawing.Image)(resources.GetObject("toolStripNew.Image")));
            this.toolStripNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new System.Drawing.Size(23, 22);
            this.toolStripNew.Text = "NEW";
            this.toolStripNew.ToolTipText = "New";
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toolStripAlert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new System.Drawing.Size(23, 22);
            this.toolStripAlert.Text = "ALERT";
            this.toolStripAlert.ToolTipText = "Alert";
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toolStripPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new System.Drawing.Size(23, 22);
            this.toolStripPrint.Text = "PRINT";
            this.toolStripPrint.ToolTipText = "Print";
            // 
            // lblDBHEADID
            // 
            this.lblDBHEADID.AutoSize = true;
            this.lblDBHEADID.Location = new System.Drawing.Point(508, 43);
            this.lblDBHEADID.Name = "lblDBHEADID";
            this.lblDBHEADID.Size = new System.Drawing.Size(11, 14);
            this.lblDBHEADID.TabIndex = 120;
            this.lblDBHEADID.Text = " ";
            this.lblDBHEADID.Visible = false;
            // 
            // txtDBHEAD
            // 
            this.txtDBHEAD.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDBHEAD.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDBHEAD.Location = new System.Drawing.Point(139, 57);
            this.txtDBHEAD.MaxLength = 45;
            this.txtDBHEAD.Name = "txtDBHEAD";
            this.txtDBHEAD.Size = new System.Drawing.Size(364, 27);
            this.txtDBHEAD.TabIndex = 2;
            this.txtDBHEAD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDBHEAD_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(2, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(123, 19);
            this.label1.TabIndex = 119;
            this.label1.Text = "DAYBOOK HEAD";
            // 
            // dgvDBHEAD
            // 
            this.dgvDBHEAD.AllowUserToAddRows = false;
            this.dgvDBHEAD.AllowUserToDeleteRows = false;
            this.dgvDBHEAD.AllowUserToOrderColumns = true;
            this.dgvDBHEAD.AllowUserToResizeRows = false;
            this.dgvDBHEAD.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvDBHEAD.BackgroundColor = System.Drawing.Color.White;
            this.dgvDBHEAD.ColumnHeadersHeight = 31;
            this.dgvDBHEAD.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDBHEAD.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column3,
            this.Column2,
            this.Column7});
            this.dgvDBHEAD.EnableHeadersVisualStyles = false;
            this.dgvDBHEAD.Location = new System.Drawing.Point(6, 144);
            this.dgvDBHEAD.Name = "dgvDBHEAD";
            this.dgvDBHEAD.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDBHEAD.Size = new System.Drawing.Size(522, 245);
            this.dgvDBHEAD.TabIndex = 5;
            this.dgvDBHEAD.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDBHEAD_CellClick);
            this.dgvDBHEAD.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDBHEAD_CellContentClick);
            this.dgvDBHEAD.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvDBHEAD_DataBindingComplete);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "ID";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Visible = false;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "DAYBOOK ID";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 85;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "DAYBOOK HEAD";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 320;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "DELETE";
            this.Column7.Name = "Column7";
            this.Column7.Text = "DELETE";
            this.Column7.UseColumnTextForButtonValue = true;
            this.Column7.Width = 55;
            // 
            // btnRESET
            // 
            this.btnRESET.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnRESET.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRESET.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.refresh;
            this.btnRESET.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRESET.Location = new System.Drawing.Point(334, 91);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Size = new System.Drawing.Size(85, 45);
            this.btnRESET.TabIndex = 4;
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
            this.btnCLOSE.Location = new System.Drawing.Point(418, 91);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(85, 45);
            this.btnCLOSE.TabIndex = 5;
            this.btnCLOSE.Text = "&CLOSE";
            this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // btnSAVE
            // 
            this.btnSAVE.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnSAVE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSAVE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.save;
            this.btnSAVE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSAVE.Location = new System.Drawing.Point(250, 91);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new System.Drawing.Size(85, 45);
            this.btnSAVE.TabIndex = 3;
            this.btnSAVE.Text = "&SAVE";
            this.btnSAVE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSAVE.UseVisualStyleBackColor = false;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // rbtnMODIFY
            // 
            this.rbtnMODIFY.AutoSize = true;
            this.rbtnMODIFY.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnMODIFY.ForeColor = System.Drawing.Color.Purple;
            this.rbtnMODIFY.Location = new System.Drawing.Point(377, 30);
            this.rbtnMODIFY.Name = "rbtnMODIFY";
            this.rbtnMODIFY.Size = new System.Drawing.Size(77, 22);
            this.rbtnMODIFY.TabIndex = 122;
            this.rbtnMODIFY.Text = "MODIFY";
            this.rbtnMODIFY.UseVisualStyleBackColor = true;
            this.rbtnMODIFY.CheckedChanged += new System.EventHandler(this.rbtnMODIFY_CheckedChanged);
            // 
            // rbtnNEW
            // 
            this.rbtnNEW.AutoSize = true;
            this.rbtnNEW.Checked = true;
            this.rbtnNEW.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnNEW.ForeColor = System.Drawing.Color.Purple;
            this.rbtnNEW.Location = new System.Drawing.Point(302, 30);
            this.rbtnNEW.Name = "rbtnNEW";
            this.rbtnNEW.Size = new System.Drawing.Size(57, 22);
            this.rbtnNEW.TabIndex = 121;
            this.rbtnNEW.TabStop = true;
            this.rbtnNEW.Text = "NEW";
            this.rbtnNEW.UseVisualStyleBackColor = true;
            this.rbtnNEW.CheckedChanged += new System.EventHandler(this.rbtnNEW_CheckedChanged);
            // 
            // pbDAYBOOKHELP
            // 
            this.pbDAYBOOKHELP.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbDAYBOOKHELP.Location = new System.Drawing.Point(264, 30);
            this.pbDAYBOOKHELP.Name = "pbDAYBOOKHELP";
            this.pbDAYBOOKHELP.Size = new System.Drawing.Size(24, 23);
            this.pbDAYBOOKHELP.TabIndex = 131;
            this.pbDAYBOOKHELP.TabStop = false;
            this.pbDAYBOOKHELP.Click += new System.EventHandler(this.pbDAYBOOKHELP_Click);
            // 
            // txtDAYBOOKID
            // 
            this.txtDAYBOOKID.Enabled = false;
            this.txtDAYBOOKID.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDAYBOOKID.Location = new System.Drawing.Point(139, 28);
            this.txtDAYBOOKID.MaxLength = 15;
            this.txtDAYBOOKID.Name = "txtDAYBOOKID";
            this.txtDAYBOOKID.Size = new System.Drawing.Size(124, 27);
            this.txtDAYBOOKID.TabIndex = 1;
            this.txtDAYBOOKID.TextChanged += new System.EventHandler(this.txtDAYBOOKID_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(2, 32);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(59, 19);
            this.label12.TabIndex = 130;
            this.label12.Text = "ID (F1)";
            // 
            // DAYBOOKHEADMASTER
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(535, 396);
            this.Controls.Add(this.pbDAYBOOKHELP);
            this.Controls.Add(this.txtDAYBOOKID);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.rbtnMODIFY);
            this.Controls.Add(this.rbtnNEW);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.dgvDBHEAD);
            this.Controls.Add(this.lblDBHEADID);
            this.Controls.Add(this.txtDBHEAD);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "DAYBOOKHEADMASTER";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DAYBOOK HEAD MASTER";
            this.Load += new System.EventHandler(this.DAYBOOKHEADMASTER_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DAYBOOKHEADMASTER_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDBHEAD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDAYBOOKHELP)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.Label lblDBHEADID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgvDBHEAD;
        private System.Windows.Forms.Button btnRESET;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.Button btnSAVE;
        private System.Windows.Forms.RadioButton rbtnMODIFY;
        private System.Windows.Forms.RadioButton rbtnNEW;
        private System.Windows.Forms.PictureBox pbDAYBOOKHELP;
        private System.Windows.Forms.TextBox txtDAYBOOKID;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewButtonColumn Column7;
        public System.Windows.Forms.TextBox txtDBHEAD;
    }
}
