/*
 * Lets a user choose, for each form type, which screen variant is the default, and stores the
 * choice in PCSNP_DEFAULTFORM. The FORMS table drives everything: its first column fills the type
 * combo and the grid in the same order, and the rest of each row fills the name combo.
 * GETDEFAULTFORM turns the stored row into the name that actually takes effect, and both the grid
 * and the name combo show that name rather than the raw stored value. Saving checks whether a row
 * exists for the type, then updates or inserts, logs the operation and rebuilds the grid.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Keeps PCSNP_DEFAULTFORM, one row per FormType: the FormName LOGIN reads (first row, exact
    /// compare) to choose which variant of a screen its menu item and button open. Each type
    /// offers the names LOGIN compares for it and the name of the screen its else branch opens
    /// (no row, or any other name, opens that one). A save updates the type's row or inserts it.
    /// </summary>
    public partial class DEFAULTFORM : Form
    {
        /// <summary>
        /// One connection shared by every handler. Each handler closes it in its finally block, so
        /// no handler leaves it open for the next.
        /// </summary>
        SqlConnection con;
        SqlDataAdapter da;
        SqlDataReader readDEFFORM;
        SqlCommand cmd;
        DataSet dsDEFFORM;
        /// <summary>
        /// These are filled on Load from the owning LOGIN window and the machine, and are used only
        /// for the operational log.
        /// </summary>
        string userid = "", mname = "", session = "", organization = "";
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// One tooltip carries both empty-field warnings; changing either combo hides it.
        /// </summary>
        ToolTip toolTip = new ToolTip();

        // The FormType text LOGIN passes, then the name its else branch stands for, then the names
        // it compares (LOGIN.MenuHandlers.*.cs, the handlers that select from PCSNP_DEFAULTFORM).
        // VEHICLE MASTER's no-row text in LOGIN is "PURCHASEENTRYONE"; its else branch opens
        // VEHICLEMASTERONE, the name kept here.
        static readonly string[][] FORMS =
        {
            new[] { "BILTY", "BILTYFORMONE", "BILTYFORMTWO", "BILTYFORMTHREE", "BILTYFORMFOUR", "BILTYFORMFIVE", "BILTYFORMSIX" },
            new[] { "BULK BILTY", "BULKBILTYFORMONE", "BULKBILTYFORMTWO", "BULKBILTYFORMTHREE" },
            new[] { "OUTWARD BILL", "BILTYTOBILLONE", "BILTYTOBILLTWO" },
            new[] { "INWARD BILL", "BILTYTOINWARDONE", "BILTYTOINWARDTWO" },
            new[] { "PURCHASE ENTRY", "PURCHASEENTRYONE", "PURCHASEENTRYTWO" },
            new[] { "SALE BILL(DIRECT)", "SALEENTRYONE", "SALEENTRYTWO" },
            new[] { "RECEIPT VOUCHER", "RECEIPTVOUCHERONE", "RECEIPTVOUCHERTWO" },
            new[] { "PAYMENT VOUCHER", "PAYMENTVOUCHERONE", "PAYMENTVOUCHERTWO" },
            new[] { "JOURNAL VOUCHER", "JOURNALVOUCHERONE", "JOURNALVOUCHERTWO" },
            new[] { "VEHICLE MAINTENANCE", "VEHICLEMAINTENANCEONE", "VEHICLEMAINTENANCETWO" },
            new[] { "TRANSACTION HISTORY SUMMARY", "THSFORMONE", "THSFORMTWO", "THSFORMTHREE", "THSFORMFOUR", "THSFORMFIVE" },
            new[] { "GST SALE TO EXCEL", "GSTSALETOEXCELONE", "GSTSALETOEXCELTWO" },
            new[] { "GST PURCHASE TO EXCEL", "GSTPURCHASETOEXCELONE", "GSTPURCHASETOEXCELTWO" },
            new[] { "EMPLOYEE SALARY ENTRY", "EMPLOYEESALARYENTRYFORMONE", "EMPLOYEESALARYENTRYFORMTWO" },
            new[] { "CTB N-CTB", "CTBNCTBBILTYONE", "CTBNCTBBILTYTWO" },
            new[] { "ISSUE ENTRY", "ISSUEINVOICEONE", "ISSUEINVOICETWO" },
            new[] { "VEHICLE MASTER", "VEHICLEMASTERONE", "VEHICLEMASTERTWO" },
        };

        public DEFAULTFORM()
        {
            // The connection exists before InitializeComponent wires the handlers that use it.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void DEFAULTFORM_Load(object sender, EventArgs e)
        {
            try
            {
                LOGIN main = (LOGIN)this.Owner;
                session = main.label13.Text;
                // The text after "->" in the owner's title is the organization; "X->ABC" gives
                // "ABC". The same text is shown in this form's title.
                organization = main.Text.Substring(main.Text.IndexOf("->") + 2);
                userid = main.lbluid.Text;
                mname = Environment.MachineName;
                this.Text = "DEFAULT FORM->" + organization;
                // Types are added in FORMS order, which keeps combo index i matching grid row i
                // and FORMS[i].
                foreach (string[] f in FORMS)
                {
                    cmbFORMTYPE.Items.Add(f[0]);
                }
                // The grid is filled only after the type combo, but it reads FORMS directly and
                // does not depend on the combo.
                BINDDGVDEFAULTFORM();
                cmbFORMTYPE.Focus();
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// The screen LOGIN opens now for the type: the first row's name when LOGIN compares it,
        /// otherwise the else-branch name.
        /// </summary>
        private string GETDEFAULTFORM(string[] f)
        {
            // Fill opens and closes the connection itself, so callers need not open it.
            string query = "select FormName from PCSNP_DEFAULTFORM where FormType=@FormType";
            da = new SqlDataAdapter(query, con);
            da.SelectCommand.Parameters.AddWithValue("@FormType", f[0]);
            dsDEFFORM = new DataSet();
            da.Fill(dsDEFFORM, "PCSNP_DEFAULTFORM");
            string name = "";
            if (dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows.Count > 0)
            {
                name = dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows[0]["FormName"].ToString();
            }
            // The search starts at index 2, so only compared names count. For example, a BILTY row
            // holding "BILTYFORMTHREE" is found at 3 and returned, while no row or an unknown name
            // gives -1 and returns "BILTYFORMONE". A stored else-branch name also falls through to
            // f[1], with the same result.
            return Array.IndexOf(f, name, 2) > 0 ? name : f[1];
        }

        private void BINDDGVDEFAULTFORM()
        {
            try
            {
                // Rows are cleared and added again, one query per type, so the grid always shows
                // the effective names.
                dgvDEFAULTFORM.Rows.Clear();
                foreach (string[] f in FORMS)
                {
                    dgvDEFAULTFORM.Rows.Add(f[0], GETDEFAULTFORM(f));
                }
                dgvDEFAULTFORM.ClearSelection();
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void cmbFORMTYPE_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                toolTip.Hide(cmbFORMTYPE);
                // Names are cleared on every type change so that the previous type's names never
                // remain.
                cmbFORMNAME.Items.Clear();
                if (cmbFORMTYPE.SelectedIndex >= 0)
                {
                    string[] f = FORMS[cmbFORMTYPE.SelectedIndex];
                    // The list starts at index 1, so the else-branch name is listed first,
                    // followed by the compared names.
                    for (int i = 1; i < f.Length; i++)
                    {
                        cmbFORMNAME.Items.Add(f[i]);
                    }
                    // GETDEFAULTFORM only ever returns an entry of f from index 1 on, so the value
                    // is always in the list and gets selected.
                    cmbFORMNAME.SelectedItem = GETDEFAULTFORM(f);
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                // The type is checked before the name, so only one warning shows at a time, on the
                // first empty combo.
                if (cmbFORMTYPE.SelectedIndex < 0)
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("FORM TYPE SHOULDN'T EMPTY", cmbFORMTYPE);
                    cmbFORMTYPE.Focus();
                }
                else if (cmbFORMNAME.SelectedIndex < 0)
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("FORM NAME SHOULDN'T EMPTY", cmbFORMNAME);
                    cmbFORMNAME.Focus();
                }
                else
                {
                    con.Open();
                    string selquery = "select FormName from PCSNP_DEFAULTFORM where FormType=@FormType";
                    cmd = new SqlCommand(selquery, con);
                    cmd.Parameters.AddWithValue("@FormType", cmbFORMTYPE.Text);
                    readDEFFORM = cmd.ExecuteReader();
                    // Whether a row exists is read before the connection closes, and that one flag
                    // picks both the SQL statement and the log and message wording.
                    bool a = (readDEFFORM != null && readDEFFORM.HasRows) ? true : false;
                    con.Close();
                    if (a)
                    {
                        // Every row of the type takes the name, so LOGIN's first row has it.
                        cmd = new SqlCommand("update PCSNP_DEFAULTFORM set FormName=@FormName where FormType=@FormType", con);
                    }
                    else
                    {
                        cmd = new SqlCommand("insert into PCSNP_DEFAULTFORM(FormType,FormName)values(@FormType,@FormName)", con);
                    }
                    // Parameters are added after the statement is chosen, so update and insert use
                    // the same two values.
                    cmd.Parameters.AddWithValue("@FormType", cmbFORMTYPE.Text);
                    cmd.Parameters.AddWithValue("@FormName", cmbFORMNAME.Text);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // The log receives "MODIFY" for an update and "ADD" for an insert.
                    CAPTUREOPERATIONALLOG(a ? "MODIFY" : "ADD");
                    MessageBox.Show(a ? "DEFAULT FORM UPDATED SUCCESSFULLY" : "DEFAULT FORM SAVED SUCCESSFULLY");
                    // The grid is rebuilt so the row for this type shows the name that now takes
                    // effect; the combos keep their selection.
                    BINDDGVDEFAULTFORM();
                    cmbFORMTYPE.Focus();
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void dgvDEFAULTFORM_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The grid lists the types in the order of the type combo.
            if (e.RowIndex >= 0)
            {
                // Setting the index raises SelectedIndexChanged, which refills the name combo with
                // that row's choices.
                cmbFORMTYPE.SelectedIndex = e.RowIndex;
                cmbFORMNAME.Focus();
            }
        }

        private void cmbFORMNAME_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Hides the empty-name tooltip once a name is picked, including when the type change
            // selects one by itself.
            toolTip.Hide(cmbFORMNAME);
        }

        private void CAPTUREOPERATIONALLOG(string operationaltype)
        {
            // The type and name go in as the record's text fields; all amount fields are "0.00",
            // and the organization is passed twice.
            OperationalLog.SaveOperationalLog("DEFAULT FORM", operationaltype, "", cmbFORMTYPE.Text, cmbFORMNAME.Text, userid, mname, "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "", "", organization, organization, session);
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void DEFAULTFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape asks first, and Cancel leaves the form open.
                DialogResult dlgrslt = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (dlgrslt == DialogResult.OK)
                {
                    this.Close();
                }
                else if (dlgrslt == DialogResult.Cancel)
                {
                    return;
                }
            }
            if (e.KeyCode == Keys.Enter)
            {
                // KeyPreview lets the form see Enter first; the key is suppressed, and focus moves
                // to the next tab stop, wrapping at the end.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
    }
}
