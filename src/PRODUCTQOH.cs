/*
 * Lets the user pick a from-product and a to-product name for REPORT.PRODUCTQOHFORM. Load reads
 * the session and firm from the owning LOGIN and fills both combos with product names in
 * alphabetical order. SHOW passes the two combos and the organization to QOHDATA.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Filter screen for REPORT.PRODUCTQOHFORM: a product name range (either empty = all products);
    /// SHOW opens the viewer through its QOHDATA.
    /// </summary>
    public class PRODUCTQOH : Form
    {
        private SqlConnection con;
        private SqlDataAdapter da;
        private DataSet ds;
        private DataSet dsCMPINFO;
        private DataLAccess dlac = new DataLAccess();
        private string session, organization;
        private ComboBox cmbFROMPRODUCT = new ComboBox();
        private ComboBox cmbTOPRODUCT = new ComboBox();
        private Button btnOK = new Button();

        public PRODUCTQOH()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.Text = "PRODUCTQOH";
            this.Controls.Add(new Label() { Text = "FROM PRODUCT", Location = new Point(12, 15), AutoSize = true });
            cmbFROMPRODUCT.Location = new Point(150, 12);
            cmbFROMPRODUCT.Name = "cmbFROMPRODUCT";
            cmbFROMPRODUCT.Width = 200;
            this.Controls.Add(cmbFROMPRODUCT);
            this.Controls.Add(new Label() { Text = "TO PRODUCT", Location = new Point(12, 45), AutoSize = true });
            cmbTOPRODUCT.Location = new Point(150, 42);
            cmbTOPRODUCT.Name = "cmbTOPRODUCT";
            cmbTOPRODUCT.Width = 200;
            this.Controls.Add(cmbTOPRODUCT);
            btnOK.Text = "SHOW";
            btnOK.Location = new Point(150, 78);
            btnOK.Click += new EventHandler(this.btnOK_Click);
            this.Controls.Add(btnOK);
            this.ClientSize = new Size(380, 122);
            this.Load += new EventHandler(this.PRODUCTQOH_Load);
        }

        private void PRODUCTQOH_Load(object sender, EventArgs e)
        {
            try
            {
                // If the owner is not a LOGIN, the cast throws, neither product list is bound, and
                // the catch shows the message.
                LOGIN main = (LOGIN)this.Owner;
                session = main.label13.Text;
                organization = main.Text.Substring(main.Text.IndexOf("->") + 2);
                // Each call makes its own DataTable, so the two combos get separate binding
                // positions and choosing in one does not move the other.
                BINDPRODUCT(cmbFROMPRODUCT);
                BINDPRODUCT(cmbTOPRODUCT);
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
            REPORT.PRODUCTQOHFORM reportform = new REPORT.PRODUCTQOHFORM();
            // The combos go over as controls, so QOHDATA reads whatever is selected or typed in
            // them at that moment.
            reportform.QOHDATA(cmbFROMPRODUCT, cmbTOPRODUCT, organization);
            reportform.Show();
        }

        /// <summary>
        /// Binds the product names sorted by PRODUCTNAME, then clears the selection so an untouched
        /// combo shows nothing.
        /// </summary>
        private void BINDPRODUCT(ComboBox cmb)
        {
            da = new SqlDataAdapter("select PRODUCTNAME from TELRONO_PRODUCTMASTER order by PRODUCTNAME", con);
            DataTable dt = new DataTable();
            da.Fill(dt);
            cmb.DataSource = dt;
            cmb.DisplayMember = "PRODUCTNAME";
            cmb.SelectedIndex = -1;
        }
    }
}
