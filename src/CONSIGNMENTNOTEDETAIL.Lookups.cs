/*
 * Runs the consignment note form's resets, deletion, keyboard flow and type-ahead lookups. The
 * consignor, from-location and to-location lookups share one chain: each key released in the box
 * re-queries SP_LEDGERKEYUP through a Populate method and binds the rows to a grid under the box.
 * Down moves into that grid, Up and Down move the highlight, and Enter copies a row back into the
 * box and moves focus on, from consignor to from location, to location, vehicle number and then
 * consignee. The vehicle number box uses the same key handling with its own grid. The form-level
 * KeyDown acts only while none of the five grids is visible. The connection, command, adapter and
 * table are shared fields that every query reassigns.
 */
using ClosedXML.Excel;
using Microsoft.SqlServer.Management.Smo;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE {
    public partial class CONSIGNMENTNOTEDETAIL : Form {

        /// <summary>
        /// Unbinds and hides each lookup grid so no stale list stays on screen, empties the note
        /// grid and the entry boxes, and sets the challan number to "0". It is called from the New
        /// toolbar item, from the New radio button and from firm changes in New mode.
        /// </summary>
        private void GETRESET() {
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;

            dgvSourceList.DataSource = null;
            dgvSourceList.Visible = false;

            dgvFromLocation.DataSource = null;
            dgvFromLocation.Visible = false;

            dgvDestinationList.DataSource = null;
            dgvDestinationList.Visible = false;

            dgvToLocation.DataSource = null;
            dgvToLocation.Visible = false;

            // DataSource is cleared before Rows.Clear because a DataGridView throws when rows are
            // cleared while it is still data-bound.
            dgvCONSIGNMENTNOTE.DataSource = null;
            dgvCONSIGNMENTNOTE.Rows.Clear();

            txtVEHICLENO.Text = "";
            txtCONSIGNORID.Text = "";
            txtCONSIGNORNAME.Text = "";
            txtFROMLOCATION.Text = "";
            txtCONSIGNEEID.Text = "";
            txtCONSIGNEENAME.Text = "";
            txtTOLOCATION.Text = "";
            txtCNNO.Text = "";
            txtCONSIGNEEID.Text = "";
            txtCONSIGNEENAME.Text = "";
            // Challan starts at "0", not empty, because the form KeyDown sends Enter in an empty
            // challan box straight to Save; with "0" Enter moves on to the next field.
            txtCHALLANNO.Text = "0";
            txtINVOICENO.Text = "";
            txtINVOICEVALUE.Text = "";
            txtTYRE.Text = "";
            txtTUBE.Text = "";
            txtFLAP.Text = "";
            txtGROSSWEIGHT.Text = "";
            txtREMARK.Text = "";

            // The series is reloaded only in New mode; GETMRESET, used for Modify, never calls
            // this.
            if (rbtnNEW.Checked == true) {
                GETCONSIGNMENTNOTESERIESBIND();
            }

            cmbFIRM.Focus();
        }

        /// <summary>
        /// Does the same clearing as GETRESET but skips the series load, so the CN box stays empty
        /// until a note is picked through the F1 or help-picture search. It runs after a delete,
        /// when Modify is chosen and when the firm changes in Modify mode.
        /// </summary>
        private void GETMRESET() {
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;

            dgvSourceList.DataSource = null;
            dgvSourceList.Visible = false;

            dgvFromLocation.DataSource = null;
            dgvFromLocation.Visible = false;

            dgvDestinationList.DataSource = null;
            dgvDestinationList.Visible = false;

            dgvToLocation.DataSource = null;
            dgvToLocation.Visible = false;

            dgvCONSIGNMENTNOTE.DataSource = null;
            dgvCONSIGNMENTNOTE.Rows.Clear();

            txtVEHICLENO.Text = "";
            txtCONSIGNORID.Text = "";
            txtCONSIGNORNAME.Text = "";
            txtFROMLOCATION.Text = "";
            txtCONSIGNEEID.Text = "";
            txtCONSIGNEENAME.Text = "";
            txtTOLOCATION.Text = "";
            txtCNNO.Text = "";
            txtCONSIGNEEID.Text = "";
            txtCONSIGNEENAME.Text = "";
            txtCHALLANNO.Text = "0";
            txtINVOICENO.Text = "";
            txtINVOICEVALUE.Text = "";
            txtTYRE.Text = "";
            txtTUBE.Text = "";
            txtFLAP.Text = "";
            txtGROSSWEIGHT.Text = "";
            txtREMARK.Text = "";

            cmbFIRM.Focus();
        }

        /// <summary>
        /// Does something only in Modify mode; in New mode the click has no effect. An empty CN
        /// number shows a tooltip and returns before any database call.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e) {
            try {
                if (rbtnMODIFY.Checked == true) {
                    if (string.IsNullOrEmpty(txtCNNO.Text.Trim())) {
                        toolTipTitle.ToolTipTitle = "Empty";
                        toolTipTitle.Show("CN No. Shouldn\'t Empty", txtCNNO);
                        txtCNNO.Focus();
                        return;
                    }

                    // The shared connection is opened only around ExecuteNonQuery and closed
                    // straight after, and again in finally.
                    cmd = new SqlCommand("SP_CONSIGNMENTNOTE_MASTER", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Action "2" with status "D" asks the procedure to mark this note as deleted.
                    // @SubFirm takes the firm combo text, as the save does, and @Firm takes
                    // organization.
                    cmd.Parameters.AddWithValue("@Action", "2");
                    cmd.Parameters.AddWithValue("@TH_No", txtCNNO.Text.Trim());
                    cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                    cmd.Parameters.AddWithValue("@TH_Type", "Consignment Note");
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    // The procedure reports its outcome as text of up to 50 characters in @result.
                    // It is read after Close, which works because output values stay on the
                    // command's parameter.
                    cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                    cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    tooltipresult = cmd.Parameters["@result"].Value.ToString();
                    // The @result text is shown as it comes, and the form is then cleared with
                    // GETMRESET whatever that text says.
                    MessageBox.Show(tooltipresult, "Output", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    GETMRESET();
                }
            } catch (SqlException se) {
                MessageBox.Show(se.Message);
            } catch (Exception ae) {
                MessageBox.Show(ae.Message);
            } finally {
                con.Close();
            }
        }

        private void btnCLOSE_Click(object sender, EventArgs e) {
            // Only OK closes the form; Cancel leaves it open with its entries.
            DialogResult dialog = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);

            if (dialog == DialogResult.OK) {
                this.Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e) {
            // Same confirmation as the Close button, for the toolbar item.
            DialogResult dialog = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);

            if (dialog == DialogResult.OK) {
                this.Close();
            }
        }

        /// <summary>
        /// The nested checks pass keys through here only while no lookup grid is visible, so Enter,
        /// Escape and F1 pressed inside an open list are left to that list's handlers.
        /// </summary>
        private void CONSIGNMENTNOTEDETAIL_KeyDown(object sender, KeyEventArgs e) {
            if (dgvVehOwnerList.Visible == false) {
                if (dgvSourceList.Visible == false) {
                    if (dgvDestinationList.Visible == false) {
                        if (dgvFromLocation.Visible == false) {
                            if (dgvToLocation.Visible == false) {
                                // Enter or Tab moves to the next control in tab order.
                                // SuppressKeyPress stops the focused box from also handling the
                                // key.
                                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
                                    // The challan box is the exception: when it is blank, focus
                                    // jumps straight to Save instead of the next field.
                                    if (txtCHALLANNO.Focused == true) {
                                        if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
                                            if (string.IsNullOrEmpty(txtCHALLANNO.Text.Trim()) == true) {
                                                btnSAVE.Focus();
                                            } else {
                                                e.SuppressKeyPress = true;
                                                this.SelectNextControl(ActiveControl, true, true, true, true);
                                            }
                                        }
                                    } else {
                                        e.SuppressKeyPress = true;
                                        this.SelectNextControl(ActiveControl, true, true, true, true);
                                    }
                                }

                                // Escape asks before closing; Cancel returns and leaves the form
                                // as it was.
                                if (e.KeyCode == Keys.Escape) {
                                    DialogResult dialog = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                                    if (dialog == DialogResult.OK) {
                                        this.Close();
                                    }

                                    if (dialog == DialogResult.Cancel) {
                                        return;
                                    }
                                }
                                // F1 opens the search only in Modify mode. It hands the help text,
                                // bill date, session, firm combo and organization to the search
                                // form through its TXTCNSUBFMDATA delegate, then shows that form
                                // non-modally with this form as owner.
                                if (e.KeyCode == Keys.F1) {
                                    if (rbtnMODIFY.Checked == true) {
                                        helptext = "Consignment Note History Profile";
                                        billdate = dateBill.Text;
                                        SEARCHFORM seacrh = new SEARCHFORM(this);
                                        delPassPGBSUBFM delObj = seacrh.TXTCNSUBFMDATA;
                                        delObj(helptext, billdate, session, cmbFIRM, organization);
                                        seacrh.Owner = this;
                                        seacrh.Show();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private void toolStripNew_Click(object sender, EventArgs e) {
            // Clears the form; the number series is reloaded only if New is the checked mode.
            GETRESET();
        }

        /// <summary>
        /// CheckedChanged fires both for the button being checked and for the one being unchecked,
        /// so each handler resets only when its own button becomes checked.
        /// </summary>
        private void rbtnNEW_CheckedChanged(object sender, EventArgs e) {
            if (rbtnNEW.Checked == true) { GETRESET(); }
        }

        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e) {
            if (rbtnMODIFY.Checked == true) { GETMRESET(); }
        }

        /// <summary>
        /// Delete raises no KeyPress, so it is blocked here; the KeyPress handler blocks typed
        /// characters and Backspace. The firm text still changes through selection, which fires
        /// TextChanged.
        /// </summary>
        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Delete) { e.Handled = true; }
        }

        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e) {
            e.Handled = true;
        }

        /// <summary>
        /// A firm change clears the form in whichever mode is active, so entries made under the
        /// previous firm don't carry over.
        /// </summary>
        private void cmbFIRM_TextChanged(object sender, EventArgs e) {
            if (rbtnNEW.Checked == true) { GETRESET(); }
            if (rbtnMODIFY.Checked == true) { GETMRESET(); }
        }

        /// <summary>
        /// Delete is blocked in KeyDown and every character in KeyPress, so this box can't be
        /// edited from the keyboard.
        /// </summary>
        private void txtBILLTONAME_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Delete) { e.Handled = true; }
        }

        private void txtBILLTONAME_KeyPress(object sender, KeyPressEventArgs e) {
            e.Handled = true;
        }

        /// <summary>
        /// Same keyboard blocking as the bill-to name box.
        /// </summary>
        private void txtTOPARTYNAME_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Delete) { e.Handled = true; }
        }

        private void txtTOPARTYNAME_KeyPress(object sender, KeyPressEventArgs e) {
            e.Handled = true;
        }

        /// <summary>
        /// Only digits get through. Control characters such as Backspace pass so that editing still
        /// works.
        /// </summary>
        private void txtTYRE_KeyPress(object sender, KeyPressEventArgs e) {
            if (char.IsControl(e.KeyChar) != true && char.IsDigit(e.KeyChar) != true) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Digits only, as for tyre.
        /// </summary>
        private void txtTUBE_KeyPress(object sender, KeyPressEventArgs e) {
            if (char.IsControl(e.KeyChar) != true && char.IsDigit(e.KeyChar) != true) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Digits only, as for tyre.
        /// </summary>
        private void txtFLAP_KeyPress(object sender, KeyPressEventArgs e) {
            if (char.IsControl(e.KeyChar) != true && char.IsDigit(e.KeyChar) != true) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Allows digits and a single decimal point; '.' is refused once the text already holds
        /// one. For example, typing '.' into "125" is allowed, but into "12.5" it is dropped. Any
        /// key press also hides a tooltip left on the box.
        /// </summary>
        private void txtINVOICEVALUE_KeyPress(object sender, KeyPressEventArgs e) {
            toolTipTitle.Hide(txtINVOICEVALUE);
            if (e.KeyChar == '.') {
                if (txtINVOICEVALUE.Text.Contains(".")) {
                    e.Handled = true;
                }
            } else {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.') {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same one-dot numeric filter as invoice value: '.' into "40" gives "40.", and a second
        /// '.' is dropped.
        /// </summary>
        private void txtGROSSWEIGHT_KeyPress(object sender, KeyPressEventArgs e) {
            toolTipTitle.Hide(txtGROSSWEIGHT);
            if (e.KeyChar == '.') {
                if (txtGROSSWEIGHT.Text.Contains(".")) {
                    e.Handled = true;
                }
            } else {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.') {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Clicking the help picture opens the same Modify-only search as F1 on the form.
        /// </summary>
        private void pbBILLHELP_Click(object sender, EventArgs e) {
            if (rbtnMODIFY.Checked == true) {
                helptext = "Consignment Note History Profile";
                billdate = dateBill.Text;
                SEARCHFORM seacrh = new SEARCHFORM(this);
                delPassPGBSUBFM delObj = seacrh.TXTCNSUBFMDATA;
                delObj(helptext, billdate, session, cmbFIRM, organization);
                seacrh.Owner = this;
                seacrh.Show();
            }
        }

        /// <summary>
        /// Typing hides a tooltip left on this box.
        /// </summary>
        private void txtCONSIGNORID_KeyPress(object sender, KeyPressEventArgs e) {
            toolTipTitle.Hide(txtCONSIGNORID);
        }

        /// <summary>
        /// Down puts focus in the grid and moves the highlight one row, keeping CurrentCell in step
        /// so the grid's own Enter reads the same row. With 3 rows and row 1 highlighted it moves
        /// to row 2; on row 2 it stays put.
        /// </summary>
        private void txtCONSIGNORID_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Down) {
                ActiveControl = dgvSourceList;
                if (dgvSourceList.RowCount > 0 && dgvSourceList.SelectedRows.Count > 0) {
                    int rows = dgvSourceList.Rows.Count;
                    int index = dgvSourceList.SelectedCells[0].OwningRow.Index; //Selected RowIndex

                    if (index == rows - 1) {
                        return;
                    } else {
                        dgvSourceList.ClearSelection();
                        dgvSourceList.Rows[index + 1].Selected = true;
                        dgvSourceList.CurrentCell = dgvSourceList.Rows[index + 1].Cells[0];
                    }
                }
            }

            // Enter in the box always takes row 0, the first match, not the highlighted row.
            // Column 0 fills the ID and column 1 the name, then the list hides and focus moves to
            // from location. To pick another row the user goes into the grid with Down and presses
            // Enter there.
            if (e.KeyCode == Keys.Return) {
                if (dgvSourceList.Visible == true && dgvSourceList.Rows.Count > 0) {
                    txtCONSIGNORID.Text = dgvSourceList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtCONSIGNORNAME.Text = dgvSourceList.Rows[0].Cells[1].FormattedValue.ToString();

                    dgvSourceList.Focus();
                    dgvSourceList.Visible = false;
                    txtFROMLOCATION.Focus();
                }
            }
        }

        /// <summary>
        /// LButton and Back together have the same value as Tab, so this matches Shift+Tab and
        /// hides the list when focus leaves backwards.
        /// </summary>
        private void txtCONSIGNORID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
            if (e.KeyData == ((Keys)(Keys.LButton | Keys.Back | Keys.Shift))) {
                dgvSourceList.Visible = false;
            }
        }

        /// <summary>
        /// Runs after every key release with non-blank text, so the list is re-queried on each
        /// keystroke. Row 0 is selected and made current after binding, so Down and Enter start
        /// from the top. Blank text unbinds and hides the grid.
        /// </summary>
        private void txtCONSIGNORID_KeyUp(object sender, KeyEventArgs e) {
            if (!string.IsNullOrEmpty(txtCONSIGNORID.Text.Trim())) {
                dgvSourceList.Visible = true;
                dgvSourceList.DataSource = PopulateSourceDataGridView();

                if (dgvSourceList.Rows.Count > 0) {
                    dgvSourceList.Rows[0].Selected = true;
                    dgvSourceList.CurrentCell = dgvSourceList.Rows[0].Cells[0];
                }
            } else {
                dgvSourceList.DataSource = null;
                dgvSourceList.Visible = false;
            }
        }

        /// <summary>
        /// Searches SP_LEDGERKEYUP with action LEDGER and the trimmed ID text. Unlike the location
        /// lookups, it passes no session or firm. It returns null for blank text or on a
        /// SqlException; binding null leaves the grid with no rows, and the caller's row-count
        /// check then skips selection.
        /// </summary>
        private DataTable PopulateSourceDataGridView() {
            try {
                if (!string.IsNullOrEmpty(txtCONSIGNORID.Text.Trim())) {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The shared cmd, da and dt fields are replaced on every call; the grid holds
                    // the returned table, not the field.
                    da = new SqlDataAdapter(cmd);                
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtCONSIGNORID.Text.Trim());

                    dt = new DataTable();
                    // Fill opens the closed connection itself and closes it again afterward.
                    da.Fill(dt);
                    return dt;
                } else {
                    return null;
                }
            } catch (SqlException se) {
                se.ToString();
                return null;
            } finally {
                con.Close();
            }
        }

        private void txtCONSIGNORID_Leave(object sender, EventArgs e) {
            // Only a blank ID clears the name. An ID changed to other non-blank text keeps the old
            // name until a row is picked.
            if (string.IsNullOrEmpty(txtCONSIGNORID.Text.Trim())) {
                txtCONSIGNORNAME.Text = "";
            }
        }

        /// <summary>
        /// Drops the grid's default selection after each bind. The KeyUp handler selects row 0
        /// again after setting DataSource, so the highlight starts at the top.
        /// </summary>
        private void dgvSourceList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e) {
            dgvSourceList.ClearSelection();
        }

        private void dgvSourceList_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Up) {
                moveSourceLedgerUp();
            }

            if (e.KeyCode == Keys.Down) {
                moveSourceLedgerDown();
            }

            // Enter copies the row of CurrentCell, which the text box's Down handling keeps in
            // step with the highlight, then hides the list and moves on to from location.
            if (e.KeyCode == Keys.Return) {
                if (dgvSourceList.Rows.Count > 0) {
                    txtCONSIGNORID.Text = dgvSourceList.Rows[dgvSourceList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtCONSIGNORNAME.Text = dgvSourceList.Rows[dgvSourceList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();

                    dgvSourceList.Visible = false;
                    txtFROMLOCATION.Focus();
                }
            }

            // Escape goes back to the ID box with its text selected so the next keystroke replaces
            // it; the list stays visible. The selection length uses the trimmed text, so "ABC "
            // selects 3 characters from the start.
            if (e.KeyCode == Keys.Escape) {
                txtCONSIGNORID.Select(0, txtCONSIGNORID.Text.Trim().Length);
                txtCONSIGNORID.Focus();
            }
        }

        /// <summary>
        /// Moves the selection up one row and stops at row 0. Only Selected changes; CurrentCell is
        /// left where it was.
        /// </summary>
        private void moveSourceLedgerUp() {
            try {
                if (dgvSourceList.RowCount > 0 && dgvSourceList.SelectedRows.Count > 0) {
                    int rows = dgvSourceList.Rows.Count;
                    int index = dgvSourceList.SelectedCells[0].OwningRow.Index; //Selected RowIndex

                    if (index == 0) {
                        return;
                    } else {
                        dgvSourceList.ClearSelection();
                        dgvSourceList.Rows[index - 1].Selected = true;
                    }
                }
            } catch (Exception ae) {
                ae.ToString();
            }
        }

        /// <summary>
        /// Moves the selection down one row and stops on the last one. With 4 rows, index 3 returns
        /// unchanged.
        /// </summary>
        private void moveSourceLedgerDown() {
            try {
                if (dgvSourceList.RowCount > 0 && dgvSourceList.SelectedRows.Count > 0) {
                    int rows = dgvSourceList.Rows.Count;
                    int index = dgvSourceList.SelectedCells[0].OwningRow.Index; //Selected RowIndex

                    if (index == rows - 1) {
                        return;
                    } else {
                        dgvSourceList.ClearSelection();
                        dgvSourceList.Rows[index + 1].Selected = true;
                    }
                }
            } catch (Exception ae) {
                ae.ToString();
            }
        }

        private void txtFROMLOCATION_KeyPress(object sender, KeyPressEventArgs e) {
            // Typing hides a tooltip left on the from-location box.
            toolTipTitle.Hide(txtFROMLOCATION);
        }

        private void txtFROMLOCATION_KeyDown(object sender, KeyEventArgs e) {
            // Down enters the from-location grid and advances the highlight and CurrentCell
            // together, stopping at the last row, as for the consignor box.
            if (e.KeyCode == Keys.Down) {
                ActiveControl = dgvFromLocation;
                if (dgvFromLocation.RowCount > 0 && dgvFromLocation.SelectedRows.Count > 0) {
                    int rows = dgvFromLocation.Rows.Count;
                    int index = dgvFromLocation.SelectedCells[0].OwningRow.Index; //Selected RowIndex

                    if (index == rows - 1) {
                        return;
                    } else {
                        dgvFromLocation.ClearSelection();
                        dgvFromLocation.Rows[index + 1].Selected = true;
                        dgvFromLocation.CurrentCell = dgvFromLocation.Rows[index + 1].Cells[0];
                    }
                }
            }

            // Enter takes row 0, column 0 as the from location, hides the list and moves to the to
            // location.
            if (e.KeyCode == Keys.Return) {
                if (dgvFromLocation.Visible == true && dgvFromLocation.Rows.Count > 0) {
                    txtFROMLOCATION.Text = dgvFromLocation.Rows[0].Cells[0].FormattedValue.ToString();

                    dgvFromLocation.Focus();
                    dgvFromLocation.Visible = false;
                    txtTOLOCATION.Focus();
                }
            }
        }

        private void txtFROMLOCATION_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
            // Shift+Tab, by the same flag value as in the consignor box, hides the from-location
            // list.
            if (e.KeyData == ((Keys)(Keys.LButton | Keys.Back | Keys.Shift))) {
                dgvFromLocation.Visible = false;
            }
        }

        /// <summary>
        /// Re-queries on every key release with non-blank text and selects row 0; blank text
        /// unbinds and hides the list.
        /// </summary>
        private void txtFROMLOCATION_KeyUp(object sender, KeyEventArgs e) {
            if (!string.IsNullOrEmpty(txtFROMLOCATION.Text.Trim())) {
                dgvFromLocation.Visible = true;
                dgvFromLocation.DataSource = PopulateFromLocationDataGridView();

                if (dgvFromLocation.Rows.Count > 0) {
                    dgvFromLocation.Rows[0].Selected = true;
                    dgvFromLocation.CurrentCell = dgvFromLocation.Rows[0].Cells[0];
                }
            } else {
                dgvFromLocation.DataSource = null;
                dgvFromLocation.Visible = false;
            }
        }

        private DataTable PopulateFromLocationDataGridView() {
            try {
                if (!string.IsNullOrEmpty(txtFROMLOCATION.Text.Trim())) {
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
                } else {
                    return null;
                }
            } catch (SqlException se) {
                se.ToString();
                return null;
            } finally {
                con.Close();
            }
        }

        private void txtFROMLOCATION_Leave(object sender, EventArgs e) {

        }

        /// <summary>
        /// Clears the default selection after binding; the KeyUp handler then selects row 0.
        /// </summary>
        private void dgvFromLocation_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e) {
            dgvFromLocation.ClearSelection();
        }

        /// <summary>
        /// Up and Down move the highlight. Enter copies column 0 of the current row and moves to
        /// the to location. Escape returns to the box with its trimmed text selected.
        /// </summary>
        private void dgvFromLocation_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Up) {
                moveFromLocationLedgerUp();
            }

            if (e.KeyCode == Keys.Down) {
                moveFromLocationLedgerDown();
            }

            if (e.KeyCode == Keys.Return) {
                if (dgvFromLocation.Rows.Count > 0) {
                    txtFROMLOCATION.Text = dgvFromLocation.Rows[dgvFromLocation.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();

                    dgvFromLocation.Visible = false;
                    txtTOLOCATION.Focus();
                }
            }

            if (e.KeyCode == Keys.Escape) {
                txtFROMLOCATION.Select(0, txtFROMLOCATION.Text.Trim().Length);
                txtFROMLOCATION.Focus();
            }
        }

        /// <summary>
        /// Moves the selection up one row and stops at row 0; CurrentCell is not changed.
        /// </summary>
        private void moveFromLocationLedgerUp() {
            try {
                if (dgvFromLocation.RowCount > 0 && dgvFromLocation.SelectedRows.Count > 0) {
                    int rows = dgvFromLocation.Rows.Count;
                    int index = dgvFromLocation.SelectedCells[0].OwningRow.Index; //Selected RowIndex

                    if (index == 0) {
                        return;
                    } else {
                        dgvFromLocation.ClearSelection();
                        dgvFromLocation.Rows[index - 1].Selected = true;
                    }
                }
            } catch (Exception ae) {
                ae.ToString();
            }
        }

        /// <summary>
        /// Moves the selection down one row and stops on the last one.
        /// </summary>
        private void moveFromLocationLedgerDown() {
            try {
                if (dgvFromLocation.RowCount > 0 && dgvFromLocation.SelectedRows.Count > 0) {
                    int rows = dgvFromLocation.Rows.Count;
                    int index = dgvFromLocation.SelectedCells[0].OwningRow.Index; //Selected RowIndex

                    if (index == rows - 1) {
                        return;
                    } else {
                        dgvFromLocation.ClearSelection();
                        dgvFromLocation.Rows[index + 1].Selected = true;
                    }
                }
            } catch (Exception ae) {
                ae.ToString();
            }
        }

        private void txtTOLOCATION_KeyPress(object sender, KeyPressEventArgs e) {
            // Typing hides a tooltip left on the to-location box.
            toolTipTitle.Hide(txtTOLOCATION);
        }

        private void txtTOLOCATION_KeyDown(object sender, KeyEventArgs e) {
            // Down enters the to-location grid and moves the highlight and CurrentCell to the next
            // row, stopping at the last one.
            if (e.KeyCode == Keys.Down) {
                ActiveControl = dgvToLocation;
                if (dgvToLocation.RowCount > 0 && dgvToLocation.SelectedRows.Count > 0) {
                    int rows = dgvToLocation.Rows.Count;
                    int index = dgvToLocation.SelectedCells[0].OwningRow.Index; //Selected RowIndex

                    if (index == rows - 1) {
                        return;
                    } else {
                        dgvToLocation.ClearSelection();
                        dgvToLocation.Rows[index + 1].Selected = true;
                        dgvToLocation.CurrentCell = dgvToLocation.Rows[index + 1].Cells[0];
                    }
                }
            }

            // Enter takes row 0, column 0 as the to location, hides the list and moves to the
            // vehicle number.
            if (e.KeyCode == Keys.Return) {
                if (dgvToLocation.Visible == true && dgvToLocation.Rows.Count > 0) {
                    txtTOLOCATION.Text = dgvToLocation.Rows[0].Cells[0].FormattedValue.ToString();

                    dgvToLocation.Focus();
                    dgvToLocation.Visible = false;
                    txtVEHICLENO.Focus();
                }
            }
        }

        private void txtTOLOCATION_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
            // Shift+Tab hides the to-location list.
            if (e.KeyData == ((Keys)(Keys.LButton | Keys.Back | Keys.Shift))) {
                dgvToLocation.Visible = false;
            }
        }

        /// <summary>
        /// Re-queries on every key release with non-blank text and selects row 0; blank text
        /// unbinds and hides the list.
        /// </summary>
        private void txtTOLOCATION_KeyUp(object sender, KeyEventArgs e) {
            if (!string.IsNullOrEmpty(txtTOLOCATION.Text.Trim())) {
                dgvToLocation.Visible = true;
                dgvToLocation.DataSource = PopulateToLocationDataGridView();

                if (dgvToLocation.Rows.Count > 0) {
                    dgvToLocation.Rows[0].Selected = true;
                    dgvToLocation.CurrentCell = dgvToLocation.Rows[0].Cells[0];
                }
            } else {
                dgvToLocation.DataSource = null;
                dgvToLocation.Visible = false;
            }
        }

        /// <summary>
        /// Uses action TOLOCATION with the same session and organization scoping as the
        /// from-location search, and returns null on blank text or a SqlException.
        /// </summary>
        private DataTable PopulateToLocationDataGridView() {
            try {
                if (!string.IsNullOrEmpty(txtTOLOCATION.Text.Trim())) {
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
                } else {
                    return null;
                }
            } catch (SqlException se) {
                se.ToString();
                return null;
            } finally {
                con.Close();
            }
        }

        private void txtTOLOCATION_Leave(object sender, EventArgs e) {

        }

        /// <summary>
        /// Clears the default selection after binding; the KeyUp handler then selects row 0.
        /// </summary>
        private void dgvToLocation_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e) {
            dgvToLocation.ClearSelection();
        }

        /// <summary>
        /// Up and Down move the highlight. Enter copies column 0 of the current row and moves to
        /// the vehicle number. Escape returns to the box with its trimmed text selected.
        /// </summary>
        private void dgvToLocation_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Up) {
                moveToLocationLedgerUp();
            }

            if (e.KeyCode == Keys.Down) {
                moveToLocationLedgerDown();
            }

            if (e.KeyCode == Keys.Return) {
                if (dgvToLocation.Rows.Count > 0) {
                    txtTOLOCATION.Text = dgvToLocation.Rows[dgvToLocation.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();

                    dgvToLocation.Visible = false;
                    txtVEHICLENO.Focus();
                }
            }

            if (e.KeyCode == Keys.Escape) {
                txtTOLOCATION.Select(0, txtTOLOCATION.Text.Trim().Length);
                txtTOLOCATION.Focus();
            }
        }

        /// <summary>
        /// Moves the selection up one row and stops at row 0; CurrentCell is not changed.
        /// </summary>
        private void moveToLocationLedgerUp() {
            try {
                if (dgvToLocation.RowCount > 0 && dgvToLocation.SelectedRows.Count > 0) {
                    int rows = dgvToLocation.Rows.Count;
                    int index = dgvToLocation.SelectedCells[0].OwningRow.Index; //Selected RowIndex

                    if (index == 0) {
                        return;
                    } else {
                        dgvToLocation.ClearSelection();
                        dgvToLocation.Rows[index - 1].Selected = true;
                    }
                }
            } catch (Exception ae) {
                ae.ToString();
            }
        }

        /// <summary>
        /// Moves the selection down one row and stops on the last one.
        /// </summary>
        private void moveToLocationLedgerDown() {
            try {
                if (dgvToLocation.RowCount > 0 && dgvToLocation.SelectedRows.Count > 0) {
                    int rows = dgvToLocation.Rows.Count;
                    int index = dgvToLocation.SelectedCells[0].OwningRow.Index; //Selected RowIndex

                    if (index == rows - 1) {
                        return;
                    } else {
                        dgvToLocation.ClearSelection();
                        dgvToLocation.Rows[index + 1].Selected = true;
                    }
                }
            } catch (Exception ae) {
                ae.ToString();
            }
        }

        private void txtVEHICLENO_KeyPress(object sender, KeyPressEventArgs e) {
            // Typing hides a tooltip left on the vehicle box.
            toolTipTitle.Hide(txtVEHICLENO);
        }

        private void txtVEHICLENO_KeyDown(object sender, KeyEventArgs e) {
            // Down enters the vehicle grid and moves the highlight and CurrentCell to the next
            // row, stopping at the last one.
            if (e.KeyCode == Keys.Down) {
                ActiveControl = dgvVehOwnerList;
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0) {
                    int rows = dgvVehOwnerList.Rows.Count;
                    int index = dgvVehOwnerList.SelectedCells[0].OwningRow.Index; //Selected RowIndex

                    if (index == rows - 1) {
                        return;
                    } else {
                        dgvVehOwnerList.ClearSelection();
                        dgvVehOwnerList.Rows[index + 1].Selected = true;
                        dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[index + 1].Cells[0];
                    }
                }
            }

            // Enter takes row 0, column 0 as the vehicle number, hides the list and moves to the
            // consignee ID.
            if (e.KeyCode == Keys.Return) {
                if (dgvVehOwnerList.Visible == true && dgvVehOwnerList.Rows.Count > 0) {
                    txtVEHICLENO.Text = dgvVehOwnerList.Rows[0].Cells[0].FormattedValue.ToString();

                    dgvVehOwnerList.Focus();
                    dgvVehOwnerList.Visible = false;
                    txtCONSIGNEEID.Focus();
                }
            }
        }

        private void txtVEHICLENO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
            // Shift+Tab hides the vehicle list.
            if (e.KeyData == ((Keys)(Keys.LButton | Keys.Back | Keys.Shift))) {
                dgvVehOwnerList.Visible = false;
            }
        }

        /// <summary>
        /// Re-queries through PopulateVehicleNoDataGridView on every key release with non-blank
        /// text and selects row 0; blank text unbinds and hides the list.
        /// </summary>
        private void txtVEHICLENO_KeyUp(object sender, KeyEventArgs e) {
            if (!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim())) {
                dgvVehOwnerList.Visible = true;
                dgvVehOwnerList.DataSource = PopulateVehicleNoDataGridView();

                if (dgvVehOwnerList.Rows.Count > 0) {
                    dgvVehOwnerList.Rows[0].Selected = true;
                    dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[0].Cells[0];
                }
            } else {
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;
            }
        }
    }
}
