/*
 * Works out one debit-note line from the entry text boxes and writes it into the dgvITEM grid.
 * GETCALCULATE first looks for an existing row with the same vehicle, particular, MRP, cost and
 * type. It then fills in whichever of amount or quantity is missing and splits the amount into
 * taxable base, tax, two tax parts and cess, using mode strings and rates held on the form.
 * Finally it either overwrites the matching row or appends a new one, through grid cells or
 * through the bound DataTable. The results also stay in form members after the call, and any
 * exception ends in an error box.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.OleDb;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class DEBITNOTEENTRY : Form
    {
        /// <summary>
        /// Takes no arguments and returns nothing; it reads vat, vat1, vat2, cessper, discper,
        /// caldiscount, cumtype, taxon, taxon1, stax, Structaxtype, particulartype and
        /// particularuom from the form, so these must already describe the current item before the
        /// call. Its outputs are the grid change plus total, gettt, calTaxAmt, nontax, calVAT,
        /// calVAT1, calVAT2, cessamt, value, subvalue1, prowindex and row, all left on the form
        /// instance.
        /// </summary>
        private void GETCALCULATE()
        {
            try
            {
                // pi is the serial number for an appended row; the update paths never use it.
                int pi = 0;
                // -1 means no matching row; the rest of the method branches on this value to
                // choose between updating and appending, and prowindex stays on the form after the
                // call.
                prowindex = -1;
                // The scan visits every row and does not stop at a hit, so when several rows
                // match, the last one is the one updated.
                foreach (DataGridViewRow drw in dgvITEM.Rows)
                {
                    // Vehicle and particular are compared as displayed text against the trimmed
                    // box text with string.Equals, which is exact and case-sensitive, so "ab" and
                    // "AB" are different particulars. The numeric checks below run only when both
                    // of these match.
                    if (drw.Cells[2].FormattedValue.ToString().Equals(txtVEHICLENO.Text.Trim()) && drw.Cells[3].FormattedValue.ToString().Equals(txtPARTICULAR.Text.Trim()))
                    {
                        // Both sides are parsed and reformatted with two decimals before
                        // comparing, so a cell showing 12.5 matches a box holding "12.50", and
                        // 12.501 and 12.499 both become "12.50" and also match.
                        if (Convert.ToDouble(drw.Cells[4].FormattedValue).ToString("0.00").Equals(Convert.ToDouble(txtMRP.Text.Trim()).ToString("0.00")))
                        {
                            // Cost is compared in the same two-decimal way, and cell 21 must equal
                            // particulartype exactly; the update paths never rewrite cell 21, so
                            // the type a row was added with stays part of its key.
                            if (Convert.ToDouble(drw.Cells[5].FormattedValue).ToString("0.00").Equals(Convert.ToDouble(txtPURCOST.Text.Trim()).ToString("0.00")) && drw.Cells[21].FormattedValue.ToString().Equals(particulartype))
                            {
                                // Only the index is kept here; the row's cells are rewritten
                                // further down once the figures are known.
                                prowindex = drw.Index;
                            }
                        }
                    }
                }
                // Checked, both updating and appending go straight through dgvITEM cells;
                // unchecked, an appended line goes through grid cells or through the bound
                // DataTable depending on whether the grid has a DataSource.
                if (rbtnNEW.Checked == true)
                {
                    // A match is updated in place: its serial, vehicle, particular, type and
                    // remark cells keep their values and only the figures are replaced.
                    if (prowindex != -1)
                    {
                        // A typed amount wins over a typed quantity: an empty amount is computed
                        // from quantity and cost, while a filled amount makes quantity be
                        // recomputed from it.
                        if (string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                        {
                            if (!string.IsNullOrEmpty(txtQUANTITY.Text.Trim()) && !string.IsNullOrEmpty(txtPURCOST.Text.Trim()))
                            {
                                // Example: quantity 4 and cost 12.5 give "50.00"; quantity stays
                                // as typed, and parsing and formatting both use the current
                                // culture, so the result reads back the same way.
                                txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                            else
                            {
                                // With quantity or cost missing the amount becomes "0.00", so
                                // total parses to 0 below and every tax figure ends up zero.
                                txtAMOUNT.Text = "0.00";
                            }
                        }
                        else if (!string.IsNullOrEmpty(txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                        {
                            // Amount is never empty at this point, so this branch runs whenever a
                            // cost is given: amount 50 and cost 12.5 give quantity "4.00".
                            // Quantity is rounded to two decimals in the box, and a zero cost
                            // gives a non-finite double here rather than an exception.
                            txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                        }
                        else
                        {
                            // Reached only when an amount was typed but cost is empty; quantity
                            // becomes "0.00" while the typed amount is kept and still drives every
                            // tax figure.
                            txtQUANTITY.Text = "0.00";
                        }

                        // When the amount was filled in above it is already rounded to two
                        // decimals, so the tax figures start from the number the user sees in the
                        // box.
                        total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                        // These results are cleared on every call because each tax mode below sets
                        // only some of them. A branch that leaves one untouched then writes zero
                        // for it rather than a stale figure. cessamt is in this list too.
                        gettt = 0;
                        cessamt = 0;
                        calTaxAmt = 0;
                        nontax = 0;
                        calVAT = 0;
                        calVAT1 = 0;
                        calVAT2 = 0;

                        // Only cumtype "Percentage" computes anything. Any other value leaves
                        // every result at zero, so value becomes total minus caldiscount for Extra
                        // and zero for Inclusive, and the same holds for taxon or stax values
                        // outside the ones tested. All these tests are exact, case-sensitive
                        // string comparisons.
                        if (cumtype == "Percentage")
                        {
                            // On Value taxes the full amount; caldiscount does not reduce the base
                            // in either Extra or Inclusive.
                            if (taxon == "On Value")
                            {
                                // Example: total 1000, vat 18, cessper 1 give base 1000, VAT 180
                                // and cess 10. A discount of 100 leaves these unchanged, but value
                                // below becomes 1000 - 100 + 180 + 10 = 1090.
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total;
                                    calVAT = total * vat / 100;
                                    cessamt = total * cessper / 100;
                                }
                                // Here the amount already contains base, VAT and cess, so the base
                                // is extracted by scaling by 100 / (100 + vat + cessper): 1180 at
                                // vat 18 and cess 0 gives base 1000 and VAT 180. The discount
                                // plays no part in any figure here, yet it is still written to the
                                // discount columns.
                                if (stax == "Inclusive")
                                {
                                    // The results stay unrounded until they are written to the
                                    // grid, where each is rounded separately.
                                    calTaxAmt = total / (100 + vat + cessper) * 100;
                                    calVAT = calTaxAmt * vat / 100;
                                    // In this mode cess is taken on the extracted base, so 1190
                                    // at 1 percent gives 10 here.
                                    cessamt = calTaxAmt * cessper / 100;
                                }
                            }
                            // On Discounted Value taxes total minus caldiscount instead of the
                            // full amount.
                            if (taxon == "On Discounted Value")
                            {
                                // Example: total 1000, discount 100, vat 18, cessper 1 give base
                                // 900, VAT 162 and cess 9.
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total - caldiscount;
                                    calVAT = calTaxAmt * vat / 100;
                                    cessamt = (calTaxAmt) * cessper / 100;
                                }
                                if (stax == "Inclusive")
                                {
                                    // gettt holds the discounted gross amount and is set only in
                                    // the discounted inclusive branches; everywhere else it stays
                                    // at the zero it was reset to.
                                    gettt = total - caldiscount;
                                    // Example: gettt 900 at vat 18 and cess 0 gives base 900 / 118
                                    // * 100, about 762.71, and VAT about 137.29.
                                    calTaxAmt = gettt / (100 + vat + cessper) * 100;
                                    calVAT = calTaxAmt * vat / 100;
                                    cessamt = (calTaxAmt) * cessper / 100;
                                }
                            }
                            // On Tax splits the tax into two parts at vat1 and vat2, and taxon1
                            // picks On Value or On Discounted Value with the same meaning as
                            // above. A taxon1 matching neither leaves every figure at zero.
                            if (taxon == "On Tax")
                            {
                                if (taxon1 == "On Value")
                                {
                                    // For Extra the tax rate vat is not used; only vat1 and vat2
                                    // produce tax here, and vat is just written to its rate
                                    // column.
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total;
                                        calVAT1 = calTaxAmt * vat1 / 100;
                                        calVAT2 = calTaxAmt * vat2 / 100;
                                        cessamt = (calTaxAmt) * cessper / 100;
                                        // Each part is rounded before adding, so the total tax
                                        // column always equals the sum of the two part columns.
                                        // Example: 1.70 at 9 plus 9 gives 0.153 per part, 0.15
                                        // each and 0.30 in all, whereas 18 percent of 1.70 rounded
                                        // would be 0.31.
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        calTaxAmt = total / (100 + vat + cessper) * 100;
                                        // The total tax follows vat while the two parts follow
                                        // vat1 and vat2, so the tax column equals the sum of the
                                        // part columns only when vat equals vat1 plus vat2, apart
                                        // from rounding.
                                        calVAT = calTaxAmt * vat / 100;
                                        calVAT1 = calTaxAmt * vat1 / 100;
                                        calVAT2 = calTaxAmt * vat2 / 100;
                                        cessamt = (calTaxAmt) * cessper / 100;
                                    }
                                }
                                if (taxon1 == "On Discounted Value")
                                {
                                    // Example: total 1000 less discount 100 at 9 plus 9 and cess 1
                                    // gives base 900, parts 81 and 81, calVAT 162 and cess 9.
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total - caldiscount;
                                        calVAT1 = calTaxAmt * vat1 / 100;
                                        calVAT2 = calTaxAmt * vat2 / 100;
                                        cessamt = (calTaxAmt) * cessper / 100;
                                        // The rounded parts are summed, as in the On Value Extra
                                        // case, so the columns stay consistent.
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        // This mode works in two steps: a first base is extracted
                                        // from gettt to size the two tax parts, and then the base
                                        // is rebuilt from what remains after the rounded parts.
                                        gettt = total - caldiscount;
                                        calTaxAmt = gettt / (100 + vat + cessper) * 100;
                                        calVAT1 = calTaxAmt * vat1 / 100;
                                        calVAT2 = calTaxAmt * vat2 / 100;
                                        // Base plus its own cess now equals rounded gettt minus
                                        // the rounded parts, so the line rebuilds to gettt
                                        // exactly. Example: gettt 100, vat 18 at 9 plus 9, cess 0:
                                        // the first base is 84.7458, each part 7.6271 rounds to
                                        // 7.63, and the new base is (100 - 15.26) * 100 / 100 =
                                        // 84.74, giving 84.74 + 15.26 = 100.00 where 84.75 would
                                        // have made 100.01.
                                        calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        // Cess is taken on the rebuilt base, which the 100 / (100
                                        // + cessper) factor above left room for.
                                        cessamt = (calTaxAmt) * cessper / 100;
                                    }
                                }
                            }
                        }

                        // value is the line total including tax and cess. For Inclusive it is
                        // rebuilt from its parts, so it can differ from the entered amount by
                        // rounding. For Extra it is the discounted amount
                        // plus tax and cess.
                        if (stax == "Inclusive")
                        {
                            // In the discounted inclusive modes the parts add up to total minus
                            // caldiscount, so 1000 with a discount of 100 rebuilds to about 900,
                            // not 1000.
                            value = calTaxAmt + calVAT + cessamt;
                            // subvalue1 keeps value as two-decimal text in the current culture and
                            // stays on the form after the call.
                            subvalue1 = value.ToString("0.00");
                        }
                        else
                        {
                            // Example for On Value Extra: 1000 - 100 + 180 + 10 = 1090, matching
                            // the figures traced above.
                            value = total - caldiscount + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");
                        }
                        Convert.ToDouble(subvalue1);

                        // Structaxtype only decides which column the base lands in. Any value
                        // other than N-NonTaxable leaves it taxable, since nontax is already zero
                        // from the reset.
                        if (Structaxtype.Equals("T-Taxable"))
                        {
                            nontax = 0;
                        }
                        if (Structaxtype.Equals("N-NonTaxable"))
                        {
                            // For non-taxable items VAT, its parts and cess keep the values
                            // computed above; only the base moves. Example: base 1000 gives 0.00
                            // in cell 12, 1000.00 in cell 13 and 1000.00 in cell 9.
                            nontax = calTaxAmt;
                            calTaxAmt = 0;
                        }
                        // MRP and cost are written back as the trimmed box text, not in the
                        // two-decimal form used for matching; cells 1, 2, 3, 21 and 23 are left as
                        // they were.
                        dgvITEM[4, prowindex].Value = txtMRP.Text.Trim();
                        dgvITEM[5, prowindex].Value = txtPURCOST.Text.Trim();
                        dgvITEM[6, prowindex].Value = txtQUANTITY.Text.Trim();
                        // The discount rate and discount amount are written as held, without
                        // rounding.
                        dgvITEM[7, prowindex].Value = discper;
                        dgvITEM[8, prowindex].Value = caldiscount;
                        // Either nontax or calTaxAmt is zero after the Structaxtype step, so cell
                        // 9 is the rounded base whichever column holds it, e.g. 762.71 for the
                        // discounted inclusive example.
                        dgvITEM[9, prowindex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven);
                        // The tax code is whatever text cmbTAX currently shows.
                        dgvITEM[10, prowindex].Value = cmbTAX.Text.Trim();
                        dgvITEM[11, prowindex].Value = vat;
                        // Amounts are rounded to two decimals only when written, with
                        // MidpointRounding.ToEven, so 0.125 becomes 0.12 and 0.375 becomes 0.38;
                        // the members themselves stay unrounded.
                        dgvITEM[12, prowindex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        dgvITEM[13, prowindex].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        dgvITEM[14, prowindex].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                        dgvITEM[15, prowindex].Value = vat1;
                        dgvITEM[16, prowindex].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                        dgvITEM[17, prowindex].Value = vat2;
                        dgvITEM[18, prowindex].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                        dgvITEM[19, prowindex].Value = cessper;
                        dgvITEM[20, prowindex].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                        // Unit of measure is refreshed, but cell 21 is not, because it took part
                        // in the match.
                        dgvITEM[22, prowindex].Value = particularuom;
                    }
                    else
                    {
                        // No match in new mode, so a new row is appended with a fresh serial
                        // number.
                        if (dgvITEM.Rows.Count > 0)
                        {
                            // The serial is the highest cell-1 value plus one, so rows numbered 1,
                            // 2 and 5 give 6, and gaps are never refilled. A null cell value
                            // converts to 0, while text that is not an integer, such as "3.5",
                            // throws FormatException.
                            pi = dgvITEM.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[1].Value));
                            pi = pi + 1;
                        }
                        else
                        {
                            // Max on an empty sequence throws, hence the Rows.Count test; the
                            // first line gets serial 1.
                            pi = 1;
                        }
                        // Same amount and quantity fill-in as in the update path; the four paths
                        // each carry their own copy, so a change to one has to be made in all of
                        // them to keep them in step.
                        if (string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                        {
                            if (!string.IsNullOrEmpty(txtQUANTITY.Text.Trim()) && !string.IsNullOrEmpty(txtPURCOST.Text.Trim()))
                            {
                                txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                            else
                            {
                                txtAMOUNT.Text = "0.00";
                            }
                        }
                        else if (!string.IsNullOrEmpty(txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                        {
                            txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                        }
                        else
                        {
                            txtQUANTITY.Text = "0.00";
                        }

                        // From here to the cell writes, the figures come out exactly as in the
                        // update path; only where they are stored differs.
                        total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                        gettt = 0;
                        calTaxAmt = 0;
                        nontax = 0;
                        calVAT = 0;
                        calVAT1 = 0;
                        calVAT2 = 0;
                        cessamt = 0;

                        // Same mode chain as in the update path; the examples below use other
                        // figures.
                        if (cumtype == "Percentage")
                        {
                            if (taxon == "On Value")
                            {
                                if (stax == "Extra")
                                {
                                    // Example: total 240, vat 5, cess 0 give base 240 and VAT 12.
                                    calTaxAmt = total;
                                    calVAT = total * vat / 100;
                                    cessamt = total * cessper / 100;
                                }
                                if (stax == "Inclusive")
                                {
                                    // Example: 105 at vat 5 and cess 0 gives base 100 and VAT 5.
                                    calTaxAmt = total / (100 + vat + cessper) * 100;
                                    calVAT = calTaxAmt * vat / 100;
                                    cessamt = calTaxAmt * cessper / 100;
                                }
                            }
                            if (taxon == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    // Example: 500 less discount 50 at vat 12 gives base 450 and
                                    // VAT 54.
                                    calTaxAmt = total - caldiscount;
                                    calVAT = (calTaxAmt) * vat / 100;
                                    cessamt = (calTaxAmt) * cessper / 100;
                                }
                                if (stax == "Inclusive")
                                {
                                    // Example: 600 less discount 40 gives gettt 560; at vat 12 and
                                    // cess 0 the base is 500 and VAT 60.
                                    gettt = total - caldiscount;
                                    calTaxAmt = gettt / (100 + vat + cessper) * 100;
                                    calVAT = calTaxAmt * vat / 100;
                                    cessamt = calTaxAmt * cessper / 100;
                                }
                            }
                            if (taxon == "On Tax")
                            {
                                if (taxon1 == "On Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        // Example: 200 at 6 plus 6 gives parts of 12 each and
                                        // calVAT 24.
                                        calTaxAmt = total;
                                        calVAT1 = calTaxAmt * vat1 / 100;
                                        calVAT2 = calTaxAmt * vat2 / 100;
                                        cessamt = (calTaxAmt) * cessper / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        // Example: 1120 at vat 12 with parts 6 plus 6 gives base
                                        // 1000, VAT 120 and parts of 60 each.
                                        calTaxAmt = total / (100 + vat + cessper) * 100;
                                        calVAT = calTaxAmt * vat / 100;
                                        calVAT1 = calTaxAmt * vat1 / 100;
                                        calVAT2 = calTaxAmt * vat2 / 100;
                                        cessamt = (calTaxAmt) * cessper / 100;
                                    }
                                }
                                if (taxon1 == "On Discounted Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        // Example: 300 less discount 20 at 9 plus 9 gives base
                                        // 280, parts 25.20 each and calVAT 50.40.
                                        calTaxAmt = total - caldiscount;
                                        calVAT1 = calTaxAmt * vat1 / 100;
                                        calVAT2 = calTaxAmt * vat2 / 100;
                                        cessamt = calTaxAmt * cessper / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        gettt = total - caldiscount;
                                        calTaxAmt = gettt / (100 + vat + cessper) * 100;
                                        calVAT1 = calTaxAmt * vat1 / 100;
                                        calVAT2 = calTaxAmt * vat2 / 100;
                                        // Same rebuild as in the update path: the base is
                                        // recomputed from rounded gettt minus the rounded parts,
                                        // so base, parts and cess add back to gettt.
                                        calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        cessamt = (calTaxAmt) * cessper / 100;
                                    }
                                }
                            }
                        }

                        // Example for Inclusive On Value: 105 at vat 5 gives value 100 + 5 + 0 =
                        // 105, the amount entered.
                        if (stax == "Inclusive")
                        {
                            value = calTaxAmt + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");
                        }
                        else
                        {
                            // Example for Extra On Value: 240 with no discount at vat 5 gives
                            // value 240 + 12 = 252.
                            value = total - caldiscount + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");
                        }
                        Convert.ToDouble(subvalue1);

                        // Same taxable and non-taxable split as above: only the base moves between
                        // calTaxAmt and nontax.
                        if (Structaxtype.Equals("T-Taxable"))
                        {
                            nontax = 0;
                        }
                        if (Structaxtype.Equals("N-NonTaxable"))
                        {
                            nontax = calTaxAmt;
                            calTaxAmt = 0;
                        }

                        // Rows.Add goes straight to the grid's row collection, which DataGridView
                        // allows only while it has no DataSource; the other mode tests DataSource
                        // before choosing how to append. row is a form member and keeps this index
                        // after the call.
                        dgvITEM.Rows.Add();
                        row = dgvITEM.Rows.Count - 1;
                        // Cells 2, 3, 21, together with 4 and 5, are the keys the matching loop
                        // reads, so entering the same item again updates this row instead of
                        // adding another.
                        dgvITEM[1, row].Value = pi;
                        dgvITEM[2, row].Value = txtVEHICLENO.Text.Trim();
                        dgvITEM[3, row].Value = txtPARTICULAR.Text.Trim();
                        dgvITEM[4, row].Value = txtMRP.Text.Trim();
                        dgvITEM[5, row].Value = txtPURCOST.Text.Trim();
                        dgvITEM[6, row].Value = txtQUANTITY.Text.Trim();
                        dgvITEM[7, row].Value = discper;
                        dgvITEM[8, row].Value = caldiscount;
                        dgvITEM[9, row].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven);
                        dgvITEM[10, row].Value = cmbTAX.Text.Trim();
                        dgvITEM[11, row].Value = vat;
                        dgvITEM[12, row].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        dgvITEM[13, row].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        dgvITEM[14, row].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                        dgvITEM[15, row].Value = vat1;
                        dgvITEM[16, row].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                        dgvITEM[17, row].Value = vat2;
                        dgvITEM[18, row].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                        dgvITEM[19, row].Value = cessper;
                        dgvITEM[20, row].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                        // particulartype is written only when a row is created and later serves as
                        // part of the match key.
                        dgvITEM[21, row].Value = particulartype;
                        dgvITEM[22, row].Value = particularuom;
                        // The remark cell starts as empty text on new rows; neither update path
                        // touches it.
                        dgvITEM[23, row].Value = "";
                    }
                }
                else
                {
                    // Unchecked mode: no match appends a line, through grid cells when the grid is
                    // unbound and through the bound DataTable otherwise; a match is updated
                    // through grid cells in both cases.
                    if (prowindex == -1)
                    {
                        // A null DataSource means rows can be added to the grid directly, as in
                        // new mode.
                        if (dgvITEM.DataSource == null)
                        {
                            if (prowindex == -1)
                            {
                                // Serial as in new mode: highest cell-1 value plus one, so a
                                // single row numbered 7 gives 8.
                                if (dgvITEM.Rows.Count > 0)
                                {
                                    pi = dgvITEM.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[1].Value));
                                    pi = pi + 1;
                                }
                                else
                                {
                                    pi = 1;
                                }
                                // Same amount and quantity fill-in as the other paths: an empty
                                // amount is computed, otherwise quantity is derived.
                                if (string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                                {
                                    if (!string.IsNullOrEmpty(txtQUANTITY.Text.Trim()) && !string.IsNullOrEmpty(txtPURCOST.Text.Trim()))
                                    {
                                        txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                                    }
                                    else
                                    {
                                        txtAMOUNT.Text = "0.00";
                                    }
                                }
                                else if (!string.IsNullOrEmpty(txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                                {
                                    txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                                }
                                else
                                {
                                    txtQUANTITY.Text = "0.00";
                                }

                                // The reset and the mode chain below produce the same figures as
                                // in new mode for the same inputs.
                                total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                                gettt = 0;
                                calTaxAmt = 0;
                                nontax = 0;
                                calVAT = 0;
                                calVAT1 = 0;
                                calVAT2 = 0;
                                cessamt = 0;

                                // Same Percentage, taxon, taxon1 and stax chain as above.
                                if (cumtype == "Percentage")
                                {
                                    if (taxon == "On Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            // Example: 50 at vat 28 and cess 12 gives VAT 14 and
                                            // cess 6.
                                            calTaxAmt = total;
                                            calVAT = total * vat / 100;
                                            cessamt = total * cessper / 100;
                                        }
                                        if (stax == "Inclusive")
                                        {
                                            calTaxAmt = total / (100 + vat + cessper) * 100;
                                            calVAT = calTaxAmt * vat / 100;
                                            cessamt = calTaxAmt * cessper / 100;
                                        }
                                    }
                                    if (taxon == "On Discounted Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            // With caldiscount equal to total the base is zero and
                                            // every tax figure is zero; a discount larger than
                                            // total gives negative figures.
                                            calTaxAmt = total - caldiscount;
                                            calVAT = calTaxAmt * vat / 100;
                                            cessamt = (calTaxAmt) * cessper / 100;
                                        }
                                        if (stax == "Inclusive")
                                        {
                                            gettt = total - caldiscount;
                                            calTaxAmt = gettt / (100 + vat + cessper) * 100;
                                            calVAT = calTaxAmt * vat / 100;
                                            cessamt = (calTaxAmt) * cessper / 100;
                                        }
                                    }
                                    if (taxon == "On Tax")
                                    {
                                        if (taxon1 == "On Value")
                                        {
                                            if (stax == "Extra")
                                            {
                                                // Here too calVAT is the sum of the rounded parts,
                                                // so the tax column matches the two part columns.
                                                calTaxAmt = total;
                                                calVAT1 = calTaxAmt * vat1 / 100;
                                                calVAT2 = calTaxAmt * vat2 / 100;
                                                cessamt = (calTaxAmt) * cessper / 100;
                                                calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                            }
                                            if (stax == "Inclusive")
                                            {
                                                calTaxAmt = total / (100 + vat + cessper) * 100;
                                                calVAT = calTaxAmt * vat / 100;
                                                calVAT1 = calTaxAmt * vat1 / 100;
                                                calVAT2 = calTaxAmt * vat2 / 100;
                                                cessamt = (calTaxAmt) * cessper / 100;
                                            }
                                        }
                                        if (taxon1 == "On Discounted Value")
                                        {
                                            if (stax == "Extra")
                                            {
                                                // The discount is taken off before the parts are
                                                // computed, so each part is its rate of the net
                                                // amount.
                                                calTaxAmt = total - caldiscount;
                                                calVAT1 = calTaxAmt * vat1 / 100;
                                                calVAT2 = calTaxAmt * vat2 / 100;
                                                cessamt = (calTaxAmt) * cessper / 100;
                                                calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                            }
                                            if (stax == "Inclusive")
                                            {
                                                // gettt is the discounted gross that the rebuild
                                                // below returns to.
                                                gettt = total - caldiscount;
                                                calTaxAmt = gettt / (100 + vat + cessper) * 100;
                                                calVAT1 = calTaxAmt * vat1 / 100;
                                                calVAT2 = calTaxAmt * vat2 / 100;
                                                // Example with cess: total 1290, discount 100, gettt
                                                // 1190, vat 18 at 9 plus 9, cess 1: first base 1000
                                                // and parts 90 each; rebuilt base (1190 - 180) * 100
                                                // / 101 = 1000 and cess 10, so the line totals 1190.
                                                calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                                calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                                cessamt = (calTaxAmt) * cessper / 100;
                                            }
                                        }
                                    }
                                }

                                if (stax == "Inclusive")
                                {
                                    // As above, value rebuilds the gross from its parts for
                                    // Inclusive.
                                    value = calTaxAmt + calVAT + cessamt;
                                    subvalue1 = value.ToString("0.00");
                                }
                                else
                                {
                                    value = total - caldiscount + calVAT + cessamt;
                                    subvalue1 = value.ToString("0.00");
                                }
                                Convert.ToDouble(subvalue1);

                                // Same base placement as the other paths.
                                if (Structaxtype.Equals("T-Taxable"))
                                {
                                    nontax = 0;
                                }
                                if (Structaxtype.Equals("N-NonTaxable"))
                                {
                                    nontax = calTaxAmt;
                                    calTaxAmt = 0;
                                }

                                // This append runs only when DataSource is null, the case in which
                                // adding rows to the grid directly is allowed.
                                dgvITEM.Rows.Add();
                                row = dgvITEM.Rows.Count - 1;
                                // Serial, keys, type and empty remark are set just as in the
                                // new-mode append.
                                dgvITEM[1, row].Value = pi;
                                dgvITEM[2, row].Value = txtVEHICLENO.Text.Trim();
                                dgvITEM[3, row].Value = txtPARTICULAR.Text.Trim();
                                dgvITEM[4, row].Value = txtMRP.Text.Trim();
                                dgvITEM[5, row].Value = txtPURCOST.Text.Trim();
                                dgvITEM[6, row].Value = txtQUANTITY.Text.Trim();
                                dgvITEM[7, row].Value = discper;
                                dgvITEM[8, row].Value = caldiscount;
                                dgvITEM[9, row].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven);
                                dgvITEM[10, row].Value = cmbTAX.Text.Trim();
                                dgvITEM[11, row].Value = vat;
                                dgvITEM[12, row].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                                dgvITEM[13, row].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                                dgvITEM[14, row].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                                dgvITEM[15, row].Value = vat1;
                                dgvITEM[16, row].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                                dgvITEM[17, row].Value = vat2;
                                dgvITEM[18, row].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                dgvITEM[19, row].Value = cessper;
                                dgvITEM[20, row].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                                // Type and unit come from the form members set for the current
                                // particular.
                                dgvITEM[21, row].Value = particulartype;
                                dgvITEM[22, row].Value = particularuom;
                                dgvITEM[23, row].Value = "";
                            }
                        }
                        else
                        {
                            // The serial is still read from cell 1 of the grid rows, even though
                            // the new line goes into the DataTable.
                            if (dgvITEM.Rows.Count > 0)
                            {
                                pi = dgvITEM.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[1].Value));
                                pi = pi + 1;
                            }
                            else
                            {
                                pi = 1;
                            }
                            // Same amount and quantity fill-in as the other paths.
                            if (string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                            {
                                if (!string.IsNullOrEmpty(txtQUANTITY.Text.Trim()) && !string.IsNullOrEmpty(txtPURCOST.Text.Trim()))
                                {
                                    txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                                }
                                else
                                {
                                    txtAMOUNT.Text = "0.00";
                                }
                            }
                            else if (!string.IsNullOrEmpty(txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                            {
                                txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                            else
                            {
                                txtQUANTITY.Text = "0.00";
                            }

                            // The figures below match the other paths for the same inputs; only
                            // where they are stored differs.
                            total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                            gettt = 0;
                            calTaxAmt = 0;
                            nontax = 0;
                            calVAT = 0;
                            calVAT1 = 0;
                            calVAT2 = 0;
                            cessamt = 0;

                            // Same mode chain once more.
                            if (cumtype == "Percentage")
                            {
                                if (taxon == "On Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total;
                                        calVAT = total * vat / 100;
                                        cessamt = total * cessper / 100;
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        // Example: 2240 at vat 12 and cess 0 gives base 2000 and
                                        // VAT 240.
                                        calTaxAmt = total / (100 + vat + cessper) * 100;
                                        calVAT = calTaxAmt * vat / 100;
                                        cessamt = calTaxAmt * cessper / 100;
                                    }
                                }
                                if (taxon == "On Discounted Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total - caldiscount;
                                        calVAT = calTaxAmt * vat / 100;
                                        cessamt = (calTaxAmt) * cessper / 100;
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        // gettt is set only in this and the other discounted
                                        // inclusive branches.
                                        gettt = total - caldiscount;
                                        calTaxAmt = gettt / (100 + vat + cessper) * 100;
                                        calVAT = calTaxAmt * vat / 100;
                                        cessamt = (calTaxAmt) * cessper / 100;
                                    }
                                }
                                if (taxon == "On Tax")
                                {
                                    if (taxon1 == "On Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            calTaxAmt = total;
                                            calVAT1 = calTaxAmt * vat1 / 100;
                                            calVAT2 = calTaxAmt * vat2 / 100;
                                            cessamt = (calTaxAmt) * cessper / 100;
                                            // Summing the rounded parts keeps TH_TAX equal to
                                            // TH_SGSTAMT plus TH_CGSTAMT.
                                            calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        }
                                        if (stax == "Inclusive")
                                        {
                                            calTaxAmt = total / (100 + vat + cessper) * 100;
                                            calVAT = calTaxAmt * vat / 100;
                                            calVAT1 = calTaxAmt * vat1 / 100;
                                            calVAT2 = calTaxAmt * vat2 / 100;
                                            cessamt = (calTaxAmt) * cessper / 100;
                                        }
                                    }
                                    if (taxon1 == "On Discounted Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            calTaxAmt = total - caldiscount;
                                            calVAT1 = calTaxAmt * vat1 / 100;
                                            calVAT2 = calTaxAmt * vat2 / 100;
                                            cessamt = (calTaxAmt) * cessper / 100;
                                            calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        }
                                        if (stax == "Inclusive")
                                        {
                                            gettt = total - caldiscount;
                                            calTaxAmt = gettt / (100 + vat + cessper) * 100;
                                            calVAT1 = calTaxAmt * vat1 / 100;
                                            calVAT2 = calTaxAmt * vat2 / 100;
                                            // Same rebuild as above, so TH_TAXAMT plus TH_TAX plus
                                            // TH_CESSAMT adds back to rounded gettt.
                                            calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                            calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                            cessamt = (calTaxAmt) * cessper / 100;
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
                                // For Extra, value is the discounted amount plus rounded-part or
                                // unrounded tax and cess, depending on the branch taken above.
                                value = total - caldiscount + calVAT + cessamt;
                                subvalue1 = value.ToString("0.00");
                            }
                            Convert.ToDouble(subvalue1);

                            if (Structaxtype.Equals("T-Taxable"))
                            {
                                nontax = 0;
                            }
                            if (Structaxtype.Equals("N-NonTaxable"))
                            {
                                // The non-taxable base ends in TH_NONTAXAMT, with TH_TAXAMT set to
                                // zero.
                                nontax = calTaxAmt;
                                calTaxAmt = 0;
                            }

                            // The DataSource is taken as a DataTable whose column names are the
                            // TH_ fields used below. row here is a local DataRow, not the row
                            // member the other paths set.
                            DataTable dataTable = dgvITEM.DataSource as DataTable;
                            DataRow row = dataTable.NewRow();
                            // These fields get the same values, in the same order, as cells 1 to
                            // 23 in the unbound append path.
                            row["TH_SNO"] = pi;
                            row["TH_VEHICLENO"] = txtVEHICLENO.Text.Trim();
                            row["TH_PARTICULAR"] = txtPARTICULAR.Text.Trim();
                            row["TH_MRP"] = txtMRP.Text.Trim();
                            row["TH_RATE"] = txtPURCOST.Text.Trim();
                            row["TH_QUANTITY"] = txtQUANTITY.Text.Trim();
                            row["TH_DISCPER"] = discper;
                            row["TH_DISCAMT"] = caldiscount;
                            // TH_AMOUNT is the rounded base, since either the taxable or the
                            // non-taxable figure is zero.
                            row["TH_AMOUNT"] = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven);
                            row["TH_TAXCODE"] = cmbTAX.Text.Trim();
                            row["TH_TAXPER"] = vat;
                            row["TH_TAXAMT"] = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                            row["TH_NONTAXAMT"] = Math.Round(nontax, 2, MidpointRounding.ToEven);
                            row["TH_TAX"] = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                            row["TH_SGSTPER"] = vat1;
                            row["TH_SGSTAMT"] = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                            row["TH_CGSTPER"] = vat2;
                            row["TH_CGSTAMT"] = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                            row["TH_CESSPER"] = cessper;
                            row["TH_CESSAMT"] = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                            // The type and unit written here are what the matching loop later
                            // compares through cell 21, and what the unit cell holds.
                            row["TH_TripTYPE"] = particulartype;
                            row["TH_UOM"] = particularuom;
                            row["TH_ERTripRemark"] = "";
                            // Until this call the new DataRow is detached, so a failure while
                            // setting its fields above leaves the table unchanged.
                            dataTable.Rows.Add(row);
                        }
                    }
                    else
                    {
                        // Unchecked mode with a match: the figures are recomputed and written to
                        // grid cells whether or not the grid has a DataSource.
                        if (string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                        {
                            if (!string.IsNullOrEmpty(txtQUANTITY.Text.Trim()) && !string.IsNullOrEmpty(txtPURCOST.Text.Trim()))
                            {
                                txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                            else
                            {
                                txtAMOUNT.Text = "0.00";
                            }
                        }
                        else if (!string.IsNullOrEmpty(txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                        {
                            txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                        }
                        else
                        {
                            txtQUANTITY.Text = "0.00";
                        }

                        // total follows the amount box as filled in above.
                        total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                        gettt = 0;
                        calTaxAmt = 0;
                        nontax = 0;
                        calVAT = 0;
                        calVAT1 = 0;
                        calVAT2 = 0;
                        cessamt = 0;

                        // Same mode chain as the other three paths.
                        if (cumtype == "Percentage")
                        {
                            if (taxon == "On Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total;
                                    calVAT = total * vat / 100;
                                    cessamt = total * cessper / 100;
                                }
                                if (stax == "Inclusive")
                                {
                                    // Example: 1190 at vat 18 and cess 1 gives base 1000, VAT 180
                                    // and cess 10.
                                    calTaxAmt = total / (100 + vat + cessper) * 100;
                                    calVAT = calTaxAmt * vat / 100;
                                    cessamt = calTaxAmt * cessper / 100;
                                }
                            }
                            if (taxon == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total - caldiscount;
                                    calVAT = calTaxAmt * vat / 100;
                                    cessamt = (calTaxAmt) * cessper / 100;
                                }
                                if (stax == "Inclusive")
                                {
                                    // Example: 1000 less discount 200 gives gettt 800; at vat 0
                                    // and cess 0 the base is 800.
                                    gettt = total - caldiscount;
                                    calTaxAmt = gettt / (100 + vat + cessper) * 100;
                                    calVAT = calTaxAmt * vat / 100;
                                    cessamt = (calTaxAmt) * cessper / 100;
                                }
                            }
                            if (taxon == "On Tax")
                            {
                                if (taxon1 == "On Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total;
                                        calVAT1 = calTaxAmt * vat1 / 100;
                                        calVAT2 = calTaxAmt * vat2 / 100;
                                        cessamt = (calTaxAmt) * cessper / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        // The tax column comes from vat while the part columns
                                        // come from vat1 and vat2, as in the other copies.
                                        calTaxAmt = total / (100 + vat + cessper) * 100;
                                        calVAT = calTaxAmt * vat / 100;
                                        calVAT1 = calTaxAmt * vat1 / 100;
                                        calVAT2 = calTaxAmt * vat2 / 100;
                                        cessamt = (calTaxAmt) * cessper / 100;
                                    }
                                }
                                if (taxon1 == "On Discounted Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total - caldiscount;
                                        calVAT1 = calTaxAmt * vat1 / 100;
                                        calVAT2 = calTaxAmt * vat2 / 100;
                                        cessamt = (calTaxAmt) * cessper / 100;
                                        // Example: 500 less discount 100 at 2.5 plus 2.5 gives
                                        // parts of 10 each and calVAT 20.
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        gettt = total - caldiscount;
                                        calTaxAmt = gettt / (100 + vat + cessper) * 100;
                                        calVAT1 = calTaxAmt * vat1 / 100;
                                        calVAT2 = calTaxAmt * vat2 / 100;
                                        // Same rebuild: rounded gettt minus the rounded parts,
                                        // scaled to leave room for cess.
                                        calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        cessamt = (calTaxAmt) * cessper / 100;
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
                            // For Extra, value is the discounted amount with tax and cess on top,
                            // as in the other paths.
                            value = total - caldiscount + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");
                        }
                        Convert.ToDouble(subvalue1);

                        if (Structaxtype.Equals("T-Taxable"))
                        {
                            nontax = 0;
                        }
                        if (Structaxtype.Equals("N-NonTaxable"))
                        {
                            // Same move of the base into nontax for non-taxable items.
                            nontax = calTaxAmt;
                            calTaxAmt = 0;
                        }
                        // Same cells as the new-mode update: 4 to 20 and 22, leaving serial,
                        // vehicle, particular, type and remark untouched.
                        dgvITEM[4, prowindex].Value = txtMRP.Text.Trim();
                        dgvITEM[5, prowindex].Value = txtPURCOST.Text.Trim();
                        dgvITEM[6, prowindex].Value = txtQUANTITY.Text.Trim();
                        dgvITEM[7, prowindex].Value = discper;
                        dgvITEM[8, prowindex].Value = caldiscount;
                        dgvITEM[9, prowindex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven);
                        dgvITEM[10, prowindex].Value = cmbTAX.Text.Trim();
                        dgvITEM[11, prowindex].Value = vat;
                        dgvITEM[12, prowindex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        dgvITEM[13, prowindex].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        dgvITEM[14, prowindex].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                        dgvITEM[15, prowindex].Value = vat1;
                        dgvITEM[16, prowindex].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                        dgvITEM[17, prowindex].Value = vat2;
                        dgvITEM[18, prowindex].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                        dgvITEM[19, prowindex].Value = cessper;
                        dgvITEM[20, prowindex].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                        // Only the unit is refreshed among the descriptive cells.
                        dgvITEM[22, prowindex].Value = particularuom;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text is shown in an ERROR box and nothing is rethrown, so the
                // caller carries on; members such as total or calVAT may hold figures from the
                // part of the run that completed.
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
