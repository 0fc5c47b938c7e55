using OfficeOpenXml;
using OfficeOpenXml.Style;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class GSTSALETOEXCELTWO : Form
    {
      

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
           
                if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    Close();
                }

        }


        private void GSTSALEREPORT_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see keys before the focused control. Enter acts like Tab,
            // and suppressing it stops the control from also acting on the key.
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                // Only tab stops are visited, so the grid is skipped, and focus wraps back to the
                // first control after the last.
                SelectNextControl(ActiveControl, true, true, true, true);
            }

            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    Close();
                }
            }
        }

        private void cmbYear_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete raises no KeyPress, so it has to be blocked here to keep the text from being
            // cleared.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbYear_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing is swallowed so the year can only be picked from the list.
            e.Handled = true;
        }

        private void dgvSALEREPORT_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Leaves no row highlighted once the grid has been filled.
            dgvSALEREPORT.ClearSelection();
        }

        private void cmbMonth_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbMonth_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
               e.Handled = true;
        }

        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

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
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GSTSALETOEXCELTWO));
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.label44 = new Label();
            this.cmbFIRM = new ComboBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.cmbMonth = new ComboBox();
            this.cmbYear = new ComboBox();
            this.dgvSALEREPORT = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column11 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column12 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column10 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column13 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            this.Column14 = new DataGridViewTextBoxColumn();
            this.Column8 = new DataGridViewTextBoxColumn();
            this.Column15 = new DataGridViewTextBoxColumn();
            this.Column16 = new DataGridViewTextBoxColumn();
            this.Column17 = new DataGridViewTextBoxColumn();
            this.Column9 = new DataGridViewTextBoxColumn();
            this.btnEXPORTTOEXCEL = new Button();
            this.btnCLOSE = new Button();
            this.btnOK = new Button();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSALEREPORT)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = Color.FromArgb(0, 192, 0);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(1215, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new Size(23, 22);
            this.toolStripClose.Text = "CLOSE";
            this.toolStripClose.Click += new EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.new_icon;
            this.toolStripNew.ImageTransparentColor = Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new Size(23, 22);
            this.toolStripNew.Text = "RESET";
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new Size(23, 22);
            this.toolStripAlert.Text = "ALERT";
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new Size(23, 22);
            this.toolStripPrint.Text = "PRINT";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label44.ForeColor = Color.Black;
            this.label44.Location = new Point(5, 32);
            this.label44.Name = "label44";
            this.label44.Size = new Size(46, 19);
            this.label44.TabIndex = 230;
            this.label44.Text = "FIRM";
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbFIRM.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbFIRM.DisplayMember = "City_Name";
            this.cmbFIRM.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbFIRM.FormattingEnabled = true;
            this.cmbFIRM.Location = new Point(109, 28);
            this.cmbFIRM.Margin = new Padding(3, 4, 3, 4);
            this.cmbFIRM.MaxLength = 110;
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.Size = new Size(388, 27);
            this.cmbFIRM.TabIndex = 1;
            this.cmbFIRM.ValueMember = "City_Name";
            this.cmbFIRM.KeyDown += new KeyEventHandler(this.cmbFIRM_KeyDown);
            this.cmbFIRM.KeyPress += new KeyPressEventHandler(this.cmbFIRM_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(306, 61);
            this.label2.Name = "label2";
            this.label2.Size = new Size(47, 19);
            this.label2.TabIndex = 228;
            this.label2.Text = "YEAR";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(5, 61);
            this.label1.Name = "label1";
            this.label1.Size = new Size(63, 19);
            this.label1.TabIndex = 226;
            this.label1.Text = "MONTH";
            // 
            // cmbMonth
            // 
            this.cmbMonth.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbMonth.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbMonth.DisplayMember = "City_Name";
            this.cmbMonth.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbMonth.FormattingEnabled = true;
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
            this.cmbMonth.Location = new Point(109, 57);
            this.cmbMonth.Margin = new Padding(3, 4, 3, 4);
            this.cmbMonth.MaxLength = 110;
            this.cmbMonth.Name = "cmbMonth";
            this.cmbMonth.Size = new Size(159, 27);
            this.cmbMonth.TabIndex = 2;
            this.cmbMonth.Text = "January";
            this.cmbMonth.ValueMember = "City_Name";
            this.cmbMonth.KeyDown += new KeyEventHandler(this.cmbMonth_KeyDown);
            this.cmbMonth.KeyPress += new KeyPressEventHandler(this.cmbMonth_KeyPress);
            // 
            // cmbYear
            // 
            this.cmbYear.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbYear.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbYear.DisplayMember = "City_Name";
            this.cmbYear.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbYear.FormattingEnabled = true;
            this.cmbYear.Location = new Point(377, 57);
            this.cmbYear.Margin = new Padding(3, 4, 3, 4);
            this.cmbYear.MaxLength = 110;
            this.cmbYear.Name = "cmbYear";
            this.cmbYear.Size = new Size(120, 27);
            this.cmbYear.TabIndex = 3;
            this.cmbYear.ValueMember = "City_Name";
            this.cmbYear.KeyDown += new KeyEventHandler(this.cmbYear_KeyDown);
            this.cmbYear.KeyPress += new KeyPressEventHandler(this.cmbYear_KeyPress);
            // 
            // dgvSALEREPORT
            // 
            this.dgvSALEREPORT.AllowUserToAddRows = false;
            this.dgvSALEREPORT.AllowUserToDeleteRows = false;
            this.dgvSALEREPORT.BackgroundColor = Color.Ivory;
            this.dgvSALEREPORT.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSALEREPORT.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column11,
            this.Column4,
            this.Column12,
            this.Column2,
            this.Column3,
            this.Column5,
            this.Column10,
            this.Column6,
            this.Column13,
            this.Column7,
            this.Column14,
            this.Column8,
            this.Column15,
            this.Column16,
            this.Column17,
            this.Column9});
            this.dgvSALEREPORT.Location = new Point(3, 92);
            this.dgvSALEREPORT.Name = "dgvSALEREPORT";
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            this.dgvSALEREPORT.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSALEREPORT.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dgvSALEREPORT.Size = new Size(1208, 462);
            this.dgvSALEREPORT.TabIndex = 7;
            this.dgvSALEREPORT.TabStop = false;
            this.dgvSALEREPORT.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgvSALEREPORT_DataBindingComplete);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "SR. NO.";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 50;
            // 
            // Column11
            // 
            this.Column11.HeaderText = "DATE";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            this.Column11.Width = 85;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "INVOICE NO.";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column12
            // 
            this.Column12.HeaderText = "NAME OF WORK";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            this.Column12.Width = 140;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "NAME OF RECIPIENT";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 290;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "GST NO.";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 190;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "DESCRIPTION";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 185;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "NON TAXABLE VALUE";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Width = 95;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "TAXABLE VALUE";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 95;
            // 
            // Column13
            // 
            this.Column13.HeaderText = "CGST(%)";
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "CGST PAYABLE";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 85;
            // 
            // Column14
            // 
            this.Column14.HeaderText = "SGST(%)";
            this.Column14.Name = "Column14";
            this.Column14.ReadOnly = true;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "SGST PAYABLE";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 85;
            // 
            // Column15
            // 
            this.Column15.HeaderText = "IGST(%)";
            this.Column15.Name = "Column15";
            this.Column15.ReadOnly = true;
            // 
            // Column16
            // 
            this.Column16.HeaderText = "IGST PAYABLE";
            this.Column16.Name = "Column16";
            this.Column16.ReadOnly = true;
            // 
            // Column17
            // 
            this.Column17.HeaderText = "TOTAL GST";
            this.Column17.Name = "Column17";
            this.Column17.ReadOnly = true;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "GROSS TOTAL";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Width = 95;
            // 
            // btnEXPORTTOEXCEL
            // 
            this.btnEXPORTTOEXCEL.BackColor = SystemColors.ButtonHighlight;
            this.btnEXPORTTOEXCEL.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnEXPORTTOEXCEL.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.excel_icon;
            this.btnEXPORTTOEXCEL.ImageAlign = ContentAlignment.TopCenter;
            this.btnEXPORTTOEXCEL.Location = new Point(1065, 42);
            this.btnEXPORTTOEXCEL.Name = "btnEXPORTTOEXCEL";
            this.btnEXPORTTOEXCEL.Size = new Size(147, 47);
            this.btnEXPORTTOEXCEL.TabIndex = 6;
            this.btnEXPORTTOEXCEL.Text = "&EXPORT TO EXCEL";
            this.btnEXPORTTOEXCEL.TextAlign = ContentAlignment.BottomCenter;
            this.btnEXPORTTOEXCEL.UseVisualStyleBackColor = false;
            this.btnEXPORTTOEXCEL.Click += new EventHandler(this.btnEXPORTTOEXCEL_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = SystemColors.ButtonHighlight;
            this.btnCLOSE.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new Point(582, 39);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new Size(80, 45);
            this.btnCLOSE.TabIndex = 5;
            this.btnCLOSE.Text = "&CLOSE";
            this.btnCLOSE.TextAlign = ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new EventHandler(this.btnCLOSE_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = SystemColors.ButtonHighlight;
            this.btnOK.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.ok;
            this.btnOK.ImageAlign = ContentAlignment.TopCenter;
            this.btnOK.Location = new Point(503, 39);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 45);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "&OK";
            this.btnOK.TextAlign = ContentAlignment.BottomCenter;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // GSTSALETOEXCELTWO
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1215, 558);
            this.Controls.Add(this.btnEXPORTTOEXCEL);
            this.Controls.Add(this.dgvSALEREPORT);
            this.Controls.Add(this.cmbYear);
            this.Controls.Add(this.cmbMonth);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "GSTSALETOEXCELTWO";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "GST SALE TO EXCEL";
            this.Load += new EventHandler(this.GSTSALEREPORT_Load);
            this.KeyDown += new KeyEventHandler(this.GSTSALEREPORT_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSALEREPORT)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
