/*
 * Turns the line-entry fields into one row of the item grid. GETCALCULATE first looks for an
 * existing row with the same key values, then calls CALCULATELINEAMOUNT. That method fills the
 * shared fields: total, discount1, discount3, caldiscount, calTaxAmt, nontax, calVAT, calVAT1,
 * calVAT2 and cessamt. The results are then written through SETITEMROW or as a new DataRow.
 * CALCULATELINEAMOUNT must run before SETITEMROW or GETLINEDISCTEXT, because both read those
 * fields. Money values are stored rounded to two places by ROUNDAMOUNT.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
	public partial class PURCHASEENTRYTWO : System.Windows.Forms.Form
	{
		private void GETCALCULATE()
		{
			try
			{
				int a = 0;
				// Matching compares vehicle, particular, trip type, and MRP and rate formatted to
				// two decimals. The last matching row wins. Non-numeric MRP or rate text throws
				// and ends in the message box below.
				prowindex = -1;
				foreach (DataGridViewRow c in dgvITEM.Rows)
				{
					if (c.Cells[2].FormattedValue.ToString().Equals(txtVEHICLENO.Text.Trim())
						&& c.Cells[3].FormattedValue.ToString().Equals(txtPARTICULAR.Text.Trim())
						&& Convert.ToDouble(c.Cells[4].FormattedValue).ToString("0.00").Equals(Convert.ToDouble(txtMRP.Text.Trim()).ToString("0.00"))
						&& Convert.ToDouble(c.Cells[5].FormattedValue).ToString("0.00").Equals(Convert.ToDouble(txtPURCOST.Text.Trim()).ToString("0.00"))
						&& c.Cells[21].FormattedValue.ToString().Equals(particulartype))
					{
						prowindex = c.Index;
					}
				}

				// An edit index takes priority and rewrites the whole row. A matched row keeps its
				// key columns 2, 3 and 21 and gets its other values overwritten, not added to.
				if (rowmodIndex != -1)
				{
					CALCULATELINEAMOUNT();
					SETITEMROW(rowmodIndex, true);
					BTNADDEDIT();
				}
				else if (prowindex != -1)
				{
					CALCULATELINEAMOUNT();
					SETITEMROW(prowindex, false);
				}
				else if (rbtnNEW.Checked || dgvITEM.DataSource == null)
				{
					a = GETNEXTITEMSNO();
					CALCULATELINEAMOUNT();
					dgvITEM.Rows.Add();
					row = dgvITEM.Rows.Count - 1;
					dgvITEM[1, row].Value = a;
					SETITEMROW(row, true);
				}
				else
				{
					a = GETNEXTITEMSNO();
					CALCULATELINEAMOUNT();
					DataTable dd = dgvITEM.DataSource as DataTable;
					DataRow f = dd.NewRow();
					f["TH_SNO"] = a;
					f["TH_VEHICLENO"] = txtVEHICLENO.Text.Trim();
					f["TH_PARTICULAR"] = txtPARTICULAR.Text.Trim();
					f["TH_MRP"] = txtMRP.Text.Trim();
					f["TH_RATE"] = txtPURCOST.Text.Trim();
					f["TH_QUANTITY"] = txtQUANTITY.Text.Trim();
					f["TH_DISCPER"] = GETLINEDISCTEXT();
					f["TH_DISCAMT"] = caldiscount.ToString("0.00");
					f["TH_AMOUNT"] = ROUNDAMOUNT(calTaxAmt) + ROUNDAMOUNT(nontax);
					f["TH_TAXCODE"] = cmbTAX.Text.Trim();
					f["TH_TAXPER"] = vat;
					f["TH_TAXAMT"] = ROUNDAMOUNT(calTaxAmt);
					f["TH_NONTAXAMT"] = ROUNDAMOUNT(nontax);
					f["TH_TAX"] = ROUNDAMOUNT(calVAT);
					f["TH_SGSTPER"] = vat1;
					f["TH_SGSTAMT"] = ROUNDAMOUNT(calVAT1);
					f["TH_CGSTPER"] = vat2;
					f["TH_CGSTAMT"] = ROUNDAMOUNT(calVAT2);
					f["TH_CESSPER"] = cessper;
					f["TH_CESSAMT"] = ROUNDAMOUNT(cessamt);
					f["TH_TripTYPE"] = particulartype;
					f["TH_UOM"] = particularuom;
					dd.Rows.Add(f);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Takes the largest serial in column 1 plus one, so serials 1, 2 and 5 give 6, and an
		/// empty grid gives 1.
		/// </summary>
		private int GETNEXTITEMSNO()
		{
			if (dgvITEM.Rows.Count > 0)
			{
				return dgvITEM.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[1].Value)) + 1;
			}
			return 1;
		}

		/// <summary>
		/// Rounds to the nearest even digit at a midpoint: 0.125 gives 0.12, and 0.375 gives 0.38.
		/// </summary>
		private static double ROUNDAMOUNT(double amount)
		{
			return Math.Round(amount, 2, MidpointRounding.ToEven);
		}

		private void CALCULATELINEAMOUNT()
		{
			// An empty amount is computed as quantity × rate, for example 3 × 12.50 = "37.50". A
			// typed amount instead sets quantity = amount / rate, for example 100 / 8 = "12.50".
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
			else if (!string.IsNullOrEmpty(txtPURCOST.Text.Trim()))
			{
				txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
			}
			else
			{
				txtQUANTITY.Text = "0.00";
			}

			total = Convert.ToDouble(txtAMOUNT.Text.Trim());

			// In mode "A" the typed discount is an amount and is turned into a percentage of
			// total. For total 200 and discount 20, the result is 100 − 180/200×100 = 10%.
			bool amountdisc = cmbDISCTYPE.Text.Trim().Equals("A");
			string linedisc = txtLINEDISC.Text.Trim();
			if (string.IsNullOrEmpty(linedisc))
			{
				discount1 = 0d;
				discount3 = 0d;
			}
			else if (linedisc.Contains("+"))
			{
				int plus = linedisc.IndexOf("+");
				if (amountdisc)
				{
					discount4 = 100d - (total - Convert.ToDouble(linedisc.Substring(0, plus))) / total * 100d;
					discount1 = discount4;
				}
				else
				{
					discount1 = Convert.ToDouble(linedisc.Substring(0, plus));
				}
				discount3 = Convert.ToDouble(linedisc.Substring(plus + 1));
			}
			else
			{
				if (amountdisc)
				{
					if (total == 0d)
					{
						discount4 = 0d;
					}
					else
					{
						discount4 = 100d - (total - Convert.ToDouble(linedisc)) / total * 100d;
					}
					// Keeps the computed percentage to dir decimals so it matches the text
					// GETLINEDISCTEXT shows.
					discount1 = Convert.ToDouble(discount4.ToString("N" + dir));
				}
				else
				{
					discount1 = Convert.ToDouble(linedisc);
				}
				discount3 = 0d;
			}

			// For total 1000 and "10+5": caldiscount1 = 100, caldiscount2 = 900, and caldiscount =
			// 45 + 100 = 145.
			caldiscount1 = total * discount1 / 100d;
			caldiscount2 = total - caldiscount1;
			caldiscount = caldiscount2 * discount3 / 100d + caldiscount1;

			// Tax results are reset so any tax setting not matched below leaves zeros, not values
			// from an earlier line.
			gettt = 0d;
			calTaxAmt = 0d;
			nontax = 0d;
			calVAT = 0d;
			calVAT1 = 0d;
			calVAT2 = 0d;
			cessamt = 0d;
			if (cumtype == "Percentage")
			{
				if (taxon == "On Value")
				{
					if (stax == "Extra")
					{
						calTaxAmt = total;
						calVAT = total * vat / 100d;
						cessamt = total * cessper / 100d;
					}
					if (stax == "Inclusive")
					{
						// Inclusive mode backs the tax out of the gross. For total 118, vat 18 and
						// cess 0, calTaxAmt = 100 and calVAT = 18.
						calTaxAmt = total / (100d + vat + cessper) * 100d;
						calVAT = calTaxAmt * vat / 100d;
						cessamt = calTaxAmt * cessper / 100d;
					}
				}
				if (taxon == "On Discounted Value")
				{
					if (stax == "Extra")
					{
						calTaxAmt = total - caldiscount;
						calVAT = calTaxAmt * vat / 100d;
						cessamt = calTaxAmt * cessper / 100d;
					}
					if (stax == "Inclusive")
					{
						gettt = total - caldiscount;
						calTaxAmt = gettt / (100d + vat + cessper) * 100d;
						calVAT = calTaxAmt * vat / 100d;
						cessamt = calTaxAmt * cessper / 100d;
					}
				}
				if (taxon == "On Tax")
				{
					if (taxon1 == "On Value")
					{
						if (stax == "Extra")
						{
							calTaxAmt = total;
							calVAT1 = calTaxAmt * vat1 / 100d;
							calVAT2 = calTaxAmt * vat2 / 100d;
							cessamt = calTaxAmt * cessper / 100d;
							// The two parts are rounded before summing, so calVAT always equals
							// the sum of the stored split amounts.
							calVAT = ROUNDAMOUNT(calVAT1) + ROUNDAMOUNT(calVAT2);
						}
						if (stax == "Inclusive")
						{
							calTaxAmt = total / (100d + vat + cessper) * 100d;
							calVAT = calTaxAmt * vat / 100d;
							calVAT1 = calTaxAmt * vat1 / 100d;
							calVAT2 = calTaxAmt * vat2 / 100d;
							cessamt = calTaxAmt * cessper / 100d;
						}
					}
					if (taxon1 == "On Discounted Value")
					{
						if (stax == "Extra")
						{
							calTaxAmt = total - caldiscount;
							calVAT1 = calTaxAmt * vat1 / 100d;
							calVAT2 = calTaxAmt * vat2 / 100d;
							cessamt = calTaxAmt * cessper / 100d;
							calVAT = ROUNDAMOUNT(calVAT1) + ROUNDAMOUNT(calVAT2);
						}
						if (stax == "Inclusive")
						{
							gettt = total - caldiscount;
							calTaxAmt = gettt / (100d + vat + cessper) * 100d;
							calVAT1 = calTaxAmt * vat1 / 100d;
							calVAT2 = calTaxAmt * vat2 / 100d;
							// The taxable value is recomputed from the rounded gross minus the
							// rounded parts, so the stored values add back to the gross. For gettt
							// 118, vat1 9, vat2 9 and cess 0: (118 − 18) × 100 / 100 = 100.
							calTaxAmt = (ROUNDAMOUNT(gettt) - (ROUNDAMOUNT(calVAT1) + ROUNDAMOUNT(calVAT2))) * 100d / (100d + cessper);
							calVAT = ROUNDAMOUNT(calVAT1) + ROUNDAMOUNT(calVAT2);
							cessamt = calTaxAmt * cessper / 100d;
						}
					}
				}
			}

			// Inclusive mode rebuilds the gross from its parts, while extra mode adds tax and cess
			// to the discounted total.
			if (stax == "Inclusive")
			{
				value = calTaxAmt + calVAT + cessamt;
			}
			else
			{
				value = total - caldiscount + calVAT + cessamt;
			}
			subvalue1 = value.ToString("0.00");

			if (Structaxtype.Equals("T-Taxable"))
			{
				nontax = 0d;
			}
			// A non-taxable line moves the taxable figure into nontax, so the amount column
			// (taxable + non-taxable) keeps the same total.
			if (Structaxtype.Equals("N-NonTaxable"))
			{
				nontax = calTaxAmt;
				calTaxAmt = 0d;
			}
		}

		/// <summary>
		/// Amount mode shows the computed percentage and adds "+second" only when discount3 is
		/// non-zero. Percent mode returns the text as typed.
		/// </summary>
		private string GETLINEDISCTEXT()
		{
			if (cmbDISCTYPE.Text.Trim().Equals("A"))
			{
				if (discount3 == 0d)
				{
					return discount1.ToString("N" + dir);
				}
				return discount1.ToString("N" + dir) + "+" + discount3.ToString("N" + dir);
			}
			return txtLINEDISC.Text.Trim();
		}

		/// <summary>
		/// Column indexes follow the grid layout. Vehicle, particular and trip type are written
		/// only when fullrow is true, so updating a matched row leaves its key columns unchanged.
		/// </summary>
		private void SETITEMROW(int index, bool fullrow)
		{
			if (fullrow)
			{
				dgvITEM[2, index].Value = txtVEHICLENO.Text.Trim();
				dgvITEM[3, index].Value = txtPARTICULAR.Text.Trim();
			}
			dgvITEM[4, index].Value = txtMRP.Text.Trim();
			dgvITEM[5, index].Value = txtPURCOST.Text.Trim();
			dgvITEM[6, index].Value = txtQUANTITY.Text.Trim();
			dgvITEM[7, index].Value = GETLINEDISCTEXT();
			dgvITEM[8, index].Value = caldiscount.ToString("0.00");
			dgvITEM[9, index].Value = ROUNDAMOUNT(calTaxAmt) + ROUNDAMOUNT(nontax);
			dgvITEM[10, index].Value = cmbTAX.Text.Trim();
			dgvITEM[11, index].Value = vat;
			dgvITEM[12, index].Value = ROUNDAMOUNT(calTaxAmt);
			dgvITEM[13, index].Value = ROUNDAMOUNT(nontax);
			dgvITEM[14, index].Value = ROUNDAMOUNT(calVAT);
			dgvITEM[15, index].Value = vat1;
			dgvITEM[16, index].Value = ROUNDAMOUNT(calVAT1);
			dgvITEM[17, index].Value = vat2;
			dgvITEM[18, index].Value = ROUNDAMOUNT(calVAT2);
			dgvITEM[19, index].Value = cessper;
			dgvITEM[20, index].Value = ROUNDAMOUNT(cessamt);
			if (fullrow)
			{
				dgvITEM[21, index].Value = particulartype;
			}
			dgvITEM[22, index].Value = particularuom;
		}
    }
}
