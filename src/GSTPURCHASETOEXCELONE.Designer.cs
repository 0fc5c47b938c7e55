// AUTO-LAYOUT: plain layout for the controls this form's code uses (its original layout code is lost).
namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class GSTPURCHASETOEXCELONE
    {
        private void InitializeComponent()
        {
            this.cmbFIRM = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.cmbMonth = new System.Windows.Forms.ComboBox();
            this.cmbYear = new System.Windows.Forms.ComboBox();
            this.dgvPURCHASEREPORT = new System.Windows.Forms.DataGridView();
            this.btnEXPORTTOEXCEL = new System.Windows.Forms.Button();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvPURCHASEREPORTCol0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvPURCHASEREPORTCol1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvPURCHASEREPORTCol2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvPURCHASEREPORTCol3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvPURCHASEREPORTCol4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvPURCHASEREPORTCol5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvPURCHASEREPORTCol6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvPURCHASEREPORTCol7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvPURCHASEREPORTCol8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvPURCHASEREPORTCol9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.Label lblcmbFIRMCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblcmbMonthCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblcmbYearCaption = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPURCHASEREPORT)).BeginInit();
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
            // dgvPURCHASEREPORT
            // 
            this.dgvPURCHASEREPORT.Location = new System.Drawing.Point(10, 96);
            this.dgvPURCHASEREPORT.Size = new System.Drawing.Size(1110, 220);
            this.dgvPURCHASEREPORT.Name = "dgvPURCHASEREPORT";
            this.dgvPURCHASEREPORT.AllowUserToAddRows = false;
            this.dgvPURCHASEREPORT.AllowUserToDeleteRows = false;
            this.dgvPURCHASEREPORT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPURCHASEREPORT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { dgvPURCHASEREPORTCol0, dgvPURCHASEREPORTCol1, dgvPURCHASEREPORTCol2, dgvPURCHASEREPORTCol3, dgvPURCHASEREPORTCol4, dgvPURCHASEREPORTCol5, dgvPURCHASEREPORTCol6, dgvPURCHASEREPORTCol7, dgvPURCHASEREPORTCol8, dgvPURCHASEREPORTCol9 });
            this.dgvPURCHASEREPORT.TabIndex = 4;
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
            // dgvPURCHASEREPORTCol0
            // 
            dgvPURCHASEREPORTCol0.HeaderText = "SR NO";
            dgvPURCHASEREPORTCol0.Name = "dgvPURCHASEREPORTCol0";
            // 
            // dgvPURCHASEREPORTCol1
            // 
            dgvPURCHASEREPORTCol1.HeaderText = "PARTY NAME";
            dgvPURCHASEREPORTCol1.Name = "PartyName";
            // 
            // dgvPURCHASEREPORTCol2
            // 
            dgvPURCHASEREPORTCol2.HeaderText = "GSTIN";
            dgvPURCHASEREPORTCol2.Name = "GSTIN";
            // 
            // dgvPURCHASEREPORTCol3
            // 
            dgvPURCHASEREPORTCol3.HeaderText = "INWARD INVOICE NO";
            dgvPURCHASEREPORTCol3.Name = "TH_InwardInvoiceNo";
            // 
            // dgvPURCHASEREPORTCol4
            // 
            dgvPURCHASEREPORTCol4.HeaderText = "DATE";
            dgvPURCHASEREPORTCol4.Name = "TH_Date";
            // 
            // dgvPURCHASEREPORTCol5
            // 
            dgvPURCHASEREPORTCol5.HeaderText = "NON-TAX AMT";
            dgvPURCHASEREPORTCol5.Name = "TH_NONTAXAMT";
            // 
            // dgvPURCHASEREPORTCol6
            // 
            dgvPURCHASEREPORTCol6.HeaderText = "TAX AMT";
            dgvPURCHASEREPORTCol6.Name = "TH_TAXAMT";
            // 
            // dgvPURCHASEREPORTCol7
            // 
            dgvPURCHASEREPORTCol7.HeaderText = "CGSTAMT";
            dgvPURCHASEREPORTCol7.Name = "TH_CGSTAMT";
            // 
            // dgvPURCHASEREPORTCol8
            // 
            dgvPURCHASEREPORTCol8.HeaderText = "SGSTAMT";
            dgvPURCHASEREPORTCol8.Name = "TH_SGSTAMT";
            // 
            // dgvPURCHASEREPORTCol9
            // 
            dgvPURCHASEREPORTCol9.HeaderText = "GROSSTOTAL";
            dgvPURCHASEREPORTCol9.Name = "TH_GROSSTOTAL";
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
            // 
            // GSTPURCHASETOEXCELONE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1140, 372);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbMonth);
            this.Controls.Add(this.cmbYear);
            this.Controls.Add(this.dgvPURCHASEREPORT);
            this.Controls.Add(this.btnEXPORTTOEXCEL);
            this.Controls.Add(lblcmbFIRMCaption);
            this.Controls.Add(lblcmbMonthCaption);
            this.Controls.Add(lblcmbYearCaption);
            this.AutoScroll = true;
            this.Name = "GSTPURCHASETOEXCELONE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GST PURCHASE TO EXCEL";
            this.Load += new System.EventHandler(this.GSTSALEREPORT_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPURCHASEREPORT)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
