/*
 * Part of a Windows Forms trip-history screen. It clears the fields and grids for new or modify
 * mode, steers Enter, Tab and Escape, opens lookup windows from function keys, keeps the
 * payment/receipt grid, deletes saved pump rows and removes a whole trip through stored
 * procedures. Form-level fields carry the shared state: con and cmd for database work, session and
 * organization to scope queries, helptext and tripdate for lookups, and pmtrcptrowindex, row,
 * advancepmt and advancercpt for the payment/receipt grid. Each command opens con just before it
 * runs and closes it after, and finally blocks close it again if a step throws.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class OUTWARDTRIPHISTORYWOGST : Form
    {
        /// <summary>
        /// Clears the screen for entering a new trip. Unlike GETMRESET it leaves txtTRIPNO
        /// untouched and calls GETTRIPSERIESBIND before moving focus to cmbFIRM. Rate fields go
        /// back to "0" and the trip count to "1" rather than to empty text.
        /// </summary>
        private void GETRESET()
        {
            txtVEHICLENO.Text = "";
            txtVEHPROID.Text = "";
            txtVEHPRONAME.Text = "";
            txtVehTripRate.Text = "0";
            txtDRIVERID.Text = "";
            txtDRIVERNAME.Text = "";
            txtLABOURID.Text = "";
            txtLABOURNAME.Text = "";
            txtHELPERID.Text = "";
            txtHELPERNAME.Text = "";
            txtFROMPARTYID.Text = "";
            txtFROMPARTYNAME.Text = "";
            cmbFROMLOCATION.Text = "";
            txttripFRate.Text = "0";

            txtTOPARTYID.Text = "";
            txtTOPARTYNAME.Text = "";
            cmbTOLOCATION.Text = "";
            txttripTRate.Text = "0";

            cmbPARTICULAR.Text = "";
            txtTOTTRIP.Text = "1";

            txtSLIPNO.Text = "";
            txtTRIPREMARK.Text = "";
          
            //VEHICLE PUMP DETAIL
            txtPUMPID.Text = "";
            txtPUMPNAME.Text = "";

            //PR DETAIL
            txtREMARK.Text = "";

            // Each grid is unbound before its rows are cleared: Rows.Clear on a grid that still
            // has a DataSource throws InvalidOperationException, while on an unbound grid it
            // removes the rows added by hand.
            dgvTHDETAIL.DataSource = null;
            dgvTHDETAIL.Rows.Clear();
            dgvPUMPDETAIL.DataSource = null;
            dgvPUMPDETAIL.Rows.Clear();
            dgvPMTRECPT.DataSource = null;
            dgvPMTRECPT.Rows.Clear();
            GETTRIPSERIESBIND();
            cmbFIRM.Focus();             
        }

        /// <summary>
        /// Clears the screen for modify mode, the mode in which F1 and the trip help picture open
        /// the trip lookup. It also empties txtTRIPNO and, unlike GETRESET, does not call
        /// GETTRIPSERIESBIND. Neither reset touches the payment/receipt entry controls such as
        /// cmbPMTRECPTNAME, or the advance totals.
        /// </summary>
        private void GETMRESET()
        {
            txtTRIPNO.Text = "";
            txtVEHICLENO.Text = "";
            txtVEHPROID.Text = "";
            txtVEHPRONAME.Text = "";
            txtVehTripRate.Text = "0";
            txtDRIVERID.Text = "";
            txtDRIVERNAME.Text = "";
            txtLABOURID.Text = "";
            txtLABOURNAME.Text = "";
            txtHELPERID.Text = "";
            txtHELPERNAME.Text = "";
            txtFROMPARTYID.Text = "";
            txtFROMPARTYNAME.Text = "";
            cmbFROMLOCATION.Text = "";
            txttripFRate.Text = "0";

            txtTOPARTYID.Text = "";
            txtTOPARTYNAME.Text = "";
            cmbTOLOCATION.Text = "";
            txttripTRate.Text = "0";

            cmbPARTICULAR.Text = "";
            txtTOTTRIP.Text = "1";

            txtSLIPNO.Text = "";
            txtTRIPREMARK.Text = "";
           

            //VEHICLE PUMP DETAIL
            txtPUMPID.Text = "";
            txtPUMPNAME.Text = "";

            //PR DETAIL
            txtREMARK.Text = "";

            dgvTHDETAIL.DataSource = null;
            dgvTHDETAIL.Rows.Clear();
            dgvPUMPDETAIL.DataSource = null;
            dgvPUMPDETAIL.Rows.Clear();
            dgvPMTRECPT.DataSource = null;
            dgvPMTRECPT.Rows.Clear();
            cmbFIRM.Focus();             
        }
        /// <summary>
        /// The form closes only after the user confirms with OK; Cancel leaves it open.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            { Close(); }
        }

        /// <summary>
        /// Same confirmation as btnCLOSE_Click, reached from the tool strip.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            { Close(); }
        }

        /// <summary>
        /// Handles keys at form level. Enter and Tab move to the next control with the key
        /// swallowed, except on three fields where an empty value jumps ahead: an empty from-party
        /// id goes to the pump id, an empty pump id goes to the payment/receipt name, and an empty
        /// payment/receipt name goes to the remark. F1 to F9 open lookups, Escape asks to close,
        /// and Alt+1 reloads the dropdown lists.
        /// </summary>
        private void TRIPHISTORY_KeyDown(object sender, KeyEventArgs e)
        {
            // Example: with txtFROMPARTYID empty, Enter goes straight to txtPUMPID, skipping
            // whatever lies between in the tab order; with "12" typed it only moves to the next
            // control.
            if (txtFROMPARTYID.Focused)
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    if (string.IsNullOrEmpty(txtFROMPARTYID.Text.Trim()))
                    {
                        txtPUMPID.Focus();
                    }
                    else
                    {
                        // Suppressing the key press keeps Enter from reaching the focused control.
                        // SelectNextControl then moves forward among tab stops, including controls
                        // nested in containers, and wraps to the first control after the last.
                        e.SuppressKeyPress = true;
                        this.SelectNextControl(this.ActiveControl, true, true, true, true);
                    }
                }
            }
            else if (txtPUMPID.Focused)
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    if (string.IsNullOrEmpty(txtPUMPID.Text.Trim()))
                    {
                        cmbPMTRECPTNAME.Focus();
                    }
                    else
                    {
                        e.SuppressKeyPress = true;
                        this.SelectNextControl(this.ActiveControl, true, true, true, true);
                    }
                }
            }
            else if (cmbPMTRECPTNAME.Focused)
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    if (string.IsNullOrEmpty(cmbPMTRECPTNAME.Text.Trim()))
                    {
                        txtREMARK.Focus();
                    }
                    else
                    {
                        e.SuppressKeyPress = true;
                        this.SelectNextControl(this.ActiveControl, true, true, true, true);
                    }
                }
            }
            else if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }

            // Escape gives the same close prompt as the close buttons. On Cancel the handler
            // returns at once, so no function-key or Alt+1 check below runs for that press.
            if (e.KeyCode == Keys.Escape)
            {

                var confirmResult = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

                if (confirmResult == DialogResult.OK)
                {
                    this.Close();
                }
                if (confirmResult == DialogResult.Cancel)
                {
                    return;
                }
            }

            // Every function-key branch follows the same steps. It sets helptext to choose the
            // lookup and captures the trip date text. It then creates a SEARCHFORM and passes it
            // helptext, tripdateenb, tripdate, session, cmbFIRM and organization through a
            // delPassPGB delegate bound to its TXTPGBSUBFMDATA. Last, it shows the window modeless
            // with this form as owner. F1, the trip lookup, works only in modify mode.
            if (e.KeyCode == Keys.F1 && rbtnMODIFY.Checked == true)
            {
                helptext = "Trip History Profile";
                tripdate = dateTrip.Text;
                SEARCHFORM ss = new SEARCHFORM();
                // The delegate call comes before Show, so the search window already holds its data
                // when it appears.
                delPassPGB callmaster = new delPassPGB(ss.TXTPGBSUBFMDATA);
                callmaster(helptext, tripdateenb, tripdate, session, cmbFIRM, organization);
                // As owner, this form keeps the search window in front of it, and the window
                // closes and minimizes with it. Because Show is modeless, pressing the key again
                // opens another window.
                ss.Owner = this;
                ss.Show();
            }

            // F2 to F9 work in both modes and differ only in helptext: vehicle, vehicle provider,
            // driver, helper, labour, from party, to party and pump.
            if (e.KeyCode == Keys.F2)
            {
                helptext = "TH Vehicle Profile";
                tripdate = dateTrip.Text;
                SEARCHFORM ss = new SEARCHFORM();
                delPassPGB callmaster = new delPassPGB(ss.TXTPGBSUBFMDATA);
                callmaster(helptext, tripdateenb,tripdate, session, cmbFIRM, organization);
                ss.Owner = this;
                ss.Show();
            }
            
            if (e.KeyCode == Keys.F3)
            {
                helptext = "TH Vehicle Provider Profile";
                tripdate = dateTrip.Text;
                SEARCHFORM ss = new SEARCHFORM();
                delPassPGB callmaster = new delPassPGB(ss.TXTPGBSUBFMDATA);
                callmaster(helptext, tripdateenb, tripdate, session, cmbFIRM, organization);
                ss.Owner = this;
                ss.Show();
            }

            if (e.KeyCode == Keys.F4)
            {
                helptext = "TH Driver Profile";
                tripdate = dateTrip.Text;
                SEARCHFORM ss = new SEARCHFORM();
                delPassPGB callmaster = new delPassPGB(ss.TXTPGBSUBFMDATA);
                callmaster(helptext, tripdateenb, tripdate, session, cmbFIRM, organization);
                ss.Owner = this;
                ss.Show();
            }

            if (e.KeyCode == Keys.F5)
            {
                helptext = "TH Helper Profile";
                tripdate = dateTrip.Text;
                SEARCHFORM ss = new SEARCHFORM();
                delPassPGB callmaster = new delPassPGB(ss.TXTPGBSUBFMDATA);
                callmaster(helptext, tripdateenb, tripdate, session, cmbFIRM, organization);
                ss.Owner = this;
                ss.Show();
            }

            if (e.KeyCode == Keys.F6)
            {
                helptext = "TH Labour Profile";
                tripdate = dateTrip.Text;
                SEARCHFORM ss = new SEARCHFORM();
                delPassPGB callmaster = new delPassPGB(ss.TXTPGBSUBFMDATA);
                callmaster(helptext, tripdateenb, tripdate, session, cmbFIRM, organization);
                ss.Owner = this;
                ss.Show();
            }

            if (e.KeyCode == Keys.F7)
            {
                helptext = "TH From Party Profile";
                tripdate = dateTrip.Text;
                SEARCHFORM ss = new SEARCHFORM();
                delPassPGB callmaster = new delPassPGB(ss.TXTPGBSUBFMDATA);
                callmaster(helptext,tripdateenb,tripdate, session, cmbFIRM, organization);
                ss.Owner = this;
                ss.Show();
            }

            if (e.KeyCode == Keys.F8)
            {
                helptext = "TH To Party Profile";
                tripdate = dateTrip.Text;
                SEARCHFORM ss = new SEARCHFORM();
                delPassPGB callmaster = new delPassPGB(ss.TXTPGBSUBFMDATA);
                callmaster(helptext, tripdateenb, tripdate, session, cmbFIRM, organization);
                ss.Owner = this;
                ss.Show();
            }

            if (e.KeyCode == Keys.F9)
            {
                helptext = "TH Pump Profile";
                tripdate = dateTrip.Text;
                SEARCHFORM ss = new SEARCHFORM();
                delPassPGB callmaster = new delPassPGB(ss.TXTPGBSUBFMDATA);
                callmaster(helptext, tripdateenb,tripdate, session, cmbFIRM, organization);
                ss.Owner = this;
                ss.Show();
            }

            //dropdown refresh on alt key
            if (e.Alt == true && e.KeyCode == Keys.D1)
            {
                BINDFROM();
                BINDTO();
                BINDPARTICULAR();
                BINDTRIPTYPE();
                BINDFUEL();
                BINDDBHEAD();
                BINDDBTYPE();
            }

        }

        /// <summary>
        /// Adds or updates one payment/receipt line from the entry controls. A line is matched by
        /// name and type: a grid row that already has both is overwritten in place, otherwise a new
        /// row is appended. Name, type and amount must be filled; place, settlement, bank, account
        /// and remark may be empty. After a successful write the entry controls are cleared, except
        /// the date picker, and BALANCETOTAL recomputes the totals.
        /// </summary>
        private void btnPMTRECPTADD_Click(object sender, EventArgs e)
        {
            try
            {
                // -1 means no matching row. The scan covers every row and keeps the last match.
                // Example: with row 0 "A/Payment" and row 1 "A/Receipt", entering A, Payment and
                // 300 sets pmtrcptrowindex to 0, so row 0's amount becomes 300 and no third row is
                // added. Equals is case-sensitive and compares against trimmed input.
                pmtrcptrowindex = -1;
                foreach (DataGridViewRow pmtRow in dgvPMTRECPT.Rows)
                {
                    if (pmtRow.Cells[2].Value.ToString().Equals(cmbPMTRECPTNAME.Text.Trim()) && pmtRow.Cells[3].Value.ToString().Equals(cmbPMTRCPTTYPE.Text.Trim()))
                    {
                        pmtrcptrowindex = pmtRow.Index;
                    }
                }

                if (string.IsNullOrEmpty(cmbPMTRECPTNAME.Text.Trim()) == true)
                {
                    MessageBox.Show("Payment/Receipt Name Shouldn't Empty");
                    cmbPMTRECPTNAME.Focus();
                }
                else if (string.IsNullOrEmpty(cmbPMTRCPTTYPE.Text.Trim()) == true)
                {
                    MessageBox.Show("Payment/Receipt Type Shouldn't Empty");
                    cmbPMTRCPTTYPE.Focus();
                }
                else if (string.IsNullOrEmpty(txtPMTRCPTAMT.Text.Trim()) == true)
                {
                    MessageBox.Show("Payment/Receipt Amount Shouldn't Empty");
                    txtPMTRCPTAMT.Focus();
                }
               
                else
                {
                    // New mode writes straight into grid cells, which works only while the grid
                    // has no DataSource; GETRESET leaves it unbound.
                    if (rbtnNEW.Checked == true)
                    {
                        if (pmtrcptrowindex == -1)
                        {
                            // Columns 2 to 10 get name, type, date, place, settlement, amount,
                            // bank, account and remark; columns 0 and 1 are left unset. Rows.Count
                            // - 1 is the appended row as long as the grid shows no blank new-row
                            // line at its end.
                            dgvPMTRECPT.Rows.Add();
                            row = dgvPMTRECPT.Rows.Count - 1;
                            dgvPMTRECPT[2, row].Value = cmbPMTRECPTNAME.Text.Trim();
                            dgvPMTRECPT[3, row].Value = cmbPMTRCPTTYPE.Text.Trim();
                            dgvPMTRECPT[4, row].Value = datePMTRECPT.Text.Trim();
                            dgvPMTRECPT[5, row].Value = txtPMTRCPTPLACE.Text.Trim();
                            dgvPMTRECPT[6, row].Value = cmbPMTRCPTSETT.Text.Trim();
                            dgvPMTRECPT[7, row].Value = txtPMTRCPTAMT.Text.Trim();
                            dgvPMTRECPT[8, row].Value = cmbPMTRCPTBANK.Text.Trim();
                            dgvPMTRECPT[9, row].Value = txtPMTRCPTACCOUNT.Text.Trim();
                            dgvPMTRECPT[10, row].Value = txtPMTRCPTREMARK.Text.Trim();
                            // Clearing selection and inputs readies the form for the next line.
                            // datePMTRECPT keeps its value for lines on the same date.
                            dgvPMTRECPT.ClearSelection();
                            cmbPMTRECPTNAME.Text = "";
                            cmbPMTRCPTTYPE.Text = "";
                            txtPMTRCPTPLACE.Text = "";
                            cmbPMTRCPTSETT.Text = "";
                            txtPMTRCPTAMT.Text = "";
                            cmbPMTRCPTBANK.Text = "";
                            txtPMTRCPTACCOUNT.Text = "";
                            txtPMTRCPTREMARK.Text = "";
                            cmbPMTRECPTNAME.Focus();
                        }
                        else
                        {
                            // A matching line is overwritten cell by cell, keeping its position
                            // and whatever is in columns 0 and 1.
                            dgvPMTRECPT[2, pmtrcptrowindex].Value = cmbPMTRECPTNAME.Text.Trim();
                            dgvPMTRECPT[3, pmtrcptrowindex].Value = cmbPMTRCPTTYPE.Text.Trim();
                            dgvPMTRECPT[4, pmtrcptrowindex].Value = datePMTRECPT.Text;
                            dgvPMTRECPT[5, pmtrcptrowindex].Value = txtPMTRCPTPLACE.Text.Trim();
                            dgvPMTRECPT[6, pmtrcptrowindex].Value = cmbPMTRCPTSETT.Text.Trim();
                            dgvPMTRECPT[7, pmtrcptrowindex].Value = txtPMTRCPTAMT.Text.Trim();
                            dgvPMTRECPT[8, pmtrcptrowindex].Value = cmbPMTRCPTBANK.Text.Trim();
                            dgvPMTRECPT[9, pmtrcptrowindex].Value = txtPMTRCPTACCOUNT.Text.Trim();
                            dgvPMTRECPT[10, pmtrcptrowindex].Value = txtPMTRCPTREMARK.Text.Trim();
                            dgvPMTRECPT.ClearSelection();
                            cmbPMTRECPTNAME.Text = "";
                            cmbPMTRCPTTYPE.Text = "";
                            txtPMTRCPTPLACE.Text = "";
                            cmbPMTRCPTSETT.Text = "";
                            txtPMTRCPTAMT.Text = "";
                            cmbPMTRCPTBANK.Text = "";
                            txtPMTRCPTACCOUNT.Text = "";
                            txtPMTRCPTREMARK.Text = "";
                            cmbPMTRECPTNAME.Focus();
                        }
                    }

                    else
                    {
                        // In modify mode the grid may hold hand-added rows or be bound to a
                        // DataTable, and each case appends differently.
                        if (pmtrcptrowindex == -1)
                        {
                            if (dgvPMTRECPT.DataSource == null)
                            {
                                if (pmtrcptrowindex == -1)
                                {
                                    dgvPMTRECPT.Rows.Add();
                                    row = dgvPMTRECPT.Rows.Count - 1;
                                    dgvPMTRECPT[2, row].Value = cmbPMTRECPTNAME.Text.Trim();
                                    dgvPMTRECPT[3, row].Value = cmbPMTRCPTTYPE.Text.Trim();
                                    dgvPMTRECPT[4, row].Value = datePMTRECPT.Text;
                                    dgvPMTRECPT[5, row].Value = txtPMTRCPTPLACE.Text.Trim();
                                    dgvPMTRECPT[6, row].Value = cmbPMTRCPTSETT.Text.Trim();
                                    dgvPMTRECPT[7, row].Value = txtPMTRCPTAMT.Text.Trim();
                                    dgvPMTRECPT[8, row].Value = cmbPMTRCPTBANK.Text.Trim();
                                    dgvPMTRECPT[9, row].Value = txtPMTRCPTACCOUNT.Text.Trim();
                                    dgvPMTRECPT[10, row].Value = txtPMTRCPTREMARK.Text.Trim();
                                    dgvPMTRECPT.ClearSelection();
                                    cmbPMTRECPTNAME.Text = "";
                                    cmbPMTRCPTTYPE.Text = "";
                                    txtPMTRCPTPLACE.Text = "";
                                    cmbPMTRCPTSETT.Text = "";
                                    txtPMTRCPTAMT.Text = "";
                                    cmbPMTRCPTBANK.Text = "";
                                    txtPMTRCPTACCOUNT.Text = "";
                                    txtPMTRCPTREMARK.Text = "";
                                    cmbPMTRECPTNAME.Focus();
                                }
                                else
                                {
                                    dgvPMTRECPT[2, pmtrcptrowindex].Value = cmbPMTRECPTNAME.Text.Trim();
                                    dgvPMTRECPT[3, pmtrcptrowindex].Value = cmbPMTRCPTTYPE.Text.Trim();
                                    dgvPMTRECPT[4, pmtrcptrowindex].Value = datePMTRECPT.Text;
                                    dgvPMTRECPT[5, pmtrcptrowindex].Value = txtPMTRCPTPLACE.Text.Trim();
                                    dgvPMTRECPT[6, pmtrcptrowindex].Value = cmbPMTRCPTSETT.Text.Trim();
                                    dgvPMTRECPT[7, pmtrcptrowindex].Value = txtPMTRCPTAMT.Text.Trim();
                                    dgvPMTRECPT[8, pmtrcptrowindex].Value = cmbPMTRCPTBANK.Text.Trim();
                                    dgvPMTRECPT[9, pmtrcptrowindex].Value = txtPMTRCPTACCOUNT.Text.Trim();
                                    dgvPMTRECPT[10, pmtrcptrowindex].Value = txtPMTRCPTREMARK.Text.Trim();
                                    dgvPMTRECPT.ClearSelection();
                                    cmbPMTRECPTNAME.Text = "";
                                    cmbPMTRCPTTYPE.Text = "";
                                    txtPMTRCPTPLACE.Text = "";
                                    cmbPMTRCPTSETT.Text = "";
                                    txtPMTRCPTAMT.Text = "";
                                    cmbPMTRCPTBANK.Text = "";
                                    txtPMTRCPTACCOUNT.Text = "";
                                    txtPMTRCPTREMARK.Text = "";
                                    cmbPMTRECPTNAME.Focus();
                                }
                            }
                            else
                            {
                                // A bound grid refuses Rows.Add, so the line goes into the
                                // underlying DataTable by column name and appears through the
                                // binding. The cast assumes a DataTable source; any other source
                                // gives null, and the catch below shows the error. Nothing here
                                // writes to the database.
                                DataTable dt = dgvPMTRECPT.DataSource as DataTable;
                                DataRow dr = dt.NewRow();
                                dr["TH_PRName"] = cmbPMTRECPTNAME.Text.Trim();
                                dr["TH_PRType"] = cmbPMTRCPTTYPE.Text.Trim();
                                dr["TH_TripPumpPRDate"] = datePMTRECPT.Text;
                                dr["TH_PRPlace"] = txtPMTRCPTPLACE.Text.Trim();
                                dr["TH_PRSett"] = cmbPMTRCPTSETT.Text.Trim();
                                dr["TH_PRAmount"] = txtPMTRCPTAMT.Text.Trim();
                                dr["TH_PRBank"] = cmbPMTRCPTBANK.Text.Trim();
                                dr["TH_PRAccountNo"] = txtPMTRCPTACCOUNT.Text.Trim();
                                dr["TH_PRRemark"] = txtPMTRCPTREMARK.Text.Trim();
                                dt.Rows.Add(dr);
                                dgvPMTRECPT.ClearSelection();
                                cmbPMTRECPTNAME.Text = "";
                                cmbPMTRCPTTYPE.Text = "";
                                txtPMTRCPTPLACE.Text = "";
                                cmbPMTRCPTSETT.Text = "";
                                txtPMTRCPTAMT.Text = "";
                                cmbPMTRCPTBANK.Text = "";
                                txtPMTRCPTACCOUNT.Text = "";
                                txtPMTRCPTREMARK.Text = "";
                                cmbPMTRECPTNAME.Focus();
                            }
                        }
                        else
                        {
                            // In modify mode a matching line is updated through the grid cells
                            // whether or not the grid is bound.
                            dgvPMTRECPT[2, pmtrcptrowindex].Value = cmbPMTRECPTNAME.Text.Trim();
                            dgvPMTRECPT[3, pmtrcptrowindex].Value = cmbPMTRCPTTYPE.Text.Trim();
                            dgvPMTRECPT[4, pmtrcptrowindex].Value = datePMTRECPT.Text;
                            dgvPMTRECPT[5, pmtrcptrowindex].Value = txtPMTRCPTPLACE.Text.Trim();
                            dgvPMTRECPT[6, pmtrcptrowindex].Value = cmbPMTRCPTSETT.Text.Trim();
                            dgvPMTRECPT[7, pmtrcptrowindex].Value = txtPMTRCPTAMT.Text.Trim();
                            dgvPMTRECPT[8, pmtrcptrowindex].Value = cmbPMTRCPTBANK.Text.Trim();
                            dgvPMTRECPT[9, pmtrcptrowindex].Value = txtPMTRCPTACCOUNT.Text.Trim();
                            dgvPMTRECPT[10, pmtrcptrowindex].Value = txtPMTRCPTREMARK.Text.Trim();
                            dgvPMTRECPT.ClearSelection();
                            cmbPMTRECPTNAME.Text = "";
                            cmbPMTRCPTTYPE.Text = "";
                            txtPMTRCPTPLACE.Text = "";
                            cmbPMTRCPTSETT.Text = "";
                            txtPMTRCPTAMT.Text = "";
                            cmbPMTRCPTBANK.Text = "";
                            txtPMTRCPTACCOUNT.Text = "";
                            txtPMTRCPTREMARK.Text = "";
                            cmbPMTRECPTNAME.Focus();
                        }
                    }
                    // Runs only after a line passed validation and was written, so the totals
                    // follow the grid after each change.
                    BALANCETOTAL();
                }
            }
            catch(SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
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
        /// Recomputes the advance totals from the payment/receipt grid. It zeroes advancepmt and
        /// advancercpt, then adds each row's column 7 amount to one of them by the type text in
        /// column 3. The type must equal "Receipt" or "Payment" exactly, case included; other types
        /// count toward neither. Example: Payment 500, Receipt 200 and Payment 150 give advancepmt
        /// 650 and advancercpt 200.
        /// </summary>
        private void BALANCETOTAL()
        {
            advancepmt = 0;
            advancercpt = 0;
           
            for (int rows = 0; rows < dgvPMTRECPT.Rows.Count; rows++)
            {
                if (dgvPMTRECPT.Rows[rows].Cells[3].FormattedValue.ToString().Equals("Receipt"))
                {
                    advancercpt += Convert.ToDouble(dgvPMTRECPT.Rows[rows].Cells[7].FormattedValue.ToString());
                } 
                if (dgvPMTRECPT.Rows[rows].Cells[3].FormattedValue.ToString().Equals("Payment"))
                { 
                    advancepmt += Convert.ToDouble(dgvPMTRECPT.Rows[rows].Cells[7].FormattedValue.ToString());
                }
            }
        }

        /// <summary>
        /// Column 0 of the pump grid acts as a delete button, and column 1 holds the record id. A
        /// row with no id exists only on screen and is simply removed. A row with an id is first
        /// deleted from PCSNP_THPUMPPRDETAIL, limited to type 'Pump' and the current session and
        /// firm, and only then taken off the grid, so a failed delete leaves it visible. Clicks on
        /// other columns do nothing.
        /// </summary>
        private void dgvPUMPDETAIL_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 0)
                {
                    if (string.IsNullOrEmpty(dgvPUMPDETAIL.Rows[e.RowIndex].Cells[1].FormattedValue.ToString()))
                    {
                        dgvPUMPDETAIL.Rows.RemoveAt(e.RowIndex);
                    }
                    else
                    {
                        id = Convert.ToInt32(dgvPUMPDETAIL.Rows[e.RowIndex].Cells[1].Value);
                        // The type, session and firm conditions narrow the delete beyond the id
                        // alone.
                        cmd = new SqlCommand("delete from PCSNP_THPUMPPRDETAIL where TH_PumpPRId = @id and TH_Type='Pump' and TH_Session=@session and TH_Firm=@firm", con);
                        cmd.Parameters.AddWithValue("@id", id);
                        cmd.Parameters.AddWithValue("@session", session);
                        cmd.Parameters.AddWithValue("@firm", organization);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // Only the deleted row is taken off the grid, through the table the grid
                        // is bound to; any unsaved on-screen rows stay as they are.
                        ((DataRowView)dgvPUMPDETAIL.Rows[e.RowIndex].DataBoundItem).Delete();
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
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
        /// Picks the reset by mode: new mode keeps the trip number, modify mode clears it. With
        /// neither option checked, nothing is cleared.
        /// </summary>
        private void btnRESET_Click(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked == true)
            {
                GETRESET();
            }
            if (rbtnMODIFY.Checked == true)
            {
                GETMRESET();
            }
        }

        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtnMODIFY.Checked == true)
                {
                    cmd = new SqlCommand("SP_TRIPHISTORY_MASTER", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "3");
                    cmd.Parameters.AddWithValue("@TH_No", txtTRIPNO.Text.Trim());
                    cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    // An output parameter needs an explicit size; result text longer than 50
                    // characters is cut to that length.
                    cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                    cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // Only this first @result is kept for the final message; the detail
                    // procedures' outputs are not read here.
                    tooltipresult = cmd.Parameters["@result"].Value.ToString();


                    // The detail procedures take TH_-prefixed names (@TH_THNo, @TH_Session,
                    // @TH_SubFirm, @TH_Firm), unlike the master's @TH_No, @Session, @SubFirm and
                    // @Firm.
                    cmd = new SqlCommand("SP_TRIPDETAIL_MASTER", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "3");
                    cmd.Parameters.AddWithValue("@TH_THNo", txtTRIPNO.Text.Trim());
                    cmd.Parameters.AddWithValue("@TH_Type", "Trip Detail");
                    cmd.Parameters.AddWithValue("@TH_Session", session);
                    cmd.Parameters.AddWithValue("@TH_SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@TH_Firm", organization);
                    cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                    cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();


                    cmd = new SqlCommand("SP_PUMP_MASTER", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "3");
                    cmd.Parameters.AddWithValue("@TH_THNo", txtTRIPNO.Text.Trim());
                    cmd.Parameters.AddWithValue("@TH_Type", "Pump");
                    cmd.Parameters.AddWithValue("@TH_Session", session);
                    cmd.Parameters.AddWithValue("@TH_SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@TH_Firm", organization);
                    cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                    cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    cmd = new SqlCommand("SP_PR_MASTER", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "3");
                    cmd.Parameters.AddWithValue("@TH_THNo", txtTRIPNO.Text.Trim());
                    cmd.Parameters.AddWithValue("@TH_Type", "PR");
                    cmd.Parameters.AddWithValue("@TH_Session", session);
                    cmd.Parameters.AddWithValue("@TH_SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@TH_Firm", organization);
                    cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                    cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    // Reached only after all four calls succeed; GETMRESET then clears the form,
                    // trip number included.
                    MessageBox.Show(tooltipresult, "Output", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    GETMRESET();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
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

        /// <summary>
        /// Same mode-based reset as btnRESET_Click, from the tool strip.
        /// </summary>
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked == true)
            {
                GETRESET();
            }
            if (rbtnMODIFY.Checked == true)
            {
                GETMRESET();
            }
        }

        /// <summary>
        /// Mouse route to the trip lookup, matching F1 and likewise limited to modify mode.
        /// </summary>
        private void pbTRIPHELP_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked == true)
            {
                helptext = "Trip History Profile";
                tripdate = dateTrip.Text;
                SEARCHFORM ss = new SEARCHFORM();
                delPassPGB callmaster = new delPassPGB(ss.TXTPGBSUBFMDATA);
                callmaster(helptext, tripdateenb, tripdate, session, cmbFIRM, organization);
                ss.Owner = this;
                ss.Show();
            }
        }

        /// <summary>
        /// Mouse route to the vehicle lookup, matching F2, in both modes.
        /// </summary>
        private void pbVEHICLENO_Click(object sender, EventArgs e)
        {
            helptext = "TH Vehicle Profile";
            tripdate = dateTrip.Text;
            SEARCHFORM ss = new SEARCHFORM();
            delPassPGB callmaster = new delPassPGB(ss.TXTPGBSUBFMDATA);
            callmaster(helptext, tripdateenb, tripdate, session, cmbFIRM, organization);
            ss.Owner = this;
            ss.Show();
        }

        /// <summary>
        /// CheckedChanged fires on the option turning off as well as the one turning on. The
        /// Checked test lets only the newly chosen mode reset the form, so switching modes runs one
        /// reset.
        /// </summary>
        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked == true)
            {
                GETRESET();
            }         
        }

        /// <summary>
        /// Entering modify mode runs GETMRESET, which also clears the trip number.
        /// </summary>
        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked == true)
            {
                GETMRESET();
            }
        }

        //TXT QTY VALIDATION WITH NUMERIC AFTER
        private void txtTOTTRIP_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets control characters such as Backspace through, along with digits; every other
            // key is dropped, including minus, point and space. The trip count can therefore only
            // be typed as a whole non-negative number. char.IsDigit also accepts decimal digits of
            // other scripts.
            if (!char.IsControl(e.KeyChar)
                              && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
    }
}
