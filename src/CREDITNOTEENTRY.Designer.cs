// AUTO-LAYOUT: plain layout for the controls this form's code uses (its original layout code is lost).
namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class CREDITNOTEENTRY
    {
        private void InitializeComponent()
        {
            this.dgvITEM = new System.Windows.Forms.DataGridView();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.rbtnNEW = new System.Windows.Forms.RadioButton();
            this.rbtnMODIFY = new System.Windows.Forms.RadioButton();
            this.txtREFERENCENO = new System.Windows.Forms.TextBox();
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
            this.txtREMARK = new System.Windows.Forms.TextBox();
            this.chkISLEDGER = new System.Windows.Forms.CheckBox();
            this.txtPARTICULAR = new System.Windows.Forms.TextBox();
            this.dateINVENTRY = new System.Windows.Forms.DateTimePicker();
            this.dgvSupplierList = new System.Windows.Forms.DataGridView();
            this.dgvVehOwnerList = new System.Windows.Forms.DataGridView();
            this.dgvMaterialList = new System.Windows.Forms.DataGridView();
            this.dateINVOICE = new System.Windows.Forms.DateTimePicker();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn dgvITEMCol23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.Label lblcmbFIRMCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtREFERENCENOCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtINVOICENOCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbldateINVENTRYCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbldateINVOICECaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtSUPPLIERIDCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtVEHICLENOCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtPARTICULARCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtMRPCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtPURCOSTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtQUANTITYCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtAMOUNTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblcmbTAXCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtTOTQTYCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtTAXAMTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtNONTAXAMTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtSGSTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtCGSTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtIGSTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtGROSSAMOUNTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtROUNDOFFCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtREMARKCaption = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvITEM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSupplierList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehOwnerList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialList)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvITEM
            // 
            this.dgvITEM.Location = new System.Drawing.Point(10, 426);
            this.dgvITEM.Size = new System.Drawing.Size(1110, 220);
            this.dgvITEM.Name = "dgvITEM";
            this.dgvITEM.AllowUserToAddRows = false;
            this.dgvITEM.AllowUserToDeleteRows = false;
            this.dgvITEM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvITEM.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { dgvITEMCol0, dgvITEMCol1, dgvITEMCol2, dgvITEMCol3, dgvITEMCol4, dgvITEMCol5, dgvITEMCol6, dgvITEMCol7, dgvITEMCol8, dgvITEMCol9, dgvITEMCol10, dgvITEMCol11, dgvITEMCol12, dgvITEMCol13, dgvITEMCol14, dgvITEMCol15, dgvITEMCol16, dgvITEMCol17, dgvITEMCol18, dgvITEMCol19, dgvITEMCol20, dgvITEMCol21, dgvITEMCol22, dgvITEMCol23 });
            this.dgvITEM.TabIndex = 0;
            // 
            // btnSAVE
            // 
            this.btnSAVE.Location = new System.Drawing.Point(10, 654);
            this.btnSAVE.Size = new System.Drawing.Size(100, 30);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.TabIndex = 1;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // rbtnNEW
            // 
            this.rbtnNEW.Location = new System.Drawing.Point(150, 30);
            this.rbtnNEW.Size = new System.Drawing.Size(110, 24);
            this.rbtnNEW.Name = "rbtnNEW";
            this.rbtnNEW.Text = "NEW";
            this.rbtnNEW.Checked = true;
            this.rbtnNEW.TabIndex = 2;
            // 
            // rbtnMODIFY
            // 
            this.rbtnMODIFY.Location = new System.Drawing.Point(270, 30);
            this.rbtnMODIFY.Size = new System.Drawing.Size(110, 24);
            this.rbtnMODIFY.Name = "rbtnMODIFY";
            this.rbtnMODIFY.Text = "MODIFY";
            this.rbtnMODIFY.TabIndex = 3;
            // 
            // txtREFERENCENO
            // 
            this.txtREFERENCENO.Location = new System.Drawing.Point(150, 90);
            this.txtREFERENCENO.Size = new System.Drawing.Size(90, 24);
            this.txtREFERENCENO.Name = "txtREFERENCENO";
            this.txtREFERENCENO.TabIndex = 4;
            // 
            // txtPURCOST
            // 
            this.txtPURCOST.Location = new System.Drawing.Point(150, 330);
            this.txtPURCOST.Size = new System.Drawing.Size(180, 24);
            this.txtPURCOST.Name = "txtPURCOST";
            this.txtPURCOST.TabIndex = 5;
            this.txtPURCOST.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPURCOST_KeyPress);
            // 
            // cmbTAX
            // 
            this.cmbTAX.Location = new System.Drawing.Point(710, 60);
            this.cmbTAX.Size = new System.Drawing.Size(180, 24);
            this.cmbTAX.Name = "cmbTAX";
            this.cmbTAX.TabIndex = 6;
            // 
            // txtQUANTITY
            // 
            this.txtQUANTITY.Location = new System.Drawing.Point(150, 360);
            this.txtQUANTITY.Size = new System.Drawing.Size(180, 24);
            this.txtQUANTITY.Name = "txtQUANTITY";
            this.txtQUANTITY.Text = "0.00";
            this.txtQUANTITY.TabIndex = 7;
            this.txtQUANTITY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQUANTITY_KeyPress);
            // 
            // txtTOTQTY
            // 
            this.txtTOTQTY.Location = new System.Drawing.Point(710, 120);
            this.txtTOTQTY.Size = new System.Drawing.Size(180, 24);
            this.txtTOTQTY.Name = "txtTOTQTY";
            this.txtTOTQTY.TabIndex = 8;
            // 
            // txtTAXAMT
            // 
            this.txtTAXAMT.Location = new System.Drawing.Point(710, 150);
            this.txtTAXAMT.Size = new System.Drawing.Size(180, 24);
            this.txtTAXAMT.Name = "txtTAXAMT";
            this.txtTAXAMT.TabIndex = 9;
            // 
            // txtNONTAXAMT
            // 
            this.txtNONTAXAMT.Location = new System.Drawing.Point(710, 180);
            this.txtNONTAXAMT.Size = new System.Drawing.Size(180, 24);
            this.txtNONTAXAMT.Name = "txtNONTAXAMT";
            this.txtNONTAXAMT.TabIndex = 10;
            // 
            // txtSGST
            // 
            this.txtSGST.Location = new System.Drawing.Point(710, 210);
            this.txtSGST.Size = new System.Drawing.Size(180, 24);
            this.txtSGST.Name = "txtSGST";
            this.txtSGST.TabIndex = 11;
            // 
            // txtCGST
            // 
            this.txtCGST.Location = new System.Drawing.Point(710, 240);
            this.txtCGST.Size = new System.Drawing.Size(180, 24);
            this.txtCGST.Name = "txtCGST";
            this.txtCGST.TabIndex = 12;
            // 
            // txtIGST
            // 
            this.txtIGST.Location = new System.Drawing.Point(710, 270);
            this.txtIGST.Size = new System.Drawing.Size(180, 24);
            this.txtIGST.Name = "txtIGST";
            this.txtIGST.TabIndex = 13;
            // 
            // txtGROSSAMOUNT
            // 
            this.txtGROSSAMOUNT.Location = new System.Drawing.Point(710, 300);
            this.txtGROSSAMOUNT.Size = new System.Drawing.Size(180, 24);
            this.txtGROSSAMOUNT.Name = "txtGROSSAMOUNT";
            this.txtGROSSAMOUNT.TabIndex = 14;
            // 
            // pbREFHELP
            // 
            this.pbREFHELP.Location = new System.Drawing.Point(246, 90);
            this.pbREFHELP.Size = new System.Drawing.Size(22, 22);
            this.pbREFHELP.Name = "pbREFHELP";
            this.pbREFHELP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbREFHELP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbREFHELP.TabStop = false;
            this.pbREFHELP.TabIndex = 15;
            this.pbREFHELP.Click += new System.EventHandler(this.pbREFHELP_Click);
            // 
            // txtROUNDOFF
            // 
            this.txtROUNDOFF.Location = new System.Drawing.Point(710, 330);
            this.txtROUNDOFF.Size = new System.Drawing.Size(180, 24);
            this.txtROUNDOFF.Name = "txtROUNDOFF";
            this.txtROUNDOFF.TabIndex = 16;
            // 
            // btnADD
            // 
            this.btnADD.Location = new System.Drawing.Point(120, 654);
            this.btnADD.Size = new System.Drawing.Size(100, 30);
            this.btnADD.Name = "btnADD";
            this.btnADD.Text = "ADD";
            this.btnADD.TabIndex = 17;
            this.btnADD.Click += new System.EventHandler(this.btnADD_Click);
            // 
            // txtSUPPLIERNAME
            // 
            this.txtSUPPLIERNAME.Location = new System.Drawing.Point(246, 210);
            this.txtSUPPLIERNAME.Size = new System.Drawing.Size(304, 24);
            this.txtSUPPLIERNAME.Name = "txtSUPPLIERNAME";
            this.txtSUPPLIERNAME.TabIndex = 18;
            // 
            // txtINVOICENO
            // 
            this.txtINVOICENO.Location = new System.Drawing.Point(150, 120);
            this.txtINVOICENO.Size = new System.Drawing.Size(180, 24);
            this.txtINVOICENO.Name = "txtINVOICENO";
            this.txtINVOICENO.TabIndex = 19;
            // 
            // txtAMOUNT
            // 
            this.txtAMOUNT.Location = new System.Drawing.Point(150, 390);
            this.txtAMOUNT.Size = new System.Drawing.Size(180, 24);
            this.txtAMOUNT.Name = "txtAMOUNT";
            this.txtAMOUNT.TabIndex = 20;
            // 
            // txtMRP
            // 
            this.txtMRP.Location = new System.Drawing.Point(150, 300);
            this.txtMRP.Size = new System.Drawing.Size(180, 24);
            this.txtMRP.Name = "txtMRP";
            this.txtMRP.TabIndex = 21;
            this.txtMRP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMRP_KeyPress);
            // 
            // txtSUPPLIERID
            // 
            this.txtSUPPLIERID.Location = new System.Drawing.Point(150, 210);
            this.txtSUPPLIERID.Size = new System.Drawing.Size(90, 24);
            this.txtSUPPLIERID.Name = "txtSUPPLIERID";
            this.txtSUPPLIERID.TabIndex = 22;
            // 
            // txtVEHICLENO
            // 
            this.txtVEHICLENO.Location = new System.Drawing.Point(150, 240);
            this.txtVEHICLENO.Size = new System.Drawing.Size(180, 24);
            this.txtVEHICLENO.Name = "txtVEHICLENO";
            this.txtVEHICLENO.TabIndex = 23;
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.Location = new System.Drawing.Point(150, 60);
            this.cmbFIRM.Size = new System.Drawing.Size(180, 24);
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.TabIndex = 24;
            // 
            // txtREMARK
            // 
            this.txtREMARK.Location = new System.Drawing.Point(710, 360);
            this.txtREMARK.Size = new System.Drawing.Size(180, 24);
            this.txtREMARK.Name = "txtREMARK";
            this.txtREMARK.TabIndex = 25;
            // 
            // chkISLEDGER
            // 
            this.chkISLEDGER.Location = new System.Drawing.Point(580, 90);
            this.chkISLEDGER.Size = new System.Drawing.Size(280, 24);
            this.chkISLEDGER.Name = "chkISLEDGER";
            this.chkISLEDGER.Text = "ISLEDGER";
            this.chkISLEDGER.Checked = true;
            this.chkISLEDGER.TabIndex = 26;
            // 
            // txtPARTICULAR
            // 
            this.txtPARTICULAR.Location = new System.Drawing.Point(150, 270);
            this.txtPARTICULAR.Size = new System.Drawing.Size(180, 24);
            this.txtPARTICULAR.Name = "txtPARTICULAR";
            this.txtPARTICULAR.TabIndex = 27;
            // 
            // dateINVENTRY
            // 
            this.dateINVENTRY.Location = new System.Drawing.Point(150, 150);
            this.dateINVENTRY.Size = new System.Drawing.Size(180, 24);
            this.dateINVENTRY.Name = "dateINVENTRY";
            this.dateINVENTRY.CustomFormat = "dd/MM/yyyy";
            this.dateINVENTRY.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateINVENTRY.TabIndex = 28;
            // 
            // dgvSupplierList
            // 
            this.dgvSupplierList.Location = new System.Drawing.Point(150, 236);
            this.dgvSupplierList.Size = new System.Drawing.Size(520, 170);
            this.dgvSupplierList.Name = "dgvSupplierList";
            this.dgvSupplierList.AllowUserToAddRows = false;
            this.dgvSupplierList.AllowUserToDeleteRows = false;
            this.dgvSupplierList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSupplierList.ReadOnly = true;
            this.dgvSupplierList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSupplierList.Visible = false;
            this.dgvSupplierList.TabIndex = 29;
            // 
            // dgvVehOwnerList
            // 
            this.dgvVehOwnerList.Location = new System.Drawing.Point(150, 266);
            this.dgvVehOwnerList.Size = new System.Drawing.Size(520, 170);
            this.dgvVehOwnerList.Name = "dgvVehOwnerList";
            this.dgvVehOwnerList.AllowUserToAddRows = false;
            this.dgvVehOwnerList.AllowUserToDeleteRows = false;
            this.dgvVehOwnerList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVehOwnerList.ReadOnly = true;
            this.dgvVehOwnerList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvVehOwnerList.Visible = false;
            this.dgvVehOwnerList.TabIndex = 30;
            // 
            // dgvMaterialList
            // 
            this.dgvMaterialList.Location = new System.Drawing.Point(150, 296);
            this.dgvMaterialList.Size = new System.Drawing.Size(520, 170);
            this.dgvMaterialList.Name = "dgvMaterialList";
            this.dgvMaterialList.AllowUserToAddRows = false;
            this.dgvMaterialList.AllowUserToDeleteRows = false;
            this.dgvMaterialList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMaterialList.ReadOnly = true;
            this.dgvMaterialList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMaterialList.Visible = false;
            this.dgvMaterialList.TabIndex = 31;
            // 
            // dateINVOICE
            // 
            this.dateINVOICE.Location = new System.Drawing.Point(150, 180);
            this.dateINVOICE.Size = new System.Drawing.Size(180, 24);
            this.dateINVOICE.Name = "dateINVOICE";
            this.dateINVOICE.CustomFormat = "dd/MM/yyyy";
            this.dateINVOICE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateINVOICE.TabIndex = 32;
            // 
            // dgvITEMCol0
            // 
            dgvITEMCol0.HeaderText = "SR";
            dgvITEMCol0.Name = "dgvITEMCol0";
            // 
            // dgvITEMCol1
            // 
            dgvITEMCol1.HeaderText = "SNO";
            dgvITEMCol1.Name = "TH_SNO";
            // 
            // dgvITEMCol2
            // 
            dgvITEMCol2.HeaderText = "VEHICLE NO";
            dgvITEMCol2.Name = "TH_VehicleNo";
            // 
            // dgvITEMCol3
            // 
            dgvITEMCol3.HeaderText = "PARTICULAR";
            dgvITEMCol3.Name = "TH_PARTICULAR";
            // 
            // dgvITEMCol4
            // 
            dgvITEMCol4.HeaderText = "MRP";
            dgvITEMCol4.Name = "TH_MRP";
            // 
            // dgvITEMCol5
            // 
            dgvITEMCol5.HeaderText = "RATE";
            dgvITEMCol5.Name = "TH_RATE";
            // 
            // dgvITEMCol6
            // 
            dgvITEMCol6.HeaderText = "QUANTITY";
            dgvITEMCol6.Name = "TH_QUANTITY";
            // 
            // dgvITEMCol7
            // 
            dgvITEMCol7.HeaderText = "DISCPER";
            dgvITEMCol7.Name = "TH_DISCPER";
            // 
            // dgvITEMCol8
            // 
            dgvITEMCol8.HeaderText = "DISCAMT";
            dgvITEMCol8.Name = "TH_DISCAMT";
            // 
            // dgvITEMCol9
            // 
            dgvITEMCol9.HeaderText = "AMOUNT";
            dgvITEMCol9.Name = "TH_AMOUNT";
            // 
            // dgvITEMCol10
            // 
            dgvITEMCol10.HeaderText = "TAXCODE";
            dgvITEMCol10.Name = "TH_TAXCODE";
            // 
            // dgvITEMCol11
            // 
            dgvITEMCol11.HeaderText = "TAXPER";
            dgvITEMCol11.Name = "TH_TAXPER";
            // 
            // dgvITEMCol12
            // 
            dgvITEMCol12.HeaderText = "TAX AMT";
            dgvITEMCol12.Name = "TH_TAXAMT";
            // 
            // dgvITEMCol13
            // 
            dgvITEMCol13.HeaderText = "NON-TAX AMT";
            dgvITEMCol13.Name = "TH_NONTAXAMT";
            // 
            // dgvITEMCol14
            // 
            dgvITEMCol14.HeaderText = "TAX";
            dgvITEMCol14.Name = "TH_TAX";
            // 
            // dgvITEMCol15
            // 
            dgvITEMCol15.HeaderText = "SGSTPER";
            dgvITEMCol15.Name = "TH_SGSTPER";
            // 
            // dgvITEMCol16
            // 
            dgvITEMCol16.HeaderText = "SGSTAMT";
            dgvITEMCol16.Name = "TH_SGSTAMT";
            // 
            // dgvITEMCol17
            // 
            dgvITEMCol17.HeaderText = "CGSTPER";
            dgvITEMCol17.Name = "TH_CGSTPER";
            // 
            // dgvITEMCol18
            // 
            dgvITEMCol18.HeaderText = "CGSTAMT";
            dgvITEMCol18.Name = "TH_CGSTAMT";
            // 
            // dgvITEMCol19
            // 
            dgvITEMCol19.HeaderText = "CESSPER";
            dgvITEMCol19.Name = "TH_CESSPER";
            // 
            // dgvITEMCol20
            // 
            dgvITEMCol20.HeaderText = "CESSAMT";
            dgvITEMCol20.Name = "TH_CESSAMT";
            // 
            // dgvITEMCol21
            // 
            dgvITEMCol21.HeaderText = "TRIP TYPE";
            dgvITEMCol21.Name = "TH_TripType";
            // 
            // dgvITEMCol22
            // 
            dgvITEMCol22.HeaderText = "UOM";
            dgvITEMCol22.Name = "TH_UOM";
            // 
            // dgvITEMCol23
            // 
            dgvITEMCol23.HeaderText = "ERTRIP REMARK";
            dgvITEMCol23.Name = "TH_ERTripRemark";
            lblcmbFIRMCaption.AutoSize = true;
            lblcmbFIRMCaption.Location = new System.Drawing.Point(10, 63);
            lblcmbFIRMCaption.Name = "lblcmbFIRMCaption";
            lblcmbFIRMCaption.Text = "FIRM";
            lbltxtREFERENCENOCaption.AutoSize = true;
            lbltxtREFERENCENOCaption.Location = new System.Drawing.Point(10, 93);
            lbltxtREFERENCENOCaption.Name = "lbltxtREFERENCENOCaption";
            lbltxtREFERENCENOCaption.Text = "REFERENCE NO";
            lbltxtINVOICENOCaption.AutoSize = true;
            lbltxtINVOICENOCaption.Location = new System.Drawing.Point(10, 123);
            lbltxtINVOICENOCaption.Name = "lbltxtINVOICENOCaption";
            lbltxtINVOICENOCaption.Text = "INVOICE NO";
            lbldateINVENTRYCaption.AutoSize = true;
            lbldateINVENTRYCaption.Location = new System.Drawing.Point(10, 153);
            lbldateINVENTRYCaption.Name = "lbldateINVENTRYCaption";
            lbldateINVENTRYCaption.Text = "ENTRY DATE";
            lbldateINVOICECaption.AutoSize = true;
            lbldateINVOICECaption.Location = new System.Drawing.Point(10, 183);
            lbldateINVOICECaption.Name = "lbldateINVOICECaption";
            lbldateINVOICECaption.Text = "INVOICE DATE";
            lbltxtSUPPLIERIDCaption.AutoSize = true;
            lbltxtSUPPLIERIDCaption.Location = new System.Drawing.Point(10, 213);
            lbltxtSUPPLIERIDCaption.Name = "lbltxtSUPPLIERIDCaption";
            lbltxtSUPPLIERIDCaption.Text = "SUPPLIER";
            lbltxtVEHICLENOCaption.AutoSize = true;
            lbltxtVEHICLENOCaption.Location = new System.Drawing.Point(10, 243);
            lbltxtVEHICLENOCaption.Name = "lbltxtVEHICLENOCaption";
            lbltxtVEHICLENOCaption.Text = "VEHICLE NO";
            lbltxtPARTICULARCaption.AutoSize = true;
            lbltxtPARTICULARCaption.Location = new System.Drawing.Point(10, 273);
            lbltxtPARTICULARCaption.Name = "lbltxtPARTICULARCaption";
            lbltxtPARTICULARCaption.Text = "PARTICULAR";
            lbltxtMRPCaption.AutoSize = true;
            lbltxtMRPCaption.Location = new System.Drawing.Point(10, 303);
            lbltxtMRPCaption.Name = "lbltxtMRPCaption";
            lbltxtMRPCaption.Text = "MRP";
            lbltxtPURCOSTCaption.AutoSize = true;
            lbltxtPURCOSTCaption.Location = new System.Drawing.Point(10, 333);
            lbltxtPURCOSTCaption.Name = "lbltxtPURCOSTCaption";
            lbltxtPURCOSTCaption.Text = "PUR. COST";
            lbltxtQUANTITYCaption.AutoSize = true;
            lbltxtQUANTITYCaption.Location = new System.Drawing.Point(10, 363);
            lbltxtQUANTITYCaption.Name = "lbltxtQUANTITYCaption";
            lbltxtQUANTITYCaption.Text = "QUANTITY";
            lbltxtAMOUNTCaption.AutoSize = true;
            lbltxtAMOUNTCaption.Location = new System.Drawing.Point(10, 393);
            lbltxtAMOUNTCaption.Name = "lbltxtAMOUNTCaption";
            lbltxtAMOUNTCaption.Text = "AMOUNT";
            lblcmbTAXCaption.AutoSize = true;
            lblcmbTAXCaption.Location = new System.Drawing.Point(570, 63);
            lblcmbTAXCaption.Name = "lblcmbTAXCaption";
            lblcmbTAXCaption.Text = "TAX";
            lbltxtTOTQTYCaption.AutoSize = true;
            lbltxtTOTQTYCaption.Location = new System.Drawing.Point(570, 123);
            lbltxtTOTQTYCaption.Name = "lbltxtTOTQTYCaption";
            lbltxtTOTQTYCaption.Text = "TOTAL QTY";
            lbltxtTAXAMTCaption.AutoSize = true;
            lbltxtTAXAMTCaption.Location = new System.Drawing.Point(570, 153);
            lbltxtTAXAMTCaption.Name = "lbltxtTAXAMTCaption";
            lbltxtTAXAMTCaption.Text = "TAX AMT";
            lbltxtNONTAXAMTCaption.AutoSize = true;
            lbltxtNONTAXAMTCaption.Location = new System.Drawing.Point(570, 183);
            lbltxtNONTAXAMTCaption.Name = "lbltxtNONTAXAMTCaption";
            lbltxtNONTAXAMTCaption.Text = "NON-TAX AMT";
            lbltxtSGSTCaption.AutoSize = true;
            lbltxtSGSTCaption.Location = new System.Drawing.Point(570, 213);
            lbltxtSGSTCaption.Name = "lbltxtSGSTCaption";
            lbltxtSGSTCaption.Text = "SGST";
            lbltxtCGSTCaption.AutoSize = true;
            lbltxtCGSTCaption.Location = new System.Drawing.Point(570, 243);
            lbltxtCGSTCaption.Name = "lbltxtCGSTCaption";
            lbltxtCGSTCaption.Text = "CGST";
            lbltxtIGSTCaption.AutoSize = true;
            lbltxtIGSTCaption.Location = new System.Drawing.Point(570, 273);
            lbltxtIGSTCaption.Name = "lbltxtIGSTCaption";
            lbltxtIGSTCaption.Text = "IGST";
            lbltxtGROSSAMOUNTCaption.AutoSize = true;
            lbltxtGROSSAMOUNTCaption.Location = new System.Drawing.Point(570, 303);
            lbltxtGROSSAMOUNTCaption.Name = "lbltxtGROSSAMOUNTCaption";
            lbltxtGROSSAMOUNTCaption.Text = "GROSS AMOUNT";
            lbltxtROUNDOFFCaption.AutoSize = true;
            lbltxtROUNDOFFCaption.Location = new System.Drawing.Point(570, 333);
            lbltxtROUNDOFFCaption.Name = "lbltxtROUNDOFFCaption";
            lbltxtROUNDOFFCaption.Text = "ROUND OFF";
            lbltxtREMARKCaption.AutoSize = true;
            lbltxtREMARKCaption.Location = new System.Drawing.Point(570, 363);
            lbltxtREMARKCaption.Name = "lbltxtREMARKCaption";
            lbltxtREMARKCaption.Text = "REMARK";
            // 
            // CREDITNOTEENTRY
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1140, 702);
            this.Controls.Add(this.dgvSupplierList);
            this.Controls.Add(this.dgvVehOwnerList);
            this.Controls.Add(this.dgvMaterialList);
            this.Controls.Add(this.dgvITEM);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.rbtnNEW);
            this.Controls.Add(this.rbtnMODIFY);
            this.Controls.Add(this.txtREFERENCENO);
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
            this.Controls.Add(this.pbREFHELP);
            this.Controls.Add(this.txtROUNDOFF);
            this.Controls.Add(this.btnADD);
            this.Controls.Add(this.txtSUPPLIERNAME);
            this.Controls.Add(this.txtINVOICENO);
            this.Controls.Add(this.txtAMOUNT);
            this.Controls.Add(this.txtMRP);
            this.Controls.Add(this.txtSUPPLIERID);
            this.Controls.Add(this.txtVEHICLENO);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.txtREMARK);
            this.Controls.Add(this.chkISLEDGER);
            this.Controls.Add(this.txtPARTICULAR);
            this.Controls.Add(this.dateINVENTRY);
            this.Controls.Add(this.dateINVOICE);
            this.Controls.Add(lblcmbFIRMCaption);
            this.Controls.Add(lbltxtREFERENCENOCaption);
            this.Controls.Add(lbltxtINVOICENOCaption);
            this.Controls.Add(lbldateINVENTRYCaption);
            this.Controls.Add(lbldateINVOICECaption);
            this.Controls.Add(lbltxtSUPPLIERIDCaption);
            this.Controls.Add(lbltxtVEHICLENOCaption);
            this.Controls.Add(lbltxtPARTICULARCaption);
            this.Controls.Add(lbltxtMRPCaption);
            this.Controls.Add(lbltxtPURCOSTCaption);
            this.Controls.Add(lbltxtQUANTITYCaption);
            this.Controls.Add(lbltxtAMOUNTCaption);
            this.Controls.Add(lblcmbTAXCaption);
            this.Controls.Add(lbltxtTOTQTYCaption);
            this.Controls.Add(lbltxtTAXAMTCaption);
            this.Controls.Add(lbltxtNONTAXAMTCaption);
            this.Controls.Add(lbltxtSGSTCaption);
            this.Controls.Add(lbltxtCGSTCaption);
            this.Controls.Add(lbltxtIGSTCaption);
            this.Controls.Add(lbltxtGROSSAMOUNTCaption);
            this.Controls.Add(lbltxtROUNDOFFCaption);
            this.Controls.Add(lbltxtREMARKCaption);
            this.AutoScroll = true;
            this.Name = "CREDITNOTEENTRY";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CREDIT NOTE ENTRY";
            this.Load += new System.EventHandler(this.CREDITNOTEENTRY_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvITEM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSupplierList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehOwnerList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
