/*
 * Prices one entry from the item fields and records it as a row of the dgvITEM grid. Quantity
 * times rate gives the amount. The tax settings held in form fields (cumtype, taxon, taxon1, stax,
 * vat, vat1, vat2, cessper, caldiscount, discper, Structaxtype) split that amount into a taxable
 * base, a combined tax, two tax shares and cess, and the rounded results go into columns 1 to 22.
 * The row in mrowindex takes first claim. After it comes a row with the same particular, unit and
 * rate, so a repeated entry rewrites that row rather than adding another. A new row is added only
 * when neither exists. GETCALCULATE reads all of those fields without checking them, so they must
 * be set before it runs.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE {
    public partial class SALEENTRYTWO : Form {
        /// <summary>
        /// The work splits over seven paths. With rbtnNEW checked, the order is the picked row,
        /// then the matching row, then a new grid row. Unchecked, it is the picked row, then a new
        /// row, then the matching row; the new row goes to the grid when it is unbound and to its
        /// DataTable when it is bound. Every path repeats the same amount, tax, rounding and split
        /// steps. A change to the tax rules therefore has to be made in all seven copies to keep
        /// them agreeing.
        /// </summary>
        private void GETCALCULATE() {
            try {
                // This is the serial for a new row. It stays 0 on the update paths, which never
                // write column 1.
                int slno = 0;
                // Reset before the scan; -1 means no row matched. Without the reset, a row found
                // on an earlier call would be reused even when nothing matches now.
                prowindex = -1;
                // The other tax fields are zeroed on each path after the amount is worked out, but
                // cess is cleared only here, once per call.
                cessamt = 0;
                // The loop does not stop at a hit, so when several rows match, prowindex ends on
                // the last of them.
                foreach (DataGridViewRow dr in dgvITEM.Rows) {
                    // The particular and the unit are compared as exact, case-sensitive text, with
                    // the entry fields trimmed and the cells taken as displayed. A row saved with
                    // the unit "No", which is written when cmbUOM is blank, does not match a new
                    // entry whose unit is blank.
                    if (dr.Cells[2].FormattedValue.ToString().Equals(txtPARTICULAR.Text.Trim()) && dr.Cells[5].FormattedValue.ToString().Equals(cmbUOM.Text.Trim())) {
                        if (Convert.ToDouble(dr.Cells[6].FormattedValue).ToString("0.00").Equals(Convert.ToDouble(txtPURCOST.Text.Trim()).ToString("0.00"))) {
                            prowindex = dr.Index;
                        }
                    }
                }

                // The radio button decides where an entry with no picked row and no match goes.
                // Checked, it always becomes a new row added straight to the grid. Unchecked, it
                // goes into the bound DataTable when the grid has a DataSource. The two sides also
                // test the match and the new-row case in opposite order.
                if (rbtnNEW.Checked) {
                    // This method reads mrowindex and never changes it. -1 means no row is picked
                    // for editing. Any other value must be a valid row index, or the cell writes
                    // below throw ArgumentOutOfRangeException, which the catch reports.
                    if (mrowindex != -1) {
                        if (!String.IsNullOrEmpty(txtQUANTITY.Text.Trim()) && !String.IsNullOrEmpty(txtPURCOST.Text.Trim())) {
                            // The product is formatted to two decimals before anything else uses
                            // it. For example, 3 × 0.333 = 0.999 is shown as 1.00.
                            txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                        } else {
                            txtAMOUNT.Text = "0.00";
                        }
                        // total is read back from the formatted text, so every tax step works on
                        // the two-decimal amount (1 in the example above), not on the raw product.
                        total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                        // These fields are zeroed on every path so that a slab that does not fire
                        // leaves zeros rather than the previous item's figures.
                        gettt = 0;
                        calTaxAmt = 0; nontax = 0;
                        calVAT = 0.00;
                        calVAT1 = 0;
                        calVAT2 = 0;
                        // Only the "Percentage" type computes any tax. For any other type, base,
                        // tax and shares stay zero, and the line value below reduces to the
                        // discounted amount, as cessamt is reset at the start.
                        if (cumtype == "Percentage") {
                            // taxon picks the base: the full amount, the amount after caldiscount,
                            // or, for "On Tax", two shares at vat1 and vat2 whose base taxon1
                            // picks in turn. Any other taxon text leaves every amount at zero.
                            if (taxon == "On Value") {
                                // In "Extra" mode, tax is added on top of the amount. For example,
                                // total 100, vat 18 and cessper 10 give base 100, calVAT 18 and
                                // cess 10. The base is the full amount even when caldiscount is
                                // set; the discount comes off only in the line value further down.
                                if (stax == "Extra") {
                                    calTaxAmt = total;
                                    calVAT = total * vat / 100;
                                    cessamt = (total * cessper / 100);
                                }
                                // In "Inclusive" mode, tax and cess are already inside total, so
                                // the base is backed out by dividing by (100 + vat + cessper)
                                // percent. For example, total 128, vat 18 and cessper 10 give 128
                                // / 128 × 100 = 100 as the base, and then calVAT 18.
                                if (stax == "Inclusive") {
                                    calTaxAmt = (total / ((100 + vat + cessper)) * 100);
                                    calVAT = (calTaxAmt * vat / 100);
                                    // Cess is taken on the backed-out base, 10 with the figures
                                    // above.
                                    cessamt = (calTaxAmt * cessper / 100);
                                }
                            }
                            // This slab uses the same two modes as above, applied to total minus
                            // caldiscount. Nothing limits the discount, so a caldiscount of 120 on
                            // a total of 100 gives a base of -20 and negative tax and cess.
                            if (taxon == "On Discounted Value") {
                                if (stax == "Extra") {
                                    // For example, total 100, caldiscount 10 and vat 18 give base
                                    // 90 and calVAT 16.2, against 18 in the full-value slab.
                                    calTaxAmt = (total - caldiscount);
                                    calVAT = (calTaxAmt * vat / 100);
                                    cessamt = (calTaxAmt * cessper / 100);
                                }
                                if (stax == "Inclusive") {
                                    // gettt holds the discounted gross that the inclusive division
                                    // starts from. For example, total 138, caldiscount 10, vat 18
                                    // and cessper 10 give gettt 128, base 100, calVAT 18 and cess
                                    // 10.
                                    gettt = (total - caldiscount);
                                    calTaxAmt = (gettt / ((100 + vat + cessper)) * 100);
                                    calVAT = (calTaxAmt * vat / 100);
                                    // As in the full-value inclusive slab, cess is on the
                                    // backed-out base.
                                    cessamt = (calTaxAmt * cessper / 100);
                                }
                            }
                            // In two-share mode, vat1 and vat2 give separate amounts that calVAT
                            // then combines. The inclusive divisors still use vat as the combined
                            // rate. taxon1 picks the base the same way taxon does above, and any
                            // other taxon1 text leaves everything at zero.
                            if (taxon == "On Tax") {
                                if (taxon1 == "On Value") {
                                    // Each share is computed unrounded here, and cess is on the
                                    // full amount as in the single-rate slab.
                                    if (stax == "Extra") {
                                        calTaxAmt = total;
                                        calVAT1 = (calTaxAmt * vat1 / 100);
                                        calVAT2 = (calTaxAmt * vat2 / 100);
                                        cessamt = (calTaxAmt * cessper / 100);
                                        // calVAT sums the shares after each one is rounded, so it
                                        // can differ by 0.01 from rounding their sum. For example,
                                        // total 10.05 at 9% and 9% gives 0.9045 per share, which
                                        // rounds to 0.90 each for 1.80, while the unrounded total
                                        // of 1.809 would round to 1.81.
                                        calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                    }
                                    // Here calVAT comes from vat on the unrounded base, while the
                                    // shares come from vat1 and vat2. The combined tax and the two
                                    // share columns agree only when vat equals vat1 plus vat2.
                                    if (stax == "Inclusive") {
                                        calTaxAmt = total / ((100 + vat + cessper)) * 100;
                                        calVAT = (calTaxAmt * vat / 100);
                                        calVAT1 = (calTaxAmt * vat1 / 100);
                                        calVAT2 = (calTaxAmt * vat2 / 100);
                                        cessamt = (calTaxAmt * cessper / 100);
                                    }
                                }
                                if (taxon1 == "On Discounted Value") {
                                    if (stax == "Extra") {
                                        calTaxAmt = (total - caldiscount);
                                        calVAT1 = (calTaxAmt * vat1 / 100);
                                        calVAT2 = (calTaxAmt * vat2 / 100);
                                        cessamt = (calTaxAmt * cessper / 100);
                                        calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                    }
                                    // This is the only slab that derives its base twice. A first
                                    // base is backed out as elsewhere, and it is used only to size
                                    // the two shares.
                                    if (stax == "Inclusive") {
                                        gettt = (total - caldiscount);
                                        calTaxAmt = (gettt / ((100 + vat + cessper))) * 100;
                                        calVAT1 = (calTaxAmt * vat1 / 100);
                                        calVAT2 = (calTaxAmt * vat2 / 100);
                                        // The base is then recomputed from what is left of gettt
                                        // after the rounded shares, with cess backed out of that
                                        // remainder, so base, shares and cess add back to gettt.
                                        // For example, gettt 100, vat 18, vat1 and vat2 9 and
                                        // cessper 0 give a first base of 84.7457..., and shares of
                                        // 7.627... that round to 7.63 each. The base becomes (100
                                        // − 15.26) × 100 / 100 = 84.74, and 84.74 + 15.26 = 100.
                                        calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                        calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                        // Cess is taken from the recomputed base, so base plus
                                        // cess equals exactly the part of gettt that the rounded
                                        // shares leave over.
                                        cessamt = (calTaxAmt * cessper / 100);
                                    }
                                }
                            }
                        }
                        // Inclusive lines add base, tax and cess, which gives back the amount the
                        // base was backed out of. For "On Value" that amount is total, so total
                        // 128 with caldiscount 10 still gives 128, because the discount is not
                        // part of this sum.
                        if (stax == "Inclusive") {
                            value = calTaxAmt + calVAT + cessamt;
                            // value and subvalue1 stay in form fields; they are the only results
                            // of this block that the method does not write into the grid.
                            subvalue1 = value.ToString("0.00");
                        } else {
                            // "Extra", and any other stax text, take the discounted amount plus
                            // tax and cess. For example, "On Value" with total 100, caldiscount
                            // 10, vat 18 and no cess taxes 100 and gives 90 + 18 = 108, while "On
                            // Discounted Value" gives 90 + 16.2 = 106.2.
                            value = (total - caldiscount) + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");
                        }
                        Convert.ToDouble(subvalue1);
                        // Structaxtype moves the base between the taxable and non-taxable columns
                        // after value is fixed, so it changes how the amount is split but not
                        // value. Any other text leaves nontax at zero and calTaxAmt unchanged.
                        if (Structaxtype.Equals("T-Taxable")) {
                            nontax = 0;
                        }
                        // For example, a base of 100 becomes nontax 100 and calTaxAmt 0, and
                        // column 9 still shows 100 because it adds both rounded parts. The tax,
                        // share and cess amounts stay as they were computed.
                        if (Structaxtype.Equals("N-NonTaxable")) {
                            nontax = calTaxAmt;
                            calTaxAmt = 0;
                        }
                        // The editing path also rewrites column 2, because the picked row may hold
                        // a different particular. Column 1, the serial, is kept.
                        dgvITEM[2, mrowindex].Value = txtPARTICULAR.Text.Trim();
                        dgvITEM[3, mrowindex].Value = txtHSNSAC.Text.Trim();
                        dgvITEM[4, mrowindex].Value = txtQUANTITY.Text.Trim();
                        dgvITEM[5, mrowindex].Value = (String.IsNullOrEmpty(cmbUOM.Text.Trim()) ? "No" : cmbUOM.Text.Trim());
                        dgvITEM[6, mrowindex].Value = txtPURCOST.Text.Trim();
                        // discper and caldiscount are stored exactly as they were given; this
                        // method does not derive either of them.
                        dgvITEM[7, mrowindex].Value = discper;
                        dgvITEM[8, mrowindex].Value = caldiscount;
                        // Column 9 adds the rounded taxable and non-taxable parts, so it matches
                        // columns 12 and 13 as they are displayed.
                        dgvITEM[9, mrowindex].Value = (Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven));
                        dgvITEM[10, mrowindex].Value = cmbTAX.Text.Trim();
                        dgvITEM[11, mrowindex].Value = vat;
                        dgvITEM[12, mrowindex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        dgvITEM[13, mrowindex].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        // Columns 12 to 20 hold values rounded half-to-even to two places, so
                        // 7.625 becomes 7.62, not 7.63.
                        dgvITEM[14, mrowindex].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                        dgvITEM[15, mrowindex].Value = vat1;
                        dgvITEM[16, mrowindex].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                        dgvITEM[17, mrowindex].Value = vat2;
                        dgvITEM[18, mrowindex].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                        dgvITEM[19, mrowindex].Value = cessper;
                        dgvITEM[20, mrowindex].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                        // Columns 21 and 22 are cleared on every grid write, whether the row is
                        // new or existing.
                        dgvITEM[21, mrowindex].Value = "";
                        dgvITEM[22, mrowindex].Value = "";

                    } else if (prowindex != -1) {
                        if (!String.IsNullOrEmpty(txtQUANTITY.Text.Trim()) && !String.IsNullOrEmpty(txtPURCOST.Text.Trim())) {
                            txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                        } else {
                            txtAMOUNT.Text = "0.00";
                        }
                        total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                        gettt = 0;
                        calTaxAmt = 0; nontax = 0;
                        calVAT = 0.00;
                        calVAT1 = 0;
                        calVAT2 = 0;
                        if (cumtype == "Percentage") {
                            if (taxon == "On Value") {
                                if (stax == "Extra") {
                                    calTaxAmt = total;
                                    calVAT = total * vat / 100;
                                    cessamt = (total * cessper / 100);
                                }
                                if (stax == "Inclusive") {
                                    calTaxAmt = (total / ((100 + vat + cessper)) * 100);
                                    calVAT = (calTaxAmt * vat / 100);
                                    cessamt = (calTaxAmt * cessper / 100);
                                }
                            }
                            // With caldiscount 0, this slab gives the same base, tax and cess as
                            // the full-value slab, in both modes.
                            if (taxon == "On Discounted Value") {
                                if (stax == "Extra") {
                                    calTaxAmt = (total - caldiscount);
                                    calVAT = (calTaxAmt * vat / 100);
                                    cessamt = (calTaxAmt * cessper / 100);
                                }
                                if (stax == "Inclusive") {
                                    // gettt is set only by the two discounted "Inclusive" slabs;
                                    // everywhere else it keeps the 0 from the reset.
                                    gettt = (total - caldiscount);
                                    calTaxAmt = (gettt / ((100 + vat + cessper)) * 100);
                                    calVAT = (calTaxAmt * vat / 100);
                                    cessamt = (calTaxAmt * cessper / 100);
                                }
                            }
                            if (taxon == "On Tax") {
                                // The same share rules as on the editing path apply here, with the
                                // same possible 0.01 gap between the rounded shares and a rounded
                                // combined tax.
                                if (taxon1 == "On Value") {
                                    if (stax == "Extra") {
                                        calTaxAmt = total;
                                        calVAT1 = (calTaxAmt * vat1 / 100);
                                        calVAT2 = (calTaxAmt * vat2 / 100);
                                        cessamt = (calTaxAmt * cessper / 100);
                                        calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                    }
                                    if (stax == "Inclusive") {
                                        calTaxAmt = total / ((100 + vat + cessper)) * 100;
                                        calVAT = (calTaxAmt * vat / 100);
                                        calVAT1 = (calTaxAmt * vat1 / 100);
                                        calVAT2 = (calTaxAmt * vat2 / 100);
                                        cessamt = (calTaxAmt * cessper / 100);
                                    }
                                }
                                if (taxon1 == "On Discounted Value") {
                                    if (stax == "Extra") {
                                        calTaxAmt = (total - caldiscount);
                                        calVAT1 = (calTaxAmt * vat1 / 100);
                                        calVAT2 = (calTaxAmt * vat2 / 100);
                                        cessamt = (calTaxAmt * cessper / 100);
                                        calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                    }
                                    if (stax == "Inclusive") {
                                        gettt = (total - caldiscount);
                                        calTaxAmt = (gettt / ((100 + vat + cessper))) * 100;
                                        calVAT1 = (calTaxAmt * vat1 / 100);
                                        calVAT2 = (calTaxAmt * vat2 / 100);
                                        calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                        calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                        cessamt = (calTaxAmt * cessper / 100);
                                    }
                                }
                            }
                        }
                        if (stax == "Inclusive") {
                            value = calTaxAmt + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");
                        } else {
                            value = (total - caldiscount) + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");
                        }
                        Convert.ToDouble(subvalue1);
                        if (Structaxtype.Equals("T-Taxable")) {
                            nontax = 0;
                        }
                        if (Structaxtype.Equals("N-NonTaxable")) {
                            nontax = calTaxAmt;
                            calTaxAmt = 0;
                        }
                        // Column 2 is not written, because the match already guarantees it equals
                        // the typed particular. The row keeps its serial in column 1.
                        dgvITEM[3, prowindex].Value = txtHSNSAC.Text.Trim();
                        dgvITEM[4, prowindex].Value = txtQUANTITY.Text.Trim();
                        dgvITEM[5, prowindex].Value = (String.IsNullOrEmpty(cmbUOM.Text.Trim()) ? "No" : cmbUOM.Text.Trim());
                        dgvITEM[6, prowindex].Value = txtPURCOST.Text.Trim();
                        dgvITEM[7, prowindex].Value = discper;
                        dgvITEM[8, prowindex].Value = caldiscount;
                        dgvITEM[9, prowindex].Value = (Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven));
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
                        dgvITEM[21, prowindex].Value = "";
                        dgvITEM[22, prowindex].Value = "";
                    } else {
                        // The new serial is one more than the highest in column 1, and gaps are
                        // kept: serials 1, 2 and 5 give 6. The count is checked first because Max
                        // over an empty sequence throws.
                        if (dgvITEM.Rows.Count > 0) {
                            // Convert.ToInt32 turns a null cell into 0 but throws on text that is
                            // not a whole number. That ends the add through the catch, with no row
                            // added.
                            slno = dgvITEM.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[1].Value));
                            slno++;
                        } else {
                            slno = 1;
                        }
                        if (!String.IsNullOrEmpty(txtQUANTITY.Text.Trim()) && !String.IsNullOrEmpty(txtPURCOST.Text.Trim())) {
                            txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                        } else {
                            txtAMOUNT.Text = "0.00";
                        }
                        total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                        gettt = 0;
                        calTaxAmt = 0; nontax = 0;
                        calVAT = 0.00;
                        calVAT1 = 0;
                        calVAT2 = 0;
                        if (cumtype == "Percentage") {
                            if (taxon == "On Value") {
                                if (stax == "Extra") {
                                    calTaxAmt = total;
                                    calVAT = total * vat / 100;
                                    cessamt = (total * cessper / 100);
                                }
                                if (stax == "Inclusive") {
                                    calTaxAmt = (total / ((100 + vat + cessper)) * 100);
                                    calVAT = (calTaxAmt * vat / 100);
                                    cessamt = (calTaxAmt * cessper / 100);
                                }
                            }
                            if (taxon == "On Discounted Value") {
                                if (stax == "Extra") {
                                    calTaxAmt = (total - caldiscount);
                                    calVAT = (calTaxAmt * vat / 100);
                                    cessamt = (calTaxAmt * cessper / 100);
                                }
                                if (stax == "Inclusive") {
                                    gettt = (total - caldiscount);
                                    calTaxAmt = (gettt / ((100 + vat + cessper)) * 100);
                                    calVAT = (calTaxAmt * vat / 100);
                                    cessamt = (calTaxAmt * cessper / 100);
                                }
                            }
                            if (taxon == "On Tax") {
                                if (taxon1 == "On Value") {
                                    if (stax == "Extra") {
                                        calTaxAmt = total;
                                        calVAT1 = (calTaxAmt * vat1 / 100);
                                        calVAT2 = (calTaxAmt * vat2 / 100);
                                        cessamt = (calTaxAmt * cessper / 100);
                                        calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                    }
                                    if (stax == "Inclusive") {
                                        calTaxAmt = total / ((100 + vat + cessper)) * 100;
                                        calVAT = (calTaxAmt * vat / 100);
                                        calVAT1 = (calTaxAmt * vat1 / 100);
                                        calVAT2 = (calTaxAmt * vat2 / 100);
                                        cessamt = (calTaxAmt * cessper / 100);
                                    }
                                }
                                if (taxon1 == "On Discounted Value") {
                                    if (stax == "Extra") {
                                        calTaxAmt = (total - caldiscount);
                                        calVAT1 = (calTaxAmt * vat1 / 100);
                                        calVAT2 = (calTaxAmt * vat2 / 100);
                                        cessamt = (calTaxAmt * cessper / 100);
                                        calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                    }
                                    if (stax == "Inclusive") {
                                        gettt = (total - caldiscount);
                                        calTaxAmt = (gettt / ((100 + vat + cessper))) * 100;
                                        calVAT1 = (calTaxAmt * vat1 / 100);
                                        calVAT2 = (calTaxAmt * vat2 / 100);
                                        calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                        calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                        cessamt = (calTaxAmt * cessper / 100);
                                    }
                                }
                            }
                        }
                        if (stax == "Inclusive") {
                            value = calTaxAmt + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");
                        } else {
                            value = (total - caldiscount) + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");
                        }
                        Convert.ToDouble(subvalue1);
                        if (Structaxtype.Equals("T-Taxable")) {
                            nontax = 0;
                        }
                        if (Structaxtype.Equals("N-NonTaxable")) {
                            nontax = calTaxAmt;
                            calTaxAmt = 0;
                        }
                        // This path relies on the grid being unbound, because Rows.Add throws
                        // InvalidOperationException on a data-bound grid and the catch would then
                        // report it.
                        dgvITEM.Rows.Add();
                        // row is taken as the last index after the append, and every cell write
                        // below uses it.
                        row = dgvITEM.Rows.Count - 1;
                        // Only new rows get a serial; rows that are updated keep theirs.
                        dgvITEM[1, row].Value = slno;
                        dgvITEM[2, row].Value = txtPARTICULAR.Text.Trim();
                        dgvITEM[3, row].Value = txtHSNSAC.Text.Trim();
                        dgvITEM[4, row].Value = txtQUANTITY.Text.Trim();
                        dgvITEM[5, row].Value = (String.IsNullOrEmpty(cmbUOM.Text.Trim()) ? "No" : cmbUOM.Text.Trim());
                        dgvITEM[6, row].Value = txtPURCOST.Text.Trim();
                        dgvITEM[7, row].Value = discper;
                        dgvITEM[8, row].Value = caldiscount;
                        dgvITEM[9, row].Value = (Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven));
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
                        dgvITEM[21, row].Value = "";
                        dgvITEM[22, row].Value = "";
                    }

                } else {
                    // With rbtnNEW unchecked, the picked row still comes first, and it is handled
                    // exactly as on the checked side.
                    if (mrowindex != -1) {
                        if (!String.IsNullOrEmpty(txtQUANTITY.Text.Trim()) && !String.IsNullOrEmpty(txtPURCOST.Text.Trim())) {
                            txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                        } else {
                            txtAMOUNT.Text = "0.00";
                        }
                        total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                        gettt = 0;
                        calTaxAmt = 0; nontax = 0;
                        calVAT = 0.00;
                        calVAT1 = 0;
                        calVAT2 = 0;
                        if (cumtype == "Percentage") {
                            if (taxon == "On Value") {
                                if (stax == "Extra") {
                                    calTaxAmt = total;
                                    calVAT = total * vat / 100;
                                    cessamt = (total * cessper / 100);
                                }
                                if (stax == "Inclusive") {
                                    calTaxAmt = (total / ((100 + vat + cessper)) * 100);
                                    calVAT = (calTaxAmt * vat / 100);
                                    cessamt = (calTaxAmt * cessper / 100);
                                }
                            }
                            if (taxon == "On Discounted Value") {
                                if (stax == "Extra") {
                                    calTaxAmt = (total - caldiscount);
                                    calVAT = (calTaxAmt * vat / 100);
                                    cessamt = (calTaxAmt * cessper / 100);
                                }
                                if (stax == "Inclusive") {
                                    gettt = (total - caldiscount);
                                    calTaxAmt = (gettt / ((100 + vat + cessper)) * 100);
                                    calVAT = (calTaxAmt * vat / 100);
                                    cessamt = (calTaxAmt * cessper / 100);
                                }
                            }
                            if (taxon == "On Tax") {
                                if (taxon1 == "On Value") {
                                    if (stax == "Extra") {
                                        calTaxAmt = total;
                                        calVAT1 = (calTaxAmt * vat1 / 100);
                                        calVAT2 = (calTaxAmt * vat2 / 100);
                                        cessamt = (calTaxAmt * cessper / 100);
                                        calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                    }
                                    if (stax == "Inclusive") {
                                        calTaxAmt = total / ((100 + vat + cessper)) * 100;
                                        calVAT = (calTaxAmt * vat / 100);
                                        calVAT1 = (calTaxAmt * vat1 / 100);
                                        calVAT2 = (calTaxAmt * vat2 / 100);
                                        cessamt = (calTaxAmt * cessper / 100);
                                    }
                                }
                                if (taxon1 == "On Discounted Value") {
                                    if (stax == "Extra") {
                                        calTaxAmt = (total - caldiscount);
                                        calVAT1 = (calTaxAmt * vat1 / 100);
                                        calVAT2 = (calTaxAmt * vat2 / 100);
                                        cessamt = (calTaxAmt * cessper / 100);
                                        calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                    }
                                    if (stax == "Inclusive") {
                                        gettt = (total - caldiscount);
                                        calTaxAmt = (gettt / ((100 + vat + cessper))) * 100;
                                        calVAT1 = (calTaxAmt * vat1 / 100);
                                        calVAT2 = (calTaxAmt * vat2 / 100);
                                        calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                        calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                        cessamt = (calTaxAmt * cessper / 100);
                                    }
                                }
                            }
                        }
                        if (stax == "Inclusive") {
                            value = calTaxAmt + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");
                        } else {
                            value = (total - caldiscount) + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");
                        }
                        Convert.ToDouble(subvalue1);
                        if (Structaxtype.Equals("T-Taxable")) {
                            nontax = 0;
                        }
                        if (Structaxtype.Equals("N-NonTaxable")) {
                            nontax = calTaxAmt;
                            calTaxAmt = 0;
                        }
                        dgvITEM[2, mrowindex].Value = txtPARTICULAR.Text.Trim();
                        dgvITEM[3, mrowindex].Value = txtHSNSAC.Text.Trim();
                        dgvITEM[4, mrowindex].Value = txtQUANTITY.Text.Trim();
                        dgvITEM[5, mrowindex].Value = (String.IsNullOrEmpty(cmbUOM.Text.Trim()) ? "No" : cmbUOM.Text.Trim());
                        dgvITEM[6, mrowindex].Value = txtPURCOST.Text.Trim();
                        dgvITEM[7, mrowindex].Value = discper;
                        dgvITEM[8, mrowindex].Value = caldiscount;
                        dgvITEM[9, mrowindex].Value = (Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven));
                        dgvITEM[10, mrowindex].Value = cmbTAX.Text.Trim();
                        dgvITEM[11, mrowindex].Value = vat;
                        dgvITEM[12, mrowindex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        dgvITEM[13, mrowindex].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        dgvITEM[14, mrowindex].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                        dgvITEM[15, mrowindex].Value = vat1;
                        dgvITEM[16, mrowindex].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                        dgvITEM[17, mrowindex].Value = vat2;
                        dgvITEM[18, mrowindex].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                        dgvITEM[19, mrowindex].Value = cessper;
                        dgvITEM[20, mrowindex].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                        dgvITEM[21, mrowindex].Value = "";
                        dgvITEM[22, mrowindex].Value = "";
                    } else if (prowindex == -1) {
                        // The split exists because DataGridView allows Rows.Add only when it is
                        // not data-bound.
                        if (dgvITEM.DataSource == null) {
                            if (prowindex == -1) {
                                if (dgvITEM.Rows.Count > 0) {
                                    slno = dgvITEM.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[1].Value));
                                    slno++;
                                } else {
                                    slno = 1;
                                }
                                if (!String.IsNullOrEmpty(txtQUANTITY.Text.Trim()) && !String.IsNullOrEmpty(txtPURCOST.Text.Trim())) {
                                    txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                                } else {
                                    txtAMOUNT.Text = "0.00";
                                }
                                total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                                gettt = 0;
                                calTaxAmt = 0; nontax = 0;
                                calVAT = 0.00;
                                calVAT1 = 0;
                                calVAT2 = 0;
                                if (cumtype == "Percentage") {
                                    if (taxon == "On Value") {
                                        if (stax == "Extra") {
                                            calTaxAmt = total;
                                            calVAT = total * vat / 100;
                                            cessamt = (total * cessper / 100);
                                        }
                                        if (stax == "Inclusive") {
                                            calTaxAmt = (total / ((100 + vat + cessper)) * 100);
                                            calVAT = (calTaxAmt * vat / 100);
                                            cessamt = (calTaxAmt * cessper / 100);
                                        }
                                    }
                                    if (taxon == "On Discounted Value") {
                                        if (stax == "Extra") {
                                            calTaxAmt = (total - caldiscount);
                                            calVAT = (calTaxAmt * vat / 100);
                                            cessamt = (calTaxAmt * cessper / 100);
                                        }
                                        if (stax == "Inclusive") {
                                            gettt = (total - caldiscount);
                                            calTaxAmt = (gettt / ((100 + vat + cessper)) * 100);
                                            calVAT = (calTaxAmt * vat / 100);
                                            cessamt = (calTaxAmt * cessper / 100);
                                        }
                                    }
                                    if (taxon == "On Tax") {
                                        if (taxon1 == "On Value") {
                                            if (stax == "Extra") {
                                                calTaxAmt = total;
                                                calVAT1 = (calTaxAmt * vat1 / 100);
                                                calVAT2 = (calTaxAmt * vat2 / 100);
                                                cessamt = (calTaxAmt * cessper / 100);
                                                calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                            }
                                            if (stax == "Inclusive") {
                                                calTaxAmt = total / ((100 + vat + cessper)) * 100;
                                                calVAT = (calTaxAmt * vat / 100);
                                                calVAT1 = (calTaxAmt * vat1 / 100);
                                                calVAT2 = (calTaxAmt * vat2 / 100);
                                                cessamt = (calTaxAmt * cessper / 100);
                                            }
                                        }
                                        if (taxon1 == "On Discounted Value") {
                                            if (stax == "Extra") {
                                                calTaxAmt = (total - caldiscount);
                                                calVAT1 = (calTaxAmt * vat1 / 100);
                                                calVAT2 = (calTaxAmt * vat2 / 100);
                                                cessamt = (calTaxAmt * cessper / 100);
                                                calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                            }
                                            if (stax == "Inclusive") {
                                                gettt = (total - caldiscount);
                                                calTaxAmt = (gettt / ((100 + vat + cessper))) * 100;
                                                calVAT1 = (calTaxAmt * vat1 / 100);
                                                calVAT2 = (calTaxAmt * vat2 / 100);
                                                calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                                calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                                cessamt = (calTaxAmt * cessper / 100);
                                            }
                                        }
                                    }
                                }
                                if (stax == "Inclusive") {
                                    value = calTaxAmt + calVAT + cessamt;
                                    subvalue1 = value.ToString("0.00");
                                } else {
                                    value = (total - caldiscount) + calVAT + cessamt;
                                    subvalue1 = value.ToString("0.00");
                                }
                                Convert.ToDouble(subvalue1);
                                if (Structaxtype.Equals("T-Taxable")) {
                                    nontax = 0;
                                }
                                if (Structaxtype.Equals("N-NonTaxable")) {
                                    nontax = calTaxAmt;
                                    calTaxAmt = 0;
                                }
                                // The row is appended straight to the grid, and its serial comes
                                // from the scan of column 1 above.
                                dgvITEM.Rows.Add();
                                row = dgvITEM.Rows.Count - 1;
                                dgvITEM[1, row].Value = slno;
                                dgvITEM[2, row].Value = txtPARTICULAR.Text.Trim();
                                dgvITEM[3, row].Value = txtHSNSAC.Text.Trim();
                                dgvITEM[4, row].Value = txtQUANTITY.Text.Trim();
                                dgvITEM[5, row].Value = (String.IsNullOrEmpty(cmbUOM.Text.Trim()) ? "No" : cmbUOM.Text.Trim());
                                dgvITEM[6, row].Value = txtPURCOST.Text.Trim();
                                dgvITEM[7, row].Value = discper;
                                dgvITEM[8, row].Value = caldiscount;
                                dgvITEM[9, row].Value = (Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven));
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
                                dgvITEM[21, row].Value = "";
                                dgvITEM[22, row].Value = "";
                            }


                        } else {
                            if (dgvITEM.Rows.Count > 0) {
                                slno = dgvITEM.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[1].Value));
                                slno++;
                            } else {
                                slno = 1;
                            }
                            if (!String.IsNullOrEmpty(txtQUANTITY.Text.Trim()) && !String.IsNullOrEmpty(txtPURCOST.Text.Trim())) {
                                txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                            } else {
                                txtAMOUNT.Text = "0.00";
                            }
                            total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                            gettt = 0;
                            calTaxAmt = 0; nontax = 0;
                            calVAT = 0.00;
                            calVAT1 = 0;
                            calVAT2 = 0;
                            if (cumtype == "Percentage") {
                                if (taxon == "On Value") {
                                    if (stax == "Extra") {
                                        calTaxAmt = total;
                                        calVAT = total * vat / 100;
                                        cessamt = (total * cessper / 100);
                                    }
                                    if (stax == "Inclusive") {
                                        calTaxAmt = (total / ((100 + vat + cessper)) * 100);
                                        calVAT = (calTaxAmt * vat / 100);
                                        cessamt = (calTaxAmt * cessper / 100);
                                    }
                                }
                                if (taxon == "On Discounted Value") {
                                    if (stax == "Extra") {
                                        calTaxAmt = (total - caldiscount);
                                        calVAT = (calTaxAmt * vat / 100);
                                        cessamt = (calTaxAmt * cessper / 100);
                                    }
                                    if (stax == "Inclusive") {
                                        gettt = (total - caldiscount);
                                        calTaxAmt = (gettt / ((100 + vat + cessper)) * 100);
                                        calVAT = (calTaxAmt * vat / 100);
                                        cessamt = (calTaxAmt * cessper / 100);
                                    }
                                }
                                if (taxon == "On Tax") {
                                    if (taxon1 == "On Value") {
                                        if (stax == "Extra") {
                                            calTaxAmt = total;
                                            calVAT1 = (calTaxAmt * vat1 / 100);
                                            calVAT2 = (calTaxAmt * vat2 / 100);
                                            cessamt = (calTaxAmt * cessper / 100);
                                            calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                        }
                                        if (stax == "Inclusive") {
                                            calTaxAmt = total / ((100 + vat + cessper)) * 100;
                                            calVAT = (calTaxAmt * vat / 100);
                                            calVAT1 = (calTaxAmt * vat1 / 100);
                                            calVAT2 = (calTaxAmt * vat2 / 100);
                                            cessamt = (calTaxAmt * cessper / 100);
                                        }
                                    }
                                    if (taxon1 == "On Discounted Value") {
                                        if (stax == "Extra") {
                                            calTaxAmt = (total - caldiscount);
                                            calVAT1 = (calTaxAmt * vat1 / 100);
                                            calVAT2 = (calTaxAmt * vat2 / 100);
                                            cessamt = (calTaxAmt * cessper / 100);
                                            calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                        }
                                        if (stax == "Inclusive") {
                                            gettt = (total - caldiscount);
                                            calTaxAmt = (gettt / ((100 + vat + cessper))) * 100;
                                            calVAT1 = (calTaxAmt * vat1 / 100);
                                            calVAT2 = (calTaxAmt * vat2 / 100);
                                            calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                            calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                            cessamt = (calTaxAmt * cessper / 100);
                                        }
                                    }
                                }
                            }
                            if (stax == "Inclusive") {
                                value = calTaxAmt + calVAT + cessamt;
                                subvalue1 = value.ToString("0.00");
                            } else {
                                value = (total - caldiscount) + calVAT + cessamt;
                                subvalue1 = value.ToString("0.00");
                            }
                            Convert.ToDouble(subvalue1);
                            if (Structaxtype.Equals("T-Taxable")) {
                                nontax = 0;
                            }
                            if (Structaxtype.Equals("N-NonTaxable")) {
                                nontax = calTaxAmt;
                                calTaxAmt = 0;
                            }
                            // The as cast gives null when DataSource is not a DataTable, for
                            // example a DataView. NewRow then throws NullReferenceException, which
                            // the catch reports.
                            DataTable dw = (dgvITEM.DataSource as DataTable);
                            // NewRow uses the table's schema, so every column name below must
                            // exist in it, or the indexer throws ArgumentException and no row is
                            // added.
                            DataRow f = dw.NewRow();
                            // These fields take the same values that the grid paths write to
                            // columns 1 to 20, addressed by column name instead of by index.
                            f["TH_SNO"] = slno;
                            f["TH_PARTICULAR"] = txtPARTICULAR.Text.Trim();
                            f["TH_SACCODE"] = txtHSNSAC.Text.Trim();
                            f["TH_QUANTITY"] = txtQUANTITY.Text.Trim();
                            // The unit is stored exactly as typed here, blank included, without
                            // the "No" that the grid writes use.
                            f["TH_UOM"] = cmbUOM.Text.Trim();
                            f["TH_RATE"] = txtPURCOST.Text.Trim();
                            f["TH_DISCPER"] = discper;
                            f["TH_DISCAMT"] = caldiscount;
                            f["TH_GROSSAMOUNT"] = (Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven));
                            f["TH_TAXCODE"] = cmbTAX.Text.Trim();
                            f["TH_TAXPER"] = vat;
                            f["TH_TAXAMT"] = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                            f["TH_NONTAXAMT"] = Math.Round(nontax, 2, MidpointRounding.ToEven);
                            f["TH_TAX"] = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                            f["TH_SGSTPER"] = vat1;
                            f["TH_SGSTAMT"] = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                            f["TH_CGSTPER"] = vat2;
                            f["TH_CGSTAMT"] = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                            f["TH_CESSPER"] = cessper;
                            f["TH_CESSAMT"] = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                            // Only one text column is cleared here, where grid writes clear two.
                            f["TH_TripTYPE"] = "";
                            // The row joins the table only at this step; before it, the values set
                            // above are not part of the table.
                            dw.Rows.Add(f);

                        }
                    } else {
                        if (!String.IsNullOrEmpty(txtQUANTITY.Text.Trim()) && !String.IsNullOrEmpty(txtPURCOST.Text.Trim())) {
                            txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                        } else {
                            txtAMOUNT.Text = "0.00";
                        }
                        total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                        gettt = 0;
                        calTaxAmt = 0; nontax = 0;
                        calVAT = 0.00;
                        calVAT1 = 0;
                        calVAT2 = 0;
                        if (cumtype == "Percentage") {
                            if (taxon == "On Value") {
                                if (stax == "Extra") {
                                    calTaxAmt = total;
                                    calVAT = total * vat / 100;
                                    cessamt = (total * cessper / 100);
                                }
                                if (stax == "Inclusive") {
                                    calTaxAmt = (total / ((100 + vat + cessper)) * 100);
                                    calVAT = (calTaxAmt * vat / 100);
                                    cessamt = (calTaxAmt * cessper / 100);
                                }
                            }
                            if (taxon == "On Discounted Value") {
                                if (stax == "Extra") {
                                    calTaxAmt = (total - caldiscount);
                                    calVAT = (calTaxAmt * vat / 100);
                                    cessamt = (calTaxAmt * cessper / 100);
                                }
                                if (stax == "Inclusive") {
                                    gettt = (total - caldiscount);
                                    calTaxAmt = (gettt / ((100 + vat + cessper)) * 100);
                                    calVAT = (calTaxAmt * vat / 100);
                                    cessamt = (calTaxAmt * cessper / 100);
                                }
                            }
                            if (taxon == "On Tax") {
                                if (taxon1 == "On Value") {
                                    if (stax == "Extra") {
                                        calTaxAmt = total;
                                        calVAT1 = (calTaxAmt * vat1 / 100);
                                        calVAT2 = (calTaxAmt * vat2 / 100);
                                        cessamt = (calTaxAmt * cessper / 100);
                                        calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                    }
                                    if (stax == "Inclusive") {
                                        calTaxAmt = total / ((100 + vat + cessper)) * 100;
                                        calVAT = (calTaxAmt * vat / 100);
                                        calVAT1 = (calTaxAmt * vat1 / 100);
                                        calVAT2 = (calTaxAmt * vat2 / 100);
                                        cessamt = (calTaxAmt * cessper / 100);
                                    }
                                }
                                if (taxon1 == "On Discounted Value") {
                                    if (stax == "Extra") {
                                        calTaxAmt = (total - caldiscount);
                                        calVAT1 = (calTaxAmt * vat1 / 100);
                                        calVAT2 = (calTaxAmt * vat2 / 100);
                                        cessamt = (calTaxAmt * cessper / 100);
                                        calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                    }
                                    if (stax == "Inclusive") {
                                        gettt = (total - caldiscount);
                                        calTaxAmt = (gettt / ((100 + vat + cessper))) * 100;
                                        calVAT1 = (calTaxAmt * vat1 / 100);
                                        calVAT2 = (calTaxAmt * vat2 / 100);
                                        calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                        calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                        cessamt = (calTaxAmt * cessper / 100);
                                    }
                                }
                            }
                        }
                        if (stax == "Inclusive") {
                            value = calTaxAmt + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");
                        } else {
                            value = (total - caldiscount) + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");
                        }
                        Convert.ToDouble(subvalue1);
                        if (Structaxtype.Equals("T-Taxable")) {
                            nontax = 0;
                        }
                        if (Structaxtype.Equals("N-NonTaxable")) {
                            nontax = calTaxAmt;
                            calTaxAmt = 0;
                        }
                        // Cells are written through the grid even when it is bound. Column 2 is
                        // left alone, since it already matched.
                        dgvITEM[3, prowindex].Value = txtHSNSAC.Text.Trim();
                        dgvITEM[4, prowindex].Value = txtQUANTITY.Text.Trim();
                        // A blank unit is written blank here, with no "No" in its place.
                        dgvITEM[5, prowindex].Value = cmbUOM.Text.Trim();
                        dgvITEM[6, prowindex].Value = txtPURCOST.Text.Trim();
                        dgvITEM[7, prowindex].Value = discper;
                        dgvITEM[8, prowindex].Value = caldiscount;
                        dgvITEM[9, prowindex].Value = (Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven));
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
                        dgvITEM[21, prowindex].Value = "";
                        dgvITEM[22, prowindex].Value = "";
                    }
                }

            } catch (Exception em) {
                // Any exception from parsing, indexing or a missing column ends the method here
                // and shows its message. Changes made before the exception, such as txtAMOUNT or
                // cells already written, stay in place.
                MessageBox.Show(em.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
