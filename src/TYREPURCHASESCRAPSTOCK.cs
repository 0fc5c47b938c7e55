/*
 * Builds a filter form for the tyre purchase, scrap, stock and maintenance report and hands its
 * choices to REPORT.TYREPURCHASESCRAPSTOCKFORM. The constructor builds the controls and the
 * connection. Load takes the session and organization from the owning LOGIN form, binds the firm
 * list and then preselects a firm by text. SHOW gives THDATA the type combo, the session flag,
 * those strings and the firm combo.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Filter screen for REPORT.TYREPURCHASESCRAPSTOCKFORM: tyre purchase, scrap, stock or maintenance, this
    /// session only or all, firm; SHOW opens the viewer through its THDATA.
    /// </summary>
    public class TYREPURCHASESCRAPSTOCK : Form
    {
        private SqlConnection con;
        private SqlDataAdapter da;
        private DataSet ds;
        private DataSet dsCMPINFO;
        private DataLAccess dlac = new DataLAccess();
        private string session, organization;
        /// <summary>
        /// Holds the report type, and the viewer receives the control itself rather than the chosen
        /// text.
        /// </summary>
        private ComboBox cmbTYRETYPE = new ComboBox();
        private CheckBox chkSESSION = new CheckBox();
        private ComboBox cmbFIRM = new ComboBox();
        private Button btnOK = new Button();

        public TYREPURCHASESCRAPSTOCK()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.Text = "TYREPURCHASESCRAPSTOCK";
            this.Controls.Add(new Label() { Text = "TYPE", Location = new Point(12, 15), AutoSize = true });
            cmbTYRETYPE.Location = new Point(150, 12);
            cmbTYRETYPE.Name = "cmbTYRETYPE";
            // DropDownList lets the user pick only one of the four listed types and never type
            // free text.
            cmbTYRETYPE.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTYRETYPE.Items.AddRange(new object[] { "TYRE PURCHASE", "TYRE SCRAP", "TYRE STOCK", "TYRE MAINTENANCE" });
            // Starts on "TYRE PURCHASE", so a type is always selected when SHOW is pressed.
            cmbTYRETYPE.SelectedIndex = 0;
            cmbTYRETYPE.Width = 200;
            this.Controls.Add(cmbTYRETYPE);
            this.Controls.Add(new Label() { Text = "SESSION", Location = new Point(12, 45), AutoSize = true });
            chkSESSION.Location = new Point(150, 42);
            chkSESSION.Name = "chkSESSION";
            chkSESSION.Text = "THIS SESSION ONLY";
            chkSESSION.AutoSize = true;
            chkSESSION.Checked = true;
            this.Controls.Add(chkSESSION);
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
            this.Load += new EventHandler(this.TYREPURCHASESCRAPSTOCK_Load);
        }

        private void TYREPURCHASESCRAPSTOCK_Load(object sender, EventArgs e)
        {
            try
            {
                // If Owner is missing or is not a LOGIN, this throws and the catch reports it,
                // leaving session and organization null for SHOW.
                LOGIN main = (LOGIN)this.Owner;
                session = main.label13.Text;
                // Keeps the part of the owner's title after "->", so "MAIN->ABC" yields "ABC".
                organization = main.Text.Substring(main.Text.IndexOf("->") + 2);
                // Must come before the text assignment below, because binding resets the selection
                // to none.
                BINDCOMPANY();
                string str = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(str, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    // The first User_Level 'T' organization becomes the default firm text, even if
                    // the firm list is empty.
                    this.cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.Message);
            }
            finally
            {
                // Fill handles opening and closing on its own, so this matters mainly when an
                // exception interrupts a query.
                con.Close();
            }
        }

        /// <summary>
        /// Loads all PCSNP_FIRM names into cmbFIRM; when there are no rows, the combo is left
        /// unbound.
        /// </summary>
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
                this.cmbFIRM.SelectedIndex = -1;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            REPORT.TYREPURCHASESCRAPSTOCKFORM reportform = new REPORT.TYREPURCHASESCRAPSTOCKFORM();
            // The checkbox becomes "Y" or "N", and every click opens another modeless viewer.
            reportform.THDATA(cmbTYRETYPE, chkSESSION.Checked ? "Y" : "N", session, cmbFIRM, organization);
            reportform.Show();
        }
    }
}
