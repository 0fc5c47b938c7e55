namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class CREATEALTERQUERY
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CREATEALTERQUERY));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.txtQuery = new System.Windows.Forms.TextBox();
            this.rbtnCQUERY = new System.Windows.Forms.RadioButton();
            this.rbtnAQUERY = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.btnDELETE = new System.Windows.Forms.Button();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.dgvCAQUERY = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.btnRUN = new System.Windows.Forms.Button();
            this.btnRTQUERY = new System.Windows.Forms.Button();
            this.btnGREFRESH = new System.Windows.Forms.Button();
            this.btnIMPORT = new System.Windows.Forms.Button();
            this.dateFCA = new System.Windows.Forms.DateTimePicker();
            this.btnREFERENCENO = new System.Windows.Forms.Button();
            this.btnSESSION = new System.Windows.Forms.Button();
            this.dateTCA = new System.Windows.Forms.DateTimePicker();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCAQUERY)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripButton3,
            this.toolStripDropDownButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1070, 25);
            this.toolStrip1.TabIndex = 88;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new System.Drawing.Size(23, 22);
            this.toolStripClose.Text = "toolStripButton1";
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
            this.toolStripNew.Text = "New";
            this.toolStripNew.ToolTipText = "New";
            this.toolStripNew.Click += new System.EventHandler(this.toolStripNew_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.alert;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton3.Text = "toolStripButton3";
            this.toolStripButton3.ToolTipText = "Alert";
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton1.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.print;
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(29, 22);
            this.toolStripDropDownButton1.Text = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.ToolTipText = "Print";
            // 
            // txtQuery
            // 
            this.txtQuery.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQuery.Location = new System.Drawing.Point(100, 54);
            this.txtQuery.MaxLength = 25000;
            this.txtQuery.Name = "txtQuery";
            this.txtQuery.Size = new System.Drawing.Size(967, 23);
            this.txtQuery.TabIndex = 3;
            this.txtQuery.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQuery_KeyPress);
            // 
            // rbtnCQUERY
            // 
            this.rbtnCQUERY.AutoSize = true;
            this.rbtnCQUERY.Checked = true;
            this.rbtnCQUERY.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnCQUERY.Location = new System.Drawing.Point(100, 27);
            this.rbtnCQUERY.Name = "rbtnCQUERY";
            this.rbtnCQUERY.Size = new System.Drawing.Size(117, 22);
            this.rbtnCQUERY.TabIndex = 1;
            this.rbtnCQUERY.TabStop = true;
            this.rbtnCQUERY.Text = "CREATE QUERY";
            this.rbtnCQUERY.UseVisualStyleBackColor = true;
            this.rbtnCQUERY.CheckedChanged += new System.EventHandler(this.rbtnCQUERY_CheckedChanged);
            // 
            // rbtnAQUERY
            // 
            this.rbtnAQUERY.AutoSize = true;
            this.rbtnAQUERY.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnAQUERY.Location = new System.Drawing.Point(245, 27);
            this.rbtnAQUERY.Name = "rbtnAQUERY";
            this.rbtnAQUERY.Size = new System.Drawing.Size(108, 22);
            this.rbtnAQUERY.TabIndex = 2;
            this.rbtnAQUERY.Text = "ALTER QUERY";
            this.rbtnAQUERY.UseVisualStyleBackColor = true;
            this.rbtnAQUERY.CheckedChanged += new System.EventHandler(this.rbtnAQUERY_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 16);
            this.label1.TabIndex = 92;
            this.label1.Text = "QUERY";
            // 
            // btnSAVE
            // 
            this.btnSAVE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSAVE.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSAVE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.save;
            this.btnSAVE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSAVE.Location = new System.Drawing.Point(100, 79);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new System.Drawing.Size(75, 46);
            this.btnSAVE.TabIndex = 4;
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSAVE.UseVisualStyleBackColor = false;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // btnDELETE
            // 
            this.btnDELETE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnDELETE.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDELETE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.delete;
            this.btnDELETE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDELETE.Location = new System.Drawing.Point(174, 79);
            this.btnDELETE.Name = "btnDELETE";
            this.btnDELETE.Size = new System.Drawing.Size(75, 46);
            this.btnDELETE.TabIndex = 5;
            this.btnDELETE.Text = "DELETE";
            this.btnDELETE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDELETE.UseVisualStyleBackColor = false;
            this.btnDELETE.Click += new System.EventHandler(this.btnDELETE_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCLOSE.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new System.Drawing.Point(248, 79);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(75, 46);
            this.btnCLOSE.TabIndex = 6;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // dgvCAQUERY
            // 
            this.dgvCAQUERY.AllowUserToAddRows = false;
            this.dgvCAQUERY.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Cyan;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCAQUERY.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCAQUERY.ColumnHeadersHeight = 30;
            this.dgvCAQUERY.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCAQUERY.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column4,
            this.Column3});
            this.dgvCAQUERY.EnableHeadersVisualStyles = false;
            this.dgvCAQUERY.Location = new System.Drawing.Point(0, 184);
            this.dgvCAQUERY.Name = "dgvCAQUERY";
            this.dgvCAQUERY.RowHeadersWidth = 25;
            this.dgvCAQUERY.Size = new System.Drawing.Size(1070, 345);
            this.dgvCAQUERY.TabIndex = 9;
            this.dgvCAQUERY.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvCAQUERY_RowHeaderMouseClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "QUERY";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 840;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "DATE";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 90;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "STATUS";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 60;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "RUN";
            this.Column3.Name = "Column3";
            this.Column3.Width = 40;
            // 
            // btnRUN
            // 
            this.btnRUN.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnRUN.Location = new System.Drawing.Point(989, 149);
            this.btnRUN.Name = "btnRUN";
            this.btnRUN.Size = new System.Drawing.Size(75, 33);
            this.btnRUN.TabIndex = 9;
            this.btnRUN.Text = "RUN";
            this.btnRUN.UseVisualStyleBackColor = false;
            this.btnRUN.Click += new System.EventHandler(this.btnRUN_Click);
            // 
            // btnRTQUERY
            // 
            this.btnRTQUERY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnRTQUERY.Location = new System.Drawing.Point(867, 149);
            this.btnRTQUERY.Name = "btnRTQUERY";
            this.btnRTQUERY.Size = new System.Drawing.Size(123, 33);
            this.btnRTQUERY.TabIndex = 8;
            this.btnRTQUERY.Text = "RUN TEXT QUERY";
            this.btnRTQUERY.UseVisualStyleBackColor = false;
            this.btnRTQUERY.Click += new System.EventHandler(this.btnRTQUERY_Click);
            // 
            // btnGREFRESH
            // 
            this.btnGREFRESH.BackColor = System.Drawing.Color.YellowGreen;
            this.btnGREFRESH.Location = new System.Drawing.Point(783, 150);
            this.btnGREFRESH.Name = "btnGREFRESH";
            this.btnGREFRESH.Size = new System.Drawing.Size(85, 32);
            this.btnGREFRESH.TabIndex = 7;
            this.btnGREFRESH.Text = "REFRESH";
            this.btnGREFRESH.UseVisualStyleBackColor = false;
            this.btnGREFRESH.Click += new System.EventHandler(this.btnGREFRESH_Click);
            // 
            // btnIMPORT
            // 
            this.btnIMPORT.BackColor = System.Drawing.Color.Yellow;
            this.btnIMPORT.Location = new System.Drawing.Point(989, 94);
            this.btnIMPORT.Name = "btnIMPORT";
            this.btnIMPORT.Size = new System.Drawing.Size(75, 28);
            this.btnIMPORT.TabIndex = 93;
            this.btnIMPORT.Text = "IMPORT";
            this.btnIMPORT.UseVisualStyleBackColor = false;
            this.btnIMPORT.Click += new System.EventHandler(this.btnIMPORT_Click);
            // 
            // dateFCA
            // 
            this.dateFCA.CustomFormat = "dd MMMM yyyy";
            this.dateFCA.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateFCA.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateFCA.Location = new System.Drawing.Point(818, 82);
            this.dateFCA.Name = "dateFCA";
            this.dateFCA.Size = new System.Drawing.Size(168, 27);
            this.dateFCA.TabIndex = 94;
            // 
            // btnREFERENCENO
            // 
            this.btnREFERENCENO.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.btnREFERENCENO.Font = new System.Drawing.Font("Candara", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnREFERENCENO.Location = new System.Drawing.Point(181, 131);
            this.btnREFERENCENO.Name = "btnREFERENCENO";
            this.btnREFERENCENO.Size = new System.Drawing.Size(108, 31);
            this.btnREFERENCENO.TabIndex = 96;
            this.btnREFERENCENO.Text = "REFERENCE NO.";
            this.btnREFERENCENO.UseVisualStyleBackColor = false;
            this.btnREFERENCENO.Click += new System.EventHandler(this.btnREFERENCENO_Click);
            // 
            // btnSESSION
            // 
            this.btnSESSION.BackColor = System.Drawing.Color.Thistle;
            this.btnSESSION.Font = new System.Drawing.Font("Candara", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSESSION.Location = new System.Drawing.Point(100, 131);
            this.btnSESSION.Name = "btnSESSION";
            this.btnSESSION.Size = new System.Drawing.Size(75, 31);
            this.btnSESSION.TabIndex = 97;
            this.btnSESSION.Text = "SESSION";
            this.btnSESSION.UseVisualStyleBackColor = false;
            // 
            // dateTCA
            // 
            this.dateTCA.CustomFormat = "dd MMMM yyyy";
            this.dateTCA.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTCA.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTCA.Location = new System.Drawing.Point(818, 111);
            this.dateTCA.Name = "dateTCA";
            this.dateTCA.Size = new System.Drawing.Size(168, 27);
            this.dateTCA.TabIndex = 98;
            // 
            // CREATEALTERQUERY
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1070, 535);
            this.Controls.Add(this.dateTCA);
            this.Controls.Add(this.btnSESSION);
            this.Controls.Add(this.btnREFERENCENO);
            this.Controls.Add(this.dateFCA);
            this.Controls.Add(this.btnIMPORT);
            this.Controls.Add(this.btnGREFRESH);
            this.Controls.Add(this.btnRTQUERY);
            this.Controls.Add(this.btnRUN);
            this.Controls.Add(this.dgvCAQUERY);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnDELETE);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rbtnAQUERY);
            this.Controls.Add(this.rbtnCQUERY);
            this.Controls.Add(this.txtQuery);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "CREATEALTERQUERY";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CREATE/ALTER QUERY";
            this.Load += new System.EventHandler(this.CREATEALTERQUERY_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CREATEALTERQUERY_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCAQUERY)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.TextBox txtQuery;
        private System.Windows.Forms.RadioButton rbtnCQUERY;
        private System.Windows.Forms.RadioButton rbtnAQUERY;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSAVE;
        private System.Windows.Forms.Button btnDELETE;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.DataGridView dgvCAQUERY;
        private System.Windows.Forms.Button btnRUN;
        private System.Windows.Forms.Button btnRTQUERY;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column3;
        private System.Windows.Forms.Button btnGREFRESH;
        private System.Windows.Forms.Button btnIMPORT;
        private System.Windows.Forms.DateTimePicker dateFCA;
        private System.Windows.Forms.Button btnREFERENCENO;
        private System.Windows.Forms.Button btnSESSION;
        private System.Windows.Forms.DateTimePicker dateTCA;
    }
}
