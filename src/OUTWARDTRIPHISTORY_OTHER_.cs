/*
 * Adds or updates one trip-detail line in the dgvTHDETAIL grid from the form's entry controls when
 * btnADDTHTRIP is clicked. The handler first looks for a grid row whose route, material and slip
 * number match the entry and keeps its index in the shared field throwindex. It then checks the
 * required fields and fills in whichever of amount, quantity or rate is missing. The write happens
 * only when CHECKDUPLICATESLIPNO returns "NOT EXIST" and CHECKGRIDDUPLICATESLIPNO returns -1 or
 * throwindex. Values go into fixed grid columns 2 to 29, or into a new DataRow of the bound
 * DataTable by column name, and the entry controls are then reset and the connection con closed.
 */
namespace TRANSPORTMANAGEMENTSOFTWARE
{
    using ADGV;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    public partial class OUTWARDTRIPHISTORY_OTHER_ : Form
    {
        /// <summary>
        /// Reads every entry control, derives any missing amount, quantity or rate, and writes the
        /// trip either as a new line or over the row found by the scan. Text in a numeric field
        /// that Convert cannot parse raises an exception, which the catch blocks show in a message
        /// box.
        /// </summary>
        private void btnADDTHTRIP_Click(object sender, EventArgs e)
        {
            // Neither catch block undoes anything, so grid cells and text boxes changed before an
            // exception keep their new values.
            try
            {
                // Reset before the scan so that -1 means no row matched; the branches below test
                // for exactly -1 to choose between appending a line and overwriting the matched
                // row.
                throwindex = -1;
                // The scan runs before validation and compares display text case-insensitively. A
                // row matches only when from party id, from location, to party id, to location,
                // particular and slip number all agree. When several rows match, the last one wins because later
                // matches overwrite throwindex.
                foreach (DataGridViewRow rows in dgvTHDETAIL.Rows)
                {
                    // Cells 3, 5, 7, 9, 11 and 17 are the same column positions written below, so
                    // changing the column order in the writes means changing these indexes too.
                    if (((rows.Cells[3].FormattedValue.ToString().Equals(txtFROMPARTYID.Text.Trim(), StringComparison.OrdinalIgnoreCase) && rows.Cells[5].FormattedValue.ToString().Equals(cmbFROMLOCATION.Text.Trim(), StringComparison.OrdinalIgnoreCase)) && (rows.Cells[7].FormattedValue.ToString().Equals(txtTOPARTYID.Text.Trim(), StringComparison.OrdinalIgnoreCase) && rows.Cells[9].FormattedValue.ToString().Equals(cmbTOLOCATION.Text.Trim(), StringComparison.OrdinalIgnoreCase))) && rows.Cells[11].FormattedValue.ToString().Equals(cmbPARTICULAR.Text.Trim(), StringComparison.OrdinalIgnoreCase) && rows.Cells[17].FormattedValue.ToString().Equals(txtSLIPNO.Text.Trim(), StringComparison.OrdinalIgnoreCase))
                    {
                        throwindex = rows.Index;
                    }
                }
                // The three required fields are checked in this order, and only the first empty
                // one is reported. Trim makes whitespace-only text count as empty. The scan above
                // has already set throwindex even when validation stops here.
                if (string.IsNullOrEmpty(cmbFROMLOCATION.Text.Trim()))
                {
                    MessageBox.Show("From Location Shouldn't Empty");
                    // Focus moves to the empty field and the handler ends without writing
                    // anything; the finally block still runs.
                    cmbFROMLOCATION.Focus();
                }
                else if (string.IsNullOrEmpty(cmbTOLOCATION.Text.Trim()))
                {
                    MessageBox.Show("To Location Shouldn't Empty");
                    cmbTOLOCATION.Focus();
                }
                else if (string.IsNullOrEmpty(txtSLIPNO.Text.Trim()))
                {
                    MessageBox.Show("Slip No. Shouldn't Empty");
                    txtSLIPNO.Focus();
                }
                else
                {
                    // Fills in the missing value among amount, quantity and rate and writes it
                    // back into its text box. The user therefore sees the derived figure even if a
                    // slip-number check later rejects the entry.
                    if (string.IsNullOrEmpty(txtAMOUNTD.Text.Trim()))
                    {
                        if (!(string.IsNullOrEmpty(txtQUANTITYD.Text.Trim()) || string.IsNullOrEmpty(txtRATED.Text.Trim())))
                        {
                            // With an empty amount, quantity 12.5 and rate 40 give 12.5 × 40 =
                            // 500, shown as "500.00". ToString("0.00") rounds to two places, so 3
                            // × 0.333 = 0.999 becomes "1.00", and column 28 later stores that
                            // rounded text.
                            txtAMOUNTD.Text = (Convert.ToDouble(txtQUANTITYD.Text.Trim()) * Convert.ToDouble(txtRATED.Text.Trim())).ToString("0.00");
                        }
                        else
                        {
                            // If the quantity or the rate is also empty, the amount becomes "0.00"
                            // and the empty field is later stored as 0.00 by its own empty-text
                            // test.
                            txtAMOUNTD.Text = "0.00";
                        }
                    }
                    else if (!(string.IsNullOrEmpty(txtRATED.Text.Trim()) || string.IsNullOrEmpty(txtAMOUNTD.Text.Trim())))
                    {
                        // Only the exact texts "0", "0.0" and "0.00" count as a zero rate here;
                        // for those the quantity is set to "0.00" instead of dividing.
                        if (((txtRATED.Text.Trim().Equals("0") || txtRATED.Text.Trim().Equals("0.00")) || txtRATED.Text.Trim().Equals("0.0")))
                        {
                            txtQUANTITYD.Text = "0.00";
                        }
                        else
                        {
                            // Amount 500 and rate 40 give 500 / 40 = 12.5, written as "12.50".
                            // Amount 100 and rate 3 give 33.333…, stored as "33.33", so quantity ×
                            // rate then no longer equals the amount exactly.
                            txtQUANTITYD.Text = (Convert.ToDouble(txtAMOUNTD.Text.Trim()) / Convert.ToDouble(txtRATED.Text.Trim())).ToString("0.00");
                        }
                    }
                    else if (!(string.IsNullOrEmpty(txtQUANTITYD.Text.Trim()) || string.IsNullOrEmpty(txtAMOUNTD.Text.Trim())))
                    {
                        // This uses the same text-based zero test as the rate branch, here
                        // guarding the division by quantity.
                        if (((txtQUANTITYD.Text.Trim().Equals("0") || txtQUANTITYD.Text.Trim().Equals("0.00")) || txtQUANTITYD.Text.Trim().Equals("0.0")))
                        {
                            txtRATED.Text = "0.00";
                        }
                        else
                        {
                            // Amount 500 and quantity 12.5 give a rate of 500 / 12.5 = 40, written
                            // as "40.00".
                            txtRATED.Text = (Convert.ToDouble(txtAMOUNTD.Text.Trim()) / Convert.ToDouble(txtQUANTITYD.Text.Trim())).ToString("0.00");
                        }
                    }
                    else
                    {
                        // This case has an amount but neither rate nor quantity. The quantity
                        // becomes "0.00" and the rate stays empty, so column 26 later receives
                        // 0.00.
                        txtQUANTITYD.Text = "0.00";
                    }
                    // The two modes differ only in how a fresh line is appended. In new mode it
                    // always goes straight into the grid's Rows, while the other mode first checks
                    // whether the grid has a data source. Both modes use the same two slip-number
                    // checks and overwrite a matched row the same way.
                    if (rbtnNEW.Checked)
                    {
                        // The entry proceeds only when CHECKDUPLICATESLIPNO returns exactly the
                        // string "NOT EXIST". Any other return shows the duplicate tooltip further
                        // down.
                        if (CHECKDUPLICATESLIPNO().Equals("NOT EXIST"))
                        {
                            // The grid check passes on -1 or on the scan's own index. A slip
                            // number may therefore already be in the grid only on the row this
                            // entry is about to overwrite. When the first call does not return -1,
                            // CHECKGRIDDUPLICATESLIPNO is called a second time for the comparison
                            // with throwindex.
                            if (CHECKGRIDDUPLICATESLIPNO() == -1 || CHECKGRIDDUPLICATESLIPNO() == throwindex)
                            {
                                // -1 means no row matched all six key fields, so a fresh row is
                                // appended. Otherwise the matched row is overwritten in every
                                // column from 2 to 29, and columns 0 and 1 are never written by
                                // this handler.
                                if (throwindex == -1)
                                {
                                    dgvTHDETAIL.Rows.Add();
                                    // The added row's index is taken as Count - 1 and kept in the
                                    // field row for the writes below.
                                    row = dgvTHDETAIL.Rows.Count - 1;
                                    // Convert.ToInt32 of the trimmed length makes this a plain
                                    // non-empty test. Empty text stores 0.00M; otherwise the text
                                    // must parse as a decimal in the current culture. Columns 2,
                                    // 6, 10, 13, 15, 19 to 21 and 26 to 28 get decimals this way,
                                    // and the other columns keep control text as strings.
                                    dgvTHDETAIL[2, row].Value = (Convert.ToInt32(txtVehTripRate.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtVehTripRate.Text.Trim()) : 0.00M;
                                    dgvTHDETAIL[3, row].Value = txtFROMPARTYID.Text.Trim();
                                    dgvTHDETAIL[4, row].Value = txtFROMPARTYNAME.Text.Trim();
                                    dgvTHDETAIL[5, row].Value = cmbFROMLOCATION.Text.Trim();
                                    dgvTHDETAIL[6, row].Value = (Convert.ToInt32(txttripFRate.Text.Trim().Length) > 0) ? Convert.ToDecimal(txttripFRate.Text.Trim()) : 0.00M;
                                    dgvTHDETAIL[7, row].Value = txtTOPARTYID.Text.Trim();
                                    dgvTHDETAIL[8, row].Value = txtTOPARTYNAME.Text;
                                    dgvTHDETAIL[9, row].Value = cmbTOLOCATION.Text.Trim();
                                    dgvTHDETAIL[10, row].Value = (Convert.ToInt32(txttripTRate.Text.Trim().Length) > 0) ? Convert.ToDecimal(txttripTRate.Text.Trim()) : 0.00M;
                                    dgvTHDETAIL[11, row].Value = cmbPARTICULAR.Text.Trim();
                                    dgvTHDETAIL[12, row].Value = cmbROYALTYTYPE.Text.Trim();
                                    dgvTHDETAIL[13, row].Value = (Convert.ToInt32(txtROYALTYAMOUNT.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtROYALTYAMOUNT.Text.Trim()) : 0.00M;
                                    dgvTHDETAIL[14, row].Value = cmbSHIFT.Text.Trim();
                                    dgvTHDETAIL[15, row].Value = (Convert.ToInt32(txtTOTTRIP.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtTOTTRIP.Text.Trim()) : 0.00M;
                                    dgvTHDETAIL[16, row].Value = cmbTRIPTYPE.Text.Trim();
                                    // The slip number is stored trimmed, which keeps it comparable
                                    // with the trimmed text used by the scan at column 17.
                                    dgvTHDETAIL[17, row].Value = txtSLIPNO.Text.Trim();
                                    dgvTHDETAIL[18, row].Value = txtOWNSLIPNO.Text.Trim();
                                    dgvTHDETAIL[19, row].Value = !string.IsNullOrEmpty(txtTOTWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtTOTWEIGHT.Text.Trim()) : 0.00M;
                                    dgvTHDETAIL[20, row].Value = !string.IsNullOrEmpty(txtGROSSWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtGROSSWEIGHT.Text.Trim()) : 0.00M;
                                    dgvTHDETAIL[21, row].Value = !string.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtNETWEIGHT.Text.Trim()) : 0.00M;
                                    // The date and time columns receive the controls' display
                                    // text, not DateTime values. After a successful write those
                                    // controls are reset to dd/MM/yyyy and HH:mm:ss strings of the
                                    // current moment.
                                    dgvTHDETAIL[22, row].Value = dateIN.Text;
                                    dgvTHDETAIL[23, row].Value = timeIN.Text;
                                    dgvTHDETAIL[24, row].Value = dateOUT.Text;
                                    dgvTHDETAIL[25, row].Value = timeOUT.Text;
                                    dgvTHDETAIL[26, row].Value = !string.IsNullOrEmpty(txtRATED.Text.Trim()) ? Convert.ToDecimal(txtRATED.Text.Trim()) : 0.00M;
                                    dgvTHDETAIL[27, row].Value = !string.IsNullOrEmpty(txtQUANTITYD.Text.Trim()) ? Convert.ToDecimal(txtQUANTITYD.Text.Trim()) : 0.00M;
                                    dgvTHDETAIL[28, row].Value = !string.IsNullOrEmpty(txtAMOUNTD.Text.Trim()) ? Convert.ToDecimal(txtAMOUNTD.Text.Trim()) : 0.00M;
                                    dgvTHDETAIL[29, row].Value = txtTRIPREMARK.Text.Trim();
                                }
                                else
                                {
                                    // This branch uses the same column mapping as the append
                                    // above. The six key fields already matched ignoring case, so
                                    // apart from letter case only the other columns can change.
                                    dgvTHDETAIL[2, throwindex].Value = (Convert.ToInt32(txtVehTripRate.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtVehTripRate.Text.Trim()) : 0.00M;
                                    dgvTHDETAIL[3, throwindex].Value = txtFROMPARTYID.Text.Trim();
                                    dgvTHDETAIL[4, throwindex].Value = txtFROMPARTYNAME.Text.Trim();
                                    dgvTHDETAIL[5, throwindex].Value = cmbFROMLOCATION.Text.Trim();
                                    dgvTHDETAIL[6, throwindex].Value = (Convert.ToInt32(txttripFRate.Text.Trim().Length) > 0) ? Convert.ToDecimal(txttripFRate.Text.Trim()) : 0.00M;
                                    dgvTHDETAIL[7, throwindex].Value = txtTOPARTYID.Text.Trim();
                                    dgvTHDETAIL[8, throwindex].Value = txtTOPARTYNAME.Text;
                                    dgvTHDETAIL[9, throwindex].Value = cmbTOLOCATION.Text.Trim();
                                    dgvTHDETAIL[10, throwindex].Value = (Convert.ToInt32(txttripTRate.Text.Trim().Length) > 0) ? Convert.ToDecimal(txttripTRate.Text.Trim()) : 0.00M;
                                    dgvTHDETAIL[11, throwindex].Value = cmbPARTICULAR.Text.Trim();
                                    dgvTHDETAIL[12, throwindex].Value = cmbROYALTYTYPE.Text.Trim();
                                    dgvTHDETAIL[13, throwindex].Value = (Convert.ToInt32(txtROYALTYAMOUNT.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtROYALTYAMOUNT.Text.Trim()) : 0.00M;
                                    dgvTHDETAIL[14, throwindex].Value = cmbSHIFT.Text.Trim();
                                    dgvTHDETAIL[15, throwindex].Value = (Convert.ToInt32(txtTOTTRIP.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtTOTTRIP.Text.Trim()) : 0.00M;
                                    dgvTHDETAIL[16, throwindex].Value = cmbTRIPTYPE.Text.Trim();
                                    dgvTHDETAIL[17, throwindex].Value = txtSLIPNO.Text.Trim();
                                    dgvTHDETAIL[18, throwindex].Value = txtOWNSLIPNO.Text.Trim();
                                    dgvTHDETAIL[19, throwindex].Value = !string.IsNullOrEmpty(txtTOTWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtTOTWEIGHT.Text.Trim()) : 0.00M;
                                    dgvTHDETAIL[20, throwindex].Value = !string.IsNullOrEmpty(txtGROSSWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtGROSSWEIGHT.Text.Trim()) : 0.00M;
                                    dgvTHDETAIL[21, throwindex].Value = !string.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtNETWEIGHT.Text.Trim()) : 0.00M;
                                    dgvTHDETAIL[22, throwindex].Value = dateIN.Text;
                                    dgvTHDETAIL[23, throwindex].Value = timeIN.Text;
                                    dgvTHDETAIL[24, throwindex].Value = dateOUT.Text;
                                    dgvTHDETAIL[25, throwindex].Value = timeOUT.Text;
                                    dgvTHDETAIL[26, throwindex].Value = !string.IsNullOrEmpty(txtRATED.Text.Trim()) ? Convert.ToDecimal(txtRATED.Text.Trim()) : 0.00M;
                                    dgvTHDETAIL[27, throwindex].Value = !string.IsNullOrEmpty(txtQUANTITYD.Text.Trim()) ? Convert.ToDecimal(txtQUANTITYD.Text.Trim()) : 0.00M;
                                    dgvTHDETAIL[28, throwindex].Value = !string.IsNullOrEmpty(txtAMOUNTD.Text.Trim()) ? Convert.ToDecimal(txtAMOUNTD.Text.Trim()) : 0.00M;
                                    dgvTHDETAIL[29, throwindex].Value = txtTRIPREMARK.Text.Trim();
                                }
                                // Selection is cleared after either write and before the entry
                                // controls are reset.
                                dgvTHDETAIL.ClearSelection();

                                // Resets the entry controls for the next line. Shift, trip type
                                // and royalty amount are not touched, so they carry over. Royalty
                                // type returns to "FREE", the trip count to "1" and the three
                                // weights to "0".
                                txtFROMPARTYID.Text = "";
                                txtFROMPARTYNAME.Text = "";
                                cmbFROMLOCATION.Text = "";
                                txttripFRate.Text = "";
                                txtTOPARTYID.Text = "";
                                txtTOPARTYNAME.Text = "";
                                txttripTRate.Text = "";
                                cmbTOLOCATION.Text = "";
                                cmbPARTICULAR.Text = "";
                                cmbROYALTYTYPE.Text = "FREE";
                                txtTOTTRIP.Text = "1";
                                txtSLIPNO.Text = "";
                                txtOWNSLIPNO.Text = "";
                                txtTOTWEIGHT.Text = "0";
                                txtGROSSWEIGHT.Text = "0";
                                txtNETWEIGHT.Text = "0";
                                txtVehTripRate.Text = "";
                                // Each of the four date and time controls reads DateTime.Now
                                // separately.
                                dateIN.Text = DateTime.Now.ToString("dd/MM/yyyy");
                                timeIN.Text = DateTime.Now.ToString("HH:mm:ss");
                                dateOUT.Text = DateTime.Now.ToString("dd/MM/yyyy");
                                timeOUT.Text = DateTime.Now.ToString("HH:mm:ss");
                                txtRATED.Text = "";
                                txtQUANTITYD.Text = "";
                                txtAMOUNTD.Text = "";
                                txtTRIPREMARK.Text = "";
                                // thtripindex is set to -1 after every successful write; this
                                // handler never reads it.
                                thtripindex = -1;
                                txtFROMPARTYID.Focus();
                            }
                            else
                            {
                                // A grid clash and a CHECKDUPLICATESLIPNO clash show the same
                                // tooltip title and text, anchored to the slip-number box, and no
                                // grid cell is written.
                                toolTipTitle.ToolTipTitle = "DUPLICATE";
                                toolTipTitle.Show("SLIP NO. ALREADY EXIST", txtSLIPNO);
                                txtSLIPNO.Focus();
                            }
                        }
                        else
                        {
                            // Shown when CHECKDUPLICATESLIPNO returns anything other than "NOT
                            // EXIST".
                            toolTipTitle.ToolTipTitle = "DUPLICATE";
                            toolTipTitle.Show("SLIP NO. ALREADY EXIST", txtSLIPNO);
                            txtSLIPNO.Focus();
                        }
                    }
                    else if (CHECKDUPLICATESLIPNO().Equals("NOT EXIST"))
                    {
                        // Same rule as in new mode: the grid may hold this slip number only at the
                        // row the scan matched.
                        if (((CHECKGRIDDUPLICATESLIPNO() == -1) || (CHECKGRIDDUPLICATESLIPNO() == throwindex)))
                        {
                            if (throwindex == -1)
                            {
                                // With no data source, the grid holds its own rows and takes the
                                // same positional writes as in new mode.
                                if (dgvTHDETAIL.DataSource == null)
                                {
                                    dgvTHDETAIL.Rows.Add();
                                    row = dgvTHDETAIL.Rows.Count - 1;
                                    dgvTHDETAIL[2, row].Value = (Convert.ToInt32(txtVehTripRate.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtVehTripRate.Text.Trim()) : 0.00M;
                                    dgvTHDETAIL[3, row].Value = txtFROMPARTYID.Text.Trim();
                                    dgvTHDETAIL[4, row].Value = txtFROMPARTYNAME.Text.Trim();
                                    dgvTHDETAIL[5, row].Value = cmbFROMLOCATION.Text.Trim();
                                    dgvTHDETAIL[6, row].Value = (Convert.ToInt32(txttripFRate.Text.Trim().Length) > 0) ? Convert.ToDecimal(txttripFRate.Text.Trim()) : 0.00M;
                                    dgvTHDETAIL[7, row].Value = txtTOPARTYID.Text.Trim();
                                    dgvTHDETAIL[8, row].Value = txtTOPARTYNAME.Text;
                                    dgvTHDETAIL[9, row].Value = cmbTOLOCATION.Text.Trim();
                                    dgvTHDETAIL[10, row].Value = (Convert.ToInt32(txttripTRate.Text.Trim().Length) > 0) ? Convert.ToDecimal(txttripTRate.Text.Trim()) : 0.00M;
                                    dgvTHDETAIL[11, row].Value = cmbPARTICULAR.Text.Trim();
                                    dgvTHDETAIL[12, row].Value = cmbROYALTYTYPE.Text.Trim();
                                    dgvTHDETAIL[13, row].Value = (Convert.ToInt32(txtROYALTYAMOUNT.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtROYALTYAMOUNT.Text.Trim()) : 0.00M;
                                    dgvTHDETAIL[14, row].Value = cmbSHIFT.Text.Trim();
                                    dgvTHDETAIL[15, row].Value = (Convert.ToInt32(txtTOTTRIP.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtTOTTRIP.Text.Trim()) : 0.00M;
                                    dgvTHDETAIL[16, row].Value = cmbTRIPTYPE.Text.Trim();
                                    dgvTHDETAIL[17, row].Value = txtSLIPNO.Text.Trim();
                                    dgvTHDETAIL[18, row].Value = txtOWNSLIPNO.Text.Trim();
                                    dgvTHDETAIL[19, row].Value = !string.IsNullOrEmpty(txtTOTWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtTOTWEIGHT.Text.Trim()) : 0.00M;
                                    dgvTHDETAIL[20, row].Value = !string.IsNullOrEmpty(txtGROSSWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtGROSSWEIGHT.Text.Trim()) : 0.00M;
                                    dgvTHDETAIL[21, row].Value = !string.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtNETWEIGHT.Text.Trim()) : 0.00M;
                                    dgvTHDETAIL[22, row].Value = dateIN.Text;
                                    dgvTHDETAIL[23, row].Value = timeIN.Text;
                                    dgvTHDETAIL[24, row].Value = dateOUT.Text;
                                    dgvTHDETAIL[25, row].Value = timeOUT.Text;
                                    dgvTHDETAIL[26, row].Value = !string.IsNullOrEmpty(txtRATED.Text.Trim()) ? Convert.ToDecimal(txtRATED.Text.Trim()) : 0.00M;
                                    dgvTHDETAIL[27, row].Value = !string.IsNullOrEmpty(txtQUANTITYD.Text.Trim()) ? Convert.ToDecimal(txtQUANTITYD.Text.Trim()) : 0.00M;
                                    dgvTHDETAIL[28, row].Value = !string.IsNullOrEmpty(txtAMOUNTD.Text.Trim()) ? Convert.ToDecimal(txtAMOUNTD.Text.Trim()) : 0.00M;
                                    dgvTHDETAIL[29, row].Value = txtTRIPREMARK.Text.Trim();
                                    // In this mode selection is cleared and the controls are reset
                                    // inside each branch rather than once after the write.
                                    dgvTHDETAIL.ClearSelection();

                                    // This is the same reset as after the new-mode write; shift,
                                    // trip type and royalty amount again carry over.
                                    txtFROMPARTYID.Text = "";
                                    txtFROMPARTYNAME.Text = "";
                                    cmbFROMLOCATION.Text = "";
                                    txttripFRate.Text = "";
                                    txtTOPARTYID.Text = "";
                                    txtTOPARTYNAME.Text = "";
                                    cmbTOLOCATION.Text = "";
                                    txttripTRate.Text = "";
                                    cmbPARTICULAR.Text = "";
                                    cmbROYALTYTYPE.Text = "FREE";
                                    txtTOTTRIP.Text = "1";
                                    txtSLIPNO.Text = "";
                                    txtOWNSLIPNO.Text = "";
                                    txtTOTWEIGHT.Text = "0";
                                    txtGROSSWEIGHT.Text = "0";
                                    txtNETWEIGHT.Text = "0";
                                    txtVehTripRate.Text = "";
                                    dateIN.Text = DateTime.Now.ToString("dd/MM/yyyy");
                                    timeIN.Text = DateTime.Now.ToString("HH:mm:ss");
                                    dateOUT.Text = DateTime.Now.ToString("dd/MM/yyyy");
                                    timeOUT.Text = DateTime.Now.ToString("HH:mm:ss");
                                    txtRATED.Text = "";
                                    txtQUANTITYD.Text = "";
                                    txtAMOUNTD.Text = "";
                                    txtTRIPREMARK.Text = "";
                                    thtripindex = -1;
                                    txtFROMPARTYID.Focus();
                                }
                                else
                                {
                                    // Rows cannot be added through Rows on a data-bound
                                    // DataGridView, so the line is built as a row of the bound
                                    // DataTable. The column names run in the same order as the
                                    // positional writes, from TH_VehPTripRate for position 2 to
                                    // TH_ERTripRemark for position 29.
                                    DataTable DT = dgvTHDETAIL.DataSource as DataTable;

                                    // NewRow gives a detached row with the table's schema. A
                                    // column name missing from the table, or a value that does not
                                    // fit the column's type, throws during these assignments and
                                    // is shown by the general catch.
                                    DataRow ROW = DT.NewRow();
                                    ROW["TH_VehPTripRate"] = (Convert.ToInt32(txtVehTripRate.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtVehTripRate.Text.Trim()) : 0.00M;
                                    ROW["TH_FPartyId"] = txtFROMPARTYID.Text.Trim();
                                    ROW["TH_FPartyName"] = txtFROMPARTYNAME.Text.Trim();
                                    ROW["TH_FLocation"] = cmbFROMLOCATION.Text.Trim();
                                    ROW["TH_FTripRate"] = (Convert.ToInt32(txttripFRate.Text.Trim().Length) > 0) ? Convert.ToDecimal(txttripFRate.Text.Trim()) : 0.00M;
                                    ROW["TH_TPartyId"] = txtTOPARTYID.Text.Trim();
                                    ROW["TH_TPartyName"] = txtTOPARTYNAME.Text;
                                    ROW["TH_TLocation"] = cmbTOLOCATION.Text.Trim();
                                    ROW["TH_TTripRate"] = (Convert.ToInt32(txttripTRate.Text.Trim().Length) > 0) ? Convert.ToDecimal(txttripTRate.Text.Trim()) : 0.00M;
                                    ROW["TH_TMaterial"] = cmbPARTICULAR.Text.Trim();
                                    ROW["TH_RoyaltyType"] = cmbROYALTYTYPE.Text.Trim();
                                    ROW["TH_RoyaltyAmount"] = (Convert.ToInt32(txtROYALTYAMOUNT.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtROYALTYAMOUNT.Text.Trim()) : 0.00M;
                                    ROW["TH_TShift"] = cmbSHIFT.Text.Trim();
                                    ROW["TH_TDAYTRIP"] = (Convert.ToInt32(txtTOTTRIP.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtTOTTRIP.Text.Trim()) : 0.00M;
                                    ROW["TH_TripType"] = cmbTRIPTYPE.Text.Trim();
                                    ROW["TH_SlipNo"] = txtSLIPNO.Text.Trim();
                                    ROW["TH_OwnSlipNo"] = txtOWNSLIPNO.Text.Trim();
                                    ROW["TH_TotalWeight"] = !string.IsNullOrEmpty(txtTOTWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtTOTWEIGHT.Text.Trim()) : 0.00M;
                                    ROW["TH_GrossWeight"] = !string.IsNullOrEmpty(txtGROSSWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtGROSSWEIGHT.Text.Trim()) : 0.00M;
                                    ROW["TH_NetWeight"] = !string.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtNETWEIGHT.Text.Trim()) : 0.00M;
                                    ROW["TH_INDATE"] = dateIN.Text;
                                    ROW["TH_INTIME"] = timeIN.Text;
                                    ROW["TH_OUTDATE"] = dateOUT.Text;
                                    ROW["TH_OUTTIME"] = timeOUT.Text;
                                    ROW["TH_RATE"] = !string.IsNullOrEmpty(txtRATED.Text.Trim()) ? Convert.ToDecimal(txtRATED.Text.Trim()) : 0.00M;
                                    ROW["TH_QUANTITY"] = !string.IsNullOrEmpty(txtQUANTITYD.Text.Trim()) ? Convert.ToDecimal(txtQUANTITYD.Text.Trim()) : 0.00M;
                                    ROW["TH_AMOUNT"] = !string.IsNullOrEmpty(txtAMOUNTD.Text.Trim()) ? Convert.ToDecimal(txtAMOUNTD.Text.Trim()) : 0.00M;
                                    ROW["TH_ERTripRemark"] = txtTRIPREMARK.Text.Trim();
                                    // Until this call the new row is detached. Adding it to the
                                    // table is what makes it appear in the bound grid.
                                    DT.Rows.Add(ROW);

                                    dgvTHDETAIL.ClearSelection();
                                    txtFROMPARTYID.Text = "";
                                    txtFROMPARTYNAME.Text = "";
                                    cmbFROMLOCATION.Text = "";
                                    txttripFRate.Text = "";
                                    txtTOPARTYID.Text = "";
                                    txtTOPARTYNAME.Text = "";
                                    cmbTOLOCATION.Text = "";
                                    txttripTRate.Text = "";
                                    cmbPARTICULAR.Text = "";
                                    cmbROYALTYTYPE.Text = "FREE";
                                    txtTOTTRIP.Text = "1";
                                    txtSLIPNO.Text = "";
                                    txtOWNSLIPNO.Text = "";
                                    txtTOTWEIGHT.Text = "0";
                                    txtGROSSWEIGHT.Text = "0";
                                    txtNETWEIGHT.Text = "0";
                                    txtVehTripRate.Text = "";
                                    dateIN.Text = DateTime.Now.ToString("dd/MM/yyyy");
                                    timeIN.Text = DateTime.Now.ToString("HH:mm:ss");
                                    dateOUT.Text = DateTime.Now.ToString("dd/MM/yyyy");
                                    timeOUT.Text = DateTime.Now.ToString("HH:mm:ss");
                                    txtRATED.Text = "";
                                    txtQUANTITYD.Text = "";
                                    txtAMOUNTD.Text = "";
                                    txtTRIPREMARK.Text = "";
                                    thtripindex = -1;
                                    txtFROMPARTYID.Focus();
                                }
                            }
                            else
                            {
                                // The matched row is overwritten cell by cell through the grid,
                                // whether or not it has a data source.
                                dgvTHDETAIL[2, throwindex].Value = (Convert.ToInt32(txtVehTripRate.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtVehTripRate.Text.Trim()) : 0.00M;
                                dgvTHDETAIL[3, throwindex].Value = txtFROMPARTYID.Text.Trim();
                                dgvTHDETAIL[4, throwindex].Value = txtFROMPARTYNAME.Text.Trim();
                                dgvTHDETAIL[5, throwindex].Value = cmbFROMLOCATION.Text.Trim();
                                dgvTHDETAIL[6, throwindex].Value = (Convert.ToInt32(txttripFRate.Text.Trim().Length) > 0) ? Convert.ToDecimal(txttripFRate.Text.Trim()) : 0.00M;
                                dgvTHDETAIL[7, throwindex].Value = txtTOPARTYID.Text.Trim();
                                dgvTHDETAIL[8, throwindex].Value = txtTOPARTYNAME.Text;
                                dgvTHDETAIL[9, throwindex].Value = cmbTOLOCATION.Text.Trim();
                                dgvTHDETAIL[10, throwindex].Value = (Convert.ToInt32(txttripTRate.Text.Trim().Length) > 0) ? Convert.ToDecimal(txttripTRate.Text.Trim()) : 0.00M;
                                dgvTHDETAIL[11, throwindex].Value = cmbPARTICULAR.Text.Trim();
                                dgvTHDETAIL[12, throwindex].Value = cmbROYALTYTYPE.Text.Trim();
                                dgvTHDETAIL[13, throwindex].Value = (Convert.ToInt32(txtROYALTYAMOUNT.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtROYALTYAMOUNT.Text.Trim()) : 0.00M;
                                dgvTHDETAIL[14, throwindex].Value = cmbSHIFT.Text.Trim();
                                dgvTHDETAIL[15, throwindex].Value = (Convert.ToInt32(txtTOTTRIP.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtTOTTRIP.Text.Trim()) : 0.00M;
                                dgvTHDETAIL[16, throwindex].Value = cmbTRIPTYPE.Text.Trim();
                                dgvTHDETAIL[17, throwindex].Value = txtSLIPNO.Text.Trim();
                                dgvTHDETAIL[18, throwindex].Value = txtOWNSLIPNO.Text.Trim();
                                dgvTHDETAIL[19, throwindex].Value = !string.IsNullOrEmpty(txtTOTWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtTOTWEIGHT.Text.Trim()) : 0.00M;
                                dgvTHDETAIL[20, throwindex].Value = !string.IsNullOrEmpty(txtGROSSWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtGROSSWEIGHT.Text.Trim()) : 0.00M;
                                dgvTHDETAIL[21, throwindex].Value = !string.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtNETWEIGHT.Text.Trim()) : 0.00M;
                                dgvTHDETAIL[22, throwindex].Value = dateIN.Text;
                                dgvTHDETAIL[23, throwindex].Value = timeIN.Text;
                                dgvTHDETAIL[24, throwindex].Value = dateOUT.Text;
                                dgvTHDETAIL[25, throwindex].Value = timeOUT.Text;
                                dgvTHDETAIL[26, throwindex].Value = !string.IsNullOrEmpty(txtRATED.Text.Trim()) ? Convert.ToDecimal(txtRATED.Text.Trim()) : 0.00M;
                                dgvTHDETAIL[27, throwindex].Value = !string.IsNullOrEmpty(txtQUANTITYD.Text.Trim()) ? Convert.ToDecimal(txtQUANTITYD.Text.Trim()) : 0.00M;
                                dgvTHDETAIL[28, throwindex].Value = !string.IsNullOrEmpty(txtAMOUNTD.Text.Trim()) ? Convert.ToDecimal(txtAMOUNTD.Text.Trim()) : 0.00M;
                                dgvTHDETAIL[29, throwindex].Value = txtTRIPREMARK.Text.Trim();
                                // Selection is cleared after the in-place update, followed by the
                                // same reset used after every other successful write.
                                dgvTHDETAIL.ClearSelection();

                                txtFROMPARTYID.Text = "";
                                txtFROMPARTYNAME.Text = "";
                                cmbFROMLOCATION.Text = "";
                                txttripFRate.Text = "";
                                txtTOPARTYID.Text = "";
                                txtTOPARTYNAME.Text = "";
                                cmbTOLOCATION.Text = "";
                                txttripTRate.Text = "";
                                cmbPARTICULAR.Text = "";
                                cmbROYALTYTYPE.Text = "FREE";
                                txtTOTTRIP.Text = "1";
                                txtSLIPNO.Text = "";
                                txtOWNSLIPNO.Text = "";
                                txtTOTWEIGHT.Text = "0";
                                txtGROSSWEIGHT.Text = "0";
                                txtNETWEIGHT.Text = "0";
                                txtVehTripRate.Text = "";
                                dateIN.Text = DateTime.Now.ToString("dd/MM/yyyy");
                                timeIN.Text = DateTime.Now.ToString("HH:mm:ss");
                                dateOUT.Text = DateTime.Now.ToString("dd/MM/yyyy");
                                timeOUT.Text = DateTime.Now.ToString("HH:mm:ss");
                                txtRATED.Text = "";
                                txtQUANTITYD.Text = "";
                                txtAMOUNTD.Text = "";
                                txtTRIPREMARK.Text = "";
                                thtripindex = -1;
                                txtFROMPARTYID.Focus();
                            }
                        }
                        else
                        {
                            // The grid holds this slip number on a row other than the one matched
                            // by the scan.
                            toolTipTitle.ToolTipTitle = "DUPLICATE";
                            toolTipTitle.Show("SLIP NO. ALREADY EXIST", txtSLIPNO);
                            txtSLIPNO.Focus();
                        }
                    }
                    else
                    {
                        // CHECKDUPLICATESLIPNO did not return "NOT EXIST".
                        toolTipTitle.ToolTipTitle = "DUPLICATE";
                        toolTipTitle.Show("SLIP NO. ALREADY EXIST", txtSLIPNO);
                        txtSLIPNO.Focus();
                    }
                }
            }
            catch (SqlException exc)
            {
                // SQL errors and all other exceptions are reported the same way, as the message
                // text in a box. The entry controls are left as they were, so the user can correct
                // them and click again.
                MessageBox.Show(exc.Message.ToString());
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message.ToString());
            }
            finally
            {
                // Runs after every click, including validation failures and duplicate rejections
                // that never reach a write, closing the form's connection con.
                con.Close();
            }
        }
    }
}
