/*
 * Collects the inputs for a salary voucher or salary slip and hands them to
 * REPORT.SALARYVOUCHERREPORT. The constructor builds every control in code. Load then reads the
 * session and organization from the owning LOGIN form and presets month and year to today. The
 * "..." button opens SEARCHFORM with those two values, and PassEmpCode lets another form write an
 * employee id into the box. SHOW looks up the employee's name and SubGroupType by id, then passes
 * the entries and a two-letter print code to the report form's DATA before showing it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Filter screen for REPORT.SALARYVOUCHERREPORT: date, employee id (picked through SEARCHFORM
    /// "Employee Salary Voucher"), month, year, amount, voucher or slip; SHOW opens the viewer
    /// through its DATA with the employee's name and designation (type) from PCSNP_PARTYMASTER.
    /// </summary>
    public class SALARYVOUCHER : Form
    {
        private SqlConnection con;
        private SqlDataAdapter da;
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// These are set only in Load, from the owner form. If Load fails they stay null and are
        /// passed on as null to SEARCHFORM and to the report.
        /// </summary>
        private string session, organization;
        private DateTimePicker dateVOUCHER = new DateTimePicker();
        public TextBox txtEMPCODE = new TextBox();
        public ComboBox cmbMonth = new ComboBox();
        private ComboBox cmbYear = new ComboBox();
        private TextBox txtSalAmount = new TextBox();
        private ComboBox cmbTYPE = new ComboBox();
        private Button btnOK = new Button();
        private Button pbEMPHELP = new Button();

        public SALARYVOUCHER()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.Text = "SALARYVOUCHER";
            this.Controls.Add(new Label() { Text = "DATE", Location = new Point(12, 15), AutoSize = true });
            dateVOUCHER.Location = new Point(150, 12);
            dateVOUCHER.Name = "dateVOUCHER";
            dateVOUCHER.Format = DateTimePickerFormat.Custom;
            dateVOUCHER.CustomFormat = "dd MMMM yyyy";
            dateVOUCHER.Width = 200;
            this.Controls.Add(dateVOUCHER);
            this.Controls.Add(new Label() { Text = "EMPLOYEE ID", Location = new Point(12, 45), AutoSize = true });
            txtEMPCODE.Location = new Point(150, 42);
            txtEMPCODE.Name = "txtEMPCODE";
            txtEMPCODE.Width = 200;
            this.Controls.Add(txtEMPCODE);
            pbEMPHELP.Text = "...";
            pbEMPHELP.Size = new Size(24, 22);
            pbEMPHELP.Location = new Point(355, 42);
            pbEMPHELP.Click += new EventHandler(this.pbEMPHELP_Click);
            this.Controls.Add(pbEMPHELP);
            this.Controls.Add(new Label() { Text = "MONTH", Location = new Point(12, 75), AutoSize = true });
            cmbMonth.Location = new Point(150, 72);
            cmbMonth.Name = "cmbMonth";
            cmbMonth.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbMonth.Items.AddRange(new object[] { "January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December" });
            cmbMonth.Width = 200;
            this.Controls.Add(cmbMonth);
            this.Controls.Add(new Label() { Text = "YEAR", Location = new Point(12, 105), AutoSize = true });
            cmbYear.Location = new Point(150, 102);
            cmbYear.Name = "cmbYear";
            cmbYear.DropDownStyle = ComboBoxStyle.DropDownList;
            // Lists twelve years as text, from ten years back to one year ahead. With the current
            // year Y, the items run from Y-10 up to Y+1.
            for (int y = DateTime.Today.Year - 10; y <= DateTime.Today.Year + 1; y++)
                cmbYear.Items.Add(y.ToString());
            cmbYear.Width = 200;
            this.Controls.Add(cmbYear);
            this.Controls.Add(new Label() { Text = "AMOUNT", Location = new Point(12, 135), AutoSize = true });
            txtSalAmount.Location = new Point(150, 132);
            txtSalAmount.Name = "txtSalAmount";
            txtSalAmount.Width = 200;
            this.Controls.Add(txtSalAmount);
            this.Controls.Add(new Label() { Text = "PRINT", Location = new Point(12, 165), AutoSize = true });
            cmbTYPE.Location = new Point(150, 162);
            cmbTYPE.Name = "cmbTYPE";
            cmbTYPE.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTYPE.Items.AddRange(new object[] { "SALARY VOUCHER", "SALARY SLIP" });
            // Index 0 is the default, so SHOW sends "SV" unless the user picks the slip entry.
            cmbTYPE.SelectedIndex = 0;
            cmbTYPE.Width = 200;
            this.Controls.Add(cmbTYPE);
            btnOK.Text = "SHOW";
            btnOK.Location = new Point(150, 198);
            btnOK.Click += new EventHandler(this.btnOK_Click);
            this.Controls.Add(btnOK);
            this.ClientSize = new Size(390, 242);
            this.Load += new EventHandler(this.SALARYVOUCHER_Load);
        }

        private void SALARYVOUCHER_Load(object sender, EventArgs e)
        {
            try
            {
                // The owner must be a LOGIN form. Any other owner throws InvalidCastException, and
                // having no owner makes main null, so the next line throws. Either way only the
                // message is shown, month and year keep no selection, and SHOW would then send
                // month "0".
                LOGIN main = (LOGIN)this.Owner;
                session = main.label13.Text;
                // Takes the title text after the first "->". A title such as "HEAD->BRANCH" gives
                // "BRANCH". With no "->", IndexOf returns -1 and Substring(1) drops only the first
                // character.
                organization = main.Text.Substring(main.Text.IndexOf("->") + 2);
                // The month index is zero-based, so March (month 3) selects index 2.
                cmbMonth.SelectedIndex = DateTime.Today.Month - 1;
                cmbYear.Text = DateTime.Today.Year.ToString();
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.Message);
            }
        }

        public void PassEmpCode(string p)
        {
            txtEMPCODE.Text = p;
        }

        private void pbEMPHELP_Click(object sender, EventArgs e)
        {
            // SEARCHFORM is given this instance and made an owned form. Show is modeless, so this
            // form stays usable while the search is open.
            SEARCHFORM srh = new SEARCHFORM(this);
            srh.TXTPSDATA("Employee Salary Voucher", session, organization);
            srh.Owner = this;
            srh.Show();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The id is trimmed before the lookup, and only parties stored with PartyForm
                // "EmployeeMaster" match.
                da = new SqlDataAdapter("select PartyName,SubGroupType from PCSNP_PARTYMASTER where PartyId=@PartyId and PartyForm=@PartyForm", con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", txtEMPCODE.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@PartyForm", "EmployeeMaster");
                DataTable dt = new DataTable();
                da.Fill(dt);
                // An unknown id does not stop SHOW. Name and designation become empty strings, and
                // the report still opens.
                string name = dt.Rows.Count > 0 ? dt.Rows[0]["PartyName"].ToString() : "";
                string desg = dt.Rows.Count > 0 ? dt.Rows[0]["SubGroupType"].ToString() : "";
                REPORT.SALARYVOUCHERREPORT reportform = new REPORT.SALARYVOUCHERREPORT();
                // Month goes both as a 1-based number string and as the combo itself, so "March"
                // gives "3". The print choice becomes "SV" for index 0 and "SS" otherwise.
                reportform.DATA(dateVOUCHER.Text, name, txtEMPCODE, desg, (cmbMonth.SelectedIndex + 1).ToString(), cmbMonth, cmbYear, txtSalAmount, cmbTYPE.SelectedIndex == 0 ? "SV" : "SS", session, organization);
                reportform.Show();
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
    }
}
