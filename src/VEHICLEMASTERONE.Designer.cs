namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class VEHICLEMASTERONE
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
            this.rbtnNEW = new System.Windows.Forms.RadioButton();
            this.rbtnMODIFY = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtVEHICLENO = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbVEHICLETYPE = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtVEHICLEOWNERID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtVEHICLEOWNER = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtVOCONTACT = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtVEHICLEQTY = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbVEHICLEUOM = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbVEHICLESTATUS = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.dateVRDATE = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.txtRVALID = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.dateINSREGDATE = new System.Windows.Forms.DateTimePicker();
            this.label12 = new System.Windows.Forms.Label();
            this.txtINSVALID = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.datePOLLUTIONREGDATE = new System.Windows.Forms.DateTimePicker();
            this.label14 = new System.Windows.Forms.Label();
            this.txtPOLLUTIONVALID = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.dateROADTAXREGDATE = new System.Windows.Forms.DateTimePicker();
            this.label16 = new System.Windows.Forms.Label();
            this.txtROADTAXVALID = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.dateFITNESSREGDATE = new System.Windows.Forms.DateTimePicker();
            this.label18 = new System.Windows.Forms.Label();
            this.txtFITNESSVALID = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.datePERMITDATE = new System.Windows.Forms.DateTimePicker();
            this.label20 = new System.Windows.Forms.Label();
            this.txtVEHPERMITTYPE = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtVEHPERMITSUBTYPE = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtGPSNAME = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtGPSID = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtGPSPWD = new System.Windows.Forms.TextBox();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.btnRESET = new System.Windows.Forms.Button();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.txtSEARCH = new System.Windows.Forms.TextBox();
            this.dgvVEHICLE = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVEHICLE)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1000, 25);
            this.toolStrip1.TabIndex = 199;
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
            this.toolStripNew.Text = "NEW";
            this.toolStripNew.Click += new System.EventHandler(this.toolStripNew_Click);
            // 
            // rbtnNEW
            // 
            this.rbtnNEW.AutoSize = true;
            this.rbtnNEW.Checked = true;
            this.rbtnNEW.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnNEW.ForeColor = System.Drawing.Color.Purple;
            this.rbtnNEW.Location = new System.Drawing.Point(130, 28);
            this.rbtnNEW.Name = "rbtnNEW";
            this.rbtnNEW.Size = new System.Drawing.Size(33, 22);
            this.rbtnNEW.TabIndex = 94;
            this.rbtnNEW.TabStop = true;
            this.rbtnNEW.Text = "&NEW";
            this.rbtnNEW.UseVisualStyleBackColor = true;
            this.rbtnNEW.CheckedChanged += new System.EventHandler(this.rbtnNEW_CheckedChanged);
            // 
            // rbtnMODIFY
            // 
            this.rbtnMODIFY.AutoSize = true;
            this.rbtnMODIFY.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnMODIFY.ForeColor = System.Drawing.Color.Purple;
            this.rbtnMODIFY.Location = new System.Drawing.Point(205, 28);
            this.rbtnMODIFY.Name = "rbtnMODIFY";
            this.rbtnMODIFY.Size = new System.Drawing.Size(66, 22);
            this.rbtnMODIFY.TabIndex = 95;
            this.rbtnMODIFY.Text = "&MODIFY";
            this.rbtnMODIFY.UseVisualStyleBackColor = true;
            this.rbtnMODIFY.CheckedChanged += new System.EventHandler(this.rbtnMODIFY_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(4, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 19);
            this.label1.TabIndex = 201;
            this.label1.Text = "VEHICLE NO.";
            // 
            // txtVEHICLENO
            // 
            this.txtVEHICLENO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVEHICLENO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVEHICLENO.Location = new System.Drawing.Point(130, 56);
            this.txtVEHICLENO.MaxLength = 20;
            this.txtVEHICLENO.Name = "txtVEHICLENO";
            this.txtVEHICLENO.Size = new System.Drawing.Size(190, 27);
            this.txtVEHICLENO.TabIndex = 1;
            this.txtVEHICLENO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVEHICLENO_KeyPress);
            this.txtVEHICLENO.TextChanged += new System.EventHandler(this.txtVEHICLENO_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(340, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 19);
            this.label2.TabIndex = 202;
            this.label2.Text = "VEHICLE TYPE";
            // 
            // cmbVEHICLETYPE
            // 
            this.cmbVEHICLETYPE.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbVEHICLETYPE.FormattingEnabled = true;
            this.cmbVEHICLETYPE.Location = new System.Drawing.Point(480, 56);
            this.cmbVEHICLETYPE.Name = "cmbVEHICLETYPE";
            this.cmbVEHICLETYPE.Size = new System.Drawing.Size(190, 27);
            this.cmbVEHICLETYPE.TabIndex = 2;
            this.cmbVEHICLETYPE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbVEHICLETYPE_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(4, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 19);
            this.label3.TabIndex = 203;
            this.label3.Text = "OWNER ID";
            // 
            // txtVEHICLEOWNERID
            // 
            this.txtVEHICLEOWNERID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVEHICLEOWNERID.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVEHICLEOWNERID.Location = new System.Drawing.Point(130, 85);
            this.txtVEHICLEOWNERID.MaxLength = 50;
            this.txtVEHICLEOWNERID.Name = "txtVEHICLEOWNERID";
            this.txtVEHICLEOWNERID.Size = new System.Drawing.Size(190, 27);
            this.txtVEHICLEOWNERID.TabIndex = 3;
            this.txtVEHICLEOWNERID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVEHICLEOWNERID_KeyPress);
            this.txtVEHICLEOWNERID.TextChanged += new System.EventHandler(this.txtVEHICLEOWNERID_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(340, 89);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 19);
            this.label4.TabIndex = 204;
            this.label4.Text = "OWNER NAME";
            // 
            // txtVEHICLEOWNER
            // 
            this.txtVEHICLEOWNER.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVEHICLEOWNER.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVEHICLEOWNER.Location = new System.Drawing.Point(480, 85);
            this.txtVEHICLEOWNER.MaxLength = 120;
            this.txtVEHICLEOWNER.Name = "txtVEHICLEOWNER";
            this.txtVEHICLEOWNER.ReadOnly = true;
            this.txtVEHICLEOWNER.Size = new System.Drawing.Size(420, 27);
            this.txtVEHICLEOWNER.TabIndex = 4;
            this.txtVEHICLEOWNER.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(4, 118);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 19);
            this.label5.TabIndex = 205;
            this.label5.Text = "CONTACT NO.";
            // 
            // txtVOCONTACT
            // 
            this.txtVOCONTACT.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVOCONTACT.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVOCONTACT.Location = new System.Drawing.Point(130, 114);
            this.txtVOCONTACT.MaxLength = 11;
            this.txtVOCONTACT.Name = "txtVOCONTACT";
            this.txtVOCONTACT.Size = new System.Drawing.Size(190, 27);
            this.txtVOCONTACT.TabIndex = 5;
            this.txtVOCONTACT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVOCONTACT_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(340, 118);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 19);
            this.label6.TabIndex = 206;
            this.label6.Text = "QUANTITY";
            // 
            // txtVEHICLEQTY
            // 
            this.txtVEHICLEQTY.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVEHICLEQTY.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVEHICLEQTY.Location = new System.Drawing.Point(480, 114);
            this.txtVEHICLEQTY.MaxLength = 12;
            this.txtVEHICLEQTY.Name = "txtVEHICLEQTY";
            this.txtVEHICLEQTY.Size = new System.Drawing.Size(100, 27);
            this.txtVEHICLEQTY.TabIndex = 6;
            this.txtVEHICLEQTY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtVEHICLEQTY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVEHICLEQTY_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(590, 118);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(30, 19);
            this.label7.TabIndex = 207;
            this.label7.Text = "UOM";
            // 
            // cmbVEHICLEUOM
            // 
            this.cmbVEHICLEUOM.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbVEHICLEUOM.FormattingEnabled = true;
            this.cmbVEHICLEUOM.Location = new System.Drawing.Point(640, 114);
            this.cmbVEHICLEUOM.Name = "cmbVEHICLEUOM";
            this.cmbVEHICLEUOM.Size = new System.Drawing.Size(100, 27);
            this.cmbVEHICLEUOM.TabIndex = 7;
            this.cmbVEHICLEUOM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbVEHICLEUOM_KeyPress);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(750, 118);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(60, 19);
            this.label8.TabIndex = 208;
            this.label8.Text = "STATUS";
            // 
            // cmbVEHICLESTATUS
            // 
            this.cmbVEHICLESTATUS.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbVEHICLESTATUS.FormattingEnabled = true;
            this.cmbVEHICLESTATUS.Items.AddRange(new object[] {
            "Active",
            "InActive"});
            this.cmbVEHICLESTATUS.Location = new System.Drawing.Point(820, 114);
            this.cmbVEHICLESTATUS.Name = "cmbVEHICLESTATUS";
            this.cmbVEHICLESTATUS.Size = new System.Drawing.Size(120, 27);
            this.cmbVEHICLESTATUS.TabIndex = 8;
            this.cmbVEHICLESTATUS.Text = "Active";
            this.cmbVEHICLESTATUS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbVEHICLESTATUS_KeyDown);
            this.cmbVEHICLESTATUS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbVEHICLESTATUS_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(4, 158);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(120, 19);
            this.label9.TabIndex = 209;
            this.label9.Text = "REGISTRATION";
            // 
            // dateVRDATE
            // 
            this.dateVRDATE.Checked = false;
            this.dateVRDATE.CustomFormat = "dd/MM/yyyy";
            this.dateVRDATE.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateVRDATE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateVRDATE.Location = new System.Drawing.Point(130, 154);
            this.dateVRDATE.Name = "dateVRDATE";
            this.dateVRDATE.ShowCheckBox = true;
            this.dateVRDATE.Size = new System.Drawing.Size(142, 26);
            this.dateVRDATE.TabIndex = 9;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(290, 158);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(80, 19);
            this.label10.TabIndex = 210;
            this.label10.Text = "VALIDITY";
            // 
            // txtRVALID
            // 
            this.txtRVALID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRVALID.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRVALID.Location = new System.Drawing.Point(380, 154);
            this.txtRVALID.MaxLength = 50;
            this.txtRVALID.Name = "txtRVALID";
            this.txtRVALID.Size = new System.Drawing.Size(150, 27);
            this.txtRVALID.TabIndex = 10;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(4, 187);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(90, 19);
            this.label11.TabIndex = 211;
            this.label11.Text = "INSURANCE";
            // 
            // dateINSREGDATE
            // 
            this.dateINSREGDATE.Checked = false;
            this.dateINSREGDATE.CustomFormat = "dd/MM/yyyy";
            this.dateINSREGDATE.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateINSREGDATE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateINSREGDATE.Location = new System.Drawing.Point(130, 183);
            this.dateINSREGDATE.Name = "dateINSREGDATE";
            this.dateINSREGDATE.ShowCheckBox = true;
            this.dateINSREGDATE.Size = new System.Drawing.Size(142, 26);
            this.dateINSREGDATE.TabIndex = 11;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(290, 187);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(80, 19);
            this.label12.TabIndex = 212;
            this.label12.Text = "VALIDITY";
            // 
            // txtINSVALID
            // 
            this.txtINSVALID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtINSVALID.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtINSVALID.Location = new System.Drawing.Point(380, 183);
            this.txtINSVALID.MaxLength = 50;
            this.txtINSVALID.Name = "txtINSVALID";
            this.txtINSVALID.Size = new System.Drawing.Size(150, 27);
            this.txtINSVALID.TabIndex = 12;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(4, 216);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(90, 19);
            this.label13.TabIndex = 213;
            this.label13.Text = "POLLUTION";
            // 
            // datePOLLUTIONREGDATE
            // 
            this.datePOLLUTIONREGDATE.Checked = false;
            this.datePOLLUTIONREGDATE.CustomFormat = "dd/MM/yyyy";
            this.datePOLLUTIONREGDATE.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.datePOLLUTIONREGDATE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datePOLLUTIONREGDATE.Location = new System.Drawing.Point(130, 212);
            this.datePOLLUTIONREGDATE.Name = "datePOLLUTIONREGDATE";
            this.datePOLLUTIONREGDATE.ShowCheckBox = true;
            this.datePOLLUTIONREGDATE.Size = new System.Drawing.Size(142, 26);
            this.datePOLLUTIONREGDATE.TabIndex = 13;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(290, 216);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(80, 19);
            this.label14.TabIndex = 214;
            this.label14.Text = "VALIDITY";
            // 
            // txtPOLLUTIONVALID
            // 
            this.txtPOLLUTIONVALID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPOLLUTIONVALID.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPOLLUTIONVALID.Location = new System.Drawing.Point(380, 212);
            this.txtPOLLUTIONVALID.MaxLength = 50;
            this.txtPOLLUTIONVALID.Name = "txtPOLLUTIONVALID";
            this.txtPOLLUTIONVALID.Size = new System.Drawing.Size(150, 27);
            this.txtPOLLUTIONVALID.TabIndex = 14;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(4, 245);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(80, 19);
            this.label15.TabIndex = 215;
            this.label15.Text = "ROAD TAX";
            // 
            // dateROADTAXREGDATE
            // 
            this.dateROADTAXREGDATE.Checked = false;
            this.dateROADTAXREGDATE.CustomFormat = "dd/MM/yyyy";
            this.dateROADTAXREGDATE.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateROADTAXREGDATE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateROADTAXREGDATE.Location = new System.Drawing.Point(130, 241);
            this.dateROADTAXREGDATE.Name = "dateROADTAXREGDATE";
            this.dateROADTAXREGDATE.ShowCheckBox = true;
            this.dateROADTAXREGDATE.Size = new System.Drawing.Size(142, 26);
            this.dateROADTAXREGDATE.TabIndex = 15;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(290, 245);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(80, 19);
            this.label16.TabIndex = 216;
            this.label16.Text = "VALIDITY";
            // 
            // txtROADTAXVALID
            // 
            this.txtROADTAXVALID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtROADTAXVALID.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtROADTAXVALID.Location = new System.Drawing.Point(380, 241);
            this.txtROADTAXVALID.MaxLength = 50;
            this.txtROADTAXVALID.Name = "txtROADTAXVALID";
            this.txtROADTAXVALID.Size = new System.Drawing.Size(150, 27);
            this.txtROADTAXVALID.TabIndex = 16;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(4, 274);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(70, 19);
            this.label17.TabIndex = 217;
            this.label17.Text = "FITNESS";
            // 
            // dateFITNESSREGDATE
            // 
            this.dateFITNESSREGDATE.Checked = false;
            this.dateFITNESSREGDATE.CustomFormat = "dd/MM/yyyy";
            this.dateFITNESSREGDATE.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateFITNESSREGDATE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateFITNESSREGDATE.Location = new System.Drawing.Point(130, 270);
            this.dateFITNESSREGDATE.Name = "dateFITNESSREGDATE";
            this.dateFITNESSREGDATE.ShowCheckBox = true;
            this.dateFITNESSREGDATE.Size = new System.Drawing.Size(142, 26);
            this.dateFITNESSREGDATE.TabIndex = 17;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(290, 274);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(80, 19);
            this.label18.TabIndex = 218;
            this.label18.Text = "VALIDITY";
            // 
            // txtFITNESSVALID
            // 
            this.txtFITNESSVALID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFITNESSVALID.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFITNESSVALID.Location = new System.Drawing.Point(380, 270);
            this.txtFITNESSVALID.MaxLength = 50;
            this.txtFITNESSVALID.Name = "txtFITNESSVALID";
            this.txtFITNESSVALID.Size = new System.Drawing.Size(150, 27);
            this.txtFITNESSVALID.TabIndex = 18;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(4, 303);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(60, 19);
            this.label19.TabIndex = 219;
            this.label19.Text = "PERMIT";
            // 
            // datePERMITDATE
            // 
            this.datePERMITDATE.Checked = false;
            this.datePERMITDATE.CustomFormat = "dd/MM/yyyy";
            this.datePERMITDATE.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.datePERMITDATE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datePERMITDATE.Location = new System.Drawing.Point(130, 299);
            this.datePERMITDATE.Name = "datePERMITDATE";
            this.datePERMITDATE.ShowCheckBox = true;
            this.datePERMITDATE.Size = new System.Drawing.Size(142, 26);
            this.datePERMITDATE.TabIndex = 19;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(290, 303);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(110, 19);
            this.label20.TabIndex = 220;
            this.label20.Text = "PERMIT TYPE";
            // 
            // txtVEHPERMITTYPE
            // 
            this.txtVEHPERMITTYPE.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVEHPERMITTYPE.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVEHPERMITTYPE.Location = new System.Drawing.Point(400, 299);
            this.txtVEHPERMITTYPE.MaxLength = 50;
            this.txtVEHPERMITTYPE.Name = "txtVEHPERMITTYPE";
            this.txtVEHPERMITTYPE.Size = new System.Drawing.Size(130, 27);
            this.txtVEHPERMITTYPE.TabIndex = 20;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(560, 303);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(80, 19);
            this.label21.TabIndex = 221;
            this.label21.Text = "SUB TYPE";
            // 
            // txtVEHPERMITSUBTYPE
            // 
            this.txtVEHPERMITSUBTYPE.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVEHPERMITSUBTYPE.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVEHPERMITSUBTYPE.Location = new System.Drawing.Point(700, 299);
            this.txtVEHPERMITSUBTYPE.MaxLength = 50;
            this.txtVEHPERMITSUBTYPE.Name = "txtVEHPERMITSUBTYPE";
            this.txtVEHPERMITSUBTYPE.Size = new System.Drawing.Size(150, 27);
            this.txtVEHPERMITSUBTYPE.TabIndex = 21;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(560, 158);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(80, 19);
            this.label22.TabIndex = 222;
            this.label22.Text = "GPS NAME";
            // 
            // txtGPSNAME
            // 
            this.txtGPSNAME.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtGPSNAME.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGPSNAME.Location = new System.Drawing.Point(700, 154);
            this.txtGPSNAME.MaxLength = 100;
            this.txtGPSNAME.Name = "txtGPSNAME";
            this.txtGPSNAME.Size = new System.Drawing.Size(240, 27);
            this.txtGPSNAME.TabIndex = 22;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(560, 187);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(60, 19);
            this.label23.TabIndex = 223;
            this.label23.Text = "GPS ID";
            // 
            // txtGPSID
            // 
            this.txtGPSID.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGPSID.Location = new System.Drawing.Point(700, 183);
            this.txtGPSID.MaxLength = 50;
            this.txtGPSID.Name = "txtGPSID";
            this.txtGPSID.Size = new System.Drawing.Size(240, 27);
            this.txtGPSID.TabIndex = 23;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(560, 216);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(120, 19);
            this.label24.TabIndex = 224;
            this.label24.Text = "GPS PASSWORD";
            // 
            // txtGPSPWD
            // 
            this.txtGPSPWD.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGPSPWD.Location = new System.Drawing.Point(700, 212);
            this.txtGPSPWD.MaxLength = 50;
            this.txtGPSPWD.Name = "txtGPSPWD";
            this.txtGPSPWD.Size = new System.Drawing.Size(240, 27);
            this.txtGPSPWD.TabIndex = 24;
            // 
            // btnSAVE
            // 
            this.btnSAVE.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnSAVE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSAVE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.save;
            this.btnSAVE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSAVE.Location = new System.Drawing.Point(745, 335);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new System.Drawing.Size(85, 45);
            this.btnSAVE.TabIndex = 25;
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
            this.btnRESET.Location = new System.Drawing.Point(829, 335);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Size = new System.Drawing.Size(85, 45);
            this.btnRESET.TabIndex = 26;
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
            this.btnCLOSE.Location = new System.Drawing.Point(913, 335);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(85, 45);
            this.btnCLOSE.TabIndex = 27;
            this.btnCLOSE.Text = "&CLOSE";
            this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // txtSEARCH
            // 
            this.txtSEARCH.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSEARCH.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSEARCH.Location = new System.Drawing.Point(3, 353);
            this.txtSEARCH.MaxLength = 120;
            this.txtSEARCH.Name = "txtSEARCH";
            this.txtSEARCH.Size = new System.Drawing.Size(360, 27);
            this.txtSEARCH.TabIndex = 150;
            this.txtSEARCH.TabStop = false;
            this.txtSEARCH.Text = "TYPE HERE TO SEARCH....";
            this.txtSEARCH.Enter += new System.EventHandler(this.txtSEARCH_Enter);
            this.txtSEARCH.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSEARCH_KeyUp);
            this.txtSEARCH.Leave += new System.EventHandler(this.txtSEARCH_Leave);
            // 
            // dgvVEHICLE
            // 
            this.dgvVEHICLE.AllowUserToAddRows = false;
            this.dgvVEHICLE.AllowUserToDeleteRows = false;
            this.dgvVEHICLE.AllowUserToResizeRows = false;
            this.dgvVEHICLE.BackgroundColor = System.Drawing.Color.White;
            this.dgvVEHICLE.ColumnHeadersHeight = 31;
            this.dgvVEHICLE.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvVEHICLE.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9});
            this.dgvVEHICLE.EnableHeadersVisualStyles = false;
            this.dgvVEHICLE.Location = new System.Drawing.Point(3, 382);
            this.dgvVEHICLE.Name = "dgvVEHICLE";
            this.dgvVEHICLE.RowHeadersWidth = 30;
            this.dgvVEHICLE.Size = new System.Drawing.Size(994, 265);
            this.dgvVEHICLE.TabIndex = 151;
            this.dgvVEHICLE.TabStop = false;
            this.dgvVEHICLE.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvVEHICLE_CellContentClick);
            this.dgvVEHICLE.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvVEHICLE_DataBindingComplete);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "ID";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Visible = false;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "VEHICLE NO.";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 120;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "TYPE";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 110;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "OWNER";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 220;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "CONTACT NO.";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 110;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "QTY";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 70;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "UOM";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 60;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "STATUS";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 75;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "DELETE";
            this.Column9.Name = "Column9";
            this.Column9.Text = "DELETE";
            this.Column9.UseColumnTextForButtonValue = true;
            this.Column9.Width = 60;
            // 
            // VEHICLEMASTERONE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Controls.Add(this.dgvVEHICLE);
            this.Controls.Add(this.txtSEARCH);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.txtGPSPWD);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.txtGPSID);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.txtGPSNAME);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.txtVEHPERMITSUBTYPE);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.txtVEHPERMITTYPE);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.datePERMITDATE);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.txtFITNESSVALID);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.dateFITNESSREGDATE);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.txtROADTAXVALID);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.dateROADTAXREGDATE);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtPOLLUTIONVALID);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.datePOLLUTIONREGDATE);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtINSVALID);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.dateINSREGDATE);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtRVALID);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.dateVRDATE);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cmbVEHICLESTATUS);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cmbVEHICLEUOM);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtVEHICLEQTY);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtVOCONTACT);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtVEHICLEOWNER);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtVEHICLEOWNERID);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbVEHICLETYPE);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtVEHICLENO);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rbtnMODIFY);
            this.Controls.Add(this.rbtnNEW);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "VEHICLEMASTERONE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VEHICLE MASTER";
            this.Load += new System.EventHandler(this.VEHICLEMASTERONE_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VEHICLEMASTERONE_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVEHICLE)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.RadioButton rbtnNEW;
        private System.Windows.Forms.RadioButton rbtnMODIFY;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtVEHICLENO;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbVEHICLETYPE;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtVEHICLEOWNERID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtVEHICLEOWNER;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtVOCONTACT;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtVEHICLEQTY;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbVEHICLEUOM;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbVEHICLESTATUS;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DateTimePicker dateVRDATE;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtRVALID;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DateTimePicker dateINSREGDATE;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtINSVALID;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.DateTimePicker datePOLLUTIONREGDATE;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtPOLLUTIONVALID;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.DateTimePicker dateROADTAXREGDATE;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtROADTAXVALID;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.DateTimePicker dateFITNESSREGDATE;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtFITNESSVALID;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.DateTimePicker datePERMITDATE;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtVEHPERMITTYPE;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtVEHPERMITSUBTYPE;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtGPSNAME;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtGPSID;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtGPSPWD;
        private System.Windows.Forms.Button btnSAVE;
        private System.Windows.Forms.Button btnRESET;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.TextBox txtSEARCH;
        private System.Windows.Forms.DataGridView dgvVEHICLE;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewButtonColumn Column9;
    }
}
