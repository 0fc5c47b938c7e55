/*
 * Collects the filters for the debtor/creditor outstanding report and hands them to the report
 * viewer. The constructor builds every label, input and the SHOW button in code, and wires the
 * Load and Click handlers. On Load, the owning LOGIN window supplies the session and organization,
 * the firm list is bound from PCSNP_FIRM, and a default firm name is taken from
 * PCSNP_ORGANIZATION. SHOW then passes the current inputs, some as text and some as the controls
 * themselves, together with organization and session, to a new viewer's DATA call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Filter screen for REPORT.DEBTORCREDITOROUTSTANDINGREPORTFORM: group type (empty = all),
    /// with or without dates (WD = from/to dates), dates, reconciliation choice, firm; SHOW opens the
    /// viewer through its DATA.
    /// </summary>
    public class DEBTORCREDITOROUTSTANDINGFORM : Form
    {
        /// <summary>
        /// A separate connection built from the DataLAccess connection string. Each Fill opens it
        /// and closes it again when it was closed beforehand, so the Close in Load's finally block
        /// has nothing left to close.
        /// </summary>
        private SqlConnection con;
        private SqlDataAdapter da;
        private DataSet ds;
        private DataSet dsCMPINFO;
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// These stay empty until Load reads them from the owning LOGIN window, so SHOW passes
        /// empty values if Load failed.
        /// </summary>
        private string session, organization;
        private TextBox txtGROUPTYPE = new TextBox();
        private ComboBox cmbWD = new ComboBox();
        private DateTimePicker dateFROM = new DateTimePicker();
        private DateTimePicker dateTO = new DateTimePicker();
        private ComboBox cmbRECON = new ComboBox();
        private ComboBox cmbFIRM = new ComboBox();
        private Button btnOK = new Button();

        public DEBTORCREDITOROUTSTANDINGFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.Text = "DEBTORCREDITOROUTSTANDINGFORM";
            this.Controls.Add(new Label() { Text = "GROUP TYPE", Location = new Point(12, 15), AutoSize = true });
            txtGROUPTYPE.Location = new Point(150, 12);
            txtGROUPTYPE.Name = "txtGROUPTYPE";
            txtGROUPTYPE.Width = 200;
            this.Controls.Add(txtGROUPTYPE);
            this.Controls.Add(new Label() { Text = "DATE", Location = new Point(12, 45), AutoSize = true });
            cmbWD.Location = new Point(150, 42);
            cmbWD.Name = "cmbWD";
            cmbWD.DropDownStyle = ComboBoxStyle.DropDownList;
            // DropDownList limits the choice to these two entries, and DATA receives the chosen
            // entry's text.
            cmbWD.Items.AddRange(new object[] { "WD", "WOD" });
            cmbWD.SelectedIndex = 0;
            cmbWD.Width = 200;
            this.Controls.Add(cmbWD);
            this.Controls.Add(new Label() { Text = "FROM DATE", Location = new Point(12, 75), AutoSize = true });
            dateFROM.Location = new Point(150, 72);
            dateFROM.Name = "dateFROM";
            dateFROM.Format = DateTimePickerFormat.Custom;
            // DATA gets the dates as the text shown in this format, not as DateTime values, so
            // changing the format changes what the viewer receives.
            dateFROM.CustomFormat = "dd MMMM yyyy";
            dateFROM.Width = 200;
            this.Controls.Add(dateFROM);
            this.Controls.Add(new Label() { Text = "TO DATE", Location = new Point(12, 105), AutoSize = true });
            dateTO.Location = new Point(150, 102);
            dateTO.Name = "dateTO";
            dateTO.Format = DateTimePickerFormat.Custom;
            dateTO.CustomFormat = "dd MMMM yyyy";
            dateTO.Width = 200;
            this.Controls.Add(dateTO);
            this.Controls.Add(new Label() { Text = "RECONCILIATION", Location = new Point(12, 135), AutoSize = true });
            cmbRECON.Location = new Point(150, 132);
            cmbRECON.Name = "cmbRECON";
            cmbRECON.DropDownStyle = ComboBoxStyle.DropDownList;
            // Index 0 makes "All" the starting choice.
            cmbRECON.Items.AddRange(new object[] { "All", "Y", "N" });
            cmbRECON.SelectedIndex = 0;
            cmbRECON.Width = 200;
            this.Controls.Add(cmbRECON);
            this.Controls.Add(new Label() { Text = "FIRM", Location = new Point(12, 165), AutoSize = true });
            cmbFIRM.Location = new Point(150, 162);
            cmbFIRM.Name = "cmbFIRM";
            // This combo keeps the default editable style, so its text may be typed freely or come
            // from Load rather than from a list item.
            cmbFIRM.Width = 200;
            this.Controls.Add(cmbFIRM);
            btnOK.Text = "SHOW";
            btnOK.Location = new Point(150, 198);
            btnOK.Click += new EventHandler(this.btnOK_Click);
            this.Controls.Add(btnOK);
            this.ClientSize = new Size(380, 242);
            this.Load += new EventHandler(this.DEBTORCREDITOROUTSTANDINGFORM_Load);
        }

        private void DEBTORCREDITOROUTSTANDINGFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // The Owner must be a LOGIN window; any other owner throws, and the catch shows
                // the message instead of loading.
                LOGIN main = (LOGIN)this.Owner;
                session = main.label13.Text;
                // Everything after the first "->" in the owner's title becomes the organization;
                // for example, a title of "TMS->ABC" gives "ABC".
                organization = main.Text.Substring(main.Text.IndexOf("->") + 2);
                // The list is bound before the default text is set, because binding resets the
                // selection to none.
                BINDCOMPANY();
                string str = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(str, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                // When no organization row has User_Level 'T', the firm box stays empty.
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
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
            // The combo is bound only when at least one firm exists; otherwise its list stays
            // empty.
            if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
            {
                this.cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                this.cmbFIRM.DisplayMember = "Organization_Name";
                // Binding would select the first firm by itself, and -1 undoes that so only the
                // Load default decides the text.
                this.cmbFIRM.SelectedIndex = -1;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            REPORT.DEBTORCREDITOROUTSTANDINGREPORTFORM reportform = new REPORT.DEBTORCREDITOROUTSTANDINGREPORTFORM();
            // The group type is trimmed, and the RECON and FIRM combos are passed as controls, so
            // the viewer reads their state itself.
            reportform.DATA(txtGROUPTYPE.Text.Trim(), cmbWD.Text, dateFROM.Text, dateTO.Text, cmbRECON, cmbFIRM, organization, session);
            // The viewer opens without blocking, so every click opens another one.
            reportform.Show();
        }
    }
}
