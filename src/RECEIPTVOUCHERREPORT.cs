/*
 * Collects the filters for the receipt voucher report and opens the viewer. The constructor builds
 * the controls. Load needs the owner to be the LOGIN form: it reads the session and organization
 * from that form, fills the firm list and preselects a firm. SHOW then hands the dates, the range
 * switch, the firm combo and the two strings to REPORT.RECEIPTVOUCHERREPORTFORM through DATA and
 * shows it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Filter screen for REPORT.RECEIPTVOUCHERREPORTFORM: dates, date-range switch (Y = from/to dates),
    /// firm; SHOW opens the viewer through its DATA.
    /// </summary>
    public class RECEIPTVOUCHERREPORT : Form
    {
        private SqlConnection con;
        private SqlDataAdapter da;
        private DataSet ds;
        private DataSet dsCMPINFO;
        private DataLAccess dlac = new DataLAccess();
        private string session, organization;
        private DateTimePicker dateFROM = new DateTimePicker();
        private DateTimePicker dateTO = new DateTimePicker();
        private ComboBox cmbSTATUS = new ComboBox();
        private ComboBox cmbFIRM = new ComboBox();
        private Button btnOK = new Button();

        public RECEIPTVOUCHERREPORT()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.Text = "RECEIPTVOUCHERREPORT";
            this.Controls.Add(new Label() { Text = "FROM DATE", Location = new Point(12, 15), AutoSize = true });
            dateFROM.Location = new Point(150, 12);
            dateFROM.Name = "dateFROM";
            // The text of both pickers is what DATA receives, so this format (two-digit day, full
            // month name, four-digit year) decides the date strings the report gets.
            dateFROM.Format = DateTimePickerFormat.Custom;
            dateFROM.CustomFormat = "dd MMMM yyyy";
            dateFROM.Width = 200;
            this.Controls.Add(dateFROM);
            this.Controls.Add(new Label() { Text = "TO DATE", Location = new Point(12, 45), AutoSize = true });
            dateTO.Location = new Point(150, 42);
            dateTO.Name = "dateTO";
            dateTO.Format = DateTimePickerFormat.Custom;
            dateTO.CustomFormat = "dd MMMM yyyy";
            dateTO.Width = 200;
            this.Controls.Add(dateTO);
            this.Controls.Add(new Label() { Text = "DATE RANGE", Location = new Point(12, 75), AutoSize = true });
            cmbSTATUS.Location = new Point(150, 72);
            cmbSTATUS.Name = "cmbSTATUS";
            // DropDownList limits the switch to "Y" or "N"; index 0 starts it on "Y".
            cmbSTATUS.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSTATUS.Items.AddRange(new object[] { "Y", "N" });
            cmbSTATUS.SelectedIndex = 0;
            cmbSTATUS.Width = 200;
            this.Controls.Add(cmbSTATUS);
            this.Controls.Add(new Label() { Text = "FIRM", Location = new Point(12, 105), AutoSize = true });
            cmbFIRM.Location = new Point(150, 102);
            cmbFIRM.Name = "cmbFIRM";
            cmbFIRM.Width = 200;
            this.Controls.Add(cmbFIRM);
            btnOK.Text = "SHOW";
            btnOK.Location = new Point(150, 138);
            btnOK.Click += new EventHandler(this.btnOK_Click);
            this.Controls.Add(btnOK);
            this.ClientSize = new Size(380, 182);
            this.Load += new EventHandler(this.RECEIPTVOUCHERREPORT_Load);
        }

        private void RECEIPTVOUCHERREPORT_Load(object sender, EventArgs e)
        {
            try
            {
                // The form must be shown with a LOGIN owner; otherwise an exception is raised here
                // or on the next line and lands in the message box.
                LOGIN main = (LOGIN)this.Owner;
                session = main.label13.Text;
                // Takes the text after the first "->" in the owner's title, so "X->NORTH" gives
                // "NORTH"; with no "->", IndexOf returns -1 and only the first character is
                // dropped.
                organization = main.Text.Substring(main.Text.IndexOf("->") + 2);
                // Binding comes before the preselection below, because assigning a DataSource
                // resets the combo's selection and text.
                BINDCOMPANY();
                string str = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(str, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    // Only the first matching row is used; with none, the combo stays blank as
                    // BINDCOMPANY left it.
                    this.cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.Message);
            }
            finally
            {
                con.Close();
            }
        }

        private void BINDCOMPANY()
        {
            string str = "select Organization_Name from PCSNP_FIRM";
            da = new SqlDataAdapter(str, con);
            dsCMPINFO = new DataSet();
            da.Fill(dsCMPINFO, "PCSNP_FIRM");
            if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
            {
                this.cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                this.cmbFIRM.DisplayMember = "Organization_Name";
                // Clears the first-item selection that binding makes, so the combo starts empty
                // until Load sets its text.
                this.cmbFIRM.SelectedIndex = -1;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            REPORT.RECEIPTVOUCHERREPORTFORM reportform = new REPORT.RECEIPTVOUCHERREPORTFORM();
            // The two combo boxes are passed as controls, not as strings, while the dates are
            // passed as their displayed text.
            reportform.DATA(dateFROM.Text, dateTO.Text, cmbSTATUS, session, cmbFIRM, organization);
            // Show is not modal, so every click opens another viewer window.
            reportform.Show();
        }
    }
}
