/*
 * Validates one trip entry typed into the form and writes it, with its computed taxes, into the
 * trip detail grid dgvTHDETAIL. The entry either becomes a new row or overwrites an existing row
 * that has the same date, from and to location, material and shift. ADDTRIP first scans the grid
 * for that matching row, then checks the vehicle, locations and material in a fixed order,
 * stopping at the first empty or unknown one with a tooltip. Once the entry passes, it reads
 * trips, quantity and rate, derives the base, tax shares and cess from tax settings held in form
 * fields, and stores them in grid columns 2 to 22 or, for a grid bound to a DataTable, in a new
 * DataRow. It then clears the per-trip inputs and thid so the next trip starts fresh, and the
 * finally block closes the form's connection con on every way out.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class TRIPHISTORYINWARD : Form
    {
        /// <summary>
        /// Takes no arguments and returns nothing. Its inputs are the form's controls and the tax
        /// fields cumtype, taxon, taxon1, stax, vat, vat1, vat2, cessper, caldiscount and
        /// Structaxtype, which must already hold the settings for the current tax code when this
        /// runs. Its output goes to dgvTHDETAIL and to shared fields such as calTaxAmt, calVAT,
        /// value and subvalue1. Whether a row is added or overwritten depends on rbtnNEW and on the
        /// match found by the scan below: in both modes a match is overwritten, and only a missing
        /// match leads to an add.
        /// </summary>
        private void ADDTRIP()
        {
            // Every exception raised inside becomes a message box through the catch blocks below.
            // This includes a FormatException from Convert.ToDecimal on non-numeric trips,
            // quantity or rate text. That parse runs before any grid cell is written in every
            // path, so such a failure leaves the grid unchanged and the inputs uncleared.
            try
            {
                // -1 is the no-match marker that later decides between adding and overwriting. It
                // must be reset on every call because the field would otherwise still hold the row
                // index found for the previous entry.
                throwindex = -1;
                cessamt = 0.0;
                // The scan visits every row and does not stop early, so if several rows share the
                // key, the last one wins and only that one is overwritten.
                foreach (DataGridViewRow row1 in (IEnumerable)dgvTHDETAIL.Rows)
                {
                    // The key is the trip date plus from location, to location, material and
                    // shift. The text parts compare case-insensitively against trimmed input, so a
                    // cell holding Depot matches depot typed with a trailing space. The cell date
                    // is parsed with Convert.ToDateTime under the current culture, re-formatted as
                    // dd/MM/yyyy and compared as plain text with dateTrip.Text. A match therefore
                    // needs the date control to display exactly that pattern; with any other
                    // display format no row matches and every entry is added as new.
                    if (Convert.ToDateTime(row1.Cells[2].Value).ToString("dd/MM/yyyy").Equals(dateTrip.Text) && row1.Cells[3].Value.ToString().Equals(txtFROMLOCATION.Text.Trim(), StringComparison.OrdinalIgnoreCase) && row1.Cells[4].Value.ToString().Equals(txtTOLOCATION.Text.Trim(), StringComparison.OrdinalIgnoreCase) && row1.Cells[5].Value.ToString().Equals(txtMATERIAL.Text.Trim(), StringComparison.OrdinalIgnoreCase) && row1.Cells[6].Value.ToString().Equals(cmbSHIFT.Text.Trim(), StringComparison.OrdinalIgnoreCase))
                    {
                        // Only the position is recorded here. The row itself is rewritten further
                        // down, after validation and the tax calculation have passed.
                        throwindex = row1.Index;
                    }
                }
                // The checks run in screen order: vehicle, from location, to location, material.
                // The else-if chain stops at the first failure, so one call shows at most one
                // tooltip and writes nothing to the grid. Each field is tested for emptiness
                // before its existence lookup, so a lookup never runs on blank text.
                if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
                {
                    // The title names the kind of problem and the message names the field. Passing
                    // the text box to Show anchors the tooltip to that box.
                    toolTipTitle.ToolTipTitle = "EMPTY";
                    toolTipTitle.Show("VEHICLE NO. SHOULDN'T EMPTY", txtVEHICLENO);
                    // Focus goes back to the failing box so the user can type the missing value
                    // straight away.
                    txtVEHICLENO.Focus();
                }
                else if (VEHICLEEXIST().Equals("Does Not Exist"))
                {
                    // VEHICLEEXIST and the other lookups below signal a miss by returning the
                    // exact text Does Not Exist. Equals compares ordinally and case-sensitively,
                    // so any other return value, even one differing only in case, counts as found.
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("VEHICLE NO. DOESN'T EXIST", txtVEHICLENO);
                    // On a miss the suggestion grid loses its data source and is hidden, so no
                    // stale candidates stay on screen beside the rejected text.
                    dgvVehOwnerList.DataSource = null;
                    dgvVehOwnerList.Visible = false;
                    txtVEHICLENO.Focus();
                    // The whole entry is selected so the next keystroke replaces the unknown
                    // vehicle number instead of appending to it.
                    txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().ToString().Length);
                }
                else if (string.IsNullOrEmpty(txtFROMLOCATION.Text.Trim()))
                {
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("FROM LOCATION SHOULDN'T EMPTY", txtFROMLOCATION);
                    // From location follows the same two-step rule as the vehicle: an empty check
                    // first, then the lookup.
                    txtFROMLOCATION.Focus();
                }
                else if (FROMLOCATIONEXIST().Equals("Does Not Exist"))
                {
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("FROM LOCATION DOESN'T EXIST", txtFROMLOCATION);
                    // An unknown from location clears and hides dgvFromLocation, the same way the
                    // vehicle list is handled above.
                    dgvFromLocation.DataSource = null;
                    dgvFromLocation.Visible = false;
                    txtFROMLOCATION.Focus();
                    txtFROMLOCATION.Select(0, txtFROMLOCATION.Text.Trim().ToString().Length);
                }
                else if (string.IsNullOrEmpty(txtTOLOCATION.Text.Trim()))
                {
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("TO LOCATION SHOULDN'T EMPTY", txtTOLOCATION);
                    // To location is checked only after the vehicle and from location have both
                    // passed.
                    txtTOLOCATION.Focus();
                }
                else if (TOLOCATIONEXIST().Equals("Does Not Exist"))
                {
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("TO LOCATION DOESN'T EXIST", txtTOLOCATION);
                    // An unknown to location clears and hides dgvToLocation before focus and
                    // selection return to the box.
                    dgvToLocation.DataSource = null;
                    dgvToLocation.Visible = false;
                    txtTOLOCATION.Focus();
                    txtTOLOCATION.Select(0, txtTOLOCATION.Text.Trim().ToString().Length);
                }
                else if (string.IsNullOrEmpty(txtMATERIAL.Text.Trim()))
                {
                    toolTipTitle.ToolTipTitle = "EMPTY";
                    toolTipTitle.Show("MATERIAL SHOULDN'T EMPTY", txtMATERIAL);
                    // Material is the last required field; passing its lookup is what lets the
                    // entry reach the write paths.
                    txtMATERIAL.Focus();
                }
                else if (MATERIALEXIST().Equals("Does Not Exist"))
                {
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("MATERIAL DOESN'T EXIST", txtMATERIAL);
                    // An unknown material clears and hides dgvMaterialList, mirroring the other
                    // lookups.
                    dgvMaterialList.DataSource = null;
                    dgvMaterialList.Visible = false;
                    txtMATERIAL.Focus();
                    txtMATERIAL.Select(0, txtMATERIAL.Text.Trim().ToString().Length);
                }
                else
                {
                    // From here on the entry is valid. In new mode (rbtnNEW checked) both outcomes
                    // return at the end of this block. A matching row is still overwritten rather
                    // than duplicated, and an add always goes through dgvTHDETAIL.Rows.Add.
                    if (rbtnNEW.Checked)
                    {
                        // No row carries this key, so the entry is appended.
                        if (throwindex == -1)
                        {
                            // An empty box counts as 0, so an empty trips, quantity or rate box
                            // makes total 0. Text that is not a number throws here, and the catch
                            // shows its message. The decimal is converted to double because all
                            // the tax arithmetic below works in double.
                            tottrip = Convert.ToDouble((Convert.ToInt32(txtTOTTRIP.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtTOTTRIP.Text.Trim()) : Convert.ToDecimal(0.0));
                            quantity = Convert.ToDouble((Convert.ToInt32(txtQTY.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtQTY.Text.Trim()) : Convert.ToDecimal(0.0));
                            rate = Convert.ToDouble((Convert.ToInt32(txtTRIPRATE.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtTRIPRATE.Text.Trim()) : Convert.ToDecimal(0.0));
                            // total is the pre-tax, pre-discount amount of the trip. Example: 2
                            // trips × 10 quantity × 50 rate = 1000.
                            total = tottrip * quantity * rate;
                            // Every tax path starts from zero, so an unmatched tax setting leaves
                            // no tax and no taxable amount at all. cessamt is reset at the start
                            // of the method.
                            gettt = 0.0;
                            calTaxAmt = 0.0;
                            nontax = 0.0;
                            calVAT = 0.0;
                            calVAT1 = 0.0;
                            calVAT2 = 0.0;
                            // Only the Percentage type is computed. For any other cumtype every
                            // base, tax and share stays 0, so gross and tax are stored as 0. With
                            // any stax other than Inclusive, value still becomes total minus
                            // caldiscount.
                            if (cumtype == "Percentage")
                            {
                                // taxon picks the base. On Value taxes the full total, On
                                // Discounted Value taxes total minus caldiscount, and On Tax
                                // splits the tax into two shares at vat1 and vat2, with taxon1
                                // choosing the base. The three ifs are not chained, but they test
                                // one field against different texts, so at most one of them runs.
                                if (taxon == "On Value")
                                {
                                    // Extra means tax is added on top of the base. Example: total
                                    // 1000, vat 18 and cessper 1 give calTaxAmt 1000, calVAT 180
                                    // and cessamt 10. caldiscount is not taken off the base on
                                    // this path, but the stored value further down still subtracts
                                    // it.
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total;
                                        calVAT = total * vat / 100.0;
                                        cessamt = total * cessper / 100.0;
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        // Inclusive means tax is already inside the total, so the
                                        // base is taken back out of it. Example: total 1190 with
                                        // vat 18 and cess 1 gives a base of 1190 / 119 × 100 =
                                        // 1000, calVAT of 180 and cess of 10, taken on the base.
                                        calTaxAmt = total / (100.0 + vat + cessper) * 100.0;
                                        // calVAT and cessamt are both taken on the extracted base,
                                        // so base + calVAT + cessamt adds back up to total, apart
                                        // from floating-point error.
                                        calVAT = calTaxAmt * vat / 100.0;
                                        cessamt = calTaxAmt * cessper / 100.0;
                                    }
                                }
                                // The discount comes off before tax. Example: total 1000,
                                // caldiscount 100, vat 18 and cessper 1 give a base of 900, calVAT
                                // 162 and cessamt 9.
                                if (taxon == "On Discounted Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total - caldiscount;
                                        calVAT = calTaxAmt * vat / 100.0;
                                        cessamt = calTaxAmt * cessper / 100.0;
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        // gettt is the discounted amount that already contains
                                        // tax. The base is taken back out of it with the same
                                        // divisor as the full-value case. Example: total 1290 and
                                        // caldiscount 100 give gettt 1190; with vat 18 and cess 1
                                        // that yields a base of 1000, calVAT 180 and cessamt 10.
                                        gettt = total - caldiscount;
                                        calTaxAmt = gettt / (100.0 + vat + cessper) * 100.0;
                                        calVAT = calTaxAmt * vat / 100.0;
                                        cessamt = calTaxAmt * cessper / 100.0;
                                    }
                                }
                                // On Tax fills two shares, calVAT1 at vat1 and calVAT2 at vat2,
                                // with taxon1 choosing the full or the discounted total as the
                                // base, just as taxon does above.
                                if (taxon == "On Tax")
                                {
                                    if (taxon1 == "On Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            calTaxAmt = total;
                                            calVAT1 = calTaxAmt * vat1 / 100.0;
                                            calVAT2 = calTaxAmt * vat2 / 100.0;
                                            cessamt = calTaxAmt * cessper / 100.0;
                                            // calVAT is the sum of the two shares, each rounded to
                                            // 2 places first, so it matches columns 18 plus 20 as
                                            // stored. Example: base 1000 with vat1 9 and vat2 9
                                            // gives 90 + 90 = 180. The combined rate vat is not
                                            // used on this path.
                                            calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        }
                                        if (stax == "Inclusive")
                                        {
                                            // This path extracts the base with the combined rate
                                            // vat, not vat1 + vat2, and calVAT is also taken at
                                            // vat rather than summed from the shares. Example:
                                            // total 1180, vat 18, vat1 9, vat2 9 and cess 0 give a
                                            // base of 1000, calVAT 180, and shares of 90 and 90.
                                            calTaxAmt = total / (100.0 + vat + cessper) * 100.0;
                                            calVAT = calTaxAmt * vat / 100.0;
                                            calVAT1 = calTaxAmt * vat1 / 100.0;
                                            calVAT2 = calTaxAmt * vat2 / 100.0;
                                            cessamt = calTaxAmt * cessper / 100.0;
                                        }
                                    }
                                    if (taxon1 == "On Discounted Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            // Same as the full-value Extra case, but on total
                                            // minus caldiscount. Example: total 1000 and
                                            // caldiscount 100 give a base of 900; with vat1 and
                                            // vat2 both 9 the shares are 81 and 81 and calVAT is
                                            // 162.
                                            calTaxAmt = total - caldiscount;
                                            calVAT1 = calTaxAmt * vat1 / 100.0;
                                            calVAT2 = calTaxAmt * vat2 / 100.0;
                                            cessamt = calTaxAmt * cessper / 100.0;
                                            calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        }
                                        if (stax == "Inclusive")
                                        {
                                            gettt = total - caldiscount;
                                            // First pass: a provisional base from the combined
                                            // rate vat, used only to size the two shares.
                                            calTaxAmt = gettt / (100.0 + vat + cessper) * 100.0;
                                            calVAT1 = calTaxAmt * vat1 / 100.0;
                                            calVAT2 = calTaxAmt * vat2 / 100.0;
                                            // Second pass: the base is recomputed from the rounded
                                            // gettt minus the rounded shares, then the cess is
                                            // divided back out. This makes base + calVAT + cessamt
                                            // equal the rounded gettt, so the inclusive value
                                            // below reproduces the entered amount to the cent.
                                            // Example: gettt 1190, vat 18, vat1 9, vat2 9, cess 1
                                            // give a provisional base of 1000 and shares of 90 and
                                            // 90. The final base is (1190 − 180) × 100 / 101 =
                                            // 1000, and the cess is 10.
                                            calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100.0 / (100.0 + cessper);
                                            calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                            // cessamt has to follow the second pass so that it is
                                            // taken on the final base, not the provisional one.
                                            cessamt = calTaxAmt * cessper / 100.0;
                                        }
                                    }
                                }
                            }
                            // value is the amount payable for the trip. For Inclusive it is
                            // rebuilt from base, tax and cess, which gives back the amount the
                            // base was extracted from. Otherwise it is total minus caldiscount
                            // plus tax and cess, for example 1000 − 100 + 162 + 9 = 1071.
                            if (stax == "Inclusive")
                            {
                                value = calTaxAmt + calVAT + cessamt;
                                // subvalue1 holds value as text with exactly two decimals in the
                                // current culture's format, so 1071 becomes 1071.00. Being a
                                // shared field, it keeps the latest trip's value after the call.
                                subvalue1 = value.ToString("0.00");
                            }
                            else
                            {
                                value = total - caldiscount + calVAT + cessamt;
                                subvalue1 = value.ToString("0.00");
                            }
                            Convert.ToDouble(subvalue1);
                            // Structaxtype decides how the base is reported. T-Taxable keeps it in
                            // calTaxAmt; N-NonTaxable moves it into nontax and zeroes calTaxAmt.
                            // Only the base moves, and calVAT and cessamt keep their values. Any
                            // other text leaves nontax at the 0 it was reset to.
                            if (Structaxtype.Equals("T-Taxable"))
                            {
                                nontax = 0.0;
                            }
                            if (Structaxtype.Equals("N-NonTaxable"))
                            {
                                // The copy into nontax must come before calTaxAmt is zeroed, or
                                // both would end at 0.
                                nontax = calTaxAmt;
                                calTaxAmt = 0.0;
                            }
                            // The new row is filled by column index; columns 0 and 1 are not
                            // written here.
                            dgvTHDETAIL.Rows.Add();
                            row = dgvTHDETAIL.Rows.Count - 1;
                            // Columns 2 to 22 follow the same order as the DataRow fields filled
                            // for a bound grid further down: date, from, to, material, shift,
                            // trips, trips × quantity, unit, rate, tax code, gross, tax, taxable,
                            // non-taxable, vat, vat1, vat1 share, vat2, vat2 share, remark and
                            // thid. The date goes in as display text, which the key scan above
                            // later parses back with Convert.ToDateTime.
                            dgvTHDETAIL[2, row].Value = dateTrip.Text;
                            dgvTHDETAIL[3, row].Value = txtFROMLOCATION.Text.Trim();
                            dgvTHDETAIL[4, row].Value = txtTOLOCATION.Text.Trim();
                            dgvTHDETAIL[5, row].Value = txtMATERIAL.Text.Trim();
                            dgvTHDETAIL[6, row].Value = cmbSHIFT.Text.Trim();
                            // On this path an empty trips box stores 0 in column 7.
                            dgvTHDETAIL[7, row].Value = (Convert.ToInt32(txtTOTTRIP.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtTOTTRIP.Text.Trim()) : Convert.ToDecimal(0);
                            // Column 8 is trips times quantity in decimal, for example 2 trips ×
                            // 10 = 20. An empty box on either side makes it 0.
                            dgvTHDETAIL[8, row].Value = ((Convert.ToInt32(txtTOTTRIP.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtTOTTRIP.Text.Trim()) : Convert.ToDecimal(0)) * ((Convert.ToInt32(txtQTY.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtQTY.Text.Trim()) : Convert.ToDecimal(0));
                            dgvTHDETAIL[9, row].Value = cmbUOM.Text.Trim();
                            dgvTHDETAIL[10, row].Value = (Convert.ToInt32(txtTRIPRATE.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtTRIPRATE.Text.Trim()) : Convert.ToDecimal(0);
                            dgvTHDETAIL[11, row].Value = cmbTAX.Text.Trim();
                            // Gross is the taxable base plus the non-taxable base, each rounded to
                            // 2 places. Structaxtype only moves the base between the two, so gross
                            // is the same whether the trip is taxable or not. Example: a base of
                            // 900 gives 900 in column 12, and either 900 and 0 or 0 and 900 in
                            // columns 14 and 15.
                            dgvTHDETAIL[12, row].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven);
                            // MidpointRounding.ToEven rounds an exact half to the even last digit,
                            // so 0.125 becomes 0.12 and 0.375 becomes 0.38.
                            dgvTHDETAIL[13, row].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                            dgvTHDETAIL[14, row].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                            dgvTHDETAIL[15, row].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                            // The percentages are stored unrounded beside the amounts they
                            // produced.
                            dgvTHDETAIL[16, row].Value = vat;
                            dgvTHDETAIL[17, row].Value = vat1;
                            dgvTHDETAIL[18, row].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                            dgvTHDETAIL[19, row].Value = vat2;
                            dgvTHDETAIL[20, row].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                            dgvTHDETAIL[21, row].Value = txtTRIPREMARK.Text.Trim();
                            // thid is written here and cleared just below, so it belongs to this
                            // one row. A later entry gets the empty string unless thid is set
                            // again first.
                            dgvTHDETAIL[22, row].Value = thid;
                            // ClearSelection leaves no row highlighted after the write.
                            dgvTHDETAIL.ClearSelection();
                            thid = "";
                            // Only the per-trip inputs are reset. The vehicle, date and shift
                            // stay, so several trips for the same date and shift can be entered
                            // one after another. Trips goes back to 1 and rate to 0 rather than to
                            // empty.
                            txtFROMLOCATION.Text = "";
                            txtTOLOCATION.Text = "";
                            txtMATERIAL.Text = "";
                            txtTOTTRIP.Text = "1";
                            txtQTY.Text = "";
                            cmbUOM.Text = "";
                            txtTRIPRATE.Text = "0";
                            txtTRIPREMARK.Text = "";
                            // Focus returns to the date so the next entry starts at the first
                            // field.
                            dateTrip.Focus();
                        }
                        else
                        {
                            // New mode with a matching row: the same calculation as the add path
                            // runs, and the result overwrites the row at throwindex instead of
                            // appending.
                            tottrip = Convert.ToDouble((Convert.ToInt32(txtTOTTRIP.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtTOTTRIP.Text.Trim()) : Convert.ToDecimal(0.0));
                            quantity = Convert.ToDouble((Convert.ToInt32(txtQTY.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtQTY.Text.Trim()) : Convert.ToDecimal(0.0));
                            rate = Convert.ToDouble((Convert.ToInt32(txtTRIPRATE.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtTRIPRATE.Text.Trim()) : Convert.ToDecimal(0.0));
                            total = tottrip * quantity * rate;
                            // The same reset of the working tax fields as in the add path, so no
                            // amount from the previous entry carries into this one.
                            gettt = 0.0;
                            calTaxAmt = 0.0;
                            nontax = 0.0;
                            calVAT = 0.0;
                            calVAT1 = 0.0;
                            calVAT2 = 0.0;
                            // This is the second copy of the tax routine. A change to the tax
                            // rules has to be made in all four copies in this method, or adds and
                            // overwrites will store different amounts for the same input.
                            if (cumtype == "Percentage")
                            {
                                if (taxon == "On Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total;
                                        calVAT = total * vat / 100.0;
                                        cessamt = total * cessper / 100.0;
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        // Inclusive on full value: base = total × 100 / (100 + vat
                                        // + cessper).
                                        calTaxAmt = total / (100.0 + vat + cessper) * 100.0;
                                        calVAT = calTaxAmt * vat / 100.0;
                                        cessamt = calTaxAmt * cessper / 100.0;
                                    }
                                }
                                if (taxon == "On Discounted Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total - caldiscount;
                                        calVAT = calTaxAmt * vat / 100.0;
                                        cessamt = calTaxAmt * cessper / 100.0;
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        gettt = total - caldiscount;
                                        // Inclusive on the discounted value uses the same divisor,
                                        // applied to gettt instead of total.
                                        calTaxAmt = gettt / (100.0 + vat + cessper) * 100.0;
                                        calVAT = calTaxAmt * vat / 100.0;
                                        cessamt = calTaxAmt * cessper / 100.0;
                                    }
                                }
                                if (taxon == "On Tax")
                                {
                                    if (taxon1 == "On Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            calTaxAmt = total;
                                            calVAT1 = calTaxAmt * vat1 / 100.0;
                                            calVAT2 = calTaxAmt * vat2 / 100.0;
                                            cessamt = calTaxAmt * cessper / 100.0;
                                            // Shares are rounded before summing here as well, so
                                            // column 13 matches columns 18 plus 20.
                                            calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        }
                                        if (stax == "Inclusive")
                                        {
                                            calTaxAmt = total / (100.0 + vat + cessper) * 100.0;
                                            calVAT = calTaxAmt * vat / 100.0;
                                            calVAT1 = calTaxAmt * vat1 / 100.0;
                                            calVAT2 = calTaxAmt * vat2 / 100.0;
                                            cessamt = calTaxAmt * cessper / 100.0;
                                        }
                                    }
                                    if (taxon1 == "On Discounted Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            calTaxAmt = total - caldiscount;
                                            calVAT1 = calTaxAmt * vat1 / 100.0;
                                            calVAT2 = calTaxAmt * vat2 / 100.0;
                                            cessamt = calTaxAmt * cessper / 100.0;
                                            calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        }
                                        if (stax == "Inclusive")
                                        {
                                            gettt = total - caldiscount;
                                            calTaxAmt = gettt / (100.0 + vat + cessper) * 100.0;
                                            calVAT1 = calTaxAmt * vat1 / 100.0;
                                            calVAT2 = calTaxAmt * vat2 / 100.0;
                                            // The same two-pass recompute as in the add path; base
                                            // + calVAT + cessamt ends equal to the rounded gettt.
                                            calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100.0 / (100.0 + cessper);
                                            calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                            cessamt = calTaxAmt * cessper / 100.0;
                                        }
                                    }
                                }
                            }
                            if (stax == "Inclusive")
                            {
                                // The payable value is built exactly as in the add path.
                                value = calTaxAmt + calVAT + cessamt;
                                subvalue1 = value.ToString("0.00");
                            }
                            else
                            {
                                value = total - caldiscount + calVAT + cessamt;
                                subvalue1 = value.ToString("0.00");
                            }
                            Convert.ToDouble(subvalue1);
                            if (Structaxtype.Equals("T-Taxable"))
                            {
                                nontax = 0.0;
                            }
                            if (Structaxtype.Equals("N-NonTaxable"))
                            {
                                // nontax takes the base before calTaxAmt is zeroed, as in the add
                                // path.
                                nontax = calTaxAmt;
                                calTaxAmt = 0.0;
                            }
                            // Overwrites the matched row in place. Key columns 2 to 6 are written
                            // from the same inputs that matched, so the row keeps its key, now in
                            // the typed case and spacing.
                            dgvTHDETAIL[2, throwindex].Value = dateTrip.Text;
                            dgvTHDETAIL[3, throwindex].Value = txtFROMLOCATION.Text.Trim();
                            dgvTHDETAIL[4, throwindex].Value = txtTOLOCATION.Text.Trim();
                            dgvTHDETAIL[5, throwindex].Value = txtMATERIAL.Text.Trim();
                            dgvTHDETAIL[6, throwindex].Value = cmbSHIFT.Text.Trim();
                            // Here an empty trips box stores 1 in column 7, while column 8 and
                            // total still treat it as 0.
                            dgvTHDETAIL[7, throwindex].Value = (Convert.ToInt32(txtTOTTRIP.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtTOTTRIP.Text.Trim()) : Convert.ToDecimal(1);
                            dgvTHDETAIL[8, throwindex].Value = ((Convert.ToInt32(txtTOTTRIP.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtTOTTRIP.Text.Trim()) : Convert.ToDecimal(0)) * ((Convert.ToInt32(txtQTY.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtQTY.Text.Trim()) : Convert.ToDecimal(0));
                            dgvTHDETAIL[9, throwindex].Value = cmbUOM.Text.Trim();
                            dgvTHDETAIL[10, throwindex].Value = (Convert.ToInt32(txtTRIPRATE.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtTRIPRATE.Text.Trim()) : Convert.ToDecimal(0);
                            dgvTHDETAIL[11, throwindex].Value = cmbTAX.Text.Trim();
                            // Gross, tax and split amounts are rounded exactly as in the add path.
                            dgvTHDETAIL[12, throwindex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven);
                            dgvTHDETAIL[13, throwindex].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                            dgvTHDETAIL[14, throwindex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                            dgvTHDETAIL[15, throwindex].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                            dgvTHDETAIL[16, throwindex].Value = vat;
                            dgvTHDETAIL[17, throwindex].Value = vat1;
                            dgvTHDETAIL[18, throwindex].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                            dgvTHDETAIL[19, throwindex].Value = vat2;
                            dgvTHDETAIL[20, throwindex].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                            dgvTHDETAIL[21, throwindex].Value = txtTRIPREMARK.Text.Trim();
                            // As in the add path, thid goes into column 22 and is then cleared.
                            dgvTHDETAIL[22, throwindex].Value = thid;
                            dgvTHDETAIL.ClearSelection();
                            thid = "";
                            txtFROMLOCATION.Text = "";
                            txtTOLOCATION.Text = "";
                            txtMATERIAL.Text = "";
                            // The inputs reset to the same defaults as after an add.
                            txtTOTTRIP.Text = "1";
                            txtQTY.Text = "";
                            cmbUOM.Text = "";
                            txtTRIPRATE.Text = "0";
                            txtTRIPREMARK.Text = "";
                            dateTrip.Focus();
                        }
                        // New mode always ends here. The code below handles the mode where rbtnNEW
                        // is not checked.
                        return;
                    }
                    // Not in new mode and no match: the entry is added, and how it is added
                    // depends on whether the grid is bound.
                    if (throwindex == -1)
                    {
                        // An unbound grid, with DataSource null, takes rows through Rows.Add. A
                        // DataGridView bound to a data source does not accept Rows.Add, so the
                        // bound case below adds a DataRow to the underlying table instead.
                        if (dgvTHDETAIL.DataSource == null)
                        {
                            // Same input parsing as in new mode; empty boxes count as 0.
                            tottrip = Convert.ToDouble((Convert.ToInt32(txtTOTTRIP.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtTOTTRIP.Text.Trim()) : Convert.ToDecimal(0.0));
                            quantity = Convert.ToDouble((Convert.ToInt32(txtQTY.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtQTY.Text.Trim()) : Convert.ToDecimal(0.0));
                            rate = Convert.ToDouble((Convert.ToInt32(txtTRIPRATE.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtTRIPRATE.Text.Trim()) : Convert.ToDecimal(0.0));
                            total = tottrip * quantity * rate;
                            gettt = 0.0;
                            calTaxAmt = 0.0;
                            nontax = 0.0;
                            calVAT = 0.0;
                            calVAT1 = 0.0;
                            calVAT2 = 0.0;
                            // The third copy of the tax routine; it must stay in step with the
                            // others.
                            if (cumtype == "Percentage")
                            {
                                if (taxon == "On Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total;
                                        calVAT = total * vat / 100.0;
                                        cessamt = total * cessper / 100.0;
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        // Inclusive on full value extracts the base as in the
                                        // other copies.
                                        calTaxAmt = total / (100.0 + vat + cessper) * 100.0;
                                        calVAT = calTaxAmt * vat / 100.0;
                                        cessamt = calTaxAmt * cessper / 100.0;
                                    }
                                }
                                if (taxon == "On Discounted Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total - caldiscount;
                                        calVAT = calTaxAmt * vat / 100.0;
                                        cessamt = calTaxAmt * cessper / 100.0;
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        gettt = total - caldiscount;
                                        calTaxAmt = gettt / (100.0 + vat + cessper) * 100.0;
                                        calVAT = calTaxAmt * vat / 100.0;
                                        cessamt = calTaxAmt * cessper / 100.0;
                                    }
                                }
                                if (taxon == "On Tax")
                                {
                                    if (taxon1 == "On Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            calTaxAmt = total;
                                            calVAT1 = calTaxAmt * vat1 / 100.0;
                                            calVAT2 = calTaxAmt * vat2 / 100.0;
                                            cessamt = calTaxAmt * cessper / 100.0;
                                            calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        }
                                        if (stax == "Inclusive")
                                        {
                                            calTaxAmt = total / (100.0 + vat + cessper) * 100.0;
                                            calVAT = calTaxAmt * vat / 100.0;
                                            calVAT1 = calTaxAmt * vat1 / 100.0;
                                            calVAT2 = calTaxAmt * vat2 / 100.0;
                                            cessamt = calTaxAmt * cessper / 100.0;
                                        }
                                    }
                                    if (taxon1 == "On Discounted Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            calTaxAmt = total - caldiscount;
                                            calVAT1 = calTaxAmt * vat1 / 100.0;
                                            calVAT2 = calTaxAmt * vat2 / 100.0;
                                            cessamt = calTaxAmt * cessper / 100.0;
                                            calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        }
                                        if (stax == "Inclusive")
                                        {
                                            gettt = total - caldiscount;
                                            calTaxAmt = gettt / (100.0 + vat + cessper) * 100.0;
                                            calVAT1 = calTaxAmt * vat1 / 100.0;
                                            calVAT2 = calTaxAmt * vat2 / 100.0;
                                            // The two-pass recompute again, keeping base + calVAT
                                            // + cessamt equal to the rounded gettt.
                                            calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100.0 / (100.0 + cessper);
                                            calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                            cessamt = calTaxAmt * cessper / 100.0;
                                        }
                                    }
                                }
                            }
                            if (stax == "Inclusive")
                            {
                                // The payable value is rebuilt from base, tax and cess for
                                // Inclusive, as in the other paths.
                                value = calTaxAmt + calVAT + cessamt;
                                subvalue1 = value.ToString("0.00");
                            }
                            else
                            {
                                value = total - caldiscount + calVAT + cessamt;
                                subvalue1 = value.ToString("0.00");
                            }
                            Convert.ToDouble(subvalue1);
                            if (Structaxtype.Equals("T-Taxable"))
                            {
                                nontax = 0.0;
                            }
                            if (Structaxtype.Equals("N-NonTaxable"))
                            {
                                // The base moves into nontax for a non-taxable tax type.
                                nontax = calTaxAmt;
                                calTaxAmt = 0.0;
                            }
                            // Unbound grid: an empty row is appended and filled by column index,
                            // as in new mode.
                            dgvTHDETAIL.Rows.Add();
                            row = dgvTHDETAIL.Rows.Count - 1;
                            dgvTHDETAIL[2, row].Value = dateTrip.Text;
                            dgvTHDETAIL[3, row].Value = txtFROMLOCATION.Text.Trim();
                            dgvTHDETAIL[4, row].Value = txtTOLOCATION.Text.Trim();
                            dgvTHDETAIL[5, row].Value = txtMATERIAL.Text.Trim();
                            dgvTHDETAIL[6, row].Value = cmbSHIFT.Text.Trim();
                            // Here an empty trips box stores 1 in column 7.
                            dgvTHDETAIL[7, row].Value = (Convert.ToInt32(txtTOTTRIP.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtTOTTRIP.Text.Trim()) : Convert.ToDecimal(1);
                            dgvTHDETAIL[8, row].Value = ((Convert.ToInt32(txtTOTTRIP.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtTOTTRIP.Text.Trim()) : Convert.ToDecimal(0)) * ((Convert.ToInt32(txtQTY.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtQTY.Text.Trim()) : Convert.ToDecimal(0));
                            dgvTHDETAIL[9, row].Value = cmbUOM.Text.Trim();
                            dgvTHDETAIL[10, row].Value = (Convert.ToInt32(txtTRIPRATE.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtTRIPRATE.Text.Trim()) : Convert.ToDecimal(0);
                            dgvTHDETAIL[11, row].Value = cmbTAX.Text.Trim();
                            // Gross is the rounded taxable plus the rounded non-taxable base.
                            dgvTHDETAIL[12, row].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven);
                            dgvTHDETAIL[13, row].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                            dgvTHDETAIL[14, row].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                            dgvTHDETAIL[15, row].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                            dgvTHDETAIL[16, row].Value = vat;
                            dgvTHDETAIL[17, row].Value = vat1;
                            dgvTHDETAIL[18, row].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                            dgvTHDETAIL[19, row].Value = vat2;
                            dgvTHDETAIL[20, row].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                            dgvTHDETAIL[21, row].Value = txtTRIPREMARK.Text.Trim();
                            // thid goes into column 22 and is cleared just below.
                            dgvTHDETAIL[22, row].Value = thid;
                            dgvTHDETAIL.ClearSelection();
                            thid = "";
                            txtFROMLOCATION.Text = "";
                            txtTOLOCATION.Text = "";
                            txtMATERIAL.Text = "";
                            txtTOTTRIP.Text = "1";
                            txtQTY.Text = "";
                            cmbUOM.Text = "";
                            txtTRIPRATE.Text = "0";
                            txtTRIPREMARK.Text = "";
                            // The date keeps its value, and focus returns to it for the next trip.
                            dateTrip.Focus();
                        }
                        else
                        {
                            // Bound grid: the tax routine runs again, and the result goes into a
                            // new row of the DataTable behind the grid.
                            tottrip = Convert.ToDouble((Convert.ToInt32(txtTOTTRIP.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtTOTTRIP.Text.Trim()) : Convert.ToDecimal(0.0));
                            quantity = Convert.ToDouble((Convert.ToInt32(txtQTY.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtQTY.Text.Trim()) : Convert.ToDecimal(0.0));
                            rate = Convert.ToDouble((Convert.ToInt32(txtTRIPRATE.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtTRIPRATE.Text.Trim()) : Convert.ToDecimal(0.0));
                            total = tottrip * quantity * rate;
                            gettt = 0.0;
                            calTaxAmt = 0.0;
                            nontax = 0.0;
                            calVAT = 0.0;
                            calVAT1 = 0.0;
                            calVAT2 = 0.0;
                            // The fourth copy of the tax routine, identical in its rules to the
                            // others.
                            if (cumtype == "Percentage")
                            {
                                if (taxon == "On Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total;
                                        calVAT = total * vat / 100.0;
                                        cessamt = total * cessper / 100.0;
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        // Inclusive on full value: base = total × 100 / (100 + vat
                                        // + cessper).
                                        calTaxAmt = total / (100.0 + vat + cessper) * 100.0;
                                        calVAT = calTaxAmt * vat / 100.0;
                                        cessamt = calTaxAmt * cessper / 100.0;
                                    }
                                }
                                if (taxon == "On Discounted Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total - caldiscount;
                                        calVAT = calTaxAmt * vat / 100.0;
                                        cessamt = calTaxAmt * cessper / 100.0;
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        gettt = total - caldiscount;
                                        calTaxAmt = gettt / (100.0 + vat + cessper) * 100.0;
                                        calVAT = calTaxAmt * vat / 100.0;
                                        cessamt = calTaxAmt * cessper / 100.0;
                                    }
                                }
                                if (taxon == "On Tax")
                                {
                                    if (taxon1 == "On Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            calTaxAmt = total;
                                            calVAT1 = calTaxAmt * vat1 / 100.0;
                                            calVAT2 = calTaxAmt * vat2 / 100.0;
                                            cessamt = calTaxAmt * cessper / 100.0;
                                            calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        }
                                        if (stax == "Inclusive")
                                        {
                                            calTaxAmt = total / (100.0 + vat + cessper) * 100.0;
                                            calVAT = calTaxAmt * vat / 100.0;
                                            calVAT1 = calTaxAmt * vat1 / 100.0;
                                            calVAT2 = calTaxAmt * vat2 / 100.0;
                                            cessamt = calTaxAmt * cessper / 100.0;
                                        }
                                    }
                                    if (taxon1 == "On Discounted Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            calTaxAmt = total - caldiscount;
                                            calVAT1 = calTaxAmt * vat1 / 100.0;
                                            calVAT2 = calTaxAmt * vat2 / 100.0;
                                            cessamt = calTaxAmt * cessper / 100.0;
                                            calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        }
                                        if (stax == "Inclusive")
                                        {
                                            gettt = total - caldiscount;
                                            calTaxAmt = gettt / (100.0 + vat + cessper) * 100.0;
                                            calVAT1 = calTaxAmt * vat1 / 100.0;
                                            calVAT2 = calTaxAmt * vat2 / 100.0;
                                            // The two-pass recompute again, so the bound row
                                            // carries the same figures an unbound row would.
                                            calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100.0 / (100.0 + cessper);
                                            calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                            cessamt = calTaxAmt * cessper / 100.0;
                                        }
                                    }
                                }
                            }
                            if (stax == "Inclusive")
                            {
                                value = calTaxAmt + calVAT + cessamt;
                                subvalue1 = value.ToString("0.00");
                            }
                            else
                            {
                                // The non-inclusive payable value is total minus caldiscount plus
                                // tax and cess.
                                value = total - caldiscount + calVAT + cessamt;
                                subvalue1 = value.ToString("0.00");
                            }
                            Convert.ToDouble(subvalue1);
                            if (Structaxtype.Equals("T-Taxable"))
                            {
                                nontax = 0.0;
                            }
                            if (Structaxtype.Equals("N-NonTaxable"))
                            {
                                // The base moves into nontax for a non-taxable tax type, as in the
                                // unbound paths.
                                nontax = calTaxAmt;
                                calTaxAmt = 0.0;
                            }
                            // The grid must be bound directly to a DataTable. Any other DataSource
                            // type makes the as-cast yield null, so NewRow throws and the catch
                            // shows the message.
                            DataTable dataSource = dgvTHDETAIL.DataSource as DataTable;
                            // NewRow builds a row with the table's schema. It is not part of the
                            // table until Rows.Add below.
                            DataRow row2 = dataSource.NewRow();
                            // These fields follow the same order as grid columns 2 to 22. The
                            // table must have every one of these column names, or the assignment
                            // throws an ArgumentException before the row is added.
                            row2["TH_ENTRYDATE"] = dateTrip.Text;
                            row2["TH_FLocation"] = txtFROMLOCATION.Text.Trim();
                            row2["TH_TLocation"] = txtTOLOCATION.Text.Trim();
                            row2["TH_TMaterial"] = txtMATERIAL.Text.Trim();
                            row2["TH_TShift"] = cmbSHIFT.Text.Trim();
                            // An empty trips box stores 1 here, while TH_QUANTITY and total treat
                            // it as 0.
                            row2["TH_TDAYTRIP"] = (Convert.ToInt32(txtTOTTRIP.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtTOTTRIP.Text.Trim()) : Convert.ToDecimal(1);
                            row2["TH_QUANTITY"] = ((Convert.ToInt32(txtTOTTRIP.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtTOTTRIP.Text.Trim()) : Convert.ToDecimal(0)) * ((Convert.ToInt32(txtQTY.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtQTY.Text.Trim()) : Convert.ToDecimal(0));
                            row2["TH_UOM"] = cmbUOM.Text.Trim();
                            row2["TH_RATE"] = (Convert.ToInt32(txtTRIPRATE.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtTRIPRATE.Text.Trim()) : Convert.ToDecimal(0);
                            row2["TH_TAXCODE"] = cmbTAX.Text.Trim();
                            // Gross, tax and split amounts are rounded to 2 places here as well,
                            // so bound and unbound rows hold the same figures.
                            row2["TH_GROSSAMOUNT"] = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven);
                            row2["TH_TAX"] = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                            row2["TH_TAXAMT"] = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                            row2["TH_NONTAXAMT"] = Math.Round(nontax, 2, MidpointRounding.ToEven);
                            row2["TH_TAXPER"] = vat;
                            row2["TH_SGSTPER"] = vat1;
                            row2["TH_SGSTAMT"] = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                            row2["TH_CGSTPER"] = vat2;
                            row2["TH_CGSTAMT"] = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                            row2["TH_ERTripRemark"] = txtTRIPREMARK.Text.Trim();
                            // TH_REFCTI takes thid, which is cleared just below.
                            row2["TH_REFCTI"] = thid;
                            // Adding the row to the table is what makes it appear in the bound
                            // grid. No ClearSelection follows on this path.
                            dataSource.Rows.Add(row2);
                            thid = "";
                            txtFROMLOCATION.Text = "";
                            txtTOLOCATION.Text = "";
                            txtMATERIAL.Text = "";
                            txtTOTTRIP.Text = "1";
                            txtQTY.Text = "";
                            cmbUOM.Text = "";
                            txtTRIPRATE.Text = "0";
                            txtTRIPREMARK.Text = "";
                            dateTrip.Focus();
                        }
                        // Non-new mode with no match ends here, so falling through means a
                        // matching row exists.
                        return;
                    }
                    // Non-new mode with a match: the last copy of the calculation runs, and the
                    // row at throwindex is overwritten as in new mode.
                    tottrip = Convert.ToDouble((Convert.ToInt32(txtTOTTRIP.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtTOTTRIP.Text.Trim()) : Convert.ToDecimal(0.0));
                    quantity = Convert.ToDouble((Convert.ToInt32(txtQTY.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtQTY.Text.Trim()) : Convert.ToDecimal(0.0));
                    rate = Convert.ToDouble((Convert.ToInt32(txtTRIPRATE.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtTRIPRATE.Text.Trim()) : Convert.ToDecimal(0.0));
                    total = tottrip * quantity * rate;
                    gettt = 0.0;
                    calTaxAmt = 0.0;
                    nontax = 0.0;
                    calVAT = 0.0;
                    calVAT1 = 0.0;
                    calVAT2 = 0.0;
                    // The same Percentage-only tax routine; any other cumtype leaves every amount
                    // at 0.
                    if (cumtype == "Percentage")
                    {
                        if (taxon == "On Value")
                        {
                            if (stax == "Extra")
                            {
                                calTaxAmt = total;
                                calVAT = total * vat / 100.0;
                                cessamt = total * cessper / 100.0;
                            }
                            if (stax == "Inclusive")
                            {
                                // Inclusive on full value: base = total × 100 / (100 + vat +
                                // cessper).
                                calTaxAmt = total / (100.0 + vat + cessper) * 100.0;
                                calVAT = calTaxAmt * vat / 100.0;
                                cessamt = calTaxAmt * cessper / 100.0;
                            }
                        }
                        if (taxon == "On Discounted Value")
                        {
                            if (stax == "Extra")
                            {
                                calTaxAmt = total - caldiscount;
                                calVAT = calTaxAmt * vat / 100.0;
                                cessamt = calTaxAmt * cessper / 100.0;
                            }
                            if (stax == "Inclusive")
                            {
                                gettt = total - caldiscount;
                                calTaxAmt = gettt / (100.0 + vat + cessper) * 100.0;
                                calVAT = calTaxAmt * vat / 100.0;
                                cessamt = calTaxAmt * cessper / 100.0;
                            }
                        }
                        if (taxon == "On Tax")
                        {
                            if (taxon1 == "On Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total;
                                    calVAT1 = calTaxAmt * vat1 / 100.0;
                                    calVAT2 = calTaxAmt * vat2 / 100.0;
                                    cessamt = calTaxAmt * cessper / 100.0;
                                    calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                }
                                if (stax == "Inclusive")
                                {
                                    calTaxAmt = total / (100.0 + vat + cessper) * 100.0;
                                    calVAT = calTaxAmt * vat / 100.0;
                                    calVAT1 = calTaxAmt * vat1 / 100.0;
                                    calVAT2 = calTaxAmt * vat2 / 100.0;
                                    cessamt = calTaxAmt * cessper / 100.0;
                                }
                            }
                            if (taxon1 == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total - caldiscount;
                                    calVAT1 = calTaxAmt * vat1 / 100.0;
                                    calVAT2 = calTaxAmt * vat2 / 100.0;
                                    cessamt = calTaxAmt * cessper / 100.0;
                                    calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                }
                                if (stax == "Inclusive")
                                {
                                    gettt = total - caldiscount;
                                    calTaxAmt = gettt / (100.0 + vat + cessper) * 100.0;
                                    calVAT1 = calTaxAmt * vat1 / 100.0;
                                    calVAT2 = calTaxAmt * vat2 / 100.0;
                                    // The two-pass recompute, keeping base + calVAT + cessamt
                                    // equal to the rounded gettt.
                                    calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100.0 / (100.0 + cessper);
                                    calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    cessamt = calTaxAmt * cessper / 100.0;
                                }
                            }
                        }
                    }
                    if (stax == "Inclusive")
                    {
                        // The payable value is rebuilt from base, tax and cess for Inclusive.
                        value = calTaxAmt + calVAT + cessamt;
                        subvalue1 = value.ToString("0.00");
                    }
                    else
                    {
                        value = total - caldiscount + calVAT + cessamt;
                        subvalue1 = value.ToString("0.00");
                    }
                    Convert.ToDouble(subvalue1);
                    if (Structaxtype.Equals("T-Taxable"))
                    {
                        nontax = 0.0;
                    }
                    if (Structaxtype.Equals("N-NonTaxable"))
                    {
                        // nontax takes the base before calTaxAmt is zeroed.
                        nontax = calTaxAmt;
                        calTaxAmt = 0.0;
                    }
                    // The matched row is rewritten in place with the same column layout as every
                    // other grid path.
                    dgvTHDETAIL[2, throwindex].Value = dateTrip.Text;
                    dgvTHDETAIL[3, throwindex].Value = txtFROMLOCATION.Text.Trim();
                    dgvTHDETAIL[4, throwindex].Value = txtTOLOCATION.Text.Trim();
                    dgvTHDETAIL[5, throwindex].Value = txtMATERIAL.Text.Trim();
                    dgvTHDETAIL[6, throwindex].Value = cmbSHIFT.Text.Trim();
                    // An empty trips box stores 1 in column 7 here.
                    dgvTHDETAIL[7, throwindex].Value = (Convert.ToInt32(txtTOTTRIP.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtTOTTRIP.Text.Trim()) : Convert.ToDecimal(1);
                    dgvTHDETAIL[8, throwindex].Value = ((Convert.ToInt32(txtTOTTRIP.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtTOTTRIP.Text.Trim()) : Convert.ToDecimal(0)) * ((Convert.ToInt32(txtQTY.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtQTY.Text.Trim()) : Convert.ToDecimal(0));
                    dgvTHDETAIL[9, throwindex].Value = cmbUOM.Text.Trim();
                    dgvTHDETAIL[10, throwindex].Value = (Convert.ToInt32(txtTRIPRATE.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtTRIPRATE.Text.Trim()) : Convert.ToDecimal(0);
                    dgvTHDETAIL[11, throwindex].Value = cmbTAX.Text.Trim();
                    // Gross is the rounded taxable plus the rounded non-taxable base.
                    dgvTHDETAIL[12, throwindex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven);
                    dgvTHDETAIL[13, throwindex].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                    dgvTHDETAIL[14, throwindex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                    dgvTHDETAIL[15, throwindex].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                    dgvTHDETAIL[16, throwindex].Value = vat;
                    dgvTHDETAIL[17, throwindex].Value = vat1;
                    dgvTHDETAIL[18, throwindex].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                    dgvTHDETAIL[19, throwindex].Value = vat2;
                    dgvTHDETAIL[20, throwindex].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                    dgvTHDETAIL[21, throwindex].Value = txtTRIPREMARK.Text.Trim();
                    // thid goes into column 22 and is cleared just below.
                    dgvTHDETAIL[22, throwindex].Value = thid;
                    dgvTHDETAIL.ClearSelection();
                    thid = "";
                    txtFROMLOCATION.Text = "";
                    txtTOLOCATION.Text = "";
                    txtMATERIAL.Text = "";
                    // The inputs reset to the same defaults as in every other path.
                    txtTOTTRIP.Text = "1";
                    txtQTY.Text = "";
                    cmbUOM.Text = "";
                    txtTRIPRATE.Text = "0";
                    txtTRIPREMARK.Text = "";
                    // Focus returns to the date for the next entry.
                    dateTrip.Focus();
                }
            }
            catch (SqlException con1)
            {
                // SqlException is caught before the general handler, so database errors get their
                // own branch. Both handlers only show the message and end the method; nothing is
                // retried, and the inputs are not cleared.
                MessageBox.Show(con1.Message.ToString());
            }
            catch (Exception ex)
            {
                // Any other failure lands here, such as a non-numeric trips, quantity or rate box,
                // or a bound DataSource that is not a DataTable.
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // This runs on every exit, including validation failures and the early returns
                // above, so con is closed after each call whether or not it was opened.
                con.Close();
            }
        }
    }
}
