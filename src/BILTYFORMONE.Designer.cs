// AUTO-LAYOUT: plain layout for the controls this form's code uses (its original layout code is lost).
namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class BILTYFORMONE
    {
        private void InitializeComponent()
        {
            this.cmbVEHICLETYPE = new System.Windows.Forms.ComboBox();
            this.txtREMARK = new System.Windows.Forms.TextBox();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.txtBILTYNO = new System.Windows.Forms.TextBox();
            this.txtVEHICLENO = new System.Windows.Forms.TextBox();
            this.txtTRANSPORTID = new System.Windows.Forms.TextBox();
            this.dateBilty = new System.Windows.Forms.DateTimePicker();
            this.txtTRANSPORTNAME = new System.Windows.Forms.TextBox();
            this.txtFROMPARTYID = new System.Windows.Forms.TextBox();
            this.txtTOPARTYID = new System.Windows.Forms.TextBox();
            this.txtFROMPARTYNAME = new System.Windows.Forms.TextBox();
            this.txtTOPARTYNAME = new System.Windows.Forms.TextBox();
            this.txtVEHPROID = new System.Windows.Forms.TextBox();
            this.txtVEHPRONAME = new System.Windows.Forms.TextBox();
            this.txtBillRate = new System.Windows.Forms.TextBox();
            this.txtFreightRate = new System.Windows.Forms.TextBox();
            this.txtLRWEIGHT = new System.Windows.Forms.TextBox();
            this.txtRECVDWEIGHT = new System.Windows.Forms.TextBox();
            this.txtFREIGHTWEIGHT = new System.Windows.Forms.TextBox();
            this.txtBILLTOID = new System.Windows.Forms.TextBox();
            this.txtBILLTONAME = new System.Windows.Forms.TextBox();
            this.txtBILLWEIGHT = new System.Windows.Forms.TextBox();
            this.cmbBilledType = new System.Windows.Forms.ComboBox();
            this.rbtnMODIFY = new System.Windows.Forms.RadioButton();
            this.rbtnNEW = new System.Windows.Forms.RadioButton();
            this.txtSEARCHBUILTYNO = new System.Windows.Forms.TextBox();
            this.txtMATERIAL = new System.Windows.Forms.TextBox();
            this.txtDieselAmt = new System.Windows.Forms.TextBox();
            this.timeOUT = new System.Windows.Forms.DateTimePicker();
            this.timeIN = new System.Windows.Forms.DateTimePicker();
            this.txtDieselQty = new System.Windows.Forms.TextBox();
            this.txtDriverCash = new System.Windows.Forms.TextBox();
            this.dgvVehOwnerList = new System.Windows.Forms.DataGridView();
            this.dgvSourceList = new System.Windows.Forms.DataGridView();
            this.dgvDestinationList = new System.Windows.Forms.DataGridView();
            this.dgvTransporterList = new System.Windows.Forms.DataGridView();
            this.dgvVehicleProList = new System.Windows.Forms.DataGridView();
            this.dgvBillToList = new System.Windows.Forms.DataGridView();
            this.dgvMaterialList = new System.Windows.Forms.DataGridView();
            this.dgvSearchBuiltyNo = new System.Windows.Forms.DataGridView();
            System.Windows.Forms.Label lbltxtBILTYNOCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtSEARCHBUILTYNOCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbldateBiltyCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblcmbBilledTypeCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtBILLTOIDCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtVEHICLENOCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblcmbVEHICLETYPECaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtVEHPROIDCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtFROMPARTYIDCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtTOPARTYIDCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtTRANSPORTIDCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtMATERIALCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtLRWEIGHTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtRECVDWEIGHTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtFREIGHTWEIGHTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtBILLWEIGHTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtFreightRateCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtBillRateCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtDieselAmtCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltimeOUTCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltimeINCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtDieselQtyCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtDriverCashCaption = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbltxtREMARKCaption = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehOwnerList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSourceList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDestinationList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransporterList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehicleProList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBillToList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchBuiltyNo)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbVEHICLETYPE
            // 
            this.cmbVEHICLETYPE.Location = new System.Drawing.Point(150, 240);
            this.cmbVEHICLETYPE.Size = new System.Drawing.Size(180, 24);
            this.cmbVEHICLETYPE.Name = "cmbVEHICLETYPE";
            this.cmbVEHICLETYPE.TabIndex = 0;
            // 
            // txtREMARK
            // 
            this.txtREMARK.Location = new System.Drawing.Point(710, 390);
            this.txtREMARK.Size = new System.Drawing.Size(180, 24);
            this.txtREMARK.Name = "txtREMARK";
            this.txtREMARK.TabIndex = 1;
            // 
            // btnSAVE
            // 
            this.btnSAVE.Location = new System.Drawing.Point(10, 426);
            this.btnSAVE.Size = new System.Drawing.Size(100, 30);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.TabIndex = 2;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // txtBILTYNO
            // 
            this.txtBILTYNO.Location = new System.Drawing.Point(150, 60);
            this.txtBILTYNO.Size = new System.Drawing.Size(180, 24);
            this.txtBILTYNO.Name = "txtBILTYNO";
            this.txtBILTYNO.TabIndex = 3;
            // 
            // txtVEHICLENO
            // 
            this.txtVEHICLENO.Location = new System.Drawing.Point(150, 210);
            this.txtVEHICLENO.Size = new System.Drawing.Size(180, 24);
            this.txtVEHICLENO.Name = "txtVEHICLENO";
            this.txtVEHICLENO.TabIndex = 4;
            // 
            // txtTRANSPORTID
            // 
            this.txtTRANSPORTID.Location = new System.Drawing.Point(150, 360);
            this.txtTRANSPORTID.Size = new System.Drawing.Size(90, 24);
            this.txtTRANSPORTID.Name = "txtTRANSPORTID";
            this.txtTRANSPORTID.TabIndex = 5;
            // 
            // dateBilty
            // 
            this.dateBilty.Location = new System.Drawing.Point(150, 120);
            this.dateBilty.Size = new System.Drawing.Size(180, 24);
            this.dateBilty.Name = "dateBilty";
            this.dateBilty.CustomFormat = "dd/MM/yyyy";
            this.dateBilty.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateBilty.TabIndex = 6;
            // 
            // txtTRANSPORTNAME
            // 
            this.txtTRANSPORTNAME.Location = new System.Drawing.Point(246, 360);
            this.txtTRANSPORTNAME.Size = new System.Drawing.Size(304, 24);
            this.txtTRANSPORTNAME.Name = "txtTRANSPORTNAME";
            this.txtTRANSPORTNAME.TabIndex = 7;
            // 
            // txtFROMPARTYID
            // 
            this.txtFROMPARTYID.Location = new System.Drawing.Point(150, 300);
            this.txtFROMPARTYID.Size = new System.Drawing.Size(90, 24);
            this.txtFROMPARTYID.Name = "txtFROMPARTYID";
            this.txtFROMPARTYID.TabIndex = 8;
            // 
            // txtTOPARTYID
            // 
            this.txtTOPARTYID.Location = new System.Drawing.Point(150, 330);
            this.txtTOPARTYID.Size = new System.Drawing.Size(90, 24);
            this.txtTOPARTYID.Name = "txtTOPARTYID";
            this.txtTOPARTYID.TabIndex = 9;
            // 
            // txtFROMPARTYNAME
            // 
            this.txtFROMPARTYNAME.Location = new System.Drawing.Point(246, 300);
            this.txtFROMPARTYNAME.Size = new System.Drawing.Size(304, 24);
            this.txtFROMPARTYNAME.Name = "txtFROMPARTYNAME";
            this.txtFROMPARTYNAME.TabIndex = 10;
            // 
            // txtTOPARTYNAME
            // 
            this.txtTOPARTYNAME.Location = new System.Drawing.Point(246, 330);
            this.txtTOPARTYNAME.Size = new System.Drawing.Size(304, 24);
            this.txtTOPARTYNAME.Name = "txtTOPARTYNAME";
            this.txtTOPARTYNAME.TabIndex = 11;
            // 
            // txtVEHPROID
            // 
            this.txtVEHPROID.Location = new System.Drawing.Point(150, 270);
            this.txtVEHPROID.Size = new System.Drawing.Size(90, 24);
            this.txtVEHPROID.Name = "txtVEHPROID";
            this.txtVEHPROID.TabIndex = 12;
            // 
            // txtVEHPRONAME
            // 
            this.txtVEHPRONAME.Location = new System.Drawing.Point(246, 270);
            this.txtVEHPRONAME.Size = new System.Drawing.Size(304, 24);
            this.txtVEHPRONAME.Name = "txtVEHPRONAME";
            this.txtVEHPRONAME.TabIndex = 13;
            // 
            // txtBillRate
            // 
            this.txtBillRate.Location = new System.Drawing.Point(710, 210);
            this.txtBillRate.Size = new System.Drawing.Size(180, 24);
            this.txtBillRate.Name = "txtBillRate";
            this.txtBillRate.TabIndex = 14;
            // 
            // txtFreightRate
            // 
            this.txtFreightRate.Location = new System.Drawing.Point(710, 180);
            this.txtFreightRate.Size = new System.Drawing.Size(180, 24);
            this.txtFreightRate.Name = "txtFreightRate";
            this.txtFreightRate.TabIndex = 15;
            // 
            // txtLRWEIGHT
            // 
            this.txtLRWEIGHT.Location = new System.Drawing.Point(710, 60);
            this.txtLRWEIGHT.Size = new System.Drawing.Size(180, 24);
            this.txtLRWEIGHT.Name = "txtLRWEIGHT";
            this.txtLRWEIGHT.TabIndex = 16;
            // 
            // txtRECVDWEIGHT
            // 
            this.txtRECVDWEIGHT.Location = new System.Drawing.Point(710, 90);
            this.txtRECVDWEIGHT.Size = new System.Drawing.Size(180, 24);
            this.txtRECVDWEIGHT.Name = "txtRECVDWEIGHT";
            this.txtRECVDWEIGHT.TabIndex = 17;
            // 
            // txtFREIGHTWEIGHT
            // 
            this.txtFREIGHTWEIGHT.Location = new System.Drawing.Point(710, 120);
            this.txtFREIGHTWEIGHT.Size = new System.Drawing.Size(180, 24);
            this.txtFREIGHTWEIGHT.Name = "txtFREIGHTWEIGHT";
            this.txtFREIGHTWEIGHT.TabIndex = 18;
            // 
            // txtBILLTOID
            // 
            this.txtBILLTOID.Location = new System.Drawing.Point(150, 180);
            this.txtBILLTOID.Size = new System.Drawing.Size(90, 24);
            this.txtBILLTOID.Name = "txtBILLTOID";
            this.txtBILLTOID.TabIndex = 19;
            // 
            // txtBILLTONAME
            // 
            this.txtBILLTONAME.Location = new System.Drawing.Point(246, 180);
            this.txtBILLTONAME.Size = new System.Drawing.Size(304, 24);
            this.txtBILLTONAME.Name = "txtBILLTONAME";
            this.txtBILLTONAME.TabIndex = 20;
            // 
            // txtBILLWEIGHT
            // 
            this.txtBILLWEIGHT.Location = new System.Drawing.Point(710, 150);
            this.txtBILLWEIGHT.Size = new System.Drawing.Size(180, 24);
            this.txtBILLWEIGHT.Name = "txtBILLWEIGHT";
            this.txtBILLWEIGHT.TabIndex = 21;
            // 
            // cmbBilledType
            // 
            this.cmbBilledType.Location = new System.Drawing.Point(150, 150);
            this.cmbBilledType.Size = new System.Drawing.Size(180, 24);
            this.cmbBilledType.Name = "cmbBilledType";
            this.cmbBilledType.Items.AddRange(new object[] {"Billed", "Fixed"});
            this.cmbBilledType.Text = "Billed";
            this.cmbBilledType.TabIndex = 22;
            // 
            // rbtnMODIFY
            // 
            this.rbtnMODIFY.Location = new System.Drawing.Point(270, 30);
            this.rbtnMODIFY.Size = new System.Drawing.Size(110, 24);
            this.rbtnMODIFY.Name = "rbtnMODIFY";
            this.rbtnMODIFY.Text = "MODIFY";
            this.rbtnMODIFY.TabIndex = 23;
            // 
            // rbtnNEW
            // 
            this.rbtnNEW.Location = new System.Drawing.Point(150, 30);
            this.rbtnNEW.Size = new System.Drawing.Size(110, 24);
            this.rbtnNEW.Name = "rbtnNEW";
            this.rbtnNEW.Text = "NEW";
            this.rbtnNEW.Checked = true;
            this.rbtnNEW.TabIndex = 24;
            // 
            // txtSEARCHBUILTYNO
            // 
            this.txtSEARCHBUILTYNO.Location = new System.Drawing.Point(150, 90);
            this.txtSEARCHBUILTYNO.Size = new System.Drawing.Size(180, 24);
            this.txtSEARCHBUILTYNO.Name = "txtSEARCHBUILTYNO";
            this.txtSEARCHBUILTYNO.Enabled = false;
            this.txtSEARCHBUILTYNO.TabIndex = 25;
            // 
            // txtMATERIAL
            // 
            this.txtMATERIAL.Location = new System.Drawing.Point(150, 390);
            this.txtMATERIAL.Size = new System.Drawing.Size(180, 24);
            this.txtMATERIAL.Name = "txtMATERIAL";
            this.txtMATERIAL.TabIndex = 26;
            // 
            // txtDieselAmt
            // 
            this.txtDieselAmt.Location = new System.Drawing.Point(710, 240);
            this.txtDieselAmt.Size = new System.Drawing.Size(180, 24);
            this.txtDieselAmt.Name = "txtDieselAmt";
            this.txtDieselAmt.TabIndex = 27;
            // 
            // timeOUT
            // 
            this.timeOUT.Location = new System.Drawing.Point(710, 270);
            this.timeOUT.Size = new System.Drawing.Size(110, 24);
            this.timeOUT.Name = "timeOUT";
            this.timeOUT.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.timeOUT.ShowUpDown = true;
            this.timeOUT.TabIndex = 28;
            // 
            // timeIN
            // 
            this.timeIN.Location = new System.Drawing.Point(710, 300);
            this.timeIN.Size = new System.Drawing.Size(110, 24);
            this.timeIN.Name = "timeIN";
            this.timeIN.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.timeIN.ShowUpDown = true;
            this.timeIN.TabIndex = 29;
            // 
            // txtDieselQty
            // 
            this.txtDieselQty.Location = new System.Drawing.Point(710, 330);
            this.txtDieselQty.Size = new System.Drawing.Size(180, 24);
            this.txtDieselQty.Name = "txtDieselQty";
            this.txtDieselQty.TabIndex = 30;
            // 
            // txtDriverCash
            // 
            this.txtDriverCash.Location = new System.Drawing.Point(710, 360);
            this.txtDriverCash.Size = new System.Drawing.Size(180, 24);
            this.txtDriverCash.Name = "txtDriverCash";
            this.txtDriverCash.TabIndex = 31;
            // 
            // dgvVehOwnerList
            // 
            this.dgvVehOwnerList.Location = new System.Drawing.Point(150, 236);
            this.dgvVehOwnerList.Size = new System.Drawing.Size(520, 170);
            this.dgvVehOwnerList.Name = "dgvVehOwnerList";
            this.dgvVehOwnerList.AllowUserToAddRows = false;
            this.dgvVehOwnerList.AllowUserToDeleteRows = false;
            this.dgvVehOwnerList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVehOwnerList.ReadOnly = true;
            this.dgvVehOwnerList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvVehOwnerList.Visible = false;
            this.dgvVehOwnerList.TabIndex = 32;
            // 
            // dgvSourceList
            // 
            this.dgvSourceList.Location = new System.Drawing.Point(150, 326);
            this.dgvSourceList.Size = new System.Drawing.Size(520, 170);
            this.dgvSourceList.Name = "dgvSourceList";
            this.dgvSourceList.AllowUserToAddRows = false;
            this.dgvSourceList.AllowUserToDeleteRows = false;
            this.dgvSourceList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSourceList.ReadOnly = true;
            this.dgvSourceList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSourceList.Visible = false;
            this.dgvSourceList.TabIndex = 33;
            // 
            // dgvDestinationList
            // 
            this.dgvDestinationList.Location = new System.Drawing.Point(150, 356);
            this.dgvDestinationList.Size = new System.Drawing.Size(520, 170);
            this.dgvDestinationList.Name = "dgvDestinationList";
            this.dgvDestinationList.AllowUserToAddRows = false;
            this.dgvDestinationList.AllowUserToDeleteRows = false;
            this.dgvDestinationList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDestinationList.ReadOnly = true;
            this.dgvDestinationList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDestinationList.Visible = false;
            this.dgvDestinationList.TabIndex = 34;
            // 
            // dgvTransporterList
            // 
            this.dgvTransporterList.Location = new System.Drawing.Point(150, 386);
            this.dgvTransporterList.Size = new System.Drawing.Size(520, 170);
            this.dgvTransporterList.Name = "dgvTransporterList";
            this.dgvTransporterList.AllowUserToAddRows = false;
            this.dgvTransporterList.AllowUserToDeleteRows = false;
            this.dgvTransporterList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTransporterList.ReadOnly = true;
            this.dgvTransporterList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTransporterList.Visible = false;
            this.dgvTransporterList.TabIndex = 35;
            // 
            // dgvVehicleProList
            // 
            this.dgvVehicleProList.Location = new System.Drawing.Point(150, 296);
            this.dgvVehicleProList.Size = new System.Drawing.Size(520, 170);
            this.dgvVehicleProList.Name = "dgvVehicleProList";
            this.dgvVehicleProList.AllowUserToAddRows = false;
            this.dgvVehicleProList.AllowUserToDeleteRows = false;
            this.dgvVehicleProList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVehicleProList.ReadOnly = true;
            this.dgvVehicleProList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvVehicleProList.Visible = false;
            this.dgvVehicleProList.TabIndex = 36;
            // 
            // dgvBillToList
            // 
            this.dgvBillToList.Location = new System.Drawing.Point(150, 206);
            this.dgvBillToList.Size = new System.Drawing.Size(520, 170);
            this.dgvBillToList.Name = "dgvBillToList";
            this.dgvBillToList.AllowUserToAddRows = false;
            this.dgvBillToList.AllowUserToDeleteRows = false;
            this.dgvBillToList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBillToList.ReadOnly = true;
            this.dgvBillToList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBillToList.Visible = false;
            this.dgvBillToList.TabIndex = 37;
            // 
            // dgvMaterialList
            // 
            this.dgvMaterialList.Location = new System.Drawing.Point(150, 416);
            this.dgvMaterialList.Size = new System.Drawing.Size(520, 170);
            this.dgvMaterialList.Name = "dgvMaterialList";
            this.dgvMaterialList.AllowUserToAddRows = false;
            this.dgvMaterialList.AllowUserToDeleteRows = false;
            this.dgvMaterialList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMaterialList.ReadOnly = true;
            this.dgvMaterialList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMaterialList.Visible = false;
            this.dgvMaterialList.TabIndex = 38;
            // 
            // dgvSearchBuiltyNo
            // 
            this.dgvSearchBuiltyNo.Location = new System.Drawing.Point(150, 86);
            this.dgvSearchBuiltyNo.Size = new System.Drawing.Size(520, 170);
            this.dgvSearchBuiltyNo.Name = "dgvSearchBuiltyNo";
            this.dgvSearchBuiltyNo.AllowUserToAddRows = false;
            this.dgvSearchBuiltyNo.AllowUserToDeleteRows = false;
            this.dgvSearchBuiltyNo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSearchBuiltyNo.ReadOnly = true;
            this.dgvSearchBuiltyNo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSearchBuiltyNo.Visible = false;
            this.dgvSearchBuiltyNo.TabIndex = 39;
            lbltxtBILTYNOCaption.AutoSize = true;
            lbltxtBILTYNOCaption.Location = new System.Drawing.Point(10, 63);
            lbltxtBILTYNOCaption.Name = "lbltxtBILTYNOCaption";
            lbltxtBILTYNOCaption.Text = "BILTY NO";
            lbltxtSEARCHBUILTYNOCaption.AutoSize = true;
            lbltxtSEARCHBUILTYNOCaption.Location = new System.Drawing.Point(10, 93);
            lbltxtSEARCHBUILTYNOCaption.Name = "lbltxtSEARCHBUILTYNOCaption";
            lbltxtSEARCHBUILTYNOCaption.Text = "SEARCH BILTY NO";
            lbldateBiltyCaption.AutoSize = true;
            lbldateBiltyCaption.Location = new System.Drawing.Point(10, 123);
            lbldateBiltyCaption.Name = "lbldateBiltyCaption";
            lbldateBiltyCaption.Text = "BILTY DATE";
            lblcmbBilledTypeCaption.AutoSize = true;
            lblcmbBilledTypeCaption.Location = new System.Drawing.Point(10, 153);
            lblcmbBilledTypeCaption.Name = "lblcmbBilledTypeCaption";
            lblcmbBilledTypeCaption.Text = "BILLED TYPE";
            lbltxtBILLTOIDCaption.AutoSize = true;
            lbltxtBILLTOIDCaption.Location = new System.Drawing.Point(10, 183);
            lbltxtBILLTOIDCaption.Name = "lbltxtBILLTOIDCaption";
            lbltxtBILLTOIDCaption.Text = "BILL TO";
            lbltxtVEHICLENOCaption.AutoSize = true;
            lbltxtVEHICLENOCaption.Location = new System.Drawing.Point(10, 213);
            lbltxtVEHICLENOCaption.Name = "lbltxtVEHICLENOCaption";
            lbltxtVEHICLENOCaption.Text = "VEHICLE NO";
            lblcmbVEHICLETYPECaption.AutoSize = true;
            lblcmbVEHICLETYPECaption.Location = new System.Drawing.Point(10, 243);
            lblcmbVEHICLETYPECaption.Name = "lblcmbVEHICLETYPECaption";
            lblcmbVEHICLETYPECaption.Text = "VEHICLE TYPE";
            lbltxtVEHPROIDCaption.AutoSize = true;
            lbltxtVEHPROIDCaption.Location = new System.Drawing.Point(10, 273);
            lbltxtVEHPROIDCaption.Name = "lbltxtVEHPROIDCaption";
            lbltxtVEHPROIDCaption.Text = "VEH. PROVIDER";
            lbltxtFROMPARTYIDCaption.AutoSize = true;
            lbltxtFROMPARTYIDCaption.Location = new System.Drawing.Point(10, 303);
            lbltxtFROMPARTYIDCaption.Name = "lbltxtFROMPARTYIDCaption";
            lbltxtFROMPARTYIDCaption.Text = "FROM PARTY";
            lbltxtTOPARTYIDCaption.AutoSize = true;
            lbltxtTOPARTYIDCaption.Location = new System.Drawing.Point(10, 333);
            lbltxtTOPARTYIDCaption.Name = "lbltxtTOPARTYIDCaption";
            lbltxtTOPARTYIDCaption.Text = "TO PARTY";
            lbltxtTRANSPORTIDCaption.AutoSize = true;
            lbltxtTRANSPORTIDCaption.Location = new System.Drawing.Point(10, 363);
            lbltxtTRANSPORTIDCaption.Name = "lbltxtTRANSPORTIDCaption";
            lbltxtTRANSPORTIDCaption.Text = "TRANSPORT";
            lbltxtMATERIALCaption.AutoSize = true;
            lbltxtMATERIALCaption.Location = new System.Drawing.Point(10, 393);
            lbltxtMATERIALCaption.Name = "lbltxtMATERIALCaption";
            lbltxtMATERIALCaption.Text = "MATERIAL";
            lbltxtLRWEIGHTCaption.AutoSize = true;
            lbltxtLRWEIGHTCaption.Location = new System.Drawing.Point(570, 63);
            lbltxtLRWEIGHTCaption.Name = "lbltxtLRWEIGHTCaption";
            lbltxtLRWEIGHTCaption.Text = "LR WEIGHT";
            lbltxtRECVDWEIGHTCaption.AutoSize = true;
            lbltxtRECVDWEIGHTCaption.Location = new System.Drawing.Point(570, 93);
            lbltxtRECVDWEIGHTCaption.Name = "lbltxtRECVDWEIGHTCaption";
            lbltxtRECVDWEIGHTCaption.Text = "RECVD WEIGHT";
            lbltxtFREIGHTWEIGHTCaption.AutoSize = true;
            lbltxtFREIGHTWEIGHTCaption.Location = new System.Drawing.Point(570, 123);
            lbltxtFREIGHTWEIGHTCaption.Name = "lbltxtFREIGHTWEIGHTCaption";
            lbltxtFREIGHTWEIGHTCaption.Text = "FREIGHT WEIGHT";
            lbltxtBILLWEIGHTCaption.AutoSize = true;
            lbltxtBILLWEIGHTCaption.Location = new System.Drawing.Point(570, 153);
            lbltxtBILLWEIGHTCaption.Name = "lbltxtBILLWEIGHTCaption";
            lbltxtBILLWEIGHTCaption.Text = "BILL WEIGHT";
            lbltxtFreightRateCaption.AutoSize = true;
            lbltxtFreightRateCaption.Location = new System.Drawing.Point(570, 183);
            lbltxtFreightRateCaption.Name = "lbltxtFreightRateCaption";
            lbltxtFreightRateCaption.Text = "FREIGHT RATE";
            lbltxtBillRateCaption.AutoSize = true;
            lbltxtBillRateCaption.Location = new System.Drawing.Point(570, 213);
            lbltxtBillRateCaption.Name = "lbltxtBillRateCaption";
            lbltxtBillRateCaption.Text = "BILL RATE";
            lbltxtDieselAmtCaption.AutoSize = true;
            lbltxtDieselAmtCaption.Location = new System.Drawing.Point(570, 243);
            lbltxtDieselAmtCaption.Name = "lbltxtDieselAmtCaption";
            lbltxtDieselAmtCaption.Text = "DIESEL AMT";
            lbltimeOUTCaption.AutoSize = true;
            lbltimeOUTCaption.Location = new System.Drawing.Point(570, 273);
            lbltimeOUTCaption.Name = "lbltimeOUTCaption";
            lbltimeOUTCaption.Text = "OUT TIME";
            lbltimeINCaption.AutoSize = true;
            lbltimeINCaption.Location = new System.Drawing.Point(570, 303);
            lbltimeINCaption.Name = "lbltimeINCaption";
            lbltimeINCaption.Text = "IN TIME";
            lbltxtDieselQtyCaption.AutoSize = true;
            lbltxtDieselQtyCaption.Location = new System.Drawing.Point(570, 333);
            lbltxtDieselQtyCaption.Name = "lbltxtDieselQtyCaption";
            lbltxtDieselQtyCaption.Text = "DIESEL QTY";
            lbltxtDriverCashCaption.AutoSize = true;
            lbltxtDriverCashCaption.Location = new System.Drawing.Point(570, 363);
            lbltxtDriverCashCaption.Name = "lbltxtDriverCashCaption";
            lbltxtDriverCashCaption.Text = "DRIVER CASH";
            lbltxtREMARKCaption.AutoSize = true;
            lbltxtREMARKCaption.Location = new System.Drawing.Point(570, 393);
            lbltxtREMARKCaption.Name = "lbltxtREMARKCaption";
            lbltxtREMARKCaption.Text = "REMARK";
            // 
            // BILTYFORMONE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1140, 596);
            this.Controls.Add(this.dgvVehOwnerList);
            this.Controls.Add(this.dgvSourceList);
            this.Controls.Add(this.dgvDestinationList);
            this.Controls.Add(this.dgvTransporterList);
            this.Controls.Add(this.dgvVehicleProList);
            this.Controls.Add(this.dgvBillToList);
            this.Controls.Add(this.dgvMaterialList);
            this.Controls.Add(this.dgvSearchBuiltyNo);
            this.Controls.Add(this.cmbVEHICLETYPE);
            this.Controls.Add(this.txtREMARK);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.txtBILTYNO);
            this.Controls.Add(this.txtVEHICLENO);
            this.Controls.Add(this.txtTRANSPORTID);
            this.Controls.Add(this.dateBilty);
            this.Controls.Add(this.txtTRANSPORTNAME);
            this.Controls.Add(this.txtFROMPARTYID);
            this.Controls.Add(this.txtTOPARTYID);
            this.Controls.Add(this.txtFROMPARTYNAME);
            this.Controls.Add(this.txtTOPARTYNAME);
            this.Controls.Add(this.txtVEHPROID);
            this.Controls.Add(this.txtVEHPRONAME);
            this.Controls.Add(this.txtBillRate);
            this.Controls.Add(this.txtFreightRate);
            this.Controls.Add(this.txtLRWEIGHT);
            this.Controls.Add(this.txtRECVDWEIGHT);
            this.Controls.Add(this.txtFREIGHTWEIGHT);
            this.Controls.Add(this.txtBILLTOID);
            this.Controls.Add(this.txtBILLTONAME);
            this.Controls.Add(this.txtBILLWEIGHT);
            this.Controls.Add(this.cmbBilledType);
            this.Controls.Add(this.rbtnMODIFY);
            this.Controls.Add(this.rbtnNEW);
            this.Controls.Add(this.txtSEARCHBUILTYNO);
            this.Controls.Add(this.txtMATERIAL);
            this.Controls.Add(this.txtDieselAmt);
            this.Controls.Add(this.timeOUT);
            this.Controls.Add(this.timeIN);
            this.Controls.Add(this.txtDieselQty);
            this.Controls.Add(this.txtDriverCash);
            this.Controls.Add(lbltxtBILTYNOCaption);
            this.Controls.Add(lbltxtSEARCHBUILTYNOCaption);
            this.Controls.Add(lbldateBiltyCaption);
            this.Controls.Add(lblcmbBilledTypeCaption);
            this.Controls.Add(lbltxtBILLTOIDCaption);
            this.Controls.Add(lbltxtVEHICLENOCaption);
            this.Controls.Add(lblcmbVEHICLETYPECaption);
            this.Controls.Add(lbltxtVEHPROIDCaption);
            this.Controls.Add(lbltxtFROMPARTYIDCaption);
            this.Controls.Add(lbltxtTOPARTYIDCaption);
            this.Controls.Add(lbltxtTRANSPORTIDCaption);
            this.Controls.Add(lbltxtMATERIALCaption);
            this.Controls.Add(lbltxtLRWEIGHTCaption);
            this.Controls.Add(lbltxtRECVDWEIGHTCaption);
            this.Controls.Add(lbltxtFREIGHTWEIGHTCaption);
            this.Controls.Add(lbltxtBILLWEIGHTCaption);
            this.Controls.Add(lbltxtFreightRateCaption);
            this.Controls.Add(lbltxtBillRateCaption);
            this.Controls.Add(lbltxtDieselAmtCaption);
            this.Controls.Add(lbltimeOUTCaption);
            this.Controls.Add(lbltimeINCaption);
            this.Controls.Add(lbltxtDieselQtyCaption);
            this.Controls.Add(lbltxtDriverCashCaption);
            this.Controls.Add(lbltxtREMARKCaption);
            this.AutoScroll = true;
            this.Name = "BILTYFORMONE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BILTY";
            this.Load += new System.EventHandler(this.TRIPHISTORY_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehOwnerList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSourceList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDestinationList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransporterList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehicleProList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBillToList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchBuiltyNo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
