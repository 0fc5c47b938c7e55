namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class PROFITANDLOSSREPORT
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PROFITANDLOSSREPORT));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dateTO = new System.Windows.Forms.DateTimePicker();
            this.dateFROM = new System.Windows.Forms.DateTimePicker();
            this.label44 = new System.Windows.Forms.Label();
            this.cmbFIRM = new System.Windows.Forms.ComboBox();
            this.dgvPL = new System.Windows.Forms.DataGridView();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnEXCEL = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPL)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(727, 25);
            this.toolStrip1.TabIndex = 5;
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
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.new_icon;
            this.toolStripNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new System.Drawing.Size(23, 22);
            this.toolStripNew.Text = "RESET";
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new System.Drawing.Size(23, 22);
            this.toolStripAlert.Text = "ALERT";
            this.toolStripAlert.Visible = false;
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new System.Drawing.Size(23, 22);
            this.toolStripPrint.Text = "PRINT";
            this.toolStripPrint.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(47, 105);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 19);
            this.label2.TabIndex = 934;
            this.label2.Text = "TO DATE";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(24, 77);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 19);
            this.label1.TabIndex = 933;
            this.label1.Text = "FROM DATE";
            // 
            // dateTO
            // 
            this.dateTO.CustomFormat = "dd MMMM yyyy";
            this.dateTO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTO.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTO.Location = new System.Drawing.Point(123, 102);
            this.dateTO.Name = "dateTO";
            this.dateTO.Size = new System.Drawing.Size(178, 27);
            this.dateTO.TabIndex = 3;
            // 
            // dateFROM
            // 
            this.dateFROM.CustomFormat = "dd MMMM yyyy";
            this.dateFROM.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateFROM.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateFROM.Location = new System.Drawing.Point(123, 73);
            this.dateFROM.Name = "dateFROM";
            this.dateFROM.Size = new System.Drawing.Size(178, 27);
            this.dateFROM.TabIndex = 2;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label44.ForeColor = System.Drawing.Color.Black;
            this.label44.Location = new System.Drawing.Point(71, 48);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(46, 19);
            this.label44.TabIndex = 936;
            this.label44.Text = "FIRM";
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbFIRM.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbFIRM.DisplayMember = "City_Name";
            this.cmbFIRM.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFIRM.FormattingEnabled = true;
            this.cmbFIRM.Location = new System.Drawing.Point(123, 44);
            this.cmbFIRM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbFIRM.MaxLength = 110;
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.Size = new System.Drawing.Size(452, 27);
            this.cmbFIRM.TabIndex = 1;
            this.cmbFIRM.ValueMember = "City_Name";
            this.cmbFIRM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFIRM_KeyPress);
            // 
            // dgvPL
            // 
            this.dgvPL.AllowUserToAddRows = false;
            this.dgvPL.AllowUserToDeleteRows = false;
            this.dgvPL.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvPL.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.dgvPL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPL.Location = new System.Drawing.Point(8, 205);
            this.dgvPL.Name = "dgvPL";
            this.dgvPL.Size = new System.Drawing.Size(711, 357);
            this.dgvPL.TabIndex = 937;
            this.dgvPL.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPL_CellClick);
            this.dgvPL.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPL_CellDoubleClick);
            this.dgvPL.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvPL_DataBindingComplete);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCLOSE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new System.Drawing.Point(202, 145);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(80, 45);
            this.btnCLOSE.TabIndex = 5;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnOK.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.view_icon;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOK.Location = new System.Drawing.Point(123, 145);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 45);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "SHOW";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnEXCEL
            // 
            this.btnEXCEL.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnEXCEL.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEXCEL.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.excel_icon;
            this.btnEXCEL.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnEXCEL.Location = new System.Drawing.Point(630, 155);
            this.btnEXCEL.Name = "btnEXCEL";
            this.btnEXCEL.Size = new System.Drawing.Size(85, 48);
            this.btnEXCEL.TabIndex = 938;
            this.btnEXCEL.Text = "&EXCEL";
            this.btnEXCEL.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnEXCEL.UseVisualStyleBackColor = false;
            this.btnEXCEL.Click += new System.EventHandler(this.btnEXCEL_Click);
            // 
            // PROFITANDLOSSREPORT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(727, 573);
            this.Controls.Add(this.btnEXCEL);
            this.Controls.Add(this.dgvPL);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateTO);
            this.Controls.Add(this.dateFROM);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "PROFITANDLOSSREPORT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PROFIT & LOSS REPORT";
            this.Load += new System.EventHandler(this.PROFITANDLOSSREPORT_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PROFITANDLOSSREPORT_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPL)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dateTO;
        private System.Windows.Forms.DateTimePicker dateFROM;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.ComboBox cmbFIRM;
        private System.Windows.Forms.DataGridView dgvPL;
        private System.Windows.Forms.Button btnEXCEL;
    }
}
