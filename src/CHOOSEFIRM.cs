/*
 * Lets the user pick a session for the owning LOGIN form. On load it disables the owner's menus,
 * reads the owner's title and session label, fills a one-column grid from the TELRONO_SESSION
 * table and selects the last row. Enter on the grid writes the chosen session to the owner's
 * label13 and rebuilds the owner's title. Escape closes the form without changing either of them.
 * Closing re-enables the owner's menus according to the user level and id set by SLVLDATA.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class CHOOSEFIRM : Form
    {
        DataLAccess dlac = new DataLAccess();
        SqlConnection con = null;
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// Only userid has a default value; userlevel stays null until SLVLDATA runs, and the
        /// FormClosed handler needs it to be set.
        /// </summary>
        string userlevel,session,firm,userid="";
        LOGIN frm;
        public CHOOSEFIRM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            
            InitializeComponent();
        }
        public void SLVLDATA(string ulvl, string uid)
        {
            userlevel = ulvl;
            userid = uid;
        }
        private void CHOOSE_FIRM_Load(object sender, EventArgs e)
        {
            try
            {
                // The owner must be a LOGIN form. If the cast or any later step throws, the catch
                // below shows the exception's message and the form stays open.
                frm = (LOGIN)this.Owner;
                frm.MENUDISABLE();
                session = frm.label13.Text;
                // Takes the title after "->": "TELRONO->X" gives "X". With no "->", IndexOf is -1
                // and the first character is dropped, so "ABC" gives "BC".
                firm = frm.Text.Substring(frm.Text.IndexOf("->") + 2);
                string sql = "select Session from TELRONO_SESSION";
                da = new SqlDataAdapter(sql, con);
                dt = new DataTable();
                da.Fill(dt);
                dgvFirm.Columns[0].Name = "Session";
                dgvFirm.Columns[0].DataPropertyName = "Session";
                dgvFirm.DataSource = dt;
                if (dgvFirm.Rows.Count > 0)
                {
                    // Selects the last row and makes its cell current; with 3 rows, i is 2.
                    int i = dgvFirm.Rows.Count - 1;

                    dgvFirm.Rows[i].Selected = true;
                    dgvFirm.CurrentCell = dgvFirm.Rows[i].Cells[0];

                    if (dgvFirm.Rows.Count > 1)
                    {
                        // When there is more than one row, scrolls one row further down from the
                        // current first visible row.
                        dgvFirm.FirstDisplayedScrollingRowIndex = dgvFirm.FirstDisplayedScrollingRowIndex + 1;
                    }
                }
            }
            catch (SqlException SQLex)
            {
                MessageBox.Show(SQLex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());

            }
            finally
            {
                con.Close();
            }
           
        }
        /// <summary>
        /// KeyPreview is set on the form, so these keys reach this handler even while the grid has
        /// focus. F7 repeats the load-time selection of the last row.
        /// </summary>
        private void CHOOSEFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            if (e.KeyCode == Keys.F7)
            {
                if (dgvFirm.Rows.Count > 0)
                {
                    int k = (dgvFirm.Rows.Count) - 1;

                    dgvFirm.Rows[k].Selected = true;
                    dgvFirm.CurrentCell = dgvFirm.Rows[k].Cells[0];
                    if (dgvFirm.Rows.Count > 1)
                    {
                        dgvFirm.FirstDisplayedScrollingRowIndex = dgvFirm.FirstDisplayedScrollingRowIndex + 1;
                    }
                }
            }
            if (e.KeyCode == Keys.Up)
            {

                moveUp();

            }
            if (e.KeyCode == Keys.Down)
            {

                moveDown();
            }

        }
        /// <summary>
        /// Returns at row 0. Otherwise it clears the selection and selects again the row that owns
        /// the first selected cell, making that row's first cell current. Any exception ends the
        /// method without a message.
        /// </summary>
        private void moveUp()
        {
            try
            {
                if (dgvFirm.RowCount > 0)
                {
                    if (dgvFirm.SelectedRows.Count > 0)
                    {
                        DataGridViewSelectedRowCollection drc = dgvFirm.SelectedRows;
                        int rc = dgvFirm.Rows.Count;
                        int s = dgvFirm.SelectedCells[0].OwningRow.Index;
                        if (s == 0)
                            return;
                        DataGridViewRowCollection row = dgvFirm.Rows;
                        dgvFirm.ClearSelection();
                        dgvFirm.Rows[s].Selected = true;
                        dgvFirm.CurrentCell = dgvFirm.Rows[s].Cells[0];
                    }
                }

            }
            catch (Exception ex)
            {
                ex.ToString();
            }

        }
        /// <summary>
        /// Works like moveUp, but the early return is at the last row: with 5 rows, that is index
        /// 4.
        /// </summary>
        private void moveDown()
        {
            try
            {
                if (dgvFirm.RowCount > 0)
                {
                    if (dgvFirm.SelectedRows.Count > 0)
                    {
                        DataGridViewSelectedRowCollection drc = dgvFirm.SelectedRows;
                        int rc = dgvFirm.Rows.Count;
                        int s = dgvFirm.SelectedCells[0].OwningRow.Index;
                        if (s == rc - 1)
                            return;
                        DataGridViewRowCollection row = dgvFirm.Rows;
                        dgvFirm.ClearSelection();
                        dgvFirm.Rows[s].Selected = true;
                        dgvFirm.CurrentCell = dgvFirm.Rows[s].Cells[0];
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void CHOOSEFIRM_FormClosed(object sender, FormClosedEventArgs e)
        {
            frm = (LOGIN)this.Owner;
            // Undoes the MENUDISABLE call made on load. The level strings are compared
            // case-sensitively, so "admin" takes the CFMENUENABLEDDISABLED path.
            if (userlevel.Equals("Admin")||userlevel.Equals("T"))
            {
                frm.MENUENABLED();
            }
            else
            {
                frm.CFMENUENABLEDDISABLED(userid);
            }
        }

        /// <summary>
        /// Returns the first open form whose exact type is FormType, or null if there is none. A
        /// form of a subclass does not match, because the types are compared with ==.
        /// </summary>
        public static Form IsFormAlreadyOpen(Type FormType)
        {
            foreach (Form OpenForm in Application.OpenForms)
            {
                if (OpenForm.GetType() == FormType)
                    return OpenForm;
            }
            return null;
        }

        /// <summary>
        /// Enter rebuilds the owner's title as "TELRONO-&gt;" plus the firm read on load, so a
        /// title "TELRONO-&gt;X" stays "TELRONO-&gt;X". It then copies the selected cell's value to
        /// label13 and closes the form. If any step throws, the form stays open without a message.
        /// </summary>
        private void dgvFirm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (dgvFirm.SelectedCells.Count > 0)
                    {
                        this.Owner.Text = "TELRONO->" + firm;
                        frm.label13.Text = dgvFirm.SelectedCells[0].Value.ToString();

                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
    }
}
