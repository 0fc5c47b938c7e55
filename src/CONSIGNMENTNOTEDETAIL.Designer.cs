using System.Drawing;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class CONSIGNMENTNOTEDETAIL : Form
    {
        void InitializeComponent()
        {

            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CONSIGNMENTNOTEDETAIL));
            toolStrip1 = new ToolStrip();
            toolStripClose = new ToolStripButton();
            toolStripNew = new ToolStripButton();
            toolStripAlert = new ToolStripButton();
            toolStripPrint = new ToolStripButton();
            label4 = new Label();
            label3 = new Label();
            txtTOLOCATION = new TextBox();
            label27 = new Label();
            cmbFIRM = new ComboBox();
            pbPRINT = new PictureBox();
            pbSHOW = new PictureBox();
            txtFROMLOCATION = new TextBox();
            txtCONSIGNORID = new TextBox();
            label7 = new Label();
            txtCONSIGNORNAME = new TextBox();
            pbBILLHELP = new PictureBox();
            label42 = new Label();
            txtCNNO = new TextBox();
            rbtnMODIFY = new RadioButton();
            rbtnNEW = new RadioButton();
            label2 = new Label();
            dateBill = new DateTimePicker();
            dgvCONSIGNMENTNOTE = new DataGridView();
            Column22 = new DataGridViewImageColumn();
            Column1 = new DataGridViewTextBoxColumn();
            Column26 = new DataGridViewTextBoxColumn();
            Column36 = new DataGridViewTextBoxColumn();
            Column35 = new DataGridViewTextBoxColumn();
            Column27 = new DataGridViewTextBoxColumn();
            Column34 = new DataGridViewTextBoxColumn();
            Column8 = new DataGridViewTextBoxColumn();
            Column33 = new DataGridViewTextBoxColumn();
            Column28 = new DataGridViewTextBoxColumn();
            Column29 = new DataGridViewTextBoxColumn();
            Column30 = new DataGridViewTextBoxColumn();
            Column3 = new DataGridViewTextBoxColumn();
            Column31 = new DataGridViewTextBoxColumn();
            Column23 = new DataGridViewTextBoxColumn();
            Column32 = new DataGridViewTextBoxColumn();
            txtVEHICLENO = new TextBox();
            label1 = new Label();
            btnCLOSE = new Button();
            btnDELETE = new Button();
            btnRESET = new Button();
            btnSAVE = new Button();
            txtCONSIGNEEID = new TextBox();
            label10 = new Label();
            txtCONSIGNEENAME = new TextBox();
            label17 = new Label();
            dateINVOICE = new DateTimePicker();
            label5 = new Label();
            txtINVOICENO = new TextBox();
            label18 = new Label();
            txtINVOICEVALUE = new TextBox();
            label14 = new Label();
            txtTYRE = new TextBox();
            label6 = new Label();
            txtTUBE = new TextBox();
            label8 = new Label();
            txtFLAP = new TextBox();
            label11 = new Label();
            txtGROSSWEIGHT = new TextBox();
            txtREMARK = new TextBox();
            label30 = new Label();
            panel1 = new Panel();
            btnADD = new Button();
            label9 = new Label();
            txtCHALLANNO = new TextBox();
            dgvVehOwnerList = new DataGridView();
            dgvToLocation = new DataGridView();
            dgvFromLocation = new DataGridView();
            dgvDestinationList = new DataGridView();
            dgvSourceList = new DataGridView();
            toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbPRINT).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbSHOW).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbBILLHELP).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgvCONSIGNMENTNOTE).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgvVehOwnerList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgvToLocation).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgvFromLocation).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgvDestinationList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgvSourceList).BeginInit();
            SuspendLayout();
            // 
            // toolStrip1
            // 
            toolStrip1.BackColor = System.Drawing.Color.Green;
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolStripClose, toolStripNew, toolStripAlert, toolStripPrint });
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(1136, 25);
            toolStrip1.TabIndex = 28;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripClose.Image = Properties.Resources.close_icon;
            toolStripClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripClose.Name = "toolStripClose";
            toolStripClose.Size = new System.Drawing.Size(23, 22);
            toolStripClose.Text = "CLOSE";
            toolStripClose.Click += toolStripClose_Click;
            // 
            // toolStripNew
            // 
            toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripNew.Image = Properties.Resources.new_icon;
            toolStripNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripNew.Name = "toolStripNew";
            toolStripNew.Size = new System.Drawing.Size(23, 22);
            toolStripNew.Text = "RESET";
            toolStripNew.Click += toolStripNew_Click;
            // 
            // toolStripAlert
            // 
            toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripAlert.Image = Properties.Resources.alert;
            toolStripAlert.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripAlert.Name = "toolStripAlert";
            toolStripAlert.Size = new System.Drawing.Size(23, 22);
            toolStripAlert.Text = "ALERT";
            // 
            // toolStripPrint
            // 
            toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripPrint.Image = Properties.Resources.print;
            toolStripPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripPrint.Name = "toolStripPrint";
            toolStripPrint.Size = new System.Drawing.Size(23, 22);
            toolStripPrint.Text = "PRINT";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label4.Location = new System.Drawing.Point(13, 174);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(110, 19);
            label4.TabIndex = 292;
            label4.Text = "TO LOCATION";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label3.Location = new System.Drawing.Point(13, 146);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(134, 19);
            label3.TabIndex = 291;
            label3.Text = "FROM LOCATION";
            // 
            // txtTOLOCATION
            // 
            txtTOLOCATION.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtTOLOCATION.Location = new System.Drawing.Point(151, 171);
            txtTOLOCATION.MaxLength = 25;
            txtTOLOCATION.Name = "txtTOLOCATION";
            txtTOLOCATION.Size = new System.Drawing.Size(253, 26);
            txtTOLOCATION.TabIndex = 9;
            txtTOLOCATION.KeyDown += txtTOLOCATION_KeyDown;
            txtTOLOCATION.KeyPress += txtTOLOCATION_KeyPress;
            txtTOLOCATION.KeyUp += txtTOLOCATION_KeyUp;
            txtTOLOCATION.Leave += txtTOLOCATION_Leave;
            txtTOLOCATION.PreviewKeyDown += txtTOLOCATION_PreviewKeyDown;
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label27.ForeColor = System.Drawing.Color.Black;
            label27.Location = new System.Drawing.Point(13, 61);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(49, 19);
            label27.TabIndex = 290;
            label27.Text = "FIRM";
            // 
            // cmbFIRM
            // 
            cmbFIRM.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbFIRM.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbFIRM.DisplayMember = "City_Name";
            cmbFIRM.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            cmbFIRM.FormattingEnabled = true;
            cmbFIRM.Location = new System.Drawing.Point(151, 58);
            cmbFIRM.Margin = new Padding(3, 4, 3, 4);
            cmbFIRM.MaxLength = 110;
            cmbFIRM.Name = "cmbFIRM";
            cmbFIRM.Size = new System.Drawing.Size(451, 27);
            cmbFIRM.TabIndex = 3;
            cmbFIRM.ValueMember = "City_Name";
            cmbFIRM.TextChanged += cmbFIRM_TextChanged;
            cmbFIRM.KeyDown += cmbFIRM_KeyDown;
            cmbFIRM.KeyPress += cmbFIRM_KeyPress;
            // 
            // pbPRINT
            // 
            pbPRINT.Image = Properties.Resources.print;
            pbPRINT.Location = new System.Drawing.Point(380, 88);
            pbPRINT.Name = "pbPRINT";
            pbPRINT.Size = new System.Drawing.Size(24, 23);
            pbPRINT.TabIndex = 288;
            pbPRINT.TabStop = false;
            pbPRINT.Click += pbPRINT_Click;
            // 
            // pbSHOW
            // 
            pbSHOW.BackgroundImage = Properties.Resources.view_icon;
            pbSHOW.BackgroundImageLayout = ImageLayout.Center;
            pbSHOW.Location = new System.Drawing.Point(352, 88);
            pbSHOW.Name = "pbSHOW";
            pbSHOW.Size = new System.Drawing.Size(24, 23);
            pbSHOW.TabIndex = 287;
            pbSHOW.TabStop = false;
            pbSHOW.Click += pbSHOW_Click;
            // 
            // txtFROMLOCATION
            // 
            txtFROMLOCATION.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtFROMLOCATION.Location = new System.Drawing.Point(151, 143);
            txtFROMLOCATION.MaxLength = 25;
            txtFROMLOCATION.Name = "txtFROMLOCATION";
            txtFROMLOCATION.Size = new System.Drawing.Size(253, 26);
            txtFROMLOCATION.TabIndex = 8;
            txtFROMLOCATION.KeyDown += txtFROMLOCATION_KeyDown;
            txtFROMLOCATION.KeyPress += txtFROMLOCATION_KeyPress;
            txtFROMLOCATION.KeyUp += txtFROMLOCATION_KeyUp;
            txtFROMLOCATION.Leave += txtFROMLOCATION_Leave;
            txtFROMLOCATION.PreviewKeyDown += txtFROMLOCATION_PreviewKeyDown;
            // 
            // txtCONSIGNORID
            // 
            txtCONSIGNORID.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtCONSIGNORID.Location = new System.Drawing.Point(151, 115);
            txtCONSIGNORID.MaxLength = 15;
            txtCONSIGNORID.Name = "txtCONSIGNORID";
            txtCONSIGNORID.Size = new System.Drawing.Size(172, 26);
            txtCONSIGNORID.TabIndex = 6;
            txtCONSIGNORID.KeyDown += txtCONSIGNORID_KeyDown;
            txtCONSIGNORID.KeyPress += txtCONSIGNORID_KeyPress;
            txtCONSIGNORID.KeyUp += txtCONSIGNORID_KeyUp;
            txtCONSIGNORID.Leave += txtCONSIGNORID_Leave;
            txtCONSIGNORID.PreviewKeyDown += txtCONSIGNORID_PreviewKeyDown;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label7.Location = new System.Drawing.Point(13, 117);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(97, 19);
            label7.TabIndex = 286;
            label7.Text = "CONSIGNOR";
            // 
            // txtCONSIGNORNAME
            // 
            txtCONSIGNORNAME.BackColor = System.Drawing.SystemColors.Info;
            txtCONSIGNORNAME.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtCONSIGNORNAME.Location = new System.Drawing.Point(325, 115);
            txtCONSIGNORNAME.MaxLength = 170;
            txtCONSIGNORNAME.Name = "txtCONSIGNORNAME";
            txtCONSIGNORNAME.Size = new System.Drawing.Size(438, 26);
            txtCONSIGNORNAME.TabIndex = 7;
            txtCONSIGNORNAME.KeyDown += txtBILLTONAME_KeyDown;
            txtCONSIGNORNAME.KeyPress += txtBILLTONAME_KeyPress;
            // 
            // pbBILLHELP
            // 
            pbBILLHELP.Image = Properties.Resources.help;
            pbBILLHELP.Location = new System.Drawing.Point(325, 88);
            pbBILLHELP.Name = "pbBILLHELP";
            pbBILLHELP.Size = new System.Drawing.Size(24, 23);
            pbBILLHELP.TabIndex = 285;
            pbBILLHELP.TabStop = false;
            pbBILLHELP.Click += pbBILLHELP_Click;
            // 
            // label42
            // 
            label42.AutoSize = true;
            label42.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label42.Location = new System.Drawing.Point(13, 90);
            label42.Name = "label42";
            label42.Size = new System.Drawing.Size(95, 19);
            label42.TabIndex = 284;
            label42.Text = "CN NO. (F1)";
            // 
            // txtCNNO
            // 
            txtCNNO.CharacterCasing = CharacterCasing.Upper;
            txtCNNO.Enabled = false;
            txtCNNO.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtCNNO.Location = new System.Drawing.Point(151, 87);
            txtCNNO.MaxLength = 22;
            txtCNNO.Name = "txtCNNO";
            txtCNNO.Size = new System.Drawing.Size(172, 26);
            txtCNNO.TabIndex = 4;
            // 
            // rbtnMODIFY
            // 
            rbtnMODIFY.AutoSize = true;
            rbtnMODIFY.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            rbtnMODIFY.Location = new System.Drawing.Point(249, 30);
            rbtnMODIFY.Name = "rbtnMODIFY";
            rbtnMODIFY.Size = new System.Drawing.Size(77, 22);
            rbtnMODIFY.TabIndex = 2;
            rbtnMODIFY.Text = "&MODIFY";
            rbtnMODIFY.UseVisualStyleBackColor = true;
            rbtnMODIFY.CheckedChanged += rbtnMODIFY_CheckedChanged;
            // 
            // rbtnNEW
            // 
            rbtnNEW.AutoSize = true;
            rbtnNEW.Checked = true;
            rbtnNEW.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            rbtnNEW.Location = new System.Drawing.Point(151, 30);
            rbtnNEW.Name = "rbtnNEW";
            rbtnNEW.Size = new System.Drawing.Size(57, 22);
            rbtnNEW.TabIndex = 1;
            rbtnNEW.TabStop = true;
            rbtnNEW.Text = "&NEW";
            rbtnNEW.UseVisualStyleBackColor = true;
            rbtnNEW.CheckedChanged += rbtnNEW_CheckedChanged;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label2.Location = new System.Drawing.Point(417, 92);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(46, 17);
            label2.TabIndex = 283;
            label2.Text = "DATE";
            // 
            // dateBill
            // 
            dateBill.CustomFormat = "dd/MM/yyyy";
            dateBill.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dateBill.Format = DateTimePickerFormat.Custom;
            dateBill.Location = new System.Drawing.Point(471, 87);
            dateBill.Name = "dateBill";
            dateBill.Size = new System.Drawing.Size(131, 26);
            dateBill.TabIndex = 5;
            // 
            // dgvCONSIGNMENTNOTE
            // 
            dgvCONSIGNMENTNOTE.AllowUserToAddRows = false;
            dgvCONSIGNMENTNOTE.AllowUserToDeleteRows = false;
            dgvCONSIGNMENTNOTE.AllowUserToResizeRows = false;
            dgvCONSIGNMENTNOTE.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgvCONSIGNMENTNOTE.BackgroundColor = System.Drawing.Color.Beige;
            dgvCONSIGNMENTNOTE.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvCONSIGNMENTNOTE.Columns.AddRange(new DataGridViewColumn[] { Column22, Column1, Column26, Column36, Column35, Column27, Column34, Column8, Column33, Column28, Column29, Column30, Column3, Column31, Column23, Column32 });
            dgvCONSIGNMENTNOTE.Location = new System.Drawing.Point(4, 358);
            dgvCONSIGNMENTNOTE.Name = "dgvCONSIGNMENTNOTE";
            dgvCONSIGNMENTNOTE.RowHeadersWidth = 20;
            dgvCONSIGNMENTNOTE.RowTemplate.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dgvCONSIGNMENTNOTE.Size = new System.Drawing.Size(1128, 265);
            dgvCONSIGNMENTNOTE.TabIndex = 23;
            dgvCONSIGNMENTNOTE.TabStop = false;
            dgvCONSIGNMENTNOTE.CellContentClick += dgvCONSIGNMENTNOTE_CellContentClick;
            dgvCONSIGNMENTNOTE.DataBindingComplete += dgvCONSIGNMENTNOTE_DataBindingComplete;
            // 
            // Column22
            // 
            Column22.HeaderText = "Remove";
            Column22.Image = Properties.Resources.delete_dgv_icon;
            Column22.Name = "Column22";
            Column22.Width = 60;
            // 
            // Column1
            // 
            Column1.HeaderText = "Bilty Id";
            Column1.Name = "Column1";
            Column1.ReadOnly = true;
            Column1.Visible = false;
            // 
            // Column26
            // 
            Column26.HeaderText = "Destination Id";
            Column26.Name = "Column26";
            Column26.ReadOnly = true;
            Column26.Visible = false;
            // 
            // Column36
            // 
            Column36.HeaderText = "Consignee";
            Column36.Name = "Column36";
            Column36.ReadOnly = true;
            Column36.Width = 170;
            // 
            // Column35
            // 
            Column35.HeaderText = "Challan No.";
            Column35.Name = "Column35";
            Column35.ReadOnly = true;
            Column35.Width = 95;
            // 
            // Column27
            // 
            Column27.HeaderText = "Invoice No.";
            Column27.Name = "Column27";
            Column27.ReadOnly = true;
            // 
            // Column34
            // 
            Column34.HeaderText = "Invoice Date";
            Column34.Name = "Column34";
            Column34.ReadOnly = true;
            Column34.Width = 80;
            // 
            // Column8
            // 
            Column8.HeaderText = "Inv. Value";
            Column8.Name = "Column8";
            Column8.ReadOnly = true;
            Column8.Width = 75;
            // 
            // Column33
            // 
            Column33.HeaderText = "Tyre";
            Column33.Name = "Column33";
            Column33.ReadOnly = true;
            Column33.Width = 60;
            // 
            // Column28
            // 
            Column28.HeaderText = "Tube";
            Column28.Name = "Column28";
            Column28.ReadOnly = true;
            Column28.Width = 60;
            // 
            // Column29
            // 
            Column29.HeaderText = "Flap";
            Column29.Name = "Column29";
            Column29.ReadOnly = true;
            Column29.Width = 60;
            // 
            // Column30
            // 
            Column30.HeaderText = "Quantity";
            Column30.Name = "Column30";
            Column30.ReadOnly = true;
            Column30.Width = 65;
            // 
            // Column3
            // 
            Column3.HeaderText = "Gross Wt.";
            Column3.Name = "Column3";
            Column3.ReadOnly = true;
            Column3.Width = 62;
            // 
            // Column31
            // 
            Column31.HeaderText = "Remark";
            Column31.Name = "Column31";
            Column31.ReadOnly = true;
            Column31.Width = 155;
            // 
            // Column23
            // 
            Column23.HeaderText = "BILTY ID";
            Column23.Name = "Column23";
            Column23.ReadOnly = true;
            Column23.Visible = false;
            Column23.Width = 66;
            // 
            // Column32
            // 
            Column32.HeaderText = "CTBTYPE";
            Column32.Name = "Column32";
            Column32.ReadOnly = true;
            Column32.Visible = false;
            // 
            // txtVEHICLENO
            // 
            txtVEHICLENO.CharacterCasing = CharacterCasing.Upper;
            txtVEHICLENO.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtVEHICLENO.Location = new System.Drawing.Point(151, 199);
            txtVEHICLENO.MaxLength = 25;
            txtVEHICLENO.Name = "txtVEHICLENO";
            txtVEHICLENO.Size = new System.Drawing.Size(172, 26);
            txtVEHICLENO.TabIndex = 10;
            txtVEHICLENO.KeyDown += txtVEHICLENO_KeyDown;
            txtVEHICLENO.KeyPress += txtVEHICLENO_KeyPress;
            txtVEHICLENO.KeyUp += txtVEHICLENO_KeyUp;
            txtVEHICLENO.Leave += txtVEHICLENO_Leave;
            txtVEHICLENO.PreviewKeyDown += txtVEHICLENO_PreviewKeyDown;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new System.Drawing.Point(13, 202);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(103, 19);
            label1.TabIndex = 295;
            label1.Text = "VEHICLE NO.";
            // 
            // btnCLOSE
            // 
            btnCLOSE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            btnCLOSE.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnCLOSE.Image = Properties.Resources.close_icon;
            btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnCLOSE.Location = new System.Drawing.Point(1047, 627);
            btnCLOSE.Name = "btnCLOSE";
            btnCLOSE.Size = new System.Drawing.Size(85, 44);
            btnCLOSE.TabIndex = 27;
            btnCLOSE.Text = "CLOSE";
            btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnCLOSE.UseVisualStyleBackColor = false;
            btnCLOSE.Click += btnCLOSE_Click;
            // 
            // btnDELETE
            // 
            btnDELETE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            btnDELETE.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnDELETE.Image = Properties.Resources.delete;
            btnDELETE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnDELETE.Location = new System.Drawing.Point(963, 627);
            btnDELETE.Name = "btnDELETE";
            btnDELETE.Size = new System.Drawing.Size(85, 44);
            btnDELETE.TabIndex = 26;
            btnDELETE.Text = "DELETE";
            btnDELETE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnDELETE.UseVisualStyleBackColor = false;
            btnDELETE.Click += btnDELETE_Click;
            // 
            // btnRESET
            // 
            btnRESET.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            btnRESET.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnRESET.Image = Properties.Resources.refresh;
            btnRESET.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnRESET.Location = new System.Drawing.Point(879, 627);
            btnRESET.Name = "btnRESET";
            btnRESET.Size = new System.Drawing.Size(85, 44);
            btnRESET.TabIndex = 25;
            btnRESET.Text = "RESET";
            btnRESET.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnRESET.UseVisualStyleBackColor = false;
            btnRESET.Click += btnRESET_Click;
            // 
            // btnSAVE
            // 
            btnSAVE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            btnSAVE.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnSAVE.Image = Properties.Resources.save;
            btnSAVE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnSAVE.Location = new System.Drawing.Point(795, 627);
            btnSAVE.Name = "btnSAVE";
            btnSAVE.Size = new System.Drawing.Size(85, 44);
            btnSAVE.TabIndex = 24;
            btnSAVE.Text = "SAVE";
            btnSAVE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnSAVE.UseVisualStyleBackColor = false;
            btnSAVE.Click += btnSAVE_Click;
            // 
            // txtCONSIGNEEID
            // 
            txtCONSIGNEEID.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtCONSIGNEEID.Location = new System.Drawing.Point(151, 238);
            txtCONSIGNEEID.MaxLength = 25;
            txtCONSIGNEEID.Name = "txtCONSIGNEEID";
            txtCONSIGNEEID.Size = new System.Drawing.Size(172, 26);
            txtCONSIGNEEID.TabIndex = 11;
            txtCONSIGNEEID.KeyDown += txtCONSIGNEEID_KeyDown;
            txtCONSIGNEEID.KeyPress += txtCONSIGNEEID_KeyPress;
            txtCONSIGNEEID.KeyUp += txtCONSIGNEEID_KeyUp;
            txtCONSIGNEEID.Leave += txtCONSIGNEEID_Leave;
            txtCONSIGNEEID.PreviewKeyDown += txtCONSIGNEEID_PreviewKeyDown;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label10.Location = new System.Drawing.Point(13, 241);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(93, 19);
            label10.TabIndex = 321;
            label10.Text = "CONSIGNEE";
            // 
            // txtCONSIGNEENAME
            // 
            txtCONSIGNEENAME.BackColor = System.Drawing.Color.Linen;
            txtCONSIGNEENAME.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtCONSIGNEENAME.Location = new System.Drawing.Point(325, 238);
            txtCONSIGNEENAME.MaxLength = 170;
            txtCONSIGNEENAME.Name = "txtCONSIGNEENAME";
            txtCONSIGNEENAME.Size = new System.Drawing.Size(438, 26);
            txtCONSIGNEENAME.TabIndex = 12;
            txtCONSIGNEENAME.TabStop = false;
            txtCONSIGNEENAME.KeyDown += txtTOPARTYNAME_KeyDown;
            txtCONSIGNEENAME.KeyPress += txtTOPARTYNAME_KeyPress;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label17.Location = new System.Drawing.Point(296, 270);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(106, 17);
            label17.TabIndex = 364;
            label17.Text = "INVOICE DATE";
            // 
            // dateINVOICE
            // 
            dateINVOICE.CustomFormat = "dd/MM/yyyy";
            dateINVOICE.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dateINVOICE.Format = DateTimePickerFormat.Custom;
            dateINVOICE.Location = new System.Drawing.Point(406, 266);
            dateINVOICE.Name = "dateINVOICE";
            dateINVOICE.Size = new System.Drawing.Size(125, 26);
            dateINVOICE.TabIndex = 15;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label5.Location = new System.Drawing.Point(13, 269);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(100, 19);
            label5.TabIndex = 363;
            label5.Text = "INVOICE NO.";
            // 
            // txtINVOICENO
            // 
            txtINVOICENO.CharacterCasing = CharacterCasing.Upper;
            txtINVOICENO.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtINVOICENO.Location = new System.Drawing.Point(151, 266);
            txtINVOICENO.MaxLength = 25;
            txtINVOICENO.Name = "txtINVOICENO";
            txtINVOICENO.Size = new System.Drawing.Size(142, 26);
            txtINVOICENO.TabIndex = 14;
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label18.Location = new System.Drawing.Point(535, 269);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(122, 19);
            label18.TabIndex = 366;
            label18.Text = "INVOICE VALUE";
            // 
            // txtINVOICEVALUE
            // 
            txtINVOICEVALUE.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtINVOICEVALUE.Location = new System.Drawing.Point(662, 266);
            txtINVOICEVALUE.MaxLength = 14;
            txtINVOICEVALUE.Name = "txtINVOICEVALUE";
            txtINVOICEVALUE.Size = new System.Drawing.Size(101, 26);
            txtINVOICEVALUE.TabIndex = 16;
            txtINVOICEVALUE.Text = "0";
            txtINVOICEVALUE.TextAlign = HorizontalAlignment.Right;
            txtINVOICEVALUE.KeyPress += txtINVOICEVALUE_KeyPress;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label14.Location = new System.Drawing.Point(13, 297);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(49, 19);
            label14.TabIndex = 368;
            label14.Text = "TYRE";
            // 
            // txtTYRE
            // 
            txtTYRE.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtTYRE.Location = new System.Drawing.Point(151, 294);
            txtTYRE.MaxLength = 14;
            txtTYRE.Name = "txtTYRE";
            txtTYRE.Size = new System.Drawing.Size(142, 26);
            txtTYRE.TabIndex = 17;
            txtTYRE.Text = "0";
            txtTYRE.TextAlign = HorizontalAlignment.Right;
            txtTYRE.KeyPress += txtTYRE_KeyPress;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label6.Location = new System.Drawing.Point(295, 297);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(49, 19);
            label6.TabIndex = 370;
            label6.Text = "TUBE";
            // 
            // txtTUBE
            // 
            txtTUBE.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtTUBE.Location = new System.Drawing.Point(406, 294);
            txtTUBE.MaxLength = 14;
            txtTUBE.Name = "txtTUBE";
            txtTUBE.Size = new System.Drawing.Size(125, 26);
            txtTUBE.TabIndex = 18;
            txtTUBE.Text = "0";
            txtTUBE.TextAlign = HorizontalAlignment.Right;
            txtTUBE.KeyPress += txtTUBE_KeyPress;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label8.Location = new System.Drawing.Point(535, 297);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(47, 19);
            label8.TabIndex = 372;
            label8.Text = "FLAP";
            // 
            // txtFLAP
            // 
            txtFLAP.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtFLAP.Location = new System.Drawing.Point(662, 294);
            txtFLAP.MaxLength = 14;
            txtFLAP.Name = "txtFLAP";
            txtFLAP.Size = new System.Drawing.Size(101, 26);
            txtFLAP.TabIndex = 19;
            txtFLAP.Text = "0";
            txtFLAP.TextAlign = HorizontalAlignment.Right;
            txtFLAP.KeyPress += txtFLAP_KeyPress;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label11.Location = new System.Drawing.Point(13, 325);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(123, 19);
            label11.TabIndex = 376;
            label11.Text = "GROSS WEIGHT";
            // 
            // txtGROSSWEIGHT
            // 
            txtGROSSWEIGHT.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtGROSSWEIGHT.Location = new System.Drawing.Point(151, 322);
            txtGROSSWEIGHT.MaxLength = 14;
            txtGROSSWEIGHT.Name = "txtGROSSWEIGHT";
            txtGROSSWEIGHT.Size = new System.Drawing.Size(142, 26);
            txtGROSSWEIGHT.TabIndex = 20;
            txtGROSSWEIGHT.Text = "0";
            txtGROSSWEIGHT.TextAlign = HorizontalAlignment.Right;
            txtGROSSWEIGHT.KeyPress += txtGROSSWEIGHT_KeyPress;
            // 
            // txtREMARK
            // 
            txtREMARK.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtREMARK.Location = new System.Drawing.Point(406, 322);
            txtREMARK.MaxLength = 55;
            txtREMARK.Name = "txtREMARK";
            txtREMARK.Size = new System.Drawing.Size(613, 26);
            txtREMARK.TabIndex = 21;
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label30.Location = new System.Drawing.Point(295, 325);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(75, 19);
            label30.TabIndex = 378;
            label30.Text = "REMARK";
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.FromArgb(0, 0, 192);
            panel1.Location = new System.Drawing.Point(7, 230);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(1050, 3);
            panel1.TabIndex = 379;
            // 
            // btnADD
            // 
            btnADD.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            btnADD.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnADD.Image = Properties.Resources.add;
            btnADD.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnADD.Location = new System.Drawing.Point(1025, 310);
            btnADD.Name = "btnADD";
            btnADD.Size = new System.Drawing.Size(80, 44);
            btnADD.TabIndex = 22;
            btnADD.Text = "ADD";
            btnADD.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnADD.UseVisualStyleBackColor = false;
            btnADD.Click += btnADD_Click;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label9.Location = new System.Drawing.Point(764, 241);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(109, 19);
            label9.TabIndex = 382;
            label9.Text = "CHALLAN NO.";
            // 
            // txtCHALLANNO
            // 
            txtCHALLANNO.CharacterCasing = CharacterCasing.Upper;
            txtCHALLANNO.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtCHALLANNO.Location = new System.Drawing.Point(879, 238);
            txtCHALLANNO.MaxLength = 25;
            txtCHALLANNO.Name = "txtCHALLANNO";
            txtCHALLANNO.Size = new System.Drawing.Size(140, 26);
            txtCHALLANNO.TabIndex = 13;
            // 
            // dgvVehOwnerList
            // 
            dgvVehOwnerList.AllowUserToAddRows = false;
            dgvVehOwnerList.AllowUserToDeleteRows = false;
            dgvVehOwnerList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle1.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            dgvVehOwnerList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dgvVehOwnerList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvVehOwnerList.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgvVehOwnerList.BackgroundColor = System.Drawing.Color.LavenderBlush;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle2.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            dgvVehOwnerList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dgvVehOwnerList.ColumnHeadersHeight = 30;
            dgvVehOwnerList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle3.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            dgvVehOwnerList.DefaultCellStyle = dataGridViewCellStyle3;
            dgvVehOwnerList.EnableHeadersVisualStyles = false;
            dgvVehOwnerList.Location = new System.Drawing.Point(847, 62);
            dgvVehOwnerList.Name = "dgvVehOwnerList";
            dgvVehOwnerList.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            dgvVehOwnerList.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dgvVehOwnerList.RowHeadersWidth = 20;
            dgvVehOwnerList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle5.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.False;
            dgvVehOwnerList.RowsDefaultCellStyle = dataGridViewCellStyle5;
            dgvVehOwnerList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvVehOwnerList.Size = new System.Drawing.Size(258, 8);
            dgvVehOwnerList.TabIndex = 387;
            dgvVehOwnerList.Visible = false;
            dgvVehOwnerList.DataBindingComplete += dgvVehOwnerList_DataBindingComplete;
            dgvVehOwnerList.KeyDown += dgvVehOwnerList_KeyDown;
            // 
            // dgvToLocation
            // 
            dgvToLocation.AllowUserToAddRows = false;
            dgvToLocation.AllowUserToDeleteRows = false;
            dgvToLocation.AllowUserToResizeRows = false;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle6.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.False;
            dgvToLocation.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            dgvToLocation.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvToLocation.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgvToLocation.BackgroundColor = System.Drawing.Color.MintCream;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle7.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            dgvToLocation.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            dgvToLocation.ColumnHeadersHeight = 30;
            dgvToLocation.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle8.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.False;
            dgvToLocation.DefaultCellStyle = dataGridViewCellStyle8;
            dgvToLocation.EnableHeadersVisualStyles = false;
            dgvToLocation.Location = new System.Drawing.Point(847, 50);
            dgvToLocation.Name = "dgvToLocation";
            dgvToLocation.ReadOnly = true;
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
            dgvToLocation.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            dgvToLocation.RowHeadersWidth = 20;
            dgvToLocation.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle10.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.WrapMode = DataGridViewTriState.False;
            dgvToLocation.RowsDefaultCellStyle = dataGridViewCellStyle10;
            dgvToLocation.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvToLocation.Size = new System.Drawing.Size(258, 8);
            dgvToLocation.TabIndex = 386;
            dgvToLocation.Visible = false;
            dgvToLocation.DataBindingComplete += dgvToLocation_DataBindingComplete;
            dgvToLocation.KeyDown += dgvToLocation_KeyDown;
            // 
            // dgvFromLocation
            // 
            dgvFromLocation.AllowUserToAddRows = false;
            dgvFromLocation.AllowUserToDeleteRows = false;
            dgvFromLocation.AllowUserToResizeRows = false;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle12.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.WrapMode = DataGridViewTriState.False;
            dgvFromLocation.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle12;
            dgvFromLocation.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvFromLocation.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgvFromLocation.BackgroundColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle13.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle13.WrapMode = DataGridViewTriState.True;
            dgvFromLocation.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            dgvFromLocation.ColumnHeadersHeight = 30;
            dgvFromLocation.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle14.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle14.WrapMode = DataGridViewTriState.False;
            dgvFromLocation.DefaultCellStyle = dataGridViewCellStyle14;
            dgvFromLocation.EnableHeadersVisualStyles = false;
            dgvFromLocation.Location = new System.Drawing.Point(847, 38);
            dgvFromLocation.Name = "dgvFromLocation";
            dgvFromLocation.ReadOnly = true;
            dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle15.WrapMode = DataGridViewTriState.True;
            dgvFromLocation.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            dgvFromLocation.RowHeadersWidth = 20;
            dgvFromLocation.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle16.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle16.WrapMode = DataGridViewTriState.False;
            dgvFromLocation.RowsDefaultCellStyle = dataGridViewCellStyle16;
            dgvFromLocation.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvFromLocation.Size = new System.Drawing.Size(258, 8);
            dgvFromLocation.TabIndex = 385;
            dgvFromLocation.Visible = false;
            dgvFromLocation.DataBindingComplete += dgvFromLocation_DataBindingComplete;
            dgvFromLocation.KeyDown += dgvFromLocation_KeyDown;
            // 
            // dgvDestinationList
            // 
            dgvDestinationList.AllowUserToAddRows = false;
            dgvDestinationList.AllowUserToDeleteRows = false;
            dgvDestinationList.AllowUserToResizeRows = false;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle17.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle17.WrapMode = DataGridViewTriState.False;
            dgvDestinationList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle17;
            dgvDestinationList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvDestinationList.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgvDestinationList.BackgroundColor = System.Drawing.Color.Thistle;
            dataGridViewCellStyle18.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle18.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle18.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle18.WrapMode = DataGridViewTriState.True;
            dgvDestinationList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle18;
            dgvDestinationList.ColumnHeadersHeight = 30;
            dgvDestinationList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle19.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle19.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle19.WrapMode = DataGridViewTriState.False;
            dgvDestinationList.DefaultCellStyle = dataGridViewCellStyle19;
            dgvDestinationList.EnableHeadersVisualStyles = false;
            dgvDestinationList.Location = new System.Drawing.Point(847, 74);
            dgvDestinationList.Name = "dgvDestinationList";
            dgvDestinationList.ReadOnly = true;
            dataGridViewCellStyle20.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle20.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle20.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle20.WrapMode = DataGridViewTriState.True;
            dgvDestinationList.RowHeadersDefaultCellStyle = dataGridViewCellStyle20;
            dgvDestinationList.RowHeadersWidth = 20;
            dgvDestinationList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle21.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle21.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle21.WrapMode = DataGridViewTriState.False;
            dgvDestinationList.RowsDefaultCellStyle = dataGridViewCellStyle21;
            dgvDestinationList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvDestinationList.Size = new System.Drawing.Size(258, 8);
            dgvDestinationList.TabIndex = 384;
            dgvDestinationList.Visible = false;
            dgvDestinationList.DataBindingComplete += dgvDestinationList_DataBindingComplete;
            dgvDestinationList.KeyDown += dgvDestinationList_KeyDown;
            // 
            // dgvSourceList
            // 
            dgvSourceList.AllowUserToAddRows = false;
            dgvSourceList.AllowUserToDeleteRows = false;
            dgvSourceList.AllowUserToResizeRows = false;
            dataGridViewCellStyle22.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle22.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle22.WrapMode = DataGridViewTriState.False;
            dgvSourceList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle22;
            dgvSourceList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvSourceList.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgvSourceList.BackgroundColor = System.Drawing.Color.Plum;
            dataGridViewCellStyle23.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.BackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle23.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle23.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle23.WrapMode = DataGridViewTriState.True;
            dgvSourceList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle23;
            dgvSourceList.ColumnHeadersHeight = 30;
            dgvSourceList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle24.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle24.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle24.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle24.WrapMode = DataGridViewTriState.False;
            dgvSourceList.DefaultCellStyle = dataGridViewCellStyle24;
            dgvSourceList.EnableHeadersVisualStyles = false;
            dgvSourceList.Location = new System.Drawing.Point(847, 28);
            dgvSourceList.Name = "dgvSourceList";
            dgvSourceList.ReadOnly = true;
            dataGridViewCellStyle25.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle25.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle25.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle25.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle25.WrapMode = DataGridViewTriState.True;
            dgvSourceList.RowHeadersDefaultCellStyle = dataGridViewCellStyle25;
            dgvSourceList.RowHeadersWidth = 20;
            dgvSourceList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle26.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle26.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle26.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle26.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle26.WrapMode = DataGridViewTriState.False;
            dgvSourceList.RowsDefaultCellStyle = dataGridViewCellStyle26;
            dgvSourceList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvSourceList.Size = new System.Drawing.Size(258, 7);
            dgvSourceList.TabIndex = 383;
            dgvSourceList.Visible = false;
            dgvSourceList.DataBindingComplete += dgvSourceList_DataBindingComplete;
            dgvSourceList.KeyDown += dgvSourceList_KeyDown;
            // 
            // CONSIGNMENTNOTEDETAIL
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(1136, 677);
            Controls.Add(dgvVehOwnerList);
            Controls.Add(dgvToLocation);
            Controls.Add(dgvFromLocation);
            Controls.Add(dgvDestinationList);
            Controls.Add(dgvSourceList);
            Controls.Add(label9);
            Controls.Add(txtCHALLANNO);
            Controls.Add(btnADD);
            Controls.Add(panel1);
            Controls.Add(txtREMARK);
            Controls.Add(label30);
            Controls.Add(label11);
            Controls.Add(txtGROSSWEIGHT);
            Controls.Add(label8);
            Controls.Add(txtFLAP);
            Controls.Add(label6);
            Controls.Add(txtTUBE);
            Controls.Add(label14);
            Controls.Add(txtTYRE);
            Controls.Add(label18);
            Controls.Add(txtINVOICEVALUE);
            Controls.Add(label17);
            Controls.Add(dateINVOICE);
            Controls.Add(label5);
            Controls.Add(txtINVOICENO);
            Controls.Add(txtCONSIGNEEID);
            Controls.Add(label10);
            Controls.Add(txtCONSIGNEENAME);
            Controls.Add(btnCLOSE);
            Controls.Add(btnDELETE);
            Controls.Add(btnRESET);
            Controls.Add(btnSAVE);
            Controls.Add(txtVEHICLENO);
            Controls.Add(label1);
            Controls.Add(dgvCONSIGNMENTNOTE);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(txtTOLOCATION);
            Controls.Add(label27);
            Controls.Add(cmbFIRM);
            Controls.Add(pbPRINT);
            Controls.Add(pbSHOW);
            Controls.Add(txtFROMLOCATION);
            Controls.Add(txtCONSIGNORID);
            Controls.Add(label7);
            Controls.Add(txtCONSIGNORNAME);
            Controls.Add(pbBILLHELP);
            Controls.Add(label42);
            Controls.Add(txtCNNO);
            Controls.Add(rbtnMODIFY);
            Controls.Add(rbtnNEW);
            Controls.Add(label2);
            Controls.Add(dateBill);
            Controls.Add(toolStrip1);
            Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            Name = "CONSIGNMENTNOTEDETAIL";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "CONSIGNMENT NOTE DETAIL";
            Load += CONSIGNMENTNOTEDETAIL_Load;
            KeyDown += CONSIGNMENTNOTEDETAIL_KeyDown;
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pbPRINT).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbSHOW).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbBILLHELP).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgvCONSIGNMENTNOTE).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgvVehOwnerList).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgvToLocation).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgvFromLocation).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgvDestinationList).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgvSourceList).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
