/*
 * Holds a snapshot of the caller's vehicle, provider, labour and subfirm entries and adds a date
 * range of its own. MLEDGERDATA must run before SHOW is pressed; otherwise every copied field is
 * still null when passed on. The report form receives the stored strings together with the two
 * pickers' displayed text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Filter screen for REPORT.MAINTAINBYLEDGERFORM, opened from VEHICLEMAINTENANCEONE with its
    /// vehicle, vehicle provider and labour boxes: adds the date range and on SHOW opens the viewer
    /// through its MLEDGERDATA.
    /// </summary>
    public class MAINTAINBYLEDGERREPORT : Form
    {
        /// <summary>
        /// Filled only by MLEDGERDATA, so edits made in the caller's boxes afterwards are not seen
        /// here.
        /// </summary>
        private string vehicleno, vehicletype, vehproid, vehproname, labourid, labourname, subfirm, organization, session;
        private Label lblLEDGER = new Label();
        private DateTimePicker dateFROM = new DateTimePicker();
        private DateTimePicker dateTO = new DateTimePicker();
        private Button btnOK = new Button();

        public MAINTAINBYLEDGERREPORT()
        {
            this.Text = "MAINTAINBYLEDGERREPORT";
            lblLEDGER.Location = new Point(12, 12);
            lblLEDGER.AutoSize = true;
            this.Controls.Add(lblLEDGER);
            this.Controls.Add(new Label() { Text = "FROM DATE", Location = new Point(12, 45), AutoSize = true });
            dateFROM.Location = new Point(150, 42);
            dateFROM.Format = DateTimePickerFormat.Custom;
            // The report receives dateFROM.Text, so this format decides the exact date string it
            // gets: two-digit day, full month name, four-digit year.
            dateFROM.CustomFormat = "dd MMMM yyyy";
            dateFROM.Width = 200;
            this.Controls.Add(dateFROM);
            this.Controls.Add(new Label() { Text = "TO DATE", Location = new Point(12, 75), AutoSize = true });
            dateTO.Location = new Point(150, 72);
            dateTO.Format = DateTimePickerFormat.Custom;
            dateTO.CustomFormat = "dd MMMM yyyy";
            dateTO.Width = 200;
            this.Controls.Add(dateTO);
            btnOK.Text = "SHOW";
            btnOK.Location = new Point(150, 108);
            btnOK.Click += new EventHandler(this.btnOK_Click);
            this.Controls.Add(btnOK);
            this.ClientSize = new Size(380, 150);
        }

        /// <summary>
        /// Copies trimmed text, so a box holding only spaces becomes an empty string. fm and ssn
        /// are stored as given, without trimming.
        /// </summary>
        public void MLEDGERDATA(TextBox vehicleno, ComboBox vehtype, TextBox vehproid, TextBox vehproname, TextBox labourid, TextBox labourname, ComboBox sbfm, string fm, string ssn)
        {
            this.vehicleno = vehicleno.Text.Trim();
            this.vehicletype = vehtype.Text.Trim();
            this.vehproid = vehproid.Text.Trim();
            this.vehproname = vehproname.Text.Trim();
            this.labourid = labourid.Text.Trim();
            this.labourname = labourname.Text.Trim();
            this.subfirm = sbfm.Text.Trim();
            this.organization = fm;
            this.session = ssn;
            // Shows which labour entry the report is for, for example "12 | NAME".
            lblLEDGER.Text = this.labourid + " | " + this.labourname;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            REPORT.MAINTAINBYLEDGERFORM reportform = new REPORT.MAINTAINBYLEDGERFORM();
            // The order of arguments matters, because the dates go between labourname and subfirm.
            reportform.MLEDGERDATA(vehicleno, vehicletype, vehproid, vehproname, labourid, labourname, dateFROM.Text, dateTO.Text, subfirm, organization, session);
            // Every click opens another non-modal report window, and this filter form stays open.
            reportform.Show();
        }
    }
}
