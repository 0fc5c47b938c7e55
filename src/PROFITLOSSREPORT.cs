/*
 * Collects a from date and a to date for REPORT.PROFITLOSSFORM. Load only copies the session and
 * firm name from the owning LOGIN and runs no query. SHOW creates the viewer and passes it the two
 * picker texts together with those values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Filter screen for REPORT.PROFITLOSSFORM: dates; SHOW opens the viewer through its DATA with
    /// the session and firm of the LOGIN that owns this screen.
    /// </summary>
    public class PROFITLOSSREPORT : Form
    {
        private SqlConnection con;
        private SqlDataAdapter da;
        private DataSet ds;
        private DataSet dsCMPINFO;
        private DataLAccess dlac = new DataLAccess();
        private string session, organization;
        private DateTimePicker dateFROM = new DateTimePicker();
        private DateTimePicker dateTO = new DateTimePicker();
        private Button btnOK = new Button();

        public PROFITLOSSREPORT()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.Text = "PROFITLOSSREPORT";
            this.Controls.Add(new Label() { Text = "FROM DATE", Location = new Point(12, 15), AutoSize = true });
            dateFROM.Location = new Point(150, 12);
            dateFROM.Name = "dateFROM";
            dateFROM.Format = DateTimePickerFormat.Custom;
            // Text gives a day, a full month name and a four-digit year, and that string is what
            // SHOW passes on.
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
            btnOK.Text = "SHOW";
            btnOK.Location = new Point(150, 78);
            btnOK.Click += new EventHandler(this.btnOK_Click);
            this.Controls.Add(btnOK);
            this.ClientSize = new Size(380, 122);
            this.Load += new EventHandler(this.PROFITLOSSREPORT_Load);
        }

        private void PROFITLOSSREPORT_Load(object sender, EventArgs e)
        {
            try
            {
                // A missing or non-LOGIN owner throws and is caught. Session and organization then
                // stay null and are passed to the report as null.
                LOGIN main = (LOGIN)this.Owner;
                session = main.label13.Text;
                // Takes the LOGIN caption text after the first "->"; for example, "MAIN->FIRM A"
                // gives "FIRM A".
                organization = main.Text.Substring(main.Text.IndexOf("->") + 2);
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

        private void btnOK_Click(object sender, EventArgs e)
        {
            REPORT.PROFITLOSSFORM reportform = new REPORT.PROFITLOSSFORM();
            // The dates go as formatted strings, not DateTime values, and in whatever order the
            // user set them.
            reportform.DATA(dateFROM.Text, dateTO.Text, session, organization);
            reportform.Show();
        }
    }
}
