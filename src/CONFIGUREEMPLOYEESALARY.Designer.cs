namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class CONFIGUREEMPLOYEESALARY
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
            this.cmbEMPLOYEE = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDESG = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbMonth = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbYear = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtBS = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtDA = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtHRA = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCA = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtMA = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtSA = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtPROTAX = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtTDS = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtEPF = new System.Windows.Forms.TextBox();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(600, 25);
            this.toolStrip1.TabIndex = 200;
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
            this.toolStripClose.ToolTipText = "Close";
            this.toolStripClose.Click += new System.EventHandler(this.toolStripClose_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(40, 44);
            this.label1.Name = "label1";
            this.label1.TabIndex = 101;
            this.label1.Text = "EMPLOYEE";
            // 
            // cmbEMPLOYEE
            // 
            this.cmbEMPLOYEE.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbEMPLOYEE.FormattingEnabled = true;
            this.cmbEMPLOYEE.Location = new System.Drawing.Point(200, 40);
            this.cmbEMPLOYEE.Name = "cmbEMPLOYEE";
            this.cmbEMPLOYEE.Size = new System.Drawing.Size(350, 27);
            this.cmbEMPLOYEE.TabIndex = 1;
            this.cmbEMPLOYEE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEMPLOYEE.SelectedIndexChanged += new System.EventHandler(this.cmbEMPLOYEE_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(40, 78);
            this.label2.Name = "label2";
            this.label2.TabIndex = 102;
            this.label2.Text = "DESIGNATION";
            // 
            // txtDESG
            // 
            this.txtDESG.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDESG.Location = new System.Drawing.Point(200, 74);
            this.txtDESG.MaxLength = 12;
            this.txtDESG.Name = "txtDESG";
            this.txtDESG.Size = new System.Drawing.Size(350, 27);
            this.txtDESG.TabIndex = 2;
            this.txtDESG.ReadOnly = true;
            this.txtDESG.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(40, 112);
            this.label3.Name = "label3";
            this.label3.TabIndex = 103;
            this.label3.Text = "MONTH";
            // 
            // cmbMonth
            // 
            this.cmbMonth.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMonth.FormattingEnabled = true;
            this.cmbMonth.Location = new System.Drawing.Point(200, 108);
            this.cmbMonth.Name = "cmbMonth";
            this.cmbMonth.Size = new System.Drawing.Size(150, 27);
            this.cmbMonth.TabIndex = 3;
            this.cmbMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMonth.Items.AddRange(new object[] {
            "January",
            "February",
            "March",
            "April",
            "May",
            "June",
            "July",
            "August",
            "September",
            "October",
            "November",
            "December"});
            this.cmbMonth.SelectedIndexChanged += new System.EventHandler(this.PERIOD_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(380, 112);
            this.label4.Name = "label4";
            this.label4.TabIndex = 104;
            this.label4.Text = "YEAR";
            // 
            // cmbYear
            // 
            this.cmbYear.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbYear.FormattingEnabled = true;
            this.cmbYear.Location = new System.Drawing.Point(450, 108);
            this.cmbYear.Name = "cmbYear";
            this.cmbYear.Size = new System.Drawing.Size(100, 27);
            this.cmbYear.TabIndex = 4;
            this.cmbYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbYear.SelectedIndexChanged += new System.EventHandler(this.PERIOD_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(40, 152);
            this.label5.Name = "label5";
            this.label5.TabIndex = 105;
            this.label5.Text = "BASIC SALARY";
            // 
            // txtBS
            // 
            this.txtBS.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBS.Location = new System.Drawing.Point(200, 148);
            this.txtBS.MaxLength = 12;
            this.txtBS.Name = "txtBS";
            this.txtBS.Size = new System.Drawing.Size(110, 27);
            this.txtBS.TabIndex = 5;
            this.txtBS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AMOUNT_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(40, 186);
            this.label6.Name = "label6";
            this.label6.TabIndex = 106;
            this.label6.Text = "D.A.";
            // 
            // txtDA
            // 
            this.txtDA.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDA.Location = new System.Drawing.Point(200, 182);
            this.txtDA.MaxLength = 12;
            this.txtDA.Name = "txtDA";
            this.txtDA.Size = new System.Drawing.Size(110, 27);
            this.txtDA.TabIndex = 6;
            this.txtDA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AMOUNT_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(40, 220);
            this.label7.Name = "label7";
            this.label7.TabIndex = 107;
            this.label7.Text = "H.R.A.";
            // 
            // txtHRA
            // 
            this.txtHRA.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHRA.Location = new System.Drawing.Point(200, 216);
            this.txtHRA.MaxLength = 12;
            this.txtHRA.Name = "txtHRA";
            this.txtHRA.Size = new System.Drawing.Size(110, 27);
            this.txtHRA.TabIndex = 7;
            this.txtHRA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AMOUNT_KeyPress);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(40, 254);
            this.label8.Name = "label8";
            this.label8.TabIndex = 108;
            this.label8.Text = "CONVEYANCE";
            // 
            // txtCA
            // 
            this.txtCA.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCA.Location = new System.Drawing.Point(200, 250);
            this.txtCA.MaxLength = 12;
            this.txtCA.Name = "txtCA";
            this.txtCA.Size = new System.Drawing.Size(110, 27);
            this.txtCA.TabIndex = 8;
            this.txtCA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AMOUNT_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(40, 288);
            this.label9.Name = "label9";
            this.label9.TabIndex = 109;
            this.label9.Text = "MEDICAL";
            // 
            // txtMA
            // 
            this.txtMA.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMA.Location = new System.Drawing.Point(200, 284);
            this.txtMA.MaxLength = 12;
            this.txtMA.Name = "txtMA";
            this.txtMA.Size = new System.Drawing.Size(110, 27);
            this.txtMA.TabIndex = 9;
            this.txtMA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AMOUNT_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(40, 322);
            this.label10.Name = "label10";
            this.label10.TabIndex = 110;
            this.label10.Text = "SPECIAL";
            // 
            // txtSA
            // 
            this.txtSA.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSA.Location = new System.Drawing.Point(200, 318);
            this.txtSA.MaxLength = 12;
            this.txtSA.Name = "txtSA";
            this.txtSA.Size = new System.Drawing.Size(110, 27);
            this.txtSA.TabIndex = 10;
            this.txtSA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AMOUNT_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(340, 152);
            this.label11.Name = "label11";
            this.label11.TabIndex = 111;
            this.label11.Text = "PROF. TAX";
            // 
            // txtPROTAX
            // 
            this.txtPROTAX.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPROTAX.Location = new System.Drawing.Point(450, 148);
            this.txtPROTAX.MaxLength = 12;
            this.txtPROTAX.Name = "txtPROTAX";
            this.txtPROTAX.Size = new System.Drawing.Size(100, 27);
            this.txtPROTAX.TabIndex = 11;
            this.txtPROTAX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AMOUNT_KeyPress);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(340, 186);
            this.label12.Name = "label12";
            this.label12.TabIndex = 112;
            this.label12.Text = "TDS";
            // 
            // txtTDS
            // 
            this.txtTDS.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTDS.Location = new System.Drawing.Point(450, 182);
            this.txtTDS.MaxLength = 12;
            this.txtTDS.Name = "txtTDS";
            this.txtTDS.Size = new System.Drawing.Size(100, 27);
            this.txtTDS.TabIndex = 12;
            this.txtTDS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AMOUNT_KeyPress);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(340, 220);
            this.label13.Name = "label13";
            this.label13.TabIndex = 113;
            this.label13.Text = "EPF";
            // 
            // txtEPF
            // 
            this.txtEPF.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEPF.Location = new System.Drawing.Point(450, 216);
            this.txtEPF.MaxLength = 12;
            this.txtEPF.Name = "txtEPF";
            this.txtEPF.Size = new System.Drawing.Size(100, 27);
            this.txtEPF.TabIndex = 13;
            this.txtEPF.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AMOUNT_KeyPress);
            // 
            // btnSAVE
            // 
            this.btnSAVE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSAVE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSAVE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.ok;
            this.btnSAVE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSAVE.Location = new System.Drawing.Point(390, 300);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new System.Drawing.Size(80, 45);
            this.btnSAVE.TabIndex = 14;
            this.btnSAVE.Text = "&SAVE";
            this.btnSAVE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSAVE.UseVisualStyleBackColor = false;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCLOSE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new System.Drawing.Point(470, 300);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(80, 45);
            this.btnCLOSE.TabIndex = 15;
            this.btnCLOSE.Text = "&CLOSE";
            this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // CONFIGUREEMPLOYEESALARY
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(600, 370);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.txtEPF);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtTDS);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtPROTAX);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtSA);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtMA);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtCA);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtHRA);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtDA);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtBS);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbYear);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbMonth);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtDESG);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbEMPLOYEE);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "CONFIGUREEMPLOYEESALARY";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CONFIGURE EMPLOYEE SALARY";
            this.Load += new System.EventHandler(this.CONFIGUREEMPLOYEESALARY_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CONFIGUREEMPLOYEESALARY_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbEMPLOYEE;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtDESG;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbMonth;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbYear;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtBS;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtDA;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtHRA;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtCA;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtMA;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtSA;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtPROTAX;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtTDS;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtEPF;
        private System.Windows.Forms.Button btnSAVE;
        private System.Windows.Forms.Button btnCLOSE;
    }
}
