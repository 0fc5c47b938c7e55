namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class TRIPHISTORYOUTWARD
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            this.dgvFromLocation = new System.Windows.Forms.DataGridView();
            this.dgvToLocation = new System.Windows.Forms.DataGridView();
            this.dgvTransporterList = new System.Windows.Forms.DataGridView();
            this.dgvVehOwnerList = new System.Windows.Forms.DataGridView();
            this.dgvMaterialList = new System.Windows.Forms.DataGridView();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.cmbFIRM = new System.Windows.Forms.ComboBox();
            this.txtMATERIAL = new System.Windows.Forms.TextBox();
            this.rbtnMODIFY = new System.Windows.Forms.RadioButton();
            this.rbtnNEW = new System.Windows.Forms.RadioButton();
            this.txtTRANSPORTNAME = new System.Windows.Forms.TextBox();
            this.txtTRANSPORTID = new System.Windows.Forms.TextBox();
            this.txtBILTYNO = new System.Windows.Forms.TextBox();
            this.cmbVEHICLETYPE = new System.Windows.Forms.ComboBox();
            this.dateBilty = new System.Windows.Forms.DateTimePicker();
            this.txtVEHICLENO = new System.Windows.Forms.TextBox();
            this.txtTOLOCATION = new System.Windows.Forms.TextBox();
            this.txtFROMLOCATION = new System.Windows.Forms.TextBox();
            this.txtPUMPQUANTITY = new System.Windows.Forms.TextBox();
            this.txtSEARCHBUILTYNO = new System.Windows.Forms.TextBox();
            this.txtTOTTRIP = new System.Windows.Forms.TextBox();
            this.cmbFUELUOM = new System.Windows.Forms.ComboBox();
            this.txtREMARK = new System.Windows.Forms.TextBox();
            this.btnRESET = new System.Windows.Forms.Button();
            this.btnDELETE = new System.Windows.Forms.Button();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.txtFUELTYPE = new System.Windows.Forms.TextBox();
            this.dgvFuelList = new System.Windows.Forms.DataGridView();
            this.cmbUOM = new System.Windows.Forms.ComboBox();
            this.txtQTY = new System.Windows.Forms.TextBox();
            this.txtTRIPRATE = new System.Windows.Forms.TextBox();
            this.dgvSearchBuiltyNo = new System.Windows.Forms.DataGridView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.toolStripPrint, this.toolStripNew, this.toolStripClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TabIndex = 0;
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Text = "PRINT";
            this.toolStripPrint.Click += new System.EventHandler(this.toolStripPrint_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Text = "NEW";
            this.toolStripNew.Click += new System.EventHandler(this.toolStripNew_Click);
            // 
            // toolStripClose
            // 
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Text = "CLOSE";
            this.toolStripClose.Click += new System.EventHandler(this.toolStripClose_Click);
            // 
            // rbtnMODIFY
            // 
            this.rbtnMODIFY.Location = new System.Drawing.Point(12, 34);
            this.rbtnMODIFY.Name = "rbtnMODIFY";
            this.rbtnMODIFY.Size = new System.Drawing.Size(100, 22);
            this.rbtnMODIFY.TabIndex = 1;
            this.rbtnMODIFY.Text = "MODIFY";
            this.rbtnMODIFY.CheckedChanged += new System.EventHandler(this.rbtnMODIFY_CheckedChanged);
            // 
            // rbtnNEW
            // 
            this.rbtnNEW.Location = new System.Drawing.Point(122, 34);
            this.rbtnNEW.Name = "rbtnNEW";
            this.rbtnNEW.Size = new System.Drawing.Size(100, 22);
            this.rbtnNEW.TabIndex = 2;
            this.rbtnNEW.Text = "NEW";
            this.rbtnNEW.Checked = true;
            this.rbtnNEW.CheckedChanged += new System.EventHandler(this.rbtnNEW_CheckedChanged);
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.Location = new System.Drawing.Point(137, 64);
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.Size = new System.Drawing.Size(220, 22);
            this.cmbFIRM.TabIndex = 3;
            this.cmbFIRM.FormattingEnabled = true;
            this.cmbFIRM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFIRM_KeyDown);
            this.cmbFIRM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFIRM_KeyPress);
            this.cmbFIRM.TextChanged += new System.EventHandler(this.cmbFIRM_TextChanged);
            // 
            // txtMATERIAL
            // 
            this.txtMATERIAL.Location = new System.Drawing.Point(625, 64);
            this.txtMATERIAL.Name = "txtMATERIAL";
            this.txtMATERIAL.Size = new System.Drawing.Size(220, 22);
            this.txtMATERIAL.TabIndex = 4;
            this.txtMATERIAL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMATERIAL_KeyPress);
            this.txtMATERIAL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMATERIAL_KeyDown);
            this.txtMATERIAL.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtMATERIAL_PreviewKeyDown);
            this.txtMATERIAL.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMATERIAL_KeyUp);
            // 
            // txtTRANSPORTNAME
            // 
            this.txtTRANSPORTNAME.Location = new System.Drawing.Point(137, 92);
            this.txtTRANSPORTNAME.Name = "txtTRANSPORTNAME";
            this.txtTRANSPORTNAME.Size = new System.Drawing.Size(220, 22);
            this.txtTRANSPORTNAME.TabIndex = 5;
            // 
            // txtTRANSPORTID
            // 
            this.txtTRANSPORTID.Location = new System.Drawing.Point(625, 92);
            this.txtTRANSPORTID.Name = "txtTRANSPORTID";
            this.txtTRANSPORTID.Size = new System.Drawing.Size(220, 22);
            this.txtTRANSPORTID.TabIndex = 6;
            this.txtTRANSPORTID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTRANSPORTID_KeyPress);
            this.txtTRANSPORTID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTRANSPORTID_KeyDown);
            this.txtTRANSPORTID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTRANSPORTID_PreviewKeyDown);
            this.txtTRANSPORTID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTRANSPORTID_KeyUp);
            this.txtTRANSPORTID.Leave += new System.EventHandler(this.txtTRANSPORTID_Leave);
            // 
            // txtBILTYNO
            // 
            this.txtBILTYNO.Location = new System.Drawing.Point(137, 120);
            this.txtBILTYNO.Name = "txtBILTYNO";
            this.txtBILTYNO.Size = new System.Drawing.Size(220, 22);
            this.txtBILTYNO.TabIndex = 7;
            this.txtBILTYNO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBILTYNO_KeyPress);
            // 
            // cmbVEHICLETYPE
            // 
            this.cmbVEHICLETYPE.Location = new System.Drawing.Point(625, 120);
            this.cmbVEHICLETYPE.Name = "cmbVEHICLETYPE";
            this.cmbVEHICLETYPE.Size = new System.Drawing.Size(220, 22);
            this.cmbVEHICLETYPE.TabIndex = 8;
            this.cmbVEHICLETYPE.FormattingEnabled = true;
            // 
            // dateBilty
            // 
            this.dateBilty.Location = new System.Drawing.Point(137, 148);
            this.dateBilty.Name = "dateBilty";
            this.dateBilty.Size = new System.Drawing.Size(220, 22);
            this.dateBilty.TabIndex = 9;
            this.dateBilty.CustomFormat = "dd/MM/yyyy";
            this.dateBilty.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            // 
            // txtVEHICLENO
            // 
            this.txtVEHICLENO.Location = new System.Drawing.Point(625, 148);
            this.txtVEHICLENO.Name = "txtVEHICLENO";
            this.txtVEHICLENO.Size = new System.Drawing.Size(220, 22);
            this.txtVEHICLENO.TabIndex = 10;
            this.txtVEHICLENO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVEHICLENO_KeyPress);
            this.txtVEHICLENO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVEHICLENO_KeyDown);
            this.txtVEHICLENO.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtVEHICLENO_PreviewKeyDown);
            this.txtVEHICLENO.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtVEHICLENO_KeyUp);
            this.txtVEHICLENO.Leave += new System.EventHandler(this.txtVEHICLENO_Leave);
            // 
            // txtTOLOCATION
            // 
            this.txtTOLOCATION.Location = new System.Drawing.Point(137, 176);
            this.txtTOLOCATION.Name = "txtTOLOCATION";
            this.txtTOLOCATION.Size = new System.Drawing.Size(220, 22);
            this.txtTOLOCATION.TabIndex = 11;
            this.txtTOLOCATION.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTOLOCATION_KeyPress);
            this.txtTOLOCATION.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTOLOCATION_KeyDown);
            this.txtTOLOCATION.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTOLOCATION_PreviewKeyDown);
            this.txtTOLOCATION.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTOLOCATION_KeyUp);
            this.txtTOLOCATION.Leave += new System.EventHandler(this.txtTOLOCATION_Leave);
            // 
            // txtFROMLOCATION
            // 
            this.txtFROMLOCATION.Location = new System.Drawing.Point(625, 176);
            this.txtFROMLOCATION.Name = "txtFROMLOCATION";
            this.txtFROMLOCATION.Size = new System.Drawing.Size(220, 22);
            this.txtFROMLOCATION.TabIndex = 12;
            this.txtFROMLOCATION.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFROMLOCATION_KeyPress);
            this.txtFROMLOCATION.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFROMLOCATION_KeyDown);
            this.txtFROMLOCATION.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtFROMLOCATION_PreviewKeyDown);
            this.txtFROMLOCATION.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtFROMLOCATION_KeyUp);
            this.txtFROMLOCATION.Leave += new System.EventHandler(this.txtFROMLOCATION_Leave);
            // 
            // txtPUMPQUANTITY
            // 
            this.txtPUMPQUANTITY.Location = new System.Drawing.Point(137, 204);
            this.txtPUMPQUANTITY.Name = "txtPUMPQUANTITY";
            this.txtPUMPQUANTITY.Size = new System.Drawing.Size(220, 22);
            this.txtPUMPQUANTITY.TabIndex = 13;
            this.txtPUMPQUANTITY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPUMPQUANTITY_KeyPress);
            // 
            // txtSEARCHBUILTYNO
            // 
            this.txtSEARCHBUILTYNO.Location = new System.Drawing.Point(625, 204);
            this.txtSEARCHBUILTYNO.Name = "txtSEARCHBUILTYNO";
            this.txtSEARCHBUILTYNO.Size = new System.Drawing.Size(220, 22);
            this.txtSEARCHBUILTYNO.TabIndex = 14;
            this.txtSEARCHBUILTYNO.Leave += new System.EventHandler(this.txtSEARCHBUILTYNO_Leave);
            // 
            // txtTOTTRIP
            // 
            this.txtTOTTRIP.Location = new System.Drawing.Point(137, 232);
            this.txtTOTTRIP.Name = "txtTOTTRIP";
            this.txtTOTTRIP.Size = new System.Drawing.Size(220, 22);
            this.txtTOTTRIP.TabIndex = 15;
            this.txtTOTTRIP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTOTTRIP_KeyPress);
            // 
            // cmbFUELUOM
            // 
            this.cmbFUELUOM.Location = new System.Drawing.Point(625, 232);
            this.cmbFUELUOM.Name = "cmbFUELUOM";
            this.cmbFUELUOM.Size = new System.Drawing.Size(220, 22);
            this.cmbFUELUOM.TabIndex = 16;
            this.cmbFUELUOM.FormattingEnabled = true;
            // 
            // txtREMARK
            // 
            this.txtREMARK.Location = new System.Drawing.Point(137, 260);
            this.txtREMARK.Name = "txtREMARK";
            this.txtREMARK.Size = new System.Drawing.Size(220, 22);
            this.txtREMARK.TabIndex = 17;
            // 
            // txtFUELTYPE
            // 
            this.txtFUELTYPE.Location = new System.Drawing.Point(625, 260);
            this.txtFUELTYPE.Name = "txtFUELTYPE";
            this.txtFUELTYPE.Size = new System.Drawing.Size(220, 22);
            this.txtFUELTYPE.TabIndex = 18;
            // 
            // cmbUOM
            // 
            this.cmbUOM.Location = new System.Drawing.Point(137, 288);
            this.cmbUOM.Name = "cmbUOM";
            this.cmbUOM.Size = new System.Drawing.Size(220, 22);
            this.cmbUOM.TabIndex = 19;
            this.cmbUOM.FormattingEnabled = true;
            // 
            // txtQTY
            // 
            this.txtQTY.Location = new System.Drawing.Point(625, 288);
            this.txtQTY.Name = "txtQTY";
            this.txtQTY.Size = new System.Drawing.Size(220, 22);
            this.txtQTY.TabIndex = 20;
            // 
            // txtTRIPRATE
            // 
            this.txtTRIPRATE.Location = new System.Drawing.Point(137, 316);
            this.txtTRIPRATE.Name = "txtTRIPRATE";
            this.txtTRIPRATE.Size = new System.Drawing.Size(220, 22);
            this.txtTRIPRATE.TabIndex = 21;
            // 
            // dgvFuelList
            // 
            this.dgvFuelList.Location = new System.Drawing.Point(12, 350);
            this.dgvFuelList.Name = "dgvFuelList";
            this.dgvFuelList.Size = new System.Drawing.Size(976, 150);
            this.dgvFuelList.TabIndex = 22;
            this.dgvFuelList.AllowUserToAddRows = false;
            this.dgvFuelList.AllowUserToDeleteRows = false;
            this.dgvFuelList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFuelList.ReadOnly = true;
            this.dgvFuelList.RowHeadersVisible = false;
            // 
            // dgvSearchBuiltyNo
            // 
            this.dgvSearchBuiltyNo.Location = new System.Drawing.Point(12, 508);
            this.dgvSearchBuiltyNo.Name = "dgvSearchBuiltyNo";
            this.dgvSearchBuiltyNo.Size = new System.Drawing.Size(976, 150);
            this.dgvSearchBuiltyNo.TabIndex = 23;
            this.dgvSearchBuiltyNo.AllowUserToAddRows = false;
            this.dgvSearchBuiltyNo.AllowUserToDeleteRows = false;
            this.dgvSearchBuiltyNo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSearchBuiltyNo.ReadOnly = true;
            this.dgvSearchBuiltyNo.RowHeadersVisible = false;
            this.dgvSearchBuiltyNo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSearchBuiltyNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvSearchBuiltyNo_KeyDown);
            // 
            // btnRESET
            // 
            this.btnRESET.Location = new System.Drawing.Point(12, 666);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Size = new System.Drawing.Size(100, 30);
            this.btnRESET.TabIndex = 24;
            this.btnRESET.Text = "RESET";
            this.btnRESET.UseVisualStyleBackColor = true;
            this.btnRESET.Click += new System.EventHandler(this.btnRESET_Click);
            // 
            // btnDELETE
            // 
            this.btnDELETE.Location = new System.Drawing.Point(122, 666);
            this.btnDELETE.Name = "btnDELETE";
            this.btnDELETE.Size = new System.Drawing.Size(100, 30);
            this.btnDELETE.TabIndex = 25;
            this.btnDELETE.Text = "DELETE";
            this.btnDELETE.UseVisualStyleBackColor = true;
            this.btnDELETE.Click += new System.EventHandler(this.btnDELETE_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.Location = new System.Drawing.Point(232, 666);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(100, 30);
            this.btnCLOSE.TabIndex = 26;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.UseVisualStyleBackColor = true;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // btnSAVE
            // 
            this.btnSAVE.Location = new System.Drawing.Point(342, 666);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new System.Drawing.Size(100, 30);
            this.btnSAVE.TabIndex = 27;
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.UseVisualStyleBackColor = true;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // dgvFromLocation
            // 
            this.dgvFromLocation.Location = new System.Drawing.Point(538, 200);
            this.dgvFromLocation.Name = "dgvFromLocation";
            this.dgvFromLocation.Size = new System.Drawing.Size(450, 150);
            this.dgvFromLocation.TabIndex = 28;
            this.dgvFromLocation.AllowUserToAddRows = false;
            this.dgvFromLocation.AllowUserToDeleteRows = false;
            this.dgvFromLocation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFromLocation.ReadOnly = true;
            this.dgvFromLocation.RowHeadersVisible = false;
            this.dgvFromLocation.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFromLocation.Visible = false;
            this.dgvFromLocation.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvFromLocation_DataBindingComplete);
            this.dgvFromLocation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvFromLocation_KeyDown);
            // 
            // dgvToLocation
            // 
            this.dgvToLocation.Location = new System.Drawing.Point(137, 200);
            this.dgvToLocation.Name = "dgvToLocation";
            this.dgvToLocation.Size = new System.Drawing.Size(450, 150);
            this.dgvToLocation.TabIndex = 29;
            this.dgvToLocation.AllowUserToAddRows = false;
            this.dgvToLocation.AllowUserToDeleteRows = false;
            this.dgvToLocation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvToLocation.ReadOnly = true;
            this.dgvToLocation.RowHeadersVisible = false;
            this.dgvToLocation.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvToLocation.Visible = false;
            this.dgvToLocation.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvToLocation_DataBindingComplete);
            this.dgvToLocation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvToLocation_KeyDown);
            // 
            // dgvTransporterList
            // 
            this.dgvTransporterList.Location = new System.Drawing.Point(538, 116);
            this.dgvTransporterList.Name = "dgvTransporterList";
            this.dgvTransporterList.Size = new System.Drawing.Size(450, 150);
            this.dgvTransporterList.TabIndex = 30;
            this.dgvTransporterList.AllowUserToAddRows = false;
            this.dgvTransporterList.AllowUserToDeleteRows = false;
            this.dgvTransporterList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTransporterList.ReadOnly = true;
            this.dgvTransporterList.RowHeadersVisible = false;
            this.dgvTransporterList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTransporterList.Visible = false;
            this.dgvTransporterList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvTransporterList_DataBindingComplete);
            this.dgvTransporterList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvTransporterList_KeyDown);
            // 
            // dgvVehOwnerList
            // 
            this.dgvVehOwnerList.Location = new System.Drawing.Point(538, 172);
            this.dgvVehOwnerList.Name = "dgvVehOwnerList";
            this.dgvVehOwnerList.Size = new System.Drawing.Size(450, 150);
            this.dgvVehOwnerList.TabIndex = 31;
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
            this.dgvMaterialList.Location = new System.Drawing.Point(538, 88);
            this.dgvMaterialList.Name = "dgvMaterialList";
            this.dgvMaterialList.Size = new System.Drawing.Size(450, 150);
            this.dgvMaterialList.TabIndex = 32;
            this.dgvMaterialList.AllowUserToAddRows = false;
            this.dgvMaterialList.AllowUserToDeleteRows = false;
            this.dgvMaterialList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMaterialList.ReadOnly = true;
            this.dgvMaterialList.RowHeadersVisible = false;
            this.dgvMaterialList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMaterialList.Visible = false;
            caption0.AutoSize = true;
            caption0.Location = new System.Drawing.Point(12, 67);
            caption0.Text = "FIRM";
            caption1.AutoSize = true;
            caption1.Location = new System.Drawing.Point(500, 67);
            caption1.Text = "MATERIAL";
            caption2.AutoSize = true;
            caption2.Location = new System.Drawing.Point(12, 95);
            caption2.Text = "TRANSPORTNAME";
            caption3.AutoSize = true;
            caption3.Location = new System.Drawing.Point(500, 95);
            caption3.Text = "TRANSPORTID";
            caption4.AutoSize = true;
            caption4.Location = new System.Drawing.Point(12, 123);
            caption4.Text = "BILTYNO";
            caption5.AutoSize = true;
            caption5.Location = new System.Drawing.Point(500, 123);
            caption5.Text = "VEHICLETYPE";
            caption6.AutoSize = true;
            caption6.Location = new System.Drawing.Point(12, 151);
            caption6.Text = "BILTY";
            caption7.AutoSize = true;
            caption7.Location = new System.Drawing.Point(500, 151);
            caption7.Text = "VEHICLENO";
            caption8.AutoSize = true;
            caption8.Location = new System.Drawing.Point(12, 179);
            caption8.Text = "TOLOCATION";
            caption9.AutoSize = true;
            caption9.Location = new System.Drawing.Point(500, 179);
            caption9.Text = "FROMLOCATION";
            caption10.AutoSize = true;
            caption10.Location = new System.Drawing.Point(12, 207);
            caption10.Text = "PUMPQUANTITY";
            caption11.AutoSize = true;
            caption11.Location = new System.Drawing.Point(500, 207);
            caption11.Text = "SEARCHBUILTYNO";
            caption12.AutoSize = true;
            caption12.Location = new System.Drawing.Point(12, 235);
            caption12.Text = "TOTTRIP";
            caption13.AutoSize = true;
            caption13.Location = new System.Drawing.Point(500, 235);
            caption13.Text = "FUELUOM";
            caption14.AutoSize = true;
            caption14.Location = new System.Drawing.Point(12, 263);
            caption14.Text = "REMARK";
            caption15.AutoSize = true;
            caption15.Location = new System.Drawing.Point(500, 263);
            caption15.Text = "FUELTYPE";
            caption16.AutoSize = true;
            caption16.Location = new System.Drawing.Point(12, 291);
            caption16.Text = "UOM";
            caption17.AutoSize = true;
            caption17.Location = new System.Drawing.Point(500, 291);
            caption17.Text = "QTY";
            caption18.AutoSize = true;
            caption18.Location = new System.Drawing.Point(12, 319);
            caption18.Text = "TRIPRATE";
            // 
            // TRIPHISTORYOUTWARD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 714);
            this.Controls.Add(this.dgvFromLocation);
            this.Controls.Add(this.dgvToLocation);
            this.Controls.Add(this.dgvTransporterList);
            this.Controls.Add(this.dgvVehOwnerList);
            this.Controls.Add(this.dgvMaterialList);
            this.Controls.Add(this.rbtnMODIFY);
            this.Controls.Add(this.rbtnNEW);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.txtMATERIAL);
            this.Controls.Add(this.txtTRANSPORTNAME);
            this.Controls.Add(this.txtTRANSPORTID);
            this.Controls.Add(this.txtBILTYNO);
            this.Controls.Add(this.cmbVEHICLETYPE);
            this.Controls.Add(this.dateBilty);
            this.Controls.Add(this.txtVEHICLENO);
            this.Controls.Add(this.txtTOLOCATION);
            this.Controls.Add(this.txtFROMLOCATION);
            this.Controls.Add(this.txtPUMPQUANTITY);
            this.Controls.Add(this.txtSEARCHBUILTYNO);
            this.Controls.Add(this.txtTOTTRIP);
            this.Controls.Add(this.cmbFUELUOM);
            this.Controls.Add(this.txtREMARK);
            this.Controls.Add(this.txtFUELTYPE);
            this.Controls.Add(this.cmbUOM);
            this.Controls.Add(this.txtQTY);
            this.Controls.Add(this.txtTRIPRATE);
            this.Controls.Add(this.dgvFuelList);
            this.Controls.Add(this.dgvSearchBuiltyNo);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnDELETE);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnSAVE);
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
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.Name = "TRIPHISTORYOUTWARD";
            this.Text = "TRIP HISTORY OUTWARD";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TRIPHISTORY_KeyDown);
            this.Load += new System.EventHandler(this.TRIPHISTORY_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
