/*
 * Lists announcement messages in a read-only box and closes on OK or Escape. The date filter runs
 * in code after the query, not in SQL.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Opened by LOGIN's SHOWCUSTOMMSGDIALOG when SETTING.ini SHWCMSG=Y: shows every current
    /// message (STATUS 'C') still valid today, as the toasts of the other branch do.
    /// </summary>
    public partial class CUSTOMMESSAGE : Form
    {
        SqlConnection con;
        SqlDataAdapter da;
        DataTable dt;
        DataLAccess dlac = new DataLAccess();

        public CUSTOMMESSAGE()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void CUSTOMMESSAGE_Load(object sender, EventArgs e)
        {
            try
            {
                String str = "select MESSAGE,VALIDDATE from PCSNP_CUSTOMMESSAGE where STATUS=@STATUS";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@STATUS", "C");
                dt = new DataTable();
                da.Fill(dt);
                foreach (DataRow row in dt.Rows)
                {
                    // Today is taken at midnight, so a message whose valid date is today still
                    // shows. The stored value is parsed with the current culture. A value that
                    // fails to convert ends the loop and shows the error, keeping the messages
                    // already appended.
                    if (DateTime.Today <= Convert.ToDateTime(row["VALIDDATE"].ToString()))
                    {
                        // A stored backslash followed by n becomes a real line break, and each
                        // message is followed by a blank line.
                        txtMESSAGE.AppendText("🧾 " + row["MESSAGE"].ToString().Replace("\\n", Environment.NewLine) + Environment.NewLine + Environment.NewLine);
                    }
                }
                // With focus on OK, Enter closes the dialog straight away.
                btnOK.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void CUSTOMMESSAGE_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview, set in the designer, lets the form see Escape even while the text box
            // has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
