namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class SALEENTRYONE
    {
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label caption0 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label caption1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label caption2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label caption3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label caption4 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label caption5 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label caption6 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label caption7 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label caption8 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label caption9 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label caption10 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label caption11 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label caption12 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label caption13 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label caption14 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label caption15 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label caption16 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label caption17 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label caption18 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label caption19 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label caption20 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label caption21 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label caption22 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label caption23 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label caption24 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label caption25 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label caption26 = new System.Windows.Forms.Label();
            this.dgvSupplierList = new System.Windows.Forms.DataGridView();
            this.dgvVehOwnerList = new System.Windows.Forms.DataGridView();
            this.dgvMaterialList = new System.Windows.Forms.DataGridView();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.label11 = new System.Windows.Forms.Label();
            this.dgvITEM = new System.Windows.Forms.DataGridView();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.btnRESET = new System.Windows.Forms.Button();
            this.btnDELETE = new System.Windows.Forms.Button();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.rbtnNEW = new System.Windows.Forms.RadioButton();
            this.rbtnMODIFY = new System.Windows.Forms.RadioButton();
            this.txtREFERENCENO = new System.Windows.Forms.TextBox();
            this.dateINVOICE = new System.Windows.Forms.DateTimePicker();
            this.txtPURCOST = new System.Windows.Forms.TextBox();
            this.cmbTAX = new System.Windows.Forms.ComboBox();
            this.txtQUANTITY = new System.Windows.Forms.TextBox();
            this.txtTOTQTY = new System.Windows.Forms.TextBox();
            this.txtTAXAMT = new System.Windows.Forms.TextBox();
            this.txtNONTAXAMT = new System.Windows.Forms.TextBox();
            this.txtSGST = new System.Windows.Forms.TextBox();
            this.txtCGST = new System.Windows.Forms.TextBox();
            this.txtIGST = new System.Windows.Forms.TextBox();
            this.txtGROSSAMOUNT = new System.Windows.Forms.TextBox();
            this.pbREFHELP = new System.Windows.Forms.PictureBox();
            this.txtROUNDOFF = new System.Windows.Forms.TextBox();
            this.btnADD = new System.Windows.Forms.Button();
            this.txtSUPPLIERNAME = new System.Windows.Forms.TextBox();
            this.txtINVOICENO = new System.Windows.Forms.TextBox();
            this.txtAMOUNT = new System.Windows.Forms.TextBox();
            this.txtMRP = new System.Windows.Forms.TextBox();
            this.txtSUPPLIERID = new System.Windows.Forms.TextBox();
            this.txtVEHICLENO = new System.Windows.Forms.TextBox();
            this.cmbFIRM = new System.Windows.Forms.ComboBox();
            this.chkSAMEASREF = new System.Windows.Forms.CheckBox();
            this.btnLEDGER = new System.Windows.Forms.Button();
            this.txtREMARK = new System.Windows.Forms.TextBox();
            this.chkISLEDGER = new System.Windows.Forms.CheckBox();
            this.txtPARTICULAR = new System.Windows.Forms.TextBox();
            this.dateINVENTRY = new System.Windows.Forms.DateTimePicker();
            this.txtERREMARK = new System.Windows.Forms.TextBox();
            this.pbWorkHelp = new System.Windows.Forms.PictureBox();
            this.dgvWORKMASTER = new System.Windows.Forms.DataGridView();
            this.cmbPARTICULAR = new System.Windows.Forms.ComboBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            System.Windows.Forms.DataGridViewButtonColumn dgvITEM_REMOVE = new System.Windows.Forms.DataGridViewButtonColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvWORKMASTER_WorkName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewButtonColumn dgvWORKMASTER_SELECT = new System.Windows.Forms.DataGridViewButtonColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEM_TH_SNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEM_TH_VehicleNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEM_TH_PARTICULAR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEM_TH_MRP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEM_TH_RATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEM_TH_QUANTITY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEM_TH_DISCPER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEM_TH_DISCAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEM_TH_GROSSAMOUNT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEM_TH_TAXCODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEM_TH_TAXPER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEM_TH_TAXAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEM_TH_NONTAXAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEM_TH_TAX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEM_TH_SGSTPER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEM_TH_SGSTAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEM_TH_CGSTPER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEM_TH_CGSTAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEM_TH_CESSPER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEM_TH_CESSAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEM_TH_TripType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEM_TH_UOM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEM_TH_ERTripRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.toolStripClose, this.toolStripNew});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TabIndex = 0;
            // 
            // toolStripClose
            // 
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Text = "CLOSE";
            this.toolStripClose.Click += new System.EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Text = "NEW";
            this.toolStripNew.Click += new System.EventHandler(this.toolStripNew_Click);
            // 
            // rbtnNEW
            // 
            this.rbtnNEW.Location = new System.Drawing.Point(12, 34);
            this.rbtnNEW.Name = "rbtnNEW";
            this.rbtnNEW.Size = new System.Drawing.Size(100, 22);
            this.rbtnNEW.TabIndex = 1;
            this.rbtnNEW.Text = "NEW";
            this.rbtnNEW.Checked = true;
            this.rbtnNEW.CheckedChanged += new System.EventHandler(this.rbtnNEW_CheckedChanged);
            // 
            // rbtnMODIFY
            // 
            this.rbtnMODIFY.Location = new System.Drawing.Point(122, 34);
            this.rbtnMODIFY.Name = "rbtnMODIFY";
            this.rbtnMODIFY.Size = new System.Drawing.Size(100, 22);
            this.rbtnMODIFY.TabIndex = 2;
            this.rbtnMODIFY.Text = "MODIFY";
            this.rbtnMODIFY.CheckedChanged += new System.EventHandler(this.rbtnMODIFY_CheckedChanged);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(137, 67);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(200, 18);
            this.label11.TabIndex = 3;
            this.label11.Text = "";
            // 
            // txtREFERENCENO
            // 
            this.txtREFERENCENO.Location = new System.Drawing.Point(625, 64);
            this.txtREFERENCENO.Name = "txtREFERENCENO";
            this.txtREFERENCENO.Size = new System.Drawing.Size(220, 22);
            this.txtREFERENCENO.TabIndex = 4;
            // 
            // dateINVOICE
            // 
            this.dateINVOICE.Location = new System.Drawing.Point(137, 92);
            this.dateINVOICE.Name = "dateINVOICE";
            this.dateINVOICE.Size = new System.Drawing.Size(220, 22);
            this.dateINVOICE.TabIndex = 5;
            this.dateINVOICE.CustomFormat = "dd/MM/yyyy";
            this.dateINVOICE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            // 
            // txtPURCOST
            // 
            this.txtPURCOST.Location = new System.Drawing.Point(625, 92);
            this.txtPURCOST.Name = "txtPURCOST";
            this.txtPURCOST.Size = new System.Drawing.Size(220, 22);
            this.txtPURCOST.TabIndex = 6;
            this.txtPURCOST.Leave += new System.EventHandler(this.txtPURCOST_Leave);
            this.txtPURCOST.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPURCOST_KeyPress);
            // 
            // cmbTAX
            // 
            this.cmbTAX.Location = new System.Drawing.Point(137, 120);
            this.cmbTAX.Name = "cmbTAX";
            this.cmbTAX.Size = new System.Drawing.Size(220, 22);
            this.cmbTAX.TabIndex = 7;
            this.cmbTAX.FormattingEnabled = true;
            this.cmbTAX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTAX_KeyDown);
            this.cmbTAX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTAX_KeyPress);
            // 
            // txtQUANTITY
            // 
            this.txtQUANTITY.Location = new System.Drawing.Point(625, 120);
            this.txtQUANTITY.Name = "txtQUANTITY";
            this.txtQUANTITY.Size = new System.Drawing.Size(220, 22);
            this.txtQUANTITY.TabIndex = 8;
            this.txtQUANTITY.Leave += new System.EventHandler(this.txtQUANTITY_Leave);
            this.txtQUANTITY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQUANTITY_KeyPress);
            // 
            // txtTOTQTY
            // 
            this.txtTOTQTY.Location = new System.Drawing.Point(137, 148);
            this.txtTOTQTY.Name = "txtTOTQTY";
            this.txtTOTQTY.Size = new System.Drawing.Size(220, 22);
            this.txtTOTQTY.TabIndex = 9;
            // 
            // txtTAXAMT
            // 
            this.txtTAXAMT.Location = new System.Drawing.Point(625, 148);
            this.txtTAXAMT.Name = "txtTAXAMT";
            this.txtTAXAMT.Size = new System.Drawing.Size(220, 22);
            this.txtTAXAMT.TabIndex = 10;
            // 
            // txtNONTAXAMT
            // 
            this.txtNONTAXAMT.Location = new System.Drawing.Point(137, 176);
            this.txtNONTAXAMT.Name = "txtNONTAXAMT";
            this.txtNONTAXAMT.Size = new System.Drawing.Size(220, 22);
            this.txtNONTAXAMT.TabIndex = 11;
            // 
            // txtSGST
            // 
            this.txtSGST.Location = new System.Drawing.Point(625, 176);
            this.txtSGST.Name = "txtSGST";
            this.txtSGST.Size = new System.Drawing.Size(220, 22);
            this.txtSGST.TabIndex = 12;
            // 
            // txtCGST
            // 
            this.txtCGST.Location = new System.Drawing.Point(137, 204);
            this.txtCGST.Name = "txtCGST";
            this.txtCGST.Size = new System.Drawing.Size(220, 22);
            this.txtCGST.TabIndex = 13;
            // 
            // txtIGST
            // 
            this.txtIGST.Location = new System.Drawing.Point(625, 204);
            this.txtIGST.Name = "txtIGST";
            this.txtIGST.Size = new System.Drawing.Size(220, 22);
            this.txtIGST.TabIndex = 14;
            // 
            // txtGROSSAMOUNT
            // 
            this.txtGROSSAMOUNT.Location = new System.Drawing.Point(137, 232);
            this.txtGROSSAMOUNT.Name = "txtGROSSAMOUNT";
            this.txtGROSSAMOUNT.Size = new System.Drawing.Size(220, 22);
            this.txtGROSSAMOUNT.TabIndex = 15;
            // 
            // txtROUNDOFF
            // 
            this.txtROUNDOFF.Location = new System.Drawing.Point(625, 232);
            this.txtROUNDOFF.Name = "txtROUNDOFF";
            this.txtROUNDOFF.Size = new System.Drawing.Size(220, 22);
            this.txtROUNDOFF.TabIndex = 16;
            // 
            // txtSUPPLIERNAME
            // 
            this.txtSUPPLIERNAME.Location = new System.Drawing.Point(137, 260);
            this.txtSUPPLIERNAME.Name = "txtSUPPLIERNAME";
            this.txtSUPPLIERNAME.Size = new System.Drawing.Size(220, 22);
            this.txtSUPPLIERNAME.TabIndex = 17;
            this.txtSUPPLIERNAME.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSUPPLIERNAME_KeyPress);
            this.txtSUPPLIERNAME.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSUPPLIERNAME_KeyDown);
            // 
            // txtINVOICENO
            // 
            this.txtINVOICENO.Location = new System.Drawing.Point(625, 260);
            this.txtINVOICENO.Name = "txtINVOICENO";
            this.txtINVOICENO.Size = new System.Drawing.Size(220, 22);
            this.txtINVOICENO.TabIndex = 18;
            this.txtINVOICENO.Leave += new System.EventHandler(this.txtINVOICENO_Leave);
            this.txtINVOICENO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtINVOICENO_KeyPress);
            // 
            // txtAMOUNT
            // 
            this.txtAMOUNT.Location = new System.Drawing.Point(137, 288);
            this.txtAMOUNT.Name = "txtAMOUNT";
            this.txtAMOUNT.Size = new System.Drawing.Size(220, 22);
            this.txtAMOUNT.TabIndex = 19;
            this.txtAMOUNT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAMOUNT_KeyPress);
            // 
            // txtMRP
            // 
            this.txtMRP.Location = new System.Drawing.Point(625, 288);
            this.txtMRP.Name = "txtMRP";
            this.txtMRP.Size = new System.Drawing.Size(220, 22);
            this.txtMRP.TabIndex = 20;
            this.txtMRP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMRP_KeyPress);
            // 
            // txtSUPPLIERID
            // 
            this.txtSUPPLIERID.Location = new System.Drawing.Point(137, 316);
            this.txtSUPPLIERID.Name = "txtSUPPLIERID";
            this.txtSUPPLIERID.Size = new System.Drawing.Size(220, 22);
            this.txtSUPPLIERID.TabIndex = 21;
            this.txtSUPPLIERID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSUPPLIERID_KeyPress);
            this.txtSUPPLIERID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSUPPLIERID_KeyDown);
            this.txtSUPPLIERID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtSUPPLIERID_PreviewKeyDown);
            this.txtSUPPLIERID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSUPPLIERID_KeyUp);
            this.txtSUPPLIERID.Leave += new System.EventHandler(this.txtSUPPLIERID_Leave);
            // 
            // txtVEHICLENO
            // 
            this.txtVEHICLENO.Location = new System.Drawing.Point(625, 316);
            this.txtVEHICLENO.Name = "txtVEHICLENO";
            this.txtVEHICLENO.Size = new System.Drawing.Size(220, 22);
            this.txtVEHICLENO.TabIndex = 22;
            this.txtVEHICLENO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVEHICLENO_KeyPress);
            this.txtVEHICLENO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVEHICLENO_KeyDown);
            this.txtVEHICLENO.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtVEHICLENO_PreviewKeyDown);
            this.txtVEHICLENO.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtVEHICLENO_KeyUp);
            this.txtVEHICLENO.Leave += new System.EventHandler(this.txtVEHICLENO_Leave);
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.Location = new System.Drawing.Point(137, 344);
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.Size = new System.Drawing.Size(220, 22);
            this.cmbFIRM.TabIndex = 23;
            this.cmbFIRM.FormattingEnabled = true;
            this.cmbFIRM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFIRM_KeyDown);
            this.cmbFIRM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFIRM_KeyPress);
            this.cmbFIRM.TextChanged += new System.EventHandler(this.cmbFIRM_TextChanged);
            // 
            // chkSAMEASREF
            // 
            this.chkSAMEASREF.Location = new System.Drawing.Point(625, 344);
            this.chkSAMEASREF.Name = "chkSAMEASREF";
            this.chkSAMEASREF.Size = new System.Drawing.Size(220, 22);
            this.chkSAMEASREF.TabIndex = 24;
            this.chkSAMEASREF.Text = "SAMEASREF";
            this.chkSAMEASREF.UseVisualStyleBackColor = true;
            this.chkSAMEASREF.CheckedChanged += new System.EventHandler(this.chkSAMEASREF_CheckedChanged);
            // 
            // txtREMARK
            // 
            this.txtREMARK.Location = new System.Drawing.Point(137, 372);
            this.txtREMARK.Name = "txtREMARK";
            this.txtREMARK.Size = new System.Drawing.Size(220, 22);
            this.txtREMARK.TabIndex = 25;
            // 
            // chkISLEDGER
            // 
            this.chkISLEDGER.Location = new System.Drawing.Point(625, 372);
            this.chkISLEDGER.Name = "chkISLEDGER";
            this.chkISLEDGER.Size = new System.Drawing.Size(220, 22);
            this.chkISLEDGER.TabIndex = 26;
            this.chkISLEDGER.Text = "ISLEDGER";
            this.chkISLEDGER.Checked = true;
            this.chkISLEDGER.UseVisualStyleBackColor = true;
            // 
            // txtPARTICULAR
            // 
            this.txtPARTICULAR.Location = new System.Drawing.Point(137, 400);
            this.txtPARTICULAR.Name = "txtPARTICULAR";
            this.txtPARTICULAR.Size = new System.Drawing.Size(220, 22);
            this.txtPARTICULAR.TabIndex = 27;
            this.txtPARTICULAR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPARTICULAR_KeyPress);
            this.txtPARTICULAR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPARTICULAR_KeyDown);
            this.txtPARTICULAR.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtPARTICULAR_PreviewKeyDown);
            this.txtPARTICULAR.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPARTICULAR_KeyUp);
            this.txtPARTICULAR.Leave += new System.EventHandler(this.txtPARTICULAR_Leave);
            // 
            // dateINVENTRY
            // 
            this.dateINVENTRY.Location = new System.Drawing.Point(625, 400);
            this.dateINVENTRY.Name = "dateINVENTRY";
            this.dateINVENTRY.Size = new System.Drawing.Size(220, 22);
            this.dateINVENTRY.TabIndex = 28;
            this.dateINVENTRY.CustomFormat = "dd/MM/yyyy";
            this.dateINVENTRY.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            // 
            // txtERREMARK
            // 
            this.txtERREMARK.Location = new System.Drawing.Point(137, 428);
            this.txtERREMARK.Name = "txtERREMARK";
            this.txtERREMARK.Size = new System.Drawing.Size(220, 22);
            this.txtERREMARK.TabIndex = 29;
            // 
            // cmbPARTICULAR
            // 
            this.cmbPARTICULAR.Location = new System.Drawing.Point(625, 428);
            this.cmbPARTICULAR.Name = "cmbPARTICULAR";
            this.cmbPARTICULAR.Size = new System.Drawing.Size(220, 22);
            this.cmbPARTICULAR.TabIndex = 30;
            this.cmbPARTICULAR.FormattingEnabled = true;
            this.cmbPARTICULAR.TextChanged += new System.EventHandler(this.cmbPARTICULAR_TextChanged);
            // 
            // pbREFHELP
            // 
            this.pbREFHELP.Location = new System.Drawing.Point(102, 462);
            this.pbREFHELP.Name = "pbREFHELP";
            this.pbREFHELP.Size = new System.Drawing.Size(24, 22);
            this.pbREFHELP.TabIndex = 31;
            this.pbREFHELP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbREFHELP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbREFHELP.Click += new System.EventHandler(this.pbREFHELP_Click);
            // 
            // pbWorkHelp
            // 
            this.pbWorkHelp.Location = new System.Drawing.Point(232, 462);
            this.pbWorkHelp.Name = "pbWorkHelp";
            this.pbWorkHelp.Size = new System.Drawing.Size(24, 22);
            this.pbWorkHelp.TabIndex = 32;
            this.pbWorkHelp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbWorkHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbWorkHelp.Click += new System.EventHandler(this.pbWorkHelp_Click);
            // 
            // dgvITEM
            // 
            this.dgvITEM.Location = new System.Drawing.Point(12, 492);
            this.dgvITEM.Name = "dgvITEM";
            this.dgvITEM.Size = new System.Drawing.Size(976, 200);
            this.dgvITEM.TabIndex = 33;
            this.dgvITEM.AllowUserToAddRows = false;
            this.dgvITEM.AllowUserToDeleteRows = false;
            this.dgvITEM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvITEM.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {dgvITEM_REMOVE, dgvITEM_TH_SNO, dgvITEM_TH_VehicleNo, dgvITEM_TH_PARTICULAR, dgvITEM_TH_MRP, dgvITEM_TH_RATE, dgvITEM_TH_QUANTITY, dgvITEM_TH_DISCPER, dgvITEM_TH_DISCAMT, dgvITEM_TH_GROSSAMOUNT, dgvITEM_TH_TAXCODE, dgvITEM_TH_TAXPER, dgvITEM_TH_TAXAMT, dgvITEM_TH_NONTAXAMT, dgvITEM_TH_TAX, dgvITEM_TH_SGSTPER, dgvITEM_TH_SGSTAMT, dgvITEM_TH_CGSTPER, dgvITEM_TH_CGSTAMT, dgvITEM_TH_CESSPER, dgvITEM_TH_CESSAMT, dgvITEM_TH_TripType, dgvITEM_TH_UOM, dgvITEM_TH_ERTripRemark});
            this.dgvITEM.ReadOnly = true;
            this.dgvITEM.RowHeadersVisible = false;
            this.dgvITEM.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvITEM_CellContentClick);
            // 
            // dgvITEM_REMOVE
            // 
            dgvITEM_REMOVE.HeaderText = "X";
            dgvITEM_REMOVE.Name = "REMOVE";
            dgvITEM_REMOVE.Text = "X";
            dgvITEM_REMOVE.UseColumnTextForButtonValue = true;
            // 
            // dgvITEM_TH_SNO
            // 
            dgvITEM_TH_SNO.HeaderText = "SNO";
            dgvITEM_TH_SNO.Name = "TH_SNO";
            // 
            // dgvITEM_TH_VehicleNo
            // 
            dgvITEM_TH_VehicleNo.HeaderText = "VehicleNo";
            dgvITEM_TH_VehicleNo.Name = "TH_VehicleNo";
            // 
            // dgvITEM_TH_PARTICULAR
            // 
            dgvITEM_TH_PARTICULAR.HeaderText = "PARTICULAR";
            dgvITEM_TH_PARTICULAR.Name = "TH_PARTICULAR";
            // 
            // dgvITEM_TH_MRP
            // 
            dgvITEM_TH_MRP.HeaderText = "MRP";
            dgvITEM_TH_MRP.Name = "TH_MRP";
            // 
            // dgvITEM_TH_RATE
            // 
            dgvITEM_TH_RATE.HeaderText = "RATE";
            dgvITEM_TH_RATE.Name = "TH_RATE";
            // 
            // dgvITEM_TH_QUANTITY
            // 
            dgvITEM_TH_QUANTITY.HeaderText = "QUANTITY";
            dgvITEM_TH_QUANTITY.Name = "TH_QUANTITY";
            // 
            // dgvITEM_TH_DISCPER
            // 
            dgvITEM_TH_DISCPER.HeaderText = "DISCPER";
            dgvITEM_TH_DISCPER.Name = "TH_DISCPER";
            // 
            // dgvITEM_TH_DISCAMT
            // 
            dgvITEM_TH_DISCAMT.HeaderText = "DISCAMT";
            dgvITEM_TH_DISCAMT.Name = "TH_DISCAMT";
            // 
            // dgvITEM_TH_GROSSAMOUNT
            // 
            dgvITEM_TH_GROSSAMOUNT.HeaderText = "GROSSAMOUNT";
            dgvITEM_TH_GROSSAMOUNT.Name = "TH_GROSSAMOUNT";
            // 
            // dgvITEM_TH_TAXCODE
            // 
            dgvITEM_TH_TAXCODE.HeaderText = "TAXCODE";
            dgvITEM_TH_TAXCODE.Name = "TH_TAXCODE";
            // 
            // dgvITEM_TH_TAXPER
            // 
            dgvITEM_TH_TAXPER.HeaderText = "TAXPER";
            dgvITEM_TH_TAXPER.Name = "TH_TAXPER";
            // 
            // dgvITEM_TH_TAXAMT
            // 
            dgvITEM_TH_TAXAMT.HeaderText = "TAXAMT";
            dgvITEM_TH_TAXAMT.Name = "TH_TAXAMT";
            // 
            // dgvITEM_TH_NONTAXAMT
            // 
            dgvITEM_TH_NONTAXAMT.HeaderText = "NONTAXAMT";
            dgvITEM_TH_NONTAXAMT.Name = "TH_NONTAXAMT";
            // 
            // dgvITEM_TH_TAX
            // 
            dgvITEM_TH_TAX.HeaderText = "TAX";
            dgvITEM_TH_TAX.Name = "TH_TAX";
            // 
            // dgvITEM_TH_SGSTPER
            // 
            dgvITEM_TH_SGSTPER.HeaderText = "SGSTPER";
            dgvITEM_TH_SGSTPER.Name = "TH_SGSTPER";
            // 
            // dgvITEM_TH_SGSTAMT
            // 
            dgvITEM_TH_SGSTAMT.HeaderText = "SGSTAMT";
            dgvITEM_TH_SGSTAMT.Name = "TH_SGSTAMT";
            // 
            // dgvITEM_TH_CGSTPER
            // 
            dgvITEM_TH_CGSTPER.HeaderText = "CGSTPER";
            dgvITEM_TH_CGSTPER.Name = "TH_CGSTPER";
            // 
            // dgvITEM_TH_CGSTAMT
            // 
            dgvITEM_TH_CGSTAMT.HeaderText = "CGSTAMT";
            dgvITEM_TH_CGSTAMT.Name = "TH_CGSTAMT";
            // 
            // dgvITEM_TH_CESSPER
            // 
            dgvITEM_TH_CESSPER.HeaderText = "CESSPER";
            dgvITEM_TH_CESSPER.Name = "TH_CESSPER";
            // 
            // dgvITEM_TH_CESSAMT
            // 
            dgvITEM_TH_CESSAMT.HeaderText = "CESSAMT";
            dgvITEM_TH_CESSAMT.Name = "TH_CESSAMT";
            // 
            // dgvITEM_TH_TripType
            // 
            dgvITEM_TH_TripType.HeaderText = "TripType";
            dgvITEM_TH_TripType.Name = "TH_TripType";
            // 
            // dgvITEM_TH_UOM
            // 
            dgvITEM_TH_UOM.HeaderText = "UOM";
            dgvITEM_TH_UOM.Name = "TH_UOM";
            // 
            // dgvITEM_TH_ERTripRemark
            // 
            dgvITEM_TH_ERTripRemark.HeaderText = "ERTripRemark";
            dgvITEM_TH_ERTripRemark.Name = "TH_ERTripRemark";
            // 
            // btnSAVE
            // 
            this.btnSAVE.Location = new System.Drawing.Point(12, 700);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new System.Drawing.Size(100, 30);
            this.btnSAVE.TabIndex = 34;
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.UseVisualStyleBackColor = true;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // btnRESET
            // 
            this.btnRESET.Location = new System.Drawing.Point(122, 700);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Size = new System.Drawing.Size(100, 30);
            this.btnRESET.TabIndex = 35;
            this.btnRESET.Text = "RESET";
            this.btnRESET.UseVisualStyleBackColor = true;
            this.btnRESET.Click += new System.EventHandler(this.btnRESET_Click);
            // 
            // btnDELETE
            // 
            this.btnDELETE.Location = new System.Drawing.Point(232, 700);
            this.btnDELETE.Name = "btnDELETE";
            this.btnDELETE.Size = new System.Drawing.Size(100, 30);
            this.btnDELETE.TabIndex = 36;
            this.btnDELETE.Text = "DELETE";
            this.btnDELETE.UseVisualStyleBackColor = true;
            this.btnDELETE.Click += new System.EventHandler(this.btnDELETE_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.Location = new System.Drawing.Point(342, 700);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(100, 30);
            this.btnCLOSE.TabIndex = 37;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.UseVisualStyleBackColor = true;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // btnADD
            // 
            this.btnADD.Location = new System.Drawing.Point(452, 700);
            this.btnADD.Name = "btnADD";
            this.btnADD.Size = new System.Drawing.Size(100, 30);
            this.btnADD.TabIndex = 38;
            this.btnADD.Text = "ADD";
            this.btnADD.UseVisualStyleBackColor = true;
            this.btnADD.Click += new System.EventHandler(this.btnADD_Click);
            // 
            // btnLEDGER
            // 
            this.btnLEDGER.Location = new System.Drawing.Point(562, 700);
            this.btnLEDGER.Name = "btnLEDGER";
            this.btnLEDGER.Size = new System.Drawing.Size(100, 30);
            this.btnLEDGER.TabIndex = 39;
            this.btnLEDGER.Text = "LEDGER";
            this.btnLEDGER.UseVisualStyleBackColor = true;
            this.btnLEDGER.Click += new System.EventHandler(this.btnLEDGER_Click);
            // 
            // dgvSupplierList
            // 
            this.dgvSupplierList.Location = new System.Drawing.Point(137, 340);
            this.dgvSupplierList.Name = "dgvSupplierList";
            this.dgvSupplierList.Size = new System.Drawing.Size(450, 150);
            this.dgvSupplierList.TabIndex = 40;
            this.dgvSupplierList.AllowUserToAddRows = false;
            this.dgvSupplierList.AllowUserToDeleteRows = false;
            this.dgvSupplierList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSupplierList.ReadOnly = true;
            this.dgvSupplierList.RowHeadersVisible = false;
            this.dgvSupplierList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSupplierList.Visible = false;
            this.dgvSupplierList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvSupplierList_DataBindingComplete);
            this.dgvSupplierList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvSupplierList_KeyDown);
            // 
            // dgvVehOwnerList
            // 
            this.dgvVehOwnerList.Location = new System.Drawing.Point(538, 340);
            this.dgvVehOwnerList.Name = "dgvVehOwnerList";
            this.dgvVehOwnerList.Size = new System.Drawing.Size(450, 150);
            this.dgvVehOwnerList.TabIndex = 41;
            this.dgvVehOwnerList.AllowUserToAddRows = false;
            this.dgvVehOwnerList.AllowUserToDeleteRows = false;
            this.dgvVehOwnerList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVehOwnerList.ReadOnly = true;
            this.dgvVehOwnerList.RowHeadersVisible = false;
            this.dgvVehOwnerList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvVehOwnerList.Visible = false;
            this.dgvVehOwnerList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvVehOwnerList_DataBindingComplete);
            this.dgvVehOwnerList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvVehOwnerList_KeyDown);
            // 
            // dgvMaterialList
            // 
            this.dgvMaterialList.Location = new System.Drawing.Point(137, 424);
            this.dgvMaterialList.Name = "dgvMaterialList";
            this.dgvMaterialList.Size = new System.Drawing.Size(450, 150);
            this.dgvMaterialList.TabIndex = 42;
            this.dgvMaterialList.AllowUserToAddRows = false;
            this.dgvMaterialList.AllowUserToDeleteRows = false;
            this.dgvMaterialList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMaterialList.ReadOnly = true;
            this.dgvMaterialList.RowHeadersVisible = false;
            this.dgvMaterialList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMaterialList.Visible = false;
            this.dgvMaterialList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvMaterialList_DataBindingComplete);
            this.dgvMaterialList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvMaterialList_KeyDown);
            // 
            // dgvWORKMASTER
            // 
            this.dgvWORKMASTER.Location = new System.Drawing.Point(137, 60);
            this.dgvWORKMASTER.Name = "dgvWORKMASTER";
            this.dgvWORKMASTER.Size = new System.Drawing.Size(450, 150);
            this.dgvWORKMASTER.TabIndex = 43;
            this.dgvWORKMASTER.AllowUserToAddRows = false;
            this.dgvWORKMASTER.AllowUserToDeleteRows = false;
            this.dgvWORKMASTER.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvWORKMASTER.ReadOnly = true;
            this.dgvWORKMASTER.RowHeadersVisible = false;
            this.dgvWORKMASTER.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvWORKMASTER.Visible = false;
            dgvWORKMASTER_WorkName.HeaderText = "WORK";
            dgvWORKMASTER_WorkName.Name = "WorkName";
            dgvWORKMASTER_WorkName.DataPropertyName = "WorkName";
            dgvWORKMASTER_WorkName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgvWORKMASTER.Columns.Add(dgvWORKMASTER_WorkName);
            // dgvWORKMASTER_CellClick picks the remark by a click in column 1.
            dgvWORKMASTER_SELECT.HeaderText = "SELECT";
            dgvWORKMASTER_SELECT.Text = "SELECT";
            dgvWORKMASTER_SELECT.UseColumnTextForButtonValue = true;
            this.dgvWORKMASTER.Columns.Add(dgvWORKMASTER_SELECT);
            this.dgvWORKMASTER.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvWORKMASTER_CellClick);
            this.dgvWORKMASTER.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvWORKMASTER_KeyDown);
            this.dgvWORKMASTER.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvWORKMASTER_DataBindingComplete);
            caption0.AutoSize = true;
            caption0.Location = new System.Drawing.Point(500, 67);
            caption0.Text = "REFERENCENO";
            caption1.AutoSize = true;
            caption1.Location = new System.Drawing.Point(12, 95);
            caption1.Text = "INVOICE";
            caption2.AutoSize = true;
            caption2.Location = new System.Drawing.Point(500, 95);
            caption2.Text = "PURCOST";
            caption3.AutoSize = true;
            caption3.Location = new System.Drawing.Point(12, 123);
            caption3.Text = "TAX";
            caption4.AutoSize = true;
            caption4.Location = new System.Drawing.Point(500, 123);
            caption4.Text = "QUANTITY";
            caption5.AutoSize = true;
            caption5.Location = new System.Drawing.Point(12, 151);
            caption5.Text = "TOTQTY";
            caption6.AutoSize = true;
            caption6.Location = new System.Drawing.Point(500, 151);
            caption6.Text = "TAXAMT";
            caption7.AutoSize = true;
            caption7.Location = new System.Drawing.Point(12, 179);
            caption7.Text = "NONTAXAMT";
            caption8.AutoSize = true;
            caption8.Location = new System.Drawing.Point(500, 179);
            caption8.Text = "SGST";
            caption9.AutoSize = true;
            caption9.Location = new System.Drawing.Point(12, 207);
            caption9.Text = "CGST";
            caption10.AutoSize = true;
            caption10.Location = new System.Drawing.Point(500, 207);
            caption10.Text = "IGST";
            caption11.AutoSize = true;
            caption11.Location = new System.Drawing.Point(12, 235);
            caption11.Text = "GROSSAMOUNT";
            caption12.AutoSize = true;
            caption12.Location = new System.Drawing.Point(500, 235);
            caption12.Text = "ROUNDOFF";
            caption13.AutoSize = true;
            caption13.Location = new System.Drawing.Point(12, 263);
            caption13.Text = "SUPPLIERNAME";
            caption14.AutoSize = true;
            caption14.Location = new System.Drawing.Point(500, 263);
            caption14.Text = "INVOICENO";
            caption15.AutoSize = true;
            caption15.Location = new System.Drawing.Point(12, 291);
            caption15.Text = "AMOUNT";
            caption16.AutoSize = true;
            caption16.Location = new System.Drawing.Point(500, 291);
            caption16.Text = "MRP";
            caption17.AutoSize = true;
            caption17.Location = new System.Drawing.Point(12, 319);
            caption17.Text = "SUPPLIERID";
            caption18.AutoSize = true;
            caption18.Location = new System.Drawing.Point(500, 319);
            caption18.Text = "VEHICLENO";
            caption19.AutoSize = true;
            caption19.Location = new System.Drawing.Point(12, 347);
            caption19.Text = "FIRM";
            caption20.AutoSize = true;
            caption20.Location = new System.Drawing.Point(12, 375);
            caption20.Text = "REMARK";
            caption21.AutoSize = true;
            caption21.Location = new System.Drawing.Point(12, 403);
            caption21.Text = "PARTICULAR";
            caption22.AutoSize = true;
            caption22.Location = new System.Drawing.Point(500, 403);
            caption22.Text = "INVENTRY";
            caption23.AutoSize = true;
            caption23.Location = new System.Drawing.Point(12, 431);
            caption23.Text = "ERREMARK";
            caption24.AutoSize = true;
            caption24.Location = new System.Drawing.Point(500, 431);
            caption24.Text = "PARTICULAR";
            caption25.AutoSize = true;
            caption25.Location = new System.Drawing.Point(12, 465);
            caption25.Text = "REFHELP";
            caption26.AutoSize = true;
            caption26.Location = new System.Drawing.Point(142, 465);
            caption26.Text = "WORK HELP";
            // 
            // SALEENTRYONE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 748);
            this.Controls.Add(this.dgvSupplierList);
            this.Controls.Add(this.dgvVehOwnerList);
            this.Controls.Add(this.dgvMaterialList);
            this.Controls.Add(this.dgvWORKMASTER);
            this.Controls.Add(this.rbtnNEW);
            this.Controls.Add(this.rbtnMODIFY);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtREFERENCENO);
            this.Controls.Add(this.dateINVOICE);
            this.Controls.Add(this.txtPURCOST);
            this.Controls.Add(this.cmbTAX);
            this.Controls.Add(this.txtQUANTITY);
            this.Controls.Add(this.txtTOTQTY);
            this.Controls.Add(this.txtTAXAMT);
            this.Controls.Add(this.txtNONTAXAMT);
            this.Controls.Add(this.txtSGST);
            this.Controls.Add(this.txtCGST);
            this.Controls.Add(this.txtIGST);
            this.Controls.Add(this.txtGROSSAMOUNT);
            this.Controls.Add(this.txtROUNDOFF);
            this.Controls.Add(this.txtSUPPLIERNAME);
            this.Controls.Add(this.txtINVOICENO);
            this.Controls.Add(this.txtAMOUNT);
            this.Controls.Add(this.txtMRP);
            this.Controls.Add(this.txtSUPPLIERID);
            this.Controls.Add(this.txtVEHICLENO);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.chkSAMEASREF);
            this.Controls.Add(this.txtREMARK);
            this.Controls.Add(this.chkISLEDGER);
            this.Controls.Add(this.txtPARTICULAR);
            this.Controls.Add(this.dateINVENTRY);
            this.Controls.Add(this.txtERREMARK);
            this.Controls.Add(this.cmbPARTICULAR);
            this.Controls.Add(this.pbREFHELP);
            this.Controls.Add(this.pbWorkHelp);
            this.Controls.Add(this.dgvITEM);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnDELETE);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnADD);
            this.Controls.Add(this.btnLEDGER);
            this.Controls.Add(caption0);
            this.Controls.Add(caption1);
            this.Controls.Add(caption2);
            this.Controls.Add(caption3);
            this.Controls.Add(caption4);
            this.Controls.Add(caption5);
            this.Controls.Add(caption6);
            this.Controls.Add(caption7);
            this.Controls.Add(caption8);
            this.Controls.Add(caption9);
            this.Controls.Add(caption10);
            this.Controls.Add(caption11);
            this.Controls.Add(caption12);
            this.Controls.Add(caption13);
            this.Controls.Add(caption14);
            this.Controls.Add(caption15);
            this.Controls.Add(caption16);
            this.Controls.Add(caption17);
            this.Controls.Add(caption18);
            this.Controls.Add(caption19);
            this.Controls.Add(caption20);
            this.Controls.Add(caption21);
            this.Controls.Add(caption22);
            this.Controls.Add(caption23);
            this.Controls.Add(caption24);
            this.Controls.Add(caption25);
            this.Controls.Add(caption26);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.Name = "SALEENTRYONE";
            this.Text = "SALE ENTRY";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SALEENTRYONE_KeyDown);
            this.Load += new System.EventHandler(this.SALEENTRYONE_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.ComboBox cmbPARTICULAR;
    }
}
