// Plain layout for the controls this form's code uses, in the style of the other designer files.
namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class WEIGHINGSLIPFORM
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
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.txtWEIGHBRIDGENAME = new System.Windows.Forms.TextBox();
            this.txtADDRESS = new System.Windows.Forms.TextBox();
            this.txtRSTNO = new System.Windows.Forms.TextBox();
            this.txtCHALLANNO = new System.Windows.Forms.TextBox();
            this.txtVEHICLENO = new System.Windows.Forms.TextBox();
            this.txtVEHICLEOWNERNAME = new System.Windows.Forms.TextBox();
            this.txtCUSTOMER = new System.Windows.Forms.TextBox();
            this.txtMATERIAL = new System.Windows.Forms.TextBox();
            this.txtCOMMODITY = new System.Windows.Forms.TextBox();
            this.txtSOURCE = new System.Windows.Forms.TextBox();
            this.dateWSDATE = new System.Windows.Forms.DateTimePicker();
            this.dateWSTIME = new System.Windows.Forms.DateTimePicker();
            this.txtGROSSWT = new System.Windows.Forms.TextBox();
            this.txtTAREWT = new System.Windows.Forms.TextBox();
            this.txtNETWT = new System.Windows.Forms.TextBox();
            this.cmbENTRYROUTE = new System.Windows.Forms.ComboBox();
            this.txtNETWTWORD = new System.Windows.Forms.TextBox();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.btnRESET = new System.Windows.Forms.Button();
            this.btnCLOSE = new System.Windows.Forms.Button();
            System.Windows.Forms.Label lbltxtWEIGHBRIDGENAMECaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtADDRESSCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtRSTNOCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtCHALLANNOCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtVEHICLENOCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtVEHICLEOWNERNAMECaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtCUSTOMERCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtMATERIALCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtCOMMODITYCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtSOURCECaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbldateWSDATECaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbldateWSTIMECaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtGROSSWTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtTAREWTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtNETWTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblcmbENTRYROUTECaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtNETWTWORDCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.ToolStrip toolStrip = new System.Windows.Forms.ToolStrip();
            toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripClose
            // 
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripClose.Text = "CLOSE";
            this.toolStripClose.Click += new System.EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripNew.Text = "NEW";
            this.toolStripNew.Click += new System.EventHandler(this.toolStripNew_Click);
            // 
            // txtWEIGHBRIDGENAME
            // 
            this.txtWEIGHBRIDGENAME.Location = new System.Drawing.Point(170, 35);
            this.txtWEIGHBRIDGENAME.Size = new System.Drawing.Size(280, 24);
            this.txtWEIGHBRIDGENAME.Name = "txtWEIGHBRIDGENAME";
            this.txtWEIGHBRIDGENAME.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtWEIGHBRIDGENAME.TabIndex = 1;
            // 
            // txtADDRESS
            // 
            this.txtADDRESS.Location = new System.Drawing.Point(620, 35);
            this.txtADDRESS.Size = new System.Drawing.Size(300, 24);
            this.txtADDRESS.Name = "txtADDRESS";
            this.txtADDRESS.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtADDRESS.TabIndex = 2;
            // 
            // txtRSTNO
            // 
            this.txtRSTNO.Location = new System.Drawing.Point(170, 65);
            this.txtRSTNO.Size = new System.Drawing.Size(150, 24);
            this.txtRSTNO.Name = "txtRSTNO";
            this.txtRSTNO.MaxLength = 9;
            this.txtRSTNO.TabIndex = 3;
            this.txtRSTNO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRSTNO_KeyPress);
            // 
            // txtCHALLANNO
            // 
            this.txtCHALLANNO.Location = new System.Drawing.Point(620, 65);
            this.txtCHALLANNO.Size = new System.Drawing.Size(150, 24);
            this.txtCHALLANNO.Name = "txtCHALLANNO";
            this.txtCHALLANNO.MaxLength = 9;
            this.txtCHALLANNO.TabIndex = 4;
            this.txtCHALLANNO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCHALLANNO_KeyPress);
            // 
            // txtVEHICLENO
            // 
            this.txtVEHICLENO.Location = new System.Drawing.Point(170, 95);
            this.txtVEHICLENO.Size = new System.Drawing.Size(150, 24);
            this.txtVEHICLENO.Name = "txtVEHICLENO";
            this.txtVEHICLENO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVEHICLENO.MaxLength = 20;
            this.txtVEHICLENO.TabIndex = 5;
            // 
            // txtVEHICLEOWNERNAME
            // 
            this.txtVEHICLEOWNERNAME.Location = new System.Drawing.Point(620, 95);
            this.txtVEHICLEOWNERNAME.Size = new System.Drawing.Size(300, 24);
            this.txtVEHICLEOWNERNAME.Name = "txtVEHICLEOWNERNAME";
            this.txtVEHICLEOWNERNAME.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVEHICLEOWNERNAME.TabIndex = 6;
            // 
            // txtCUSTOMER
            // 
            this.txtCUSTOMER.Location = new System.Drawing.Point(170, 125);
            this.txtCUSTOMER.Size = new System.Drawing.Size(280, 24);
            this.txtCUSTOMER.Name = "txtCUSTOMER";
            this.txtCUSTOMER.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCUSTOMER.TabIndex = 7;
            // 
            // txtMATERIAL
            // 
            this.txtMATERIAL.Location = new System.Drawing.Point(620, 125);
            this.txtMATERIAL.Size = new System.Drawing.Size(300, 24);
            this.txtMATERIAL.Name = "txtMATERIAL";
            this.txtMATERIAL.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMATERIAL.TabIndex = 8;
            // 
            // txtCOMMODITY
            // 
            this.txtCOMMODITY.Location = new System.Drawing.Point(170, 155);
            this.txtCOMMODITY.Size = new System.Drawing.Size(280, 24);
            this.txtCOMMODITY.Name = "txtCOMMODITY";
            this.txtCOMMODITY.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCOMMODITY.TabIndex = 9;
            // 
            // txtSOURCE
            // 
            this.txtSOURCE.Location = new System.Drawing.Point(620, 155);
            this.txtSOURCE.Size = new System.Drawing.Size(300, 24);
            this.txtSOURCE.Name = "txtSOURCE";
            this.txtSOURCE.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSOURCE.TabIndex = 10;
            // 
            // dateWSDATE
            // 
            this.dateWSDATE.Location = new System.Drawing.Point(170, 185);
            this.dateWSDATE.Size = new System.Drawing.Size(120, 24);
            this.dateWSDATE.Name = "dateWSDATE";
            this.dateWSDATE.CustomFormat = "dd/MM/yyyy";
            this.dateWSDATE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateWSDATE.TabIndex = 11;
            // 
            // dateWSTIME
            // 
            this.dateWSTIME.Location = new System.Drawing.Point(620, 185);
            this.dateWSTIME.Size = new System.Drawing.Size(90, 24);
            this.dateWSTIME.Name = "dateWSTIME";
            this.dateWSTIME.CustomFormat = "HH:mm";
            this.dateWSTIME.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateWSTIME.ShowUpDown = true;
            this.dateWSTIME.TabIndex = 12;
            // 
            // txtGROSSWT
            // 
            this.txtGROSSWT.Location = new System.Drawing.Point(170, 215);
            this.txtGROSSWT.Size = new System.Drawing.Size(150, 24);
            this.txtGROSSWT.Name = "txtGROSSWT";
            this.txtGROSSWT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGROSSWT.MaxLength = 9;
            this.txtGROSSWT.TabIndex = 13;
            this.txtGROSSWT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGROSSWT_KeyPress);
            this.txtGROSSWT.TextChanged += new System.EventHandler(this.txtGROSSWT_TextChanged);
            // 
            // txtTAREWT
            // 
            this.txtTAREWT.Location = new System.Drawing.Point(620, 215);
            this.txtTAREWT.Size = new System.Drawing.Size(150, 24);
            this.txtTAREWT.Name = "txtTAREWT";
            this.txtTAREWT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTAREWT.MaxLength = 9;
            this.txtTAREWT.TabIndex = 14;
            this.txtTAREWT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTAREWT_KeyPress);
            this.txtTAREWT.TextChanged += new System.EventHandler(this.txtTAREWT_TextChanged);
            // 
            // txtNETWT
            // 
            this.txtNETWT.Location = new System.Drawing.Point(170, 245);
            this.txtNETWT.Size = new System.Drawing.Size(150, 24);
            this.txtNETWT.Name = "txtNETWT";
            this.txtNETWT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNETWT.ReadOnly = true;
            this.txtNETWT.TabStop = false;
            this.txtNETWT.TabIndex = 30;
            // 
            // cmbENTRYROUTE
            // 
            this.cmbENTRYROUTE.Location = new System.Drawing.Point(620, 245);
            this.cmbENTRYROUTE.Size = new System.Drawing.Size(200, 24);
            this.cmbENTRYROUTE.Name = "cmbENTRYROUTE";
            this.cmbENTRYROUTE.TabIndex = 15;
            // 
            // txtNETWTWORD
            // 
            this.txtNETWTWORD.Location = new System.Drawing.Point(170, 275);
            this.txtNETWTWORD.Size = new System.Drawing.Size(750, 24);
            this.txtNETWTWORD.Name = "txtNETWTWORD";
            this.txtNETWTWORD.ReadOnly = true;
            this.txtNETWTWORD.TabStop = false;
            this.txtNETWTWORD.TabIndex = 31;
            // 
            // btnSAVE
            // 
            this.btnSAVE.Location = new System.Drawing.Point(170, 315);
            this.btnSAVE.Size = new System.Drawing.Size(85, 45);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.TabIndex = 16;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // btnRESET
            // 
            this.btnRESET.Location = new System.Drawing.Point(260, 315);
            this.btnRESET.Size = new System.Drawing.Size(85, 45);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Text = "RESET";
            this.btnRESET.TabIndex = 17;
            this.btnRESET.Click += new System.EventHandler(this.btnRESET_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.Location = new System.Drawing.Point(350, 315);
            this.btnCLOSE.Size = new System.Drawing.Size(85, 45);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TabIndex = 18;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            lbltxtWEIGHBRIDGENAMECaption.AutoSize = true;
            lbltxtWEIGHBRIDGENAMECaption.Location = new System.Drawing.Point(12, 38);
            lbltxtWEIGHBRIDGENAMECaption.Name = "lbltxtWEIGHBRIDGENAMECaption";
            lbltxtWEIGHBRIDGENAMECaption.Text = "WEIGHBRIDGE NAME";
            lbltxtADDRESSCaption.AutoSize = true;
            lbltxtADDRESSCaption.Location = new System.Drawing.Point(470, 38);
            lbltxtADDRESSCaption.Name = "lbltxtADDRESSCaption";
            lbltxtADDRESSCaption.Text = "ADDRESS";
            lbltxtRSTNOCaption.AutoSize = true;
            lbltxtRSTNOCaption.Location = new System.Drawing.Point(12, 68);
            lbltxtRSTNOCaption.Name = "lbltxtRSTNOCaption";
            lbltxtRSTNOCaption.Text = "RST NO.";
            lbltxtCHALLANNOCaption.AutoSize = true;
            lbltxtCHALLANNOCaption.Location = new System.Drawing.Point(470, 68);
            lbltxtCHALLANNOCaption.Name = "lbltxtCHALLANNOCaption";
            lbltxtCHALLANNOCaption.Text = "CHALLAN NO.";
            lbltxtVEHICLENOCaption.AutoSize = true;
            lbltxtVEHICLENOCaption.Location = new System.Drawing.Point(12, 98);
            lbltxtVEHICLENOCaption.Name = "lbltxtVEHICLENOCaption";
            lbltxtVEHICLENOCaption.Text = "VEHICLE NO.";
            lbltxtVEHICLEOWNERNAMECaption.AutoSize = true;
            lbltxtVEHICLEOWNERNAMECaption.Location = new System.Drawing.Point(470, 98);
            lbltxtVEHICLEOWNERNAMECaption.Name = "lbltxtVEHICLEOWNERNAMECaption";
            lbltxtVEHICLEOWNERNAMECaption.Text = "VEHICLE OWNER";
            lbltxtCUSTOMERCaption.AutoSize = true;
            lbltxtCUSTOMERCaption.Location = new System.Drawing.Point(12, 128);
            lbltxtCUSTOMERCaption.Name = "lbltxtCUSTOMERCaption";
            lbltxtCUSTOMERCaption.Text = "CUSTOMER";
            lbltxtMATERIALCaption.AutoSize = true;
            lbltxtMATERIALCaption.Location = new System.Drawing.Point(470, 128);
            lbltxtMATERIALCaption.Name = "lbltxtMATERIALCaption";
            lbltxtMATERIALCaption.Text = "MATERIAL";
            lbltxtCOMMODITYCaption.AutoSize = true;
            lbltxtCOMMODITYCaption.Location = new System.Drawing.Point(12, 158);
            lbltxtCOMMODITYCaption.Name = "lbltxtCOMMODITYCaption";
            lbltxtCOMMODITYCaption.Text = "COMMODITY";
            lbltxtSOURCECaption.AutoSize = true;
            lbltxtSOURCECaption.Location = new System.Drawing.Point(470, 158);
            lbltxtSOURCECaption.Name = "lbltxtSOURCECaption";
            lbltxtSOURCECaption.Text = "SOURCE";
            lbldateWSDATECaption.AutoSize = true;
            lbldateWSDATECaption.Location = new System.Drawing.Point(12, 188);
            lbldateWSDATECaption.Name = "lbldateWSDATECaption";
            lbldateWSDATECaption.Text = "DATE";
            lbldateWSTIMECaption.AutoSize = true;
            lbldateWSTIMECaption.Location = new System.Drawing.Point(470, 188);
            lbldateWSTIMECaption.Name = "lbldateWSTIMECaption";
            lbldateWSTIMECaption.Text = "TIME";
            lbltxtGROSSWTCaption.AutoSize = true;
            lbltxtGROSSWTCaption.Location = new System.Drawing.Point(12, 218);
            lbltxtGROSSWTCaption.Name = "lbltxtGROSSWTCaption";
            lbltxtGROSSWTCaption.Text = "GROSS WT. (KG)";
            lbltxtTAREWTCaption.AutoSize = true;
            lbltxtTAREWTCaption.Location = new System.Drawing.Point(470, 218);
            lbltxtTAREWTCaption.Name = "lbltxtTAREWTCaption";
            lbltxtTAREWTCaption.Text = "TARE WT. (KG)";
            lbltxtNETWTCaption.AutoSize = true;
            lbltxtNETWTCaption.Location = new System.Drawing.Point(12, 248);
            lbltxtNETWTCaption.Name = "lbltxtNETWTCaption";
            lbltxtNETWTCaption.Text = "NET WT. (KG)";
            lblcmbENTRYROUTECaption.AutoSize = true;
            lblcmbENTRYROUTECaption.Location = new System.Drawing.Point(470, 248);
            lblcmbENTRYROUTECaption.Name = "lblcmbENTRYROUTECaption";
            lblcmbENTRYROUTECaption.Text = "ENTRY ROUTE";
            lbltxtNETWTWORDCaption.AutoSize = true;
            lbltxtNETWTWORDCaption.Location = new System.Drawing.Point(12, 278);
            lbltxtNETWTWORDCaption.Name = "lbltxtNETWTWORDCaption";
            lbltxtNETWTWORDCaption.Text = "NET WT. IN WORDS";
            // 
            // toolStrip
            // 
            toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripClose, this.toolStripNew });
            toolStrip.Location = new System.Drawing.Point(0, 0);
            toolStrip.Name = "toolStrip";
            toolStrip.Size = new System.Drawing.Size(940, 25);
            // 
            // WEIGHINGSLIPFORM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(940, 375);
            this.Controls.Add(this.txtWEIGHBRIDGENAME);
            this.Controls.Add(this.txtADDRESS);
            this.Controls.Add(this.txtRSTNO);
            this.Controls.Add(this.txtCHALLANNO);
            this.Controls.Add(this.txtVEHICLENO);
            this.Controls.Add(this.txtVEHICLEOWNERNAME);
            this.Controls.Add(this.txtCUSTOMER);
            this.Controls.Add(this.txtMATERIAL);
            this.Controls.Add(this.txtCOMMODITY);
            this.Controls.Add(this.txtSOURCE);
            this.Controls.Add(this.dateWSDATE);
            this.Controls.Add(this.dateWSTIME);
            this.Controls.Add(this.txtGROSSWT);
            this.Controls.Add(this.txtTAREWT);
            this.Controls.Add(this.txtNETWT);
            this.Controls.Add(this.cmbENTRYROUTE);
            this.Controls.Add(this.txtNETWTWORD);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(lbltxtWEIGHBRIDGENAMECaption);
            this.Controls.Add(lbltxtADDRESSCaption);
            this.Controls.Add(lbltxtRSTNOCaption);
            this.Controls.Add(lbltxtCHALLANNOCaption);
            this.Controls.Add(lbltxtVEHICLENOCaption);
            this.Controls.Add(lbltxtVEHICLEOWNERNAMECaption);
            this.Controls.Add(lbltxtCUSTOMERCaption);
            this.Controls.Add(lbltxtMATERIALCaption);
            this.Controls.Add(lbltxtCOMMODITYCaption);
            this.Controls.Add(lbltxtSOURCECaption);
            this.Controls.Add(lbldateWSDATECaption);
            this.Controls.Add(lbldateWSTIMECaption);
            this.Controls.Add(lbltxtGROSSWTCaption);
            this.Controls.Add(lbltxtTAREWTCaption);
            this.Controls.Add(lbltxtNETWTCaption);
            this.Controls.Add(lblcmbENTRYROUTECaption);
            this.Controls.Add(lbltxtNETWTWORDCaption);
            this.Controls.Add(toolStrip);
            this.KeyPreview = true;
            this.Name = "WEIGHINGSLIPFORM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WEIGHING SLIP";
            this.Load += new System.EventHandler(this.WEIGHINGSLIPFORM_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.WEIGHINGSLIPFORM_KeyDown);
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.TextBox txtWEIGHBRIDGENAME;
        private System.Windows.Forms.TextBox txtADDRESS;
        private System.Windows.Forms.TextBox txtRSTNO;
        private System.Windows.Forms.TextBox txtCHALLANNO;
        private System.Windows.Forms.TextBox txtVEHICLENO;
        private System.Windows.Forms.TextBox txtVEHICLEOWNERNAME;
        private System.Windows.Forms.TextBox txtCUSTOMER;
        private System.Windows.Forms.TextBox txtMATERIAL;
        private System.Windows.Forms.TextBox txtCOMMODITY;
        private System.Windows.Forms.TextBox txtSOURCE;
        private System.Windows.Forms.DateTimePicker dateWSDATE;
        private System.Windows.Forms.DateTimePicker dateWSTIME;
        private System.Windows.Forms.TextBox txtGROSSWT;
        private System.Windows.Forms.TextBox txtTAREWT;
        private System.Windows.Forms.TextBox txtNETWT;
        private System.Windows.Forms.ComboBox cmbENTRYROUTE;
        private System.Windows.Forms.TextBox txtNETWTWORD;
        private System.Windows.Forms.Button btnSAVE;
        private System.Windows.Forms.Button btnRESET;
        private System.Windows.Forms.Button btnCLOSE;
    }
}
