/*
 * Shows the firm's operational log. The firm name comes from the owning LOGIN window's title. It
 * fills a form-name combo and a log grid from PCSNP_OPERATIONALLOG, both filtered by that firm.
 * Load runs BINDFORMNAME before BINDLOG, and Search reruns BINDLOG with the current dates and
 * combo text. Both queries go through one SqlConnection built from the connection string that
 * DataLAccess sets up.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Lists the PCSNP_OPERATIONALLOG rows that OperationalLog.SaveOperationalLog writes for the
    /// firm, by date range and, when one is chosen, form.
    /// </summary>
    public partial class OperationalLogDetail : Form
    {
        DataLAccess dlac = new DataLAccess();
        private SqlConnection con;
        SqlDataAdapter da;
        DataTable dt = new DataTable();
        DataTable dtFORM = new DataTable();

        string organization = "";

        public OperationalLogDetail()
        {
            dlac.CreateConnection();
            // CreateConnection has to run first so that dlac.SqlCon carries the connection string
            // copied here.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void OperationalLogDetail_Load(object sender, EventArgs e)
        {
            LOGIN LD = (LOGIN)Owner;
            // The firm is the text after the first "->" in the owner's title, e.g. "LOGIN->ABC"
            // gives "ABC". The owner must be a LOGIN or the cast throws. Without "->", IndexOf
            // gives -1 and only the first character is dropped.
            organization = LD.Text.Substring(LD.Text.IndexOf("->") + 2);
            this.Text = "OPERATIONAL LOG->" + organization;

            // Binding the combo first leaves it with no selection, so the first BINDLOG adds no
            // FormName filter and lists every form.
            BINDFORMNAME();
            BINDLOG();

            this.ActiveControl = dateFROM;
        }

        private void BINDFORMNAME()
        {
            try
            {
                string str = "select distinct FormName from PCSNP_OPERATIONALLOG where FormFirm=@FormFirm order by FormName";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@FormFirm", organization);
                dtFORM = new DataTable();
                da.Fill(dtFORM);
                cmbFORMNAME.DataSource = dtFORM;
                cmbFORMNAME.DisplayMember = "FormName";
                // No form chosen lists every form.
                cmbFORMNAME.SelectedIndex = -1;
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
            }
            catch (Exception te)
            {
                MessageBox.Show(te.Message);
            }
            finally
            {
                con.Close();
            }
        }

        private void btnSEARCH_Click(object sender, EventArgs e)
        {
            BINDLOG();
        }

        private void BINDLOG()
        {
            try
            {
                // LogDate holds the time of the save, so the range runs to the start of the day
                // after the to-date.
                String str = "select LogDate,FormName,FormOperation,FormTransactionNo,OperationalId,FormMachineName,FormAmount from PCSNP_OPERATIONALLOG";
                str += " where LogDate>=@FromDate and LogDate<@ToDate and FormFirm=@FormFirm";
                // Typed text is used as well as a picked item, and it must equal FormName exactly.
                if (!String.IsNullOrEmpty(cmbFORMNAME.Text.Trim()))
                {
                    str += " and FormName=@FormName";
                }
                str += " order by LogDate";

                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@FromDate", dateFROM.Value.Date);
                // For example, a to-date of 5 March at 14:30 becomes 6 March 00:00, so saves up to
                // 5 March 23:59:59 are listed.
                da.SelectCommand.Parameters.AddWithValue("@ToDate", dateTO.Value.Date.AddDays(1));
                da.SelectCommand.Parameters.AddWithValue("@FormFirm", organization);
                // The parameter is added even when the SQL has no FormName clause; the query then
                // leaves it unused.
                da.SelectCommand.Parameters.AddWithValue("@FormName", cmbFORMNAME.Text.Trim());

                dt = new DataTable();
                da.Fill(dt);

                if (dt.Rows.Count > 0)
                {
                    // Grid columns are mapped by position, so the first seven columns in the
                    // designer must stay in this order.
                    dgvLOG.AutoGenerateColumns = false;
                    dgvLOG.Columns[0].DataPropertyName = "LogDate";
                    dgvLOG.Columns[1].DataPropertyName = "FormName";
                    dgvLOG.Columns[2].DataPropertyName = "FormOperation";
                    dgvLOG.Columns[3].DataPropertyName = "FormTransactionNo";
                    dgvLOG.Columns[4].DataPropertyName = "OperationalId";
                    dgvLOG.Columns[5].DataPropertyName = "FormMachineName";
                    dgvLOG.Columns[6].DataPropertyName = "FormAmount";
                    dgvLOG.DataSource = dt;
                }
                else
                {
                    // Clearing the source empties the grid instead of leaving the previous
                    // search's rows on screen.
                    dgvLOG.DataSource = null;
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
            }
            catch (Exception te)
            {
                MessageBox.Show(te.Message);
            }
            finally
            {
                con.Close();
            }
        }

        private void dgvLOG_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Runs after every rebind so no row shows as selected.
            dgvLOG.ClearSelection();
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                this.Close();
            }
        }

        private void OperationalLogDetail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key press keeps Enter from reaching the focused control. Focus
                // then moves forward in tab order, into nested controls and wrapping at the end.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dr = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    this.Close();
                }
                return;
            }
        }
    }
}
