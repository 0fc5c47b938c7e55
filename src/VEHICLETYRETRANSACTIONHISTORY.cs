/*
 * Builds a filter form in code that collects a vehicle number, a CURRENT/ALL type, a this-session
 * flag and a firm, then hands them to the report viewer. On load it reads the session and
 * organization from the owning LOGIN form. It then fills the firm list from PCSNP_FIRM and
 * preselects the name returned for User_Level 'T'. The form must be shown with a LOGIN owner for
 * session and organization to be set.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Filter screen for REPORT.VEHICLETYRETRANSACTIONHISTORYFORM: vehicle no, type, this session
    /// only or all, firm; SHOW opens the viewer through its VTHDATA.
    /// </summary>
    public class VEHICLETYRETRANSACTIONHISTORY : Form
    {
        private SqlConnection con;
        private SqlDataAdapter da;
        private DataSet ds;
        private DataSet dsCMPINFO;
        /// <summary>
        /// Only its SqlCon's connection string is used here; every query below runs on the separate
        /// con.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();
        private string session, organization;
        private TextBox txtVEHICLENO = new TextBox();
        private ComboBox cmbTYPE = new ComboBox();
        private CheckBox chkSESSION = new CheckBox();
        private ComboBox cmbFIRM = new ComboBox();
        private Button btnOK = new Button();

        public VEHICLETYRETRANSACTIONHISTORY()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.Text = "VEHICLETYRETRANSACTIONHISTORY";
            this.Controls.Add(new Label() { Text = "VEHICLE NO", Location = new Point(12, 15), AutoSize = true });
            txtVEHICLENO.Location = new Point(150, 12);
            txtVEHICLENO.Name = "txtVEHICLENO";
            txtVEHICLENO.Width = 200;
            this.Controls.Add(txtVEHICLENO);
            this.Controls.Add(new Label() { Text = "TYPE", Location = new Point(12, 45), AutoSize = true });
            cmbTYPE.Location = new Point(150, 42);
            cmbTYPE.Name = "cmbTYPE";
            cmbTYPE.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTYPE.Items.AddRange(new object[] { "CURRENT", "ALL" });
            cmbTYPE.SelectedIndex = 0;
            cmbTYPE.Width = 200;
            this.Controls.Add(cmbTYPE);
            this.Controls.Add(new Label() { Text = "SESSION", Location = new Point(12, 75), AutoSize = true });
            chkSESSION.Location = new Point(150, 72);
            chkSESSION.Name = "chkSESSION";
            chkSESSION.Text = "THIS SESSION ONLY";
            chkSESSION.AutoSize = true;
            chkSESSION.Checked = true;
            this.Controls.Add(chkSESSION);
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
            this.Load += new EventHandler(this.VEHICLETYRETRANSACTIONHISTORY_Load);
        }

        private void VEHICLETYRETRANSACTIONHISTORY_Load(object sender, EventArgs e)
        {
            try
            {
                // If the owner is not a LOGIN, or there is no owner, this or the next line throws
                // and the catch shows the message. Session and organization then stay null and are
                // still passed to the report.
                LOGIN main = (LOGIN)this.Owner;
                session = main.label13.Text;
                // Keeps the text after the first "->", so "MAIN->ABC" gives "ABC". With no "->",
                // IndexOf returns -1 and Substring(1) just drops the first character.
                organization = main.Text.Substring(main.Text.IndexOf("->") + 2);
                // Must run before cmbFIRM.Text is set below, because BINDCOMPANY sets
                // SelectedIndex to -1, which would clear any text already there.
                BINDCOMPANY();
                string str = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(str, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    // Only the first row counts. Setting Text selects a matching bound firm if one
                    // exists; otherwise the text stays as typed, since cmbFIRM keeps the editable
                    // DropDown style.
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
            // With no firms the combo stays unbound and empty.
            if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
            {
                this.cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                this.cmbFIRM.DisplayMember = "Organization_Name";
                this.cmbFIRM.SelectedIndex = -1;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            REPORT.VEHICLETYRETRANSACTIONHISTORYFORM reportform = new REPORT.VEHICLETYRETRANSACTIONHISTORYFORM();
            // Passes the controls themselves, not their text, so the viewer reads their values
            // when VTHDATA runs. The checkbox becomes "Y" when checked and "N" otherwise.
            reportform.VTHDATA(txtVEHICLENO, cmbTYPE, chkSESSION.Checked ? "Y" : "N", session, cmbFIRM, organization);
            reportform.Show();
        }
    }
}
