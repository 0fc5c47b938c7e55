/*
 * Builds a small lookup window in code that collects a challan reference, date and firm and passes
 * them to the challan report. On load it reads the session and organization from its LOGIN owner.
 * It then binds the firm list from PCSNP_FIRM and preselects the organization whose User_Level is
 * 'T'. The reference is either typed or set through PassParticularReference. SHOW hands the report
 * the reference box and firm combo themselves, not their text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Opened from LOGIN. Nothing in the sources shows how a challan is entered; the screen takes a
    /// challan reference (typed or picked through SEARCHFORM), date and firm, and SHOW opens
    /// REPORT.CHALLANINFOFORM for that reference through its CHALLANDETAIL.
    /// </summary>
    public class CREATECHALLAN : Form
    {
        private SqlConnection con;
        private SqlDataAdapter da;
        private DataSet ds;
        private DataSet dsCMPINFO;
        private DataLAccess dlac = new DataLAccess();
        private string session, organization;
        private string passuid, pwd, gettype;
        private TextBox txtREFERENCENO = new TextBox();
        public DateTimePicker dateCHALLAN = new DateTimePicker();
        private ComboBox cmbFIRM = new ComboBox();
        private Button btnOK = new Button();
        private Button pbREFERENCEHELP = new Button();

        public CREATECHALLAN()
        {
            dlac.CreateConnection();
            // Builds a separate connection from the string DataLAccess prepared, so this form's
            // opens and closes never touch dlac.SqlCon.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.Text = "CREATECHALLAN";
            this.Controls.Add(new Label() { Text = "REFERENCE NO", Location = new Point(12, 15), AutoSize = true });
            txtREFERENCENO.Location = new Point(150, 12);
            txtREFERENCENO.Name = "txtREFERENCENO";
            txtREFERENCENO.Width = 200;
            this.Controls.Add(txtREFERENCENO);
            pbREFERENCEHELP.Text = "...";
            pbREFERENCEHELP.Size = new Size(24, 22);
            pbREFERENCEHELP.Location = new Point(355, 12);
            pbREFERENCEHELP.Click += new EventHandler(this.pbREFERENCEHELP_Click);
            this.Controls.Add(pbREFERENCEHELP);
            this.Controls.Add(new Label() { Text = "DATE", Location = new Point(12, 45), AutoSize = true });
            dateCHALLAN.Location = new Point(150, 42);
            dateCHALLAN.Name = "dateCHALLAN";
            dateCHALLAN.Format = DateTimePickerFormat.Custom;
            dateCHALLAN.CustomFormat = "dd MMMM yyyy";
            dateCHALLAN.Width = 200;
            this.Controls.Add(dateCHALLAN);
            this.Controls.Add(new Label() { Text = "FIRM", Location = new Point(12, 75), AutoSize = true });
            cmbFIRM.Location = new Point(150, 72);
            cmbFIRM.Name = "cmbFIRM";
            cmbFIRM.Width = 200;
            this.Controls.Add(cmbFIRM);
            btnOK.Text = "SHOW";
            btnOK.Location = new Point(150, 108);
            btnOK.Click += new EventHandler(this.btnOK_Click);
            this.Controls.Add(btnOK);
            this.ClientSize = new Size(380, 152);
            this.Load += new EventHandler(this.CREATECHALLAN_Load);
        }

        public void DATA(string uid, string pwd, string type)
        {
            this.passuid = uid;
            this.pwd = pwd;
            this.gettype = type;
        }

        public void PassParticularReference(string p)
        {
            txtREFERENCENO.Text = p;
        }

        private void CREATECHALLAN_Load(object sender, EventArgs e)
        {
            try
            {
                // The form must be shown with a LOGIN as Owner. Any other owner, or none, throws
                // here, and the error only reaches the message box below, leaving the firm list
                // unbound.
                LOGIN main = (LOGIN)this.Owner;
                session = main.label13.Text;
                // Takes everything after the first "->" in the owner's title, e.g. "TMS->ACME"
                // gives "ACME". With no arrow IndexOf returns -1, so the result is the whole title
                // minus its first character.
                organization = main.Text.Substring(main.Text.IndexOf("->") + 2);
                // Binding has to come before the Text assignment below, because BINDCOMPANY ends
                // by clearing the selection with SelectedIndex = -1.
                BINDCOMPANY();
                string str = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(str, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    // Only the first matching row is used; with no match the combo keeps no
                    // selection.
                    this.cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.Message);
            }
            finally
            {
                // SqlDataAdapter.Fill opens a closed connection and closes it again itself, so
                // this Close matters only if the connection was left open elsewhere.
                con.Close();
            }
        }

        private void BINDCOMPANY()
        {
            string str = "select Organization_Name from PCSNP_FIRM";
            da = new SqlDataAdapter(str, con);
            dsCMPINFO = new DataSet();
            da.Fill(dsCMPINFO, "PCSNP_FIRM");
            // With no firm rows the combo stays unbound and has no items, though the Load query
            // can still set its text.
            if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
            {
                this.cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                this.cmbFIRM.DisplayMember = "Organization_Name";
                // Stops the binding from selecting the first firm on its own.
                this.cmbFIRM.SelectedIndex = -1;
            }
        }

        private void pbREFERENCEHELP_Click(object sender, EventArgs e)
        {
            // Opened non-modally with this form and the live firm combo, so the user can keep
            // editing here while the search is open.
            SEARCHFORM srh = new SEARCHFORM(this);
            srh.TXTPDATA("Challan Profile", session, this.cmbFIRM, organization);
            srh.Owner = this;
            srh.Show();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            REPORT.CHALLANINFOFORM reportform = new REPORT.CHALLANINFOFORM();
            // The controls are passed rather than their text, and an empty reference is not
            // checked before the report opens. Each click opens another report window.
            reportform.CHALLANDETAIL(txtREFERENCENO, session, cmbFIRM, organization);
            reportform.Show();
        }
    }
}
