/*
 * Turns the entry fields of a machine hiring bill into one line of dgvBILL. It first looks for a
 * row with the same machine name, vehicle number and dates, then works out the taxable base, the
 * tax, its two parts and the cess from tax settings held in the form's fields, and finally
 * overwrites the matched row or adds a new one. A new line goes straight into the grid when it has
 * no data source and into the bound DataTable when it has one. The same calculation is repeated on
 * each of these paths.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class MACHINEHIRINGBILL : Form
    {
        /// <summary>
        /// Reads cumtype, taxon, taxon1, stax, Structaxtype, vat, vat1, vat2, cessper, discper and
        /// caldiscount as they stand and never sets them, so they must hold the current tax code
        /// and discount before the call. Its results stay in form fields such as quantity, total,
        /// calTaxAmt, calVAT, calVAT1, calVAT2, cessamt, nontax, value, subvalue1, row and
        /// prowindex as well as in the grid, so code reading those fields afterwards sees the last
        /// line calculated.
        /// </summary>
        void GETCALCULATE()
        {
            try
            {
                // prowindex stays -1 unless a row matches. The machine name is compared without
                // regard to case, the vehicle number exactly, and both dates, the cells' text parsed
                // with the current culture. If several rows match, the last one wins.
                prowindex = -1;
                // cessamt is cleared once here rather than on each path, and only the branches
                // that compute tax set it, so a tax mode no branch handles adds no cess.
                cessamt = 0;
                foreach (DataGridViewRow dr in dgvBILL.Rows)
                {
                    // FormattedValue is the text the grid shows, so matching goes by display text.
                    // The vehicle number uses string.Equals with its default ordinal comparison,
                    // so AB12 and ab12 are different vehicles, while machine names differing only
                    // in case still match.
                    if (dr.Cells[2].FormattedValue.ToString().Equals(txtMACHINENAME.Text.Trim(), StringComparison.OrdinalIgnoreCase) && dr.Cells[4].FormattedValue.ToString().Equals(txtVEHICLENO.Text.Trim()))
                    {
                        // Convert.ToDateTime throws on cell text that cannot be parsed.
                        // The catch at the end reports it, and the grid is left unchanged.
                        if (Convert.ToDateTime(dr.Cells[6].FormattedValue.ToString()).Equals(dateFrom.Value.Date))
                        {
                            // dateFrom.Value.Date and dateTo.Value.Date drop the time of day, so
                            // cell text that parses to midnight of the same day matches, while
                            // text carrying any other time never does.
                            if (Convert.ToDateTime(dr.Cells[7].FormattedValue.ToString()).Equals(dateTo.Value.Date))
                            {
                                // prowindex is the grid row index, the same index every overwrite
                                // below passes as dgvBILL[column, prowindex].
                                prowindex = dr.Index;
                            }
                        }
                    }
                }

                // With "new" selected, a line that matches an existing row overwrites that row
                // instead of adding a duplicate. Otherwise a new row is added.
                if (rbtnNEW.Checked == true)
                {
                    // Match found: only the editable columns are rewritten. The machine name,
                    // vehicle number and date columns stay as they were, because they are the
                    // match key.
                    if (prowindex != -1)
                    {
                        quantity = Convert.ToDouble(txtMONTH.Text.Trim());
                        rate = Convert.ToDouble(txtRATE.Text.Trim());
                        // For example, quantity 2 and rate 500 give total 1000; caldiscount is
                        // applied only in the branches below.
                        total = quantity * rate;
                        // Every computed amount is reset first, so a tax mode that no branch
                        // handles leaves the taxes at zero instead of carrying over the values
                        // from the previous line.
                        gettt = 0;
                        calTaxAmt = 0;
                        nontax = 0;
                        calVAT = 0;
                        calVAT1 = 0;
                        calVAT2 = 0;
                        // Only the "Percentage" type computes tax. For any other value, calTaxAmt,
                        // calVAT, calVAT1 and calVAT2 stay at the zero set above.
                        if (cumtype == "Percentage")
                        {
                            // On Value leaves caldiscount out of the base, so tax and cess are
                            // worked out on the full quantity times rate.
                            if (taxon == "On Value")
                            {
                                if (stax == "Extra")
                                {
                                    // For example, total 1000 with vat 18 and cessper 1 gives base
                                    // 1000, tax 180 and cess 10.
                                    calTaxAmt = total;
                                    calVAT = total * vat / 100;
                                    cessamt = total * cessper / 100;
                                }
                                if (stax == "Inclusive")
                                {
                                    // Tax-inclusive split: the entered amount is taken to already
                                    // hold tax and cess, so the base is total * 100 / (100 + vat +
                                    // cessper). For example, total 1180 with vat 18 and cess 0
                                    // gives a base of 1000 and tax of 180.
                                    calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                    // Tax and cess are taken on the split base, not on the entered
                                    // amount, so base plus tax plus cess gives back the total.
                                    calVAT = calTaxAmt * vat / 100;
                                    cessamt = calTaxAmt * cessper / 100;
                                }
                            }
                            // On Discounted Value takes caldiscount off total before any tax, so a
                            // larger discount lowers both the base and the tax.
                            if (taxon == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    // In the "Extra" case tax and cess are charged on the
                                    // discounted amount. For example, total 1000 with a discount
                                    // of 100 and vat 18 gives 900 taxable, 162 tax and a line
                                    // value of 1062.
                                    calTaxAmt = total - caldiscount;
                                    calVAT = calTaxAmt * vat / 100;
                                    cessamt = calTaxAmt * cessper / 100;
                                }
                                if (stax == "Inclusive")
                                {
                                    // gettt holds the discounted gross for the inclusive split; it
                                    // is zeroed with the other amounts above, so every other mode
                                    // leaves it at 0.
                                    gettt = total - caldiscount;
                                    // The discount comes off before the inclusive split, so the
                                    // tax is backed out of the discounted figure and not the
                                    // gross.
                                    calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                    calVAT = calTaxAmt * vat / 100;
                                    cessamt = calTaxAmt * cessper / 100;
                                }
                            }
                            // On Tax splits the tax into two parts at rates vat1 and vat2, and
                            // taxon1 chooses their base with the same meaning taxon has above. A
                            // taxon1 that is neither On Value nor On Discounted Value leaves every
                            // tax at the zero set before this branch.
                            if (taxon == "On Tax")
                            {
                                if (taxon1 == "On Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        // For example, total 333.33 with vat1 9 and vat2 9 gives
                                        // parts of 29.9997 each; each rounds to 30.00, so calVAT
                                        // is 60.00.
                                        calTaxAmt = total;
                                        calVAT1 = calTaxAmt * vat1 / 100;
                                        calVAT2 = calTaxAmt * vat2 / 100;
                                        cessamt = calTaxAmt * cessper / 100;
                                        // For the two-part tax, the line tax is the sum of the
                                        // parts after each is rounded to two places, so the stored
                                        // total always equals column 19 plus column 21.
                                        calVAT = Math.Round((calVAT1), 2, MidpointRounding.ToEven) + Math.Round((calVAT2), 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        // The split uses vat for the base and for calVAT, while
                                        // vat1 and vat2 only size the two parts, none of which is
                                        // rounded here. For example, total 1180 with vat 18, vat1
                                        // 9, vat2 9 and no cess gives base 1000, tax 180 and parts
                                        // of 90 each.
                                        calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                        calVAT = calTaxAmt * vat / 100;
                                        calVAT1 = calTaxAmt * vat1 / 100;
                                        calVAT2 = calTaxAmt * vat2 / 100;
                                        cessamt = calTaxAmt * cessper / 100;
                                    }
                                }
                                if (taxon1 == "On Discounted Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        // For example, total 1000 with caldiscount 100 and vat1
                                        // and vat2 of 9 gives base 900 and parts of 81 each, so
                                        // calVAT is 162.
                                        calTaxAmt = total - caldiscount;
                                        calVAT1 = calTaxAmt * vat1 / 100;
                                        calVAT2 = calTaxAmt * vat2 / 100;
                                        cessamt = calTaxAmt * cessper / 100;
                                        calVAT = Math.Round((calVAT1), 2, MidpointRounding.ToEven) + Math.Round((calVAT2), 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        // The base worked out next only sizes the two parts; the
                                        // longer line after them replaces it with the recomputed
                                        // base.
                                        gettt = total - caldiscount;
                                        calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                        calVAT1 = calTaxAmt * vat1 / 100;
                                        calVAT2 = calTaxAmt * vat2 / 100;
                                        // The taxable amount is recomputed as the rounded gross
                                        // less the two rounded tax parts, then less its cess
                                        // share, so taxable plus SGST plus CGST plus cess adds
                                        // back to the discounted total. For example, gettt 100,
                                        // vat 18, vat1 9, vat2 9 and no cess
                                        // gives 84.7457 taxable and 7.627 per part; the parts
                                        // round to 7.63 each, so the taxable becomes 100.00 -
                                        // 15.26 = 84.74.
                                        calTaxAmt = (Math.Round((gettt), 2, MidpointRounding.ToEven) - (Math.Round((calVAT1), 2, MidpointRounding.ToEven) + Math.Round((calVAT2), 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                        calVAT = Math.Round((calVAT1), 2, MidpointRounding.ToEven) + Math.Round((calVAT2), 2, MidpointRounding.ToEven);
                                        // Cess is taken on the recomputed base, so base plus cess
                                        // comes to the rounded discounted gross less the two
                                        // rounded parts.
                                        cessamt = calTaxAmt * cessper / 100;
                                    }
                                }
                            }
                        }
                        // In inclusive mode the value is rebuilt from its parts, so it equals the
                        // discounted total apart from rounding. In extra mode the tax and cess are
                        // added on top.
                        if (stax == "Inclusive")
                        {
                            // For example, base 1000, tax 180 and cess 0 give a value of 1180.00,
                            // the same as the amount entered.
                            value = calTaxAmt + calVAT + cessamt;
                            // The "0.00" format rounds the line value to two places using the
                            // current culture's decimal separator.
                            subvalue1 = value.ToString("0.00");

                        }
                        else
                        {
                            // For example, total 1000 with caldiscount 100, tax 162 and cess 9
                            // gives 1071.00: the discounted 900 plus tax and cess.
                            value = total - caldiscount + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");
                        }

                        double fvalue = Convert.ToDouble(subvalue1);

                        if (Structaxtype.Equals("T-Taxable"))
                        {
                            // If Structaxtype matches neither text, nontax is already 0 from the
                            // reset above and the line is kept as taxable. A null Structaxtype
                            // makes the Equals call throw, which the catch reports before any cell
                            // is written.
                            nontax = 0;
                        }
                        // For a non-taxable line the base moves from the taxable column to the
                        // non-taxable column. Column 13 sums both, so the gross shown is the same
                        // either way.
                        if (Structaxtype.Equals("N-NonTaxable"))
                        {
                            // For example, a base of 1000 puts 0 in column 15, 1000 in column 16
                            // and 1000 in column 13, while column 14 keeps the tax as calculated.
                            nontax = calTaxAmt;
                            calTaxAmt = 0;
                        }

                        // Only this row changes; no row is added and the others keep their order
                        // and values.
                        dgvBILL[3, prowindex].Value = txtDESCRIPTION.Text.Trim();
                        dgvBILL[5, prowindex].Value = txtVEHICLETYPE.Text.Trim();
                        dgvBILL[8, prowindex].Value = txtMONTH.Text.Trim();
                        dgvBILL[9, prowindex].Value = txtRATE.Text.Trim();
                        dgvBILL[10, prowindex].Value = cmbTAX.Text.Trim();
                        dgvBILL[11, prowindex].Value = discper;
                        // caldiscount goes in as it stands, without the two-place rounding the
                        // amount columns below get.
                        dgvBILL[12, prowindex].Value = caldiscount;
                        // Each stored amount is rounded to two places with banker's rounding, so
                        // an exact half goes to the even digit. For example, 0.125 becomes 0.12.
                        dgvBILL[13, prowindex].Value = Math.Round((calTaxAmt), 2, MidpointRounding.ToEven) + Math.Round((nontax), 2, MidpointRounding.ToEven);
                        dgvBILL[14, prowindex].Value = Math.Round((calVAT), 2, MidpointRounding.ToEven);
                        dgvBILL[15, prowindex].Value = Math.Round((calTaxAmt), 2, MidpointRounding.ToEven);
                        dgvBILL[16, prowindex].Value = Math.Round((nontax), 2, MidpointRounding.ToEven);
                        // The rates are stored unrounded next to the rounded amounts, so each row
                        // keeps the percentages it was worked out with.
                        dgvBILL[17, prowindex].Value = vat;
                        dgvBILL[18, prowindex].Value = vat1;
                        dgvBILL[19, prowindex].Value = Math.Round((calVAT1), 2, MidpointRounding.ToEven);
                        dgvBILL[20, prowindex].Value = vat2;
                        dgvBILL[21, prowindex].Value = Math.Round((calVAT2), 2, MidpointRounding.ToEven);
                        dgvBILL[22, prowindex].Value = cessper;
                        dgvBILL[23, prowindex].Value = Math.Round((cessamt), 2, MidpointRounding.ToEven);
                    }
                    else
                    {
                        // Same calculation as the overwrite path above. The copies in GETCALCULATE
                        // differ only in where the result is written, so a change to the tax rules
                        // has to be made in every one of them.
                        quantity = Convert.ToDouble(txtMONTH.Text.Trim());
                        rate = Convert.ToDouble(txtRATE.Text.Trim());
                        total = quantity * rate;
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
                                    calVAT = total * vat / 100;
                                    cessamt = total * cessper / 100;
                                }
                                if (stax == "Inclusive")
                                {
                                    // For example, total 1200 with vat 18 and cessper 2 gives base
                                    // 1000, tax 180 and cess 20, adding back to 1200.
                                    calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                    calVAT = calTaxAmt * vat / 100;
                                    cessamt = calTaxAmt * cessper / 100;
                                }
                            }
                            if (taxon == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    // With caldiscount 0 this gives the same figures as On Value.
                                    calTaxAmt = total - caldiscount;
                                    calVAT = calTaxAmt * vat / 100;
                                    cessamt = calTaxAmt * cessper / 100;
                                }
                                if (stax == "Inclusive")
                                {
                                    gettt = total - caldiscount;
                                    calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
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
                                        calTaxAmt = total;
                                        calVAT1 = calTaxAmt * vat1 / 100;
                                        calVAT2 = calTaxAmt * vat2 / 100;
                                        cessamt = calTaxAmt * cessper / 100;
                                        calVAT = Math.Round((calVAT1), 2, MidpointRounding.ToEven) + Math.Round((calVAT2), 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        // For example, total 1060 with vat 6, vat1 3, vat2 3 and
                                        // no cess gives base 1000, tax 60 and parts of 30 each.
                                        calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                        calVAT = calTaxAmt * vat / 100;
                                        calVAT1 = calTaxAmt * vat1 / 100;
                                        calVAT2 = calTaxAmt * vat2 / 100;
                                        cessamt = calTaxAmt * cessper / 100;
                                    }
                                }
                                if (taxon1 == "On Discounted Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        // For example, total 500 with caldiscount 50 and vat1 and
                                        // vat2 of 6 gives base 450 and parts of 27 each.
                                        calTaxAmt = total - caldiscount;
                                        calVAT1 = calTaxAmt * vat1 / 100;
                                        calVAT2 = calTaxAmt * vat2 / 100;
                                        cessamt = calTaxAmt * cessper / 100;
                                        calVAT = Math.Round((calVAT1), 2, MidpointRounding.ToEven) + Math.Round((calVAT2), 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        gettt = total - caldiscount;
                                        calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                        calVAT1 = calTaxAmt * vat1 / 100;
                                        calVAT2 = calTaxAmt * vat2 / 100;
                                        calTaxAmt = (Math.Round((gettt), 2, MidpointRounding.ToEven) - (Math.Round((calVAT1), 2, MidpointRounding.ToEven) + Math.Round((calVAT2), 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                        calVAT = Math.Round((calVAT1), 2, MidpointRounding.ToEven) + Math.Round((calVAT2), 2, MidpointRounding.ToEven);
                                        cessamt = calTaxAmt * cessper / 100;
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
                            value = total - caldiscount + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");
                        }

                        double fvalue = Convert.ToDouble(subvalue1);

                        if (Structaxtype.Equals("T-Taxable"))
                        {
                            nontax = 0;
                        }
                        if (Structaxtype.Equals("N-NonTaxable"))
                        {
                            nontax = calTaxAmt;
                            calTaxAmt = 0;
                        }

                        // Rows.Add appends at the end, so the new row is the last index. Columns 0
                        // and 1 are not filled here.
                        dgvBILL.Rows.Add();
                        row = dgvBILL.Rows.Count - 1;
                        // Only a new row gets the key columns 2, 4, 6 and 7; the next call finds
                        // the row again through them.
                        dgvBILL[2, row].Value = txtMACHINENAME.Text.Trim();
                        dgvBILL[3, row].Value = txtDESCRIPTION.Text.Trim();
                        dgvBILL[4, row].Value = txtVEHICLENO.Text.Trim();
                        dgvBILL[5, row].Value = txtVEHICLETYPE.Text.Trim();
                        // The dates are stored as the pickers' display text, and the match loop
                        // reads them back through Convert.ToDateTime, so the row is found again
                        // only if that text parses to the same day in the current culture.
                        dgvBILL[6, row].Value = dateFrom.Text;
                        dgvBILL[7, row].Value = dateTo.Text;
                        dgvBILL[8, row].Value = txtMONTH.Text.Trim();
                        dgvBILL[9, row].Value = txtRATE.Text.Trim();
                        dgvBILL[10, row].Value = cmbTAX.Text.Trim();
                        dgvBILL[11, row].Value = discper;
                        dgvBILL[12, row].Value = caldiscount;
                        // Taxable and non-taxable parts are rounded one by one before adding, so
                        // column 13 is the sum of the values written to columns 15 and 16.
                        dgvBILL[13, row].Value = Math.Round((calTaxAmt), 2, MidpointRounding.ToEven) + Math.Round((nontax), 2, MidpointRounding.ToEven);
                        dgvBILL[14, row].Value = Math.Round((calVAT), 2, MidpointRounding.ToEven);
                        dgvBILL[15, row].Value = Math.Round((calTaxAmt), 2, MidpointRounding.ToEven);
                        dgvBILL[16, row].Value = Math.Round((nontax), 2, MidpointRounding.ToEven);
                        dgvBILL[17, row].Value = vat;
                        dgvBILL[18, row].Value = vat1;
                        dgvBILL[19, row].Value = Math.Round((calVAT1), 2, MidpointRounding.ToEven);
                        dgvBILL[20, row].Value = vat2;
                        dgvBILL[21, row].Value = Math.Round((calVAT2), 2, MidpointRounding.ToEven);
                        dgvBILL[22, row].Value = cessper;
                        dgvBILL[23, row].Value = Math.Round((cessamt), 2, MidpointRounding.ToEven);
                    }
                }
                else if (prowindex == -1)
                {
                    // A grid with no data source takes rows directly. A grid bound to a DataTable
                    // must have the row added to the table instead, because adding rows directly
                    // to a bound grid is not allowed.
                    if (dgvBILL.DataSource == null)
                    {
                        // This check is always true here, since the outer branch already requires
                        // prowindex == -1.
                        if (prowindex == -1)
                        {
                            // Reached when rbtnNEW is not checked, no row matched and the grid has
                            // no data source; the row is appended the same way as in the path
                            // above.
                            quantity = Convert.ToDouble(txtMONTH.Text.Trim());
                            rate = Convert.ToDouble(txtRATE.Text.Trim());
                            total = quantity * rate;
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
                                        calVAT = total * vat / 100;
                                        cessamt = total * cessper / 100;
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        // For example, total 550 with vat 5 and cessper 5 gives
                                        // base 500, tax 25 and cess 25.
                                        calTaxAmt = (total / (100 + vat + cessper)) * 100;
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
                                        cessamt = calTaxAmt * cessper / 100;
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        // For example, total 1280 with caldiscount 100 and vat 18
                                        // gives gettt 1180, base 1000 and tax 180.
                                        gettt = total - caldiscount;
                                        calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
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
                                            calTaxAmt = total;
                                            calVAT1 = calTaxAmt * vat1 / 100;
                                            calVAT2 = calTaxAmt * vat2 / 100;
                                            cessamt = calTaxAmt * cessper / 100;
                                            calVAT = Math.Round((calVAT1), 2, MidpointRounding.ToEven) + Math.Round((calVAT2), 2, MidpointRounding.ToEven);
                                        }
                                        if (stax == "Inclusive")
                                        {
                                            calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                            calVAT = calTaxAmt * vat / 100;
                                            calVAT1 = calTaxAmt * vat1 / 100;
                                            calVAT2 = calTaxAmt * vat2 / 100;
                                            cessamt = calTaxAmt * cessper / 100;
                                        }
                                    }
                                    if (taxon1 == "On Discounted Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            calTaxAmt = total - caldiscount;
                                            calVAT1 = calTaxAmt * vat1 / 100;
                                            calVAT2 = calTaxAmt * vat2 / 100;
                                            cessamt = calTaxAmt * cessper / 100;
                                            calVAT = Math.Round((calVAT1), 2, MidpointRounding.ToEven) + Math.Round((calVAT2), 2, MidpointRounding.ToEven);
                                        }
                                        if (stax == "Inclusive")
                                        {
                                            gettt = total - caldiscount;
                                            calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                            calVAT1 = calTaxAmt * vat1 / 100;
                                            calVAT2 = calTaxAmt * vat2 / 100;
                                            calTaxAmt = (Math.Round((gettt), 2, MidpointRounding.ToEven) - (Math.Round((calVAT1), 2, MidpointRounding.ToEven) + Math.Round((calVAT2), 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                            calVAT = Math.Round((calVAT1), 2, MidpointRounding.ToEven) + Math.Round((calVAT2), 2, MidpointRounding.ToEven);
                                            cessamt = calTaxAmt * cessper / 100;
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
                                value = total - caldiscount + calVAT + cessamt;
                                subvalue1 = value.ToString("0.00");
                            }

                            double fvalue = Convert.ToDouble(subvalue1);

                            if (Structaxtype.Equals("T-Taxable"))
                            {
                                nontax = 0;
                            }
                            if (Structaxtype.Equals("N-NonTaxable"))
                            {
                                nontax = calTaxAmt;
                                calTaxAmt = 0;
                            }

                            // Rows.Add goes to the grid itself, which this branch reaches only
                            // when the grid has no data source.
                            dgvBILL.Rows.Add();
                            row = dgvBILL.Rows.Count - 1;
                            dgvBILL[2, row].Value = txtMACHINENAME.Text.Trim();
                            dgvBILL[3, row].Value = txtDESCRIPTION.Text.Trim();
                            dgvBILL[4, row].Value = txtVEHICLENO.Text.Trim();
                            dgvBILL[5, row].Value = txtVEHICLETYPE.Text.Trim();
                            dgvBILL[6, row].Value = dateFrom.Text;
                            dgvBILL[7, row].Value = dateTo.Text;
                            dgvBILL[8, row].Value = txtMONTH.Text.Trim();
                            dgvBILL[9, row].Value = txtRATE.Text.Trim();
                            dgvBILL[10, row].Value = cmbTAX.Text.Trim();
                            dgvBILL[11, row].Value = discper;
                            dgvBILL[12, row].Value = caldiscount;
                            dgvBILL[13, row].Value = Math.Round((calTaxAmt), 2, MidpointRounding.ToEven) + Math.Round((nontax), 2, MidpointRounding.ToEven);
                            dgvBILL[14, row].Value = Math.Round((calVAT), 2, MidpointRounding.ToEven);
                            dgvBILL[15, row].Value = Math.Round((calTaxAmt), 2, MidpointRounding.ToEven);
                            dgvBILL[16, row].Value = Math.Round((nontax), 2, MidpointRounding.ToEven);
                            dgvBILL[17, row].Value = vat;
                            dgvBILL[18, row].Value = vat1;
                            dgvBILL[19, row].Value = Math.Round((calVAT1), 2, MidpointRounding.ToEven);
                            dgvBILL[20, row].Value = vat2;
                            dgvBILL[21, row].Value = Math.Round((calVAT2), 2, MidpointRounding.ToEven);
                            dgvBILL[22, row].Value = cessper;
                            dgvBILL[23, row].Value = Math.Round((cessamt), 2, MidpointRounding.ToEven);
                        }
                    }
                    else
                    {
                        // Reached when rbtnNEW is not checked, no row matched and the grid has a
                        // data source; only the final write differs from the paths above.
                        quantity = Convert.ToDouble(txtMONTH.Text.Trim());
                        rate = Convert.ToDouble(txtRATE.Text.Trim());
                        total = quantity * rate;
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
                                    calVAT = total * vat / 100;
                                    cessamt = total * cessper / 100;
                                }
                                if (stax == "Inclusive")
                                {
                                    calTaxAmt = (total / (100 + vat + cessper)) * 100;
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
                                    cessamt = calTaxAmt * cessper / 100;
                                }
                                if (stax == "Inclusive")
                                {
                                    gettt = total - caldiscount;
                                    calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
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
                                        calTaxAmt = total;
                                        calVAT1 = calTaxAmt * vat1 / 100;
                                        calVAT2 = calTaxAmt * vat2 / 100;
                                        cessamt = calTaxAmt * cessper / 100;
                                        calVAT = Math.Round((calVAT1), 2, MidpointRounding.ToEven) + Math.Round((calVAT2), 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                        calVAT = calTaxAmt * vat / 100;
                                        calVAT1 = calTaxAmt * vat1 / 100;
                                        calVAT2 = calTaxAmt * vat2 / 100;
                                        cessamt = calTaxAmt * cessper / 100;
                                    }
                                }
                                if (taxon1 == "On Discounted Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total - caldiscount;
                                        calVAT1 = calTaxAmt * vat1 / 100;
                                        calVAT2 = calTaxAmt * vat2 / 100;
                                        cessamt = calTaxAmt * cessper / 100;
                                        calVAT = Math.Round((calVAT1), 2, MidpointRounding.ToEven) + Math.Round((calVAT2), 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        gettt = total - caldiscount;
                                        calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                        calVAT1 = calTaxAmt * vat1 / 100;
                                        calVAT2 = calTaxAmt * vat2 / 100;
                                        calTaxAmt = (Math.Round((gettt), 2, MidpointRounding.ToEven) - (Math.Round((calVAT1), 2, MidpointRounding.ToEven) + Math.Round((calVAT2), 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                        calVAT = Math.Round((calVAT1), 2, MidpointRounding.ToEven) + Math.Round((calVAT2), 2, MidpointRounding.ToEven);
                                        cessamt = calTaxAmt * cessper / 100;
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
                            // This branch covers every stax other than Inclusive, including an
                            // empty or unknown one, where no tax branch runs, the taxes stay 0 and
                            // the value is total less caldiscount.
                            value = total - caldiscount + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");
                        }

                        double fvalue = Convert.ToDouble(subvalue1);

                        if (Structaxtype.Equals("T-Taxable"))
                        {
                            nontax = 0;
                        }
                        if (Structaxtype.Equals("N-NonTaxable"))
                        {
                            nontax = calTaxAmt;
                            calTaxAmt = 0;
                        }

                        // The row goes into the bound table, and the grid shows it through the
                        // binding. The column names must exist in the table, or the indexer throws
                        // and the catch reports it.
                        System.Data.DataTable mtable = (dgvBILL.DataSource as DataTable);
                        // If the data source is not a DataTable, the as cast gives null and NewRow
                        // throws, which the catch reports. Otherwise the row has the table's
                        // columns with their default values, and any column not set below keeps
                        // its default.
                        System.Data.DataRow mrow = mtable.NewRow();
                        // The values follow the same order and rounding as grid columns 2 to 23 on
                        // the unbound path, under the table's TH_ column names.
                        mrow["TH_MACHINENAME"] = txtMACHINENAME.Text.Trim();
                        mrow["TH_PARTICULAR"] = txtDESCRIPTION.Text.Trim();
                        mrow["TH_VehicleNo"] = txtVEHICLENO.Text.Trim();
                        mrow["TH_VehicleType"] = txtVEHICLETYPE.Text.Trim();
                        mrow["TH_FROMDATE"] = dateFrom.Text;
                        mrow["TH_TODATE"] = dateTo.Text;
                        mrow["TH_QUANTITY"] = txtMONTH.Text.Trim();
                        mrow["TH_RATE"] = txtRATE.Text.Trim();
                        mrow["TH_TAXCODE"] = cmbTAX.Text.Trim();
                        mrow["TH_DISCPER"] = discper;
                        mrow["TH_DISCAMT"] = caldiscount;
                        // TH_GROSSAMOUNT, like grid column 13, adds the separately rounded taxable
                        // and non-taxable parts.
                        mrow["TH_GROSSAMOUNT"] = Math.Round((calTaxAmt), 2, MidpointRounding.ToEven) + Math.Round((nontax), 2, MidpointRounding.ToEven);
                        mrow["TH_TAX"] = Math.Round((calVAT), 2, MidpointRounding.ToEven);
                        mrow["TH_TAXAMT"] = Math.Round((calTaxAmt), 2, MidpointRounding.ToEven);
                        mrow["TH_NONTAXAMT"] = Math.Round((nontax), 2, MidpointRounding.ToEven);
                        mrow["TH_TAXPER"] = vat;
                        mrow["TH_SGSTPER"] = vat1;
                        mrow["TH_SGSTAMT"] = Math.Round((calVAT1), 2, MidpointRounding.ToEven);
                        mrow["TH_CGSTPER"] = vat2;
                        mrow["TH_CGSTAMT"] = Math.Round((calVAT2), 2, MidpointRounding.ToEven);
                        mrow["TH_CESSPER"] = cessper;
                        // TH_CESSAMT holds cessamt rounded to two places, as grid column 23 does.
                        mrow["TH_CESSAMT"] = Math.Round((cessamt), 2, MidpointRounding.ToEven);
                        // The row only becomes part of the table and the grid once it is added. A
                        // row from NewRow that is never added stays detached.
                        mtable.Rows.Add(mrow);
                    }
                }
                else
                {
                    // Reached when rbtnNEW is not checked and a row matched: that row is
                    // overwritten in place, with no check on whether the grid is bound.
                    quantity = Convert.ToDouble(txtMONTH.Text.Trim());
                    rate = Convert.ToDouble(txtRATE.Text.Trim());
                    total = quantity * rate;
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
                                calVAT = total * vat / 100;
                                cessamt = total * cessper / 100;
                            }
                            if (stax == "Inclusive")
                            {
                                calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                calVAT = calTaxAmt * vat / 100;
                                cessamt = calTaxAmt * cessper / 100;
                            }
                        }
                        if (taxon == "On Discounted Value")
                        {
                            if (stax == "Extra")
                            {
                                // For example, total 2000 with caldiscount 200 and vat 12 gives
                                // base 1800 and tax 216.
                                calTaxAmt = total - caldiscount;
                                calVAT = calTaxAmt * vat / 100;
                                cessamt = calTaxAmt * cessper / 100;
                            }
                            if (stax == "Inclusive")
                            {
                                gettt = total - caldiscount;
                                calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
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
                                    calTaxAmt = total;
                                    calVAT1 = calTaxAmt * vat1 / 100;
                                    calVAT2 = calTaxAmt * vat2 / 100;
                                    cessamt = calTaxAmt * cessper / 100;
                                    calVAT = Math.Round((calVAT1), 2, MidpointRounding.ToEven) + Math.Round((calVAT2), 2, MidpointRounding.ToEven);
                                }
                                if (stax == "Inclusive")
                                {
                                    // For example, total 1200 with vat 18, vat1 9, vat2 9 and
                                    // cessper 2 gives base 1000, tax 180, parts of 90 each and
                                    // cess 20.
                                    calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                    calVAT = calTaxAmt * vat / 100;
                                    calVAT1 = calTaxAmt * vat1 / 100;
                                    calVAT2 = calTaxAmt * vat2 / 100;
                                    cessamt = calTaxAmt * cessper / 100;
                                }
                            }
                            if (taxon1 == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total - caldiscount;
                                    calVAT1 = calTaxAmt * vat1 / 100;
                                    calVAT2 = calTaxAmt * vat2 / 100;
                                    cessamt = calTaxAmt * cessper / 100;
                                    calVAT = Math.Round((calVAT1), 2, MidpointRounding.ToEven) + Math.Round((calVAT2), 2, MidpointRounding.ToEven);
                                }
                                if (stax == "Inclusive")
                                {
                                    gettt = total - caldiscount;
                                    calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                    calVAT1 = calTaxAmt * vat1 / 100;
                                    calVAT2 = calTaxAmt * vat2 / 100;
                                    // For example, gettt 1200 with vat 18, vat1 9, vat2 9 and
                                    // cessper 2 gives a first base of 1000 and parts of 90 each;
                                    // the base is then recomputed as (1200 - 180) * 100 / 102 =
                                    // 1000 and the cess is 20.
                                    calTaxAmt = (Math.Round((gettt), 2, MidpointRounding.ToEven) - (Math.Round((calVAT1), 2, MidpointRounding.ToEven) + Math.Round((calVAT2), 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                    calVAT = Math.Round((calVAT1), 2, MidpointRounding.ToEven) + Math.Round((calVAT2), 2, MidpointRounding.ToEven);
                                    cessamt = calTaxAmt * cessper / 100;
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
                        value = total - caldiscount + calVAT + cessamt;
                        subvalue1 = value.ToString("0.00");
                    }

                    double fvalue = Convert.ToDouble(subvalue1);

                    if (Structaxtype.Equals("T-Taxable"))
                    {
                        nontax = 0;
                    }
                    if (Structaxtype.Equals("N-NonTaxable"))
                    {
                        nontax = calTaxAmt;
                        calTaxAmt = 0;
                    }


                    // The key columns 2, 4, 6 and 7 are left alone here too; columns 3, 5 and 8 to
                    // 23 are rewritten from the entry fields and this call's results.
                    dgvBILL[3, prowindex].Value = txtDESCRIPTION.Text.Trim();
                    dgvBILL[5, prowindex].Value = txtVEHICLETYPE.Text.Trim();
                    dgvBILL[8, prowindex].Value = txtMONTH.Text.Trim();
                    dgvBILL[9, prowindex].Value = txtRATE.Text.Trim();
                    dgvBILL[10, prowindex].Value = cmbTAX.Text.Trim();
                    dgvBILL[11, prowindex].Value = discper;
                    dgvBILL[12, prowindex].Value = caldiscount;
                    // At most one of the two added parts is non-zero, since nontax is set only
                    // where calTaxAmt is cleared.
                    dgvBILL[13, prowindex].Value = Math.Round((calTaxAmt), 2, MidpointRounding.ToEven) + Math.Round((nontax), 2, MidpointRounding.ToEven);
                    dgvBILL[14, prowindex].Value = Math.Round((calVAT), 2, MidpointRounding.ToEven);
                    dgvBILL[15, prowindex].Value = Math.Round((calTaxAmt), 2, MidpointRounding.ToEven);
                    dgvBILL[16, prowindex].Value = Math.Round((nontax), 2, MidpointRounding.ToEven);
                    dgvBILL[17, prowindex].Value = vat;
                    dgvBILL[18, prowindex].Value = vat1;
                    dgvBILL[19, prowindex].Value = Math.Round((calVAT1), 2, MidpointRounding.ToEven);
                    dgvBILL[20, prowindex].Value = vat2;
                    dgvBILL[21, prowindex].Value = Math.Round((calVAT2), 2, MidpointRounding.ToEven);
                    dgvBILL[22, prowindex].Value = cessper;
                    // GETCALCULATE ends after this write without summing the grid, so the figures
                    // it stores are for this one row only.
                    dgvBILL[23, prowindex].Value = Math.Round((cessamt), 2, MidpointRounding.ToEven);

                }
            }
            catch (Exception ex)
            {
                // Any failure in the parsing, the calculation or the grid writes ends here with a
                // message box, and nothing is raised to the caller.
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
