/*
 * Collects attendance report filters and hands them, as plain text, to REPORT.ATTENDANCEFORM. The
 * constructor builds every control in code and prepares a SqlConnection from the DataLAccess
 * connection string. The Load handler then reads session and organization values from the owning
 * LOGIN form. Clicking SHOW passes the current control texts straight to the report's DATA method,
 * so the report gets dates as formatted strings rather than DateTime values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Filter screen for REPORT.ATTENDANCEFORM: dates, Detailed or Summary, and an employee code
    /// range ("code | name"; leave either empty for all); SHOW opens the viewer through its DATA.
    /// </summary>
    public class ATTENDANCEREPORT : Form
    {
        private SqlConnection con;
        private SqlDataAdapter da;
        private DataSet ds;
        private DataSet dsCMPINFO;
        private DataLAccess dlac = new DataLAccess();
        private string session, organization;
        private DateTimePicker dateFROM = new DateTimePicker();
        private DateTimePicker dateTO = new DateTimePicker();
        private ComboBox cmbOPTION = new ComboBox();
        private TextBox txtFROMCODE = new TextBox();
        private TextBox txtTOCODE = new TextBox();
        private Button btnOK = new Button();

        public ATTENDANCEREPORT()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.Text = "ATTENDANCEREPORT";
            this.Controls.Add(new Label() { Text = "FROM DATE", Location = new Point(12, 15), AutoSize = true });
            dateFROM.Location = new Point(150, 12);
            dateFROM.Name = "dateFROM";
            dateFROM.Format = DateTimePickerFormat.Custom;
            // The report receives dateFROM.Text, so this format decides the exact date string DATA
            // is given.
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
            this.Controls.Add(new Label() { Text = "OPTION", Location = new Point(12, 75), AutoSize = true });
            cmbOPTION.Location = new Point(150, 72);
            cmbOPTION.Name = "cmbOPTION";
            cmbOPTION.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbOPTION.Items.AddRange(new object[] { "Detailed", "Summary" });
            // DropDownList plus a preset index keeps the option text always "Detailed" or
            // "Summary", never empty.
            cmbOPTION.SelectedIndex = 0;
            cmbOPTION.Width = 200;
            this.Controls.Add(cmbOPTION);
            this.Controls.Add(new Label() { Text = "FROM EMPLOYEE", Location = new Point(12, 105), AutoSize = true });
            txtFROMCODE.Location = new Point(150, 102);
            txtFROMCODE.Name = "txtFROMCODE";
            txtFROMCODE.Width = 200;
            this.Controls.Add(txtFROMCODE);
            this.Controls.Add(new Label() { Text = "TO EMPLOYEE", Location = new Point(12, 135), AutoSize = true });
            txtTOCODE.Location = new Point(150, 132);
            txtTOCODE.Name = "txtTOCODE";
            txtTOCODE.Width = 200;
            this.Controls.Add(txtTOCODE);
            btnOK.Text = "SHOW";
            btnOK.Location = new Point(150, 168);
            btnOK.Click += new EventHandler(this.btnOK_Click);
            this.Controls.Add(btnOK);
            this.ClientSize = new Size(380, 212);
            // Owner is read in Load, not in the constructor, because no caller can assign Owner
            // until construction has finished.
            this.Load += new EventHandler(this.ATTENDANCEREPORT_Load);
        }

        private void ATTENDANCEREPORT_Load(object sender, EventArgs e)
        {
            try
            {
                // If there is no owner or it is not LOGIN, the cast or member access throws, the
                // message is shown, and session and organization stay null.
                LOGIN main = (LOGIN)this.Owner;
                session = main.label13.Text;
                // Takes everything after the first "->": for "APP->ACME", IndexOf gives 3, plus 2
                // is 5, giving "ACME"; with no "->", -1 + 2 = 1 drops only the first character.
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
            // Each click opens a new report window, and this filter form stays open.
            REPORT.ATTENDANCEFORM reportform = new REPORT.ATTENDANCEFORM();
            // Trimming turns whitespace-only codes into empty strings.
            reportform.DATA(dateFROM.Text, dateTO.Text, cmbOPTION.Text, txtFROMCODE.Text.Trim(), txtTOCODE.Text.Trim());
            reportform.Show();
        }
    }
}
