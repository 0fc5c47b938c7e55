/*
 * Collects the filters for an outward trip summary report and hands them to the report viewer. The
 * layout is built in code as a column of labelled fields. On load the session and firm come from
 * the owning LOGIN form, the firm combo is filled from PCSNP_FIRM, and its text is preset from
 * PCSNP_ORGANIZATION. Every range box is typed by hand, with no help buttons, and SHOW opens a new
 * viewer with the current control values each time.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Filter screen for REPORT.OUTWARDTRIPHISTORYSUMMARYFORM: report type, trip type, vehicle
    /// provider and vehicle ranges, dates, firm; SHOW opens the viewer through its THSDATA. Nothing
    /// in the program opens this screen.
    /// </summary>
    public class OUTWARDTRIPHISTORYSUMMARY : Form
    {
        private SqlConnection con;
        private SqlDataAdapter da;
        private DataSet ds;
        private DataSet dsCMPINFO;
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Both are null until Load reads them from the owner; SHOW passes them as they are.
        /// </summary>
        private string session, organization;
        private ComboBox cmbETYPE = new ComboBox();
        private ComboBox cmbTRIPTYPE = new ComboBox();
        private TextBox txtFVP = new TextBox();
        private TextBox txtTVP = new TextBox();
        private TextBox txtFVNO = new TextBox();
        private TextBox txtTVNO = new TextBox();
        /// <summary>
        /// The pickers show day, full month name and year, and that displayed text is what SHOW
        /// sends.
        /// </summary>
        private DateTimePicker dateFROM = new DateTimePicker();
        private DateTimePicker dateTO = new DateTimePicker();
        private ComboBox cmbFIRM = new ComboBox();
        private Button btnOK = new Button();

        public OUTWARDTRIPHISTORYSUMMARY()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.Text = "OUTWARDTRIPHISTORYSUMMARY";
            this.Controls.Add(new Label() { Text = "REPORT TYPE", Location = new Point(12, 15), AutoSize = true });
            cmbETYPE.Location = new Point(150, 12);
            cmbETYPE.Name = "cmbETYPE";
            cmbETYPE.DropDownStyle = ComboBoxStyle.DropDownList;
            // Both type combos are DropDownList with the first item preselected, so SHOW always
            // passes one of the listed values.
            cmbETYPE.Items.AddRange(new object[] { "VEHICLE", "BILL TO", "ALL" });
            cmbETYPE.SelectedIndex = 0;
            cmbETYPE.Width = 200;
            this.Controls.Add(cmbETYPE);
            this.Controls.Add(new Label() { Text = "TRIP TYPE", Location = new Point(12, 45), AutoSize = true });
            cmbTRIPTYPE.Location = new Point(150, 42);
            cmbTRIPTYPE.Name = "cmbTRIPTYPE";
            cmbTRIPTYPE.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTRIPTYPE.Items.AddRange(new object[] { "TRIP", "EXPENSES", "TRIP+EXPENSES" });
            cmbTRIPTYPE.SelectedIndex = 0;
            cmbTRIPTYPE.Width = 200;
            this.Controls.Add(cmbTRIPTYPE);
            this.Controls.Add(new Label() { Text = "FROM VEHICLE PROVIDER", Location = new Point(12, 75), AutoSize = true });
            txtFVP.Location = new Point(150, 72);
            txtFVP.Name = "txtFVP";
            txtFVP.Width = 200;
            this.Controls.Add(txtFVP);
            this.Controls.Add(new Label() { Text = "TO VEHICLE PROVIDER", Location = new Point(12, 105), AutoSize = true });
            txtTVP.Location = new Point(150, 102);
            txtTVP.Name = "txtTVP";
            txtTVP.Width = 200;
            this.Controls.Add(txtTVP);
            this.Controls.Add(new Label() { Text = "FROM VEHICLE NO", Location = new Point(12, 135), AutoSize = true });
            txtFVNO.Location = new Point(150, 132);
            txtFVNO.Name = "txtFVNO";
            txtFVNO.Width = 200;
            this.Controls.Add(txtFVNO);
            this.Controls.Add(new Label() { Text = "TO VEHICLE NO", Location = new Point(12, 165), AutoSize = true });
            txtTVNO.Location = new Point(150, 162);
            txtTVNO.Name = "txtTVNO";
            txtTVNO.Width = 200;
            this.Controls.Add(txtTVNO);
            this.Controls.Add(new Label() { Text = "FROM DATE", Location = new Point(12, 195), AutoSize = true });
            dateFROM.Location = new Point(150, 192);
            dateFROM.Name = "dateFROM";
            dateFROM.Format = DateTimePickerFormat.Custom;
            dateFROM.CustomFormat = "dd MMMM yyyy";
            dateFROM.Width = 200;
            this.Controls.Add(dateFROM);
            this.Controls.Add(new Label() { Text = "TO DATE", Location = new Point(12, 225), AutoSize = true });
            dateTO.Location = new Point(150, 222);
            dateTO.Name = "dateTO";
            dateTO.Format = DateTimePickerFormat.Custom;
            dateTO.CustomFormat = "dd MMMM yyyy";
            dateTO.Width = 200;
            this.Controls.Add(dateTO);
            this.Controls.Add(new Label() { Text = "FIRM", Location = new Point(12, 255), AutoSize = true });
            cmbFIRM.Location = new Point(150, 252);
            cmbFIRM.Name = "cmbFIRM";
            cmbFIRM.Width = 200;
            this.Controls.Add(cmbFIRM);
            btnOK.Text = "SHOW";
            btnOK.Location = new Point(150, 288);
            btnOK.Click += new EventHandler(this.btnOK_Click);
            this.Controls.Add(btnOK);
            this.ClientSize = new Size(380, 332);
            this.Load += new EventHandler(this.OUTWARDTRIPHISTORYSUMMARY_Load);
        }

        private void OUTWARDTRIPHISTORYSUMMARY_Load(object sender, EventArgs e)
        {
            try
            {
                // A missing or non-LOGIN owner throws here; the message is shown, and session and
                // organization stay null.
                LOGIN main = (LOGIN)this.Owner;
                session = main.label13.Text;
                // Takes the caption text after "->", e.g. "MAIN->XYZ" gives "XYZ". Without "->",
                // the substring starts at index 1, since IndexOf gives -1.
                organization = main.Text.Substring(main.Text.IndexOf("->") + 2);
                // The combo is bound first, because binding and its SelectedIndex = -1 would clear
                // any text set before it.
                BINDCOMPANY();
                string str = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(str, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    // Only the first row counts; with no row the firm box stays blank.
                    this.cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.Message);
            }
            finally
            {
                // Fill opens and closes the connection on its own, so this Close changes nothing
                // when the fills succeed.
                con.Close();
            }
        }

        private void BINDCOMPANY()
        {
            string str = "select Organization_Name from PCSNP_FIRM";
            da = new SqlDataAdapter(str, con);
            dsCMPINFO = new DataSet();
            da.Fill(dsCMPINFO, "PCSNP_FIRM");
            // With no firms the combo stays unbound, and the user can still type a firm.
            if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
            {
                this.cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                this.cmbFIRM.DisplayMember = "Organization_Name";
                // Clears the first-item selection that binding makes, so no firm is picked until
                // Load sets the text.
                this.cmbFIRM.SelectedIndex = -1;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            REPORT.OUTWARDTRIPHISTORYSUMMARYFORM report = new REPORT.OUTWARDTRIPHISTORYSUMMARYFORM();
            // The combos and boxes go as the controls themselves, so the viewer gets the controls
            // and not a copy of their values. The dates go as their dd MMMM yyyy text.
            report.THSDATA(cmbETYPE, cmbTRIPTYPE, txtFVP, txtTVP, txtFVNO, txtTVNO, dateFROM.Text, dateTO.Text, session, cmbFIRM, organization);
            report.Show();
        }
    }
}
