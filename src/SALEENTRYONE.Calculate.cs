/*
 * Computes the figures for one trip line (quantity or amount, discount, taxable and non-taxable
 * base, tax split into two parts, and cess) and writes them into dgvITEM or into the DataTable
 * behind it. Inputs come from the entry boxes plus form fields such as cumtype, taxon, taxon1,
 * stax, vat, vat1, vat2, cessper, discper, caldiscount and Structaxtype, which must already be set
 * when GETCALCULATE runs. It first scans the grid for a matching row, leaving its index in
 * prowindex, then takes one of four write paths. Intermediate results live in fields, so after the
 * call they still hold the last line's figures.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class SALEENTRYONE : Form
    {
        /// <summary>
        /// Works out the figures for one trip line from the entry fields and the tax settings held
        /// in class fields, then writes them to dgvITEM. When rbtnNEW is checked, or the grid has
        /// no DataSource, rows go straight into the grid. Otherwise a new line goes into the bound
        /// DataTable, and the grid shows it through the binding. A line that matches one already in
        /// the grid is updated in place rather than added again.
        /// </summary>
        private void GETCALCULATE()
        {
            // Any exception from here on (a non-numeric text box, a missing DataTable column, a
            // null table) shows only its message. Cells written before the failure keep their new
            // values.
            try
            {
                // maxSNO is used only by the three add paths. On an update it stays 0, and column
                // 1 is not touched.
                int maxSNO = 0;
                cessamt = 0.00;
                // -1 means no matching line. A caller can read this field after the call to tell
                // an update from an add.
                prowindex = -1;
                // A row matches only when vehicle, particular, MRP and rate (both compared at two
                // decimals), trip type (column 21) and remark (column 23) all agree. If several
                // rows match, the last one wins, because the loop never breaks.
                foreach (DataGridViewRow cRow in dgvITEM.Rows)
                {
                    // The grid side is read as FormattedValue, so a match is against the displayed
                    // text, compared exactly and case-sensitively. Only the text box side is
                    // trimmed, so a cell showing "AB 12 " does not match a typed "AB 12".
                    if (cRow.Cells[2].FormattedValue.ToString().Equals(txtVEHICLENO.Text.Trim()) && cRow.Cells[3].FormattedValue.ToString().Equals(txtPARTICULAR.Text.Trim()))
                    {
                        // MRP and rate are compared as numbers formatted to "0.00", so "12.5" and
                        // "12.50" count as the same line.
                        if (Convert.ToDouble(cRow.Cells[4].FormattedValue).ToString("0.00").Equals(Convert.ToDouble(txtMRP.Text.Trim()).ToString("0.00")))
                        {
                            if (Convert.ToDouble(cRow.Cells[5].FormattedValue).ToString("0.00").Equals(Convert.ToDouble(txtPURCOST.Text.Trim()).ToString("0.00")))
                            {
                                // particulartype is a form field, not a text box, so the trip type
                                // must already be set for the current particular. A row whose
                                // column 21 holds a different type counts as a separate line.
                                if (cRow.Cells[21].FormattedValue.ToString().Equals(particulartype))
                                {
                                    if (cRow.Cells[23].FormattedValue.ToString().Equals(txtERREMARK.Text.Trim()))
                                    {
                                        // This is the grid row index, which is what the later
                                        // writes through dgvITEM[col, prowindex] need.
                                        prowindex = cRow.Index;
                                    }
                                }
                            }
                        }
                    }
                }
                // The four branches below run the same calculation. They differ only in where the
                // result lands: an existing grid row, a new unbound grid row, or a new DataRow in
                // the bound table. Any change to the tax rules has to be made in all four.
                if (rbtnNEW.Checked)
                {
                    // New mode with a match: the existing row is recalculated from the current
                    // entry fields and overwritten. Its old quantity and amount are replaced, not
                    // added to.
                    if (prowindex != -1)
                    {
                        // Amount takes priority. If the user typed an amount, quantity is derived
                        // from it. Only when amount is blank is amount derived from quantity.
                        // Example: amount 250 at rate 12.5 gives quantity "20.00". Quantity 3 at
                        // rate 150 gives amount "450.00".
                        if (string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                        {
                            // With amount blank and either quantity or rate blank, amount is set
                            // to "0.00" and quantity is left as typed, so the line is computed on
                            // zero.
                            if (!string.IsNullOrEmpty(txtQUANTITY.Text.Trim()) && !string.IsNullOrEmpty(txtPURCOST.Text.Trim()))
                            {
                                // Example: quantity 3.5 at rate 40 gives "140.00". Both texts must
                                // parse as doubles under the current culture, or the catch takes
                                // over.
                                txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                            else
                            {
                                txtAMOUNT.Text = "0.00";
                            }
                        }
                        else
                        {
                            // Here the amount is already known to be non-empty, so only the rate
                            // decides. A rate of 0 does not throw, because double division gives
                            // an infinite or NaN quotient, and that text goes into quantity.
                            // Example: amount 100 at rate 3 gives "33.33", so quantity times rate
                            // no longer equals the amount exactly.
                            if (!string.IsNullOrEmpty(txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                            {
                                txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                            else
                            {
                                // A blank rate with a typed amount zeroes the quantity, but all
                                // tax figures are still computed from the typed amount.
                                txtQUANTITY.Text = "0.00";
                            }
                        }

                        // These running fields are reset before each calculation so nothing
                        // carries over from the previous line. cessamt is reset at the start of the
                        // method and gets a value only inside the "Percentage" branches.
                        total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                        // gettt is read only in the "Inclusive" cases of "On Discounted Value",
                        // and each of those sets it first.
                        gettt = 0.00;
                        calTaxAmt = 0.00;
                        nontax = 0.00;
                        // nontax is set only by the "N-NonTaxable" step, which runs after the line
                        // value is built.
                        calVAT = 0.00;
                        calVAT1 = 0.00;
                        // calVAT1 and calVAT2 are filled only under "On Tax". For every other
                        // taxon they stay 0, so columns 16 and 18 show 0 while column 14 carries
                        // the whole tax.
                        calVAT2 = 0.00;

                        // Other cumtype values leave the base, tax and cess figures at the values
                        // set just above. The line is then written with zero base and zero tax.
                        if (cumtype == "Percentage")
                        {
                            // With "On Value" the discount plays no part in the tax base, but
                            // under "Extra" it is still subtracted when the line value is built
                            // below. Example: amount 100, discount 10, vat 18 gives tax 18 on 100
                            // and value 90 + 18 = 108.
                            if (taxon == "On Value")
                            {
                                // "Extra" means tax is added on top of the amount. Example: amount
                                // 100 at vat 18 gives tax 18, and the line value becomes 118.
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total;
                                    // Tax and cess stay unrounded in the fields and are rounded
                                    // only when written. Example: amount 99.99 at vat 5 gives
                                    // 4.9995, written as 5.00. Amount 200 at cessper 1 gives cess
                                    // 2.
                                    calVAT = (total * vat) / 100;
                                    cessamt = (total * cessper) / 100;
                                }
                                // "Inclusive" means the amount already holds tax and cess, so the
                                // base is extracted by dividing by (100 + vat + cessper). Example:
                                // amount 118, vat 18, cess 0 gives base 100 and tax 18.
                                if (stax == "Inclusive")
                                {
                                    // With cess, the same division strips both rates at once.
                                    // Example: amount 122, vat 18, cessper 4 gives base 100, tax
                                    // 18 and cess 4.
                                    calTaxAmt = (total / (100 + vat + cessper) * 100);
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                            }
                            // Same as "On Value", except the trade discount caldiscount is taken
                            // off the amount before tax is worked out.
                            if (taxon == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    // Example: amount 100, discount 10, vat 18 gives base 90, tax
                                    // 16.20 and line value 90 + 16.20 = 106.20.
                                    calTaxAmt = total - caldiscount;
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                                if (stax == "Inclusive")
                                {
                                    // Example: amount 128, discount 10, vat 18 gives gettt 118,
                                    // base 100 and tax 18.
                                    gettt = total - caldiscount;
                                    calTaxAmt = (gettt / (100 + vat + cessper) * 100);
                                    calVAT = (calTaxAmt * vat) / 100;
                                    // Tax and cess are both taken on the extracted base, so base
                                    // plus tax plus cess equals gettt. Example: amount 520,
                                    // discount 10, vat 2, cessper 0 gives gettt 510, base 500 and
                                    // tax 10.
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                            }
                            // "On Tax" splits the tax into two parts, vat1 and vat2, each worked
                            // out on the same base. The combined tax is the sum of the two parts
                            // after each is rounded to two decimals. This keeps the stored total
                            // equal to the sum of the two stored parts.
                            if (taxon == "On Tax")
                            {
                                // If taxon1 is neither "On Value" nor "On Discounted Value", or
                                // stax is neither "Extra" nor "Inclusive", the "On Tax" branch
                                // sets nothing, and base, parts and cess all stay 0.
                                if (taxon1 == "On Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total;
                                        // Example: base 100, vat1 9, vat2 9, cessper 1 gives parts
                                        // 9 and 9, cess 1 and combined tax 18. With no discount
                                        // the line value is 100 + 18 + 1 = 119.
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                        // Each part is rounded before adding so the total never
                                        // differs from the two displayed part amounts by a cent.
                                        // Example: base 100 at 9 and 9 gives 9.00 + 9.00 = 18.00.
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        // The divisor uses vat, not vat1 + vat2. The extraction
                                        // depends on vat holding the combined rate for this split
                                        // to add up.
                                        calTaxAmt = (total / (100 + vat + cessper) * 100);
                                        // Here calVAT is taken straight from vat and is not
                                        // rebuilt from the two parts. Example: amount 118, vat 18,
                                        // vat1 9, vat2 9 and no cess gives base 100, tax 18 and
                                        // parts 9 and 9.
                                        calVAT = (calTaxAmt * vat) / 100;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        // Cess uses the same extracted base as the parts. Example:
                                        // amount 122, vat 18, vat1 9, vat2 9, cessper 4 gives base
                                        // 100, parts 9 each and cess 4.
                                        cessamt = (calTaxAmt * cessper) / 100;
                                    }
                                }
                                if (taxon1 == "On Discounted Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        // Example: amount 200, discount 20, vat1 6, vat2 6 gives
                                        // base 180, parts 10.80 each and combined tax 21.60. The
                                        // line value is 180 + 21.60 = 201.60.
                                        calTaxAmt = total - caldiscount;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        // gettt is the discounted amount that the inclusive split
                                        // starts from. The first base computed from it serves only
                                        // to work out the two parts, and is replaced two lines
                                        // below.
                                        gettt = total - caldiscount;
                                        calTaxAmt = (gettt / (100 + vat + cessper) * 100);
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        // The base is recomputed as the rounded discounted amount
                                        // minus the two rounded tax parts, less its cess share, so
                                        // base plus tax and cess equals the amount to the cent. Example: 1000 at 9 and 9
                                        // gives base 847.457..., each part 76.271... rounded to
                                        // 76.27. Base becomes 1000 - 152.54 = 847.46.
                                        calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        // Cess here is taken on the adjusted base from the line
                                        // above, so the step before must stay ahead of it.
                                        cessamt = (calTaxAmt * cessper) / 100;
                                    }
                                }
                            }
                        }

                        // For "Inclusive" the line value is rebuilt from its parts. For any other
                        // stax value it is the discounted amount plus tax and cess.
                        if (stax == "Inclusive")
                        {
                            // Base, tax and cess add back to the amount the base was extracted
                            // from. So the value is total under "On Value" and total - caldiscount
                            // under "On Discounted Value". Example: amount 128, discount 10, vat
                            // 18 gives value 118.
                            value = calTaxAmt + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");
                        }
                        else
                        {
                            // Here the discount always comes off, even when tax was worked out on
                            // the full amount. Example: "On Discounted Value" with amount 500,
                            // discount 50, vat 12 gives base 450, tax 54, value 504 and subvalue1
                            // "504.00".
                            value = (total - caldiscount) + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");
                        }
                        Convert.ToDouble(subvalue1);
                        // "N-NonTaxable" moves the computed base into nontax and zeroes the
                        // taxable base. Tax and cess amounts are still written as computed. Any
                        // other Structaxtype leaves the base taxable.
                        if (Structaxtype.Equals("T-Taxable"))
                        {
                            // nontax is already 0 from the reset above, so "T-Taxable" changes
                            // nothing.
                            nontax = 0.00;
                        }
                        // Example: base 100 and tax 18 under "N-NonTaxable" write gross 100,
                        // taxable 0, non-taxable 100 and tax 18 in columns 9, 12, 13 and 14. This
                        // runs after value is built, so the line value does not change.
                        if (Structaxtype.Equals("N-NonTaxable"))
                        {
                            nontax = calTaxAmt;
                            calTaxAmt = 0.00;
                        }

                        // Columns 1, 2, 3, 21 and 23 are not rewritten on update. Columns 2, 3, 21
                        // and 23 are the match keys, so the row keeps its serial number and
                        // identity.
                        dgvITEM[4, prowindex].Value = txtMRP.Text.Trim();
                        dgvITEM[5, prowindex].Value = txtPURCOST.Text.Trim();
                        dgvITEM[6, prowindex].Value = txtQUANTITY.Text.Trim();
                        // discper and caldiscount are written unrounded, exactly as the fields
                        // hold them. This method reads caldiscount but never sets either one.
                        dgvITEM[7, prowindex].Value = discper;
                        dgvITEM[8, prowindex].Value = caldiscount;
                        // Gross is taxable plus non-taxable. Only one of them is non-zero after
                        // the step above, so gross equals the base in both cases.
                        dgvITEM[9, prowindex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven);
                        // Column 10 takes the tax combo's display text and column 11 the combined
                        // rate vat, as a raw percentage such as 18. Columns 15 and 17 take vat1
                        // and vat2 the same way.
                        dgvITEM[10, prowindex].Value = cmbTAX.Text.Trim();
                        dgvITEM[11, prowindex].Value = vat;
                        // Every amount is rounded with MidpointRounding.ToEven, so an exact half
                        // cent goes to the even digit. For example, 0.125 rounds to 0.12, not
                        // 0.13.
                        dgvITEM[12, prowindex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        // Column 12 holds the taxable base and column 14 the tax. Column 13 is
                        // non-zero only under "N-NonTaxable".
                        dgvITEM[13, prowindex].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        dgvITEM[14, prowindex].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                        dgvITEM[15, prowindex].Value = vat1;
                        dgvITEM[16, prowindex].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                        dgvITEM[17, prowindex].Value = vat2;
                        dgvITEM[18, prowindex].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                        // cessper goes into column 19 as the raw rate, next to the rounded cess
                        // amount in column 20.
                        dgvITEM[19, prowindex].Value = cessper;
                        dgvITEM[20, prowindex].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                        // Column 22 is refreshed from particularuom even on update. Column 21, the
                        // trip type key, keeps its old value, which equals particulartype anyway
                        // because the row matched on it.
                        dgvITEM[22, prowindex].Value = particularuom;
                    }
                    else
                    {
                        // The serial number is one more than the highest value in column 1, not
                        // one more than the row count, so deleting rows never reuses a number
                        // already lower in the grid. A row whose column 1 is null counts as 0. An
                        // empty grid starts at 1.
                        if (dgvITEM.Rows.Count > 0)
                        {
                            // Max over an empty sequence throws InvalidOperationException, which
                            // is why the count is checked first. Example: serials 1, 2 and 5 give
                            // 6. A column 1 cell holding non-numeric text makes Convert.ToInt32
                            // throw before anything is computed.
                            maxSNO = dgvITEM.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[1].Value));
                            maxSNO = maxSNO + 1;
                        }
                        else
                        {
                            maxSNO = 1;
                        }
                        // Same derivation as in the update path. Example: quantity 4 at rate 37.5
                        // with amount blank gives amount "150.00".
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
                        else
                        {
                            if (!string.IsNullOrEmpty(txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                            {
                                // Example: amount 75 at rate 0.5 gives quantity "150.00".
                                txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                            else
                            {
                                txtQUANTITY.Text = "0.00";
                            }
                        }

                        // txtAMOUNT is never empty here, but non-numeric text still throws. The
                        // grid row is added only after every figure is worked out, so a failure in
                        // the calculation adds no half-filled row, though txtAMOUNT or txtQUANTITY
                        // may already show derived text.
                        total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                        gettt = 0.00;
                        calTaxAmt = 0.00;
                        nontax = 0.00;
                        calVAT = 0.00;
                        calVAT1 = 0.00;
                        calVAT2 = 0.00;

                        if (cumtype == "Percentage")
                        {
                            if (taxon == "On Value")
                            {
                                if (stax == "Extra")
                                {
                                    // Example: amount 40 at vat 12.5 under "Extra" gives tax 5,
                                    // and a line value of 45 when there is no discount.
                                    calTaxAmt = total;
                                    calVAT = (total * vat) / 100;
                                    cessamt = (total * cessper) / 100;
                                }
                                if (stax == "Inclusive")
                                {
                                    // Example: amount 105 at vat 5 with no cess gives base 100 and
                                    // tax 5.
                                    calTaxAmt = (total / (100 + vat + cessper) * 100);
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
                                    // A zero rate leaves the base equal to the discounted amount.
                                    // Example: amount 220, discount 20, vat 0, cessper 0 gives
                                    // gettt 200, base 200 and no tax.
                                    gettt = total - caldiscount;
                                    calTaxAmt = (gettt / (100 + vat + cessper) * 100);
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
                                        // The combined tax is the sum of the rounded parts, so it
                                        // can differ from vat applied to the base. Example: base
                                        // 10.05 at 5 and 5 gives parts of 0.5025, each rounded to
                                        // 0.50, so tax is 1.00 against 1.005 unrounded.
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        calTaxAmt = (total / (100 + vat + cessper) * 100);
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
                                        calTaxAmt = (gettt / (100 + vat + cessper) * 100);
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        // Example with cess: discounted amount 1000, vat 18, vat1
                                        // 9, vat2 9, cessper 2 gives a first base of 833.33...,
                                        // parts 75 each, then base (1000 - 150) × 100 / 102 =
                                        // 833.33... and cess 16.67. Base, tax and cess add back to
                                        // 1000.
                                        calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        cessamt = (calTaxAmt * cessper) / 100;
                                    }
                                }
                            }
                        }

                        if (stax == "Inclusive")
                        {
                            // value and subvalue1 are not written to any grid column. After the
                            // call they remain in the form fields.
                            value = calTaxAmt + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");
                        }
                        else
                        {
                            value = (total - caldiscount) + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");
                        }
                        Convert.ToDouble(subvalue1);
                        if (Structaxtype.Equals("T-Taxable"))
                        {
                            nontax = 0.00;
                        }
                        if (Structaxtype.Equals("N-NonTaxable"))
                        {
                            nontax = calTaxAmt;
                            calTaxAmt = 0.00;
                        }

                        // Rows.Add on the grid itself is only valid while the grid has no
                        // DataSource. This branch is reached only when rbtnNEW is checked and
                        // nothing matched.
                        dgvITEM.Rows.Add();
                        // The added row is the last one, so its index is Count - 1. This assumes
                        // the grid has no new-row placeholder after it.
                        row = dgvITEM.Rows.Count - 1;
                        // A new row fills every column, including the match keys 2, 3, 21 and 23
                        // that the update path leaves alone.
                        dgvITEM[1, row].Value = maxSNO;
                        // Vehicle and particular are stored trimmed, in the same form the scan at
                        // the top compares against.
                        dgvITEM[2, row].Value = txtVEHICLENO.Text.Trim();
                        dgvITEM[3, row].Value = txtPARTICULAR.Text.Trim();
                        // MRP and rate are stored as text, while the computed figures are stored
                        // as doubles. A later scan parses MRP and rate back from these cells.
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
                        // The cess amount is rounded only here. The cessamt field itself keeps the
                        // unrounded figure.
                        dgvITEM[20, row].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                        dgvITEM[21, row].Value = particulartype;
                        dgvITEM[22, row].Value = particularuom;
                        // The remark is stored trimmed, and a later call matches it against the
                        // trimmed remark box.
                        dgvITEM[23, row].Value = txtERREMARK.Text.Trim();
                    }
                }
                else
                {
                    // When not in new mode, rows may be written to the grid directly only if it is
                    // unbound or an existing row is being updated. Adding to a bound grid has to
                    // go through its DataTable in the final branch.
                    if (dgvITEM.DataSource == null || prowindex != -1)
                    {
                        // In this branch no row matched and the grid is unbound, so a fresh grid
                        // row is added, the same as in new mode.
                        if (prowindex == -1)
                        {
                            // Unbound grid and no match: serials continue from the highest value
                            // in column 1. Example: an unbound grid left with serials 2 and 3
                            // after row 1 was deleted gives 4.
                            if (dgvITEM.Rows.Count > 0)
                            {
                                maxSNO = dgvITEM.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[1].Value));
                                maxSNO = maxSNO + 1;
                            }
                            else
                            {
                                maxSNO = 1;
                            }
                            // Example: amount typed as 90 at rate 45 sets quantity to "2.00",
                            // overwriting whatever quantity was typed.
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
                            else
                            {
                                if (!string.IsNullOrEmpty(txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                                {
                                    // Example: amount 100 with a blank rate sets quantity to
                                    // "0.00" rather than keeping the typed quantity.
                                    txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                                }
                                else
                                {
                                    txtQUANTITY.Text = "0.00";
                                }
                            }

                            total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                            gettt = 0.00;
                            calTaxAmt = 0.00;
                            nontax = 0.00;
                            calVAT = 0.00;
                            calVAT1 = 0.00;
                            calVAT2 = 0.00;

                            // This calculation has to stay in step with the new-mode branches.
                            // Example: "On Value" with "Inclusive", amount 59 and vat 18 gives
                            // base 50 and tax 9.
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
                                        // Example: amount 112 at vat 12 with no cess gives base
                                        // 100 and tax 12.
                                        calTaxAmt = (total / (100 + vat + cessper) * 100);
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
                                        calTaxAmt = (gettt / (100 + vat + cessper) * 100);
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
                                            // Example: base 250 at vat1 2.5 and vat2 2.5 gives
                                            // 6.25 twice and combined tax 12.50.
                                            calTaxAmt = total;
                                            calVAT1 = (calTaxAmt * vat1) / 100;
                                            calVAT2 = (calTaxAmt * vat2) / 100;
                                            cessamt = (calTaxAmt * cessper) / 100;
                                            calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        }
                                        if (stax == "Inclusive")
                                        {
                                            calTaxAmt = (total / (100 + vat + cessper) * 100);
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
                                            calTaxAmt = (gettt / (100 + vat + cessper) * 100);
                                            calVAT1 = (calTaxAmt * vat1) / 100;
                                            calVAT2 = (calTaxAmt * vat2) / 100;
                                            calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                            calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                            cessamt = (calTaxAmt * cessper) / 100;
                                        }
                                    }
                                }
                            }

                            // Example for a stax other than "Inclusive": amount 150, no discount,
                            // tax 27 and no cess give value 177 and subvalue1 "177.00".
                            if (stax == "Inclusive")
                            {
                                value = calTaxAmt + calVAT + cessamt;
                                subvalue1 = value.ToString("0.00");
                            }
                            else
                            {
                                value = (total - caldiscount) + calVAT + cessamt;
                                subvalue1 = value.ToString("0.00");
                            }
                            Convert.ToDouble(subvalue1);
                            if (Structaxtype.Equals("T-Taxable"))
                            {
                                nontax = 0.00;
                            }
                            if (Structaxtype.Equals("N-NonTaxable"))
                            {
                                nontax = calTaxAmt;
                                calTaxAmt = 0.00;
                            }

                            dgvITEM.Rows.Add();
                            row = dgvITEM.Rows.Count - 1;
                            // maxSNO is written as an int, unlike MRP, rate and quantity, which go
                            // in as text.
                            dgvITEM[1, row].Value = maxSNO;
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
                            dgvITEM[23, row].Value = txtERREMARK.Text.Trim();
                        }
                        else
                        {
                            // A matching row was found, so its cells are updated in place. This
                            // works whether or not the grid is bound, because only cell values
                            // change.
                            if (string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                            {
                                // On update the old cell values play no part. With amount blank,
                                // the amount is rebuilt from the typed quantity; with an amount
                                // typed, the quantity is rebuilt. Example: quantity 10 at rate 12
                                // gives amount "120.00".
                                if (!string.IsNullOrEmpty(txtQUANTITY.Text.Trim()) && !string.IsNullOrEmpty(txtPURCOST.Text.Trim()))
                                {
                                    txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                                }
                                else
                                {
                                    // A blank quantity or rate here sets the amount to "0.00". The
                                    // matching row is then overwritten with zero figures rather
                                    // than left as it was.
                                    txtAMOUNT.Text = "0.00";
                                }
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                                {
                                    txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                                }
                                else
                                {
                                    txtQUANTITY.Text = "0.00";
                                }
                            }

                            total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                            gettt = 0.00;
                            calTaxAmt = 0.00;
                            nontax = 0.00;
                            calVAT = 0.00;
                            calVAT1 = 0.00;
                            calVAT2 = 0.00;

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
                                        // Example: amount 236 at vat 18 with cessper 0 gives base
                                        // 200 and tax 36.
                                        calTaxAmt = (total / (100 + vat + cessper) * 100);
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
                                        calTaxAmt = (gettt / (100 + vat + cessper) * 100);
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
                                            calTaxAmt = (total / (100 + vat + cessper) * 100);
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
                                            calTaxAmt = (gettt / (100 + vat + cessper) * 100);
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
                                value = (total - caldiscount) + calVAT + cessamt;
                                subvalue1 = value.ToString("0.00");
                            }
                            Convert.ToDouble(subvalue1);
                            if (Structaxtype.Equals("T-Taxable"))
                            {
                                nontax = 0.00;
                            }
                            if (Structaxtype.Equals("N-NonTaxable"))
                            {
                                nontax = calTaxAmt;
                                calTaxAmt = 0.00;
                            }

                            dgvITEM[4, prowindex].Value = txtMRP.Text.Trim();
                            dgvITEM[5, prowindex].Value = txtPURCOST.Text.Trim();
                            // Quantity is written from the text box, which the derivation above
                            // may just have replaced.
                            dgvITEM[6, prowindex].Value = txtQUANTITY.Text.Trim();
                            dgvITEM[7, prowindex].Value = discper;
                            dgvITEM[8, prowindex].Value = caldiscount;
                            // Example: base 100 under "T-Taxable" writes gross 100 and non-taxable
                            // 0. Under "N-NonTaxable" gross stays 100, but the base moves to
                            // column 13.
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
                        // The grid is bound and nothing matched, so the line is added as a
                        // DataRow. The grid picks it up through the binding.
                        if (dgvITEM.Rows.Count > 0)
                        {
                            // The serial is read from grid column 1, as in the other paths, and
                            // stored in TH_SNO for the new DataRow. Example: rows numbered 1 to 3
                            // give 4.
                            maxSNO = dgvITEM.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[1].Value));
                            maxSNO = maxSNO + 1;
                        }
                        else
                        {
                            maxSNO = 1;
                        }
                        // Example: amount blank, quantity 2.5 at rate 80 gives amount "200.00".
                        if (string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                        {
                            if (!string.IsNullOrEmpty(txtQUANTITY.Text.Trim()) && !string.IsNullOrEmpty(txtPURCOST.Text.Trim()))
                            {
                                txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                            else
                            {
                                // Amount is set to "0.00", but a blank quantity stays blank and is
                                // later assigned to TH_QUANTITY as an empty string.
                                txtAMOUNT.Text = "0.00";
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                            {
                                txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                            else
                            {
                                txtQUANTITY.Text = "0.00";
                            }
                        }

                        // total is read back from the text just formatted, so a derived amount is
                        // already rounded to two decimals. Quantity 1.333 at rate 3 gives "4.00",
                        // not 3.999. Non-numeric typed text throws here, before the DataRow is
                        // created.
                        total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                        gettt = 0.00;
                        calTaxAmt = 0.00;
                        nontax = 0.00;
                        calVAT = 0.00;
                        calVAT1 = 0.00;
                        calVAT2 = 0.00;

                        // The result depends on cumtype, taxon, taxon1 and stax matching these
                        // exact strings, including case and spacing. A value such as "extra"
                        // leaves base, tax and cess at 0.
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
                                    calTaxAmt = (total / (100 + vat + cessper) * 100);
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
                                    calTaxAmt = (gettt / (100 + vat + cessper) * 100);
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                            }
                            // Example: amount 1180 under "On Tax" with taxon1 "On Value",
                            // "Inclusive", vat 18, vat1 9 and vat2 9 gives base 1000, tax 180 and
                            // parts of 90 each.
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
                                        calTaxAmt = (total / (100 + vat + cessper) * 100);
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
                                        // Example: amount 300, discount 50, vat1 14, vat2 14 gives
                                        // base 250, parts of 35 each and tax 70.
                                        calTaxAmt = total - caldiscount;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        gettt = total - caldiscount;
                                        calTaxAmt = (gettt / (100 + vat + cessper) * 100);
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        // With no cess, the base is simply the rounded discounted
                                        // amount minus the two rounded parts. Example: discounted
                                        // amount 59, vat 18, vat1 9, vat2 9 gives parts of 4.50
                                        // each and base 50.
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
                            value = (total - caldiscount) + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");
                        }
                        Convert.ToDouble(subvalue1);
                        if (Structaxtype.Equals("T-Taxable"))
                        {
                            nontax = 0.00;
                        }
                        if (Structaxtype.Equals("N-NonTaxable"))
                        {
                            nontax = calTaxAmt;
                            calTaxAmt = 0.00;
                        }

                        // The cast gives null if the DataSource is not a DataTable. NewRow would
                        // then throw, and the catch block reports it.
                        DataTable dt = dgvITEM.DataSource as DataTable;
                        // NewRow only creates a detached row with the table's schema and defaults.
                        // The row is not part of the table until the Rows.Add below.
                        DataRow dgvDRow = dt.NewRow();
                        // Column names must match the bound table's schema. TH_SGSTPER/AMT take
                        // vat1 and calVAT1, and TH_CGSTPER/AMT take vat2 and calVAT2, in the same
                        // order as grid columns 15 to 18.
                        dgvDRow["TH_SNO"] = maxSNO;
                        // Vehicle and particular are stored trimmed, the same way the scan at the
                        // top trims the boxes before comparing.
                        dgvDRow["TH_VEHICLENO"] = txtVEHICLENO.Text.Trim();
                        dgvDRow["TH_PARTICULAR"] = txtPARTICULAR.Text.Trim();
                        // MRP, rate and quantity are stored as the trimmed text. The DataTable
                        // converts them to its column types when the values are assigned.
                        dgvDRow["TH_MRP"] = txtMRP.Text.Trim();
                        dgvDRow["TH_RATE"] = txtPURCOST.Text.Trim();
                        dgvDRow["TH_QUANTITY"] = txtQUANTITY.Text.Trim();
                        // TH_DISCAMT gets the same caldiscount that was taken off the base above,
                        // unrounded.
                        dgvDRow["TH_DISCPER"] = discper;
                        dgvDRow["TH_DISCAMT"] = caldiscount;
                        dgvDRow["TH_GROSSAMOUNT"] = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven);
                        dgvDRow["TH_TAXCODE"] = cmbTAX.Text.Trim();
                        dgvDRow["TH_TAXPER"] = vat;
                        // TH_TAXAMT carries the taxable base, not the tax. The tax itself goes to
                        // TH_TAX.
                        dgvDRow["TH_TAXAMT"] = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        dgvDRow["TH_NONTAXAMT"] = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        dgvDRow["TH_TAX"] = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                        dgvDRow["TH_SGSTPER"] = vat1;
                        dgvDRow["TH_SGSTAMT"] = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                        dgvDRow["TH_CGSTPER"] = vat2;
                        dgvDRow["TH_CGSTAMT"] = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                        dgvDRow["TH_CESSPER"] = cessper;
                        dgvDRow["TH_CESSAMT"] = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                        dgvDRow["TH_TripTYPE"] = particulartype;
                        dgvDRow["TH_UOM"] = particularuom;
                        dgvDRow["TH_ERTripRemark"] = txtERREMARK.Text.Trim();
                        // The row is added only after every column is set, so a failed assignment
                        // above leaves the table unchanged.
                        dt.Rows.Add(dgvDRow);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and not rethrown, so the caller cannot tell whether
                // the line was written.
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
