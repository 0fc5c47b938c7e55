namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class BILTYPRINTONLY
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
            this.cmbFIRM = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtLRNO = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dateLR = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.txtVEHICLENO = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCONSIGNOR = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtCONSIGNEE = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtFROMLOCATION = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtTOLOCATION = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtOWNERNAME = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtDRIVERNAME = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtMATERIAL = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtORDERNO = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.dateORDER = new System.Windows.Forms.DateTimePicker();
            this.label14 = new System.Windows.Forms.Label();
            this.txtORDERVALUE = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtGROSSWEIGHT = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtTAREWEIGHT = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtNETWEIGHT = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtRATEPERTON = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtFREIGHT = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtADVANCE = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtBALANCE = new System.Windows.Forms.TextBox();
            this.btnPRINT = new System.Windows.Forms.Button();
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
            this.toolStrip1.Size = new System.Drawing.Size(860, 25);
            this.toolStrip1.TabIndex = 200;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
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
            this.label1.Location = new System.Drawing.Point(20, 43);
            this.label1.Name = "label1";
            this.label1.TabIndex = 101;
            this.label1.Text = "SUB-FIRM";
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbFIRM.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbFIRM.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFIRM.FormattingEnabled = true;
            this.cmbFIRM.Location = new System.Drawing.Point(160, 40);
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.Size = new System.Drawing.Size(240, 27);
            this.cmbFIRM.TabIndex = 1;
            this.cmbFIRM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFIRM_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(20, 75);
            this.label2.Name = "label2";
            this.label2.TabIndex = 102;
            this.label2.Text = "LR NO.";
            // 
            // txtLRNO
            // 
            this.txtLRNO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLRNO.Location = new System.Drawing.Point(160, 72);
            this.txtLRNO.MaxLength = 50;
            this.txtLRNO.Name = "txtLRNO";
            this.txtLRNO.Size = new System.Drawing.Size(240, 27);
            this.txtLRNO.TabIndex = 2;
            this.txtLRNO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLRNO_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(20, 107);
            this.label3.Name = "label3";
            this.label3.TabIndex = 103;
            this.label3.Text = "LR DATE";
            // 
            // dateLR
            // 
            this.dateLR.CustomFormat = "dd/MM/yyyy";
            this.dateLR.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateLR.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateLR.Location = new System.Drawing.Point(160, 104);
            this.dateLR.Name = "dateLR";
            this.dateLR.Size = new System.Drawing.Size(140, 27);
            this.dateLR.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(20, 139);
            this.label4.Name = "label4";
            this.label4.TabIndex = 104;
            this.label4.Text = "VEHICLE NO.";
            // 
            // txtVEHICLENO
            // 
            this.txtVEHICLENO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVEHICLENO.Location = new System.Drawing.Point(160, 136);
            this.txtVEHICLENO.MaxLength = 50;
            this.txtVEHICLENO.Name = "txtVEHICLENO";
            this.txtVEHICLENO.Size = new System.Drawing.Size(240, 27);
            this.txtVEHICLENO.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(20, 171);
            this.label5.Name = "label5";
            this.label5.TabIndex = 105;
            this.label5.Text = "CONSIGNOR";
            // 
            // txtCONSIGNOR
            // 
            this.txtCONSIGNOR.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCONSIGNOR.Location = new System.Drawing.Point(160, 168);
            this.txtCONSIGNOR.MaxLength = 50;
            this.txtCONSIGNOR.Name = "txtCONSIGNOR";
            this.txtCONSIGNOR.Size = new System.Drawing.Size(240, 27);
            this.txtCONSIGNOR.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(20, 203);
            this.label6.Name = "label6";
            this.label6.TabIndex = 106;
            this.label6.Text = "CONSIGNEE";
            // 
            // txtCONSIGNEE
            // 
            this.txtCONSIGNEE.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCONSIGNEE.Location = new System.Drawing.Point(160, 200);
            this.txtCONSIGNEE.MaxLength = 50;
            this.txtCONSIGNEE.Name = "txtCONSIGNEE";
            this.txtCONSIGNEE.Size = new System.Drawing.Size(240, 27);
            this.txtCONSIGNEE.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(20, 235);
            this.label7.Name = "label7";
            this.label7.TabIndex = 107;
            this.label7.Text = "FROM LOCATION";
            // 
            // txtFROMLOCATION
            // 
            this.txtFROMLOCATION.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFROMLOCATION.Location = new System.Drawing.Point(160, 232);
            this.txtFROMLOCATION.MaxLength = 50;
            this.txtFROMLOCATION.Name = "txtFROMLOCATION";
            this.txtFROMLOCATION.Size = new System.Drawing.Size(240, 27);
            this.txtFROMLOCATION.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(20, 267);
            this.label8.Name = "label8";
            this.label8.TabIndex = 108;
            this.label8.Text = "TO LOCATION";
            // 
            // txtTOLOCATION
            // 
            this.txtTOLOCATION.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTOLOCATION.Location = new System.Drawing.Point(160, 264);
            this.txtTOLOCATION.MaxLength = 50;
            this.txtTOLOCATION.Name = "txtTOLOCATION";
            this.txtTOLOCATION.Size = new System.Drawing.Size(240, 27);
            this.txtTOLOCATION.TabIndex = 8;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(20, 299);
            this.label9.Name = "label9";
            this.label9.TabIndex = 109;
            this.label9.Text = "OWNER NAME";
            // 
            // txtOWNERNAME
            // 
            this.txtOWNERNAME.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOWNERNAME.Location = new System.Drawing.Point(160, 296);
            this.txtOWNERNAME.MaxLength = 50;
            this.txtOWNERNAME.Name = "txtOWNERNAME";
            this.txtOWNERNAME.Size = new System.Drawing.Size(240, 27);
            this.txtOWNERNAME.TabIndex = 9;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(20, 331);
            this.label10.Name = "label10";
            this.label10.TabIndex = 110;
            this.label10.Text = "DRIVER NAME";
            // 
            // txtDRIVERNAME
            // 
            this.txtDRIVERNAME.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDRIVERNAME.Location = new System.Drawing.Point(160, 328);
            this.txtDRIVERNAME.MaxLength = 50;
            this.txtDRIVERNAME.Name = "txtDRIVERNAME";
            this.txtDRIVERNAME.Size = new System.Drawing.Size(240, 27);
            this.txtDRIVERNAME.TabIndex = 10;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(20, 363);
            this.label11.Name = "label11";
            this.label11.TabIndex = 111;
            this.label11.Text = "MATERIAL";
            // 
            // txtMATERIAL
            // 
            this.txtMATERIAL.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMATERIAL.Location = new System.Drawing.Point(160, 360);
            this.txtMATERIAL.MaxLength = 50;
            this.txtMATERIAL.Name = "txtMATERIAL";
            this.txtMATERIAL.Size = new System.Drawing.Size(240, 27);
            this.txtMATERIAL.TabIndex = 11;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(450, 43);
            this.label12.Name = "label12";
            this.label12.TabIndex = 112;
            this.label12.Text = "ORDER NO.";
            // 
            // txtORDERNO
            // 
            this.txtORDERNO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtORDERNO.Location = new System.Drawing.Point(590, 40);
            this.txtORDERNO.MaxLength = 50;
            this.txtORDERNO.Name = "txtORDERNO";
            this.txtORDERNO.Size = new System.Drawing.Size(240, 27);
            this.txtORDERNO.TabIndex = 12;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(450, 75);
            this.label13.Name = "label13";
            this.label13.TabIndex = 113;
            this.label13.Text = "ORDER DATE";
            // 
            // dateORDER
            // 
            this.dateORDER.CustomFormat = "dd/MM/yyyy";
            this.dateORDER.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateORDER.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateORDER.Location = new System.Drawing.Point(590, 72);
            this.dateORDER.Name = "dateORDER";
            this.dateORDER.Size = new System.Drawing.Size(140, 27);
            this.dateORDER.TabIndex = 13;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(450, 107);
            this.label14.Name = "label14";
            this.label14.TabIndex = 114;
            this.label14.Text = "ORDER VALUE";
            // 
            // txtORDERVALUE
            // 
            this.txtORDERVALUE.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtORDERVALUE.Location = new System.Drawing.Point(590, 104);
            this.txtORDERVALUE.MaxLength = 50;
            this.txtORDERVALUE.Name = "txtORDERVALUE";
            this.txtORDERVALUE.Size = new System.Drawing.Size(240, 27);
            this.txtORDERVALUE.TabIndex = 14;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(450, 139);
            this.label15.Name = "label15";
            this.label15.TabIndex = 115;
            this.label15.Text = "GROSS WEIGHT";
            // 
            // txtGROSSWEIGHT
            // 
            this.txtGROSSWEIGHT.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGROSSWEIGHT.Location = new System.Drawing.Point(590, 136);
            this.txtGROSSWEIGHT.MaxLength = 50;
            this.txtGROSSWEIGHT.Name = "txtGROSSWEIGHT";
            this.txtGROSSWEIGHT.Size = new System.Drawing.Size(240, 27);
            this.txtGROSSWEIGHT.TabIndex = 15;
            this.txtGROSSWEIGHT.TextChanged += new System.EventHandler(this.txtWEIGHT_TextChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(450, 171);
            this.label16.Name = "label16";
            this.label16.TabIndex = 116;
            this.label16.Text = "TARE WEIGHT";
            // 
            // txtTAREWEIGHT
            // 
            this.txtTAREWEIGHT.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTAREWEIGHT.Location = new System.Drawing.Point(590, 168);
            this.txtTAREWEIGHT.MaxLength = 50;
            this.txtTAREWEIGHT.Name = "txtTAREWEIGHT";
            this.txtTAREWEIGHT.Size = new System.Drawing.Size(240, 27);
            this.txtTAREWEIGHT.TabIndex = 16;
            this.txtTAREWEIGHT.TextChanged += new System.EventHandler(this.txtWEIGHT_TextChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(450, 203);
            this.label17.Name = "label17";
            this.label17.TabIndex = 117;
            this.label17.Text = "NET WEIGHT";
            // 
            // txtNETWEIGHT
            // 
            this.txtNETWEIGHT.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNETWEIGHT.Location = new System.Drawing.Point(590, 200);
            this.txtNETWEIGHT.MaxLength = 50;
            this.txtNETWEIGHT.Name = "txtNETWEIGHT";
            this.txtNETWEIGHT.Size = new System.Drawing.Size(240, 27);
            this.txtNETWEIGHT.TabIndex = 17;
            this.txtNETWEIGHT.Enabled = false;
            this.txtNETWEIGHT.Text = "0.00";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(450, 235);
            this.label18.Name = "label18";
            this.label18.TabIndex = 118;
            this.label18.Text = "RATE PER TON";
            // 
            // txtRATEPERTON
            // 
            this.txtRATEPERTON.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRATEPERTON.Location = new System.Drawing.Point(590, 232);
            this.txtRATEPERTON.MaxLength = 50;
            this.txtRATEPERTON.Name = "txtRATEPERTON";
            this.txtRATEPERTON.Size = new System.Drawing.Size(240, 27);
            this.txtRATEPERTON.TabIndex = 18;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(450, 267);
            this.label19.Name = "label19";
            this.label19.TabIndex = 119;
            this.label19.Text = "FREIGHT";
            // 
            // txtFREIGHT
            // 
            this.txtFREIGHT.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFREIGHT.Location = new System.Drawing.Point(590, 264);
            this.txtFREIGHT.MaxLength = 50;
            this.txtFREIGHT.Name = "txtFREIGHT";
            this.txtFREIGHT.Size = new System.Drawing.Size(240, 27);
            this.txtFREIGHT.TabIndex = 19;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(450, 299);
            this.label20.Name = "label20";
            this.label20.TabIndex = 120;
            this.label20.Text = "ADVANCE";
            // 
            // txtADVANCE
            // 
            this.txtADVANCE.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtADVANCE.Location = new System.Drawing.Point(590, 296);
            this.txtADVANCE.MaxLength = 50;
            this.txtADVANCE.Name = "txtADVANCE";
            this.txtADVANCE.Size = new System.Drawing.Size(240, 27);
            this.txtADVANCE.TabIndex = 20;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(450, 331);
            this.label21.Name = "label21";
            this.label21.TabIndex = 121;
            this.label21.Text = "BALANCE";
            // 
            // txtBALANCE
            // 
            this.txtBALANCE.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBALANCE.Location = new System.Drawing.Point(590, 328);
            this.txtBALANCE.MaxLength = 50;
            this.txtBALANCE.Name = "txtBALANCE";
            this.txtBALANCE.Size = new System.Drawing.Size(240, 27);
            this.txtBALANCE.TabIndex = 21;
            // 
            // btnPRINT
            // 
            this.btnPRINT.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnPRINT.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPRINT.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.print;
            this.btnPRINT.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPRINT.Location = new System.Drawing.Point(660, 364);
            this.btnPRINT.Name = "btnPRINT";
            this.btnPRINT.Size = new System.Drawing.Size(85, 45);
            this.btnPRINT.TabIndex = 22;
            this.btnPRINT.Text = "&PRINT";
            this.btnPRINT.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnPRINT.UseVisualStyleBackColor = false;
            this.btnPRINT.Click += new System.EventHandler(this.btnPRINT_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnCLOSE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new System.Drawing.Point(745, 364);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(85, 45);
            this.btnCLOSE.TabIndex = 23;
            this.btnCLOSE.Text = "&CLOSE";
            this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // BILTYPRINTONLY
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(860, 424);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnPRINT);
            this.Controls.Add(this.txtBALANCE);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.txtADVANCE);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.txtFREIGHT);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.txtRATEPERTON);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.txtNETWEIGHT);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.txtTAREWEIGHT);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.txtGROSSWEIGHT);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtORDERVALUE);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.dateORDER);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtORDERNO);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtMATERIAL);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtDRIVERNAME);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtOWNERNAME);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtTOLOCATION);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtFROMLOCATION);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtCONSIGNEE);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtCONSIGNOR);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtVEHICLENO);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dateLR);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtLRNO);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "BILTYPRINTONLY";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BILTY PRINT(MANUAL)";
            this.Load += new System.EventHandler(this.BILTYPRINTONLY_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BILTYPRINTONLY_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbFIRM;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtLRNO;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dateLR;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtVEHICLENO;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtCONSIGNOR;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtCONSIGNEE;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtFROMLOCATION;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtTOLOCATION;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtOWNERNAME;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtDRIVERNAME;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtMATERIAL;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtORDERNO;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.DateTimePicker dateORDER;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtORDERVALUE;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtGROSSWEIGHT;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtTAREWEIGHT;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtNETWEIGHT;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtRATEPERTON;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtFREIGHT;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtADVANCE;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtBALANCE;
        private System.Windows.Forms.Button btnPRINT;
        private System.Windows.Forms.Button btnCLOSE;
    }
}
