// AUTO-LAYOUT: plain layout for the controls this form's code uses (its original layout code is lost).
namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class GSTSALETOEXCELONE
    {
        private void InitializeComponent()
        {
            this.cmbFIRM = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.cmbMonth = new System.Windows.Forms.ComboBox();
            this.cmbYear = new System.Windows.Forms.ComboBox();
            this.dgvSALEREPORT = new System.Windows.Forms.DataGridView();
            this.btnEXPORTTOEXCEL = new System.Windows.Forms.Button();
            this.cmbBILLTYPE = new System.Windows.Forms.ComboBox();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvSALEREPORTCol0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvSALEREPORTCol1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvSALEREPORTCol2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvSALEREPORTCol3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvSALEREPORTCol4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvSALEREPORTCol5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvSALEREPORTCol6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvSALEREPORTCol7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvSALEREPORTCol8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvSALEREPORTCol9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvSALEREPORTCol10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.Label lblcmbFIRMCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblcmbMonthCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblcmbYearCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblcmbBILLTYPECaption = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSALEREPORT)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.Location = new System.Drawing.Point(150, 30);
            this.cmbFIRM.Size = new System.Drawing.Size(180, 24);
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(10, 324);
            this.btnOK.Size = new System.Drawing.Size(100, 30);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "OK";
            this.btnOK.TabIndex = 1;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cmbMonth
            // 
            this.cmbMonth.Location = new System.Drawing.Point(150, 60);
            this.cmbMonth.Size = new System.Drawing.Size(180, 24);
            this.cmbMonth.Name = "cmbMonth";
            this.cmbMonth.Items.AddRange(new object[] {"January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December"});
            this.cmbMonth.Text = "January";
            this.cmbMonth.TabIndex = 2;
            // 
            // cmbYear
            // 
            this.cmbYear.Location = new System.Drawing.Point(710, 30);
            this.cmbYear.Size = new System.Drawing.Size(180, 24);
            this.cmbYear.Name = "cmbYear";
            this.cmbYear.TabIndex = 3;
            // 
            // dgvSALEREPORT
            // 
            this.dgvSALEREPORT.Location = new System.Drawing.Point(10, 96);
            this.dgvSALEREPORT.Size = new System.Drawing.Size(1110, 220);
            this.dgvSALEREPORT.Name = "dgvSALEREPORT";
            this.dgvSALEREPORT.AllowUserToAddRows = false;
            this.dgvSALEREPORT.AllowUserToDeleteRows = false;
            this.dgvSALEREPORT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSALEREPORT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { dgvSALEREPORTCol0, dgvSALEREPORTCol1, dgvSALEREPORTCol2, dgvSALEREPORTCol3, dgvSALEREPORTCol4, dgvSALEREPORTCol5, dgvSALEREPORTCol6, dgvSALEREPORTCol7, dgvSALEREPORTCol8, dgvSALEREPORTCol9, dgvSALEREPORTCol10 });
            this.dgvSALEREPORT.TabIndex = 4;
            // 
            // btnEXPORTTOEXCEL
            // 
            this.btnEXPORTTOEXCEL.Location = new System.Drawing.Point(120, 324);
            this.btnEXPORTTOEXCEL.Size = new System.Drawing.Size(100, 30);
            this.btnEXPORTTOEXCEL.Name = "btnEXPORTTOEXCEL";
            this.btnEXPORTTOEXCEL.Text = "EXPORT TO EXCEL";
            this.btnEXPORTTOEXCEL.TabIndex = 5;
            this.btnEXPORTTOEXCEL.Click += new System.EventHandler(this.btnEXPORTTOEXCEL_Click);
            // 
            // cmbBILLTYPE
            // 
            this.cmbBILLTYPE.Location = new System.Drawing.Point(710, 60);
            this.cmbBILLTYPE.Size = new System.Drawing.Size(180, 24);
            this.cmbBILLTYPE.Name = "cmbBILLTYPE";
            this.cmbBILLTYPE.Items.AddRange(new object[] {"ALL", "N", "Y"});
            this.cmbBILLTYPE.Text = "ALL";
            this.cmbBILLTYPE.TabIndex = 6;
            // 
            // dgvSALEREPORTCol0
            // 
            dgvSALEREPORTCol0.HeaderText = "SR NO";
            dgvSALEREPORTCol0.Name = "dgvSALEREPORTCol0";
            // 
            // dgvSALEREPORTCol1
            // 
            dgvSALEREPORTCol1.HeaderText = "PARTY NAME";
            dgvSALEREPORTCol1.Name = "PartyName";
            // 
            // dgvSALEREPORTCol2
            // 
            dgvSALEREPORTCol2.HeaderText = "GSTIN";
            dgvSALEREPORTCol2.Name = "GSTIN";
            // 
            // dgvSALEREPORTCol3
            // 
            dgvSALEREPORTCol3.HeaderText = "NO";
            dgvSALEREPORTCol3.Name = "TH_No";
            // 
            // dgvSALEREPORTCol4
            // 
            dgvSALEREPORTCol4.HeaderText = "DATE";
            dgvSALEREPORTCol4.Name = "TH_Date";
            // 
            // dgvSALEREPORTCol5
            // 
            dgvSALEREPORTCol5.HeaderText = "NON-TAX AMT";
            dgvSALEREPORTCol5.Name = "TH_NONTAXAMT";
            // 
            // dgvSALEREPORTCol6
            // 
            dgvSALEREPORTCol6.HeaderText = "TAX AMT";
            dgvSALEREPORTCol6.Name = "TH_TAXAMT";
            // 
            // dgvSALEREPORTCol7
            // 
            dgvSALEREPORTCol7.HeaderText = "CGSTAMT";
            dgvSALEREPORTCol7.Name = "TH_CGSTAMT";
            // 
            // dgvSALEREPORTCol8
            // 
            dgvSALEREPORTCol8.HeaderText = "SGSTAMT";
            dgvSALEREPORTCol8.Name = "TH_SGSTAMT";
            // 
            // dgvSALEREPORTCol9
            // 
            dgvSALEREPORTCol9.HeaderText = "IGSTAMT";
            dgvSALEREPORTCol9.Name = "TH_IGSTAMT";
            // 
            // dgvSALEREPORTCol10
            // 
            dgvSALEREPORTCol10.HeaderText = "GROSSTOTAL";
            dgvSALEREPORTCol10.Name = "TH_GROSSTOTAL";
            lblcmbFIRMCaption.AutoSize = true;
            lblcmbFIRMCaption.Location = new System.Drawing.Point(10, 33);
            lblcmbFIRMCaption.Name = "lblcmbFIRMCaption";
            lblcmbFIRMCaption.Text = "FIRM";
            lblcmbMonthCaption.AutoSize = true;
            lblcmbMonthCaption.Location = new System.Drawing.Point(10, 63);
            lblcmbMonthCaption.Name = "lblcmbMonthCaption";
            lblcmbMonthCaption.Text = "MONTH";
            lblcmbYearCaption.AutoSize = true;
            lblcmbYearCaption.Location = new System.Drawing.Point(570, 33);
            lblcmbYearCaption.Name = "lblcmbYearCaption";
            lblcmbYearCaption.Text = "YEAR";
            lblcmbBILLTYPECaption.AutoSize = true;
            lblcmbBILLTYPECaption.Location = new System.Drawing.Point(570, 63);
            lblcmbBILLTYPECaption.Name = "lblcmbBILLTYPECaption";
            lblcmbBILLTYPECaption.Text = "BILL TYPE";
            // 
            // GSTSALETOEXCELONE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1140, 372);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbMonth);
            this.Controls.Add(this.cmbYear);
            this.Controls.Add(this.dgvSALEREPORT);
            this.Controls.Add(this.btnEXPORTTOEXCEL);
            this.Controls.Add(this.cmbBILLTYPE);
            this.Controls.Add(lblcmbFIRMCaption);
            this.Controls.Add(lblcmbMonthCaption);
            this.Controls.Add(lblcmbYearCaption);
            this.Controls.Add(lblcmbBILLTYPECaption);
            this.AutoScroll = true;
            this.Name = "GSTSALETOEXCELONE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GST SALE TO EXCEL";
            this.Load += new System.EventHandler(this.GSTSALEREPORT_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSALEREPORT)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
