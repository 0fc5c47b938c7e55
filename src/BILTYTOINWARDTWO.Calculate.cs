/*
 * Turns the bilty entered on the form into a billing row of dgvBILL, with its freight, discount,
 * tax and cess worked out. GETCALCULATE first scans the grid for a row with the same bilty number
 * and thid. rbtnNEW, and the grid's DataSource when rbtnNEW is off, then pick a branch. After the
 * calculation, that branch rewrites the matched row by column index, appends an unbound row, or
 * adds a DataRow to the bound DataTable. Rates, modes and the discount are fields this method only
 * reads, and its results stay in shared fields after it returns.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web.UI;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Drawing.Imaging;
using System.Net;
using System.Speech.Synthesis;
using CrystalDecisions.CrystalReports.Engine;
using ClosedXML.Excel;
using System.Data.SqlTypes;
using System.Web;
using System.Management;
using ADGV;
using OfficeOpenXml;
using OfficeOpenXml.Table;
using static System.Net.WebRequestMethods;

namespace TRANSPORTMANAGEMENTSOFTWARE
{ 
    public partial class BILTYTOINWARDTWO: Form
    {
        /// <summary>
        /// Recomputes freight, discount, tax and cess for the bilty in the entry fields, then
        /// writes the result into dgvBILL. It updates the matching grid row or adds a new one.
        /// Every branch below repeats the same arithmetic, so a change to one formula has to be
        /// copied into all five copies or the rows will disagree.
        /// </summary>
        private void GETCALCULATE()
        {
            // Everything from the row search to the last cell write sits inside this one try. An
            // exception stops the work at the point where it happens. Cells and fields already
            // assigned keep their new values and nothing is rolled back, so a row can be left
            // partly updated.
            try
            {
                // Reset before each search so a row found on an earlier call is never reused. -1
                // means "no row matches".
                prowindex = -1;
                // No break is used, so if several rows match, the last one found is the one
                // updated.
                foreach (DataGridViewRow item23 in dgvBILL.Rows)
                {
                    // A row matches only if both hold: column 2 (bilty number) equals the trimmed
                    // bilty text, ignoring case, and column 30 (the stored thid) equals thid
                    // as text, an empty thid being taken as "0". The same bilty number under a
                    // different thid therefore counts as a separate row.
                    if (item23.Cells[2].FormattedValue.ToString().Equals(txtBILTYNO.Text.Trim(), StringComparison.OrdinalIgnoreCase) && item23.Cells[30].FormattedValue.ToString().Equals(string.IsNullOrEmpty(thid) ? "0" : thid))
                    {
                        // Index is the row's position in dgvBILL.Rows, which is the index the
                        // dgvBILL[column, row] writes in the update branches take. For example, a
                        // match in the third row sets prowindex to 2.
                        prowindex = item23.Index;
                    }
                }
                // rbtnNEW chooses the branch layout. In either mode, a matching row is updated in
                // place and a missing one is appended, so the bilty number is never duplicated for
                // the same thid.
                if (rbtnNEW.Checked == true)
                {
                    // This is the update path for rbtnNEW. The row found above is rewritten where
                    // it stands, so its position in the grid and its bilty number in column 2 stay
                    // as they were.
                    if (prowindex != -1)
                    {


                        quantity = Convert.ToDouble(txtNETWEIGHT.Text.Trim());
                        // Both numbers are parsed before any cell is touched, so a bad weight or
                        // rate ends the call with the grid exactly as it was.
                        rate = Convert.ToDouble(txtRATE.Text.Trim());
                        // A "Billed" trip charges by weight, for example net weight 12.5 × rate
                        // 800 = 10000. Any other trip type takes the rate as a flat freight
                        // amount, and the weight is ignored.
                        if (cmbBILLEDTYPE.Text.Trim().Equals("Billed"))
                        {
                            // total is the unrounded product of two doubles. Nothing is rounded
                            // until the amounts are written to the cells, so any floating-point
                            // remainder carries into the tax formulas below.
                            total = quantity * rate;
                        }
                        else
                        {
                            // The trip-type test is an ordinal, case-sensitive match on the
                            // trimmed text. So "billed" or "BILLED" lands here and is charged the
                            // flat rate.
                            total = rate;
                        }
                        // These are fields, not locals, so they are cleared here. Otherwise a tax
                        // mode that does not assign them would carry over figures from the
                        // previous bilty.
                        cessamt = 0.0;
                        // Only the two Inclusive modes that work on a discounted value assign
                        // gettt. Without this reset, an Extra or On Value calculation would leave
                        // the previous bilty's gross in the field.
                        gettt = 0.0;
                        calTaxAmt = 0.0;
                        // nontax becomes non-zero only in the N-NonTaxable step further down, so
                        // it has to start at zero for every other item type.
                        nontax = 0.0;
                        calVAT = 0.0;
                        calVAT1 = 0.0;
                        calVAT2 = 0.0;

                        // Tax is worked out only for the "Percentage" type. For any other type the
                        // amounts stay at the zeros set above.
                        if (cumtype == "Percentage")
                        {
                            // "On Value" applies tax to the full freight and ignores caldiscount
                            // when working out the tax.
                            if (taxon == "On Value")
                            {
                                // Extra: tax is added on top of the freight. Example: total 1000,
                                // vat 18, cess 1 gives calVAT 180 and cess 10.
                                if (stax == "Extra")
                                {
                                    // The base is the full freight, but value below still
                                    // subtracts caldiscount. Example: total 1000, caldiscount 100,
                                    // vat 18 and cessper 0 give calVAT 180 and value 1000 − 100 +
                                    // 180 = 1080.
                                    calTaxAmt = total;
                                    calVAT = (total * vat) / 100;
                                    // Cess is a percentage of the same base as the tax, never of
                                    // the tax itself, so changing vat does not change cessamt.
                                    cessamt = (total * cessper) / 100;
                                }
                                // Inclusive: the freight already contains tax and cess, so the
                                // taxable base is backed out. Example: total 1180, vat 18, cess 0
                                // gives 1180 / 118 × 100 = 1000 taxable and 180 tax.
                                if (stax == "Inclusive")
                                {
                                    // The divisor is 100 + vat + cessper, so the base stays finite
                                    // only while vat + cessper is not -100.
                                    calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                    // Base, tax and cess add back to total, apart from
                                    // floating-point error. Example with cess: total 1190, vat 18
                                    // and cessper 1 give 1190 / 119 × 100 = 1000, tax 180 and cess
                                    // 10, which sum to 1190.
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                            }
                            // "On Discounted Value" taxes freight after caldiscount is subtracted.
                            // caldiscount is used as it is and is not worked out here.
                            if (taxon == "On Discounted Value")
                            {
                                // caldiscount is an amount, not a percentage, and is subtracted as
                                // it stands. If it is larger than total, the base turns negative
                                // and the tax and cess come out negative with it.
                                if (stax == "Extra")
                                {
                                    // Example: total 1000, discount 100, vat 18 gives a taxable
                                    // base of 900 and tax of 162.
                                    calTaxAmt = total - caldiscount;
                                    // Cess follows the discounted base too. Example: total 1000,
                                    // caldiscount 100, vat 18 and cessper 2 give cess 18 and value
                                    // 900 + 162 + 18 = 1080.
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                                // In this case the discount is taken off the tax-inclusive freight
                                // before the base is backed out, so the discount itself is treated
                                // as containing tax.
                                if (stax == "Inclusive")
                                {
                                    // gettt holds the discounted gross, which already includes
                                    // tax. The base is then backed out of it in the same way as
                                    // the inclusive case above.
                                    gettt = total - caldiscount;
                                    // Example: total 1180, caldiscount 118, vat 18 and cessper 0
                                    // give gettt 1062, a base of 1062 / 118 × 100 = 900 and tax
                                    // 162.
                                    calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                            }
                            // "On Tax" splits the tax into two parts, vat1 and vat2, each applied
                            // to the same base. taxon1 then chooses whether that base is before or
                            // after the discount.
                            if (taxon == "On Tax")
                            {
                                // taxon1 is read only when taxon is "On Tax". If it matches
                                // neither "On Value" nor "On Discounted Value", then calVAT1,
                                // calVAT2, calVAT and cessamt all stay at zero.
                                if (taxon1 == "On Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        // Both parts use the undiscounted freight as their base.
                                        // Example: total 1000, vat1 9, vat2 9 and cessper 0 give
                                        // 90 for each part and calVAT 180. In these Extra cases
                                        // vat is not read, and the total tax comes only from vat1
                                        // and vat2.
                                        calTaxAmt = total;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                        // The total tax is the sum of the two parts after each is
                                        // rounded to 2 places, so it always equals what columns 25
                                        // and 27 show. Example: 7.6271 + 7.6271 gives 7.63 + 7.63
                                        // = 15.26, not 15.25.
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        // Here the divisor uses vat rather than vat1 + vat2. The
                                        // split amounts match calVAT only when vat equals vat1 +
                                        // vat2.
                                        calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                        calVAT = (calTaxAmt * vat) / 100;
                                        // Here calVAT comes from vat and is rounded on its own in
                                        // column 20; it is not rebuilt from the rounded parts.
                                        // Example: total 100, vat 18, vat1 = vat2 = 9 and cessper
                                        // 0 give column 20 = 15.25, while columns 25 and 27 show
                                        // 7.63 each.
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                    }
                                }
                                // This is the same pair of Extra and Inclusive cases as above,
                                // with total − caldiscount in place of total.
                                if (taxon1 == "On Discounted Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        // Example: total 1000, caldiscount 100, vat1 = vat2 = 9
                                        // and cessper 0 give a base of 900, 81 for each part and
                                        // calVAT 162.
                                        calTaxAmt = total - caldiscount;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                        // Each part is rounded before they are added, so calVAT
                                        // can differ by a cent from rounding the combined rate.
                                        // Example: a base of 50.55 with vat1 = vat2 = 2.5 gives
                                        // parts of 1.26375, so 1.26 + 1.26 = 2.52, whereas 5% of
                                        // 50.55 would round to 2.53.
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        // The discounted gross is taken as tax-inclusive and split
                                        // into base plus two tax parts.
                                        gettt = total - caldiscount;
                                        // This first base is provisional. It only sizes calVAT1
                                        // and calVAT2, and two lines below it is replaced by a
                                        // base derived from the rounded parts.
                                        calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        // The base is recomputed as the rounded gross minus the
                                        // rounded tax parts, so base + tax adds back to the gross
                                        // exactly. Example: gettt 100, vat 18, vat1 = vat2 = 9
                                        // gives a raw base of 84.7458 and parts of 7.63 each, so
                                        // the base becomes 100 − 15.26 = 84.74.
                                        calTaxAmt = (Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100 / (100 + cessper);
                                        // With cess, dividing by 100 + cessper splits what is left
                                        // after the tax between base and cess. Example: gettt 101,
                                        // vat 18, vat1 = vat2 = 9 and cessper 1 give parts that
                                        // round to 7.64 each. Then 101 − 15.28 = 85.72, which
                                        // becomes a base of 84.8713 plus cess of 0.8487.
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        // Cess here uses the adjusted base from the line above, so
                                        // it follows the rounded split.
                                        cessamt = (calTaxAmt * cessper) / 100;
                                    }
                                }
                            }



                        }

                        // value is the bill amount for the row. For Inclusive it is rebuilt from
                        // the parts. For any other stax it is the discounted freight plus tax and
                        // cess. Example (Extra): 1000 − 0 + 180 + 10 = 1190.
                        if (stax == "Inclusive")
                        {
                            // For On Value this gives back total. For the discounted modes it
                            // gives total − caldiscount, and in the two-part discounted case
                            // exactly gettt rounded to 2 places, for example 84.74 + 15.26 = 100.
                            // When cumtype is not "Percentage", or taxon or taxon1 matches none of
                            // its strings, every part is zero and value is 0.
                            value = calTaxAmt + calVAT + cessamt;
                            // The "0.00" format gives two decimal places with the invariant
                            // pattern. The decimal separator still follows the current culture.
                            subvalue1 = value.ToString("0.00");
                        }
                        else
                        {
                            // Example: total 1000, caldiscount 100, tax 162 and cess 9 give 1071.
                            // When no tax mode applies, value is simply total − caldiscount.
                            value = (total - caldiscount) + calVAT + cessamt;
                            // subvalue1 is a string field, so this two-decimal text of the amount
                            // is still there after the method returns.
                            subvalue1 = value.ToString("0.00");
                        }

                        Convert.ToDouble(subvalue1);

                        // Structaxtype decides which column carries the base. Any value other than
                        // these two strings leaves the split as computed.
                        if (Structaxtype.Equals("T-Taxable"))
                        {
                            // nontax is already zero from the reset above, so for a T-Taxable item
                            // calTaxAmt and nontax come out of this step unchanged.
                            nontax = 0;
                        }
                        // For a non-taxable item the whole base moves to nontax and the taxable
                        // amount becomes zero. The tax already computed above is kept.
                        if (Structaxtype.Equals("N-NonTaxable"))
                        {
                            // Example: a base of 1000 with tax 180 already worked out ends with
                            // nontax 1000 and calTaxAmt 0, while column 20 still shows 180.
                            nontax = calTaxAmt;
                            calTaxAmt = 0;
                        }



                        // Columns 3 to 41 are set by position. Column 2 (bilty number) is not
                        // rewritten because it was the key used to find this row. Reordering the
                        // grid columns would shift every value.
                        dgvBILL[3, prowindex].Value = dateBilty.Text.Trim();
                        // Columns 3 to 16 receive trimmed text as typed, the bilty date included.
                        // These cells therefore hold strings even where the content is a number.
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
                        // Column 14 stores the same trimmed text that was parsed into quantity, so
                        // the net weight shown is the one the freight was computed from.
                        dgvBILL[14, prowindex].Value = txtNETWEIGHT.Text.Trim();
                        dgvBILL[15, prowindex].Value = txtRATE.Text.Trim();
                        // The tax combo's text is only recorded here. The rates actually applied
                        // come from vat, vat1, vat2 and cessper.
                        dgvBILL[16, prowindex].Value = cmbTAX.Text.Trim();
                        // Discount percentage and amount are stored as computed elsewhere in the
                        // form. They are not recalculated here.
                        dgvBILL[17, prowindex].Value = discper;
                        dgvBILL[18, prowindex].Value = caldiscount;
                        // Column 19 is the gross, taxable + non-taxable, each rounded to 2 places.
                        // After the swap above, it is the same amount whichever Structaxtype
                        // applies.
                        dgvBILL[19, prowindex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven);
                        // Rounding uses MidpointRounding.ToEven, which rounds a midpoint to the
                        // even digit. For example, 0.125 becomes 0.12, not 0.13. Any total rebuilt
                        // from these cells has to use the same mode to match.
                        dgvBILL[20, prowindex].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                        // nontax is non-zero only for N-NonTaxable items, and for those calTaxAmt
                        // has just been set to 0, so columns 21 and 22 are never both non-zero.
                        dgvBILL[21, prowindex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        dgvBILL[22, prowindex].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        // Rate columns 23, 24, 26 and 28 take the percentages as given. Amount
                        // columns 25, 27 and 29 take the figures rounded to 2 places.
                        dgvBILL[23, prowindex].Value = vat;
                        dgvBILL[24, prowindex].Value = vat1;
                        dgvBILL[25, prowindex].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                        dgvBILL[26, prowindex].Value = vat2;
                        dgvBILL[27, prowindex].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                        dgvBILL[28, prowindex].Value = cessper;
                        dgvBILL[29, prowindex].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                        // Column 30 gets thid as an integer when it parses and is positive,
                        // otherwise 0. Convert.ToInt32 throws on non-numeric text, and the catch
                        // then absorbs that. This is the value the row search at the top compares
                        // against.
                        dgvBILL[30, prowindex].Value = !string.IsNullOrEmpty(thid) ? Convert.ToInt32(thid) > 0 ? Convert.ToInt32(thid) : 0 : 0;
                        // Column 31 keeps the trip type that chose between weight × rate and the
                        // flat rate, so a stored row shows which rule produced its freight.
                        dgvBILL[31, prowindex].Value = cmbBILLEDTYPE.Text.Trim();
                        // A blank amount is stored as "0" so that later numeric parsing of the
                        // cell does not meet an empty string.
                        dgvBILL[32, prowindex].Value = string.IsNullOrEmpty(txtDieselAmt.Text.Trim()) ? "0" : txtDieselAmt.Text.Trim();
                        // The adjust flags go in as bool values from the check boxes, unlike the
                        // amounts beside them, which are stored as strings.
                        dgvBILL[33, prowindex].Value = chkAdjFuel.Checked;
                        dgvBILL[34, prowindex].Value = string.IsNullOrEmpty(txtDriverCash.Text.Trim()) ? "0" : txtDriverCash.Text.Trim();
                        dgvBILL[35, prowindex].Value = chkAdjCash.Checked;
                        // The loading and unloading rates in columns 36 and 38 are always "0".
                        // Only the amounts come from the form.
                        dgvBILL[36, prowindex].Value = "0";
                        // Loading and unloading charges, like the diesel, driver cash and
                        // txtADBLUE amounts, are only copied here. None of them enters total, the
                        // tax base or value.
                        dgvBILL[37, prowindex].Value = string.IsNullOrEmpty(txtLOADINGCHG.Text.Trim()) ? "0" : txtLOADINGCHG.Text.Trim();
                        dgvBILL[38, prowindex].Value = "0";
                        dgvBILL[39, prowindex].Value = string.IsNullOrEmpty(txtUNLOADINGCHG.Text.Trim()) ? "0" : txtUNLOADINGCHG.Text.Trim();
                        dgvBILL[40, prowindex].Value = txtRSTNO.Text.Trim();
                        dgvBILL[41, prowindex].Value = string.IsNullOrEmpty(txtADBLUE.Text.Trim()) ? "0" : txtADBLUE.Text.Trim();
                    }
                    else
                    {

                        // No matching row is present in this mode, so the same calculation runs
                        // and a new row is appended.
                        quantity = Convert.ToDouble(txtNETWEIGHT.Text.Trim());
                        // Both numbers are parsed before the Rows.Add further down, so a bad
                        // weight or rate ends the call without appending an empty row.
                        rate = Convert.ToDouble(txtRATE.Text.Trim());
                        if (cmbBILLEDTYPE.Text.Trim().Equals("Billed"))
                        {
                            total = quantity * rate;
                        }
                        else
                        {
                            total = rate;
                        }
                        // This branch clears cessamt last rather than first. The order does not
                        // matter, because none of these fields is read before the tax branches
                        // assign it.
                        gettt = 0.0;
                        calTaxAmt = 0.0;
                        nontax = 0.0;
                        calVAT = 0.0;
                        calVAT1 = 0.0;
                        calVAT2 = 0.0;
                        cessamt = 0.0;

                        // cumtype, taxon, taxon1 and stax are compared with ==, which for strings
                        // is ordinal and case-sensitive. A value that differs only in case or
                        // surrounding spaces matches nothing, and all tax amounts stay zero.
                        if (cumtype == "Percentage")
                        {
                            if (taxon == "On Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total;
                                    // Example: total 2500, vat 12 and cessper 0 give calVAT 300
                                    // and cessamt 0.
                                    calVAT = (total * vat) / 100;
                                    cessamt = (total * cessper) / 100;
                                }
                                if (stax == "Inclusive")
                                {
                                    // Example: total 1120, vat 12 and cessper 0 give a base of
                                    // 1120 / 112 × 100 = 1000 and tax 120.
                                    calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                            }
                            if (taxon == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    // With caldiscount at 0, this case gives the same figures as
                                    // On Value with Extra.
                                    calTaxAmt = total - caldiscount;
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                                if (stax == "Inclusive")
                                {
                                    // gettt is the gross after discount. With caldiscount at 0 it
                                    // equals total, and this case matches On Value with Inclusive.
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
                                        // vat1 and vat2 are applied to the base independently of
                                        // each other. Example: total 2000 with vat1 6 and vat2 6
                                        // gives 120 for each part and calVAT 240.
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        // The backed-out base uses vat, so with vat 18 and vat1 =
                                        // vat2 = 9 each unrounded part is half of calVAT. Example:
                                        // total 2360 gives a base of 2000, calVAT 360 and parts of
                                        // 180 each.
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
                                        // Rounding gettt changes nothing when the discounted gross
                                        // already has at most 2 decimals. It matters only when
                                        // total or caldiscount carries more.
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

                        // Equals with a string argument is an ordinal, case-sensitive comparison,
                        // so only these two exact strings change the split between taxable and
                        // non-taxable.
                        if (Structaxtype.Equals("T-Taxable"))
                        {
                            nontax = 0;
                        }

                        if (Structaxtype.Equals("N-NonTaxable"))
                        {
                            nontax = calTaxAmt;
                            calTaxAmt = 0;
                        }



                        // Rows.Add on an unbound grid appends one row. Its index is Count − 1 only
                        // while the grid has no new-row placeholder after it.
                        dgvBILL.Rows.Add();
                        // row is a field, so after this call it still holds the index of the
                        // appended row.
                        row = dgvBILL.Rows.Count - 1;

                        // A new row needs its bilty number in column 2 so the search at the top
                        // can find it next time.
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
                        dgvBILL[15, row].Value = txtRATE.Text.Trim();
                        dgvBILL[16, row].Value = cmbTAX.Text.Trim();
                        dgvBILL[17, row].Value = discper;
                        // discper and caldiscount are stored unrounded, unlike the computed
                        // amounts in columns 19 to 29.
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
                        // If thid text is not a whole number, Convert.ToInt32 throws after
                        // Rows.Add has already run. The appended row then keeps only the cells
                        // written before this one.
                        dgvBILL[30, row].Value = !string.IsNullOrEmpty(thid) ? Convert.ToInt32(thid) > 0 ? Convert.ToInt32(thid) : 0 : 0;
                        dgvBILL[31, row].Value = cmbBILLEDTYPE.Text.Trim();
                        dgvBILL[32, row].Value = string.IsNullOrEmpty(txtDieselAmt.Text.Trim()) ? "0" : txtDieselAmt.Text.Trim();
                        dgvBILL[33, row].Value = chkAdjFuel.Checked;
                        dgvBILL[34, row].Value = string.IsNullOrEmpty(txtDriverCash.Text.Trim()) ? "0" : txtDriverCash.Text.Trim();
                        dgvBILL[35, row].Value = chkAdjCash.Checked;
                        dgvBILL[36, row].Value = "0";
                        dgvBILL[37, row].Value = string.IsNullOrEmpty(txtLOADINGCHG.Text.Trim()) ? "0" : txtLOADINGCHG.Text.Trim();
                        dgvBILL[38, row].Value = "0";
                        dgvBILL[39, row].Value = string.IsNullOrEmpty(txtUNLOADINGCHG.Text.Trim()) ? "0" : txtUNLOADINGCHG.Text.Trim();
                        dgvBILL[40, row].Value = txtRSTNO.Text.Trim();
                        // Column 41 is the last one written. When every assignment succeeds, the
                        // appended row has columns 2 to 41 set, and this method never writes
                        // columns 0 and 1.
                        dgvBILL[41, row].Value = string.IsNullOrEmpty(txtADBLUE.Text.Trim()) ? "0" : txtADBLUE.Text.Trim();
                    }
                }
                else
                {
                    // When no row matches, the grid's binding decides how the row is added. An
                    // unbound grid takes cells by index. A bound grid needs a row in its
                    // DataTable.
                    if (prowindex == -1)
                    {
                        // A null DataSource means the grid is filled directly, so cells are
                        // written by column index below.
                        if (dgvBILL.DataSource == null)
                        {
                            if (prowindex == -1)
                            {


                                // Same freight and tax calculation as above, followed by appending
                                // a row by index.
                                cessamt = 0.0;
                                // This branch clears cessamt before parsing and the other result
                                // fields after it. Every one of them is zero before the tax
                                // branches run.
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
                                gettt = 0.0;
                                calTaxAmt = 0.0;
                                nontax = 0.0;
                                calVAT = 0.0;
                                calVAT1 = 0.0;
                                calVAT2 = 0.0;

                                // cumtype is checked first. Any other value skips all three taxon
                                // cases, so the freight is billed with no tax even when vat is
                                // set.
                                if (cumtype == "Percentage")
                                {
                                    if (taxon == "On Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            calTaxAmt = total;
                                            // Example: total 500, vat 5 and cessper 2 give calVAT
                                            // 25 and cessamt 10.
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
                                            // Example: total 1060, caldiscount 0, vat 5 and
                                            // cessper 1 give gettt 1060, a base of 1000, tax 50
                                            // and cess 10.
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
                                                // calVAT here already holds rounded parts, so
                                                // rounding it again for column 20 leaves it
                                                // unchanged.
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
                                    nontax = calTaxAmt;
                                    calTaxAmt = 0;
                                }



                                // Appends a row to the unbound grid. row is the index that the
                                // following cell writes use.
                                dgvBILL.Rows.Add();
                                row = dgvBILL.Rows.Count - 1;

                                // Like the other append path, this branch writes columns 2 to 41
                                // only. Columns 0 and 1 of the new row keep the values a fresh
                                // grid row starts with.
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
                                dgvBILL[15, row].Value = txtRATE.Text.Trim();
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
                                // Convert.ToInt32 runs twice on the same text. A thid of 0, a
                                // negative number and an empty thid all end up as 0 in column 30,
                                // which matches the search at the top treating an empty thid as
                                // "0".
                                dgvBILL[30, row].Value = !string.IsNullOrEmpty(thid) ? Convert.ToInt32(thid) > 0 ? Convert.ToInt32(thid) : 0 : 0;
                                dgvBILL[31, row].Value = cmbBILLEDTYPE.Text.Trim();
                                dgvBILL[32, row].Value = string.IsNullOrEmpty(txtDieselAmt.Text.Trim()) ? "0" : txtDieselAmt.Text.Trim();
                                dgvBILL[33, row].Value = chkAdjFuel.Checked;
                                dgvBILL[34, row].Value = string.IsNullOrEmpty(txtDriverCash.Text.Trim()) ? "0" : txtDriverCash.Text.Trim();
                                dgvBILL[35, row].Value = chkAdjCash.Checked;
                                dgvBILL[36, row].Value = "0";
                                dgvBILL[37, row].Value = string.IsNullOrEmpty(txtLOADINGCHG.Text.Trim()) ? "0" : txtLOADINGCHG.Text.Trim();
                                dgvBILL[38, row].Value = "0";
                                dgvBILL[39, row].Value = string.IsNullOrEmpty(txtUNLOADINGCHG.Text.Trim()) ? "0" : txtUNLOADINGCHG.Text.Trim();
                                dgvBILL[40, row].Value = txtRSTNO.Text.Trim();
                                dgvBILL[41, row].Value = string.IsNullOrEmpty(txtADBLUE.Text.Trim()) ? "0" : txtADBLUE.Text.Trim();
                            }
                            else
                            {

                            // Same calculation, then an update of the row at prowindex.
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
                            gettt = 0.0;
                            calTaxAmt = 0.0;
                            nontax = 0.0;
                            calVAT = 0.0;
                            calVAT1 = 0.0;
                            calVAT2 = 0.0;
                            // All seven result fields are zero at this point, before any tax
                            // branch assigns them.
                            cessamt = 0.0;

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
                                        // Example: total 1050, vat 5 and cessper 0 give a base of
                                        // 1050 / 105 × 100 = 1000 and tax 50.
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
                                            // Example without cess: gettt 200, vat 18 and vat1 =
                                            // vat2 = 9 give a raw base of 169.4915 and parts of
                                            // 15.2542 that round to 15.25. The final base is then
                                            // 200 − 30.50 = 169.50.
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
                                nontax = 0;
                            }

                            if (Structaxtype.Equals("N-NonTaxable"))
                            {
                                nontax = calTaxAmt;
                                calTaxAmt = 0;
                            }



                            // As in the first update path, column 2 is left alone and columns 3 to
                            // 41 are overwritten.
                            dgvBILL[3, prowindex].Value = dateBilty.Text.Trim();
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
                            dgvBILL[15, prowindex].Value = txtRATE.Text.Trim();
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
                            dgvBILL[30, prowindex].Value = !string.IsNullOrEmpty(thid) ? Convert.ToInt32(thid) > 0 ? Convert.ToInt32(thid) : 0 : 0;
                            dgvBILL[31, prowindex].Value = cmbBILLEDTYPE.Text.Trim();
                            dgvBILL[32, prowindex].Value = string.IsNullOrEmpty(txtDieselAmt.Text.Trim()) ? "0" : txtDieselAmt.Text.Trim();
                            dgvBILL[33, prowindex].Value = chkAdjFuel.Checked;
                            dgvBILL[34, prowindex].Value = string.IsNullOrEmpty(txtDriverCash.Text.Trim()) ? "0" : txtDriverCash.Text.Trim();
                            dgvBILL[35, prowindex].Value = chkAdjCash.Checked;
                            dgvBILL[36, prowindex].Value = "0";
                            dgvBILL[37, prowindex].Value = string.IsNullOrEmpty(txtLOADINGCHG.Text.Trim()) ? "0" : txtLOADINGCHG.Text.Trim();
                            dgvBILL[38, prowindex].Value = "0";
                            dgvBILL[39, prowindex].Value = string.IsNullOrEmpty(txtUNLOADINGCHG.Text.Trim()) ? "0" : txtUNLOADINGCHG.Text.Trim();
                            dgvBILL[40, prowindex].Value = txtRSTNO.Text.Trim();
                            dgvBILL[41, prowindex].Value = string.IsNullOrEmpty(txtADBLUE.Text.Trim()) ? "0" : txtADBLUE.Text.Trim();
                            }

                        }
                        else
                        {
                            // Bound grid: the same calculation runs, but the result goes into the
                            // DataTable instead of the grid cells.
                            quantity = Convert.ToDouble(txtNETWEIGHT.Text.Trim());
                            // The weight and rate are parsed before NewRow, so a bad number leaves
                            // the DataTable without a new row.
                            rate = Convert.ToDouble(txtRATE.Text.Trim());
                            if (cmbBILLEDTYPE.Text.Trim().Equals("Billed"))
                            {
                                total = quantity * rate;
                            }
                            else
                            {
                                total = rate;
                            }
                            // These resets matter in the bound path as well. The DataRow takes its
                            // amounts from these fields, not from any grid cell.
                            gettt = 0.0;
                            calTaxAmt = 0.0;
                            nontax = 0.0;
                            calVAT = 0.0;
                            calVAT1 = 0.0;
                            calVAT2 = 0.0;
                            cessamt = 0.0;

                            if (cumtype == "Percentage")
                            {
                                if (taxon == "On Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total;
                                        // Example: total 800, vat 18 and cessper 0 give calVAT
                                        // 144.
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
                                        // Example: total 590, caldiscount 0, vat 18 and cessper 0
                                        // give a base of 590 / 118 × 100 = 500 and tax 90.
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
                                            // Before rounding, the adjusted base, the two rounded
                                            // parts and the cess here add up to the rounded
                                            // discounted gross, the same as in the grid branches.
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
                                nontax = 0;
                            }

                            if (Structaxtype.Equals("N-NonTaxable"))
                            {
                                nontax = calTaxAmt;
                                calTaxAmt = 0;
                            }

                            // This assumes the DataSource is a DataTable. If it is another type,
                            // as yields null and NewRow throws, and the catch absorbs that.
                            DataTable dt = dgvBILL.DataSource as DataTable;
                            // NewRow gives a row with this table's schema. It is not part of the
                            // table until Rows.Add is called below.
                            DataRow dRow = dt.NewRow();

                            // The column names must match the DataTable schema exactly. An unknown
                            // name throws ArgumentException and no row is added.
                            dRow["TH_BiltyNo"] = txtBILTYNO.Text.Trim();
                            // The row search at the top reads grid columns 2 and 30. This row is
                            // found on a later call only if TH_BiltyNo shows as column 2 and
                            // TH_BILLTHID as column 30 of dgvBILL.
                            dRow["TH_BiltyDate"] = dateBilty.Text.Trim();
                            dRow["TH_VehicleNo"] = txtVEHICLENO.Text.Trim();
                            // These TH_ columns are filled from the same controls and fields, in
                            // the same order, as grid columns 3 to 41 in the unbound branches. The
                            // two layouts have to be changed together.
                            dRow["TH_FPartyId"] = txtSOURCEID.Text.Trim();
                            dRow["TH_FPartyName"] = txtSOURCENAME.Text.Trim();
                            dRow["TH_TPartyId"] = txtDESTINATIONID.Text.Trim();
                            dRow["TH_TPartyName"] = txtDESTINATIONNAME.Text.Trim();
                            dRow["TH_PARTICULAR"] = txtMATERIAL.Text.Trim();
                            dRow["TH_SACCODE"] = txtHSN.Text.Trim();
                            // Weights and the freight rate are assigned as trimmed text. The
                            // DataTable converts each one to its column type, so non-numeric text
                            // in a numeric column throws.
                            dRow["TH_GrossWeight"] = txtGROSSWEIGHT.Text.Trim();
                            dRow["TH_TareWeight"] = txtTAREWEIGHT.Text.Trim();
                            dRow["TH_LWPER"] = txtMOIST.Text.Trim();
                            dRow["TH_NetWeight"] = txtNETWEIGHT.Text.Trim();
                            dRow["TH_FreightRate"] = txtRATE.Text.Trim();
                            dRow["TH_TAXCODE"] = cmbTAX.Text.Trim();
                            // discper and caldiscount go in unrounded, as in grid columns 17 and
                            // 18.
                            dRow["TH_DISCPER"] = discper;
                            dRow["TH_DISCAMT"] = caldiscount;
                            // Gross here is taxable + non-taxable, each rounded to 2 places, the
                            // same rule as grid column 19.
                            dRow["TH_GROSSAMOUNT"] = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven);
                            dRow["TH_TAX"] = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                            dRow["TH_TAXAMT"] = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                            dRow["TH_NONTAXAMT"] = Math.Round(nontax, 2, MidpointRounding.ToEven);
                            dRow["TH_TAXPER"] = vat;
                            // TH_SGSTPER and TH_CGSTPER take vat1 and vat2, and their amount
                            // columns take calVAT1 and calVAT2, matching grid columns 24 to 27.
                            dRow["TH_SGSTPER"] = vat1;
                            dRow["TH_SGSTAMT"] = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                            dRow["TH_CGSTPER"] = vat2;
                            dRow["TH_CGSTAMT"] = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                            dRow["TH_CESSPER"] = cessper;
                            dRow["TH_CESSAMT"] = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                            // The thid rule is the same as grid column 30: positive integer,
                            // otherwise 0.
                            dRow["TH_BILLTHID"] = !string.IsNullOrEmpty(thid) ? Convert.ToInt32(thid) > 0 ? Convert.ToInt32(thid) : 0 : 0;
                            dRow["TH_TripType"] = cmbBILLEDTYPE.Text.Trim();
                            // Blank amounts become "0", which the typed column can then convert.
                            dRow["TH_FuelAmt"] = string.IsNullOrEmpty(txtDieselAmt.Text.Trim()) ? "0" : txtDieselAmt.Text.Trim();
                            // The adjust flags go in as bools. TH_LoadingRate and TH_UnLoadingRate
                            // always get the string "0", which the typed column converts.
                            dRow["TH_AdjustFuel"] = chkAdjFuel.Checked;
                            dRow["TH_DriverTripAmt"] = string.IsNullOrEmpty(txtDriverCash.Text.Trim()) ? "0" : txtDriverCash.Text.Trim();
                            dRow["TH_AdjustCash"] = chkAdjCash.Checked;
                            dRow["TH_LoadingRate"] = "0";
                            dRow["TH_LoadingAmount"] = string.IsNullOrEmpty(txtLOADINGCHG.Text.Trim()) ? "0" : txtLOADINGCHG.Text.Trim();
                            dRow["TH_UnLoadingRate"] = "0";
                            dRow["TH_UnLoadingAmount"] = string.IsNullOrEmpty(txtUNLOADINGCHG.Text.Trim()) ? "0" : txtUNLOADINGCHG.Text.Trim();
                            dRow["TH_AltSlipNo"] = txtRSTNO.Text.Trim();
                            // Until the Rows.Add below, dRow is detached. A throw at any
                            // assignment above therefore leaves the DataTable and the grid
                            // unchanged.
                            dRow["TH_DEFAMT"] = string.IsNullOrEmpty(txtADBLUE.Text.Trim()) ? "0" : txtADBLUE.Text.Trim();

                            // Adding the row to the bound table makes it show in dgvBILL through
                            // the binding. No cell is written by index in this branch.
                            dt.Rows.Add(dRow);


                        }
                    }
                    else
                    {
                        // A matching row already exists in this mode, so the same calculation runs
                        // and the row at prowindex is updated in place.
                        quantity = Convert.ToDouble(txtNETWEIGHT.Text.Trim());
                        // This path does not check DataSource. It writes through the grid indexer,
                        // which works whether or not the grid is bound.
                        rate = Convert.ToDouble(txtRATE.Text.Trim());
                        if (cmbBILLEDTYPE.Text.Trim().Equals("Billed"))
                        {
                            total = quantity * rate;
                        }
                        else
                        {
                            total = rate;
                        }
                        gettt = 0.0;
                        calTaxAmt = 0.0;
                        nontax = 0.0;
                        calVAT = 0.0;
                        calVAT1 = 0.0;
                        calVAT2 = 0.0;
                        cessamt = 0.0;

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
                                    // Example: total 1030, vat 0 and cessper 3 give a base of
                                    // 1000, no tax and cess 30.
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
                                        // Example: a base of 1234.56 with vat1 5 and vat2 5 gives
                                        // 61.728 for each part. Each rounds to 61.73, so calVAT is
                                        // 123.46.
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
                            nontax = calTaxAmt;
                            calTaxAmt = 0;
                        }



                        // Updates the cells of the existing row by index. When the grid is bound,
                        // these writes go through to the underlying DataTable row.
                        dgvBILL[3, prowindex].Value = dateBilty.Text.Trim();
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
                        dgvBILL[15, prowindex].Value = txtRATE.Text.Trim();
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
                        // Column 30 is half of the key the search matched on. It is written back
                        // as thid in integer form, so the row stays findable under the same thid.
                        dgvBILL[30, prowindex].Value = !string.IsNullOrEmpty(thid) ? Convert.ToInt32(thid) > 0 ? Convert.ToInt32(thid) : 0 : 0;
                        dgvBILL[31, prowindex].Value = cmbBILLEDTYPE.Text.Trim();
                        dgvBILL[32, prowindex].Value = string.IsNullOrEmpty(txtDieselAmt.Text.Trim()) ? "0" : txtDieselAmt.Text.Trim();
                        dgvBILL[33, prowindex].Value = chkAdjFuel.Checked;
                        dgvBILL[34, prowindex].Value = string.IsNullOrEmpty(txtDriverCash.Text.Trim()) ? "0" : txtDriverCash.Text.Trim();
                        dgvBILL[35, prowindex].Value = chkAdjCash.Checked;
                        dgvBILL[36, prowindex].Value = "0";
                        dgvBILL[37, prowindex].Value = string.IsNullOrEmpty(txtLOADINGCHG.Text.Trim()) ? "0" : txtLOADINGCHG.Text.Trim();
                        dgvBILL[38, prowindex].Value = "0";
                        dgvBILL[39, prowindex].Value = string.IsNullOrEmpty(txtUNLOADINGCHG.Text.Trim()) ? "0" : txtUNLOADINGCHG.Text.Trim();
                        dgvBILL[40, prowindex].Value = txtRSTNO.Text.Trim();
                        // Columns 0 and 1 are not written here either, so whatever they held
                        // before the update stays.
                        dgvBILL[41, prowindex].Value = string.IsNullOrEmpty(txtADBLUE.Text.Trim()) ? "0" : txtADBLUE.Text.Trim();





                    }
                }
            }
            catch (Exception ex)
            {
                // After the message the method simply returns. It has no return value, so this box
                // is the only sign that the row was not fully written.
                MessageBox.Show(ex.Message);
            }

        }
    
    }
}
