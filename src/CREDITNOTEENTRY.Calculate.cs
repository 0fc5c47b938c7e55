/*
 * Computes the taxable amount, tax, split tax and cess for one line entered in the form's text
 * boxes, then either updates the matching line in the dgvITEM grid or adds a new one. GETCALCULATE
 * first searches the grid for a row with the same vehicle number, particular, MRP, purchase cost
 * and particulartype, then branches on rbtnNEW, on whether a row matched, and on whether the grid
 * has a DataSource. Each branch fills in whichever of amount or quantity is missing, resets the
 * calculation fields, applies the percentage tax rules chosen by the cumtype, taxon, taxon1, stax
 * and Structaxtype fields, and writes the rounded results. The rates, discount and type fields
 * (vat, vat1, vat2, cessper, discper, caldiscount, particulartype, particularuom and the mode
 * strings) are only read here, so they must hold the current line's values before the call. The
 * same tax formulas appear in every branch, so a change to one must be made in all of them.
 */
#region NameSpaceDeclaration
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
#endregion

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class CREDITNOTEENTRY : Form
    {
        #region FormEvents
/// <summary>
/// Runs the whole calculate-and-post step for the current entry. It returns nothing and shows its
/// work only through the grid, the txtAMOUNT or txtQUANTITY box it fills in, and the fields it
/// assigns (prowindex, total, gettt, calTaxAmt, nontax, calVAT, calVAT1, calVAT2, cessamt, value,
/// subvalue1 and row). There are four outcomes: rbtnNEW checked with a match updates that row;
/// checked without a match adds a grid row; unchecked without a match adds to the grid or its
/// DataTable; unchecked with a match updates the row.
/// </summary>
private void GETCALCULATE()
        {
            try
            {
                // Serial number for an added row. It is computed only in the branches that add a
                // row and stays 0 when a row is updated.
                int i = 0;
                // -1 means no matching row. The search below sets it to a grid row index when a
                // row matches, and the branch taken afterwards depends on it.
                prowindex = -1;
                // Every row is checked and the loop never breaks early. When several rows match,
                // prowindex ends on the last of them, and only that row is updated.
                foreach (DataGridViewRow r in dgvITEM.Rows)
                {
                    // The first keys are the vehicle number in column 2 and the particular in
                    // column 3, compared as exact, case-sensitive strings. The text boxes are
                    // trimmed but the cell text is not. The conditions are joined with &&, so the
                    // numeric checks below run only for rows that pass this test.
                    if (r.Cells[2].FormattedValue.ToString().Equals(txtVEHICLENO.Text.Trim()) && r.Cells[3].FormattedValue.ToString().Equals(txtPARTICULAR.Text.Trim()))
                    {
                        // MRP in column 4 is matched after both sides are parsed and formatted to
                        // two decimals, so a cell holding 250 matches a box holding 250.00 or
                        // 250.001. Parsing uses the current culture. A blank or non-numeric txtMRP
                        // or cell on a row that passed the first check throws, and the catch below
                        // handles it.
                        if (Convert.ToDouble(r.Cells[4].FormattedValue).ToString("0.00").Equals(Convert.ToDouble(txtMRP.Text.Trim()).ToString("0.00")))
                        {
                            // Purchase cost in column 5 is compared the same two-decimal way. The
                            // line type in column 21 must equal particulartype exactly, so the
                            // same item at a different cost or type counts as a separate line.
                            if ((Convert.ToDouble(r.Cells[5].FormattedValue).ToString("0.00")).Equals((Convert.ToDouble(txtPURCOST.Text.Trim()).ToString("0.00"))) && r.Cells[21].FormattedValue.ToString().Equals(particulartype))
                            {
                                // Remembers the matched row for the update branches. A later match
                                // in the loop replaces it.
                                prowindex = r.Index;
                            }
                        }
                    }
                }
                // rbtnNEW decides the outer path. Inside it, and in the else-if below, prowindex
                // chooses between updating the found row and adding a line.
                if (rbtnNEW.Checked == true)
                {
                    // A row with the same keys already exists, so its quantity, amounts and taxes
                    // are recalculated in place instead of adding a second line.
                    if (prowindex != -1)
                    {
                        // Only one of amount or quantity is derived. An empty amount box is filled
                        // with quantity times purchase cost; otherwise the quantity is worked back
                        // from the amount the user typed.
                        if (string.IsNullOrEmpty(txtAMOUNT.Text.Trim()) == true)
                        {
                            if (string.IsNullOrEmpty(txtQUANTITY.Text.Trim()) == false && string.IsNullOrEmpty(txtPURCOST.Text.Trim()) == false)
                            {
                                // For example, quantity 3 at purchase cost 12.5 gives 37.5, shown
                                // as "37.50". The box is then read back below as the line total.
                                txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                            else
                            {
                                // If quantity or cost is missing, the amount becomes zero, so
                                // every tax figure below also comes out as zero.
                                txtAMOUNT.Text = "0.00";
                            }
                        }
                        else
                        {
                            // The amount box is not empty on this path, so the quantity is derived
                            // from it when a purchase cost is present.
                            if (string.IsNullOrEmpty(txtPURCOST.Text.Trim()) == false && string.IsNullOrEmpty(txtAMOUNT.Text.Trim()) == false)
                            {
                                // For example, amount 100 at cost 8 gives "12.50". Amount 100 at
                                // cost 3 is stored as "33.33" because the quantity box keeps two
                                // decimals, while the typed amount is left as entered.
                                txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                            else
                            {
                                // Without a purchase cost the quantity shows zero, but the typed
                                // amount is kept and still used as the total.
                                txtQUANTITY.Text = "0.00";
                            }
                        }
                        // total is the gross line amount that every tax rule below starts from. It
                        // is parsed from the box just filled, so it is not empty here, though
                        // non-numeric typed text still throws.
                        total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                        // All results are zeroed first so that values from the previous call
                        // cannot carry into this line when no rule below applies. gettt holds the
                        // discounted gross, which only the inclusive discounted rules use.
                        gettt = 0; cessamt = 0;
                        calTaxAmt = 0; nontax = 0;
                        calVAT = 0; calVAT1 = 0; calVAT2 = 0;
                        // Only the "Percentage" calculation type computes anything. For any other
                        // cumtype the base, taxes and cess stay zero, and the line value becomes
                        // total minus caldiscount.
                        if (cumtype == "Percentage")
                        {
                            // "On Value" applies the rates to the full amount. The discount is not
                            // taken off the base here, although for Extra it is still subtracted
                            // in the line value further down.
                            if (taxon == "On Value")
                            {
                                if (stax == "Extra")
                                {
                                    // Here tax is added on top of the amount. With total 1000, vat
                                    // 18 and cessper 1, the base is 1000, the tax 180 and the cess
                                    // 10.
                                    calTaxAmt = total;
                                    calVAT = (total * vat) / 100;
                                    cessamt = (total * cessper) / 100;

                                }
                                // Here tax is already inside the amount, so the base is backed out
                                // by dividing by 100 plus both rates. Cess shares that divisor
                                // with the tax.
                                if (stax == "Inclusive")
                                {

                                    // For example, total 1190 with vat 18 and cessper 1 gives 1190
                                    // / 119 × 100 = 1000, then tax 180 and cess 10, which add back
                                    // to 1190.
                                    calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                    calVAT = (calTaxAmt * vat) / 100;

                                    // In this branch cess, like the tax, is taken on the
                                    // backed-out base.
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                            }
                            // "On Discounted Value" takes caldiscount off the amount before
                            // applying the rates, so caldiscount must already be set for this line
                            // before the method runs.
                            if (taxon == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    // For example, total 1000 less discount 100 gives base 900,
                                    // tax 162 at 18% and cess 9 at 1%.
                                    calTaxAmt = total - caldiscount;
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                                if (stax == "Inclusive")
                                {
                                    // The discounted gross is held in gettt and then backed out as
                                    // in the On Value inclusive case. Total 1290 less 100 gives
                                    // 1190, and with 18% tax and 1% cess the base is 1000.
                                    gettt = total - caldiscount;
                                    calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                    calVAT = (calTaxAmt * vat) / 100;

                                    // The cess, like the tax, is taken on the backed-out base, so
                                    // base, tax and cess add back to gettt.
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }

                            }
                            // "On Tax" splits the tax into two parts at rates vat1 and vat2,
                            // written to columns 15 to 18. taxon1 then decides whether the base is
                            // the full amount or the discounted amount.
                            if (taxon == "On Tax")
                            {
                                if (taxon1 == "On Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        // Extra split tax on the full amount: total 1000 with vat1
                                        // = vat2 = 9 gives two parts of 90.
                                        calTaxAmt = total;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                        // The combined tax is the sum of the two parts after each
                                        // is rounded to two places, so column 14 matches column 16
                                        // plus column 18 for this rule.
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")
                                    {

                                        // The base is backed out with the combined rate vat rather
                                        // than with vat1 plus vat2, and calVAT also comes from
                                        // vat. With total 1190, vat 18, vat1 = vat2 = 9 and no
                                        // cess: base 1008.4746, calVAT 181.5254 (written as
                                        // 181.53), each part 90.7627 (written as 90.76). Column 14
                                        // can therefore differ from columns 16 plus 18 by a cent.
                                        calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                        calVAT = (calTaxAmt * vat) / 100;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;


                                        cessamt = (calTaxAmt * cessper) / 100;

                                    }
                                }
                                // The same split as above, but with caldiscount taken off the
                                // amount first.
                                if (taxon1 == "On Discounted Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        // Extra on the discounted amount: total 1000, discount 100
                                        // and vat1 = vat2 = 9 give base 900 and two parts of 81,
                                        // combined 162.
                                        calTaxAmt = total - caldiscount;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        // The inclusive discounted split works in two passes. A
                                        // first base, backed out with the combined rate, is used
                                        // only to get the two tax parts.
                                        gettt = total - caldiscount;
                                        calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        // In the second pass the base is rebuilt from the rounded
                                        // gross minus the rounded tax parts, with only the cess
                                        // backed out, so base plus cess plus calVAT equals the
                                        // rounded gross. With gettt 1190, vat 18, vat1 = vat2 = 9
                                        // and no cess, the first base 1008.4746 gives parts of
                                        // 90.76 each, and the new base is 1190 − 181.52 = 1008.48,
                                        // adding back to exactly 1190.00.
                                        calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                        // calVAT is the sum of the rounded parts, matching the
                                        // amount subtracted when the base was rebuilt.
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);

                                        // Cess is taken on the rebuilt base. With cessper 2, a
                                        // remainder of 1020 after tax splits into base 1000 and
                                        // cess 20.
                                        cessamt = (calTaxAmt * cessper) / 100;
                                    }

                                }
                            }

                        }

                        // value is the line's gross after tax. It and its two-decimal text
                        // subvalue1 stay in fields; this method does not write them to the grid.
                        if (stax == "Inclusive")
                        {
                            // For inclusive lines the parts are added back, so value comes out at
                            // or near the amount entered: 1000 + 180 + 10 = 1190 in the On Value
                            // example.
                            value = calTaxAmt + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");
                        }
                        else
                        {
                            // For Extra, and for any stax other than "Inclusive", the discount is
                            // taken off and the taxes added. In the discounted example, 1000 − 100
                            // + 162 + 9 = 1071.
                            value = (total - caldiscount) + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");
                        }
                        Convert.ToDouble(subvalue1);
                        // Structaxtype sorts the base into the taxable or non-taxable column. A
                        // value other than the two checked here leaves the base counted as
                        // taxable.
                        if (Structaxtype.Equals("T-Taxable"))
                        {
                            nontax = 0;
                        }
                        if (Structaxtype.Equals("N-NonTaxable"))
                        {
                            // For a non-taxable line the base moves into nontax and calTaxAmt
                            // becomes zero. Column 9, which adds the two, shows the same amount
                            // either way.
                            nontax = calTaxAmt;
                            calTaxAmt = 0;
                        }
                        // The update writes columns 4 to 20 and 22. The serial in column 1, the
                        // keys in columns 2, 3 and 21, and column 23 keep their values. MRP, cost
                        // and quantity are stored as the trimmed box text, not as reformatted
                        // numbers.
                        dgvITEM[4, prowindex].Value = txtMRP.Text.Trim();
                        dgvITEM[5, prowindex].Value = txtPURCOST.Text.Trim();
                        dgvITEM[6, prowindex].Value = txtQUANTITY.Text.Trim();
                        dgvITEM[7, prowindex].Value = discper;
                        dgvITEM[8, prowindex].Value = caldiscount;
                        // Column 9 is the line amount before tax: the rounded taxable base plus
                        // the rounded non-taxable base. For example, 1008.48 taxable and 0
                        // non-taxable gives 1008.48.
                        dgvITEM[9, prowindex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven);
                        // The tax code is the text shown in cmbTAX.
                        dgvITEM[10, prowindex].Value = cmbTAX.Text.Trim();
                        // Rates in columns 11, 15, 17 and 19 are written exactly as held in the
                        // fields, while every amount is rounded to two places with
                        // MidpointRounding.ToEven.
                        dgvITEM[11, prowindex].Value = vat;
                        // Columns 12 and 13 keep the taxable and non-taxable parts apart; at most
                        // one of them is non-zero when Structaxtype is one of the two checked
                        // values.
                        dgvITEM[12, prowindex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        dgvITEM[13, prowindex].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        dgvITEM[14, prowindex].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                        // Outside the "On Tax" rules the split amounts stay zero because of the
                        // reset above, while the split rates are still written.
                        dgvITEM[15, prowindex].Value = vat1;
                        dgvITEM[16, prowindex].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                        dgvITEM[17, prowindex].Value = vat2;
                        dgvITEM[18, prowindex].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                        dgvITEM[19, prowindex].Value = cessper;
                        // The cess amount is rounded like the tax, so with cessper 1 on base
                        // 1008.4746 the column shows 10.08.
                        dgvITEM[20, prowindex].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                        // Column 21 is not rewritten here because it was one of the match keys.
                        dgvITEM[22, prowindex].Value = particularuom;
                    }
                    else
                    {

                        // No row matched, so the new line's serial is one more than the largest
                        // value in column 1, or 1 for an empty grid.
                        if (dgvITEM.Rows.Count > 0)
                        {
                            // Convert.ToInt32 turns a null cell into 0 and throws on non-numeric
                            // text. With serials 1, 2 and 5 the next is 6, so gaps in the
                            // numbering are not refilled.
                            i = (from DataGridViewRow r in dgvITEM.Rows
                                 select Convert.ToInt32(r.Cells[1].Value)).Max();
                            i++;
                        }
                        else
                        {
                            i = 1;
                        }
                        // The same amount-or-quantity fill-in as on the update path, done before
                        // the total is read.
                        if (string.IsNullOrEmpty(txtAMOUNT.Text.Trim()) == true)
                        {
                            if (string.IsNullOrEmpty(txtQUANTITY.Text.Trim()) == false && string.IsNullOrEmpty(txtPURCOST.Text.Trim()) == false)
                            {
                                // For example, quantity 2.5 at cost 40 gives "100.00".
                                txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                            else
                            {
                                txtAMOUNT.Text = "0.00";
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(txtPURCOST.Text.Trim()) == false && string.IsNullOrEmpty(txtAMOUNT.Text.Trim()) == false)
                            {
                                // For example, amount 90 at cost 12 gives quantity "7.50".
                                txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                            else
                            {
                                txtQUANTITY.Text = "0.00";
                            }
                        }
                        // The gross line amount, parsed from the box that now holds the filled
                        // value.
                        total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                        // Reset so that a rule that does not apply leaves zeros instead of the
                        // previous line's figures.
                        gettt = 0; cessamt = 0;
                        calTaxAmt = 0; nontax = 0;
                        calVAT = 0; calVAT1 = 0; calVAT2 = 0;
                        // The same percentage rules as above. A cumtype other than "Percentage"
                        // leaves the base, taxes and cess at zero.
                        if (cumtype == "Percentage")
                        {
                            if (taxon == "On Value")
                            {
                                if (stax == "Extra")
                                {
                                    // For example, total 500 with vat 12 and cessper 0 gives tax
                                    // 60 and cess 0.
                                    calTaxAmt = total;
                                    calVAT = (total * vat) / 100;
                                    cessamt = (total * cessper) / 100;

                                }
                                if (stax == "Inclusive")
                                {

                                    // For example, total 560 with vat 12 gives 560 / 112 × 100 =
                                    // 500 and tax 60.
                                    calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                            }
                            if (taxon == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    // For example, total 500 less a 50 discount gives base 450 and
                                    // tax 54 at 12%.
                                    calTaxAmt = total - caldiscount;
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                                if (stax == "Inclusive")
                                {
                                    gettt = total - caldiscount;
                                    // For example, total 610 less 50 gives gettt 560; at 12% with
                                    // no cess the base is 500.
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
                                        // For example, total 500 with vat1 = vat2 = 6 gives two
                                        // parts of 30.
                                        calTaxAmt = total;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        // Adding the rounded parts keeps column 14 equal to
                                        // columns 16 and 18 added together.
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        cessamt = (calTaxAmt * cessper) / 100;
                                    }
                                    if (stax == "Inclusive")
                                    {

                                        // The inclusive split on the full amount backs out with
                                        // vat, and both parts come from that one base.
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
                                        // For example, total 500 less 50 gives 450, and at 6% each
                                        // part is 27.
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        cessamt = (calTaxAmt * cessper) / 100;
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        // The first pass, as on the update path, is used only to
                                        // get the tax parts.
                                        gettt = total - caldiscount;
                                        calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;

                                        // With cess: gettt 1000, vat 18, vat1 = vat2 = 9, cessper
                                        // 2. The first base, 1000 / 120 × 100 = 833.3333, gives
                                        // parts of 75.00 each. The rebuilt base is (1000 − 150) ×
                                        // 100 / 102 = 833.3333 and the cess 16.6667, so base, tax
                                        // and cess add back to 1000.
                                        calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);

                                        cessamt = (calTaxAmt * cessper) / 100;
                                    }

                                }
                            }

                        }

                        // value and subvalue1 are set exactly as on the update path.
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
                        // Structaxtype decides the taxable and non-taxable split before the cells
                        // are written.
                        if (Structaxtype.Equals("T-Taxable"))
                        {
                            nontax = 0;
                        }
                        if (Structaxtype.Equals("N-NonTaxable"))
                        {
                            nontax = calTaxAmt;
                            calTaxAmt = 0;
                        }
                        // The row is added to the grid directly and its position is taken as the
                        // last index. row is a field, so it still holds this index after the call.
                        dgvITEM.Rows.Add();
                        row = dgvITEM.Rows.Count - 1;
                        // The serial goes in first, then the match keys from the text boxes, so a
                        // later call with the same entry finds this row.
                        dgvITEM[1, row].Value = i;
                        dgvITEM[2, row].Value = txtVEHICLENO.Text.Trim();
                        dgvITEM[3, row].Value = txtPARTICULAR.Text.Trim();
                        dgvITEM[4, row].Value = txtMRP.Text.Trim();
                        dgvITEM[5, row].Value = txtPURCOST.Text.Trim();
                        dgvITEM[6, row].Value = txtQUANTITY.Text.Trim();
                        dgvITEM[7, row].Value = discper;
                        dgvITEM[8, row].Value = caldiscount;
                        // The line amount before tax is the taxable plus the non-taxable rounded
                        // bases, as on the update path.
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
                        // Column 21 is set only for new rows. It is a match key, so it must hold
                        // particulartype for the search above to find the row again.
                        dgvITEM[21, row].Value = particulartype;
                        dgvITEM[22, row].Value = particularuom;
                        // The remark column starts empty.
                        dgvITEM[23, row].Value = "";
                    }
                }
                else if (prowindex == -1)
                {
                    // rbtnNEW is unchecked and no row matched. An unbound grid takes rows
                    // directly; a grid with a DataSource gets the row through its DataTable
                    // instead, because a data-bound DataGridView does not accept direct Rows.Add
                    // calls.
                    if (dgvITEM.DataSource == null)
                    {
                        if (prowindex == -1)
                        {
                            // The next serial is one more than the largest in column 1, or 1 when
                            // the grid has no rows.
                            if (dgvITEM.Rows.Count > 0)
                            {
                                i = (from DataGridViewRow r in dgvITEM.Rows
                                     select Convert.ToInt32(r.Cells[1].Value)).Max();
                                i++;
                            }
                            else
                            {
                                i = 1;
                            }
                            // The amount or quantity is filled in before the total is read, as in
                            // the other branches.
                            if (string.IsNullOrEmpty(txtAMOUNT.Text.Trim()) == true)
                            {
                                if (string.IsNullOrEmpty(txtQUANTITY.Text.Trim()) == false && string.IsNullOrEmpty(txtPURCOST.Text.Trim()) == false)
                                {
                                    // For example, quantity 4 at cost 0.75 gives "3.00".
                                    txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                                }
                                else
                                {
                                    txtAMOUNT.Text = "0.00";
                                }
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(txtPURCOST.Text.Trim()) == false && string.IsNullOrEmpty(txtAMOUNT.Text.Trim()) == false)
                                {
                                    // For example, amount 50 at cost 4 gives quantity "12.50".
                                    txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                                }
                                else
                                {
                                    txtQUANTITY.Text = "0.00";
                                }
                            }
                            // The gross amount that every rule below starts from.
                            total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                            // Results are reset so that figures from the previous line do not
                            // carry over.
                            gettt = 0; cessamt = 0;
                            calTaxAmt = 0; nontax = 0;
                            calVAT = 0; calVAT1 = 0; calVAT2 = 0;
                            // Only "Percentage" computes taxes; any other cumtype leaves them at
                            // zero.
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

                                        // For example, total 236 with vat 18 and no cess backs out
                                        // to base 200 and tax 36.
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
                                        // For example, total 256 less 20 gives gettt 236, so at
                                        // 18% the base is 200.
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
                                            // Each part is rounded before the sum, so the combined
                                            // tax matches the two split columns.
                                            calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                            cessamt = (calTaxAmt * cessper) / 100;
                                        }
                                        if (stax == "Inclusive")
                                        {

                                            // The inclusive split backs out with the combined rate
                                            // vat, as on the other paths.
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
                                            calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                            cessamt = (calTaxAmt * cessper) / 100;
                                        }
                                        if (stax == "Inclusive")
                                        {
                                            gettt = total - caldiscount;
                                            calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                            calVAT1 = (calTaxAmt * vat1) / 100;
                                            calVAT2 = (calTaxAmt * vat2) / 100;

                                            // The base is rebuilt from the rounded gross less the
                                            // rounded parts, with only the cess backed out, so the
                                            // stored figures add back to gettt.
                                            calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                            calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);

                                            cessamt = (calTaxAmt * cessper) / 100;
                                        }

                                    }
                                }

                            }

                            // value and subvalue1 are left in fields; they are not written to the
                            // grid here.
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
                                nontax = 0;
                            }
                            if (Structaxtype.Equals("N-NonTaxable"))
                            {
                                // For a non-taxable line the base is moved to nontax, and column 9
                                // still shows the full amount.
                                nontax = calTaxAmt;
                                calTaxAmt = 0;
                            }
                            // The row is added to the unbound grid and filled by index, using the
                            // same column layout as the other branches.
                            dgvITEM.Rows.Add();
                            row = dgvITEM.Rows.Count - 1;
                            dgvITEM[1, row].Value = i;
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
                            // The line type is stored so the search can match this row later.
                            dgvITEM[21, row].Value = particulartype;
                            dgvITEM[22, row].Value = particularuom;
                            dgvITEM[23, row].Value = "";
                        }

                        //////////////////////////////////////////VALUE ASSIGN WHEN DGVITEM DATASOURCE IS NULL END////////////////////////////////////////////
                    }
                    else
                    {
                        // For the bound case, the serial is read from the grid cells, which show
                        // the DataTable's rows.
                        if (dgvITEM.Rows.Count > 0)
                        {
                            i = (from DataGridViewRow r in dgvITEM.Rows
                                 select Convert.ToInt32(r.Cells[1].Value)).Max();
                            i++;
                        }
                        else
                        {
                            i = 1;
                        }
                        // The amount or quantity is filled in as in the unbound branches.
                        if (string.IsNullOrEmpty(txtAMOUNT.Text.Trim()) == true)
                        {
                            if (string.IsNullOrEmpty(txtQUANTITY.Text.Trim()) == false && string.IsNullOrEmpty(txtPURCOST.Text.Trim()) == false)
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
                            if (string.IsNullOrEmpty(txtPURCOST.Text.Trim()) == false && string.IsNullOrEmpty(txtAMOUNT.Text.Trim()) == false)
                            {
                                txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                            else
                            {
                                txtQUANTITY.Text = "0.00";
                            }
                        }
                        // The gross amount for the tax rules.
                        total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                        gettt = 0; cessamt = 0;
                        calTaxAmt = 0; nontax = 0;
                        calVAT = 0; calVAT1 = 0; calVAT2 = 0;
                        // The same rule table as above; a mode string that matches no case leaves
                        // its figures at zero.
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
                                    // For example, total 1190 less 0 backs out at 18% with no cess
                                    // to base 1008.4746 and tax 181.5254.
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
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        cessamt = (calTaxAmt * cessper) / 100;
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
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        cessamt = (calTaxAmt * cessper) / 100;
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        gettt = total - caldiscount;
                                        calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                        // The first-pass parts depend on the first base; the
                                        // second pass then rebuilds the base from their rounded
                                        // values.
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;

                                        // For example, gettt 1190 with 9% + 9% gives a rebuilt
                                        // base of 1008.48, so base plus tax is 1190.00.
                                        calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);

                                        cessamt = (calTaxAmt * cessper) / 100;
                                    }

                                }
                            }

                        }

                        // value and subvalue1 are set as in the other branches.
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
                        // Structaxtype decides the split before the DataRow is filled.
                        if (Structaxtype.Equals("T-Taxable"))
                        {
                            nontax = 0;
                        }
                        if (Structaxtype.Equals("N-NonTaxable"))
                        {
                            nontax = calTaxAmt;
                            calTaxAmt = 0;
                        }
                        // This branch needs the grid's DataSource to be a DataTable with the TH_
                        // columns below. If it is not, the as cast yields null, NewRow throws, and
                        // the catch reports it.
                        DataTable dy = dgvITEM.DataSource as DataTable;
                        DataRow dr = dy.NewRow();
                        // The columns are filled in the same order as the grid cells in the
                        // unbound branches: serial, vehicle, particular, MRP, rate from
                        // txtPURCOST, quantity, discount, amounts and taxes. vat1 goes to the SGST
                        // columns and vat2 to the CGST columns.
                        dr["TH_SNO"] = i;
                        dr["TH_VEHICLENO"] = txtVEHICLENO.Text.Trim();
                        dr["TH_PARTICULAR"] = txtPARTICULAR.Text.Trim();
                        dr["TH_MRP"] = txtMRP.Text.Trim();
                        dr["TH_RATE"] = txtPURCOST.Text.Trim();
                        dr["TH_QUANTITY"] = txtQUANTITY.Text.Trim();
                        dr["TH_DISCPER"] = discper;
                        dr["TH_DISCAMT"] = caldiscount;
                        // TH_AMOUNT is the rounded taxable base plus the rounded non-taxable base,
                        // as written to column 9 in the unbound branches.
                        dr["TH_AMOUNT"] = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven);
                        dr["TH_TAXCODE"] = cmbTAX.Text.Trim();
                        dr["TH_TAXPER"] = vat;
                        dr["TH_TAXAMT"] = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        dr["TH_NONTAXAMT"] = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        dr["TH_TAX"] = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                        dr["TH_SGSTPER"] = vat1;
                        dr["TH_SGSTAMT"] = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                        dr["TH_CGSTPER"] = vat2;
                        dr["TH_CGSTAMT"] = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                        dr["TH_CESSPER"] = cessper;
                        dr["TH_CESSAMT"] = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                        // TH_TripTYPE receives particulartype, the value the search compares with
                        // grid column 21.
                        dr["TH_TripTYPE"] = particulartype;
                        dr["TH_UOM"] = particularuom;
                        dr["TH_ERTripRemark"] = "";
                        // Adding the row to the bound table makes the new line appear in the grid
                        // through the binding.
                        dy.Rows.Add(dr);
                    }
                }
                else
                {
                    // rbtnNEW is unchecked and a row matched, so that row is recalculated in
                    // place, as in the first branch.
                    if (string.IsNullOrEmpty(txtAMOUNT.Text.Trim()) == true)
                    {
                        if (string.IsNullOrEmpty(txtQUANTITY.Text.Trim()) == false && string.IsNullOrEmpty(txtPURCOST.Text.Trim()) == false)
                        {
                            // For example, quantity 10 at cost 5.5 gives "55.00".
                            txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                        }
                        else
                        {
                            txtAMOUNT.Text = "0.00";
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(txtPURCOST.Text.Trim()) == false && string.IsNullOrEmpty(txtAMOUNT.Text.Trim()) == false)
                        {
                            // For example, amount 55 at cost 5.5 gives quantity "10.00".
                            txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                        }
                        else
                        {
                            txtQUANTITY.Text = "0.00";
                        }
                    }
                    // The gross amount for the tax rules below.
                    total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                    // Results are reset so that nothing from the previous line carries into this
                    // one.
                    gettt = 0; cessamt = 0;
                    calTaxAmt = 0; nontax = 0;
                    calVAT = 0; calVAT1 = 0; calVAT2 = 0;
                    // Only "Percentage" computes; other cumtype values leave the base, taxes and
                    // cess at zero.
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
                                // For example, total 1190 with vat 18 and cessper 1 backs out to
                                // base 1000.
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
                                // The discounted gross is backed out with both rates, as in the
                                // other branches.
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
                                    // The combined-rate back-out, as in the first branch, so
                                    // column 14 can differ from the two split columns by a cent.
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
                                    // The rebuilt base makes base plus cess plus the rounded parts
                                    // equal the rounded discounted gross.
                                    calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                    calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                            }
                        }
                    }

                    // value and subvalue1 are kept in fields only.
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
                        nontax = 0;
                    }
                    if (Structaxtype.Equals("N-NonTaxable"))
                    {
                        // For a non-taxable line the base moves to nontax, and the line amount in
                        // column 9 is unchanged.
                        nontax = calTaxAmt;
                        calTaxAmt = 0;
                    }
                    // Only the matched row's computed columns change. The serial, keys and remark
                    // stay as they were.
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
                    // Column 21 stays as it is, since it was a match key.
                    dgvITEM[22, prowindex].Value = particularuom;
                }

            }
            catch (Exception ex)
            {
                // The message is the exception's own text. Nothing is rolled back, and the method
                // returns normally.
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }
        #endregion
    }
}
