/*
 * Recomputes one purchase line from the entry fields and the form's tax settings, then writes it
 * into the dgvITEM grid. GETCALCULATE first looks for a grid row holding the same vehicle,
 * particular, MRP, rate and type. It then picks a target: the row in rowmodIndex when that is not
 * -1, else the matched row, else a new row. For that target it fills whichever of amount or
 * quantity can be derived, splits the amount into taxable base, tax parts and cess, and stores
 * rounded figures in grid columns up to 22. Form fields carry the tax settings in and the computed
 * figures out, so they must be set before the call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Management;
using System.Speech.Synthesis;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class PURCHASEENTRYONE : Form
    {
        /// <summary>
        /// Every branch runs the same calculation; the branches differ only in where the results
        /// land. With rbtnNEW checked, the target is the edited row (followed by BTNADDEDIT), the
        /// matched row, or a row appended with Rows.Add. Unchecked, the target is the edited row, a
        /// new row or the matched row. A new row is added straight to the grid when it has no
        /// DataSource, or to its DataTable when it has one. Reads rowmodIndex, particulartype,
        /// particularuom, cumtype, taxon, taxon1, stax, vat, vat1, vat2, cessper, discper,
        /// caldiscount and Structaxtype. Writes prowindex, total, value, subvalue1, row and the tax
        /// fields.
        /// </summary>
        private void GETCALCULATE()
        {
            try
            {

                // Serial number for a new line. It only gets a real value in the branches that
                // append a row, where it becomes the largest serial in column 1 plus one.
                int rowIndex = 0;

                // prowindex is cleared before the search so that a match from an earlier call
                // cannot carry into this one. cessamt is cleared here rather than with the other
                // tax fields further down. So when no tax case applies, the line ends with zero
                // cess instead of the previous line's figure.
                prowindex = -1;
                cessamt = 0;
                // Looks for a row that already holds this exact item. The loop never breaks, so
                // when several rows match, prowindex ends on the last of them. Whether a match was
                // found decides later whether the entry updates that row or adds a new one.
                foreach (DataGridViewRow row in dgvITEM.Rows)
                {
                    // Vehicle and particular are compared as exact, case-sensitive strings against
                    // the trimmed text boxes. The grid side is not trimmed, so a stored value with
                    // extra spaces does not match.
                    if (row.Cells[2].FormattedValue.ToString().Equals(txtVEHICLENO.Text.Trim()) && row.Cells[3].FormattedValue.ToString().Equals(txtPARTICULAR.Text.Trim()))
                    {
                        if (Convert.ToDouble(row.Cells[4].FormattedValue).ToString("0.00").Equals(Convert.ToDouble(txtMRP.Text.Trim()).ToString("0.00")))
                        {
                            if (Convert.ToDouble(row.Cells[5].FormattedValue).ToString("0.00").Equals(Convert.ToDouble(txtPURCOST.Text.Trim()).ToString("0.00")))
                            {
                                // The line type in column 21 must also agree, so the same item
                                // bought under a different type stays on its own row.
                                if (row.Cells[21].FormattedValue.ToString().Equals(particulartype))
                                {
                                    prowindex = row.Index;
                                }
                            }
                        }
                    }
                }

                // rbtnNEW picks one of two families of targets. In both, a row chosen for editing
                // (rowmodIndex not -1) is checked before a matched row. So editing a line never
                // merges it into another row that happens to hold the same item.
                if (rbtnNEW.Checked == true)
                {
                    // Edit path: the chosen row is overwritten in full from the current entry
                    // fields, including vehicle, particular and type, and BTNADDEDIT runs
                    // afterwards.
                    if (rowmodIndex != -1)
                    {
                        // Amount and quantity fill each other. With no amount typed, amount
                        // becomes quantity times rate, for example 4 × 12.50 = 50.00. If either of
                        // those is blank, the amount is set to 0.00. The result goes back into the
                        // box as two-decimal text and is then parsed again as the line total.
                        if (String.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                        {
                            if (!String.IsNullOrEmpty(txtQUANTITY.Text.Trim()) && !String.IsNullOrEmpty(txtPURCOST.Text.Trim()))
                            {
                                txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                            else
                            {
                                txtAMOUNT.Text = "0.00";
                            }
                        }
                        else
                        {
                            // With an amount typed, quantity is worked back from it, for example
                            // 100 / 8 = 12.50. A typed amount therefore overrides whatever was in
                            // the quantity box. A blank rate sets quantity to 0.00 while the
                            // amount is kept.
                            if (!String.IsNullOrEmpty(txtPURCOST.Text.Trim()) && !String.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                            {
                                txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                            else
                            {
                                txtQUANTITY.Text = "0.00";
                            }
                        }

                        // total is the gross amount before any discount; the tax cases below
                        // decide whether caldiscount comes off it for the tax base.
                        total = Convert.ToDouble(txtAMOUNT.Text.Trim());

                        // Each case assigns only the fields it uses, so every tax field is zeroed
                        // first. Without this, a split tax from an earlier line would survive into
                        // a plain percentage line; calVAT1 and calVAT2, for example, are not
                        // touched in the first two taxon cases.
                        gettt = 0;
                        calTaxAmt = 0;
                        nontax = 0;
                        calVAT = 0;
                        calVAT1 = 0;
                        calVAT2 = 0;
                        // Only the "Percentage" setting has cases. For any other cumtype, or any
                        // taxon, taxon1 or stax value not named below, all tax figures stay at
                        // zero. The line value then becomes total - caldiscount, or zero when stax
                        // is "Inclusive".
                        if (cumtype == "Percentage")
                        {
                            // On Value takes the tax base from the gross total; the discount plays
                            // no part in the tax here.
                            if (taxon == "On Value")
                            {
                                // Extra means tax is added on top of the amount. Example: total
                                // 1000, vat 18, cessper 1 gives calTaxAmt 1000, calVAT 180 and
                                // cessamt 10.
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total;
                                    // calVAT is the whole tax at the combined rate vat. calVAT1
                                    // and calVAT2 keep their reset zero, so the two part columns
                                    // show 0 for this case.
                                    calVAT = (total * vat) / 100;
                                    cessamt = (total * cessper) / 100;
                                }
                                // Inclusive means the amount already contains tax and cess, so the
                                // base is backed out by dividing by 100 + vat + cessper. Example:
                                // total 1190, vat 18, cessper 1 gives 1190 / 119 × 100 = 1000 and
                                // calVAT 180, and base, tax and cess add back to 1190.
                                if (stax == "Inclusive")
                                {
                                    calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                    calVAT = (calTaxAmt * vat) / 100;
                                    // Cess is taken on the backed-out taxable value, as in the
                                    // other inclusive cases.
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                            }

                            // On Discounted Value uses total - caldiscount as the tax base.
                            // Example with Extra tax: total 1000, caldiscount 100, vat 18, cessper
                            // 0 gives calTaxAmt 900 and calVAT 162.
                            if (taxon == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    // The net after discount goes into calTaxAmt, so the taxable
                                    // column shows the discounted base, not the gross amount.
                                    calTaxAmt = total - caldiscount;
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                                // Inclusive on the discounted value backs the base out of gettt,
                                // the net after discount. Example: total 1280, caldiscount 100,
                                // vat 18, cessper 0 gives gettt 1180, calTaxAmt 1000 and calVAT
                                // 180.
                                if (stax == "Inclusive")
                                {
                                    gettt = total - caldiscount;
                                    calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                            }

                            // On Tax splits the tax into two parts at rates vat1 and vat2, held in
                            // calVAT1 and calVAT2. taxon1 chooses the base the same way taxon does
                            // above, and calVAT ends up holding the combined tax.
                            if (taxon == "On Tax")
                            {
                                if (taxon1 == "On Value")
                                {
                                    // Each part is taken on the gross total. calVAT is the sum of
                                    // the parts after each is rounded to cents, so the total tax
                                    // agrees with the two rounded part columns. Example: total
                                    // 847.46 at 9 and 9 percent gives 76.2714 twice, which rounds
                                    // to 76.27 each, so calVAT is 152.54.
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    // Inclusive backs out the base with the combined rate vat,
                                    // while vat1 and vat2 only size the two parts. calVAT is
                                    // computed from vat and left unrounded, instead of being
                                    // summed from rounded parts as in the Extra case. Example:
                                    // total 1000, vat 18, vat1 9, vat2 9, cessper 0 gives
                                    // calTaxAmt 847.4576, calVAT 152.5424 and each part 76.2712.
                                    if (stax == "Inclusive")
                                    {
                                        calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                        calVAT = (calTaxAmt * vat) / 100;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                    }
                                }

                                // Same split, on the discounted base total - caldiscount.
                                if (taxon1 == "On Discounted Value")
                                {
                                    // Mirrors the gross Extra case with the base reduced by the
                                    // discount. Example: total 1000, caldiscount 100, vat1 9, vat2
                                    // 9 gives parts of 81 and 81 and calVAT 162.
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total - caldiscount;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    // This case works in two passes so that the rounded figures
                                    // add back exactly to the net amount.
                                    if (stax == "Inclusive")
                                    {
                                        // gettt holds the net after discount. It is needed again
                                        // after the first pass, because the rebuild below starts
                                        // from its rounded value.
                                        gettt = total - caldiscount;
                                        calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        // Second pass: the base is rebuilt as rounded gettt minus
                                        // the two rounded tax parts, leaving only cess to take
                                        // out, so base + calVAT + cess equals gettt to the cent.
                                        // Example: total 1000, caldiscount 0, vat 18, vat1 9, vat2
                                        // 9, cessper 0. The first pass gives 847.4576 and parts of
                                        // 76.2712, rounded to 76.27 each. The base becomes (1000 -
                                        // 152.54) × 100 / 100 = 847.46, and 847.46 + 152.54 =
                                        // 1000.00.
                                        calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        // Cess must come from the rebuilt base, which is why this
                                        // step follows the recalculation. With gettt 1190, parts
                                        // at 9 and 9 percent and cessper 1, the base is (1190 -
                                        // 180) × 100 / 101 = 1000, so cess is 10.
                                        cessamt = (calTaxAmt * cessper) / 100;
                                    }
                                }
                            }
                        }

                        // value is the line total including tax and cess, and subvalue1 is its
                        // two-decimal text. It is computed before the non-taxable step below moves
                        // the base into nontax, so a non-taxable line still counts its base here.
                        if (stax == "Inclusive")
                        {
                            // For inclusive tax the parts are added back together, giving back the
                            // amount the base was backed out of up to rounding, for example 1000 +
                            // 180 + 10 = 1190.
                            value = calTaxAmt + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");
                        }
                        else
                        {
                            // For any other stax the discount is always subtracted, including the
                            // On Value cases where tax was taken on the full total. Example: total
                            // 1000, caldiscount 100, vat 18, On Value Extra gives calVAT 180 and
                            // value 1000 - 100 + 180 = 1080.
                            value = (total - caldiscount + calVAT + cessamt);
                            subvalue1 = value.ToString("0.00");
                        }

                        // Structaxtype decides which column holds the base. Any value other than
                        // these two leaves nontax at its reset zero and the base in calTaxAmt.
                        if (Structaxtype.Equals("T-Taxable"))
                        {
                            nontax = 0;
                        }

                        // A non-taxable line moves its base from calTaxAmt to nontax. The tax
                        // parts and cess are left as computed, so they are still written to the
                        // grid.
                        if (Structaxtype.Equals("N-NonTaxable"))
                        {
                            nontax = calTaxAmt;
                            calTaxAmt = 0;
                        }

                        dgvITEM[2, rowmodIndex].Value = txtVEHICLENO.Text.Trim();
                        dgvITEM[3, rowmodIndex].Value = txtPARTICULAR.Text.Trim();
                        dgvITEM[4, rowmodIndex].Value = txtMRP.Text.Trim();
                        dgvITEM[5, rowmodIndex].Value = txtPURCOST.Text.Trim();
                        dgvITEM[6, rowmodIndex].Value = txtQUANTITY.Text.Trim();
                        dgvITEM[7, rowmodIndex].Value = discper;
                        dgvITEM[8, rowmodIndex].Value = caldiscount;
                        // Column 9 is the line's base whichever way it was classed: taxable plus
                        // non-taxable, one of which is zero. Example: a non-taxable base of 847.46
                        // shows 847.46 here, 0 in column 12 and 847.46 in column 13.
                        dgvITEM[9, rowmodIndex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven);
                        // Column 10 keeps the tax code text from cmbTAX next to the rates in
                        // columns 11, 15, 17 and 19 that the amounts were computed from.
                        dgvITEM[10, rowmodIndex].Value = cmbTAX.Text.Trim();
                        dgvITEM[11, rowmodIndex].Value = vat;
                        dgvITEM[12, rowmodIndex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        dgvITEM[13, rowmodIndex].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        // Column 14 is the total tax, columns 16 and 18 its two parts and column
                        // 20 the cess. Each is rounded half to even, so 0.125 becomes 0.12 while
                        // 0.375 becomes 0.38.
                        dgvITEM[14, rowmodIndex].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                        dgvITEM[15, rowmodIndex].Value = vat1;
                        dgvITEM[16, rowmodIndex].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                        dgvITEM[17, rowmodIndex].Value = vat2;
                        dgvITEM[18, rowmodIndex].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                        dgvITEM[19, rowmodIndex].Value = cessper;
                        dgvITEM[20, rowmodIndex].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                        // Type and unit come from the particulartype and particularuom fields, not
                        // from text boxes. On this path the type is rewritten too, since the
                        // edited row need not have matched it.
                        dgvITEM[21, rowmodIndex].Value = particulartype;
                        dgvITEM[22, rowmodIndex].Value = particularuom;

                        // BTNADDEDIT runs only on this path, after the edited row has been
                        // rewritten.
                        BTNADDEDIT();
                    }
                    else if (prowindex != -1)
                    {
                        // Same amount and quantity rule as the edit path. Whatever the boxes end
                        // up holding is what the matched row receives.
                        if (String.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                        {
                            if (!String.IsNullOrEmpty(txtQUANTITY.Text.Trim()) && !String.IsNullOrEmpty(txtPURCOST.Text.Trim()))
                            {
                                txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                            else
                            {
                                txtAMOUNT.Text = "0.00";
                            }
                        }
                        else
                        {
                            if (!String.IsNullOrEmpty(txtPURCOST.Text.Trim()) && !String.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                            {
                                // Quantity is rounded to two decimals only in the text box. The
                                // total still comes from the typed amount, so an amount of 100 at
                                // rate 3 shows quantity 33.33 while total stays 100.
                                txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                            else
                            {
                                txtQUANTITY.Text = "0.00";
                            }
                        }

                        total = Convert.ToDouble(txtAMOUNT.Text.Trim());

                        gettt = 0;
                        calTaxAmt = 0;
                        nontax = 0;
                        calVAT = 0;
                        calVAT1 = 0;
                        calVAT2 = 0;
                        // The tax cases and their worked figures are the same as in the edit path.
                        // Only the row written to differs.
                        if (cumtype == "Percentage")
                        {
                            if (taxon == "On Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total;
                                    calVAT = (total * vat) / 100;
                                    cessamt = (total * cessper) / 100;
                                }
                                if (stax == "Inclusive")
                                {
                                    calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                            }

                            if (taxon == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total - caldiscount;
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                                if (stax == "Inclusive")
                                {
                                    gettt = total - caldiscount;
                                    calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                            }

                            if (taxon == "On Tax")
                            {
                                if (taxon1 == "On Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                        calVAT = (calTaxAmt * vat) / 100;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                    }
                                }

                                if (taxon1 == "On Discounted Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total - caldiscount;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        gettt = total - caldiscount;
                                        calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        cessamt = (calTaxAmt * cessper) / 100;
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
                            value = (total - caldiscount + calVAT + cessamt);
                            subvalue1 = value.ToString("0.00");
                        }

                        if (Structaxtype.Equals("T-Taxable"))
                        {
                            nontax = 0;
                        }

                        if (Structaxtype.Equals("N-NonTaxable"))
                        {
                            nontax = calTaxAmt;
                            calTaxAmt = 0;
                        }

                        // Only columns 4 to 20 and 22 change. Vehicle, particular and type already
                        // equal these values, since they were part of the match. MRP and rate
                        // matched numerically, so rewriting them can only change their text form,
                        // such as 12.5 becoming 12.50. Quantity is replaced by the form's
                        // quantity, not added to the stored one.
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
                        dgvITEM[22, prowindex].Value = particularuom;
                    }
                    else
                    {
                        // Append path: nothing is being edited and no row matches. The serial is
                        // one past the largest in column 1.
                        if (dgvITEM.Rows.Count > 0)
                        {
                            // Takes the largest serial rather than the row count, so numbers
                            // missing from the sequence are not reused. Example: serials 1, 2 and
                            // 5 give 6. A cell with no value converts to 0. A non-numeric one
                            // throws and ends in the message box.
                            rowIndex = (from DataGridViewRow r in dgvITEM.Rows select Convert.ToInt32(r.Cells[1].Value)).Max();
                            rowIndex++;
                        }
                        else
                        {
                            // An empty grid starts serials at 1.
                            rowIndex = 1;
                        }

                        if (String.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                        {
                            if (!String.IsNullOrEmpty(txtQUANTITY.Text.Trim()) && !String.IsNullOrEmpty(txtPURCOST.Text.Trim()))
                            {
                                txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                            else
                            {
                                txtAMOUNT.Text = "0.00";
                            }
                        }
                        else
                        {
                            if (!String.IsNullOrEmpty(txtPURCOST.Text.Trim()) && !String.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                            {
                                txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                            else
                            {
                                txtQUANTITY.Text = "0.00";
                            }
                        }

                        // total is parsed from the amount text just written, so it carries that
                        // text's two-decimal rounding. Example: quantity 3 at rate 3.333 gives
                        // 9.999, written as 10.00, so total becomes 10.
                        total = Convert.ToDouble(txtAMOUNT.Text.Trim());

                        gettt = 0;
                        calTaxAmt = 0;
                        nontax = 0;
                        calVAT = 0;
                        calVAT1 = 0;
                        calVAT2 = 0;
                        if (cumtype == "Percentage")
                        {
                            if (taxon == "On Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total;
                                    calVAT = (total * vat) / 100;
                                    cessamt = (total * cessper) / 100;
                                }
                                if (stax == "Inclusive")
                                {
                                    calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                            }

                            if (taxon == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total - caldiscount;
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                                if (stax == "Inclusive")
                                {
                                    gettt = total - caldiscount;
                                    calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                            }

                            if (taxon == "On Tax")
                            {
                                if (taxon1 == "On Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                        calVAT = (calTaxAmt * vat) / 100;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                    }
                                }

                                if (taxon1 == "On Discounted Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total - caldiscount;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        gettt = total - caldiscount;
                                        calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        cessamt = (calTaxAmt * cessper) / 100;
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
                            value = (total - caldiscount + calVAT + cessamt);
                            subvalue1 = value.ToString("0.00");
                        }

                        if (Structaxtype.Equals("T-Taxable"))
                        {
                            nontax = 0;
                        }

                        if (Structaxtype.Equals("N-NonTaxable"))
                        {
                            nontax = calTaxAmt;
                            calTaxAmt = 0;
                        }
                        // Rows.Add appends only to a grid without a DataSource. In the unchecked
                        // path, a bound grid is filled through its DataTable instead.
                        dgvITEM.Rows.Add();
                        // The appended row is the last one. Its index is kept in row for the
                        // column writes that follow.
                        row = dgvITEM.Rows.Count - 1;
                        // The new row gets every column from 1 to 22, starting with the serial.
                        dgvITEM[1, row].Value = rowIndex;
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
                        dgvITEM[21, row].Value = particulartype;
                        dgvITEM[22, row].Value = particularuom;
                    }
                }
                else
                {
                    // With rbtnNEW unchecked the edit path is the same as the checked one, except
                    // that BTNADDEDIT is not called afterwards.
                    if (rowmodIndex != -1)
                    {
                        if (String.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                        {
                            if (!String.IsNullOrEmpty(txtQUANTITY.Text.Trim()) && !String.IsNullOrEmpty(txtPURCOST.Text.Trim()))
                            {
                                txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                            else
                            {
                                txtAMOUNT.Text = "0.00";
                            }
                        }
                        else
                        {
                            if (!String.IsNullOrEmpty(txtPURCOST.Text.Trim()) && !String.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                            {
                                txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                            else
                            {
                                txtQUANTITY.Text = "0.00";
                            }
                        }

                        // As in every branch, total is taken from the amount box after it has been
                        // filled or kept.
                        total = Convert.ToDouble(txtAMOUNT.Text.Trim());

                        gettt = 0;
                        calTaxAmt = 0;
                        nontax = 0;
                        calVAT = 0;
                        calVAT1 = 0;
                        calVAT2 = 0;
                        if (cumtype == "Percentage")
                        {
                            if (taxon == "On Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total;
                                    calVAT = (total * vat) / 100;
                                    cessamt = (total * cessper) / 100;
                                }
                                if (stax == "Inclusive")
                                {
                                    calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                            }

                            if (taxon == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total - caldiscount;
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                                if (stax == "Inclusive")
                                {
                                    gettt = total - caldiscount;
                                    calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                            }

                            if (taxon == "On Tax")
                            {
                                if (taxon1 == "On Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                        calVAT = (calTaxAmt * vat) / 100;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                    }
                                }

                                if (taxon1 == "On Discounted Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total - caldiscount;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        gettt = total - caldiscount;
                                        calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        cessamt = (calTaxAmt * cessper) / 100;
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
                            value = (total - caldiscount + calVAT + cessamt);
                            subvalue1 = value.ToString("0.00");
                        }

                        if (Structaxtype.Equals("T-Taxable"))
                        {
                            nontax = 0;
                        }

                        if (Structaxtype.Equals("N-NonTaxable"))
                        {
                            nontax = calTaxAmt;
                            calTaxAmt = 0;
                        }

                        dgvITEM[2, rowmodIndex].Value = txtVEHICLENO.Text.Trim();
                        dgvITEM[3, rowmodIndex].Value = txtPARTICULAR.Text.Trim();
                        dgvITEM[4, rowmodIndex].Value = txtMRP.Text.Trim();
                        dgvITEM[5, rowmodIndex].Value = txtPURCOST.Text.Trim();
                        dgvITEM[6, rowmodIndex].Value = txtQUANTITY.Text.Trim();
                        dgvITEM[7, rowmodIndex].Value = discper;
                        dgvITEM[8, rowmodIndex].Value = caldiscount;
                        dgvITEM[9, rowmodIndex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven);
                        dgvITEM[10, rowmodIndex].Value = cmbTAX.Text.Trim();
                        dgvITEM[11, rowmodIndex].Value = vat;
                        dgvITEM[12, rowmodIndex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        dgvITEM[13, rowmodIndex].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        dgvITEM[14, rowmodIndex].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                        dgvITEM[15, rowmodIndex].Value = vat1;
                        dgvITEM[16, rowmodIndex].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                        dgvITEM[17, rowmodIndex].Value = vat2;
                        dgvITEM[18, rowmodIndex].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                        dgvITEM[19, rowmodIndex].Value = cessper;
                        dgvITEM[20, rowmodIndex].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                        dgvITEM[21, rowmodIndex].Value = particulartype;
                        dgvITEM[22, rowmodIndex].Value = particularuom;
                    }
                    else if (prowindex == -1)
                    {
                        // An unbound grid takes the row directly through Rows.Add. A bound grid is
                        // handled in the else branch below, through its DataTable.
                        if (dgvITEM.DataSource == null)
                        {
                            if (prowindex == -1)
                            {
                                // Serial one past the largest in column 1, or 1 for an empty grid,
                                // as in the checked path.
                                if (dgvITEM.Rows.Count > 0)
                                {
                                    rowIndex = (from DataGridViewRow r in dgvITEM.Rows select Convert.ToInt32(r.Cells[1].Value)).Max();
                                    rowIndex++;
                                }
                                else
                                {
                                    rowIndex = 1;
                                }

                                if (String.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                                {
                                    if (!String.IsNullOrEmpty(txtQUANTITY.Text.Trim()) && !String.IsNullOrEmpty(txtPURCOST.Text.Trim()))
                                    {
                                        txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                                    }
                                    else
                                    {
                                        txtAMOUNT.Text = "0.00";
                                    }
                                }
                                else
                                {
                                    if (!String.IsNullOrEmpty(txtPURCOST.Text.Trim()) && !String.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                                    {
                                        txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                                    }
                                    else
                                    {
                                        txtQUANTITY.Text = "0.00";
                                    }
                                }

                                // total feeds every tax case below. Any amount typed by the user
                                // is used as is, while a derived amount has already been rounded
                                // to cents.
                                total = Convert.ToDouble(txtAMOUNT.Text.Trim());

                                gettt = 0;
                                calTaxAmt = 0;
                                nontax = 0;
                                calVAT = 0;
                                calVAT1 = 0;
                                calVAT2 = 0;
                                if (cumtype == "Percentage")
                                {
                                    if (taxon == "On Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            calTaxAmt = total;
                                            calVAT = (total * vat) / 100;
                                            cessamt = (total * cessper) / 100;
                                        }
                                        if (stax == "Inclusive")
                                        {
                                            calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                            calVAT = (calTaxAmt * vat) / 100;
                                            cessamt = (calTaxAmt * cessper) / 100;
                                        }
                                    }

                                    if (taxon == "On Discounted Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            calTaxAmt = total - caldiscount;
                                            calVAT = (calTaxAmt * vat) / 100;
                                            cessamt = (calTaxAmt * cessper) / 100;
                                        }
                                        if (stax == "Inclusive")
                                        {
                                            gettt = total - caldiscount;
                                            calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                            calVAT = (calTaxAmt * vat) / 100;
                                            cessamt = (calTaxAmt * cessper) / 100;
                                        }
                                    }

                                    if (taxon == "On Tax")
                                    {
                                        if (taxon1 == "On Value")
                                        {
                                            if (stax == "Extra")
                                            {
                                                calTaxAmt = total;
                                                calVAT1 = (calTaxAmt * vat1) / 100;
                                                calVAT2 = (calTaxAmt * vat2) / 100;
                                                cessamt = (calTaxAmt * cessper) / 100;
                                                calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                            }
                                            if (stax == "Inclusive")
                                            {
                                                calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                                calVAT = (calTaxAmt * vat) / 100;
                                                calVAT1 = (calTaxAmt * vat1) / 100;
                                                calVAT2 = (calTaxAmt * vat2) / 100;
                                                cessamt = (calTaxAmt * cessper) / 100;
                                            }
                                        }

                                        if (taxon1 == "On Discounted Value")
                                        {
                                            if (stax == "Extra")
                                            {
                                                calTaxAmt = total - caldiscount;
                                                calVAT1 = (calTaxAmt * vat1) / 100;
                                                calVAT2 = (calTaxAmt * vat2) / 100;
                                                cessamt = (calTaxAmt * cessper) / 100;
                                                calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                            }
                                            if (stax == "Inclusive")
                                            {
                                                gettt = total - caldiscount;
                                                calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                                calVAT1 = (calTaxAmt * vat1) / 100;
                                                calVAT2 = (calTaxAmt * vat2) / 100;
                                                calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                                calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                                cessamt = (calTaxAmt * cessper) / 100;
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
                                    value = (total - caldiscount + calVAT + cessamt);
                                    subvalue1 = value.ToString("0.00");
                                }

                                if (Structaxtype.Equals("T-Taxable"))
                                {
                                    nontax = 0;
                                }

                                if (Structaxtype.Equals("N-NonTaxable"))
                                {
                                    nontax = calTaxAmt;
                                    calTaxAmt = 0;
                                }
                                // Rows.Add is valid here because this branch runs only while the
                                // grid has no DataSource.
                                dgvITEM.Rows.Add();
                                row = dgvITEM.Rows.Count - 1;
                                // rowIndex goes into column 1 as an int. Later calls read it back
                                // through Convert.ToInt32 when working out the next serial.
                                dgvITEM[1, row].Value = rowIndex;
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
                                dgvITEM[21, row].Value = particulartype;
                                dgvITEM[22, row].Value = particularuom;
                            }
                            else
                            {
                                if (String.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                                {
                                    if (!String.IsNullOrEmpty(txtQUANTITY.Text.Trim()) && !String.IsNullOrEmpty(txtPURCOST.Text.Trim()))
                                    {
                                        txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                                    }
                                    else
                                    {
                                        txtAMOUNT.Text = "0.00";
                                    }
                                }
                                else
                                {
                                    if (!String.IsNullOrEmpty(txtPURCOST.Text.Trim()) && !String.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                                    {
                                        txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                                    }
                                    else
                                    {
                                        txtQUANTITY.Text = "0.00";
                                    }
                                }

                                total = Convert.ToDouble(txtAMOUNT.Text.Trim());

                                gettt = 0;
                                calTaxAmt = 0;
                                nontax = 0;
                                calVAT = 0;
                                calVAT1 = 0;
                                calVAT2 = 0;
                                if (cumtype == "Percentage")
                                {
                                    if (taxon == "On Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            calTaxAmt = total;
                                            calVAT = (total * vat) / 100;
                                            cessamt = (total * cessper) / 100;
                                        }
                                        if (stax == "Inclusive")
                                        {
                                            calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                            calVAT = (calTaxAmt * vat) / 100;
                                            cessamt = (calTaxAmt * cessper) / 100;
                                        }
                                    }

                                    if (taxon == "On Discounted Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            calTaxAmt = total - caldiscount;
                                            calVAT = (calTaxAmt * vat) / 100;
                                            cessamt = (calTaxAmt * cessper) / 100;
                                        }
                                        if (stax == "Inclusive")
                                        {
                                            gettt = total - caldiscount;
                                            calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                            calVAT = (calTaxAmt * vat) / 100;
                                            cessamt = (calTaxAmt * cessper) / 100;
                                        }
                                    }

                                    if (taxon == "On Tax")
                                    {
                                        if (taxon1 == "On Value")
                                        {
                                            if (stax == "Extra")
                                            {
                                                calTaxAmt = total;
                                                calVAT1 = (calTaxAmt * vat1) / 100;
                                                calVAT2 = (calTaxAmt * vat2) / 100;
                                                cessamt = (calTaxAmt * cessper) / 100;
                                                calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                            }
                                            if (stax == "Inclusive")
                                            {
                                                calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                                calVAT = (calTaxAmt * vat) / 100;
                                                calVAT1 = (calTaxAmt * vat1) / 100;
                                                calVAT2 = (calTaxAmt * vat2) / 100;
                                                cessamt = (calTaxAmt * cessper) / 100;
                                            }
                                        }

                                        if (taxon1 == "On Discounted Value")
                                        {
                                            if (stax == "Extra")
                                            {
                                                calTaxAmt = total - caldiscount;
                                                calVAT1 = (calTaxAmt * vat1) / 100;
                                                calVAT2 = (calTaxAmt * vat2) / 100;
                                                cessamt = (calTaxAmt * cessper) / 100;
                                                calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                            }
                                            if (stax == "Inclusive")
                                            {
                                                gettt = total - caldiscount;
                                                calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                                calVAT1 = (calTaxAmt * vat1) / 100;
                                                calVAT2 = (calTaxAmt * vat2) / 100;
                                                calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                                calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                                cessamt = (calTaxAmt * cessper) / 100;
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
                                    value = (total - caldiscount + calVAT + cessamt);
                                    subvalue1 = value.ToString("0.00");
                                }

                                if (Structaxtype.Equals("T-Taxable"))
                                {
                                    nontax = 0;
                                }

                                if (Structaxtype.Equals("N-NonTaxable"))
                                {
                                    nontax = calTaxAmt;
                                    calTaxAmt = 0;
                                }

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
                                dgvITEM[22, prowindex].Value = particularuom;
                            }
                        }
                        else
                        {

                            // Bound grid: the serial is still read from column 1 of the grid's
                            // rows, then the line is built as a DataRow instead of being written
                            // cell by cell.
                            if (dgvITEM.Rows.Count > 0)
                            {
                                rowIndex = (from DataGridViewRow r in dgvITEM.Rows select Convert.ToInt32(r.Cells[1].Value)).Max();
                                rowIndex++;
                            }
                            else
                            {
                                rowIndex = 1;
                            }

                            if (String.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                            {
                                if (!String.IsNullOrEmpty(txtQUANTITY.Text.Trim()) && !String.IsNullOrEmpty(txtPURCOST.Text.Trim()))
                                {
                                    txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                                }
                                else
                                {
                                    txtAMOUNT.Text = "0.00";
                                }
                            }
                            else
                            {
                                if (!String.IsNullOrEmpty(txtPURCOST.Text.Trim()) && !String.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                                {
                                    txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                                }
                                else
                                {
                                    txtQUANTITY.Text = "0.00";
                                }
                            }

                            // Same amount, quantity and tax steps as the unbound branches. Their
                            // results feed the DataRow below.
                            total = Convert.ToDouble(txtAMOUNT.Text.Trim());

                            gettt = 0;
                            calTaxAmt = 0;
                            nontax = 0;
                            calVAT = 0;
                            calVAT1 = 0;
                            calVAT2 = 0;
                            if (cumtype == "Percentage")
                            {
                                if (taxon == "On Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total;
                                        calVAT = (total * vat) / 100;
                                        cessamt = (total * cessper) / 100;
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                        calVAT = (calTaxAmt * vat) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                    }
                                }

                                if (taxon == "On Discounted Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total - caldiscount;
                                        calVAT = (calTaxAmt * vat) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        gettt = total - caldiscount;
                                        calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                        calVAT = (calTaxAmt * vat) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                    }
                                }

                                if (taxon == "On Tax")
                                {
                                    if (taxon1 == "On Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            calTaxAmt = total;
                                            calVAT1 = (calTaxAmt * vat1) / 100;
                                            calVAT2 = (calTaxAmt * vat2) / 100;
                                            cessamt = (calTaxAmt * cessper) / 100;
                                            calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        }
                                        if (stax == "Inclusive")
                                        {
                                            calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                            calVAT = (calTaxAmt * vat) / 100;
                                            calVAT1 = (calTaxAmt * vat1) / 100;
                                            calVAT2 = (calTaxAmt * vat2) / 100;
                                            cessamt = (calTaxAmt * cessper) / 100;
                                        }
                                    }

                                    if (taxon1 == "On Discounted Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            calTaxAmt = total - caldiscount;
                                            calVAT1 = (calTaxAmt * vat1) / 100;
                                            calVAT2 = (calTaxAmt * vat2) / 100;
                                            cessamt = (calTaxAmt * cessper) / 100;
                                            calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        }
                                        if (stax == "Inclusive")
                                        {
                                            gettt = total - caldiscount;
                                            calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                            calVAT1 = (calTaxAmt * vat1) / 100;
                                            calVAT2 = (calTaxAmt * vat2) / 100;
                                            calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                            calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                            cessamt = (calTaxAmt * cessper) / 100;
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
                                value = (total - caldiscount + calVAT + cessamt);
                                subvalue1 = value.ToString("0.00");
                            }

                            if (Structaxtype.Equals("T-Taxable"))
                            {
                                nontax = 0;
                            }

                            // The non-taxable split also applies to the bound row, so TH_TAXAMT
                            // and TH_NONTAXAMT follow the same rule as columns 12 and 13.
                            if (Structaxtype.Equals("N-NonTaxable"))
                            {
                                nontax = calTaxAmt;
                                calTaxAmt = 0;
                            }

                            // The DataSource must be a DataTable that holds the TH_ columns below.
                            // Any other DataSource leaves dd null, and the resulting exception
                            // ends in the message box. NewRow gives a row with the table's schema,
                            // which is filled and then added.
                            DataTable dd = dgvITEM.DataSource as DataTable;
                            DataRow r4 = dd.NewRow();
                            // The fields receive the same values, in the same order, that the
                            // unbound paths write into grid columns 1 to 22.
                            r4["TH_SNO"] = rowIndex;
                            r4["TH_VEHICLENO"] = txtVEHICLENO.Text.Trim();
                            r4["TH_PARTICULAR"] = txtPARTICULAR.Text.Trim();
                            // MRP, rate and quantity are stored as trimmed text, as in the grid
                            // paths.
                            r4["TH_MRP"] = txtMRP.Text.Trim();
                            r4["TH_RATE"] = txtPURCOST.Text.Trim();
                            r4["TH_QUANTITY"] = txtQUANTITY.Text.Trim();
                            r4["TH_DISCPER"] = discper;
                            r4["TH_DISCAMT"] = caldiscount;
                            // TH_AMOUNT is the base, taxable plus non-taxable, matching column 9
                            // on the unbound paths.
                            r4["TH_AMOUNT"] = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven);
                            r4["TH_TAXCODE"] = cmbTAX.Text.Trim();
                            r4["TH_TAXPER"] = vat;
                            r4["TH_TAXAMT"] = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                            r4["TH_NONTAXAMT"] = Math.Round(nontax, 2, MidpointRounding.ToEven);
                            r4["TH_TAX"] = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                            r4["TH_SGSTPER"] = vat1;
                            r4["TH_SGSTAMT"] = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                            r4["TH_CGSTPER"] = vat2;
                            r4["TH_CGSTAMT"] = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                            r4["TH_CESSPER"] = cessper;
                            r4["TH_CESSAMT"] = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                            // TH_TripTYPE receives particulartype, the same value the matching
                            // loop compares with column 21.
                            r4["TH_TripTYPE"] = particulartype;
                            r4["TH_UOM"] = particularuom;
                            // Adding the row to the DataTable is what puts the line on the bound
                            // grid.
                            dd.Rows.Add(r4);
                        }
                    }
                    else
                    {
                        // Merge path for the unchecked mode: the matched row is updated the same
                        // way as in the checked mode.
                        if (String.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                        {
                            if (!String.IsNullOrEmpty(txtQUANTITY.Text.Trim()) && !String.IsNullOrEmpty(txtPURCOST.Text.Trim()))
                            {
                                txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                            else
                            {
                                txtAMOUNT.Text = "0.00";
                            }
                        }
                        else
                        {
                            if (!String.IsNullOrEmpty(txtPURCOST.Text.Trim()) && !String.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                            {
                                txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                            else
                            {
                                txtQUANTITY.Text = "0.00";
                            }
                        }

                        // The amount text is written and read back through the same
                        // current-culture formatting and parsing, so the two stay consistent.
                        total = Convert.ToDouble(txtAMOUNT.Text.Trim());

                        gettt = 0;
                        calTaxAmt = 0;
                        nontax = 0;
                        calVAT = 0;
                        calVAT1 = 0;
                        calVAT2 = 0;
                        if (cumtype == "Percentage")
                        {
                            if (taxon == "On Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total;
                                    calVAT = (total * vat) / 100;
                                    cessamt = (total * cessper) / 100;
                                }
                                if (stax == "Inclusive")
                                {
                                    calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                            }

                            if (taxon == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total - caldiscount;
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                                if (stax == "Inclusive")
                                {
                                    gettt = total - caldiscount;
                                    calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                            }

                            if (taxon == "On Tax")
                            {
                                if (taxon1 == "On Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                        calVAT = (calTaxAmt * vat) / 100;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                    }
                                }

                                if (taxon1 == "On Discounted Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total - caldiscount;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        gettt = total - caldiscount;
                                        calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        cessamt = (calTaxAmt * cessper) / 100;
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
                            value = (total - caldiscount + calVAT + cessamt);
                            subvalue1 = value.ToString("0.00");
                        }

                        if (Structaxtype.Equals("T-Taxable"))
                        {
                            nontax = 0;
                        }

                        if (Structaxtype.Equals("N-NonTaxable"))
                        {
                            nontax = calTaxAmt;
                            calTaxAmt = 0;
                        }

                        // Columns 2, 3 and 21 stay as they were matched. The rest are rewritten,
                        // with quantity replaced rather than summed and the unit refreshed in
                        // column 22.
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
                        dgvITEM[22, prowindex].Value = particularuom;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as text that does not parse as a number, lands here and is
                // shown in a message box titled ERROR. The method then returns. Text boxes already
                // filled by the amount and quantity step keep their new text. The grid is not
                // written when the failure comes before the column writes.
                MessageBox.Show(ex.Message.ToString(),"ERROR",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }
    }
}
