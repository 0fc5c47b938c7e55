namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class SETHEADERFOOTER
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
            this.label1 = new System.Windows.Forms.Label();
            this.cmbFIRM = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBILLHEADER = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtBILLFOOTER = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtOTHERINFO = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtBILTYHEADER = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtBILTYFOOTER = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtCHALLANHEADER = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtIMAGEPATH = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.pbLOGO = new System.Windows.Forms.PictureBox();
            this.chkPRINTIMAGE = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.pbSIGN = new System.Windows.Forms.PictureBox();
            this.chkPRINTSIGN = new System.Windows.Forms.CheckBox();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.btnRESET = new System.Windows.Forms.Button();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLOGO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSIGN)).BeginInit();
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
            this.toolStrip1.Size = new System.Drawing.Size(820, 25);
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(20, 44);
            this.label1.Name = "label1";
            this.label1.Text = "SUB FIRM";
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFIRM.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFIRM.FormattingEnabled = true;
            this.cmbFIRM.Location = new System.Drawing.Point(200, 40);
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.Size = new System.Drawing.Size(310, 27);
            this.cmbFIRM.TabIndex = 1;
            this.cmbFIRM.SelectedIndexChanged += new System.EventHandler(this.cmbFIRM_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(20, 77);
            this.label2.Name = "label2";
            this.label2.Text = "BILL HEADER";
            // 
            // txtBILLHEADER
            // 
            this.txtBILLHEADER.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBILLHEADER.Location = new System.Drawing.Point(200, 73);
            this.txtBILLHEADER.MaxLength = 500;
            this.txtBILLHEADER.Name = "txtBILLHEADER";
            this.txtBILLHEADER.Size = new System.Drawing.Size(310, 27);
            this.txtBILLHEADER.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(20, 110);
            this.label3.Name = "label3";
            this.label3.Text = "BILL FOOTER";
            // 
            // txtBILLFOOTER
            // 
            this.txtBILLFOOTER.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBILLFOOTER.Location = new System.Drawing.Point(200, 106);
            this.txtBILLFOOTER.MaxLength = 500;
            this.txtBILLFOOTER.Name = "txtBILLFOOTER";
            this.txtBILLFOOTER.Size = new System.Drawing.Size(310, 27);
            this.txtBILLFOOTER.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(20, 143);
            this.label4.Name = "label4";
            this.label4.Text = "OTHER INFO";
            // 
            // txtOTHERINFO
            // 
            this.txtOTHERINFO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOTHERINFO.Location = new System.Drawing.Point(200, 139);
            this.txtOTHERINFO.MaxLength = 500;
            this.txtOTHERINFO.Name = "txtOTHERINFO";
            this.txtOTHERINFO.Size = new System.Drawing.Size(310, 27);
            this.txtOTHERINFO.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(20, 176);
            this.label5.Name = "label5";
            this.label5.Text = "BILTY HEADER";
            // 
            // txtBILTYHEADER
            // 
            this.txtBILTYHEADER.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBILTYHEADER.Location = new System.Drawing.Point(200, 172);
            this.txtBILTYHEADER.MaxLength = 500;
            this.txtBILTYHEADER.Name = "txtBILTYHEADER";
            this.txtBILTYHEADER.Size = new System.Drawing.Size(310, 27);
            this.txtBILTYHEADER.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(20, 209);
            this.label6.Name = "label6";
            this.label6.Text = "BILTY FOOTER";
            // 
            // txtBILTYFOOTER
            // 
            this.txtBILTYFOOTER.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBILTYFOOTER.Location = new System.Drawing.Point(200, 205);
            this.txtBILTYFOOTER.MaxLength = 500;
            this.txtBILTYFOOTER.Name = "txtBILTYFOOTER";
            this.txtBILTYFOOTER.Size = new System.Drawing.Size(310, 27);
            this.txtBILTYFOOTER.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(20, 242);
            this.label7.Name = "label7";
            this.label7.Text = "CHALLAN HEADER";
            // 
            // txtCHALLANHEADER
            // 
            this.txtCHALLANHEADER.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCHALLANHEADER.Location = new System.Drawing.Point(200, 238);
            this.txtCHALLANHEADER.MaxLength = 500;
            this.txtCHALLANHEADER.Name = "txtCHALLANHEADER";
            this.txtCHALLANHEADER.Size = new System.Drawing.Size(310, 27);
            this.txtCHALLANHEADER.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(20, 275);
            this.label8.Name = "label8";
            this.label8.Text = "IMAGE PATH";
            // 
            // txtIMAGEPATH
            // 
            this.txtIMAGEPATH.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIMAGEPATH.Location = new System.Drawing.Point(200, 271);
            this.txtIMAGEPATH.MaxLength = 500;
            this.txtIMAGEPATH.Name = "txtIMAGEPATH";
            this.txtIMAGEPATH.Size = new System.Drawing.Size(310, 27);
            this.txtIMAGEPATH.TabIndex = 8;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(530, 44);
            this.label9.Name = "label9";
            this.label9.Text = "LOGO";
            // 
            // pbLOGO
            // 
            this.pbLOGO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbLOGO.Location = new System.Drawing.Point(530, 70);
            this.pbLOGO.Name = "pbLOGO";
            this.pbLOGO.Size = new System.Drawing.Size(124, 121);
            this.pbLOGO.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLOGO.TabStop = false;
            this.pbLOGO.Click += new System.EventHandler(this.pbLOGO_Click);
            // 
            // chkPRINTIMAGE
            // 
            this.chkPRINTIMAGE.AutoSize = true;
            this.chkPRINTIMAGE.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPRINTIMAGE.Location = new System.Drawing.Point(530, 196);
            this.chkPRINTIMAGE.Name = "chkPRINTIMAGE";
            this.chkPRINTIMAGE.TabIndex = 9;
            this.chkPRINTIMAGE.Text = "PRINT LOGO";
            this.chkPRINTIMAGE.UseVisualStyleBackColor = true;
            this.chkPRINTIMAGE.CheckedChanged += new System.EventHandler(this.chkPRINTIMAGE_CheckedChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(670, 44);
            this.label10.Name = "label10";
            this.label10.Text = "SIGNATURE";
            // 
            // pbSIGN
            // 
            this.pbSIGN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbSIGN.Location = new System.Drawing.Point(670, 70);
            this.pbSIGN.Name = "pbSIGN";
            this.pbSIGN.Size = new System.Drawing.Size(124, 121);
            this.pbSIGN.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbSIGN.TabStop = false;
            this.pbSIGN.Click += new System.EventHandler(this.pbSIGN_Click);
            // 
            // chkPRINTSIGN
            // 
            this.chkPRINTSIGN.AutoSize = true;
            this.chkPRINTSIGN.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPRINTSIGN.Location = new System.Drawing.Point(670, 196);
            this.chkPRINTSIGN.Name = "chkPRINTSIGN";
            this.chkPRINTSIGN.TabIndex = 10;
            this.chkPRINTSIGN.Text = "PRINT SIGN";
            this.chkPRINTSIGN.UseVisualStyleBackColor = true;
            this.chkPRINTSIGN.CheckedChanged += new System.EventHandler(this.chkPRINTSIGN_CheckedChanged);
            // 
            // btnSAVE
            // 
            this.btnSAVE.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnSAVE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSAVE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.save;
            this.btnSAVE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSAVE.Location = new System.Drawing.Point(540, 259);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new System.Drawing.Size(85, 45);
            this.btnSAVE.TabIndex = 11;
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
            this.btnRESET.Location = new System.Drawing.Point(625, 259);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Size = new System.Drawing.Size(85, 45);
            this.btnRESET.TabIndex = 12;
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
            this.btnCLOSE.Location = new System.Drawing.Point(710, 259);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(85, 45);
            this.btnCLOSE.TabIndex = 13;
            this.btnCLOSE.Text = "&CLOSE";
            this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // SETHEADERFOOTER
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(820, 314);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.chkPRINTSIGN);
            this.Controls.Add(this.pbSIGN);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.chkPRINTIMAGE);
            this.Controls.Add(this.pbLOGO);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtIMAGEPATH);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtCHALLANHEADER);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtBILTYFOOTER);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtBILTYHEADER);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtOTHERINFO);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtBILLFOOTER);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtBILLHEADER);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "SETHEADERFOOTER";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SET HEADER & FOOTER";
            this.Load += new System.EventHandler(this.SETHEADERFOOTER_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SETHEADERFOOTER_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLOGO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSIGN)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbFIRM;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtBILLHEADER;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtBILLFOOTER;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtOTHERINFO;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtBILTYHEADER;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtBILTYFOOTER;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtCHALLANHEADER;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtIMAGEPATH;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.PictureBox pbLOGO;
        private System.Windows.Forms.CheckBox chkPRINTIMAGE;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.PictureBox pbSIGN;
        private System.Windows.Forms.CheckBox chkPRINTSIGN;
        private System.Windows.Forms.Button btnSAVE;
        private System.Windows.Forms.Button btnRESET;
        private System.Windows.Forms.Button btnCLOSE;
    }
}
