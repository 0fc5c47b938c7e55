/*
 * Lists completed outward trip-history rows for a date range, session and firm in an editable
 * grid. The user can overwrite the locations and rates in bulk or cell by cell, and the grid is
 * then copied into a staging table before a report form opens. Load reads the session context from
 * the owning LOGIN form, and the query filters on it, so Load has to run before any search. The
 * search icon or F1 calls THBIND, which fills a BindingSource that the grid's sort and filter
 * strings are applied to. VIEW or F2 calls VIEWFREETH, which replaces the contents of PCSNP_FREETH
 * with the grid rows and hands the organization to FREETHFORM.
 */
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.REPORT;


namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public class OTHFREEREPORT : Form
    {
        /// <summary>
        /// One connection shared by every query on the form; each command opens and closes it
        /// around its own call.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlCommand cmd;
        SqlDataAdapter da;
        DataSet dsADGVTH;
        DataTable dt;
        BindingSource thsource;
        /// <summary>
        /// Editing TextBox of the grid cell currently being typed in; set in
        /// adgvTH_EditingControlShowing and read by both column KeyPress handlers.
        /// </summary>
        TextBox tb;
        string helptext = "";
        string tripdate;
        string date;
        /// <summary>
        /// Passed as-is to the search form together with the from-date text.
        /// </summary>
        string tripdateenb = "Y";
        string userlevel;
        string organization;
        string session;
        string buid;

        private IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private Label label2;
        public DateTimePicker dateFROM;
        private Label label1;
        public DateTimePicker dateTO;
        private PictureBox pbSearch;
        private Button btnSAVE;
        private ADGV.AdvancedDataGridView adgvTH;
        private TextBox txtTRIPRATE;
        private Button btnSETRATE;
        private Label label13;
        private TextBox txtFROMLOCATION;
        private Button btnSETFROMLOC;
        private Label label11;
        private TextBox txtTOLOCATION;
        private Button btnSETTOLOC;
        private Label label3;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column9;

        public OTHFREEREPORT()
        {
            // CreateConnection has to run first so that dlac.SqlCon exists before its connection
            // string is copied into con.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        public void PassVehcileProviderId(string p)
        {


        }
     
        private void OTHFREEREPORT_Load(object sender, EventArgs e)
        {
            // The form must be shown with a LOGIN form as its Owner; any other owner fails the
            // cast, and a missing owner fails on the first label access.
            LOGIN l = (LOGIN)this.Owner;
            date = l.label9.Text;
            userlevel = l.lbluserlevel.Text;
            // Keeps the text after "->" in the login caption: for "Main->ABC", IndexOf gives 4 and
            // Substring(6) gives "ABC". Any spaces after the arrow are kept. Without an arrow,
            // IndexOf returns -1 and the whole caption minus its first character is used.
            organization = l.Text.Substring(l.Text.IndexOf("->") + 2);
            session = l.label13.Text;
            buid = l.lbluid.Text;
        }
        private void pbSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Each search switches every column to NotSortable, replacing the Programmatic
                // mode set in the designer.
                foreach (DataGridViewColumn c in adgvTH.Columns)
                {
                    c.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                THBIND();

            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closing an already closed SqlConnection does nothing, so this is harmless after
                // THBIND's own finally.
                con.Close();
            }
        }
        private void THBIND()
        {
            try
            {
                // Cleared first, so a search that returns no rows leaves the grid empty rather
                // than showing the previous results.
                adgvTH.DataSource = null;
                string que = "";

                // Party id and name are joined as id(name), e.g. P01 and ABC give "P01(ABC)".
                // Under SQL Server's default null handling, a NULL id or name makes the joined
                // value NULL.
                que = "select TH_Date,TH_VehicleNo,TH_VehicleType,TH_FPartyId+'('+TH_FPartyName+')' as TH_FName,TH_TPartyId+'('+TH_TPartyName+')' as TH_TName,TH_FLocation,TH_TLocation,TH_TDAYTRIP,TH_TTripRate from PCSNP_TRIPHISTORY where PCSNP_TRIPHISTORY.TH_Date between @FROMDATE and @TODATE and PCSNP_TRIPHISTORY.TH_THStatus = @TH_THStatus and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.Firm=@Firm";
                da = new SqlDataAdapter(que, con);
                // The pickers' dates are used. BETWEEN includes both ends.
                da.SelectCommand.Parameters.AddWithValue("@FROMDATE", dateFROM.Value.Date);
                da.SelectCommand.Parameters.AddWithValue("@TODATE", dateTO.Value.Date);
                // Only trips with status C and type Outward TH are listed; both values are fixed
                // here.
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Outward TH");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                thsource = new BindingSource();
                dsADGVTH = new DataSet();
                // Fill opens the closed connection itself and closes it again when done.
                da.Fill(dsADGVTH);


                if (dsADGVTH.Tables[0].Rows.Count > 0)
                {
                    // Columns are mapped by position onto the nine designer columns, in SELECT
                    // order. The SET buttons, the key handlers and VIEWFREETH depend on indexes 5
                    // to 8 keeping this meaning.
                    adgvTH.AutoGenerateColumns = false;
                    adgvTH.Columns[0].Name = "TH_Date";
                    adgvTH.Columns[0].DataPropertyName = "TH_Date";
                    adgvTH.Columns[1].Name = "TH_VehicleNo";
                    adgvTH.Columns[1].DataPropertyName = "TH_VehicleNo";
                    adgvTH.Columns[2].Name = "TH_VehicleType";
                    adgvTH.Columns[2].DataPropertyName = "TH_VehicleType";
                    adgvTH.Columns[3].Name = "TH_FName";
                    adgvTH.Columns[3].DataPropertyName = "TH_FName";
                    adgvTH.Columns[4].Name = "TH_TName";
                    adgvTH.Columns[4].DataPropertyName = "TH_TName";
                    adgvTH.Columns[5].Name = "TH_FLocation";
                    adgvTH.Columns[5].DataPropertyName = "TH_FLocation";
                    adgvTH.Columns[6].Name = "TH_TLocation";
                    adgvTH.Columns[6].DataPropertyName = "TH_TLocation";
                    adgvTH.Columns[7].Name = "TH_TDAYTRIP";
                    adgvTH.Columns[7].DataPropertyName = "TH_TDAYTRIP";
                    adgvTH.Columns[8].Name = "TH_TTripRate";
                    adgvTH.Columns[8].DataPropertyName = "TH_TTripRate";

                    // Binding goes through thsource so that the grid's sort and filter handlers
                    // can act on it.
                    thsource.DataSource = dsADGVTH.Tables[0];
                    adgvTH.DataSource = thsource;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            VIEWFREETH();
        }
        public void VIEWFREETH()
        {
            try
            {
                // Removes every row with no condition, so the staging table holds only what this
                // view inserts.
                string cmdd = "delete from PCSNP_FREETH";
                cmd = new SqlCommand(cmdd, con);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // Rows holds only the rows the current filter leaves, in their sorted order, so
                // exactly what is on screen is saved. User row-adding is off, so there is no blank
                // new row to skip.
                for (int i = 0; i < adgvTH.Rows.Count; i++)
                {
                    string qur = "insert into PCSNP_FREETH(TH_Date,TH_VehicleNo,TH_VehicleType,TH_FParty,TH_TParty,TH_FLocation," +
                       "TH_TLocation,TH_TDAYTRIP,TH_TripRate)values(@TH_Date,@TH_VehicleNo,@TH_VehicleType,@TH_FParty,@TH_TParty,@TH_FLocation," +
                       "@TH_TLocation,@TH_TDAYTRIP,@TH_TripRate)";
                    cmd = new SqlCommand(qur, con);
                    // The formatted date text is parsed back with the current culture. If a value
                    // fails to parse, the generic handler shows the message, and any rows already
                    // inserted stay in the table.
                    cmd.Parameters.AddWithValue("@TH_Date", Convert.ToDateTime(adgvTH.Rows[i].Cells[0].FormattedValue.ToString()));
                    cmd.Parameters.AddWithValue("@TH_VehicleNo", adgvTH.Rows[i].Cells[1].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@TH_VehicleType", adgvTH.Rows[i].Cells[2].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@TH_FParty", adgvTH.Rows[i].Cells[3].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@TH_TParty", adgvTH.Rows[i].Cells[4].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@TH_FLocation", adgvTH.Rows[i].Cells[5].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@TH_TLocation", adgvTH.Rows[i].Cells[6].FormattedValue.ToString());
                    // An empty Total Trip cell is stored as "0"; for example, a cell showing "" is
                    // sent as "0", and one showing "3" is sent as "3".
                    cmd.Parameters.AddWithValue("@TH_TDAYTRIP", string.IsNullOrEmpty(adgvTH.Rows[i].Cells[7].FormattedValue.ToString()) ? "0" : adgvTH.Rows[i].Cells[7].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@TH_TripRate", string.IsNullOrEmpty(adgvTH.Rows[i].Cells[8].FormattedValue.ToString()) ? "0" : adgvTH.Rows[i].Cells[8].FormattedValue.ToString());
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                // The report form receives the organization through its GETDATA method, called via
                // the delegate before it is shown.
                FREETHFORM tp = new TRANSPORTMANAGEMENTSOFTWARE.REPORT.FREETHFORM();
                delPASSDATA d = tp.GETDATA;
                d(organization);
                tp.Show();

            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Signature matching FREETHFORM.GETDATA, which takes the firm name.
        /// </summary>
        public delegate void delPASSDATA(string fm);
        private void pbVEHPROHELP_Click(object sender, EventArgs e)
        {
            helptext = "TH Free Vehicle Provider Profile";
            // The picker text is in dd/MM/yyyy form, because of the picker's custom format.
            tripdate = dateFROM.Text;
            SEARCHFORM fm = new SEARCHFORM(this);
            // Binds the search form's TXTFREEOTHFMDATA and sends it the help key, the date flag,
            // the date, the session and the firm before showing it.
            delPassPGB pb = fm.TXTFREEOTHFMDATA;
            pb(helptext, tripdateenb, tripdate, session, organization);
            fm.Owner = this;
            fm.Show();
        }
        public delegate void delPassPGB(string strhelp, string bdenb, string bdate, string ssn, string fm);
        private void OTHFREEREPORT_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so F1 and F2 reach the form even while a grid cell or text box has
            // focus.
            if (e.KeyCode == Keys.F1)
            {
                THBIND();
            }
            if (e.KeyCode == Keys.F2)
            {
                VIEWFREETH();
            }
        }
        private void adgvTH_SortStringChanged(object sender, EventArgs e)
        {
            // Applies the grid's header sort text to the binding source, which reorders the bound
            // rows.
            thsource.Sort = adgvTH.SortString;
        }

        private void adgvTH_FilterStringChanged(object sender, EventArgs e)
        {
            thsource.Filter = adgvTH.FilterString;
        }
        /// <summary>
        /// Accepts digits, control keys such as Backspace, and a single dot: after "12." another
        /// "." is rejected, while "12.5" is accepted.
        /// </summary>
        private void txtTRIPRATE_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtTRIPRATE.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        private void btnSETFROMLOC_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < adgvTH.Rows.Count; i++)
            {
                // Setting Value on a bound cell also writes to the underlying DataTable row, so
                // the change reaches VIEWFREETH's formatted values.
                adgvTH.Rows[i].Cells[5].Value = txtFROMLOCATION.Text.Trim();
            }
        }

        private void btnSETTOLOC_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < adgvTH.Rows.Count; i++)
            {
                adgvTH.Rows[i].Cells[6].Value = txtTOLOCATION.Text.Trim();
            }
        }

        private void btnSETRATE_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < adgvTH.Rows.Count; i++)
            {
                // The rate text is copied as typed; only the key filter on txtTRIPRATE limits what
                // it can contain.
                adgvTH.Rows[i].Cells[8].Value = txtTRIPRATE.Text.Trim();
            }
        }


        private void adgvTH_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses one editing control across cells, so both handlers are detached
            // first. Without this, handlers would pile up or stay attached when editing a text
            // column.
            e.Control.KeyPress -= new KeyPressEventHandler(Column8_KeyPress);
            e.Control.KeyPress -= new KeyPressEventHandler(Column9_KeyPress);
             // Column 7 is Total Trip and column 8 is Trip Rate; both accept numeric keys only.
             if (adgvTH.CurrentCell.ColumnIndex == 7) //Desired Column
            {
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column8_KeyPress);
                }
            }

             if (adgvTH.CurrentCell.ColumnIndex == 8) //Desired Column
            {
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column9_KeyPress);
                }
            }
        }
        /// <summary>
        /// Same digit-and-single-dot rule as the trip-rate box, checked against the shared tb
        /// rather than sender; the column also caps input at 12 characters.
        /// </summary>
        private void Column8_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (tb.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
        private void Column9_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (tb.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container when disposing managed resources, then
            // lets the base form release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout, binds the grid's sort, filter and editing events, and turns on
        /// KeyPreview for the F1 and F2 shortcuts.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OTHFREEREPORT));
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.label2 = new Label();
            this.dateFROM = new DateTimePicker();
            this.label1 = new Label();
            this.dateTO = new DateTimePicker();
            this.adgvTH = new ADGV.AdvancedDataGridView();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            this.Column8 = new DataGridViewTextBoxColumn();
            this.Column9 = new DataGridViewTextBoxColumn();
            this.txtTRIPRATE = new TextBox();
            this.btnSETRATE = new Button();
            this.label13 = new Label();
            this.txtFROMLOCATION = new TextBox();
            this.btnSETFROMLOC = new Button();
            this.label11 = new Label();
            this.txtTOLOCATION = new TextBox();
            this.btnSETTOLOC = new Button();
            this.label3 = new Label();
            this.btnSAVE = new Button();
            this.pbSearch = new PictureBox();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)(this.adgvTH)).BeginInit();
            ((ISupportInitialize)(this.pbSearch)).BeginInit();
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
            this.toolStrip1.Size = new Size(1239, 25);
            this.toolStrip1.TabIndex = 27;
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
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(3, 33);
            this.label2.Name = "label2";
            this.label2.Size = new Size(90, 17);
            this.label2.TabIndex = 166;
            this.label2.Text = "FROM DATE";
            // 
            // dateFROM
            // 
            this.dateFROM.CustomFormat = "dd/MM/yyyy";
            this.dateFROM.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dateFROM.Format = DateTimePickerFormat.Custom;
            this.dateFROM.Location = new Point(112, 28);
            this.dateFROM.Name = "dateFROM";
            this.dateFROM.Size = new Size(143, 26);
            this.dateFROM.TabIndex = 165;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(270, 33);
            this.label1.Name = "label1";
            this.label1.Size = new Size(69, 17);
            this.label1.TabIndex = 168;
            this.label1.Text = "TO DATE";
            // 
            // dateTO
            // 
            this.dateTO.CustomFormat = "dd/MM/yyyy";
            this.dateTO.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dateTO.Format = DateTimePickerFormat.Custom;
            this.dateTO.Location = new Point(360, 28);
            this.dateTO.Name = "dateTO";
            this.dateTO.Size = new Size(143, 26);
            this.dateTO.TabIndex = 167;
            // 
            // adgvTH
            // 
            this.adgvTH.AllowUserToAddRows = false;
            this.adgvTH.AllowUserToDeleteRows = false;
            this.adgvTH.AutoGenerateContextFilters = true;
            this.adgvTH.BackgroundColor = SystemColors.InactiveBorder;
            this.adgvTH.ColumnHeadersHeight = 30;
            this.adgvTH.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.adgvTH.Columns.AddRange(new DataGridViewColumn[] {
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column1,
            this.Column2,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9});
            this.adgvTH.DateWithTime = false;
            this.adgvTH.Location = new Point(4, 113);
            this.adgvTH.Name = "adgvTH";
            this.adgvTH.RowHeadersWidth = 15;
            this.adgvTH.Size = new Size(1231, 494);
            this.adgvTH.TabIndex = 261;
            this.adgvTH.TimeFilter = false;
            this.adgvTH.SortStringChanged += new EventHandler(this.adgvTH_SortStringChanged);
            this.adgvTH.FilterStringChanged += new EventHandler(this.adgvTH_FilterStringChanged);
            this.adgvTH.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.adgvTH_EditingControlShowing);
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Date";
            this.Column3.MinimumWidth = 22;
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.Column3.Width = 90;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Vehicle No";
            this.Column4.MinimumWidth = 22;
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Vehicle Type";
            this.Column5.MinimumWidth = 22;
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.Column5.Width = 105;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "From Party";
            this.Column1.MinimumWidth = 22;
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.Column1.Width = 180;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "To Party";
            this.Column2.MinimumWidth = 22;
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.Column2.Width = 180;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "From Location";
            this.Column6.MinimumWidth = 22;
            this.Column6.Name = "Column6";
            this.Column6.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.Column6.Width = 180;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "To Location";
            this.Column7.MinimumWidth = 22;
            this.Column7.Name = "Column7";
            this.Column7.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.Column7.Width = 180;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Total Trip";
            this.Column8.MaxInputLength = 12;
            this.Column8.MinimumWidth = 22;
            this.Column8.Name = "Column8";
            this.Column8.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.Column8.Width = 85;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "Trip Rate";
            this.Column9.MaxInputLength = 12;
            this.Column9.MinimumWidth = 22;
            this.Column9.Name = "Column9";
            this.Column9.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.Column9.Width = 85;
            // 
            // txtTRIPRATE
            // 
            this.txtTRIPRATE.Location = new Point(407, 58);
            this.txtTRIPRATE.Name = "txtTRIPRATE";
            this.txtTRIPRATE.Size = new Size(100, 22);
            this.txtTRIPRATE.TabIndex = 267;
            this.txtTRIPRATE.KeyPress += new KeyPressEventHandler(this.txtTRIPRATE_KeyPress);
            // 
            // btnSETRATE
            // 
            this.btnSETRATE.BackColor = Color.Thistle;
            this.btnSETRATE.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSETRATE.Location = new Point(508, 56);
            this.btnSETRATE.Name = "btnSETRATE";
            this.btnSETRATE.Size = new Size(72, 26);
            this.btnSETRATE.TabIndex = 266;
            this.btnSETRATE.Text = "SET RATE";
            this.btnSETRATE.UseVisualStyleBackColor = false;
            this.btnSETRATE.Click += new EventHandler(this.btnSETRATE_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new Point(323, 59);
            this.label13.Name = "label13";
            this.label13.Size = new Size(78, 19);
            this.label13.TabIndex = 265;
            this.label13.Text = "Trip Rate";
            // 
            // txtFROMLOCATION
            // 
            this.txtFROMLOCATION.Location = new Point(125, 58);
            this.txtFROMLOCATION.Name = "txtFROMLOCATION";
            this.txtFROMLOCATION.Size = new Size(130, 22);
            this.txtFROMLOCATION.TabIndex = 264;
            // 
            // btnSETFROMLOC
            // 
            this.btnSETFROMLOC.BackColor = Color.Thistle;
            this.btnSETFROMLOC.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSETFROMLOC.Location = new Point(257, 57);
            this.btnSETFROMLOC.Name = "btnSETFROMLOC";
            this.btnSETFROMLOC.Size = new Size(63, 25);
            this.btnSETFROMLOC.TabIndex = 263;
            this.btnSETFROMLOC.Text = "SET";
            this.btnSETFROMLOC.UseVisualStyleBackColor = false;
            this.btnSETFROMLOC.Click += new EventHandler(this.btnSETFROMLOC_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new Point(2, 58);
            this.label11.Name = "label11";
            this.label11.Size = new Size(117, 19);
            this.label11.TabIndex = 262;
            this.label11.Text = "From Location";
            // 
            // txtTOLOCATION
            // 
            this.txtTOLOCATION.Location = new Point(125, 82);
            this.txtTOLOCATION.Name = "txtTOLOCATION";
            this.txtTOLOCATION.Size = new Size(130, 22);
            this.txtTOLOCATION.TabIndex = 270;
            // 
            // btnSETTOLOC
            // 
            this.btnSETTOLOC.BackColor = Color.Thistle;
            this.btnSETTOLOC.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSETTOLOC.Location = new Point(257, 81);
            this.btnSETTOLOC.Name = "btnSETTOLOC";
            this.btnSETTOLOC.Size = new Size(63, 25);
            this.btnSETTOLOC.TabIndex = 269;
            this.btnSETTOLOC.Text = "SET ";
            this.btnSETTOLOC.UseVisualStyleBackColor = false;
            this.btnSETTOLOC.Click += new EventHandler(this.btnSETTOLOC_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(23, 83);
            this.label3.Name = "label3";
            this.label3.Size = new Size(96, 19);
            this.label3.TabIndex = 268;
            this.label3.Text = "To Location";
            // 
            // btnSAVE
            // 
            this.btnSAVE.BackColor = SystemColors.ButtonHighlight;
            this.btnSAVE.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSAVE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.view_icon;
            this.btnSAVE.ImageAlign = ContentAlignment.TopCenter;
            this.btnSAVE.Location = new Point(1155, 67);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new Size(80, 44);
            this.btnSAVE.TabIndex = 260;
            this.btnSAVE.Text = "VIEW (F2)";
            this.btnSAVE.TextAlign = ContentAlignment.BottomCenter;
            this.btnSAVE.UseVisualStyleBackColor = false;
            this.btnSAVE.Click += new EventHandler(this.btnSAVE_Click);
            // 
            // pbSearch
            // 
            this.pbSearch.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.search_icon;
            this.pbSearch.Location = new Point(505, 30);
            this.pbSearch.Name = "pbSearch";
            this.pbSearch.Size = new Size(20, 21);
            this.pbSearch.TabIndex = 259;
            this.pbSearch.TabStop = false;
            this.pbSearch.Click += new EventHandler(this.pbSearch_Click);
            // 
            // OTHFREEREPORT
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1239, 609);
            this.Controls.Add(this.txtTOLOCATION);
            this.Controls.Add(this.btnSETTOLOC);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtTRIPRATE);
            this.Controls.Add(this.btnSETRATE);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtFROMLOCATION);
            this.Controls.Add(this.btnSETFROMLOC);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.adgvTH);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.pbSearch);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateTO);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateFROM);
            this.Controls.Add(this.toolStrip1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "OTHFREEREPORT";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "OTH FREE REPORT";
            this.Load += new EventHandler(this.OTHFREEREPORT_Load);
            this.KeyDown += new KeyEventHandler(this.OTHFREEREPORT_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((ISupportInitialize)(this.adgvTH)).EndInit();
            ((ISupportInitialize)(this.pbSearch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
