using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class MACHINEHIRINGBILL : Form
    {
        /// <summary>
        /// Designer layout; handlers named here must exist in the form's code.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle22 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle23 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle24 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle25 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle26 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle27 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MACHINEHIRINGBILL));
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.label27 = new Label();
            this.cmbFIRM = new ComboBox();
            this.txtBILLTOID = new TextBox();
            this.label7 = new Label();
            this.txtBILLTONAME = new TextBox();
            this.label42 = new Label();
            this.txtINVOICENO = new TextBox();
            this.rbtnMODIFY = new RadioButton();
            this.rbtnNEW = new RadioButton();
            this.dateBill = new DateTimePicker();
            this.txtDESCRIPTION = new TextBox();
            this.label32 = new Label();
            this.txtMACHINENAME = new TextBox();
            this.label1 = new Label();
            this.label10 = new Label();
            this.dateFrom = new DateTimePicker();
            this.label2 = new Label();
            this.dateTo = new DateTimePicker();
            this.txtMONTH = new TextBox();
            this.label6 = new Label();
            this.txtRATE = new TextBox();
            this.label3 = new Label();
            this.btnADD = new Button();
            this.panel1 = new Panel();
            this.txtNETAMOUNT = new TextBox();
            this.label34 = new Label();
            this.label31 = new Label();
            this.txtSETTREMARK = new TextBox();
            this.lblBankId = new Label();
            this.label30 = new Label();
            this.pbBANKHELP = new PictureBox();
            this.txtBANKNAME = new TextBox();
            this.label28 = new Label();
            this.dateCHEQUE = new DateTimePicker();
            this.txtCHEQUE = new TextBox();
            this.btnCLOSE = new Button();
            this.btnDELETE = new Button();
            this.btnRESET = new Button();
            this.btnSAVE = new Button();
            this.btnSETTADD = new Button();
            this.cmbSETTMODE = new ComboBox();
            this.txtSETTAMOUNT = new TextBox();
            this.dgvSETTMODE = new DataGridView();
            this.dataGridViewButtonColumn1 = new DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.Column27 = new DataGridViewTextBoxColumn();
            this.Column28 = new DataGridViewTextBoxColumn();
            this.Column29 = new DataGridViewTextBoxColumn();
            this.Column30 = new DataGridViewTextBoxColumn();
            this.Column31 = new DataGridViewTextBoxColumn();
            this.txtVEHICLENO = new TextBox();
            this.label4 = new Label();
            this.dgvBILL = new DataGridView();
            this.Column22 = new DataGridViewImageColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column35 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            this.Column26 = new DataGridViewTextBoxColumn();
            this.Column36 = new DataGridViewTextBoxColumn();
            this.Column33 = new DataGridViewTextBoxColumn();
            this.Column9 = new DataGridViewTextBoxColumn();
            this.Column10 = new DataGridViewTextBoxColumn();
            this.Column11 = new DataGridViewTextBoxColumn();
            this.Column8 = new DataGridViewTextBoxColumn();
            this.Column12 = new DataGridViewTextBoxColumn();
            this.Column13 = new DataGridViewTextBoxColumn();
            this.Column14 = new DataGridViewTextBoxColumn();
            this.Column15 = new DataGridViewTextBoxColumn();
            this.Column16 = new DataGridViewTextBoxColumn();
            this.Column17 = new DataGridViewTextBoxColumn();
            this.Column18 = new DataGridViewTextBoxColumn();
            this.Column19 = new DataGridViewTextBoxColumn();
            this.Column20 = new DataGridViewTextBoxColumn();
            this.Column21 = new DataGridViewTextBoxColumn();
            this.label12 = new Label();
            this.cmbTAX = new ComboBox();
            this.label5 = new Label();
            this.txtNONTAXAMT = new TextBox();
            this.txtTAXAMT = new TextBox();
            this.label14 = new Label();
            this.label13 = new Label();
            this.txtIGST = new TextBox();
            this.txtCGST = new TextBox();
            this.txtSGST = new TextBox();
            this.label17 = new Label();
            this.label16 = new Label();
            this.label15 = new Label();
            this.txtROUNDOFF = new TextBox();
            this.label23 = new Label();
            this.panel2 = new Panel();
            this.txtVEHICLETYPE = new TextBox();
            this.label8 = new Label();
            this.dgvVehOwnerList = new DataGridView();
            this.dgvBillToList = new DataGridView();
            this.pbBILLHELP = new PictureBox();
            this.pbPRINT = new PictureBox();
            this.pbSHOW = new PictureBox();
            this.cmbBILLTYPE = new ComboBox();
            this.label9 = new Label();
            this.label22 = new Label();
            this.label21 = new Label();
            this.label24 = new Label();
            this.label29 = new Label();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)this.pbBANKHELP).BeginInit();
            ((ISupportInitialize)this.dgvSETTMODE).BeginInit();
            ((ISupportInitialize)this.dgvBILL).BeginInit();
            ((ISupportInitialize)this.dgvVehOwnerList).BeginInit();
            ((ISupportInitialize)this.dgvBillToList).BeginInit();
            ((ISupportInitialize)this.pbBILLHELP).BeginInit();
            ((ISupportInitialize)this.pbPRINT).BeginInit();
            ((ISupportInitialize)this.pbSHOW).BeginInit();
            this.SuspendLayout();
            //
            // toolStrip1
            //
            this.toolStrip1.BackColor = Color.Green;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(1223, 25);
            this.toolStrip1.TabIndex = 28;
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
            this.toolStripNew.Click += new EventHandler(this.toolStripNew_Click);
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
            // label27
            //
            this.label27.AutoSize = true;
            this.label27.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = Color.Black;
            this.label27.Location = new Point(2, 59);
            this.label27.Name = "label27";
            this.label27.Size = new Size(49, 19);
            this.label27.TabIndex = 226;
            this.label27.Text = "FIRM";
            //
            // cmbFIRM
            //
            this.cmbFIRM.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbFIRM.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbFIRM.DisplayMember = "City_Name";
            this.cmbFIRM.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbFIRM.FormattingEnabled = true;
            this.cmbFIRM.Location = new Point(140, 56);
            this.cmbFIRM.Margin = new Padding(3, 4, 3, 4);
            this.cmbFIRM.MaxLength = 110;
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.Size = new Size(451, 27);
            this.cmbFIRM.TabIndex = 3;
            this.cmbFIRM.ValueMember = "City_Name";
            this.cmbFIRM.TextChanged += new EventHandler(this.cmbFIRM_TextChanged);
            this.cmbFIRM.KeyDown += new KeyEventHandler(this.cmbFIRM_KeyDown);
            this.cmbFIRM.KeyPress += new KeyPressEventHandler(this.cmbFIRM_KeyPress);
            //
            // txtBILLTOID
            //
            this.txtBILLTOID.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtBILLTOID.Location = new Point(140, 113);
            this.txtBILLTOID.MaxLength = 15;
            this.txtBILLTOID.Name = "txtBILLTOID";
            this.txtBILLTOID.Size = new Size(171, 26);
            this.txtBILLTOID.TabIndex = 7;
            this.txtBILLTOID.KeyDown += new KeyEventHandler(this.txtBILLTOID_KeyDown);
            this.txtBILLTOID.KeyPress += new KeyPressEventHandler(this.txtBILLTOID_KeyPress);
            this.txtBILLTOID.KeyUp += new KeyEventHandler(this.txtBILLTOID_KeyUp);
            this.txtBILLTOID.Leave += new EventHandler(this.txtBILLTOID_Leave);
            this.txtBILLTOID.PreviewKeyDown += new PreviewKeyDownEventHandler(this.txtBILLTOID_PreviewKeyDown);
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new Point(2, 115);
            this.label7.Name = "label7";
            this.label7.Size = new Size(68, 19);
            this.label7.TabIndex = 225;
            this.label7.Text = "BILL TO";
            //
            // txtBILLTONAME
            //
            this.txtBILLTONAME.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtBILLTONAME.Location = new Point(313, 113);
            this.txtBILLTONAME.MaxLength = 170;
            this.txtBILLTONAME.Name = "txtBILLTONAME";
            this.txtBILLTONAME.Size = new Size(278, 26);
            this.txtBILLTONAME.TabIndex = 8;
            this.txtBILLTONAME.KeyDown += new KeyEventHandler(this.txtBILLTONAME_KeyDown);
            this.txtBILLTONAME.KeyPress += new KeyPressEventHandler(this.txtBILLTONAME_KeyPress);
            //
            // label42
            //
            this.label42.AutoSize = true;
            this.label42.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label42.Location = new Point(2, 88);
            this.label42.Name = "label42";
            this.label42.Size = new Size(136, 19);
            this.label42.TabIndex = 224;
            this.label42.Text = "INVOICE NO. (F1)";
            //
            // txtINVOICENO
            //
            this.txtINVOICENO.CharacterCasing = CharacterCasing.Upper;
            this.txtINVOICENO.Enabled = false;
            this.txtINVOICENO.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtINVOICENO.Location = new Point(140, 85);
            this.txtINVOICENO.MaxLength = 22;
            this.txtINVOICENO.Name = "txtINVOICENO";
            this.txtINVOICENO.Size = new Size(172, 26);
            this.txtINVOICENO.TabIndex = 4;
            this.txtINVOICENO.TextChanged += new EventHandler(this.txtINVOICENO_TextChanged);
            this.txtINVOICENO.KeyPress += new KeyPressEventHandler(this.txtINVOICENO_KeyPress);
            //
            // rbtnMODIFY
            //
            this.rbtnMODIFY.AutoSize = true;
            this.rbtnMODIFY.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.rbtnMODIFY.Location = new Point(238, 28);
            this.rbtnMODIFY.Name = "rbtnMODIFY";
            this.rbtnMODIFY.Size = new Size(77, 22);
            this.rbtnMODIFY.TabIndex = 2;
            this.rbtnMODIFY.Text = "&MODIFY";
            this.rbtnMODIFY.UseVisualStyleBackColor = true;
            this.rbtnMODIFY.CheckedChanged += new EventHandler(this.rbtnMODIFY_CheckedChanged);
            //
            // rbtnNEW
            //
            this.rbtnNEW.AutoSize = true;
            this.rbtnNEW.Checked = true;
            this.rbtnNEW.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.rbtnNEW.Location = new Point(140, 28);
            this.rbtnNEW.Name = "rbtnNEW";
            this.rbtnNEW.Size = new Size(57, 22);
            this.rbtnNEW.TabIndex = 1;
            this.rbtnNEW.TabStop = true;
            this.rbtnNEW.Text = "&NEW";
            this.rbtnNEW.UseVisualStyleBackColor = true;
            this.rbtnNEW.CheckedChanged += new EventHandler(this.rbtnNEW_CheckedChanged);
            //
            // dateBill
            //
            this.dateBill.CustomFormat = "dd/MM/yyyy";
            this.dateBill.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dateBill.Format = DateTimePickerFormat.Custom;
            this.dateBill.Location = new Point(460, 85);
            this.dateBill.Name = "dateBill";
            this.dateBill.Size = new Size(131, 26);
            this.dateBill.TabIndex = 5;
            //
            // txtDESCRIPTION
            //
            this.txtDESCRIPTION.CharacterCasing = CharacterCasing.Upper;
            this.txtDESCRIPTION.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDESCRIPTION.Location = new Point(228, 179);
            this.txtDESCRIPTION.MaxLength = 45;
            this.txtDESCRIPTION.Name = "txtDESCRIPTION";
            this.txtDESCRIPTION.Size = new Size(424, 26);
            this.txtDESCRIPTION.TabIndex = 10;
            //
            // label32
            //
            this.label32.AutoSize = true;
            this.label32.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new Point(224, 157);
            this.label32.Name = "label32";
            this.label32.Size = new Size(95, 19);
            this.label32.TabIndex = 239;
            this.label32.Text = "Description";
            //
            // txtMACHINENAME
            //
            this.txtMACHINENAME.CharacterCasing = CharacterCasing.Upper;
            this.txtMACHINENAME.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtMACHINENAME.Location = new Point(5, 179);
            this.txtMACHINENAME.MaxLength = 25;
            this.txtMACHINENAME.Name = "txtMACHINENAME";
            this.txtMACHINENAME.Size = new Size(221, 26);
            this.txtMACHINENAME.TabIndex = 9;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(1, 157);
            this.label1.Name = "label1";
            this.label1.Size = new Size(119, 19);
            this.label1.TabIndex = 238;
            this.label1.Text = "Machine Name";
            //
            // label10
            //
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new Point(207, 211);
            this.label10.Name = "label10";
            this.label10.Size = new Size(80, 17);
            this.label10.TabIndex = 279;
            this.label10.Text = "From Date";
            //
            // dateFrom
            //
            this.dateFrom.CustomFormat = "dd/MM/yyyy";
            this.dateFrom.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dateFrom.Format = DateTimePickerFormat.Custom;
            this.dateFrom.Location = new Point(209, 232);
            this.dateFrom.Name = "dateFrom";
            this.dateFrom.Size = new Size(125, 26);
            this.dateFrom.TabIndex = 13;
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(334, 211);
            this.label2.Name = "label2";
            this.label2.Size = new Size(61, 17);
            this.label2.TabIndex = 281;
            this.label2.Text = "To Date";
            //
            // dateTo
            //
            this.dateTo.CustomFormat = "dd/MM/yyyy";
            this.dateTo.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dateTo.Format = DateTimePickerFormat.Custom;
            this.dateTo.Location = new Point(336, 232);
            this.dateTo.Name = "dateTo";
            this.dateTo.Size = new Size(125, 26);
            this.dateTo.TabIndex = 14;
            //
            // txtMONTH
            //
            this.txtMONTH.CharacterCasing = CharacterCasing.Upper;
            this.txtMONTH.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtMONTH.Location = new Point(463, 232);
            this.txtMONTH.MaxLength = 15;
            this.txtMONTH.Name = "txtMONTH";
            this.txtMONTH.Size = new Size(67, 26);
            this.txtMONTH.TabIndex = 15;
            this.txtMONTH.TextAlign = HorizontalAlignment.Right;
            this.txtMONTH.KeyPress += new KeyPressEventHandler(this.txtMONTH_KeyPress);
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new Point(459, 210);
            this.label6.Name = "label6";
            this.label6.Size = new Size(65, 19);
            this.label6.TabIndex = 283;
            this.label6.Text = "Months";
            //
            // txtRATE
            //
            this.txtRATE.CharacterCasing = CharacterCasing.Upper;
            this.txtRATE.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtRATE.Location = new Point(532, 232);
            this.txtRATE.MaxLength = 15;
            this.txtRATE.Name = "txtRATE";
            this.txtRATE.Size = new Size(117, 26);
            this.txtRATE.TabIndex = 16;
            this.txtRATE.TextAlign = HorizontalAlignment.Right;
            this.txtRATE.KeyPress += new KeyPressEventHandler(this.txtRATE_KeyPress);
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(528, 210);
            this.label3.Name = "label3";
            this.label3.Size = new Size(100, 19);
            this.label3.TabIndex = 285;
            this.label3.Text = "Rate/Month";
            //
            // btnADD
            //
            this.btnADD.BackColor = Color.FromArgb(255, 224, 192);
            this.btnADD.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnADD.Location = new Point(734, 229);
            this.btnADD.Name = "btnADD";
            this.btnADD.Size = new Size(62, 32);
            this.btnADD.TabIndex = 18;
            this.btnADD.Text = "ADD";
            this.btnADD.UseVisualStyleBackColor = false;
            this.btnADD.Click += new EventHandler(this.btnADD_Click);
            //
            // panel1
            //
            this.panel1.BackColor = Color.FromArgb(0, 0, 192);
            this.panel1.Location = new Point(3, 145);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(848, 3);
            this.panel1.TabIndex = 287;
            //
            // txtNETAMOUNT
            //
            this.txtNETAMOUNT.Enabled = false;
            this.txtNETAMOUNT.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtNETAMOUNT.Location = new Point(1074, 196);
            this.txtNETAMOUNT.MaxLength = 13;
            this.txtNETAMOUNT.Name = "txtNETAMOUNT";
            this.txtNETAMOUNT.Size = new Size(145, 26);
            this.txtNETAMOUNT.TabIndex = 26;
            this.txtNETAMOUNT.TabStop = false;
            this.txtNETAMOUNT.TextAlign = HorizontalAlignment.Right;
            //
            // label34
            //
            this.label34.AutoSize = true;
            this.label34.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label34.ForeColor = Color.DarkMagenta;
            this.label34.Location = new Point(964, 199);
            this.label34.Name = "label34";
            this.label34.Size = new Size(105, 19);
            this.label34.TabIndex = 289;
            this.label34.Text = "NET AMOUNT";
            //
            // label31
            //
            this.label31.AutoSize = true;
            this.label31.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new Point(849, 333);
            this.label31.Name = "label31";
            this.label31.Size = new Size(111, 19);
            this.label31.TabIndex = 310;
            this.label31.Text = "SETT. REMARK";
            //
            // txtSETTREMARK
            //
            this.txtSETTREMARK.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtSETTREMARK.Location = new Point(969, 330);
            this.txtSETTREMARK.MaxLength = 55;
            this.txtSETTREMARK.Name = "txtSETTREMARK";
            this.txtSETTREMARK.Size = new Size(190, 26);
            this.txtSETTREMARK.TabIndex = 32;
            //
            // lblBankId
            //
            this.lblBankId.AutoSize = true;
            this.lblBankId.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblBankId.ForeColor = Color.FromArgb(192, 64, 0);
            this.lblBankId.Location = new Point(1073, 280);
            this.lblBankId.Name = "lblBankId";
            this.lblBankId.Size = new Size(14, 18);
            this.lblBankId.TabIndex = 309;
            this.lblBankId.Text = "  ";
            //
            // label30
            //
            this.label30.AutoSize = true;
            this.label30.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new Point(965, 280);
            this.label30.Name = "label30";
            this.label30.Size = new Size(109, 19);
            this.label30.TabIndex = 308;
            this.label30.Text = "BANK ID(F10)";
            //
            // pbBANKHELP
            //
            this.pbBANKHELP.Enabled = false;
            this.pbBANKHELP.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbBANKHELP.Location = new Point(1160, 303);
            this.pbBANKHELP.Name = "pbBANKHELP";
            this.pbBANKHELP.Size = new Size(24, 23);
            this.pbBANKHELP.TabIndex = 307;
            this.pbBANKHELP.TabStop = false;
            this.pbBANKHELP.Click += new EventHandler(this.pbBANKHELP_Click);
            //
            // txtBANKNAME
            //
            this.txtBANKNAME.Enabled = false;
            this.txtBANKNAME.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtBANKNAME.Location = new Point(969, 302);
            this.txtBANKNAME.MaxLength = 180;
            this.txtBANKNAME.Name = "txtBANKNAME";
            this.txtBANKNAME.Size = new Size(190, 26);
            this.txtBANKNAME.TabIndex = 31;
            //
            // label28
            //
            this.label28.AutoSize = true;
            this.label28.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new Point(849, 281);
            this.label28.Name = "label28";
            this.label28.Size = new Size(109, 19);
            this.label28.TabIndex = 306;
            this.label28.Text = "CHEQUE DATE";
            //
            // dateCHEQUE
            //
            this.dateCHEQUE.CustomFormat = "dd/MM/yyyy";
            this.dateCHEQUE.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dateCHEQUE.Format = DateTimePickerFormat.Custom;
            this.dateCHEQUE.Location = new Point(853, 302);
            this.dateCHEQUE.Name = "dateCHEQUE";
            this.dateCHEQUE.Size = new Size(114, 26);
            this.dateCHEQUE.TabIndex = 30;
            //
            // txtCHEQUE
            //
            this.txtCHEQUE.Enabled = false;
            this.txtCHEQUE.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCHEQUE.Location = new Point(1088, 254);
            this.txtCHEQUE.MaxLength = 11;
            this.txtCHEQUE.Name = "txtCHEQUE";
            this.txtCHEQUE.Size = new Size(128, 26);
            this.txtCHEQUE.TabIndex = 29;
            //
            // btnCLOSE
            //
            this.btnCLOSE.BackColor = SystemColors.ButtonHighlight;
            this.btnCLOSE.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new Point(1131, 477);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new Size(85, 44);
            this.btnCLOSE.TabIndex = 38;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new EventHandler(this.btnCLOSE_Click);
            //
            // btnDELETE
            //
            this.btnDELETE.BackColor = SystemColors.ButtonHighlight;
            this.btnDELETE.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnDELETE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.delete;
            this.btnDELETE.ImageAlign = ContentAlignment.TopCenter;
            this.btnDELETE.Location = new Point(1047, 477);
            this.btnDELETE.Name = "btnDELETE";
            this.btnDELETE.Size = new Size(85, 44);
            this.btnDELETE.TabIndex = 37;
            this.btnDELETE.Text = "DELETE";
            this.btnDELETE.TextAlign = ContentAlignment.BottomCenter;
            this.btnDELETE.UseVisualStyleBackColor = false;
            this.btnDELETE.Click += new EventHandler(this.btnDELETE_Click);
            //
            // btnRESET
            //
            this.btnRESET.BackColor = SystemColors.ButtonHighlight;
            this.btnRESET.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnRESET.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.refresh;
            this.btnRESET.ImageAlign = ContentAlignment.TopCenter;
            this.btnRESET.Location = new Point(963, 477);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Size = new Size(85, 44);
            this.btnRESET.TabIndex = 36;
            this.btnRESET.Text = "RESET";
            this.btnRESET.TextAlign = ContentAlignment.BottomCenter;
            this.btnRESET.UseVisualStyleBackColor = false;
            this.btnRESET.Click += new EventHandler(this.btnRESET_Click);
            //
            // btnSAVE
            //
            this.btnSAVE.BackColor = SystemColors.ButtonHighlight;
            this.btnSAVE.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSAVE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.save;
            this.btnSAVE.ImageAlign = ContentAlignment.TopCenter;
            this.btnSAVE.Location = new Point(879, 477);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new Size(85, 44);
            this.btnSAVE.TabIndex = 35;
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.TextAlign = ContentAlignment.BottomCenter;
            this.btnSAVE.UseVisualStyleBackColor = false;
            this.btnSAVE.Click += new EventHandler(this.btnSAVE_Click);
            //
            // btnSETTADD
            //
            this.btnSETTADD.BackColor = Color.Purple;
            this.btnSETTADD.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSETTADD.ForeColor = Color.Yellow;
            this.btnSETTADD.Location = new Point(1160, 327);
            this.btnSETTADD.Name = "btnSETTADD";
            this.btnSETTADD.Size = new Size(57, 31);
            this.btnSETTADD.TabIndex = 33;
            this.btnSETTADD.Text = "ADD";
            this.btnSETTADD.UseVisualStyleBackColor = false;
            this.btnSETTADD.Click += new EventHandler(this.btnSETTADD_Click);
            //
            // cmbSETTMODE
            //
            this.cmbSETTMODE.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cmbSETTMODE.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbSETTMODE.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbSETTMODE.FormattingEnabled = true;
            this.cmbSETTMODE.Location = new Point(853, 254);
            this.cmbSETTMODE.Name = "cmbSETTMODE";
            this.cmbSETTMODE.Size = new Size(111, 26);
            this.cmbSETTMODE.TabIndex = 27;
            //
            // txtSETTAMOUNT
            //
            this.txtSETTAMOUNT.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtSETTAMOUNT.Location = new Point(966, 254);
            this.txtSETTAMOUNT.MaxLength = 13;
            this.txtSETTAMOUNT.Name = "txtSETTAMOUNT";
            this.txtSETTAMOUNT.Size = new Size(120, 26);
            this.txtSETTAMOUNT.TabIndex = 28;
            this.txtSETTAMOUNT.TextAlign = HorizontalAlignment.Right;
            this.txtSETTAMOUNT.KeyPress += new KeyPressEventHandler(this.txtSETTAMOUNT_KeyPress);
            //
            // dgvSETTMODE
            //
            this.dgvSETTMODE.AllowUserToAddRows = false;
            this.dgvSETTMODE.AllowUserToDeleteRows = false;
            this.dgvSETTMODE.AllowUserToResizeRows = false;
            dataGridViewCellStyle15.BackColor = Color.NavajoWhite;
            this.dgvSETTMODE.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle15;
            this.dgvSETTMODE.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvSETTMODE.BackgroundColor = Color.FromArgb(255, 255, 192);
            dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = Color.FromArgb(255, 224, 192);
            dataGridViewCellStyle16.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle16.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle16.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = DataGridViewTriState.True;
            this.dgvSETTMODE.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle16;
            this.dgvSETTMODE.ColumnHeadersHeight = 28;
            this.dgvSETTMODE.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSETTMODE.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewButtonColumn1,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.Column27,
            this.Column28,
            this.Column29,
            this.Column30,
            this.Column31});
            dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = Color.White;
            dataGridViewCellStyle17.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle17.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle17.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle17.WrapMode = DataGridViewTriState.False;
            this.dgvSETTMODE.DefaultCellStyle = dataGridViewCellStyle17;
            this.dgvSETTMODE.EnableHeadersVisualStyles = false;
            this.dgvSETTMODE.Location = new Point(853, 358);
            this.dgvSETTMODE.Name = "dgvSETTMODE";
            this.dgvSETTMODE.RowHeadersWidth = 15;
            this.dgvSETTMODE.RowTemplate.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgvSETTMODE.Size = new Size(363, 114);
            this.dgvSETTMODE.TabIndex = 34;
            this.dgvSETTMODE.TabStop = false;
            this.dgvSETTMODE.CellContentClick += new DataGridViewCellEventHandler(this.dgvSETTMODE_CellContentClick);
            this.dgvSETTMODE.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgvSETTMODE_DataBindingComplete);
            //
            // dataGridViewButtonColumn1
            //
            this.dataGridViewButtonColumn1.HeaderText = "REMOVE";
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.ReadOnly = true;
            this.dataGridViewButtonColumn1.Resizable = DataGridViewTriState.True;
            this.dataGridViewButtonColumn1.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn1.Text = "REMOVE";
            this.dataGridViewButtonColumn1.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn1.Width = 60;
            //
            // dataGridViewTextBoxColumn1
            //
            this.dataGridViewTextBoxColumn1.HeaderText = "SETT. MODE";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 105;
            //
            // dataGridViewTextBoxColumn2
            //
            this.dataGridViewTextBoxColumn2.HeaderText = "AMOUNT";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 80;
            //
            // Column27
            //
            this.Column27.HeaderText = "CHEQUE";
            this.Column27.Name = "Column27";
            this.Column27.ReadOnly = true;
            //
            // Column28
            //
            this.Column28.HeaderText = "CHEQUE DATE";
            this.Column28.Name = "Column28";
            this.Column28.ReadOnly = true;
            //
            // Column29
            //
            this.Column29.HeaderText = "BANK ID";
            this.Column29.Name = "Column29";
            this.Column29.ReadOnly = true;
            this.Column29.Width = 70;
            //
            // Column30
            //
            this.Column30.HeaderText = "BANK NAME";
            this.Column30.Name = "Column30";
            this.Column30.ReadOnly = true;
            this.Column30.Width = 180;
            //
            // Column31
            //
            this.Column31.HeaderText = "REMARK";
            this.Column31.Name = "Column31";
            this.Column31.ReadOnly = true;
            this.Column31.Visible = false;
            //
            // txtVEHICLENO
            //
            this.txtVEHICLENO.CharacterCasing = CharacterCasing.Upper;
            this.txtVEHICLENO.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtVEHICLENO.Location = new Point(654, 179);
            this.txtVEHICLENO.MaxLength = 25;
            this.txtVEHICLENO.Name = "txtVEHICLENO";
            this.txtVEHICLENO.Size = new Size(142, 26);
            this.txtVEHICLENO.TabIndex = 11;
            this.txtVEHICLENO.KeyDown += new KeyEventHandler(this.txtVEHICLENO_KeyDown);
            this.txtVEHICLENO.KeyPress += new KeyPressEventHandler(this.txtVEHICLENO_KeyPress);
            this.txtVEHICLENO.KeyUp += new KeyEventHandler(this.txtVEHICLENO_KeyUp);
            this.txtVEHICLENO.Leave += new EventHandler(this.txtVEHICLENO_Leave);
            this.txtVEHICLENO.PreviewKeyDown += new PreviewKeyDownEventHandler(this.txtVEHICLENO_PreviewKeyDown);
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(650, 157);
            this.label4.Name = "label4";
            this.label4.Size = new Size(94, 19);
            this.label4.TabIndex = 312;
            this.label4.Text = "Vehicle No. ";
            //
            // dgvBILL
            //
            this.dgvBILL.AllowUserToAddRows = false;
            this.dgvBILL.AllowUserToDeleteRows = false;
            this.dgvBILL.AllowUserToResizeRows = false;
            this.dgvBILL.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvBILL.BackgroundColor = Color.Beige;
            this.dgvBILL.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBILL.Columns.AddRange(new DataGridViewColumn[] {
            this.Column22,
            this.Column3,
            this.Column1,
            this.Column35,
            this.Column2,
            this.Column5,
            this.Column7,
            this.Column26,
            this.Column36,
            this.Column33,
            this.Column9,
            this.Column10,
            this.Column11,
            this.Column8,
            this.Column12,
            this.Column13,
            this.Column14,
            this.Column15,
            this.Column16,
            this.Column17,
            this.Column18,
            this.Column19,
            this.Column20,
            this.Column21});
            this.dgvBILL.Location = new Point(5, 264);
            this.dgvBILL.Name = "dgvBILL";
            this.dgvBILL.RowHeadersWidth = 20;
            this.dgvBILL.RowTemplate.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgvBILL.Size = new Size(842, 259);
            this.dgvBILL.TabIndex = 19;
            this.dgvBILL.TabStop = false;
            this.dgvBILL.CellClick += new DataGridViewCellEventHandler(this.dgvBILL_CellClick);
            this.dgvBILL.CellContentClick += new DataGridViewCellEventHandler(this.dgvBILL_CellContentClick);
            this.dgvBILL.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgvBILL_DataBindingComplete);
            //
            // Column22
            //
            this.Column22.HeaderText = "Remove";
            this.Column22.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.delete_dgv_icon;
            this.Column22.Name = "Column22";
            this.Column22.Width = 60;
            //
            // Column3
            //
            this.Column3.HeaderText = "TH Id";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Visible = false;
            //
            // Column1
            //
            this.Column1.HeaderText = "Machine Name";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            //
            // Column35
            //
            this.Column35.HeaderText = "Description";
            this.Column35.Name = "Column35";
            this.Column35.ReadOnly = true;
            this.Column35.Width = 120;
            //
            // Column2
            //
            this.Column2.HeaderText = "Vehicle No.";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 85;
            //
            // Column5
            //
            this.Column5.HeaderText = "Vehicle Type";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Visible = false;
            //
            // Column7
            //
            this.Column7.HeaderText = "From Date";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 80;
            //
            // Column26
            //
            this.Column26.HeaderText = "To Date";
            this.Column26.Name = "Column26";
            this.Column26.ReadOnly = true;
            this.Column26.Width = 80;
            //
            // Column36
            //
            this.Column36.HeaderText = "Months";
            this.Column36.Name = "Column36";
            this.Column36.ReadOnly = true;
            this.Column36.Width = 65;
            //
            // Column33
            //
            this.Column33.HeaderText = "Rate/Month";
            this.Column33.Name = "Column33";
            this.Column33.ReadOnly = true;
            this.Column33.Width = 85;
            //
            // Column9
            //
            this.Column9.HeaderText = "GST / IGST";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Width = 50;
            //
            // Column10
            //
            this.Column10.HeaderText = "Disc.(%)";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Visible = false;
            this.Column10.Width = 60;
            //
            // Column11
            //
            this.Column11.HeaderText = "Disc.(Amt.)";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            this.Column11.Visible = false;
            this.Column11.Width = 80;
            //
            // Column8
            //
            this.Column8.HeaderText = "Amount";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 75;
            //
            // Column12
            //
            this.Column12.HeaderText = "Tax";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            this.Column12.Visible = false;
            this.Column12.Width = 80;
            //
            // Column13
            //
            this.Column13.HeaderText = "Tax. Amt.";
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            this.Column13.Visible = false;
            this.Column13.Width = 80;
            //
            // Column14
            //
            this.Column14.HeaderText = "Non. Tax. Amt.";
            this.Column14.Name = "Column14";
            this.Column14.ReadOnly = true;
            this.Column14.Visible = false;
            this.Column14.Width = 85;
            //
            // Column15
            //
            this.Column15.HeaderText = "Tax(%)";
            this.Column15.Name = "Column15";
            this.Column15.ReadOnly = true;
            this.Column15.Visible = false;
            //
            // Column16
            //
            this.Column16.HeaderText = "SGST(%)";
            this.Column16.Name = "Column16";
            this.Column16.ReadOnly = true;
            this.Column16.Visible = false;
            //
            // Column17
            //
            this.Column17.HeaderText = "SGST(Amt.)";
            this.Column17.Name = "Column17";
            this.Column17.ReadOnly = true;
            this.Column17.Visible = false;
            //
            // Column18
            //
            this.Column18.HeaderText = "CGST(%)";
            this.Column18.Name = "Column18";
            this.Column18.ReadOnly = true;
            this.Column18.Visible = false;
            //
            // Column19
            //
            this.Column19.HeaderText = "CGST(Amt.)";
            this.Column19.Name = "Column19";
            this.Column19.ReadOnly = true;
            this.Column19.Visible = false;
            //
            // Column20
            //
            this.Column20.HeaderText = "Cess(%)";
            this.Column20.Name = "Column20";
            this.Column20.ReadOnly = true;
            this.Column20.Visible = false;
            //
            // Column21
            //
            this.Column21.HeaderText = "Cess Amt.";
            this.Column21.Name = "Column21";
            this.Column21.ReadOnly = true;
            this.Column21.Visible = false;
            //
            // label12
            //
            this.label12.AutoSize = true;
            this.label12.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new Point(647, 210);
            this.label12.Name = "label12";
            this.label12.Size = new Size(35, 19);
            this.label12.TabIndex = 315;
            this.label12.Text = "Tax";
            //
            // cmbTAX
            //
            this.cmbTAX.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbTAX.FormattingEnabled = true;
            this.cmbTAX.Location = new Point(651, 232);
            this.cmbTAX.Name = "cmbTAX";
            this.cmbTAX.Size = new Size(78, 25);
            this.cmbTAX.TabIndex = 17;
            this.cmbTAX.KeyDown += new KeyEventHandler(this.cmbTAX_KeyDown);
            this.cmbTAX.KeyPress += new KeyPressEventHandler(this.cmbTAX_KeyPress);
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new Point(408, 89);
            this.label5.Name = "label5";
            this.label5.Size = new Size(46, 17);
            this.label5.TabIndex = 316;
            this.label5.Text = "DATE";
            //
            // txtNONTAXAMT
            //
            this.txtNONTAXAMT.Enabled = false;
            this.txtNONTAXAMT.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtNONTAXAMT.Location = new Point(1074, 56);
            this.txtNONTAXAMT.MaxLength = 13;
            this.txtNONTAXAMT.Name = "txtNONTAXAMT";
            this.txtNONTAXAMT.Size = new Size(145, 26);
            this.txtNONTAXAMT.TabIndex = 21;
            this.txtNONTAXAMT.TabStop = false;
            this.txtNONTAXAMT.TextAlign = HorizontalAlignment.Right;
            //
            // txtTAXAMT
            //
            this.txtTAXAMT.Enabled = false;
            this.txtTAXAMT.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTAXAMT.Location = new Point(1074, 28);
            this.txtTAXAMT.MaxLength = 13;
            this.txtTAXAMT.Name = "txtTAXAMT";
            this.txtTAXAMT.Size = new Size(145, 26);
            this.txtTAXAMT.TabIndex = 20;
            this.txtTAXAMT.TabStop = false;
            this.txtTAXAMT.TextAlign = HorizontalAlignment.Right;
            //
            // label14
            //
            this.label14.AutoSize = true;
            this.label14.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = Color.DarkMagenta;
            this.label14.Location = new Point(922, 60);
            this.label14.Name = "label14";
            this.label14.Size = new Size(147, 19);
            this.label14.TabIndex = 320;
            this.label14.Text = "NON TAXABLE AMT.";
            //
            // label13
            //
            this.label13.AutoSize = true;
            this.label13.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = Color.DarkMagenta;
            this.label13.Location = new Point(958, 31);
            this.label13.Name = "label13";
            this.label13.Size = new Size(111, 19);
            this.label13.TabIndex = 319;
            this.label13.Text = "TAXABLE AMT.";
            //
            // txtIGST
            //
            this.txtIGST.Enabled = false;
            this.txtIGST.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtIGST.Location = new Point(1074, 140);
            this.txtIGST.MaxLength = 13;
            this.txtIGST.Name = "txtIGST";
            this.txtIGST.Size = new Size(145, 26);
            this.txtIGST.TabIndex = 24;
            this.txtIGST.TabStop = false;
            this.txtIGST.TextAlign = HorizontalAlignment.Right;
            //
            // txtCGST
            //
            this.txtCGST.Enabled = false;
            this.txtCGST.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCGST.Location = new Point(1074, 112);
            this.txtCGST.MaxLength = 13;
            this.txtCGST.Name = "txtCGST";
            this.txtCGST.Size = new Size(145, 26);
            this.txtCGST.TabIndex = 23;
            this.txtCGST.TabStop = false;
            this.txtCGST.TextAlign = HorizontalAlignment.Right;
            //
            // txtSGST
            //
            this.txtSGST.Enabled = false;
            this.txtSGST.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtSGST.Location = new Point(1074, 84);
            this.txtSGST.MaxLength = 13;
            this.txtSGST.Name = "txtSGST";
            this.txtSGST.Size = new Size(145, 26);
            this.txtSGST.TabIndex = 22;
            this.txtSGST.TabStop = false;
            this.txtSGST.TextAlign = HorizontalAlignment.Right;
            //
            // label17
            //
            this.label17.AutoSize = true;
            this.label17.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = Color.DarkMagenta;
            this.label17.Location = new Point(1028, 143);
            this.label17.Name = "label17";
            this.label17.Size = new Size(41, 19);
            this.label17.TabIndex = 326;
            this.label17.Text = "IGST";
            //
            // label16
            //
            this.label16.AutoSize = true;
            this.label16.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = Color.DarkMagenta;
            this.label16.Location = new Point(1024, 116);
            this.label16.Name = "label16";
            this.label16.Size = new Size(45, 19);
            this.label16.TabIndex = 325;
            this.label16.Text = "CGST";
            //
            // label15
            //
            this.label15.AutoSize = true;
            this.label15.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = Color.DarkMagenta;
            this.label15.Location = new Point(1025, 88);
            this.label15.Name = "label15";
            this.label15.Size = new Size(44, 19);
            this.label15.TabIndex = 324;
            this.label15.Text = "SGST";
            //
            // txtROUNDOFF
            //
            this.txtROUNDOFF.Enabled = false;
            this.txtROUNDOFF.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtROUNDOFF.Location = new Point(1074, 168);
            this.txtROUNDOFF.MaxLength = 13;
            this.txtROUNDOFF.Name = "txtROUNDOFF";
            this.txtROUNDOFF.Size = new Size(145, 26);
            this.txtROUNDOFF.TabIndex = 25;
            this.txtROUNDOFF.TabStop = false;
            this.txtROUNDOFF.TextAlign = HorizontalAlignment.Right;
            //
            // label23
            //
            this.label23.AutoSize = true;
            this.label23.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = Color.DarkMagenta;
            this.label23.Location = new Point(976, 171);
            this.label23.Name = "label23";
            this.label23.Size = new Size(93, 19);
            this.label23.TabIndex = 328;
            this.label23.Text = "ROUND OFF";
            //
            // panel2
            //
            this.panel2.BackColor = Color.Purple;
            this.panel2.Location = new Point(850, 229);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(368, 3);
            this.panel2.TabIndex = 329;
            //
            // txtVEHICLETYPE
            //
            this.txtVEHICLETYPE.CharacterCasing = CharacterCasing.Upper;
            this.txtVEHICLETYPE.Enabled = false;
            this.txtVEHICLETYPE.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtVEHICLETYPE.Location = new Point(6, 232);
            this.txtVEHICLETYPE.MaxLength = 25;
            this.txtVEHICLETYPE.Name = "txtVEHICLETYPE";
            this.txtVEHICLETYPE.Size = new Size(201, 26);
            this.txtVEHICLETYPE.TabIndex = 12;
            //
            // label8
            //
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new Point(2, 209);
            this.label8.Name = "label8";
            this.label8.Size = new Size(102, 19);
            this.label8.TabIndex = 331;
            this.label8.Text = "Vehicle Type";
            //
            // dgvVehOwnerList
            //
            this.dgvVehOwnerList.AllowUserToAddRows = false;
            this.dgvVehOwnerList.AllowUserToDeleteRows = false;
            this.dgvVehOwnerList.AllowUserToResizeRows = false;
            dataGridViewCellStyle18.BackColor = Color.AliceBlue;
            dataGridViewCellStyle18.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle18.SelectionBackColor = Color.Black;
            dataGridViewCellStyle18.SelectionForeColor = Color.White;
            dataGridViewCellStyle18.WrapMode = DataGridViewTriState.False;
            this.dgvVehOwnerList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle18;
            this.dgvVehOwnerList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvVehOwnerList.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvVehOwnerList.BackgroundColor = Color.LavenderBlush;
            dataGridViewCellStyle19.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = Color.PaleTurquoise;
            dataGridViewCellStyle19.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle19.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle19.SelectionBackColor = Color.FromArgb(255, 255, 192);
            dataGridViewCellStyle19.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle19.WrapMode = DataGridViewTriState.True;
            this.dgvVehOwnerList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle19;
            this.dgvVehOwnerList.ColumnHeadersHeight = 30;
            this.dgvVehOwnerList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle20.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = Color.Bisque;
            dataGridViewCellStyle20.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle20.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle20.SelectionBackColor = Color.Black;
            dataGridViewCellStyle20.SelectionForeColor = Color.White;
            dataGridViewCellStyle20.WrapMode = DataGridViewTriState.False;
            this.dgvVehOwnerList.DefaultCellStyle = dataGridViewCellStyle20;
            this.dgvVehOwnerList.EnableHeadersVisualStyles = false;
            this.dgvVehOwnerList.Location = new Point(655, 41);
            this.dgvVehOwnerList.Name = "dgvVehOwnerList";
            this.dgvVehOwnerList.ReadOnly = true;
            dataGridViewCellStyle21.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = SystemColors.Control;
            dataGridViewCellStyle21.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle21.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle21.SelectionBackColor = Color.Black;
            dataGridViewCellStyle21.SelectionForeColor = Color.White;
            dataGridViewCellStyle21.WrapMode = DataGridViewTriState.True;
            this.dgvVehOwnerList.RowHeadersDefaultCellStyle = dataGridViewCellStyle21;
            this.dgvVehOwnerList.RowHeadersWidth = 20;
            this.dgvVehOwnerList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle22.BackColor = Color.Bisque;
            dataGridViewCellStyle22.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle22.SelectionBackColor = Color.Black;
            dataGridViewCellStyle22.SelectionForeColor = Color.White;
            dataGridViewCellStyle22.WrapMode = DataGridViewTriState.False;
            this.dgvVehOwnerList.RowsDefaultCellStyle = dataGridViewCellStyle22;
            this.dgvVehOwnerList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvVehOwnerList.Size = new Size(197, 4);
            this.dgvVehOwnerList.TabIndex = 332;
            this.dgvVehOwnerList.Visible = false;
            this.dgvVehOwnerList.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgvVehOwnerList_DataBindingComplete);
            this.dgvVehOwnerList.KeyDown += new KeyEventHandler(this.dgvVehOwnerList_KeyDown);
            //
            // dgvBillToList
            //
            this.dgvBillToList.AllowUserToAddRows = false;
            this.dgvBillToList.AllowUserToDeleteRows = false;
            this.dgvBillToList.AllowUserToResizeRows = false;
            dataGridViewCellStyle23.BackColor = Color.AliceBlue;
            dataGridViewCellStyle23.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle23.SelectionBackColor = Color.Black;
            dataGridViewCellStyle23.SelectionForeColor = Color.White;
            dataGridViewCellStyle23.WrapMode = DataGridViewTriState.False;
            this.dgvBillToList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle23;
            this.dgvBillToList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvBillToList.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvBillToList.BackgroundColor = Color.AliceBlue;
            dataGridViewCellStyle24.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = Color.PaleTurquoise;
            dataGridViewCellStyle24.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle24.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle24.SelectionBackColor = Color.FromArgb(255, 255, 192);
            dataGridViewCellStyle24.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle24.WrapMode = DataGridViewTriState.True;
            this.dgvBillToList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle24;
            this.dgvBillToList.ColumnHeadersHeight = 30;
            this.dgvBillToList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle25.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle25.BackColor = Color.Bisque;
            dataGridViewCellStyle25.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle25.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle25.SelectionBackColor = Color.Black;
            dataGridViewCellStyle25.SelectionForeColor = Color.White;
            dataGridViewCellStyle25.WrapMode = DataGridViewTriState.False;
            this.dgvBillToList.DefaultCellStyle = dataGridViewCellStyle25;
            this.dgvBillToList.EnableHeadersVisualStyles = false;
            this.dgvBillToList.Location = new Point(655, 31);
            this.dgvBillToList.Name = "dgvBillToList";
            this.dgvBillToList.ReadOnly = true;
            dataGridViewCellStyle26.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle26.BackColor = SystemColors.Control;
            dataGridViewCellStyle26.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle26.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle26.SelectionBackColor = Color.Black;
            dataGridViewCellStyle26.SelectionForeColor = Color.White;
            dataGridViewCellStyle26.WrapMode = DataGridViewTriState.True;
            this.dgvBillToList.RowHeadersDefaultCellStyle = dataGridViewCellStyle26;
            this.dgvBillToList.RowHeadersWidth = 20;
            this.dgvBillToList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle27.BackColor = Color.Bisque;
            dataGridViewCellStyle27.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle27.SelectionBackColor = Color.Black;
            dataGridViewCellStyle27.SelectionForeColor = Color.White;
            dataGridViewCellStyle27.WrapMode = DataGridViewTriState.False;
            this.dgvBillToList.RowsDefaultCellStyle = dataGridViewCellStyle27;
            this.dgvBillToList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvBillToList.Size = new Size(197, 4);
            this.dgvBillToList.TabIndex = 333;
            this.dgvBillToList.Visible = false;
            this.dgvBillToList.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgvBillToList_DataBindingComplete);
            this.dgvBillToList.KeyDown += new KeyEventHandler(this.dgvBillToList_KeyDown);
            //
            // pbBILLHELP
            //
            this.pbBILLHELP.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbBILLHELP.Location = new Point(314, 86);
            this.pbBILLHELP.Name = "pbBILLHELP";
            this.pbBILLHELP.Size = new Size(24, 23);
            this.pbBILLHELP.TabIndex = 334;
            this.pbBILLHELP.TabStop = false;
            this.pbBILLHELP.Click += new EventHandler(this.pbBILLHELP_Click);
            //
            // pbPRINT
            //
            this.pbPRINT.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.print;
            this.pbPRINT.Location = new Point(370, 86);
            this.pbPRINT.Name = "pbPRINT";
            this.pbPRINT.Size = new Size(24, 23);
            this.pbPRINT.TabIndex = 336;
            this.pbPRINT.TabStop = false;
            this.pbPRINT.Click += new EventHandler(this.pbPRINT_Click);
            //
            // pbSHOW
            //
            this.pbSHOW.BackgroundImage = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.view_icon;
            this.pbSHOW.BackgroundImageLayout = ImageLayout.Center;
            this.pbSHOW.Location = new Point(342, 86);
            this.pbSHOW.Name = "pbSHOW";
            this.pbSHOW.Size = new Size(24, 23);
            this.pbSHOW.TabIndex = 335;
            this.pbSHOW.TabStop = false;
            this.pbSHOW.Click += new EventHandler(this.pbSHOW_Click);
            //
            // cmbBILLTYPE
            //
            this.cmbBILLTYPE.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbBILLTYPE.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbBILLTYPE.DisplayMember = "City_Name";
            this.cmbBILLTYPE.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbBILLTYPE.FormattingEnabled = true;
            this.cmbBILLTYPE.Location = new Point(593, 85);
            this.cmbBILLTYPE.Margin = new Padding(3, 4, 3, 4);
            this.cmbBILLTYPE.MaxLength = 45;
            this.cmbBILLTYPE.Name = "cmbBILLTYPE";
            this.cmbBILLTYPE.Size = new Size(258, 27);
            this.cmbBILLTYPE.TabIndex = 6;
            this.cmbBILLTYPE.ValueMember = "City_Name";
            this.cmbBILLTYPE.KeyDown += new KeyEventHandler(this.cmbBILLTYPE_KeyDown);
            this.cmbBILLTYPE.KeyPress += new KeyPressEventHandler(this.cmbBILLTYPE_KeyPress);
            //
            // label9
            //
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = Color.Black;
            this.label9.Location = new Point(595, 60);
            this.label9.Name = "label9";
            this.label9.Size = new Size(86, 19);
            this.label9.TabIndex = 338;
            this.label9.Text = "BILL TYPE";
            //
            // label22
            //
            this.label22.AutoSize = true;
            this.label22.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new Point(849, 234);
            this.label22.Name = "label22";
            this.label22.Size = new Size(92, 19);
            this.label22.TabIndex = 302;
            this.label22.Text = "SETT. MODE";
            //
            // label21
            //
            this.label21.AutoSize = true;
            this.label21.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new Point(962, 234);
            this.label21.Name = "label21";
            this.label21.Size = new Size(72, 19);
            this.label21.TabIndex = 303;
            this.label21.Text = "AMOUNT";
            //
            // label24
            //
            this.label24.AutoSize = true;
            this.label24.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label24.ForeColor = Color.FromArgb(192, 64, 0);
            this.label24.Location = new Point(1030, 234);
            this.label24.Name = "label24";
            this.label24.Size = new Size(43, 18);
            this.label24.TabIndex = 304;
            this.label24.Text = "(0.00)";
            //
            // label29
            //
            this.label29.AutoSize = true;
            this.label29.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new Point(1084, 235);
            this.label29.Name = "label29";
            this.label29.Size = new Size(95, 19);
            this.label29.TabIndex = 305;
            this.label29.Text = "CHEQUE NO.";
            //
            // MACHINEHIRINGBILL
            //
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1223, 526);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cmbBILLTYPE);
            this.Controls.Add(this.pbPRINT);
            this.Controls.Add(this.pbSHOW);
            this.Controls.Add(this.pbBILLHELP);
            this.Controls.Add(this.dgvBillToList);
            this.Controls.Add(this.dgvVehOwnerList);
            this.Controls.Add(this.txtVEHICLETYPE);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.txtROUNDOFF);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.txtIGST);
            this.Controls.Add(this.txtCGST);
            this.Controls.Add(this.txtSGST);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtNONTAXAMT);
            this.Controls.Add(this.txtTAXAMT);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.cmbTAX);
            this.Controls.Add(this.dgvBILL);
            this.Controls.Add(this.txtVEHICLENO);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.txtSETTREMARK);
            this.Controls.Add(this.lblBankId);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.pbBANKHELP);
            this.Controls.Add(this.txtBANKNAME);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.dateCHEQUE);
            this.Controls.Add(this.txtCHEQUE);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnDELETE);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.btnSETTADD);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.cmbSETTMODE);
            this.Controls.Add(this.txtSETTAMOUNT);
            this.Controls.Add(this.dgvSETTMODE);
            this.Controls.Add(this.txtNETAMOUNT);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnADD);
            this.Controls.Add(this.txtRATE);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtMONTH);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateTo);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.dateFrom);
            this.Controls.Add(this.txtDESCRIPTION);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.txtMACHINENAME);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.txtBILLTOID);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtBILLTONAME);
            this.Controls.Add(this.label42);
            this.Controls.Add(this.txtINVOICENO);
            this.Controls.Add(this.rbtnMODIFY);
            this.Controls.Add(this.rbtnNEW);
            this.Controls.Add(this.dateBill);
            this.Controls.Add(this.toolStrip1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "MACHINEHIRINGBILL";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "GENERATE BILL(MACHINE HIRING)";
            this.Load += new EventHandler(this.MACHINEHIRINGBILL_Load);
            this.KeyDown += new KeyEventHandler(this.MACHINEHIRINGBILL_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((ISupportInitialize)this.pbBANKHELP).EndInit();
            ((ISupportInitialize)this.dgvSETTMODE).EndInit();
            ((ISupportInitialize)this.dgvBILL).EndInit();
            ((ISupportInitialize)this.dgvVehOwnerList).EndInit();
            ((ISupportInitialize)this.dgvBillToList).EndInit();
            ((ISupportInitialize)this.pbBILLHELP).EndInit();
            ((ISupportInitialize)this.pbPRINT).EndInit();
            ((ISupportInitialize)this.pbSHOW).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
