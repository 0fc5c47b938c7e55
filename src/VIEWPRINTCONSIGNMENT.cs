/*
 * Lists saved consignment challans from the trip-history table and lets the user view or print
 * one. On load it reads the session, date, user and organization values from its LOGIN owner,
 * fills the firm combo and runs a first search. Four lookup boxes (consignor id, consignee id,
 * from location, to location) query a stored procedure on each key release while they hold text,
 * and show the matches in a pop-up grid under the box. Arrow keys and Enter move between a box and
 * its grid and copy the chosen row back into the box. The search button hides every pop-up and
 * re-runs the challan query; each non-empty filter box adds a condition to its WHERE clause.
 * Clicking a row's View cell hands the challan to a report form, and clicking Print gathers report
 * parameters from several lookups and prints to the default printer.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.REPORT;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class VIEWPRINTCONSIGNMENT : Form
    {
        /// <summary>
        /// Used only in the constructor, where CreateConnection runs before its connection string
        /// is copied into con.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// One connection shared by every query on the form. SqlDataAdapter.Fill opens a closed
        /// connection itself and closes it again, so no method opens it explicitly; each method
        /// still closes it in a finally block.
        /// </summary>
        private SqlConnection con;
        /// <summary>
        /// Reassigned by each location or ledger lookup for its stored-procedure call.
        /// </summary>
        private SqlCommand cmd;
        /// <summary>
        /// Shared adapter field that is replaced before every query. Queries therefore must not
        /// overlap; they all run one at a time from UI event handlers.
        /// </summary>
        SqlDataAdapter da;
        SqlDataReader reader;
        /// <summary>
        /// ds is refilled first by the header/footer lookup and then by the firm lookup during
        /// printing. dsCMPINFO holds the firm list bound to cmbFIRM. dsSOURCE and dsDESTINATION
        /// hold the party-master rows read for each challan party pair.
        /// </summary>
        DataSet ds = new DataSet();
        DataSet dsCMPINFO = new DataSet();
        DataSet dsSOURCE = new DataSet();
        DataSet dsDESTINATION = new DataSet();
        /// <summary>
        /// dt is shared: BINDCONSIGNMENT, the four Populate methods and the print path each assign
        /// a new table to it. A grid bound earlier keeps its own reference to the old table, so
        /// reassigning dt does not change what that grid shows.
        /// </summary>
        DataTable dt = new DataTable();
        DataTable dtCTB = new DataTable();
        DataTable dtCTI = new DataTable();
        DataTable dtSource = new DataTable();
        DataTable dtDestination = new DataTable();
        /// <summary>
        /// Holds the distinct consignor/consignee id pairs of the challan being printed.
        /// </summary>
        DataTable dtSD = new DataTable();

        /// <summary>
        /// Value of the report's PRINTIMAGE parameter. It is set on each print from the
        /// header/footer row, or to false when the sub-firm has no such row.
        /// </summary>
        bool printimage;

        /// <summary>
        /// The print path sets these four texts on every print, either from the header/footer row
        /// or from the fallback branch.
        /// </summary>
        string bheader = "";
        string bfooter = "";
        string otherinfo = "";
        string imagepath = "";
        /// <summary>
        /// These names are overwritten only when a party-master row is found. Otherwise they keep
        /// the values from an earlier print on this form instance.
        /// </summary>
        string sourcepartyname = "";
        string destionationpartyname = "";

        /// <summary>
        /// sno gets fixed text on each print. The phone, mobile, email and GSTIN fields are
        /// overwritten only when the selected firm's row exists, so otherwise they keep earlier
        /// values.
        /// </summary>
        string sno = "";
        string phno = "";
        string mobno = "";
        string emailid = "";
        string gstinno = "";
        string cstno = "";


        /// <summary>
        /// Hidden from a lookup box as soon as a key is pressed in that box.
        /// </summary>
        ToolTip toolTipTitle = new ToolTip();
        string tooltipresult = "";

        /// <summary>
        /// Copied from the LOGIN owner in the Load handler. session and organization filter every
        /// trip-history and location query, so Load must run before any search does.
        /// </summary>
        string session = "";
        string date = "";
        string userlevel = "";
        string organization = "";
        string buid = "";
        string mname = "";

        /// <summary>
        /// Matches CONSIGNMENTREPORTFORM.CHALLANDATA. It hands the challan number, the session, the
        /// firm combo itself and the organization to the report form before that form is shown.
        /// </summary>
        public delegate void delPASSDATA(string challanno, string ssn, ComboBox subfm, string fm);

        public VIEWPRINTCONSIGNMENT()
        {
            // con is a separate SqlConnection built from the connection string of dlac.SqlCon,
            // after dlac.CreateConnection has run.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void VIEWPRINTCONSIGNMENT_Load(object sender, EventArgs e)
        {
            // The form must be shown with a LOGIN form as its Owner. A null owner makes the next
            // line throw, and any other owner type fails the cast. The date, user level, session
            // and user id are read from labels on that form.
            LOGIN LD = (LOGIN)Owner;
            date = LD.label9.Text;
            userlevel = LD.lbluserlevel.Text;
            // Takes the text after the first "->" in the owner's title; for example, "Main->North
            // Depot" gives "North Depot". If the title has no "->", IndexOf returns -1, the start
            // index becomes 1, and only the first character is dropped.
            organization = LD.Text.Substring(LD.Text.IndexOf("->") + 2);
            session = LD.label13.Text;
            buid = LD.lbluid.Text.ToString();

            // The designer lays out the pop-up grids tiny and hidden. Here each one is resized and
            // moved so its top edge sits just under its text box. For example, the source list
            // starts at y 85, right below the consignor box at 57 + 26, and runs toward the bottom
            // of the form, covering the results grid.
            dgvSourceList.Size = new System.Drawing.Size(772, 413);
            dgvSourceList.Location = new System.Drawing.Point(149, 85);

            dgvDestinationList.Size = new System.Drawing.Size(772, 385);
            dgvDestinationList.Location = new System.Drawing.Point(149, 113);

            dgvFromLocation.Size = new System.Drawing.Size(419, 357);
            dgvFromLocation.Location = new System.Drawing.Point(149, 141);

            dgvToLocation.Size = new System.Drawing.Size(402, 357);
            dgvToLocation.Location = new System.Drawing.Point(519, 141);

            // Firms are bound first because the challan query filters SubFirm on cmbFIRM.Text. If
            // the firm table is empty, the combo stays empty and the first search looks for an
            // empty SubFirm.
            BINDCOMPANY();
            BINDCONSIGNMENT();

            // Focus starts on the firm combo, which is first in tab order.
            this.ActiveControl = cmbFIRM;
        }

        /// <summary>
        /// Loads every Organization_Name into cmbFIRM and selects the first one; this replaces the
        /// DisplayMember set in the designer. If the table is empty, the combo is left unbound.
        /// Database and other errors are shown in a message box and swallowed.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                string str = "select Organization_Name from TELRONO_FIRM";
                da = new SqlDataAdapter(str, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "TELRONO_FIRM");
                if (dsCMPINFO.Tables["TELRONO_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["TELRONO_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    cmbFIRM.SelectedIndex = 0;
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

        /// <summary>
        /// Hides and unbinds all four pop-up grids, which overlap the results grid, and then
        /// re-runs the challan query with the current filters.
        /// </summary>
        private void btnSEARCH_Click(object sender, EventArgs e)
        {
            dgvSourceList.DataSource = null;
            dgvSourceList.Visible = false;
            dgvDestinationList.DataSource = null;
            dgvDestinationList.Visible = false;
            dgvFromLocation.DataSource = null;
            dgvFromLocation.Visible = false;
            dgvToLocation.DataSource = null;
            dgvToLocation.Visible = false;

            BINDCONSIGNMENT();
        }

        /// <summary>
        /// Builds the challan list query. Status "C", type "Consignment", session, sub-firm (the
        /// combo text) and firm are always required. Each of the five filter boxes adds an equality
        /// condition only when its trimmed text is non-empty, so a blank box matches every value.
        /// </summary>
        private void BINDCONSIGNMENT()
        {
            try
            {
                String str = "";
                str = "select TH_Date,TH_No,TH_FPartyName,TH_TPartyName,TH_InvoiceNo,TH_InvoiceDate from TELRONO_TRIPHISTORY ";
                str += " where TH_THStatus=@TH_THStatus and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";

                if (!String.IsNullOrEmpty(txtSOURCEID.Text.Trim()))
                {
                    str += " and TH_FPartyId=@TH_FPartyId";
                }

                if (!String.IsNullOrEmpty(txtDESTINATIONID.Text.Trim()))
                {
                    str += " and TH_TPartyId=@TH_TPartyId";
                }

                if (!String.IsNullOrEmpty(txtFROMLOCATION.Text.Trim()))
                {
                    str += " and TH_FLocation=@TH_FLocation";
                }

                if (!String.IsNullOrEmpty(txtTOLOCATION.Text.Trim()))
                {
                    str += " and TH_TLocation=@TH_TLocation";
                }

                if(!String.IsNullOrEmpty(txtINVOICENO.Text.Trim()))
                {
                    str += " and TH_InvoiceNo=@TH_InvoiceNo";
                }

                // Grouping on every selected column collapses the trip-history rows of one challan
                // into a single grid row. For example, a challan stored as three item rows with
                // the same date, number, parties and invoice appears once.
                str += " Group by TH_Date,TH_No,TH_FPartyName,TH_TPartyName,TH_InvoiceNo,TH_InvoiceDate";

                da = new SqlDataAdapter(str, con);
                // All ten parameters are always added, including those whose condition was not
                // appended. The unused ones are simply not referenced by the command text.
                da.SelectCommand.Parameters.AddWithValue("@TH_FPartyId", txtSOURCEID.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_TPartyId", txtDESTINATIONID.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_FLocation", txtFROMLOCATION.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_TLocation", txtTOLOCATION.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_InvoiceNo", txtINVOICENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Consignment");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);

                dt = new DataTable();
                da.Fill(dt);

                if (dt.Rows.Count > 0)
                {
                    // Columns are bound by position. Indexes 0 to 5 are the designer's text
                    // columns, renamed to the query's column names. Columns 6 (View) and 7 (Print)
                    // are image columns left unbound. The click handler depends on these positions
                    // and on cell 1 holding the challan number.
                    dgvCONSIGNMENT.AutoGenerateColumns = false;
                    // name the columns  
                    dgvCONSIGNMENT.Columns[0].Name = "TH_Date";
                    dgvCONSIGNMENT.Columns[0].DataPropertyName = "TH_Date";
                    dgvCONSIGNMENT.Columns[1].Name = "TH_No";
                    dgvCONSIGNMENT.Columns[1].DataPropertyName = "TH_No";
                    dgvCONSIGNMENT.Columns[2].Name = "TH_FPartyName";
                    dgvCONSIGNMENT.Columns[2].DataPropertyName = "TH_FPartyName";
                    dgvCONSIGNMENT.Columns[3].Name = "TH_TPartyName";
                    dgvCONSIGNMENT.Columns[3].DataPropertyName = "TH_TPartyName";
                    dgvCONSIGNMENT.Columns[4].Name = "TH_InvoiceNo";
                    dgvCONSIGNMENT.Columns[4].DataPropertyName = "TH_InvoiceNo";
                    dgvCONSIGNMENT.Columns[5].Name = "TH_InvoiceDate";
                    dgvCONSIGNMENT.Columns[5].DataPropertyName = "TH_InvoiceDate";

                    dgvCONSIGNMENT.DataSource = dt;
                }
                else
                {
                    // With no matches the grid is cleared rather than left showing the previous
                    // results.
                    dgvCONSIGNMENT.DataSource = null;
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

        /// <summary>
        /// Closes only when the user answers OK.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// KeyPreview is on, so this runs before the focused control's own KeyDown. Enter and Tab
        /// act as "next control" only while no pop-up grid is visible. When a grid is showing,
        /// Enter is left for the box or grid handler to pick a row. SuppressKeyPress stops the
        /// Enter from also reaching the control as a character.
        /// </summary>
        private void VIEWPRINTCONSIGNMENT_KeyDown(object sender, KeyEventArgs e)
        {
            if (dgvSourceList.Visible == false && dgvDestinationList.Visible == false && dgvFromLocation.Visible == false && dgvToLocation.Visible == false)
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
                {
                    e.SuppressKeyPress = true;
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                }
            }

            // Escape is not marked handled, so if the user cancels, the focused control's own
            // KeyDown still receives it, for example a pop-up grid's Escape branch.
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

        /// <summary>
        /// Delete is swallowed here and KeyPress below swallows every character, so the firm can be
        /// changed only from the drop-down list, not by typing.
        /// </summary>
        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
                return;
            }
        }

        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
            return;
        }

        /// <summary>
        /// The name boxes reject Delete and all typed characters. Their text is filled only from
        /// the pop-up lists, or cleared when the id box is left blank.
        /// </summary>
        private void txtSOURCENAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
                return;
            }
        }

        private void txtSOURCENAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
            return;
        }

        /// <summary>
        /// Same typing lock as the consignor name box.
        /// </summary>
        private void txtDESTINATIONNAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
                return;
            }
        }

        private void txtDESTINATIONNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
            return;
        }

        private void txtSOURCEID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtSOURCEID);
        }

        /// <summary>
        /// Down moves focus into the pop-up list and advances the selection by one row. For
        /// example, with row 0 selected after a lookup, one Down lands on row 1; at the last row it
        /// only moves focus. CurrentCell moves too, so the list's Enter handler, which reads
        /// CurrentCell, picks the same row.
        /// </summary>
        private void txtSOURCEID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvSourceList;
                if (dgvSourceList.RowCount > 0 && dgvSourceList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvSourceList.Rows.Count;
                    int rowIndex = dgvSourceList.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == rowCount - 1)
                        return;

                    dgvSourceList.ClearSelection();
                    dgvSourceList.Rows[rowIndex + 1].Selected = true;
                    dgvSourceList.CurrentCell = dgvSourceList.Rows[rowIndex + 1].Cells[0];
                }
            }

            // Enter while the list is showing and non-empty accepts row 0, not the highlighted
            // row. It copies column 0 as the id and column 1 as the name, hides the list and jumps
            // to the from-location box. The form's KeyDown does not advance focus here, because
            // the list is still visible when that handler runs.
            if (e.KeyCode == Keys.Enter && dgvSourceList.Visible == true && dgvSourceList.Rows.Count > 0)
            {
                txtSOURCEID.Text = dgvSourceList.Rows[0].Cells[0].FormattedValue.ToString();
                txtSOURCENAME.Text = dgvSourceList.Rows[0].Cells[1].FormattedValue.ToString();
                dgvSourceList.Focus();
                dgvSourceList.Visible = false;

                txtFROMLOCATION.Focus();
            }
            return;
        }

        private void txtSOURCEID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // In the Keys enum Tab equals LButton | Back, so this matches Shift+Tab: leaving the
            // box backwards hides its pop-up list.
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvSourceList.Visible = false;
            }
        }

        /// <summary>
        /// Runs on every key release while the box holds text, including keys that do not change
        /// the text, and re-queries each time. DataBindingComplete clears the selection after
        /// binding, so row 0 is selected again here. If the lookup failed and returned null, the
        /// list is shown empty.
        /// </summary>
        private void txtSOURCEID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtSOURCEID.Text.Trim()))
            {
                dgvSourceList.Visible = true;
                dgvSourceList.DataSource = PopulateSourceDataGridView();
                if (dgvSourceList.Rows.Count > 0)
                {
                    dgvSourceList.Rows[0].Selected = true;
                    dgvSourceList.CurrentCell = dgvSourceList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvSourceList.DataSource = null;
                dgvSourceList.Visible = false;
            }
        }

        /// <summary>
        /// Calls SP_LEDGERKEYUP with action LEDGER and the trimmed id text as the search term.
        /// Returns null for blank text or on a SqlException; other exceptions propagate to the
        /// KeyUp handler. Callers read the first returned column as the party id and the second as
        /// the name.
        /// </summary>
        private DataTable PopulateSourceDataGridView()
        {
            try
            {
                if (!String.IsNullOrEmpty(txtSOURCEID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtSOURCEID.Text.Trim());

                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                else
                {
                    return null;
                }
            }
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Only a blank id clears the name. Changing the id to another non-blank value leaves the
        /// previously picked name in place.
        /// </summary>
        private void txtSOURCEID_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtSOURCEID.Text.Trim()))
            {
                txtSOURCENAME.Text = "";
            }
        }

        /// <summary>
        /// Clears whatever selection binding leaves, so the KeyUp handler decides which row is
        /// selected.
        /// </summary>
        private void dgvSourceList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvSourceList.ClearSelection();
        }

        /// <summary>
        /// Up and Down move the highlighted row. Enter copies the current row's id and name back
        /// and moves on to the consignee id box. Escape returns to the id box with its text
        /// selected, so the next keystroke replaces it.
        /// </summary>
        private void dgvSourceList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveSourceLedgerUp();
            }

            if (e.KeyCode == Keys.Down)
            {
                moveSourceLedgerDown();
            }

            if (e.KeyCode == Keys.Enter && dgvSourceList.Rows.Count > 0)
            {
                txtSOURCEID.Text = dgvSourceList.Rows[dgvSourceList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                txtSOURCENAME.Text = dgvSourceList.Rows[dgvSourceList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                dgvSourceList.Visible = false;
                txtDESTINATIONID.Focus();
            }

            if (e.KeyCode == Keys.Escape)
            {
                txtSOURCEID.Select(0, txtSOURCEID.Text.Trim().Length);
                txtSOURCEID.Focus();
            }
        }

        /// <summary>
        /// Moves the selection up by one row. Does nothing at row 0 or when no row is selected.
        /// Only the selection changes, not CurrentCell. Any exception is caught and discarded.
        /// </summary>
        private void moveSourceLedgerUp()
        {
            try
            {
                if (dgvSourceList.RowCount > 0 && dgvSourceList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvSourceList.Rows.Count;
                    int rowIndex = dgvSourceList.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == 0)
                        return;

                    dgvSourceList.ClearSelection();
                    dgvSourceList.Rows[rowIndex - 1].Selected = true;
                }
            }
            catch (Exception ex1)
            {
                ex1.ToString();
            }
        }

        /// <summary>
        /// Downward counterpart of moveSourceLedgerUp. For example, in a 5-row list with row 4
        /// selected, rowIndex equals rowCount - 1 and the selection stays put.
        /// </summary>
        private void moveSourceLedgerDown()
        {
            try
            {
                if (dgvSourceList.RowCount > 0 && dgvSourceList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvSourceList.Rows.Count;
                    int rowIndex = dgvSourceList.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == rowCount - 1)
                        return;

                    dgvSourceList.ClearSelection();
                    dgvSourceList.Rows[rowIndex + 1].Selected = true;
                }
            }
            catch (Exception ex1)
            {
                ex1.ToString();
            }
        }

        private void txtDESTINATIONID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtDESTINATIONID);
        }

        /// <summary>
        /// Same list navigation as the consignor box. Enter here also accepts row 0 and then
        /// focuses the from-location box, whereas Enter inside the list focuses the to-location
        /// box.
        /// </summary>
        private void txtDESTINATIONID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvDestinationList;
                if (dgvDestinationList.RowCount > 0 && dgvDestinationList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvDestinationList.Rows.Count;
                    int rowIndex = dgvDestinationList.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == rowCount - 1)
                        return;

                    dgvDestinationList.ClearSelection();
                    dgvDestinationList.Rows[rowIndex + 1].Selected = true;
                    dgvDestinationList.CurrentCell = dgvDestinationList.Rows[rowIndex + 1].Cells[0];
                }
            }

            if (e.KeyCode == Keys.Enter && dgvDestinationList.Visible == true && dgvDestinationList.Rows.Count > 0)
            {
                txtDESTINATIONID.Text = dgvDestinationList.Rows[0].Cells[0].FormattedValue.ToString();
                txtDESTINATIONNAME.Text = dgvDestinationList.Rows[0].Cells[1].FormattedValue.ToString();
                dgvDestinationList.Focus();
                dgvDestinationList.Visible = false;

                txtFROMLOCATION.Focus();
            }
            return;
        }

        /// <summary>
        /// Shift+Tab hides the consignee list.
        /// </summary>
        private void txtDESTINATIONID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvDestinationList.Visible = false;
            }
        }

        /// <summary>
        /// Re-queries consignee candidates on each key release while the box holds text; blank text
        /// unbinds and hides the list.
        /// </summary>
        private void txtDESTINATIONID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtDESTINATIONID.Text.Trim()))
            {
                dgvDestinationList.Visible = true;
                dgvDestinationList.DataSource = PopulateDestinationDataGridView();
                if (dgvDestinationList.Rows.Count > 0)
                {
                    dgvDestinationList.Rows[0].Selected = true;
                    dgvDestinationList.CurrentCell = dgvDestinationList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvDestinationList.DataSource = null;
                dgvDestinationList.Visible = false;
            }
        }

        /// <summary>
        /// Same LEDGER lookup as the consignor list, keyed on the consignee id text. Returns null
        /// on blank text or a SqlException.
        /// </summary>
        private DataTable PopulateDestinationDataGridView()
        {
            try
            {
                if (!String.IsNullOrEmpty(txtDESTINATIONID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtDESTINATIONID.Text.Trim());

                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                else
                {
                    return null;
                }
            }
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// A blank consignee id clears the consignee name.
        /// </summary>
        private void txtDESTINATIONID_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtDESTINATIONID.Text.Trim()))
            {
                txtDESTINATIONNAME.Text = "";
            }
        }

        private void dgvDestinationList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvDestinationList.ClearSelection();
        }

        /// <summary>
        /// Enter copies the current row into the consignee id and name boxes and moves to the
        /// to-location box. Escape selects the id text and refocuses that box.
        /// </summary>
        private void dgvDestinationList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveDestinationLedgerUp();
            }

            if (e.KeyCode == Keys.Down)
            {
                moveDestinationLedgerDown();
            }

            if (e.KeyCode == Keys.Enter && dgvDestinationList.Rows.Count > 0)
            {
                txtDESTINATIONID.Text = dgvDestinationList.Rows[dgvDestinationList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                txtDESTINATIONNAME.Text = dgvDestinationList.Rows[dgvDestinationList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                dgvDestinationList.Visible = false;
                txtTOLOCATION.Focus();
            }

            if (e.KeyCode == Keys.Escape)
            {
                txtDESTINATIONID.Select(0, txtDESTINATIONID.Text.Trim().Length);
                txtDESTINATIONID.Focus();
            }
        }

        /// <summary>
        /// Moves the consignee selection up by one row and stops at row 0.
        /// </summary>
        private void moveDestinationLedgerUp()
        {
            try
            {
                if (dgvDestinationList.RowCount > 0 && dgvDestinationList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvDestinationList.Rows.Count;
                    int rowIndex = dgvDestinationList.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == 0)
                        return;

                    dgvDestinationList.ClearSelection();
                    dgvDestinationList.Rows[rowIndex - 1].Selected = true;
                }
            }
            catch (Exception ex1)
            {
                ex1.ToString();
            }
        }

        /// <summary>
        /// Moves the consignee selection down by one row and stops at the last row.
        /// </summary>
        private void moveDestinationLedgerDown()
        {
            try
            {
                if (dgvDestinationList.RowCount > 0 && dgvDestinationList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvDestinationList.Rows.Count;
                    int rowIndex = dgvDestinationList.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == rowCount - 1)
                        return;

                    dgvDestinationList.ClearSelection();
                    dgvDestinationList.Rows[rowIndex + 1].Selected = true;
                }
            }
            catch (Exception ex1)
            {
                ex1.ToString();
            }
        }

        private void txtFROMLOCATION_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtFROMLOCATION);
        }

        /// <summary>
        /// Only column 0 of the location list is used; it becomes the location text. Down moves
        /// into the list as with the ledger boxes, and Enter accepts row 0 and moves to the
        /// to-location box.
        /// </summary>
        private void txtFROMLOCATION_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvFromLocation;
                if (dgvFromLocation.RowCount > 0 && dgvFromLocation.SelectedRows.Count > 0)
                {
                    int rowCount = dgvFromLocation.Rows.Count;
                    int rowIndex = dgvFromLocation.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == rowCount - 1)
                        return;

                    dgvFromLocation.ClearSelection();
                    dgvFromLocation.Rows[rowIndex + 1].Selected = true;
                    dgvFromLocation.CurrentCell = dgvFromLocation.Rows[rowIndex + 1].Cells[0];
                }
            }

            if (e.KeyCode == Keys.Enter && dgvFromLocation.Visible == true && dgvFromLocation.Rows.Count > 0)
            {
                txtFROMLOCATION.Text = dgvFromLocation.Rows[0].Cells[0].FormattedValue.ToString();
                dgvFromLocation.Focus();
                dgvFromLocation.Visible = false;

                txtTOLOCATION.Focus();
            }
            return;
        }

        /// <summary>
        /// Shift+Tab hides the from-location list.
        /// </summary>
        private void txtFROMLOCATION_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvFromLocation.Visible = false;
            }
        }

        /// <summary>
        /// Re-queries on each key release while the box holds text; blank text hides and unbinds
        /// the list.
        /// </summary>
        private void txtFROMLOCATION_KeyUp(object sender, KeyEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtFROMLOCATION.Text.Trim()))
            {
                dgvFromLocation.Visible = true;
                dgvFromLocation.DataSource = PopulateFromLocationDataGridView();
                if (dgvFromLocation.Rows.Count > 0)
                {
                    dgvFromLocation.Rows[0].Selected = true;
                    dgvFromLocation.CurrentCell = dgvFromLocation.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvFromLocation.DataSource = null;
                dgvFromLocation.Visible = false;
            }
        }

        /// <summary>
        /// Unlike the ledger lookups, action FROMLOCATION also passes the session and organization
        /// to the procedure. Returns null on blank text or a SqlException.
        /// </summary>
        private DataTable PopulateFromLocationDataGridView()
        {
            try
            {
                if (!String.IsNullOrEmpty(txtFROMLOCATION.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "FROMLOCATION");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtFROMLOCATION.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);

                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                else
                {
                    return null;
                }
            }
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        private void txtFROMLOCATION_Leave(object sender, EventArgs e)
        {

        }

        private void dgvFromLocation_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvFromLocation.ClearSelection();
        }

        /// <summary>
        /// Enter copies column 0 of the current row into the from-location box and moves to the
        /// to-location box. Escape selects the box's text and refocuses it.
        /// </summary>
        private void dgvFromLocation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveFromLocationLedgerUp();
            }

            if (e.KeyCode == Keys.Down)
            {
                moveFromLocationLedgerDown();
            }

            if (e.KeyCode == Keys.Enter && dgvFromLocation.Rows.Count > 0)
            {
                txtFROMLOCATION.Text = dgvFromLocation.Rows[dgvFromLocation.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                dgvFromLocation.Visible = false;
                txtTOLOCATION.Focus();
            }

            if (e.KeyCode == Keys.Escape)
            {
                txtFROMLOCATION.Select(0, txtFROMLOCATION.Text.Trim().Length);
                txtFROMLOCATION.Focus();
            }
        }

        /// <summary>
        /// Moves the from-location selection up by one row and stops at row 0.
        /// </summary>
        private void moveFromLocationLedgerUp()
        {
            try
            {
                if (dgvFromLocation.RowCount > 0 && dgvFromLocation.SelectedRows.Count > 0)
                {
                    int rowCount = dgvFromLocation.Rows.Count;
                    int rowIndex = dgvFromLocation.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == 0)
                        return;

                    dgvFromLocation.ClearSelection();
                    dgvFromLocation.Rows[rowIndex - 1].Selected = true;
                }
            }
            catch (Exception ex1)
            {
                ex1.ToString();
            }
        }

        /// <summary>
        /// Moves the from-location selection down by one row and stops at the last row.
        /// </summary>
        private void moveFromLocationLedgerDown()
        {
            try
            {
                if (dgvFromLocation.RowCount > 0 && dgvFromLocation.SelectedRows.Count > 0)
                {
                    int rowCount = dgvFromLocation.Rows.Count;
                    int rowIndex = dgvFromLocation.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == rowCount - 1)
                        return;

                    dgvFromLocation.ClearSelection();
                    dgvFromLocation.Rows[rowIndex + 1].Selected = true;
                }
            }
            catch (Exception ex1)
            {
                ex1.ToString();
            }
        }

        private void txtTOLOCATION_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtTOLOCATION);
        }

        /// <summary>
        /// Same navigation as the from-location box. Enter with the list showing accepts row 0 and
        /// moves to the invoice box.
        /// </summary>
        private void txtTOLOCATION_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvToLocation;
                if (dgvToLocation.RowCount > 0 && dgvToLocation.SelectedRows.Count > 0)
                {
                    int rowCount = dgvToLocation.Rows.Count;
                    int rowIndex = dgvToLocation.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == rowCount - 1)
                        return;

                    dgvToLocation.ClearSelection();
                    dgvToLocation.Rows[rowIndex + 1].Selected = true;
                    dgvToLocation.CurrentCell = dgvToLocation.Rows[rowIndex + 1].Cells[0];
                }
            }

            if (e.KeyCode == Keys.Enter && dgvToLocation.Visible == true && dgvToLocation.Rows.Count > 0)
            {
                txtTOLOCATION.Text = dgvToLocation.Rows[0].Cells[0].FormattedValue.ToString();
                dgvToLocation.Focus();
                dgvToLocation.Visible = false;

                txtINVOICENO.Focus();
            }
            return;
        }

        /// <summary>
        /// Shift+Tab hides the to-location list.
        /// </summary>
        private void txtTOLOCATION_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvToLocation.Visible = false;
            }
        }

        /// <summary>
        /// Re-queries on each key release while the box holds text; blank text hides and unbinds
        /// the list.
        /// </summary>
        private void txtTOLOCATION_KeyUp(object sender, KeyEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtTOLOCATION.Text.Trim()))
            {
                dgvToLocation.Visible = true;
                dgvToLocation.DataSource = PopulateToLocationDataGridView();
                if (dgvToLocation.Rows.Count > 0)
                {
                    dgvToLocation.Rows[0].Selected = true;
                    dgvToLocation.CurrentCell = dgvToLocation.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvToLocation.DataSource = null;
                dgvToLocation.Visible = false;
            }
        }

        /// <summary>
        /// Action TOLOCATION, again with the session and organization passed along. Returns null on
        /// blank text or a SqlException.
        /// </summary>
        private DataTable PopulateToLocationDataGridView()
        {
            try
            {
                if (!String.IsNullOrEmpty(txtTOLOCATION.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "TOLOCATION");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtTOLOCATION.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);

                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                else
                {
                    return null;
                }
            }
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        private void txtTOLOCATION_Leave(object sender, EventArgs e)
        {

        }

        private void dgvToLocation_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvToLocation.ClearSelection();
        }

        /// <summary>
        /// Enter copies column 0 of the current row into the to-location box and moves to the
        /// invoice box. Escape selects the box's text and refocuses it.
        /// </summary>
        private void dgvToLocation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveToLocationLedgerUp();
            }

            if (e.KeyCode == Keys.Down)
            {
                moveToLocationLedgerDown();
            }

            if (e.KeyCode == Keys.Enter && dgvToLocation.Rows.Count > 0)
            {
                txtTOLOCATION.Text = dgvToLocation.Rows[dgvToLocation.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                dgvToLocation.Visible = false;
                txtINVOICENO.Focus();
            }

            if (e.KeyCode == Keys.Escape)
            {
                txtTOLOCATION.Select(0, txtTOLOCATION.Text.Trim().Length);
                txtTOLOCATION.Focus();
            }
        }

        /// <summary>
        /// Moves the to-location selection up by one row and stops at row 0.
        /// </summary>
        private void moveToLocationLedgerUp()
        {
            try
            {
                if (dgvToLocation.RowCount > 0 && dgvToLocation.SelectedRows.Count > 0)
                {
                    int rowCount = dgvToLocation.Rows.Count;
                    int rowIndex = dgvToLocation.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == 0)
                        return;

                    dgvToLocation.ClearSelection();
                    dgvToLocation.Rows[rowIndex - 1].Selected = true;
                }
            }
            catch (Exception ex1)
            {
                ex1.ToString();
            }
        }

        /// <summary>
        /// Moves the to-location selection down by one row and stops at the last row.
        /// </summary>
        private void moveToLocationLedgerDown()
        {
            try
            {
                if (dgvToLocation.RowCount > 0 && dgvToLocation.SelectedRows.Count > 0)
                {
                    int rowCount = dgvToLocation.Rows.Count;
                    int rowIndex = dgvToLocation.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == rowCount - 1)
                        return;

                    dgvToLocation.ClearSelection();
                    dgvToLocation.Rows[rowIndex + 1].Selected = true;
                }
            }
            catch (Exception ex1)
            {
                ex1.ToString();
            }
        }


        /// <summary>
        /// Header clicks, which have a row or column index of -1, are ignored. Column 6 is View and
        /// column 7 is Print. Both rely on the column order set in the designer and bound in
        /// BINDCONSIGNMENT, with cell 1 holding the challan number.
        /// </summary>
        private void dgvCONSIGNMENT_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            if (e.ColumnIndex == 6)
            {
                // The report form gets its data through the delegate before Show. It opens
                // modeless, and each click creates a new instance.
                CONSIGNMENTREPORTFORM CONSIGNMENTREPORTFORM = new CONSIGNMENTREPORTFORM();
                delPASSDATA pass = new delPASSDATA(CONSIGNMENTREPORTFORM.CHALLANDATA);

                pass(this.dgvCONSIGNMENT.Rows[e.RowIndex].Cells[1].FormattedValue.ToString(), session, cmbFIRM, organization);
                CONSIGNMENTREPORTFORM.Show();
            }

            if (e.ColumnIndex == 7)
            {
                try
                {
                    sno = "Developed by TELRONO - +91-5550100000";

                    // The header, footer, extra text, logo path and logo flag come from the first
                    // header/footer row for the selected sub-firm. When none exists, empty texts,
                    // a fixed logo path and no logo are used instead.
                    String strheadfoo = "select BILLHEADER,BILLFOOTER,OTHERINFO,IMAGEPATH,PRINTIMAGE from TELRONO_HEADERFOOTER where SUBFIRM=@SUBFIRM";
                    da = new SqlDataAdapter(strheadfoo, con);
                    da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                    ds = new DataSet();
                    da.Fill(ds, "TELRONO_HEADERFOOTER");
                    if (ds.Tables["TELRONO_HEADERFOOTER"].Rows.Count > 0)
                    {
                        bheader = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["BILLHEADER"].ToString();
                        bfooter = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["BILLFOOTER"].ToString();
                        otherinfo = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["OTHERINFO"].ToString();
                        imagepath = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["IMAGEPATH"].ToString();
                        // A NULL PRINTIMAGE is read as false, so image printing is off.
                        printimage = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["PRINTIMAGE"] != DBNull.Value && Convert.ToBoolean(ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["PRINTIMAGE"]);
                    }
                    else
                    {
                        bheader = "";
                        bfooter = "";
                        otherinfo = "";
                        imagepath = @"C:\TMSOFTWAREREPORTS\LOGO.jpg";
                        printimage = false;
                    }

                    // Firm contact details come from the firm row whose organization name matches
                    // the combo text.
                    String strorg = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No from TELRONO_FIRM where Organization_Name=@Organization_Name";
                    da = new SqlDataAdapter(strorg, con);
                    da.SelectCommand.Parameters.AddWithValue("@Organization_Name", cmbFIRM.Text.Trim());
                    ds = new DataSet();
                    da.Fill(ds, "TELRONO_ORGANIZATION");
                    if (ds.Tables["TELRONO_ORGANIZATION"].Rows.Count > 0)
                    {
                        phno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Phone_No"].ToString();
                        mobno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Mobile_No"].ToString();
                        emailid = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Email_Id"].ToString();
                        gstinno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["TIN_No"].ToString();
                        cstno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["CST_No"].ToString();
                    }

                    string sourceoutput = "";
                    string destinationoutput = "";

                    // Grouping yields one row per distinct consignor/consignee id pair for this
                    // challan, whatever the number of item rows.
                    String strsource = "SELECT TELRONO_TRIPHISTORY.TH_FPartyId as MFPartyId,TELRONO_TRIPHISTORY.TH_TPartyId as MTPartyId FROM TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_No=@TH_No and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm group by TELRONO_TRIPHISTORY.TH_FPartyId,TELRONO_TRIPHISTORY.TH_TPartyId";
                    da = new SqlDataAdapter(strsource, con);
                    da.SelectCommand.Parameters.AddWithValue("@TH_No", this.dgvCONSIGNMENT.Rows[e.RowIndex].Cells[1].FormattedValue.ToString());
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Consignment");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    dtSD = new DataTable();
                    da.Fill(dtSD);
                    if (dtSD.Rows.Count > 0)
                    {
                        // Both address strings are reset for each pair, so after the loop they
                        // describe the last pair returned. If no pair rows come back, they stay
                        // empty.
                        foreach (DataRow dtrSD in dtSD.AsEnumerable())
                        {
                            sourceoutput = "";
                            destinationoutput = "";

                            String strsd = "SELECT TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.Country,TELRONO_PARTYMASTER.AadharNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTType,TELRONO_PARTYMASTER.CustomerType,TELRONO_PARTYMASTER.StateType from TELRONO_PARTYMASTER where TELRONO_PARTYMASTER.PartyId=@PartyId";

                            da = new SqlDataAdapter(strsd, con);
                            da.SelectCommand.Parameters.AddWithValue("@PartyId", dtrSD["MFPartyId"].ToString());
                            dsSOURCE = new DataSet();
                            da.Fill(dsSOURCE, "TELRONO_PARTYMASTER");
                            if (dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows.Count > 0)
                            {
                                sourcepartyname = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["PartyName"].ToString();

                                // Builds a two-line address; DBNull fields convert to empty
                                // strings and are skipped. For example, Address "Main Rd", City
                                // "Pune", State "MH", Country "India", Pincode "411001" and GSTIN
                                // "G1" give "Main Rd, Pune, MH\n, India - 411001GSTIN No. -G1". A
                                // blank State still adds the line break. "PinCode" finds the
                                // selected Pincode column because DataTable column lookup ignores
                                // case.
                                sourceoutput += String.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString()) ? "" : dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString().Trim();
                                sourceoutput += String.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString()) ? "" : ", " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString().Trim();
                                sourceoutput += String.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString()) ? "\n" : ", " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString().Trim() + "\n";
                                sourceoutput += String.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString()) ? "" : ", " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString().Trim();
                                sourceoutput += String.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString()) ? "" : " - " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString().Trim();
                                sourceoutput += String.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["GSTIN"].ToString()) ? "" : "GSTIN No. -" + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["GSTIN"].ToString().Trim();
                            }

                            String strdie = "SELECT TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.Country,TELRONO_PARTYMASTER.AadharNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTType,TELRONO_PARTYMASTER.CustomerType,TELRONO_PARTYMASTER.StateType from TELRONO_PARTYMASTER where TELRONO_PARTYMASTER.PartyId=@PartyId";

                            da = new SqlDataAdapter(strdie, con);
                            da.SelectCommand.Parameters.AddWithValue("@PartyId", dtrSD["MTPartyId"].ToString());
                            dsDESTINATION = new DataSet();
                            da.Fill(dsDESTINATION, "TELRONO_PARTYMASTER");
                            if (dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows.Count > 0)
                            {
                                destionationpartyname = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["PartyName"].ToString();

                                // Same layout as the consignor address, except a non-blank pincode
                                // is followed by a line break, so the GSTIN starts on a new line.
                                destinationoutput += String.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString()) ? "" : dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString().Trim();
                                destinationoutput += String.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString()) ? "" : ", " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString().Trim();
                                destinationoutput += String.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString()) ? "\n" : ", " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString().Trim() + "\n";
                                destinationoutput += String.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString()) ? "" : ", " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString().Trim();
                                destinationoutput += String.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString()) ? "" : " - " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString().Trim() + "\n";
                                destinationoutput += String.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["GSTIN"].ToString()) ? "" : "GSTIN No. -" + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["GSTIN"].ToString().Trim();
                            }
                        }
                    }
                   

                    // Reads the challan's detail rows in TH_ID order. The inner join on vehicle
                    // number drops rows whose vehicle is missing from the vehicle master. If no
                    // row remains, nothing is printed and no message appears.
                    string strcons = "SELECT TELRONO_TRIPHISTORY.TH_ID,TELRONO_TRIPHISTORY.TH_No, TELRONO_TRIPHISTORY.TH_Date, TELRONO_TRIPHISTORY.TH_VehicleNo, TELRONO_TRIPHISTORY.TH_FPartyId as MFPartyId, TELRONO_TRIPHISTORY.TH_FPartyName as MFPartyName,TELRONO_TRIPHISTORY.TH_TPartyId as MTPartyId, TELRONO_TRIPHISTORY.TH_TPartyName as MTPartyName, TELRONO_TRIPHISTORY.TH_VehicleType,TELRONO_TRIPHISTORY.TH_PARTICULAR,TELRONO_TRIPHISTORY.TH_POG,TELRONO_TRIPHISTORY.TH_QUANTITY,TELRONO_TRIPHISTORY.TH_INVOICENO,TELRONO_TRIPHISTORY.TH_INVOICEDATE,TELRONO_TRIPHISTORY.TH_Remark,TELRONO_VEHICLEMASTER.VEHICLETYPE FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_VEHICLEMASTER ON TELRONO_TRIPHISTORY.TH_VehicleNo=TELRONO_VEHICLEMASTER.VEHICLENO where TELRONO_TRIPHISTORY.TH_No=@TH_No and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm order by TELRONO_TRIPHISTORY.TH_ID";

                    da = new SqlDataAdapter(strcons, con);
                    da.SelectCommand.Parameters.AddWithValue("@TH_No", this.dgvCONSIGNMENT.Rows[e.RowIndex].Cells[1].FormattedValue.ToString());
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Consignment");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    dt = new DataTable();
                    da.Fill(dt);

                    if (dt.Rows.Count > 0)
                    {
                        // The report is loaded from a fixed file path and bound to the detail
                        // table. Each parameter name set below must match one defined in that
                        // report file.
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load(@"C:\TMSOFTWAREREPORTS\CONSIGNMENTREPORT.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("FIRM", this.organization);
                        cryRpt.SetParameterValue("SUBFIRM", cmbFIRM.Text.Trim());
                        cryRpt.SetParameterValue("BILLHEADER", bheader);
                        cryRpt.SetParameterValue("BILLFOOTER", bfooter);
                        cryRpt.SetParameterValue("OTHERINFO", otherinfo);
                        cryRpt.SetParameterValue("IMAGEPATH", imagepath);
                        cryRpt.SetParameterValue("PRINTIMAGE", printimage);
                        cryRpt.SetParameterValue("PHONENO", phno);
                        cryRpt.SetParameterValue("MOBILENO", mobno);
                        cryRpt.SetParameterValue("EMAILID", emailid);
                        cryRpt.SetParameterValue("FGSTINNO", gstinno);
                        cryRpt.SetParameterValue("SNO", sno);
                        cryRpt.SetParameterValue("CONSIGNORNAME", sourcepartyname);
                        cryRpt.SetParameterValue("SOURCEOUTPUT", sourceoutput);
                        cryRpt.SetParameterValue("CONSIGNEENAME", destionationpartyname);
                        cryRpt.SetParameterValue("DESTINATIONOUTPUT", destinationoutput);

                        // A new PrintDocument's PrinterSettings names the system default printer,
                        // so the report goes there without a dialog. PrintToPrinter prints one
                        // collated copy; start and end page 0 mean the whole report.
                        PrintDocument p = new PrintDocument();
                        string sDefaultPrinter = p.PrinterSettings.PrinterName;

                        cryRpt.PrintOptions.PrinterName = sDefaultPrinter;
                        cryRpt.PrintToPrinter(1, true, 0, 0);
                        cryRpt.Close();
                        cryRpt.Dispose();
                    }
                }
                catch (SqlException se)
                {
                    // Print errors show the full exception text, not only the message as the other
                    // handlers on this form do.
                    MessageBox.Show(se.ToString());
                }
                catch (Exception te)
                {
                    MessageBox.Show(te.ToString());
                }
                finally
                {
                    con.Close();
                }
            }
        }

        /// <summary>
        /// Leaves the results grid with no row highlighted after each binding.
        /// </summary>
        private void dgvCONSIGNMENT_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvCONSIGNMENT.ClearSelection();
        }
    }
}
