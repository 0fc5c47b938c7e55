// AUTO-LAYOUT: plain layout for the controls this form's code uses (its original layout code is lost).
namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class GSTPURCHASETOEXCELTWO
    {
        private void InitializeComponent()
        {
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.cmbFIRM = new System.Windows.Forms.ComboBox();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.cmbMonth = new System.Windows.Forms.ComboBox();
            this.cmbYear = new System.Windows.Forms.ComboBox();
            this.dgvPURCHASEREPORT = new System.Windows.Forms.DataGridView();
            this.btnEXPORTTOEXCEL = new System.Windows.Forms.Button();
            this.txtSUPPLIERID = new System.Windows.Forms.TextBox();
            this.txtSUPPLIERNAME = new System.Windows.Forms.TextBox();
            this.dgvSupplierList = new System.Windows.Forms.DataGridView();
            this.btnEXPORTTOPDF = new System.Windows.Forms.Button();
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
            System.Windows.Forms.DataGridViewTextBoxColumn dgvPURCHASEREPORTCol10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvPURCHASEREPORTCol11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvPURCHASEREPORTCol12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvPURCHASEREPORTCol13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvPURCHASEREPORTCol14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.Label lblcmbFIRMCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtSUPPLIERIDCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblcmbMonthCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblcmbYearCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.ToolStrip toolStrip = new System.Windows.Forms.ToolStrip();
            toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPURCHASEREPORT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSupplierList)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Text = "CLOSE";
            this.toolStripClose.Click += new System.EventHandler(this.toolStripClose_Click);
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.Location = new System.Drawing.Point(150, 30);
            this.cmbFIRM.Size = new System.Drawing.Size(180, 24);
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.TabIndex = 0;
            this.cmbFIRM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFIRM_KeyPress);
            this.cmbFIRM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFIRM_KeyDown);
            this.cmbFIRM.TextChanged += new System.EventHandler(this.cmbFIRM_TextChanged);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.Location = new System.Drawing.Point(10, 324);
            this.btnCLOSE.Size = new System.Drawing.Size(100, 30);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TabIndex = 1;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(120, 324);
            this.btnOK.Size = new System.Drawing.Size(100, 30);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "OK";
            this.btnOK.TabIndex = 2;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cmbMonth
            // 
            this.cmbMonth.Location = new System.Drawing.Point(710, 30);
            this.cmbMonth.Size = new System.Drawing.Size(180, 24);
            this.cmbMonth.Name = "cmbMonth";
            this.cmbMonth.Items.AddRange(new object[] {"January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December"});
            this.cmbMonth.Text = "January";
            this.cmbMonth.TabIndex = 3;
            this.cmbMonth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMonth_KeyPress);
            this.cmbMonth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbMonth_KeyDown);
            // 
            // cmbYear
            // 
            this.cmbYear.Location = new System.Drawing.Point(710, 60);
            this.cmbYear.Size = new System.Drawing.Size(180, 24);
            this.cmbYear.Name = "cmbYear";
            this.cmbYear.TabIndex = 4;
            this.cmbYear.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbYear_KeyDown);
            this.cmbYear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbYear_KeyPress);
            // 
            // dgvPURCHASEREPORT
            // 
            this.dgvPURCHASEREPORT.Location = new System.Drawing.Point(10, 96);
            this.dgvPURCHASEREPORT.Size = new System.Drawing.Size(1110, 220);
            this.dgvPURCHASEREPORT.Name = "dgvPURCHASEREPORT";
            this.dgvPURCHASEREPORT.AllowUserToAddRows = false;
            this.dgvPURCHASEREPORT.AllowUserToDeleteRows = false;
            this.dgvPURCHASEREPORT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPURCHASEREPORT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { dgvPURCHASEREPORTCol0, dgvPURCHASEREPORTCol1, dgvPURCHASEREPORTCol2, dgvPURCHASEREPORTCol3, dgvPURCHASEREPORTCol4, dgvPURCHASEREPORTCol5, dgvPURCHASEREPORTCol6, dgvPURCHASEREPORTCol7, dgvPURCHASEREPORTCol8, dgvPURCHASEREPORTCol9, dgvPURCHASEREPORTCol10, dgvPURCHASEREPORTCol11, dgvPURCHASEREPORTCol12, dgvPURCHASEREPORTCol13, dgvPURCHASEREPORTCol14 });
            this.dgvPURCHASEREPORT.TabIndex = 5;
            this.dgvPURCHASEREPORT.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvPURCHASEREPORT_DataBindingComplete);
            // 
            // btnEXPORTTOEXCEL
            // 
            this.btnEXPORTTOEXCEL.Location = new System.Drawing.Point(230, 324);
            this.btnEXPORTTOEXCEL.Size = new System.Drawing.Size(100, 30);
            this.btnEXPORTTOEXCEL.Name = "btnEXPORTTOEXCEL";
            this.btnEXPORTTOEXCEL.Text = "EXPORT TO EXCEL";
            this.btnEXPORTTOEXCEL.TabIndex = 6;
            this.btnEXPORTTOEXCEL.Click += new System.EventHandler(this.btnEXPORTTOEXCEL_Click);
            // 
            // txtSUPPLIERID
            // 
            this.txtSUPPLIERID.Location = new System.Drawing.Point(150, 60);
            this.txtSUPPLIERID.Size = new System.Drawing.Size(90, 24);
            this.txtSUPPLIERID.Name = "txtSUPPLIERID";
            this.txtSUPPLIERID.TabIndex = 7;
            this.txtSUPPLIERID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSUPPLIERID_KeyPress);
            this.txtSUPPLIERID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSUPPLIERID_KeyDown);
            this.txtSUPPLIERID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtSUPPLIERID_PreviewKeyDown);
            this.txtSUPPLIERID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSUPPLIERID_KeyUp);
            this.txtSUPPLIERID.Leave += new System.EventHandler(this.txtSUPPLIERID_Leave);
            // 
            // txtSUPPLIERNAME
            // 
            this.txtSUPPLIERNAME.Location = new System.Drawing.Point(246, 60);
            this.txtSUPPLIERNAME.Size = new System.Drawing.Size(304, 24);
            this.txtSUPPLIERNAME.Name = "txtSUPPLIERNAME";
            this.txtSUPPLIERNAME.TabIndex = 8;
            this.txtSUPPLIERNAME.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSUPPLIERNAME_KeyPress);
            this.txtSUPPLIERNAME.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSUPPLIERNAME_KeyDown);
            // 
            // dgvSupplierList
            // 
            this.dgvSupplierList.Location = new System.Drawing.Point(150, 86);
            this.dgvSupplierList.Size = new System.Drawing.Size(520, 170);
            this.dgvSupplierList.Name = "dgvSupplierList";
            this.dgvSupplierList.AllowUserToAddRows = false;
            this.dgvSupplierList.AllowUserToDeleteRows = false;
            this.dgvSupplierList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSupplierList.ReadOnly = true;
            this.dgvSupplierList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSupplierList.Visible = false;
            this.dgvSupplierList.TabIndex = 9;
            this.dgvSupplierList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvSupplierList_DataBindingComplete);
            this.dgvSupplierList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvSupplierList_KeyDown);
            // 
            // btnEXPORTTOPDF
            // 
            this.btnEXPORTTOPDF.Location = new System.Drawing.Point(340, 324);
            this.btnEXPORTTOPDF.Size = new System.Drawing.Size(100, 30);
            this.btnEXPORTTOPDF.Name = "btnEXPORTTOPDF";
            this.btnEXPORTTOPDF.Text = "EXPORT TO PDF";
            this.btnEXPORTTOPDF.TabIndex = 10;
            this.btnEXPORTTOPDF.Click += new System.EventHandler(this.btnEXPORTTOPDF_Click);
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
            dgvPURCHASEREPORTCol7.HeaderText = "CGSTPER";
            dgvPURCHASEREPORTCol7.Name = "TH_CGSTPER";
            // 
            // dgvPURCHASEREPORTCol8
            // 
            dgvPURCHASEREPORTCol8.HeaderText = "CGSTAMT";
            dgvPURCHASEREPORTCol8.Name = "TH_CGSTAMT";
            // 
            // dgvPURCHASEREPORTCol9
            // 
            dgvPURCHASEREPORTCol9.HeaderText = "SGSTPER";
            dgvPURCHASEREPORTCol9.Name = "TH_SGSTPER";
            // 
            // dgvPURCHASEREPORTCol10
            // 
            dgvPURCHASEREPORTCol10.HeaderText = "SGSTAMT";
            dgvPURCHASEREPORTCol10.Name = "TH_SGSTAMT";
            // 
            // dgvPURCHASEREPORTCol11
            // 
            dgvPURCHASEREPORTCol11.HeaderText = "IGSTPER";
            dgvPURCHASEREPORTCol11.Name = "TH_IGSTPER";
            // 
            // dgvPURCHASEREPORTCol12
            // 
            dgvPURCHASEREPORTCol12.HeaderText = "IGSTAMT";
            dgvPURCHASEREPORTCol12.Name = "TH_IGSTAMT";
            // 
            // dgvPURCHASEREPORTCol13
            // 
            dgvPURCHASEREPORTCol13.HeaderText = "TOTALGST";
            dgvPURCHASEREPORTCol13.Name = "TH_TOTALGST";
            // 
            // dgvPURCHASEREPORTCol14
            // 
            dgvPURCHASEREPORTCol14.HeaderText = "GROSSTOTAL";
            dgvPURCHASEREPORTCol14.Name = "TH_GROSSTOTAL";
            lblcmbFIRMCaption.AutoSize = true;
            lblcmbFIRMCaption.Location = new System.Drawing.Point(10, 33);
            lblcmbFIRMCaption.Name = "lblcmbFIRMCaption";
            lblcmbFIRMCaption.Text = "FIRM";
            lbltxtSUPPLIERIDCaption.AutoSize = true;
            lbltxtSUPPLIERIDCaption.Location = new System.Drawing.Point(10, 63);
            lbltxtSUPPLIERIDCaption.Name = "lbltxtSUPPLIERIDCaption";
            lbltxtSUPPLIERIDCaption.Text = "SUPPLIER";
            lblcmbMonthCaption.AutoSize = true;
            lblcmbMonthCaption.Location = new System.Drawing.Point(570, 33);
            lblcmbMonthCaption.Name = "lblcmbMonthCaption";
            lblcmbMonthCaption.Text = "MONTH";
            lblcmbYearCaption.AutoSize = true;
            lblcmbYearCaption.Location = new System.Drawing.Point(570, 63);
            lblcmbYearCaption.Name = "lblcmbYearCaption";
            lblcmbYearCaption.Text = "YEAR";
            // 
            // toolStrip
            // 
            toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripClose });
            toolStrip.Location = new System.Drawing.Point(0, 0);
            toolStrip.Name = "toolStrip";
            toolStrip.Size = new System.Drawing.Size(1140, 25);
            // 
            // GSTPURCHASETOEXCELTWO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1140, 372);
            this.Controls.Add(this.dgvSupplierList);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbMonth);
            this.Controls.Add(this.cmbYear);
            this.Controls.Add(this.dgvPURCHASEREPORT);
            this.Controls.Add(this.btnEXPORTTOEXCEL);
            this.Controls.Add(this.txtSUPPLIERID);
            this.Controls.Add(this.txtSUPPLIERNAME);
            this.Controls.Add(this.btnEXPORTTOPDF);
            this.Controls.Add(lblcmbFIRMCaption);
            this.Controls.Add(lbltxtSUPPLIERIDCaption);
            this.Controls.Add(lblcmbMonthCaption);
            this.Controls.Add(lblcmbYearCaption);
            this.Controls.Add(toolStrip);
            this.KeyPreview = true;
            this.AutoScroll = true;
            this.Name = "GSTPURCHASETOEXCELTWO";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GST PURCHASE TO EXCEL";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GSTSALEREPORT_KeyDown);
            this.Load += new System.EventHandler(this.GSTSALEREPORT_Load);
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPURCHASEREPORT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSupplierList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
