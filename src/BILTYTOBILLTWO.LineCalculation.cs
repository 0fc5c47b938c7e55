/*
 * Prices one consignment note from the form and writes it as a bill line in dgvBILL. Form controls
 * are read when the method is called. The fields cumtype, taxon, taxon1, stax, vat, vat1, vat2,
 * cessper, caldiscount, discper, Structaxtype and thid are only read here, so they must hold the
 * current line's tax settings before the call. Every path runs in the same order: find the row,
 * parse weight and rate, price, split tax and cess, mark the line taxable or non-taxable, then
 * write. The working amounts, prowindex and row are fields too, and they keep their last values
 * after the call.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYTOBILLTWO : Form
    {
        /// <summary>
        /// Builds or refreshes the bill line for the consignment note on screen. It matches an
        /// existing line on note number and the value in column 30, works out the taxable base, the
        /// tax split and the cess, then either updates the matched line or appends a new one. Two
        /// things decide which of the four near-identical blocks runs: the rbtnNEW radio button and
        /// whether a match was found. All four use the same formula, so a change to the tax
        /// arithmetic has to be made in each of them.
        /// </summary>
        void GETCALCULATE()
        {
            // Every exception below ends up in the single catch at the end. That covers a number
            // parse, a null Structaxtype, a grid write and a DataTable assignment. Cells written
            // before the throw keep their new values, and nothing here puts the earlier values
            // back.
            try
            {
                // Reset before the scan so that -1 always means "no matching line", even when the
                // grid has no rows.
                prowindex = -1;
                // Cess is reset here, ahead of the scan, not with the other amounts in each block.
                // No later step clears it again. So when stax matches neither tax case, the line
                // gets 0 cess rather than the previous line's figure.
                cessamt = 0;
                // Every row is checked and nothing breaks out of the loop. If more than one row
                // matches, the last one wins.
                foreach (DataGridViewRow r in dgvBILL.Rows)
                {
                    // The note number match ignores case and surrounding spaces in the text box.
                    // The column 30 check is an exact, case-sensitive string compare of the cell's
                    // formatted value against thid, or "0" when thid is blank. Column 30 is later
                    // written as an integer, so the compare is against its text form, for example "57".
                    if (r.Cells[2].FormattedValue.ToString().Equals(txtBILTYNO.Text.Trim(),StringComparison.OrdinalIgnoreCase) && r.Cells[30].FormattedValue.ToString().Equals(String.IsNullOrEmpty(thid) ? "0" : thid))
                    {
                        // Only the index is kept, and every later update uses it with the grid's
                        // [column, row] indexer. Nothing between here and those writes adds or
                        // removes grid rows, so the index still points at the same line when its
                        // cells are set.
                        prowindex = r.Index;
                    }
                }
                // The radio button picks the mode. In new mode an unmatched line is always added
                // with Rows.Add, whether or not the grid is bound. Only the other mode checks
                // DataSource and sends a bound grid's new line through its DataTable.
                if (rbtnNEW.Checked == true)
                {
                    // A match in new mode refreshes the existing line instead of adding a second
                    // one. Running the method twice for the same note number and id therefore
                    // leaves one line, not two.
                    if (prowindex != -1)
                    {

                        // quantity is parsed here for every billed type, even though only "Billed"
                        // uses it. A blank or non-numeric net weight throws a FormatException into
                        // the catch before any cell is touched. The parse follows the current
                        // culture's decimal separator.
                        quantity = Convert.ToDouble(txtNETWEIGHT.Text.Trim());
                        // rate must be numeric for every billed type, like the quantity parse
                        // above. An empty rate box ends the method here with nothing written.
                        rate = Convert.ToDouble(txtRATE.Text.Trim());
                        // Only "Billed" lines are priced per weight, for example 12.5 net weight ×
                        // 800 rate = 10000. For any other type the rate is taken as the whole line
                        // amount.
                        if (cmbBILLEDTYPE.Text.Trim().Equals("Billed"))
                        {
                            // Both factors are doubles, so the product can carry tiny binary
                            // error, for example 0.1 × 3 gives 0.30000000000000004. The rounding
                            // to 2 places at the cell writes keeps that error out of the stored
                            // amounts.
                            total = quantity * rate;
                        }
                        else
                        {
                            // Here the weight plays no part. Rate 5000 with net weight 12.5 gives
                            // a total of 5000, not 62500.
                            total = rate;
                        }
                        // These running amounts are fields, so they are cleared here to stop a
                        // previous line's figures leaking into branches that do not assign them.
                        // caldiscount is not cleared, as it is read as already set. cessamt is
                        // cleared at the start of the method.
                        gettt = 0;
                        calTaxAmt = 0;
                        nontax = 0;
                        calVAT = 0;
                        calVAT1 = 0;
                        calVAT2 = 0;
                        // Only "Percentage" computes any tax. For any other cumtype the base, tax
                        // and split all stay 0, and the line value falls to total - caldiscount.
                        if (cumtype == "Percentage")
                        {
                            // "On Value" taxes the full total and never reads caldiscount. For
                            // extra tax the discount still lowers the line value at the value step
                            // below. For example, total 1000, discount 50 and vat 18 give tax 180
                            // on the full 1000 and a value of 950 + 180 = 1130.
                            if (taxon == "On Value")
                            {
                                // Tax is added on top of the full amount, for example total 1000
                                // at vat 18 and cess 1 gives tax 180 and cess 10.
                                if (stax == "Extra")
                                {
                                    // The base is the undiscounted total. A taxable line therefore
                                    // shows 1000 in column 21 even when column 18 holds a discount
                                    // of 50.
                                    calTaxAmt = total;
                                    calVAT = (total * vat) / 100;
                                    cessamt = (total * cessper) / 100;
                                }
                                // "Extra" and "Inclusive" are tested as two separate ifs, not as
                                // if-else. A stax that matches neither leaves base, tax and cess
                                // at 0 here, and the line value then follows the extra-tax rule
                                // below.
                                if (stax == "Inclusive")
                                {
                                    // Backs the base out of a tax-inclusive amount, for example
                                    // total 1180 with vat 18 and cess 0: 1180 / 118 × 100 = 1000
                                    // base, then tax 180. The divisor includes cess, so the base
                                    // plus tax plus cess adds back up to total.
                                    calTaxAmt = total / (100 + vat + cessper) * 100;
                                    // The tax stays unrounded here, and the base and tax are each
                                    // rounded on their own only when written. With vat 18, cess 0
                                    // and total 1000, the base 847.4576… and tax 152.5423… are
                                    // stored as 847.46 and 152.54, which still add up to 1000.00.
                                    calVAT = calTaxAmt * vat / 100;
                                    // In this branch the cess is taken on the base, like the
                                    // tax. With cess 1 on 1190 at
                                    // vat 18: base 1000, cess 10.
                                    cessamt = calTaxAmt * cessper / 100;
                                }
                            }
                            // This case and the other two taxon cases compare against different
                            // strings, so at most one of them runs. An unrecognised taxon leaves
                            // every amount at 0.
                            if (taxon == "On Discounted Value")
                            {

                                if (stax == "Extra")
                                {
                                    // The discount is taken off before tax, for example 1000 - 50
                                    // = 950, giving tax 171 at 18.
                                    calTaxAmt = total - caldiscount;
                                    calVAT = calTaxAmt * vat / 100;
                                    // Cess is taken on the same discounted base. With cess 1, a
                                    // base of 950 gives 9.50, which is the 9.50 in the line-value
                                    // example further down.
                                    cessamt = calTaxAmt * cessper / 100;
                                }
                                if (stax == "Inclusive")
                                {
                                    // gettt holds the discounted inclusive amount so it can be
                                    // split into base and tax, for example 1180 - 0 gives base
                                    // 1000 at vat 18.
                                    gettt = (total - caldiscount);
                                    // With a discount, total 1180 less 118 gives gettt 1062. At
                                    // vat 18 and cess 0, the base is 1062 / 118 × 100 = 900 and
                                    // the tax is 162.
                                    calTaxAmt = gettt / (100 + vat +cessper) * 100;
                                    calVAT = (calTaxAmt * vat / 100);
                                    cessamt = calTaxAmt * cessper / 100;
                                }
                            }
                            // "On Tax" splits the tax into two parts using vat1 and vat2, which
                            // feed the state and central tax columns. taxon1 then decides whether
                            // the split is worked on the full or the discounted amount.
                            if (taxon == "On Tax")
                            {
                                // taxon1 is read only under "On Tax"; elsewhere its value has no
                                // effect. Its two cases follow the outer "On Value" and "On
                                // Discounted Value" rules, but the tax comes out as two halves.
                                if (taxon1 == "On Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        // In this branch the combined rate vat is not used at all,
                                        // and the tax is built only from vat1 and vat2. Total 1000
                                        // at 9 + 9 gives halves of 90 and 90, so calVAT is 180
                                        // whatever vat holds.
                                        calTaxAmt = total;
                                        calVAT1 = ((calTaxAmt * vat1) / 100);
                                        calVAT2 = ((calTaxAmt * vat2) / 100);
                                        cessamt = calTaxAmt * cessper / 100;
                                        // Each half is rounded to 2 places before adding, so the
                                        // total tax always equals the sum of the two printed
                                        // halves. For example, 7.625 and 7.625 round to 7.62 each,
                                        // giving 15.24 rather than a rounded 15.25. ToEven is
                                        // banker's rounding, so exact halves go to the even digit.
                                        calVAT = Math.Round(calVAT1,2,MidpointRounding.ToEven) + Math.Round(calVAT2, 2,MidpointRounding.ToEven);
                                    }
                                    // Unlike the "Extra" branch just above, this branch does not
                                    // round the halves before forming the total tax.
                                    if (stax == "Inclusive")

                                    {
                                        // The base is backed out with the combined rate vat, not
                                        // vat1 + vat2. vat is expected to equal their sum, for
                                        // example 18 = 9 + 9, giving 1180 → 1000 base and 90 + 90
                                        // tax.
                                        calTaxAmt = total / (100 + vat + cessper) * 100;
                                        // calVAT is left unrounded here, unlike the "Extra"
                                        // branch. Column 20 rounds it on its own, so it may differ
                                        // by a paisa from the sum of columns 25 and 27.
                                        calVAT = (calTaxAmt * vat / 100);
                                        // The halves are worked from the same base as calVAT. When
                                        // vat1 + vat2 equals vat, they add back to calVAT before
                                        // any rounding.
                                        calVAT1 = ((calTaxAmt * vat1) / 100);
                                        calVAT2 = ((calTaxAmt * vat2) / 100);
                                        // Cess is taken on the base before any adjustment. With
                                        // vat 18, cess 1 and total 1190, the base is 1000 and the
                                        // cess 10.
                                        cessamt = calTaxAmt * cessper / 100;

                                    }

                                }
                                // If taxon1 matches neither of its two cases, the base, halves and
                                // tax all stay 0 under "On Tax".
                                if (taxon1 == "On Discounted Value")
                                {

                                    if (stax == "Extra")
                                    {
                                        // The discount comes off first, then the split. Total 1000
                                        // less 100 gives a base of 900, halves of 81 each at 9 +
                                        // 9, and tax 162.
                                        calTaxAmt = total - caldiscount;
                                        calVAT1 = ((calTaxAmt * vat1) / 100);
                                        calVAT2 = ((calTaxAmt * vat2) / 100);
                                        cessamt = calTaxAmt * cessper / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        // gettt keeps the discounted inclusive amount because the
                                        // rebuild two steps down needs it again after calTaxAmt
                                        // has been overwritten.
                                        gettt = (total - caldiscount);
                                        // First pass only: this unrounded base is used just to
                                        // size the two tax halves and is replaced two lines down.
                                        calTaxAmt = gettt / (100 + vat + 
                                            cessper) * 100;
                                        // These first-pass halves come from the unrounded base and
                                        // are kept as they are. Columns 25 and 27 later round
                                        // these same values, so they agree with the tax in column
                                        // 20.
                                        calVAT1 = ((calTaxAmt * vat1) / 100);
                                        calVAT2 = ((calTaxAmt * vat2) / 100);
                                        // The base is rebuilt as the rounded inclusive amount
                                        // minus the rounded halves, less its cess share, so
                                        // base + tax + cess reproduces the
                                        // amount exactly. For example, gettt 100 at 9 + 9 gives
                                        // halves 7.6271… → 7.63 each, and base 100.00 - 15.26 =
                                        // 84.74, so 84.74 + 15.26 = 100.00.
                                        calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                        // The total tax is the sum of the rounded halves, so
                                        // column 20 equals column 25 plus column 27 here. Worked
                                        // case with cess: gettt 119, vat 18 split 9 + 9, cess 1.
                                        // That gives base 100 and halves 9 and 9, then a rebuilt
                                        // base of (119 - 18) × 100 / 101 = 100 and cess 1, which
                                        // add back to 119.
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        // Cess is taken on the adjusted base from the line above,
                                        // not on gettt.
                                        cessamt = calTaxAmt * cessper / 100;
                                    }

                                }
                            }
                        }
                        // For inclusive tax the line value is rebuilt from its parts. For extra
                        // tax it is the discounted amount plus tax and cess, for example 950 + 171
                        // + 9.50 = 1130.50.
                        if (stax == "Inclusive")
                        {
                            // The inclusive value is its parts added back together, which equals
                            // total or gettt up to rounding. In the inclusive "On Value" case the
                            // discount never enters, so total 1180 with a discount of 50 still
                            // gives a value of 1180.
                            value = calTaxAmt + calVAT + cessamt;
                            // subvalue1 holds the line value as text with two decimals, for
                            // example 1130.5 → "1130.50".
                            subvalue1 = value.ToString("0.00");
                            

                        }
                        else
                        {
                            // For extra tax the discount always comes off here, whichever taxon
                            // was used. That includes "On Value", where the tax was worked on the
                            // full total.
                            value = ((total - caldiscount) + calVAT + cessamt);
                            subvalue1 = value.ToString("0.00");
                        }
                        Convert.ToDouble(subvalue1);
                        // Only the exact strings "T-Taxable" and "N-NonTaxable" are recognised.
                        // With any other value the base stays taxable and nontax stays 0.
                        if (Structaxtype.Equals("T-Taxable"))
                        {
                            // Structaxtype must not be null. Equals on a null string throws a
                            // NullReferenceException, which reaches the catch before any cell of
                            // this line is written.
                            nontax = 0;
                        }
                        if (Structaxtype.Equals("N-NonTaxable"))
                        {
                            // A non-taxable line moves the whole base into nontax and zeroes the
                            // taxable base. The tax, split and cess already worked out are still
                            // written to the row.
                            nontax = calTaxAmt;
                            // Worked case: base 1000 at vat 18 marked "N-NonTaxable". Column 21
                            // gets 0, column 22 gets 1000, column 19 gets 1000, and column 20
                            // still gets 180.
                            calTaxAmt = 0;
                        }
                        // Column 2 (note number) is not rewritten on update because it is the
                        // lookup key that found this row.
                        dgvBILL[3, prowindex].Value = dateBilty.Text.Trim();
                        // Vehicle number, party ids and names, material and HSN code are copied as
                        // trimmed text with no check. An empty box writes an empty string here,
                        // not "0".
                        dgvBILL[4, prowindex].Value = txtVEHICLENO.Text.Trim();
                        dgvBILL[5, prowindex].Value = txtSOURCEID.Text.Trim();
                        dgvBILL[6, prowindex].Value = txtSOURCENAME.Text.Trim();
                        dgvBILL[7, prowindex].Value = txtDESTINATIONID.Text.Trim();
                        dgvBILL[8, prowindex].Value = txtDESTINATIONNAME.Text.Trim();
                        dgvBILL[9, prowindex].Value = txtMATERIAL.Text.Trim();
                        dgvBILL[10, prowindex].Value = txtHSN.Text.Trim();
                        // Gross weight, tare weight and moisture are stored as typed and never
                        // parsed, so non-numeric text in them is written without error. Only net
                        // weight and rate went through the parses at the top.
                        dgvBILL[11, prowindex].Value = txtGROSSWEIGHT.Text.Trim();
                        dgvBILL[12, prowindex].Value = txtTAREWEIGHT.Text.Trim();
                        dgvBILL[13, prowindex].Value = txtMOIST.Text.Trim();
                        // Column 14 gets the same text that was parsed into quantity, so it always
                        // holds a number by the time this line runs.
                        dgvBILL[14, prowindex].Value = txtNETWEIGHT.Text.Trim();
                        // Blank optional amounts are stored as "0" so the column never holds an
                        // empty string. Rate cannot actually be blank here, because the parse
                        // above would already have thrown.
                        dgvBILL[15, prowindex].Value = String.IsNullOrEmpty(txtRATE.Text.Trim())  ?  "0" : txtRATE.Text.Trim();
                        // Column 16 gets the combo box's text as shown. The rates written further
                        // down come from the vat fields set before the call, not from this text.
                        dgvBILL[16, prowindex].Value = cmbTAX.Text.Trim();
                        // discper and caldiscount go into columns 17 and 18 unrounded, at whatever
                        // precision the fields hold. The amounts in columns 19 to 29 are all
                        // rounded to 2 places.
                        dgvBILL[17, prowindex].Value = discper;
                        dgvBILL[18, prowindex].Value = caldiscount;
                        // Gross is taxable plus non-taxable, each rounded first. It therefore
                        // comes out the same whether the line is taxable or not. Only its split
                        // across columns 21 and 22 changes.
                        dgvBILL[19, prowindex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven);
                        // Column 20 is the total tax rounded again. In the "Extra" split branches
                        // it is already the sum of two rounded halves, so this rounding only trims
                        // any binary error from the addition.
                        dgvBILL[20, prowindex].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                        dgvBILL[21, prowindex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven); ;
                        // After the taxable step at least one of columns 21 and 22 is always 0.
                        // nontax becomes non-zero only in the "N-NonTaxable" case, and that case
                        // sets calTaxAmt to 0.
                        dgvBILL[22, prowindex].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        // Rates are copied as held in the fields. Outside "On Tax" the halves in
                        // columns 25 and 27 are 0, even when vat1 and vat2 hold non-zero rates in
                        // columns 24 and 26.
                        dgvBILL[23, prowindex].Value = vat;
                        dgvBILL[24, prowindex].Value = vat1;
                        dgvBILL[25, prowindex].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                        dgvBILL[26, prowindex].Value = vat2;
                        dgvBILL[27, prowindex].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                        dgvBILL[28, prowindex].Value = cessper;
                        // The cess amount is rounded to 2 places, so cess 1 on a base of 847.4576
                        // is stored as 8.47.
                        dgvBILL[29, prowindex].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                        // Column 30 stores thid as an integer, with blank or non-positive values
                        // stored as 0. Non-numeric text throws and ends the method through the
                        // catch.
                        dgvBILL[30, prowindex].Value = String.IsNullOrEmpty(thid) ? 0 : (Convert.ToInt32(thid) > 0 ? Convert.ToInt32(thid) : 0);
                        // Column 31 takes the billed type text that decided at the top between
                        // weight × rate and rate alone.
                        dgvBILL[31, prowindex].Value = cmbBILLEDTYPE.Text.Trim();
                        // Diesel amount and driver cash follow the same rule: a blank box becomes
                        // "0", and anything else is stored without being parsed.
                        dgvBILL[32, prowindex].Value = String.IsNullOrEmpty(txtDieselAmt.Text.Trim()) ? "0" : txtDieselAmt.Text.Trim();
                        // The two check boxes are stored as bool values, not as text, in columns
                        // 33 and 35.
                        dgvBILL[33, prowindex].Value = chkAdjFuel.Checked;
                        dgvBILL[34, prowindex].Value = String.IsNullOrEmpty(txtDriverCash.Text.Trim()) ? "0" : txtDriverCash.Text.Trim();
                        dgvBILL[35, prowindex].Value = chkAdjCash.Checked;
                        // Columns 36 and 38 are the loading and unloading rates, always written as
                        // "0". Only the amounts come from the form.
                        dgvBILL[36, prowindex].Value = "0";
                        // The loading and unloading amounts fall back to "0" when blank, but are
                        // otherwise stored as typed, without a numeric check.
                        dgvBILL[37, prowindex].Value = String.IsNullOrEmpty(txtLOADINGCHG.Text.Trim()) ? "0" : txtLOADINGCHG.Text.Trim();
                        dgvBILL[38, prowindex].Value = "0";
                        dgvBILL[39, prowindex].Value = String.IsNullOrEmpty(txtUNLOADINGCHG.Text.Trim()) ? "0" : txtUNLOADINGCHG.Text.Trim();
                        // Column 40 gets txtRSTNO's text as it is, without the blank-to-"0" rule
                        // used by the amount columns around it. It can therefore hold an empty
                        // string.
                        dgvBILL[40, prowindex].Value = txtRSTNO.Text.Trim();
                        dgvBILL[41, prowindex].Value = String.IsNullOrEmpty(txtADBLUE.Text.Trim()) ? "0" : txtADBLUE.Text.Trim();
                    }
                    else
                    {
                       
                        // No line with this note number and id exists in new mode, so one is
                        // appended. The arithmetic is the same as in the update block above.
                        quantity = Convert.ToDouble(txtNETWEIGHT.Text.Trim());
                        rate = Convert.ToDouble(txtRATE.Text.Trim());
                        if (cmbBILLEDTYPE.Text.Trim().Equals("Billed"))
                        {
                            // The pricing step is the same as in the update block. For a quick
                            // check, net weight 20 at rate 450 as "Billed" gives a total of 9000.
                            total = quantity * rate;
                        }
                        else
                        {
                            total = rate;
                        }
                        // Only one of the four blocks runs on each call, so each block clears its
                        // own running amounts before its tax tree.
                        gettt = 0;
                        calTaxAmt = 0;
                        nontax = 0;
                        calVAT = 0;
                        calVAT1 = 0;
                        calVAT2 = 0;
                        // Check case for this copy: total 1000, "On Discounted Value", "Extra",
                        // discount 100, vat 18, cess 0. That gives base 900, tax 162 and value 900
                        // + 162 = 1062.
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
                                    // Inclusive on value, check case: total 590 at vat 18 and cess
                                    // 0 gives base 500 and tax 90.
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
                                    cessamt = calTaxAmt * cessper / 100;
                                }
                                if (stax == "Inclusive")
                                {
                                    gettt = (total - caldiscount);
                                    calTaxAmt = gettt / (100 + vat + cessper) * 100;
                                    calVAT = (calTaxAmt * vat / 100);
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
                                        calVAT1 = ((calTaxAmt * vat1) / 100);
                                        calVAT2 = ((calTaxAmt * vat2) / 100);
                                        cessamt = calTaxAmt * cessper / 100;
                                        // Each half is rounded first, as in the update block.
                                        // Under ToEven, halves of 0.375 and 0.375 round to 0.38
                                        // each, so the total tax is 0.76.
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven); ;
                                    }
                                    if (stax == "Inclusive")

                                    {
                                        calTaxAmt = total / (100 + vat + cessper) * 100;
                                        calVAT = (calTaxAmt * vat / 100);
                                        calVAT1 = ((calTaxAmt * vat1) / 100);
                                        calVAT2 = ((calTaxAmt * vat2) / 100);
                                        cessamt = calTaxAmt * cessper / 100;

                                    }

                                }
                                if (taxon1 == "On Discounted Value")
                                {

                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total - caldiscount;
                                        calVAT1 = ((calTaxAmt * vat1) / 100);
                                        calVAT2 = ((calTaxAmt * vat2) / 100);
                                        cessamt = calTaxAmt * cessper / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        gettt = (total - caldiscount);
                                        calTaxAmt = gettt / (100 + vat + cessper) * 100;
                                        calVAT1 = ((calTaxAmt * vat1) / 100);
                                        calVAT2 = ((calTaxAmt * vat2) / 100);
                                        // The rebuilt base divides only by 100 + cessper because
                                        // the rounded tax halves have already been taken out of
                                        // gettt. With cess 0 it is simply gettt minus the rounded
                                        // tax.
                                        calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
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
                            value = ((total - caldiscount) + calVAT + cessamt);
                            subvalue1 = value.ToString("0.00");
                        }
                        Convert.ToDouble(subvalue1);
                        if (Structaxtype.Equals("T-Taxable"))
                        {
                            nontax = 0;
                        }
                        if (Structaxtype.Equals("N-NonTaxable"))
                        {
                            // nontax takes the base exactly as the tax branch left it, unrounded.
                            // Columns 19 and 22 round it when written.
                            nontax = calTaxAmt;
                            calTaxAmt = 0;
                        }
                        // Rows.Add on the grid itself works only while the grid has no DataSource.
                        // Adding to a bound grid throws, which the catch shows, and no line is
                        // added.
                        dgvBILL.Rows.Add();
                        // Assumes the newly added row is the last one. That holds for an unbound
                        // grid without the user-add row; with the user-add row shown, Count - 1 is
                        // the placeholder row instead.
                        row = dgvBILL.Rows.Count - 1;
                        // Column 2 is filled only for new rows, since it is the key used by the
                        // lookup above.
                        dgvBILL[2, row].Value = txtBILTYNO.Text.Trim();
                        // From here the new row gets the same cells, 3 to 41, as an updated row,
                        // in the same order and with the same blank-to-"0" rules.
                        dgvBILL[3, row].Value = dateBilty.Text.Trim();
                        dgvBILL[4, row].Value = txtVEHICLENO.Text.Trim();
                        dgvBILL[5, row].Value = txtSOURCEID.Text.Trim();
                        dgvBILL[6, row].Value = txtSOURCENAME.Text.Trim();
                        dgvBILL[7, row].Value = txtDESTINATIONID.Text.Trim();
                        dgvBILL[8, row].Value = txtDESTINATIONNAME.Text.Trim();
                        dgvBILL[9, row].Value = txtMATERIAL.Text.Trim();
                        dgvBILL[10, row].Value = txtHSN.Text.Trim();
                        dgvBILL[11, row].Value = txtGROSSWEIGHT.Text.Trim();
                        dgvBILL[12, row].Value = txtTAREWEIGHT.Text.Trim();
                        dgvBILL[13, row].Value = txtMOIST.Text.Trim();
                        dgvBILL[14, row].Value = txtNETWEIGHT.Text.Trim();
                        dgvBILL[15, row].Value = String.IsNullOrEmpty(txtRATE.Text.Trim()) ? "0" : txtRATE.Text.Trim();
                        dgvBILL[16, row].Value = cmbTAX.Text.Trim();
                        dgvBILL[17, row].Value = discper;
                        dgvBILL[18, row].Value = caldiscount;
                        dgvBILL[19, row].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven);
                        dgvBILL[20, row].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                        dgvBILL[21, row].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        dgvBILL[22, row].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        dgvBILL[23, row].Value = vat;
                        dgvBILL[24, row].Value = vat1;
                        dgvBILL[25, row].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                        dgvBILL[26, row].Value = vat2;
                        dgvBILL[27, row].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                        dgvBILL[28, row].Value = cessper;
                        dgvBILL[29, row].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                        // thid is parsed twice in this expression. A value such as "-3" passes
                        // both parses and is stored as 0, while "abc" throws on the first parse.
                        dgvBILL[30, row].Value = String.IsNullOrEmpty(thid) ? 0 : (Convert.ToInt32(thid) > 0 ? Convert.ToInt32(thid) : 0);
                        dgvBILL[31, row].Value = cmbBILLEDTYPE.Text.Trim();
                        dgvBILL[32, row].Value = String.IsNullOrEmpty(txtDieselAmt.Text.Trim()) ? "0" : txtDieselAmt.Text.Trim();
                        dgvBILL[33, row].Value = chkAdjFuel.Checked;
                        dgvBILL[34, row].Value = String.IsNullOrEmpty(txtDriverCash.Text.Trim()) ? "0" : txtDriverCash.Text.Trim();
                        dgvBILL[35, row].Value = chkAdjCash.Checked;
                        dgvBILL[36, row].Value = "0";
                        dgvBILL[37, row].Value = String.IsNullOrEmpty(txtLOADINGCHG.Text.Trim()) ? "0" : txtLOADINGCHG.Text.Trim();
                        dgvBILL[38, row].Value = "0";
                        dgvBILL[39, row].Value = String.IsNullOrEmpty(txtUNLOADINGCHG.Text.Trim()) ? "0" : txtUNLOADINGCHG.Text.Trim();
                        dgvBILL[40, row].Value = txtRSTNO.Text.Trim();
                        dgvBILL[41, row].Value = String.IsNullOrEmpty(txtADBLUE.Text.Trim()) ? "0" : txtADBLUE.Text.Trim();
                        
                    }
                }
                else
                {
                    // In edit mode with no match, a line is added. How it is added depends on
                    // whether the grid is bound.
                    if (prowindex == -1)
                    {
                        // An unbound grid takes rows directly. A bound grid must get them through
                        // its DataTable, in the else block below.
                        if(dgvBILL.DataSource==null)
                        {
                            if (prowindex == -1)
                            {

                                // Nothing has been written yet when these parses run. A bad net
                                // weight or rate here leaves the grid exactly as it was.
                                quantity = Convert.ToDouble(txtNETWEIGHT.Text.Trim());
                                rate = Convert.ToDouble(txtRATE.Text.Trim());
                                if (cmbBILLEDTYPE.Text.Trim().Equals("Billed"))
                                {
                                    total = quantity * rate;
                                }
                                else
                                {
                                    total = rate;
                                }
                                gettt = 0;
                                calTaxAmt = 0;
                                nontax = 0;
                                calVAT = 0;
                                calVAT1 = 0;
                                calVAT2 = 0;
                                // Check case with the split tax: "On Tax", "On Value", "Extra",
                                // total 2000 at 9 + 9. That gives base 2000, halves 180 and 180,
                                // and tax 360.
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
                                            cessamt = calTaxAmt * cessper / 100;
                                        }
                                        if (stax == "Inclusive")
                                        {
                                            gettt = (total - caldiscount);
                                            calTaxAmt = gettt / (100 + vat + cessper) * 100;
                                            calVAT = (calTaxAmt * vat / 100);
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
                                                calVAT1 = ((calTaxAmt * vat1) / 100);
                                                calVAT2 = ((calTaxAmt * vat2) / 100);
                                                cessamt = calTaxAmt * cessper / 100;
                                                calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                            }
                                            if (stax == "Inclusive")

                                            {
                                                // Inclusive split with cess, check case: total 1200,
                                                // vat 18 split 9 + 9, cess 2. The base is 1200 / 120
                                                // × 100 = 1000, the tax 180, the halves 90 each and
                                                // the cess 20.
                                                calTaxAmt = total / (100 + vat + cessper) * 100;
                                                calVAT = (calTaxAmt * vat / 100);
                                                calVAT1 = ((calTaxAmt * vat1) / 100);
                                                calVAT2 = ((calTaxAmt * vat2) / 100);
                                                cessamt = calTaxAmt * cessper / 100;

                                            }

                                        }
                                        if (taxon1 == "On Discounted Value")
                                        {

                                            if (stax == "Extra")
                                            {
                                                calTaxAmt = total - caldiscount;
                                                calVAT1 = ((calTaxAmt * vat1) / 100);
                                                calVAT2 = ((calTaxAmt * vat2) / 100);
                                                cessamt = calTaxAmt * cessper / 100;
                                                calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                            }
                                            if (stax == "Inclusive")
                                            {
                                                gettt = (total - caldiscount);
                                                calTaxAmt = gettt / (100 + vat + cessper) * 100;
                                                calVAT1 = ((calTaxAmt * vat1) / 100);
                                                calVAT2 = ((calTaxAmt * vat2) / 100);
                                                calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                                calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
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
                                    value = ((total - caldiscount) + calVAT+ cessamt);
                                    subvalue1 = value.ToString("0.00");
                                }
                                Convert.ToDouble(subvalue1);
                                if (Structaxtype.Equals("T-Taxable"))
                                {
                                    nontax = 0;
                                }
                                if (Structaxtype.Equals("N-NonTaxable"))
                                {
                                    nontax = calTaxAmt;
                                    calTaxAmt = 0;
                                }
                                // Unbound edit-mode grid: the line is appended the same way as in
                                // new mode.
                                dgvBILL.Rows.Add();
                                row = dgvBILL.Rows.Count - 1;
                                dgvBILL[2, row].Value = txtBILTYNO.Text.Trim();
                                dgvBILL[3, row].Value = dateBilty.Text.Trim();
                                dgvBILL[4, row].Value = txtVEHICLENO.Text.Trim();
                                dgvBILL[5, row].Value = txtSOURCEID.Text.Trim();
                                dgvBILL[6, row].Value = txtSOURCENAME.Text.Trim();
                                dgvBILL[7, row].Value = txtDESTINATIONID.Text.Trim();
                                dgvBILL[8, row].Value = txtDESTINATIONNAME.Text.Trim();
                                dgvBILL[9, row].Value = txtMATERIAL.Text.Trim();
                                dgvBILL[10, row].Value = txtHSN.Text.Trim();
                                dgvBILL[11, row].Value = txtGROSSWEIGHT.Text.Trim();
                                dgvBILL[12, row].Value = txtTAREWEIGHT.Text.Trim();
                                dgvBILL[13, row].Value = txtMOIST.Text.Trim();
                                dgvBILL[14, row].Value = txtNETWEIGHT.Text.Trim();
                                dgvBILL[15, row].Value = String.IsNullOrEmpty(txtRATE.Text.Trim()) ? "0" : txtRATE.Text.Trim();
                                dgvBILL[16, row].Value = cmbTAX.Text.Trim();
                                dgvBILL[17, row].Value = discper;
                                dgvBILL[18, row].Value = caldiscount;
                                dgvBILL[19, row].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven);
                                dgvBILL[20, row].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                                dgvBILL[21, row].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                                dgvBILL[22, row].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                                dgvBILL[23, row].Value = vat;
                                dgvBILL[24, row].Value = vat1;
                                dgvBILL[25, row].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                                dgvBILL[26, row].Value = vat2;
                                dgvBILL[27, row].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                dgvBILL[28, row].Value = cessper;
                                dgvBILL[29, row].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                                dgvBILL[30, row].Value = String.IsNullOrEmpty(thid) ? 0 : (Convert.ToInt32(thid) > 0 ? Convert.ToInt32(thid) : 0);
                                dgvBILL[31, row].Value = cmbBILLEDTYPE.Text.Trim();
                                dgvBILL[32, row].Value = String.IsNullOrEmpty(txtDieselAmt.Text.Trim()) ? "0" : txtDieselAmt.Text.Trim();
                                dgvBILL[33, row].Value = chkAdjFuel.Checked;
                                dgvBILL[34, row].Value = String.IsNullOrEmpty(txtDriverCash.Text.Trim()) ? "0" : txtDriverCash.Text.Trim();
                                dgvBILL[35, row].Value = chkAdjCash.Checked;
                                dgvBILL[36, row].Value = "0";
                                dgvBILL[37, row].Value = String.IsNullOrEmpty(txtLOADINGCHG.Text.Trim()) ? "0" : txtLOADINGCHG.Text.Trim();
                                dgvBILL[38, row].Value = "0";
                                dgvBILL[39, row].Value = String.IsNullOrEmpty(txtUNLOADINGCHG.Text.Trim()) ? "0" : txtUNLOADINGCHG.Text.Trim();
                                dgvBILL[40, row].Value = txtRSTNO.Text.Trim();
                                dgvBILL[41, row].Value = String.IsNullOrEmpty(txtADBLUE.Text.Trim()) ? "0" : txtADBLUE.Text.Trim();
                            }
                        }
                        else
                        {
                            // Bound grid, edit mode, no match. The amounts are worked out the same
                            // way, but the result goes into a new DataRow, not into grid cells.
                            quantity = Convert.ToDouble(txtNETWEIGHT.Text.Trim());
                            rate = Convert.ToDouble(txtRATE.Text.Trim());
                            if (cmbBILLEDTYPE.Text.Trim().Equals("Billed"))
                            {
                                total = quantity * rate;
                            }
                            else
                            {
                                total = rate;
                            }
                            gettt = 0;
                            calTaxAmt = 0;
                            nontax = 0;
                            calVAT = 0;
                            calVAT1 = 0;
                            calVAT2 = 0;
                            // Check case: "Percentage", "On Discounted Value", "Inclusive", total
                            // 2360 with discount 0 and vat 18. That gives gettt 2360, base 2000
                            // and tax 360.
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
                                        cessamt = calTaxAmt * cessper / 100;
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        gettt = (total - caldiscount);
                                        calTaxAmt = gettt / (100 + vat + cessper) * 100;
                                        calVAT = (calTaxAmt * vat / 100);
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
                                            calVAT1 = ((calTaxAmt * vat1) / 100);
                                            calVAT2 = ((calTaxAmt * vat2) / 100);
                                            cessamt = calTaxAmt * cessper / 100;
                                            calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        }
                                        if (stax == "Inclusive")

                                        {
                                            calTaxAmt = total / (100 + vat + cessper) * 100;
                                            calVAT = (calTaxAmt * vat / 100);
                                            calVAT1 = ((calTaxAmt * vat1) / 100);
                                            calVAT2 = ((calTaxAmt * vat2) / 100);
                                            cessamt = calTaxAmt * cessper / 100;

                                        }

                                    }
                                    if (taxon1 == "On Discounted Value")
                                    {

                                        if (stax == "Extra")
                                        {
                                            calTaxAmt = total - caldiscount;
                                            calVAT1 = ((calTaxAmt * vat1) / 100);
                                            calVAT2 = ((calTaxAmt * vat2) / 100);
                                            cessamt = calTaxAmt * cessper / 100;
                                            calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        }
                                        if (stax == "Inclusive")
                                        {
                                            gettt = (total - caldiscount);
                                            calTaxAmt = gettt / (100 + vat + cessper) * 100;
                                            calVAT1 = ((calTaxAmt * vat1) / 100);
                                            calVAT2 = ((calTaxAmt * vat2) / 100);
                                            calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                            calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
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
                                value = ((total - caldiscount) + calVAT + cessamt);
                                subvalue1 = value.ToString("0.00");
                            }
                            Convert.ToDouble(subvalue1);
                            if (Structaxtype.Equals("T-Taxable"))
                            {
                                nontax = 0;
                            }
                            if (Structaxtype.Equals("N-NonTaxable"))
                            {
                                nontax = calTaxAmt;
                                calTaxAmt = 0;
                            }
                            // The bound source must be a DataTable. With any other source type, dt
                            // is null and NewRow throws into the catch.
                            DataTable dt = dgvBILL.DataSource as DataTable;
                            // NewRow returns a row with the table's schema that is not yet part of
                            // the table. Until dt.Rows.Add below, nothing shows in the grid, so a
                            // throw on any assignment leaves the table unchanged.
                            DataRow newRow = dt.NewRow();
                            // The column names here line up one for one with grid columns 2 to 41
                            // in the other blocks, for example TH_BiltyNo with column 2 and
                            // TH_DEFAMT with column 41. Renaming a source column breaks this block
                            // alone.
                            newRow["TH_BiltyNo"] = txtBILTYNO.Text.Trim();
                            // The date goes in as the control's trimmed text. Whether that
                            // converts or throws depends on the type of TH_BiltyDate in the table.
                            newRow["TH_BiltyDate"] = dateBilty.Text.Trim();
                            newRow["TH_VehicleNo"] = txtVEHICLENO.Text.Trim();
                            newRow["TH_FPartyId"] = txtSOURCEID.Text.Trim();
                            newRow["TH_FPartyName"] = txtSOURCENAME.Text.Trim();
                            newRow["TH_TPartyId"] = txtDESTINATIONID.Text.Trim();
                            newRow["TH_TPartyName"] = txtDESTINATIONNAME.Text.Trim();
                            newRow["TH_PARTICULAR"] = txtMATERIAL.Text.Trim();
                            newRow["TH_SACCODE"] = txtHSN.Text.Trim();
                            // Weights and rates are written as trimmed text. The DataTable column
                            // types decide whether each value converts or throws on assignment.
                            newRow["TH_GrossWeight"] = txtGROSSWEIGHT.Text.Trim();
                            newRow["TH_TareWeight"] = txtTAREWEIGHT.Text.Trim();
                            newRow["TH_LWPER"] = txtMOIST.Text.Trim();
                            newRow["TH_NetWeight"] = txtNETWEIGHT.Text.Trim();
                            newRow["TH_BillRate"] = String.IsNullOrEmpty(txtRATE.Text.Trim()) ? "0" : txtRATE.Text.Trim();
                            newRow["TH_TAXCODE"] = cmbTAX.Text.Trim();
                            // The discount percent and amount go in unrounded, matching grid
                            // columns 17 and 18.
                            newRow["TH_DISCPER"] = discper;
                            newRow["TH_DISCAMT"] = caldiscount;
                            // Same gross rule as column 19: taxable plus non-taxable, each rounded
                            // to 2 places.
                            newRow["TH_GROSSAMOUNT"] = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven);
                            // TH_TAX receives the rounded total tax, the same value grid column 20
                            // gets in the other blocks.
                            newRow["TH_TAX"] = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                            // As in grid columns 21 and 22, at least one of TH_TAXAMT and
                            // TH_NONTAXAMT is always 0.
                            newRow["TH_TAXAMT"] = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                            newRow["TH_NONTAXAMT"] = Math.Round(nontax, 2, MidpointRounding.ToEven);
                            newRow["TH_TAXPER"] = vat;
                            // TH_SGSTPER and TH_CGSTPER take vat1 and vat2, the rates that grid
                            // columns 24 and 26 hold in the other blocks. Their amounts are the
                            // rounded halves.
                            newRow["TH_SGSTPER"] = vat1;
                            newRow["TH_SGSTAMT"] = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                            newRow["TH_CGSTPER"] = vat2;
                            newRow["TH_CGSTAMT"] = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                            newRow["TH_CESSPER"] = cessper;
                            newRow["TH_CESSAMT"] = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                            // Same rule as grid column 30: an integer id, 0 when blank or not
                            // positive.
                            newRow["TH_BILLTHID"] = String.IsNullOrEmpty(thid) ? 0 : (Convert.ToInt32(thid) > 0 ? Convert.ToInt32(thid) : 0);
                            // TH_TripType receives the billed type text, as grid column 31 does.
                            newRow["TH_TripType"] = cmbBILLEDTYPE.Text.Trim();
                            newRow["TH_FuelAmt"] = String.IsNullOrEmpty(txtDieselAmt.Text.Trim()) ? "0" : txtDieselAmt.Text.Trim();
                            // The check box states go in as bool, as in grid columns 33 and 35.
                            newRow["TH_AdjustFuel"] = chkAdjFuel.Checked;
                            newRow["TH_DriverTripAmt"] = String.IsNullOrEmpty(txtDriverCash.Text.Trim()) ? "0" : txtDriverCash.Text.Trim();
                            newRow["TH_AdjustCash"] = chkAdjCash.Checked;
                            // The loading and unloading rates are set to the string "0", as in
                            // grid columns 36 and 38. The column types decide the stored form.
                            newRow["TH_LoadingRate"] = "0";
                            newRow["TH_LoadingAmount"] = String.IsNullOrEmpty(txtLOADINGCHG.Text.Trim()) ? "0" : txtLOADINGCHG.Text.Trim();
                            newRow["TH_UnLoadingRate"] = "0";
                            newRow["TH_UnLoadingAmount"] = String.IsNullOrEmpty(txtUNLOADINGCHG.Text.Trim()) ? "0" : txtUNLOADINGCHG.Text.Trim();
                            // Like grid column 40, TH_AltSlipNo keeps an empty box as an empty
                            // string.
                            newRow["TH_AltSlipNo"] = txtRSTNO.Text.Trim();
                            newRow["TH_DEFAMT"] = String.IsNullOrEmpty(txtADBLUE.Text.Trim()) ? "0" : txtADBLUE.Text.Trim();
                            // Adding to the bound table makes the grid show the new line through
                            // data binding. No grid row is touched directly.
                            dt.Rows.Add(newRow);
                        }

                    }
                    else
                    {
                      
                        // In edit mode with a match, the matched row is overwritten in place. This
                        // path is the same whether or not the grid is bound.
                        quantity = Convert.ToDouble(txtNETWEIGHT.Text.Trim());
                        // rate is parsed before anything is written, so a bad rate here leaves the
                        // matched row as it was.
                        rate = Convert.ToDouble(txtRATE.Text.Trim());
                        if (cmbBILLEDTYPE.Text.Trim().Equals("Billed"))
                        {
                            total = quantity * rate;
                        }
                        else
                        {
                            total = rate;
                        }
                        gettt = 0;
                        calTaxAmt = 0;
                        nontax = 0;
                        calVAT = 0;
                        calVAT1 = 0;
                        calVAT2 = 0;
                        // Check case: "On Tax", "On Discounted Value", "Extra", total 500 with
                        // discount 50 at 6 + 6. That gives base 450, halves 27 and 27, and tax 54.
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
                                    cessamt = calTaxAmt * cessper / 100;
                                }
                                if (stax == "Inclusive")
                                {
                                    gettt = (total - caldiscount);
                                    calTaxAmt = gettt / (100 + vat + cessper) * 100;
                                    calVAT = (calTaxAmt * vat / 100);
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
                                        calVAT1 = ((calTaxAmt * vat1) / 100);
                                        calVAT2 = ((calTaxAmt * vat2) / 100);
                                        cessamt = calTaxAmt * cessper / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")

                                    {
                                        calTaxAmt = total / (100 + vat + cessper) * 100;
                                        calVAT = (calTaxAmt * vat / 100);
                                        calVAT1 = ((calTaxAmt * vat1) / 100);
                                        calVAT2 = ((calTaxAmt * vat2) / 100);
                                        cessamt = calTaxAmt * cessper / 100;

                                    }

                                }
                                if (taxon1 == "On Discounted Value")
                                {

                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total - caldiscount;
                                        calVAT1 = ((calTaxAmt * vat1) / 100);
                                        calVAT2 = ((calTaxAmt * vat2) / 100);
                                        cessamt = calTaxAmt * cessper / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        gettt = (total - caldiscount);
                                        calTaxAmt = gettt / (100 + vat + cessper) * 100;
                                        calVAT1 = ((calTaxAmt * vat1) / 100);
                                        calVAT2 = ((calTaxAmt * vat2) / 100);
                                        calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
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
                            value = ((total - caldiscount) + calVAT + cessamt);
                            subvalue1 = value.ToString("0.00");
                        }
                        Convert.ToDouble(subvalue1);
                        if (Structaxtype.Equals("T-Taxable"))
                        {
                            nontax = 0;
                        }
                        if (Structaxtype.Equals("N-NonTaxable"))
                        {
                            nontax = calTaxAmt;
                            calTaxAmt = 0;
                        }
                        // The row index comes from the scan at the top, so it is the last matching
                        // row, and column 2 stays unchanged.
                        dgvBILL[3, prowindex].Value = dateBilty.Text.Trim();
                        // These writes match the new-mode update block cell for cell. There are
                        // five write lists in all, counting the DataTable names. A column added or
                        // moved in one of them has to be mirrored in the other four.
                        dgvBILL[4, prowindex].Value = txtVEHICLENO.Text.Trim();
                        dgvBILL[5, prowindex].Value = txtSOURCEID.Text.Trim();
                        dgvBILL[6, prowindex].Value = txtSOURCENAME.Text.Trim();
                        dgvBILL[7, prowindex].Value = txtDESTINATIONID.Text.Trim();
                        dgvBILL[8, prowindex].Value = txtDESTINATIONNAME.Text.Trim();
                        dgvBILL[9, prowindex].Value = txtMATERIAL.Text.Trim();
                        dgvBILL[10, prowindex].Value = txtHSN.Text.Trim();
                        dgvBILL[11, prowindex].Value = txtGROSSWEIGHT.Text.Trim();
                        dgvBILL[12, prowindex].Value = txtTAREWEIGHT.Text.Trim();
                        dgvBILL[13, prowindex].Value = txtMOIST.Text.Trim();
                        dgvBILL[14, prowindex].Value = txtNETWEIGHT.Text.Trim();
                        dgvBILL[15, prowindex].Value = String.IsNullOrEmpty(txtRATE.Text.Trim()) ? "0" : txtRATE.Text.Trim();
                        dgvBILL[16, prowindex].Value = cmbTAX.Text.Trim();
                        dgvBILL[17, prowindex].Value = discper;
                        dgvBILL[18, prowindex].Value = caldiscount;
                        dgvBILL[19, prowindex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven);
                        dgvBILL[20, prowindex].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                        dgvBILL[21, prowindex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        dgvBILL[22, prowindex].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        dgvBILL[23, prowindex].Value = vat;
                        dgvBILL[24, prowindex].Value = vat1;
                        dgvBILL[25, prowindex].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                        dgvBILL[26, prowindex].Value = vat2;
                        dgvBILL[27, prowindex].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                        dgvBILL[28, prowindex].Value = cessper;
                        dgvBILL[29, prowindex].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                        // An id that fails Convert.ToInt32 throws here. By then columns 3 to 29 of
                        // the matched row already hold their new values, and columns 31 to 41 keep
                        // their old ones.
                        dgvBILL[30, prowindex].Value = String.IsNullOrEmpty(thid) ? 0 : (Convert.ToInt32(thid) > 0 ? Convert.ToInt32(thid) : 0);
                        dgvBILL[31, prowindex].Value = cmbBILLEDTYPE.Text.Trim();
                        dgvBILL[32, prowindex].Value = String.IsNullOrEmpty(txtDieselAmt.Text.Trim()) ? "0" : txtDieselAmt.Text.Trim();
                        dgvBILL[33, prowindex].Value = chkAdjFuel.Checked;
                        dgvBILL[34, prowindex].Value = String.IsNullOrEmpty(txtDriverCash.Text.Trim()) ? "0" : txtDriverCash.Text.Trim();
                        dgvBILL[35, prowindex].Value = chkAdjCash.Checked;
                        dgvBILL[36, prowindex].Value = "0";
                        dgvBILL[37, prowindex].Value = String.IsNullOrEmpty(txtLOADINGCHG.Text.Trim()) ? "0" : txtLOADINGCHG.Text.Trim();
                        dgvBILL[38, prowindex].Value = "0";
                        dgvBILL[39, prowindex].Value = String.IsNullOrEmpty(txtUNLOADINGCHG.Text.Trim()) ? "0" : txtUNLOADINGCHG.Text.Trim();
                        dgvBILL[40, prowindex].Value = txtRSTNO.Text.Trim();
                        dgvBILL[41, prowindex].Value = String.IsNullOrEmpty(txtADBLUE.Text.Trim()) ? "0" : txtADBLUE.Text.Trim();
                    }
                    
                }
                
            }
            catch (Exception ex)
            {
                // Only the message text is shown. The method then returns normally, so the caller
                // gets no sign that the line was not fully written.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
