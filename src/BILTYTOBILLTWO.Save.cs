/*
 * Saves an invoice built from consignment lines, either as a new bill or as a replacement for an
 * existing one, and records its payments. The handler checks, in order, the invoice number, the
 * prefix match, uniqueness, the bill-to party, the grid contents, the date sequence and the
 * settled amount. Only then does it write inside one SqlTransaction on the shared connection con:
 * a BILL row per grid line in PCSNP_TRIPHISTORY plus an update marking each source row, a
 * PCSNP_SETTBILLMASTER row per payment line, and an ARBILL receivable row when the bill is not
 * fully settled. Modify first deletes the invoice's BILL and settlement rows and updates an
 * existing ARBILL row rather than adding one. After commit it logs, offers printing and clears the
 * form, and the finally block rolls back any uncommitted work and closes the connection.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;


namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYTOBILLTWO : Form
    {
        #region SAVE BUTTON

        /// <summary>
        /// Saves the invoice shown on the form, either as a new bill or as a replacement for an
        /// existing one. The checks run in a fixed order, and the first one that fails shows its
        /// message and stops the save. Nothing is written to the database until every check has
        /// passed, the date-in-sequence rule holds and the settled amount is within the net amount.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            // Stays null until BeginTransaction runs, so the finally block can tell whether there
            // is anything to roll back. Every validation branch and early return leaves it null.
            SqlTransaction tran = null;
            try
            {
                // Trim runs before the test, so an invoice number made only of spaces counts as
                // empty. Each branch of this else-if chain shows one tooltip or message and then
                // ends the handler without touching the database.
                if (string.IsNullOrEmpty(txtINVOICENO.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    // The tooltip appears beside the box that failed and focus moves there, so the
                    // user can correct the value and click save again.
                    toolTip.Show("INVOICE NO. SHOULDN'T EMPTY", txtINVOICENO);
                    txtINVOICENO.Focus();
                }
                else if (chkENABLED.Checked && MATCHINVOICEPREFIX().Equals("No match found"))
                {
                    // MATCHINVOICEPREFIX is called only when chkENABLED is checked, because &&
                    // stops at a false left side. Only the exact text "No match found" blocks the
                    // save, and any other returned text counts as a match.
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("INVOICE PREFIX & INVOICE NO. EXACT MATCH NOT FOUND FOLLOWED BY DIGIT", txtINVOICENO);
                    txtINVOICENO.Focus();
                }
                else if (rbtnNEW.Checked && INVOICEEXIST().Equals("Exist"))
                {
                    // The existence check runs only for a new bill. In modify mode the number is
                    // expected to exist, and it is used later to find the rows to replace. Only
                    // the exact text "Exist" blocks the save.
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("INVOICE NO. ALREADY EXIST", txtINVOICENO);
                    txtINVOICENO.Focus();
                }
                else if (string.IsNullOrEmpty(txtBILLTOID.Text.Trim()))
                {
                    // As with the invoice number, a bill-to id made only of spaces is treated as
                    // empty.
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("BILL TO SHOULDN'T EMPTY", txtBILLTOID);
                    txtBILLTOID.Focus();
                }
                else if (BILLTOEXIST().Equals("Does Not Exist"))
                {
                    // Only the exact text "Does Not Exist" from BILLTOEXIST stops the save here.
                    // Any other result lets the checks continue.
                    toolTip.ToolTipTitle = "WRONG INPUT";
                    toolTip.Show("BILL TO DOESN'T EXIST", txtBILLTOID);
                    // The bill-to lookup grid is unbound and hidden, so no list stays on screen
                    // while the user retypes the id.
                    dgvBillToList.DataSource = null;
                    dgvBillToList.Visible = false;
                    txtBILLTOID.Focus();
                    // Selects the whole id so that the next keystroke replaces it.
                    txtBILLTOID.Select(0, txtBILLTOID.Text.Trim().ToString().Length);
                }
                else if (dgvBILL.Rows.Count <= 0)
                {
                    // dgvBILL.Rows.Count is the same count that drives the insert loops below.
                    // With zero rows, the message stops the save before any connection is opened.
                    MessageBox.Show("MUST BE ONE BILTY IN A INVOICE");
                }
                else
                {
                    // ── Date-in-sequence validation (admin and non-admin settings) ──
                    DateTime? seqMinDate, seqMaxDate;
                    // Users of type "Admin" or "T" follow keepdateinseqadmin. Every other user
                    // follows keepdateinseq. When the flag that applies is false, the bill date is
                    // not checked at all.
                    if (gettype.Equals("Admin") || gettype.Equals("T"))
                    {
                        // This branch is reached only when gettype equals "Admin" or "T" exactly.
                        // string.Equals is ordinal and case-sensitive, so a user type of "admin"
                        // falls to the other branch.
                        if (keepdateinseqadmin.Equals(true))
                        {
                            // VALIDDATE returns the allowed range through seqMinDate and
                            // seqMaxDate. Either bound may be missing, and the message names only
                            // the bounds that have a value.
                            if (!VALIDDATE(out seqMinDate, out seqMaxDate))
                            {
                                // Exactly one of the four message forms is chosen. If VALIDDATE
                                // sets only seqMaxDate, the text ends with "must be on or before"
                                // and that date. If it sets neither, only the first sentence is
                                // shown.
                                string msg;
                                // The dd-MMM-yyyy format uses the current culture's abbreviated
                                // month names, so the month text depends on the machine's regional
                                // settings.
                                if (seqMinDate.HasValue && seqMaxDate.HasValue)
                                    msg = "Bill date is not in sequence.\n\n"
                                        + "Bill date must be between "
                                        + seqMinDate.Value.ToString("dd-MMM-yyyy") + " and "
                                        + seqMaxDate.Value.ToString("dd-MMM-yyyy") + ".";
                                else if (seqMinDate.HasValue)
                                    msg = "Bill date is not in sequence.\n\n"
                                        + "Bill date must be on or after "
                                        + seqMinDate.Value.ToString("dd-MMM-yyyy") + ".";
                                else if (seqMaxDate.HasValue)
                                    msg = "Bill date is not in sequence.\n\n"
                                        + "Bill date must be on or before "
                                        + seqMaxDate.Value.ToString("dd-MMM-yyyy") + ".";
                                else
                                    msg = "Bill date is not in sequence.";

                                // The message box is modal, so focus moves to dateBill only after
                                // the user closes it.
                                MessageBox.Show(msg, "Invalid Bill Date",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                // Focus moves to the bill date picker so the user can pick a date
                                // inside the reported range.
                                dateBill.Focus();
                                // Returns before anything is saved, so no rows are written when
                                // the date falls outside the sequence.
                                return;
                            }
                        }
                    }
                    else if (!gettype.Equals("Admin") && !gettype.Equals("T"))
                    {
                        // This condition is the exact opposite of the one above, so every non-null
                        // gettype takes exactly one of the two branches. Any other user type,
                        // including an empty string, uses keepdateinseq.
                        if (keepdateinseq.Equals(true))
                        {
                            // Runs the same range check and message as the admin branch, driven by
                            // the non-admin flag.
                            if (!VALIDDATE(out seqMinDate, out seqMaxDate))
                            {
                                // The text is built the same way as in the admin branch. A change
                                // to one message has to be copied to the other to keep the two
                                // alike.
                                string msg;
                                if (seqMinDate.HasValue && seqMaxDate.HasValue)
                                    msg = "Bill date is not in sequence.\n\n"
                                        + "Bill date must be between "
                                        + seqMinDate.Value.ToString("dd-MMM-yyyy") + " and "
                                        + seqMaxDate.Value.ToString("dd-MMM-yyyy") + ".";
                                else if (seqMinDate.HasValue)
                                    msg = "Bill date is not in sequence.\n\n"
                                        + "Bill date must be on or after "
                                        + seqMinDate.Value.ToString("dd-MMM-yyyy") + ".";
                                else if (seqMaxDate.HasValue)
                                    msg = "Bill date is not in sequence.\n\n"
                                        + "Bill date must be on or before "
                                        + seqMaxDate.Value.ToString("dd-MMM-yyyy") + ".";
                                else
                                    msg = "Bill date is not in sequence.";

                                // As in the admin branch, the return skips the settle check and
                                // every database write. The finally block still runs and calls
                                // Close on a connection that was never opened in this click.
                                MessageBox.Show(msg, "Invalid Bill Date",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                dateBill.Focus();
                                // Returns without saving, as in the admin branch.
                                return;
                            }
                        }
                    }

                    ////CHECK SETTAMOUNT
                    if (cmpsettamt == "Y" && settamount > Convert.ToDouble(txtNETAMOUNT.Text.Trim()))
                    {
                        // The cap applies only when cmpsettamt is exactly "Y". Because && stops
                        // early, the net amount text is parsed only in that case, and an empty or
                        // non-numeric net amount then throws FormatException into the general
                        // catch. Equal amounts pass: a net of 10000 with 10000 settled is allowed,
                        // and 10000.50 is refused.
                        MessageBox.Show("YOU CAN'T SETTLE MORE THAN INVOICE AMOUNT");
                        // Focus goes to the settlement mode box so the user can change the payment
                        // lines. Nothing has been written yet.
                        cmbSETTMODE.Focus();
                    }
                    else
                    {

                        // The new and modify paths are two separate if statements, each reading
                        // its own radio button. Each path opens, commits and closes the connection
                        // on its own.
                        if (rbtnNEW.Checked)
                        {
                            // The series prefix is cleared first. The current series is bound
                            // again only when manual prefix matching is off.
                            seriesprefix = "";
                            if (!chkENABLED.Checked)
                            {
                                GETCURRBILLSERIESBIND();
                            }

                            // Writes one BILL row per grid line. The invoice-level values (prefix,
                            // number, date, bill-to, round-off, TDS, fuel, extra charges and net
                            // amount) are repeated on every line. For example, three consignments
                            // produce three rows that share the same TH_AMOUNT.
                            con.Open();
                            // While a local transaction is pending on con, SqlClient rejects any
                            // command on that connection whose Transaction is not set to it. That
                            // is why every command below assigns tran before it executes.
                            tran = con.BeginTransaction();
                            // Runs once per row of dgvBILL and reads the cells by position. For
                            // each row it inserts the bill line and then updates the source row
                            // the line came from, both inside tran.
                            for (int i = 0; i < dgvBILL.Rows.Count; i++)
                            {
                                // The column list and the values list must stay in the same order.
                                // The parameters are matched by name, so the order of the
                                // AddWithValue calls below does not matter. For example,
                                // TH_AdjustCash sits after TH_DEFAMT in this list but its
                                // parameter is added earlier.
                                string inssql = "insert into PCSNP_TRIPHISTORY(" +
                                "TH_Prefix,TH_No,TH_Date,TH_BillToId,TH_BillToName,TH_PType,TH_FromWP,TH_ToWP,TH_BiltyNo,TH_BiltyDate,TH_VehicleNo,TH_FPartyId,TH_FPartyName,TH_TPartyId,TH_TPartyName,TH_PARTICULAR,TH_SACCODE,TH_GrossWeight,TH_TareWeight,TH_LWPER,TH_NetWeight,TH_LRWeight,TH_RecvdWeight,TH_FreightWeight,TH_BillWeight,TH_BillRate,TH_TAXCODE,TH_DISCPER,TH_DISCAMT,TH_GROSSAMOUNT,TH_TAX,TH_TAXAMT,TH_NONTAXAMT,TH_TAXPER,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_BILLTHID,TH_TripType,TH_FuelAmt,TH_AdjustFuel,TH_DriverTripAmt,TH_LoadingRate,TH_LoadingAmount,TH_UnLoadingRate,TH_UnLoadingAmount,TH_AltSlipNo,TH_DEFAMT,TH_AdjustCash,TH_ROUNDOFF,TH_EXTRALABEL1,TH_EXPENSESAL,TH_EXPENSES,TH_EXTRALABEL2,TH_HAULTINGAL,TH_HAULTING,TH_EXTRALABEL3,TH_EXTRAAL,TH_EXTRA,TH_ISTDS,TH_TDSPER,TH_TDSAMT,TH_ISFUEL,TH_PFUELAMT,TH_IFUELAMT,TH_ISDISC,TH_AMOUNT,TH_TDSROUNDOFF,TH_ERTripRemark,TH_EntryType,TH_Type,TH_THStatus,TH_AddDate,TH_Uid,Session,SubFirm,Firm)" +

                                "values(@TH_Prefix,@TH_No,@TH_Date,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_FromWP,@TH_ToWP,@TH_BiltyNo,@TH_BiltyDate,@TH_VehicleNo,@TH_FPartyId,@TH_FPartyName,@TH_TPartyId,@TH_TPartyName,@TH_PARTICULAR,@TH_SACCODE,@TH_GrossWeight,@TH_TareWeight,@TH_LWPER,@TH_NetWeight,@TH_LRWeight,@TH_RecvdWeight,@TH_FreightWeight,@TH_BillWeight,@TH_BillRate,@TH_TAXCODE,@TH_DISCPER,@TH_DISCAMT,@TH_GROSSAMOUNT,@TH_TAX,@TH_TAXAMT,@TH_NONTAXAMT,@TH_TAXPER,@TH_SGSTPER,@TH_SGSTAMT,@TH_CGSTPER,@TH_CGSTAMT,@TH_CESSPER,@TH_CESSAMT,@TH_BILLTHID,@TH_TripType,@TH_FuelAmt,@TH_AdjustFuel,@TH_DriverTripAmt,@TH_LoadingRate,@TH_LoadingAmount,@TH_UnLoadingRate,@TH_UnLoadingAmount,@TH_AltSlipNo,@TH_DEFAMT,@TH_AdjustCash,@TH_ROUNDOFF,@TH_EXTRALABEL1,@TH_EXPENSESAL,@TH_EXPENSES,@TH_EXTRALABEL2,@TH_HAULTINGAL,@TH_HAULTING,@TH_EXTRALABEL3,@TH_EXTRAAL,@TH_EXTRA,@TH_ISTDS,@TH_TDSPER,@TH_TDSAMT,@TH_ISFUEL,@TH_PFUELAMT,@TH_IFUELAMT,@TH_ISDISC,@TH_AMOUNT,@TH_TDSROUNDOFF,@TH_ERTripRemark,@TH_EntryType,@TH_Type,@TH_THStatus,@TH_AddDate,@TH_Uid,@Session,@SubFirm,@Firm)";
                                // cmd is a field reused for every statement. Each statement gets a
                                // fresh SqlCommand, so no parameter from the previous statement
                                // carries over.
                                cmd = new SqlCommand(inssql, con);

                                cmd.Parameters.AddWithValue("@TH_Prefix", txtINVPREFIX.Text.Trim());
                                // TH_No holds the trimmed invoice number. It is the key that
                                // modify uses to delete these lines and that the ARBILL row
                                // copies.
                                cmd.Parameters.AddWithValue("@TH_No", txtINVOICENO.Text.Trim());
                                // The picker's date is used.
                                cmd.Parameters.AddWithValue("@TH_Date", dateBill.Value.Date);
                                cmd.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                                // An empty fromwp or towp is stored as a database NULL. Any other
                                // value has to parse as a date.
                                if (string.IsNullOrEmpty(fromwp))
                                {
                                    // DBNull.Value makes SQL Server receive NULL. A C# null as the
                                    // parameter value would be treated as a parameter that was not
                                    // supplied, and the command would fail.
                                    cmd.Parameters.AddWithValue("@TH_FromWP", DBNull.Value);
                                }
                                else
                                {
                                    // Convert.ToDateTime parses with the current culture, so
                                    // fromwp must be in a format that culture accepts. A bad value
                                    // throws FormatException on the first row, before that row's
                                    // insert runs.
                                    cmd.Parameters.AddWithValue("@TH_FromWP", Convert.ToDateTime(fromwp));
                                }
                                if (string.IsNullOrEmpty(towp))
                                {
                                    cmd.Parameters.AddWithValue("@TH_ToWP", DBNull.Value);
                                }
                                else
                                {
                                    // towp follows the same rule. Both values are parsed again for
                                    // every grid row and give the same result each time.
                                    cmd.Parameters.AddWithValue("@TH_ToWP", Convert.ToDateTime(towp));
                                }
                                // Cells 0 and 1 are not read. Cells 2 to 41 map to fixed columns,
                                // so moving or inserting a grid column shifts every later value
                                // into a different database field.
                                cmd.Parameters.AddWithValue("@TH_BiltyNo", dgvBILL.Rows[i].Cells[2].FormattedValue.ToString());
                                // The bilty date is parsed back from the cell's displayed text, so
                                // the grid's date format has to be one that Convert.ToDateTime
                                // accepts under the current culture. Otherwise a FormatException
                                // ends the save and the transaction is rolled back.
                                cmd.Parameters.AddWithValue("@TH_BiltyDate", Convert.ToDateTime(dgvBILL.Rows[i].Cells[3].FormattedValue.ToString()));
                                cmd.Parameters.AddWithValue("@TH_VehicleNo", dgvBILL.Rows[i].Cells[4].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_FPartyId", dgvBILL.Rows[i].Cells[5].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_FPartyName", dgvBILL.Rows[i].Cells[6].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_TPartyId", dgvBILL.Rows[i].Cells[7].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_TPartyName", dgvBILL.Rows[i].Cells[8].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_PARTICULAR", dgvBILL.Rows[i].Cells[9].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_SACCODE", dgvBILL.Rows[i].Cells[10].FormattedValue.ToString());
                                // Weights go in as each cell's displayed text, exactly as the grid
                                // formats it, and the database does any conversion to the column
                                // types.
                                cmd.Parameters.AddWithValue("@TH_GrossWeight", dgvBILL.Rows[i].Cells[11].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_TareWeight", dgvBILL.Rows[i].Cells[12].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_LWPER", dgvBILL.Rows[i].Cells[13].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_NetWeight", dgvBILL.Rows[i].Cells[14].FormattedValue.ToString());
                                // The LR, received, freight and bill weights are all taken from
                                // the net weight in column 14. The five weight fields are stored
                                // equal for each line.
                                cmd.Parameters.AddWithValue("@TH_LRWeight", dgvBILL.Rows[i].Cells[14].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_RecvdWeight", dgvBILL.Rows[i].Cells[14].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_FreightWeight", dgvBILL.Rows[i].Cells[14].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_BillWeight", dgvBILL.Rows[i].Cells[14].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_BillRate", dgvBILL.Rows[i].Cells[15].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_TAXCODE", dgvBILL.Rows[i].Cells[16].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_DISCPER", dgvBILL.Rows[i].Cells[17].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_DISCAMT", dgvBILL.Rows[i].Cells[18].FormattedValue.ToString());
                                // Tax, discount, GST and cess figures come from cells 16 to 29 for
                                // each line. This method does not recompute them, so they must
                                // already agree with each other when save is clicked.
                                cmd.Parameters.AddWithValue("@TH_GROSSAMOUNT", dgvBILL.Rows[i].Cells[19].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_TAX", dgvBILL.Rows[i].Cells[20].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_TAXAMT", dgvBILL.Rows[i].Cells[21].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_NONTAXAMT", dgvBILL.Rows[i].Cells[22].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_TAXPER", dgvBILL.Rows[i].Cells[23].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_SGSTPER", dgvBILL.Rows[i].Cells[24].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_SGSTAMT", dgvBILL.Rows[i].Cells[25].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_CGSTPER", dgvBILL.Rows[i].Cells[26].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_CGSTAMT", dgvBILL.Rows[i].Cells[27].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_CESSPER", dgvBILL.Rows[i].Cells[28].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_CESSAMT", dgvBILL.Rows[i].Cells[29].FormattedValue.ToString());
                                // Column 30 holds the id of the source row. An empty cell or a
                                // value of 0 or less is stored as 0. Text that is not an integer
                                // throws a FormatException from Convert.ToInt32, which ends the
                                // save in the general catch block.
                                cmd.Parameters.AddWithValue("@TH_BILLTHID", string.IsNullOrEmpty(dgvBILL.Rows[i].Cells[30].FormattedValue.ToString()) ? 0 : (Convert.ToInt32(dgvBILL.Rows[i].Cells[30].FormattedValue.ToString()) > 0 ? Convert.ToInt32(dgvBILL.Rows[i].Cells[30].FormattedValue.ToString()) : 0));
                                // An empty trip type is saved as "Billed".
                                cmd.Parameters.AddWithValue("@TH_TripType", string.IsNullOrEmpty(dgvBILL.Rows[i].Cells[31].FormattedValue.ToString()) ? "Billed" : dgvBILL.Rows[i].Cells[31].FormattedValue.ToString());
                                // Cell 32 holds the fuel amount, which the update below also
                                // copies back to the source row.
                                cmd.Parameters.AddWithValue("@TH_FuelAmt", dgvBILL.Rows[i].Cells[32].FormattedValue.ToString());
                                // Convert.ToBoolean accepts only "True" or "False" text, ignoring
                                // case. Any other formatted value in columns 33 or 35 throws a
                                // FormatException.
                                cmd.Parameters.AddWithValue("@TH_AdjustFuel", Convert.ToBoolean(dgvBILL.Rows[i].Cells[33].FormattedValue.ToString()));
                                cmd.Parameters.AddWithValue("@TH_DriverTripAmt", dgvBILL.Rows[i].Cells[34].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_AdjustCash", Convert.ToBoolean(dgvBILL.Rows[i].Cells[35].FormattedValue.ToString()));
                                cmd.Parameters.AddWithValue("@TH_LoadingRate", dgvBILL.Rows[i].Cells[36].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_LoadingAmount", dgvBILL.Rows[i].Cells[37].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_UnLoadingRate", dgvBILL.Rows[i].Cells[38].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_UnLoadingAmount", dgvBILL.Rows[i].Cells[39].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_AltSlipNo", dgvBILL.Rows[i].Cells[40].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_DEFAMT", dgvBILL.Rows[i].Cells[41].FormattedValue.ToString());
                                // From here on the values belong to the invoice and are the same
                                // on every inserted row. Only the grid-cell values above differ
                                // between rows.
                                cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_EXTRALABEL1", txtEXTRALABEL1.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_EXPENSESAL", cmbOTHCHGAL.Text.Trim());
                                // A blank charge box is stored as the text "0.00" rather than an
                                // empty string.
                                cmd.Parameters.AddWithValue("@TH_EXPENSES", string.IsNullOrEmpty(txtOTHCHG.Text.Trim()) ? "0.00" : txtOTHCHG.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_EXTRALABEL2", txtEXTRALABEL2.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_HAULTINGAL", cmbHAULTINGAL.Text.Trim());
                                // Uses the same blank-to-"0.00" rule as the other-charges box.
                                // Text made only of spaces also becomes "0.00", because Trim runs
                                // first.
                                cmd.Parameters.AddWithValue("@TH_HAULTING", string.IsNullOrEmpty(txtHAULTING.Text.Trim()) ? "0.00" : txtHAULTING.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_EXTRALABEL3", txtEXTRALABEL3.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_EXTRAAL", cmbEXTRAAL.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_EXTRA", string.IsNullOrEmpty(txtEXTRA.Text.Trim()) ? "0.00" : txtEXTRA.Text.Trim());
                                // Checkbox states are stored as booleans whatever the matching
                                // amount boxes hold. An unchecked TDS box with a TDS amount still
                                // stores that amount.
                                cmd.Parameters.AddWithValue("@TH_ISTDS", chkISTDS.Checked);
                                // Trim comes before the length test, so a blank or whitespace-only
                                // box is stored as 0. Any non-empty text must parse as a decimal,
                                // or Convert.ToDecimal throws.
                                cmd.Parameters.AddWithValue("@TH_TDSPER", Convert.ToInt32(txtTDSPER.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtTDSPER.Text.Trim()) : 0);
                                // Length is already an int, so Convert.ToInt32 returns it
                                // unchanged and the condition only tests for non-empty trimmed
                                // text. Convert.ToDecimal parses with the current culture, so "
                                // 2.5 " becomes 2.5 only where the culture uses a dot as its
                                // decimal separator.
                                cmd.Parameters.AddWithValue("@TH_TDSAMT", Convert.ToInt32(txtTDSAMT.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtTDSAMT.Text.Trim()) : 0);
                                cmd.Parameters.AddWithValue("@TH_ISFUEL", chkISFUEL.Checked);
                                cmd.Parameters.AddWithValue("@TH_PFUELAMT", Convert.ToInt32(txtISFUELP.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtISFUELP.Text.Trim()) : 0);
                                cmd.Parameters.AddWithValue("@TH_IFUELAMT", Convert.ToInt32(txtISFUELI.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtISFUELI.Text.Trim()) : 0);
                                cmd.Parameters.AddWithValue("@TH_ISDISC", chkISDISCOUNT.Checked);
                                // The net amount is stored as a decimal on each BILL line, while
                                // the ARBILL row later stores the same box as raw text.
                                cmd.Parameters.AddWithValue("@TH_AMOUNT", Convert.ToInt32(txtNETAMOUNT.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtNETAMOUNT.Text.Trim()) : 0);
                                // Stored with two decimals, for example 0.4 becomes "0.40".
                                cmd.Parameters.AddWithValue("@TH_TDSROUNDOFF", rndoffatertds.ToString("0.00"));
                                cmd.Parameters.AddWithValue("@TH_ERTripRemark", txtDESCRIPTION.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_EntryType", cmbENTRYTYPE.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Type", "BILL");
                                // TH_Type "BILL" is the value the modify path's delete matches on.
                                // TH_THStatus is always "C" for the lines written here.
                                cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                                // Takes today's date with only the date part kept. No text is
                                // parsed, so the current culture does not affect it.
                                cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Now.Date);
                                // buid is recorded as the adding user. The modify path uses the
                                // same field as the modifying user of the ARBILL row.
                                cmd.Parameters.AddWithValue("@TH_Uid", buid);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                // Session, the sub-firm text and organization scope every row.
                                // Modify's deletes and ARBILL lookups match on the same three
                                // values, so a modify finds only rows saved under the same
                                // session, sub-firm and firm.
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                // Every statement runs in one transaction on the open connection.
                                // Nothing is committed until all rows are written. If a later row
                                // throws, the rows already written are rolled back, and the error
                                // is shown by the catch blocks below.
                                cmd.Transaction = tran;
                                // The insert runs before the source row's update. Both are in
                                // tran, so either both are kept or, on failure, neither is.
                                cmd.ExecuteNonQuery();

                                // Marks the source consignment row, found by its id from column
                                // 30, as converted to bill. The update stores the invoice number
                                // in TH_CTBNO and copies the edited weights, rate and fuel amount
                                // back onto that row. When the id resolves to 0, the WHERE clause
                                // matches only a row whose TH_Id is 0.
                                string upsql = "update PCSNP_TRIPHISTORY set TH_GrossWeight=@TH_GrossWeight,TH_TareWeight=@TH_TareWeight,TH_LWPER=@TH_LWPER,TH_NetWeight=@TH_NetWeight,TH_LRWeight=@TH_LRWeight,TH_RecvdWeight=@TH_RecvdWeight,TH_FreightWeight=@TH_FreightWeight,TH_BillWeight=@TH_BillWeight,TH_BillRate=@TH_BillRate,TH_FuelAmt=@TH_FuelAmt,TH_CTB=@TH_CTB,TH_CTBNO=@TH_CTBNO where TH_Id=@TH_Id";
                                // The update gets its own SqlCommand on the same connection. Its
                                // Transaction is set just before it runs, as required while tran
                                // is pending.
                                cmd = new SqlCommand(upsql, con);
                                // Only the edited weight, rate and fuel values are copied back,
                                // and the source row's other fields keep their values. As in the
                                // insert, all five weight columns receive the net weight from cell
                                // 14.
                                cmd.Parameters.AddWithValue("@TH_GrossWeight", dgvBILL.Rows[i].Cells[11].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_TareWeight", dgvBILL.Rows[i].Cells[12].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_LWPER", dgvBILL.Rows[i].Cells[13].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_NetWeight", dgvBILL.Rows[i].Cells[14].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_LRWeight", dgvBILL.Rows[i].Cells[14].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_RecvdWeight", dgvBILL.Rows[i].Cells[14].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_FreightWeight", dgvBILL.Rows[i].Cells[14].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_BillWeight", dgvBILL.Rows[i].Cells[14].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_BillRate", dgvBILL.Rows[i].Cells[15].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_FuelAmt", dgvBILL.Rows[i].Cells[32].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_CTB", "Y");
                                cmd.Parameters.AddWithValue("@TH_CTBNO", txtINVOICENO.Text.Trim());
                                // Uses the same id rule as TH_BILLTHID above, so the inserted bill
                                // line and the updated source row always point at the same id.
                                cmd.Parameters.AddWithValue("@TH_Id", string.IsNullOrEmpty(dgvBILL.Rows[i].Cells[30].FormattedValue.ToString()) ? 0 : (Convert.ToInt32(dgvBILL.Rows[i].Cells[30].FormattedValue.ToString()) > 0 ? Convert.ToInt32(dgvBILL.Rows[i].Cells[30].FormattedValue.ToString()) : 0));
                                cmd.Transaction = tran;
                                // When no row has the computed id, the update changes nothing and
                                // raises no error. The affected-row count from ExecuteNonQuery is
                                // not checked.
                                cmd.ExecuteNonQuery();
                            }

                            // One settlement row is written per payment line. Cell 0 is not read.
                            // The cheque date in column 4 must parse as a date, even for modes
                            // that have no cheque.
                            for (int i = 0; i < dgvSETTMODE.Rows.Count; i++)
                            {
                                // The column and value lists match one to one. The same statement
                                // text is rebuilt for every payment line.
                                string inssql = "insert into PCSNP_SETTBILLMASTER" +
                                "(SETTDBTYPE,SETTDBHEAD,SETTFORM,SETTBILLPREFIX,SETTBILLNO,SETTBILLPVID,SETTBILLPVTYPE,SETTBILLDATE,SETTBILLMODE,SETTBILLAMOUNT,SETTCHEQUE,SETTCHEQUEDATE,SETTBANKID,SETTBANKNAME,SETTREMARK,SETTBILLSTATUS,SESSION,SUBFIRM,FIRM)" +

                                "values" +
                                "(@SETTDBTYPE,@SETTDBHEAD,@SETTFORM,@SETTBILLPREFIX,@SETTBILLNO,@SETTBILLPVID,@SETTBILLPVTYPE,@SETTBILLDATE,@SETTBILLMODE,@SETTBILLAMOUNT,@SETTCHEQUE,@SETTCHEQUEDATE,@SETTBANKID,@SETTBANKNAME,@SETTREMARK,@SETTBILLSTATUS,@SESSION,@SUBFIRM,@FIRM)";
                                cmd = new SqlCommand(inssql, con);

                                // Every settlement row is typed as a RECEIPT against a BILL head
                                // and form. SETTFORM "BILL" is also what the modify path's delete
                                // matches on.
                                cmd.Parameters.AddWithValue("@SETTDBTYPE", "RECEIPT");
                                cmd.Parameters.AddWithValue("@SETTDBHEAD", "BILL");
                                cmd.Parameters.AddWithValue("@SETTFORM", "BILL");
                                cmd.Parameters.AddWithValue("@SETTBILLPREFIX", txtINVPREFIX.Text.Trim());
                                cmd.Parameters.AddWithValue("@SETTBILLNO", txtINVOICENO.Text.Trim());
                                // The bill-to id is stored as the payer id, and the payer type is
                                // fixed to "Customer".
                                cmd.Parameters.AddWithValue("@SETTBILLPVID", txtBILLTOID.Text.Trim());
                                cmd.Parameters.AddWithValue("@SETTBILLPVTYPE", "Customer");
                                // The settlement date is the bill date, not the cheque date from
                                // the grid.
                                cmd.Parameters.AddWithValue("@SETTBILLDATE", dateBill.Value.Date);
                                // Mode, amount, cheque number and bank values come from cells 1 to
                                // 7 of dgvSETTMODE, as displayed.
                                cmd.Parameters.AddWithValue("@SETTBILLMODE", dgvSETTMODE.Rows[i].Cells[1].FormattedValue.ToString());
                                // The amounts written here come from the grid cells. The cap above
                                // and the ARBILL credit below use settamount, and this method does
                                // not compare the two.
                                cmd.Parameters.AddWithValue("@SETTBILLAMOUNT", dgvSETTMODE.Rows[i].Cells[2].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@SETTCHEQUE", dgvSETTMODE.Rows[i].Cells[3].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@SETTCHEQUEDATE", Convert.ToDateTime(dgvSETTMODE.Rows[i].Cells[4].FormattedValue.ToString()));
                                cmd.Parameters.AddWithValue("@SETTBANKID", dgvSETTMODE.Rows[i].Cells[5].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@SETTBANKNAME", dgvSETTMODE.Rows[i].Cells[6].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@SETTREMARK", dgvSETTMODE.Rows[i].Cells[7].FormattedValue.ToString());
                                // Status is fixed to "COMPLETED" for every payment line written
                                // here.
                                cmd.Parameters.AddWithValue("@SETTBILLSTATUS", "COMPLETED");
                                cmd.Parameters.AddWithValue("@SESSION", session);
                                cmd.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@FIRM", organization);
                                cmd.Transaction = tran;
                                // A failure on any payment line also rolls back the bill lines
                                // already inserted in this transaction.
                                cmd.ExecuteNonQuery();

                            }

                            // The receivable (ARBILL) row is written only while part of the
                            // invoice is still unpaid. TH_DR holds the net amount and TH_CR holds
                            // the settled total. For example, a net amount of 10000 with 4000
                            // settled gives DR 10000 and CR 4000, leaving 6000 outstanding. When
                            // the invoice is fully settled, no ARBILL row is added.
                            if (settamount < Convert.ToDouble(txtNETAMOUNT.Text.Trim()))
                            {
                                string inssql = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_ARRECEIPTNO,TH_Date,TH_FPartyId,TH_FPartyName,TH_TPartyId,TH_TPartyName,TH_BillToId,TH_BillToName,TH_TAXAMT,TH_NONTAXAMT,TH_SGSTAMT,TH_CGSTAMT,TH_IGSTAMT,TH_ROUNDOFF,TH_ISTDS,TH_TDSPER,TH_TDSAMT,TH_ISFUEL,TH_PFUELAMT,TH_IFUELAMT,TH_ISDISC,TH_GROSSAMOUNT,TH_TDSROUNDOFF,TH_AMOUNT,TH_DR,TH_CR,TH_EntryType,TH_Type,TH_THStatus,TH_AddDate,TH_UId,Session,SubFirm,Firm)" +

                                "values(@TH_Prefix,@TH_No,@TH_ARRECEIPTNO,@TH_Date,@TH_FPartyId,@TH_FPartyName,@TH_TPartyId,@TH_TPartyName,@TH_BillToId,@TH_BillToName,@TH_TAXAMT,@TH_NONTAXAMT,@TH_SGSTAMT,@TH_CGSTAMT,@TH_IGSTAMT,@TH_ROUNDOFF,@TH_ISTDS,@TH_TDSPER,@TH_TDSAMT,@TH_ISFUEL,@TH_PFUELAMT,@TH_IFUELAMT,@TH_ISDISC,@TH_GROSSAMOUNT,@TH_TDSROUNDOFF,@TH_AMOUNT,@TH_DR,@TH_CR,@TH_EntryType,@TH_Type,@TH_THStatus,@TH_AddDate,@TH_UId,@Session,@SubFirm,@Firm)";
                                cmd = new SqlCommand(inssql, con);

                                cmd.Parameters.AddWithValue("@TH_Prefix", txtINVPREFIX.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_No", txtINVOICENO.Text.Trim());
                                // The receivable row stores the invoice number as TH_ARReceiptNo.
                                // Modify finds this row by that value together with TH_Type
                                // "ARBILL".
                                cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtINVOICENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Date", dateBill.Value.Date);
                                // The source and destination parties come from the form's boxes,
                                // not from any grid line. A bill whose lines name different
                                // parties records only what these boxes hold.
                                cmd.Parameters.AddWithValue("@TH_FPartyId", txtSOURCEID.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_FPartyName", txtSOURCENAME.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_TPartyId", txtDESTINATIONID.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_TPartyName", txtDESTINATIONNAME.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                                // Tax totals are stored as the text in the totals boxes. The TDS,
                                // fuel and gross values below are parsed to decimal, with a blank
                                // box meaning 0.
                                cmd.Parameters.AddWithValue("@TH_TAXAMT", txtTAXAMT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_NONTAXAMT", txtNONTAXAMT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_SGSTAMT", txtSGST.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_CGSTAMT", txtCGST.Text.Trim());
                                // This row sets TH_IGSTAMT, a column the BILL lines do not set.
                                cmd.Parameters.AddWithValue("@TH_IGSTAMT", txtIGST.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_ISTDS", chkISTDS.Checked);
                                cmd.Parameters.AddWithValue("@TH_TDSPER", Convert.ToInt32(txtTDSPER.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtTDSPER.Text.Trim()) : 0);
                                cmd.Parameters.AddWithValue("@TH_TDSAMT", Convert.ToInt32(txtTDSAMT.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtTDSAMT.Text.Trim()) : 0);
                                cmd.Parameters.AddWithValue("@TH_ISFUEL", chkISFUEL.Checked);
                                cmd.Parameters.AddWithValue("@TH_PFUELAMT", Convert.ToInt32(txtISFUELP.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtISFUELP.Text.Trim()) : 0);
                                cmd.Parameters.AddWithValue("@TH_IFUELAMT", Convert.ToInt32(txtISFUELI.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtISFUELI.Text.Trim()) : 0);
                                cmd.Parameters.AddWithValue("@TH_ISDISC", chkISDISCOUNT.Checked);
                                // The gross amount here is the invoice total from txtGROSSAMOUNT.
                                // Each BILL line stores its own gross from cell 19.
                                cmd.Parameters.AddWithValue("@TH_GROSSAMOUNT", Convert.ToInt32(txtGROSSAMOUNT.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtGROSSAMOUNT.Text.Trim()) : 0);
                                cmd.Parameters.AddWithValue("@TH_TDSROUNDOFF", rndoffatertds.ToString("0.00"));
                                // TH_AMOUNT and TH_DR both receive the net amount text without
                                // parsing.
                                cmd.Parameters.AddWithValue("@TH_AMOUNT", txtNETAMOUNT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_DR", txtNETAMOUNT.Text.Trim());
                                // settamount is the settled total held on the form. Here it is
                                // stored as the credit side.
                                cmd.Parameters.AddWithValue("@TH_CR", settamount);
                                cmd.Parameters.AddWithValue("@TH_EntryType", cmbENTRYTYPE.Text.Trim());
                                // TH_Type "ARBILL" keeps this row apart from the BILL lines, so
                                // the modify delete, which filters on "BILL", never removes it.
                                cmd.Parameters.AddWithValue("@TH_Type", "ARBILL");
                                cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                                cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Now.Date);
                                cmd.Parameters.AddWithValue("@TH_Uid", buid);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                cmd.Transaction = tran;
                                cmd.ExecuteNonQuery();

                            }
                            // Commit makes all BILL, settlement and ARBILL writes permanent
                            // together. After it, tran.Connection is null, and the finally block
                            // relies on that to skip the rollback.
                            tran.Commit();
                            // The connection is closed before the log, message and print steps, so
                            // none of them runs inside the transaction. If one of them throws, the
                            // committed bill stays saved, the handler jumps to the general catch,
                            // and the form is not cleared.
                            con.Close();

                            //INSERT LOG
                            CAPTUREOPERATIONALLOG("ADD");

                            //RESULT
                            MessageBox.Show("BILL SAVED SUCCESSFULLY");

                            // Printing is offered before the form is cleared, so every field still
                            // holds the saved invoice while GETPRINT runs.
                            if (MessageBox.Show("DO YOU WANT TO PRINT ? PRESS YES", "PRINT INFO", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                GETPRINT();
                            }

                            //RELEASING USED RESOURCES
                            dgvVehOwnerList.DataSource = null;
                            // The lookup lists, totals, settlement state and hidden values such as
                            // fromwp, towp and the round-off are reset here. Without this, the
                            // next bill would carry them over.
                            dgvVehOwnerList.Visible = false;
                            dgvSourceList.DataSource = null;
                            dgvSourceList.Visible = false;
                            dgvDestinationList.DataSource = null;
                            dgvDestinationList.Visible = false;
                            dgvBillToList.DataSource = null;
                            dgvBillToList.Visible = false;
                            dgvMaterialList.DataSource = null;
                            dgvMaterialList.Visible = false;
                            // Clearing the grids is needed so that a second click on save does not
                            // insert the same lines again.
                            dgvBILL.Rows.Clear();
                            // dgvSETTMODE is cleared too, so its payment lines are not written
                            // again under the next invoice.
                            dgvSETTMODE.Rows.Clear();
                            // The identity and total boxes are emptied one by one. A box added to
                            // the form must also be added here and in the modify path's reset, or
                            // its value carries into the next bill.
                            txtBILLTOID.Text = "";
                            txtBILLTONAME.Text = "";
                            txtSOURCEID.Text = "";
                            txtSOURCENAME.Text = "";
                            txtDESTINATIONID.Text = "";
                            txtDESTINATIONNAME.Text = "";
                            txtTOTQTY.Text = "";
                            txtTAXAMT.Text = "";
                            txtNONTAXAMT.Text = "";
                            txtSGST.Text = "";
                            txtCGST.Text = "";
                            txtIGST.Text = "";
                            txtGROSSAMOUNT.Text = "";
                            chkISTDS.Checked = false;
                            txtTDSPER.Text = "";
                            txtTDSAMT.Text = "";
                            chkISFUEL.Checked = false;
                            txtISFUELP.Text = "";
                            txtISFUELI.Text = "";
                            txtEXTRALABEL1.Text = "";
                            txtOTHCHG.Text = "";
                            txtEXTRALABEL2.Text = "";
                            txtHAULTING.Text = "";
                            txtEXTRALABEL3.Text = "";
                            txtEXTRA.Text = "";
                            chkISDISCOUNT.Checked = false;
                            txtNETAMOUNT.Text = "";
                            txtROUNDOFF.Text = "";
                            // The cached round-off and settled amount are reset along with their
                            // text boxes. The settle cap above reads settamount and not the text
                            // box.
                            rndoffatertds = 0;
                            getroundvalue = 0;
                            settamount = 0;
                            label24.Text = "(0.00)";
                            // fromwp and towp become empty, and the next save then stores them as
                            // database NULL unless they are set again.
                            fromwp = "";
                            towp = "";
                            txtINVOICENO.Text = "";
                            cmbSETTMODE.Text = "";
                            txtSETTAMOUNT.Text = "";
                            txtDESCRIPTION.Text = "";

                            // The next number in the series is loaded only for a new bill whose
                            // prefix is not typed by hand.
                            if (rbtnNEW.Checked && !chkENABLED.Checked)
                            {
                                GETBILLSERIESBIND();
                            };
                            // Focus returns to the firm box, ready for the next bill.
                            cmbFIRM.Focus();

                        }

                        // Modify replaces rather than edits. Every BILL row with this invoice
                        // number in the same session, sub-firm and firm is deleted first, then the
                        // grid is inserted again row by row. The prefix is not part of the match.
                        if (rbtnMODIFY.Checked)
                        {
                            // The ARBILL receivable row has a different TH_Type, so this delete
                            // leaves it in place. It is handled separately further down.
                            string delsql = "delete from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                            // The delete is built before con is opened. A SqlCommand needs an open
                            // connection only when it executes.
                            cmd = new SqlCommand(delsql, con);
                            cmd.Parameters.AddWithValue("@TH_No", txtINVOICENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Type", "BILL");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            // Open runs after the command is built and before BeginTransaction.
                            // The delete is the first statement enlisted in tran, so if any later
                            // insert fails, the rollback restores the deleted rows.
                            con.Open();
                            tran = con.BeginTransaction();
                            cmd.Transaction = tran;
                            cmd.ExecuteNonQuery();

                            // This loop matches the new-bill loop cell for cell. A change to the
                            // column mapping has to be made in both.
                            for (int i = 0; i < dgvBILL.Rows.Count; i++)
                            {
                                // This column list places TH_AdjustCash right after
                                // TH_DriverTripAmt, unlike the new-bill statement. Parameters bind
                                // by name, so both statements still store the same values.
                                string inssql = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_Date,TH_BillToId,TH_BillToName,TH_PType,TH_FromWP,TH_ToWP,TH_BiltyNo,TH_BiltyDate,TH_VehicleNo,TH_FPartyId,TH_FPartyName,TH_TPartyId,TH_TPartyName,TH_PARTICULAR,TH_SACCODE,TH_GrossWeight,TH_TareWeight,TH_LWPER,TH_NetWeight,TH_LRWeight,TH_RecvdWeight,TH_FreightWeight,TH_BillWeight,TH_BillRate,TH_TAXCODE,TH_DISCPER,TH_DISCAMT,TH_GROSSAMOUNT,TH_TAX,TH_TAXAMT,TH_NONTAXAMT,TH_TAXPER,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_BILLTHID,TH_TripType,TH_FuelAmt,TH_AdjustFuel,TH_DriverTripAmt,TH_AdjustCash,TH_LoadingRate,TH_LoadingAmount,TH_UnLoadingRate,TH_UnLoadingAmount,TH_AltSlipNo,TH_DEFAMT,TH_ROUNDOFF,TH_EXTRALABEL1,TH_EXPENSESAL,TH_EXPENSES,TH_EXTRALABEL2,TH_HAULTINGAL,TH_HAULTING,TH_EXTRALABEL3,TH_EXTRAAL,TH_EXTRA,TH_ISTDS,TH_TDSPER,TH_TDSAMT,TH_ISFUEL,TH_PFUELAMT,TH_IFUELAMT,TH_ISDISC,TH_AMOUNT,TH_TDSROUNDOFF,TH_ERTripRemark,TH_EntryType,TH_Type,TH_THStatus,TH_AddDate,TH_Uid,Session,SubFirm,Firm)" +

                                "values(@TH_Prefix,@TH_No,@TH_Date,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_FromWP,@TH_ToWP,@TH_BiltyNo,@TH_BiltyDate,@TH_VehicleNo,@TH_FPartyId,@TH_FPartyName,@TH_TPartyId,@TH_TPartyName,@TH_PARTICULAR,@TH_SACCODE,@TH_GrossWeight,@TH_TareWeight,@TH_LWPER,@TH_NetWeight,@TH_LRWeight,@TH_RecvdWeight,@TH_FreightWeight,@TH_BillWeight,@TH_BillRate,@TH_TAXCODE,@TH_DISCPER,@TH_DISCAMT,@TH_GROSSAMOUNT,@TH_TAX,@TH_TAXAMT,@TH_NONTAXAMT,@TH_TAXPER,@TH_SGSTPER,@TH_SGSTAMT,@TH_CGSTPER,@TH_CGSTAMT,@TH_CESSPER,@TH_CESSAMT,@TH_BILLTHID,@TH_TripType,@TH_FuelAmt,@TH_AdjustFuel,@TH_DriverTripAmt,@TH_AdjustCash,@TH_LoadingRate,@TH_LoadingAmount,@TH_UnLoadingRate,@TH_UnLoadingAmount,@TH_AltSlipNo,@TH_DEFAMT,@TH_ROUNDOFF,@TH_EXTRALABEL1,@TH_EXPENSESAL,@TH_EXPENSES,@TH_EXTRALABEL2,@TH_HAULTINGAL,@TH_HAULTING,@TH_EXTRALABEL3,@TH_EXTRAAL,@TH_EXTRA,@TH_ISTDS,@TH_TDSPER,@TH_TDSAMT,@TH_ISFUEL,@TH_PFUELAMT,@TH_IFUELAMT,@TH_ISDISC,@TH_AMOUNT,@TH_TDSROUNDOFF,@TH_ERTripRemark,@TH_EntryType,@TH_Type,@TH_THStatus,@TH_AddDate,@TH_Uid,@Session,@SubFirm,@Firm)";
                                cmd = new SqlCommand(inssql, con);

                                cmd.Parameters.AddWithValue("@TH_Prefix", txtINVPREFIX.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_No", txtINVOICENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Date", dateBill.Value.Date);
                                cmd.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                                if (string.IsNullOrEmpty(fromwp))
                                {
                                    cmd.Parameters.AddWithValue("@TH_FromWP", DBNull.Value);
                                }
                                else
                                {
                                    cmd.Parameters.AddWithValue("@TH_FromWP", Convert.ToDateTime(fromwp));
                                }
                                if (string.IsNullOrEmpty(towp))
                                {
                                    cmd.Parameters.AddWithValue("@TH_ToWP", DBNull.Value);
                                }
                                else
                                {
                                    cmd.Parameters.AddWithValue("@TH_ToWP", Convert.ToDateTime(towp));
                                }
                                cmd.Parameters.AddWithValue("@TH_BiltyNo", dgvBILL.Rows[i].Cells[2].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_BiltyDate", Convert.ToDateTime(dgvBILL.Rows[i].Cells[3].FormattedValue.ToString()));
                                cmd.Parameters.AddWithValue("@TH_VehicleNo", dgvBILL.Rows[i].Cells[4].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_FPartyId", dgvBILL.Rows[i].Cells[5].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_FPartyName", dgvBILL.Rows[i].Cells[6].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_TPartyId", dgvBILL.Rows[i].Cells[7].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_TPartyName", dgvBILL.Rows[i].Cells[8].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_PARTICULAR", dgvBILL.Rows[i].Cells[9].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_SACCODE", dgvBILL.Rows[i].Cells[10].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_GrossWeight", dgvBILL.Rows[i].Cells[11].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_TareWeight", dgvBILL.Rows[i].Cells[12].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_LWPER", dgvBILL.Rows[i].Cells[13].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_NetWeight", dgvBILL.Rows[i].Cells[14].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_LRWeight", dgvBILL.Rows[i].Cells[14].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_RecvdWeight", dgvBILL.Rows[i].Cells[14].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_FreightWeight", dgvBILL.Rows[i].Cells[14].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_BillWeight", dgvBILL.Rows[i].Cells[14].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_BillRate", dgvBILL.Rows[i].Cells[15].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_TAXCODE", dgvBILL.Rows[i].Cells[16].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_DISCPER", dgvBILL.Rows[i].Cells[17].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_DISCAMT", dgvBILL.Rows[i].Cells[18].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_GROSSAMOUNT", dgvBILL.Rows[i].Cells[19].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_TAX", dgvBILL.Rows[i].Cells[20].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_TAXAMT", dgvBILL.Rows[i].Cells[21].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_NONTAXAMT", dgvBILL.Rows[i].Cells[22].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_TAXPER", dgvBILL.Rows[i].Cells[23].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_SGSTPER", dgvBILL.Rows[i].Cells[24].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_SGSTAMT", dgvBILL.Rows[i].Cells[25].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_CGSTPER", dgvBILL.Rows[i].Cells[26].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_CGSTAMT", dgvBILL.Rows[i].Cells[27].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_CESSPER", dgvBILL.Rows[i].Cells[28].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_CESSAMT", dgvBILL.Rows[i].Cells[29].FormattedValue.ToString());
                                // Uses the same id rule as the new path: an empty or non-positive
                                // cell becomes 0, and non-integer text throws.
                                cmd.Parameters.AddWithValue("@TH_BILLTHID", string.IsNullOrEmpty(dgvBILL.Rows[i].Cells[30].FormattedValue.ToString()) ? 0 : (Convert.ToInt32(dgvBILL.Rows[i].Cells[30].FormattedValue.ToString()) > 0 ? Convert.ToInt32(dgvBILL.Rows[i].Cells[30].FormattedValue.ToString()) : 0));
                                cmd.Parameters.AddWithValue("@TH_TripType", string.IsNullOrEmpty(dgvBILL.Rows[i].Cells[31].FormattedValue.ToString()) ? "Billed" : dgvBILL.Rows[i].Cells[31].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_FuelAmt", dgvBILL.Rows[i].Cells[32].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_AdjustFuel", Convert.ToBoolean(dgvBILL.Rows[i].Cells[33].FormattedValue.ToString()));
                                cmd.Parameters.AddWithValue("@TH_DriverTripAmt", dgvBILL.Rows[i].Cells[34].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_AdjustCash", Convert.ToBoolean(dgvBILL.Rows[i].Cells[35].FormattedValue.ToString()));
                                cmd.Parameters.AddWithValue("@TH_LoadingRate", dgvBILL.Rows[i].Cells[36].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_LoadingAmount", dgvBILL.Rows[i].Cells[37].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_UnLoadingRate", dgvBILL.Rows[i].Cells[38].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_UnLoadingAmount", dgvBILL.Rows[i].Cells[39].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_AltSlipNo", dgvBILL.Rows[i].Cells[40].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_DEFAMT", dgvBILL.Rows[i].Cells[41].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_EXTRALABEL1", txtEXTRALABEL1.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_EXPENSESAL", cmbOTHCHGAL.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_EXPENSES", string.IsNullOrEmpty(txtOTHCHG.Text.Trim()) ? "0.00" : txtOTHCHG.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_EXTRALABEL2", txtEXTRALABEL2.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_HAULTINGAL", cmbHAULTINGAL.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_HAULTING", string.IsNullOrEmpty(txtHAULTING.Text.Trim()) ? "0.00" : txtHAULTING.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_EXTRALABEL3", txtEXTRALABEL3.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_EXTRAAL", cmbEXTRAAL.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_EXTRA", string.IsNullOrEmpty(txtEXTRA.Text.Trim()) ? "0.00" : txtEXTRA.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_ISTDS", chkISTDS.Checked);
                                cmd.Parameters.AddWithValue("@TH_TDSPER", Convert.ToInt32(txtTDSPER.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtTDSPER.Text.Trim()) : 0);
                                cmd.Parameters.AddWithValue("@TH_TDSAMT", Convert.ToInt32(txtTDSAMT.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtTDSAMT.Text.Trim()) : 0);
                                cmd.Parameters.AddWithValue("@TH_ISFUEL", chkISFUEL.Checked);
                                cmd.Parameters.AddWithValue("@TH_PFUELAMT", Convert.ToInt32(txtISFUELP.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtISFUELP.Text.Trim()) : 0);
                                cmd.Parameters.AddWithValue("@TH_IFUELAMT", Convert.ToInt32(txtISFUELI.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtISFUELI.Text.Trim()) : 0);
                                cmd.Parameters.AddWithValue("@TH_ISDISC", chkISDISCOUNT.Checked);
                                cmd.Parameters.AddWithValue("@TH_AMOUNT", Convert.ToInt32(txtNETAMOUNT.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtNETAMOUNT.Text.Trim()) : 0);
                                cmd.Parameters.AddWithValue("@TH_TDSROUNDOFF", rndoffatertds.ToString("0.00"));
                                cmd.Parameters.AddWithValue("@TH_ERTripRemark", txtDESCRIPTION.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_EntryType", cmbENTRYTYPE.Text.Trim());
                                // The reinserted lines keep TH_Type "BILL", so a later modify
                                // deletes them again with the same filter.
                                cmd.Parameters.AddWithValue("@TH_Type", "BILL");
                                cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                                // TH_AddDate becomes today on every modify, because the lines are
                                // inserted fresh rather than updated. The earlier add date of the
                                // BILL lines is not kept.
                                cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Now.Date);
                                cmd.Parameters.AddWithValue("@TH_Uid", buid);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                cmd.Transaction = tran;
                                cmd.ExecuteNonQuery();

                                // The source rows are marked again with the current grid values,
                                // so a row that stays in the grid is overwritten with its latest
                                // edits.
                                string upsql = "update PCSNP_TRIPHISTORY set TH_GrossWeight=@TH_GrossWeight,TH_TareWeight=@TH_TareWeight,TH_LWPER=@TH_LWPER,TH_NetWeight=@TH_NetWeight,TH_LRWeight=@TH_LRWeight,TH_RecvdWeight=@TH_RecvdWeight,TH_FreightWeight=@TH_FreightWeight,TH_BillWeight=@TH_BillWeight,TH_BillRate=@TH_BillRate,TH_FuelAmt=@TH_FuelAmt,TH_CTB=@TH_CTB,TH_CTBNO=@TH_CTBNO where TH_Id=@TH_Id";
                                cmd = new SqlCommand(upsql, con);
                                cmd.Parameters.AddWithValue("@TH_GrossWeight", dgvBILL.Rows[i].Cells[11].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_TareWeight", dgvBILL.Rows[i].Cells[12].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_LWPER", dgvBILL.Rows[i].Cells[13].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_NetWeight", dgvBILL.Rows[i].Cells[14].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_LRWeight", dgvBILL.Rows[i].Cells[14].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_RecvdWeight", dgvBILL.Rows[i].Cells[14].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_FreightWeight", dgvBILL.Rows[i].Cells[14].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_BillWeight", dgvBILL.Rows[i].Cells[14].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_BillRate", dgvBILL.Rows[i].Cells[15].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_FuelAmt", dgvBILL.Rows[i].Cells[32].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_CTB", "Y");
                                cmd.Parameters.AddWithValue("@TH_CTBNO", txtINVOICENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Id", string.IsNullOrEmpty(dgvBILL.Rows[i].Cells[30].FormattedValue.ToString()) ? 0 : (Convert.ToInt32(dgvBILL.Rows[i].Cells[30].FormattedValue.ToString()) > 0 ? Convert.ToInt32(dgvBILL.Rows[i].Cells[30].FormattedValue.ToString()) : 0));
                                cmd.Transaction = tran;
                                // Only the source rows whose ids are in the grid are updated. The
                                // delete above does not change TH_CTB or TH_CTBNO on any row.
                                cmd.ExecuteNonQuery();

                            }

                            // Every settlement row for this invoice number is removed and then
                            // written again from the grid. A payment line deleted on the form
                            // therefore disappears from the table.
                            string delset = "delete from PCSNP_SETTBILLMASTER where SETTBILLNO=@SETTBILLNO and SETTFORM=@SETTFORM and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                            // Like the bill delete, this runs in tran, so the old payment lines
                            // come back if a later step fails.
                            cmd = new SqlCommand(delset, con);
                            // Rows are matched by invoice number, form "BILL", session, sub-firm
                            // and firm. The prefix is not part of this match either.
                            cmd.Parameters.AddWithValue("@SETTBILLNO", txtINVOICENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTFORM", "BILL");
                            cmd.Parameters.AddWithValue("@SESSION", session);
                            cmd.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@FIRM", organization);
                            cmd.Transaction = tran;
                            cmd.ExecuteNonQuery();

                            // This payment loop is the same as the one in the new path.
                            for (int i = 0; i < dgvSETTMODE.Rows.Count; i++)
                            {
                                string inssql = "insert into PCSNP_SETTBILLMASTER" +
                                "(SETTDBTYPE,SETTDBHEAD,SETTFORM,SETTBILLPREFIX,SETTBILLNO,SETTBILLPVID,SETTBILLPVTYPE,SETTBILLDATE,SETTBILLMODE,SETTBILLAMOUNT,SETTCHEQUE,SETTCHEQUEDATE,SETTBANKID,SETTBANKNAME,SETTREMARK,SETTBILLSTATUS,SESSION,SUBFIRM,FIRM)" +

                                "values" +
                                "(@SETTDBTYPE,@SETTDBHEAD,@SETTFORM,@SETTBILLPREFIX,@SETTBILLNO,@SETTBILLPVID,@SETTBILLPVTYPE,@SETTBILLDATE,@SETTBILLMODE,@SETTBILLAMOUNT,@SETTCHEQUE,@SETTCHEQUEDATE,@SETTBANKID,@SETTBANKNAME,@SETTREMARK,@SETTBILLSTATUS,@SESSION,@SUBFIRM,@FIRM)";
                                cmd = new SqlCommand(inssql, con);

                                cmd.Parameters.AddWithValue("@SETTDBTYPE", "RECEIPT");
                                cmd.Parameters.AddWithValue("@SETTDBHEAD", "BILL");
                                cmd.Parameters.AddWithValue("@SETTFORM", "BILL");
                                cmd.Parameters.AddWithValue("@SETTBILLPREFIX", txtINVPREFIX.Text.Trim());
                                cmd.Parameters.AddWithValue("@SETTBILLNO", txtINVOICENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@SETTBILLPVID", txtBILLTOID.Text.Trim());
                                cmd.Parameters.AddWithValue("@SETTBILLPVTYPE", "Customer");
                                cmd.Parameters.AddWithValue("@SETTBILLDATE", dateBill.Value.Date);
                                cmd.Parameters.AddWithValue("@SETTBILLMODE", dgvSETTMODE.Rows[i].Cells[1].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@SETTBILLAMOUNT", dgvSETTMODE.Rows[i].Cells[2].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@SETTCHEQUE", dgvSETTMODE.Rows[i].Cells[3].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@SETTCHEQUEDATE", Convert.ToDateTime(dgvSETTMODE.Rows[i].Cells[4].FormattedValue.ToString()));
                                cmd.Parameters.AddWithValue("@SETTBANKID", dgvSETTMODE.Rows[i].Cells[5].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@SETTBANKNAME", dgvSETTMODE.Rows[i].Cells[6].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@SETTREMARK", dgvSETTMODE.Rows[i].Cells[7].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@SETTBILLSTATUS", "COMPLETED");
                                cmd.Parameters.AddWithValue("@SESSION", session);
                                cmd.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@FIRM", organization);
                                cmd.Transaction = tran;
                                cmd.ExecuteNonQuery();

                            }

                            ////RECEIPT
                            if (settamount < Convert.ToDouble(txtNETAMOUNT.Text.Trim()))
                            {
                                // Checks whether a receivable row already exists for this invoice
                                // number. HasRows is read before the reader closes. Closing
                                // the reader frees the connection, so the next command
                                // can use the same connection.
                                string selsql = "select TH_ARReceiptNo from PCSNP_TRIPHISTORY where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                                // Passing tran to the constructor enlists the command just as
                                // setting Transaction afterwards does.
                                cmd = new SqlCommand(selsql, con, tran);
                                cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtINVOICENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Type", "ARBILL");
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                SqlDataReader sdr = cmd.ExecuteReader();
                                // t is true when at least one ARBILL row with this invoice number
                                // exists in the same scope. The rows are not counted, and the
                                // update below rewrites every one that matches.
                                bool t = sdr != null && sdr.HasRows;
                                sdr.Close();
                                if (t)
                                {
                                    // Rewrites the existing receivable row in place. TH_Prefix,
                                    // TH_ARReceiptNo and the add date/user are left as they were.
                                    // The modify date and user are set instead.
                                    string upsql = "update PCSNP_TRIPHISTORY set TH_No=@TH_No,TH_Date=@TH_Date,TH_FPartyId=@TH_FPartyId,TH_FPartyName=@TH_FPartyName,TH_TPartyId=@TH_TPartyId,TH_TPartyName=@TH_TPartyName,TH_BillToId=@TH_BillToId,TH_BillToName=@TH_BillToName,TH_PType=@TH_PType,TH_TAXAMT=@TH_TAXAMT,TH_NONTAXAMT=@TH_NONTAXAMT,TH_SGSTAMT=@TH_SGSTAMT,TH_CGSTAMT=@TH_CGSTAMT,TH_IGSTAMT=@TH_IGSTAMT,TH_ROUNDOFF=@TH_ROUNDOFF,TH_ISTDS=@TH_ISTDS,TH_TDSPER=@TH_TDSPER,TH_TDSAMT=@TH_TDSAMT,TH_ISFUEL=@TH_ISFUEL,TH_PFUELAMT=@TH_PFUELAMT,TH_IFUELAMT=@TH_IFUELAMT,TH_ISDISC=@TH_ISDISC,TH_GROSSAMOUNT=@TH_GROSSAMOUNT,TH_TDSROUNDOFF=@TH_TDSROUNDOFF,TH_AMOUNT=@TH_AMOUNT,TH_DR=@TH_DR,TH_CR=@TH_CR,TH_EntryType=@TH_EntryType,TH_Type=@TH_Type,TH_THStatus=@TH_THStatus,TH_ModifyDate=@TH_ModifyDate,TH_MUid=@TH_MUid where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                                    cmd = new SqlCommand(upsql, con);

                                    cmd.Parameters.AddWithValue("@TH_No", txtINVOICENO.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_Date", dateBill.Value.Date);
                                    cmd.Parameters.AddWithValue("@TH_FPartyId", txtSOURCEID.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_FPartyName", txtSOURCENAME.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_TPartyId", txtDESTINATIONID.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_TPartyName", txtDESTINATIONNAME.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                                    // This update sets TH_PType, which the new-bill ARBILL insert
                                    // does not.
                                    cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                                    cmd.Parameters.AddWithValue("@TH_TAXAMT", txtTAXAMT.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_NONTAXAMT", txtNONTAXAMT.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_SGSTAMT", txtSGST.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_CGSTAMT", txtCGST.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_IGSTAMT", txtIGST.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_ISTDS", chkISTDS.Checked);
                                    cmd.Parameters.AddWithValue("@TH_TDSPER", Convert.ToInt32(txtTDSPER.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtTDSPER.Text.Trim()) : 0);
                                    cmd.Parameters.AddWithValue("@TH_TDSAMT", Convert.ToInt32(txtTDSAMT.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtTDSAMT.Text.Trim()) : 0);
                                    cmd.Parameters.AddWithValue("@TH_ISFUEL", chkISFUEL.Checked);
                                    cmd.Parameters.AddWithValue("@TH_PFUELAMT", Convert.ToInt32(txtISFUELP.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtISFUELP.Text.Trim()) : 0);
                                    cmd.Parameters.AddWithValue("@TH_IFUELAMT", Convert.ToInt32(txtISFUELI.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtISFUELI.Text.Trim()) : 0);
                                    cmd.Parameters.AddWithValue("@TH_ISDISC", chkISDISCOUNT.Checked);
                                    cmd.Parameters.AddWithValue("@TH_GROSSAMOUNT", Convert.ToInt32(txtGROSSAMOUNT.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtGROSSAMOUNT.Text.Trim()) : 0);
                                    cmd.Parameters.AddWithValue("@TH_TDSROUNDOFF", rndoffatertds.ToString("0.00"));
                                    cmd.Parameters.AddWithValue("@TH_AMOUNT", txtNETAMOUNT.Text.Trim());
                                    // DR, CR and amount get the same values as on a fresh insert,
                                    // so after the update the outstanding balance is the net minus
                                    // the new settled total. For example, a net of 8000 with 3000
                                    // settled gives DR 8000 and CR 3000.
                                    cmd.Parameters.AddWithValue("@TH_DR", txtNETAMOUNT.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_CR", settamount);
                                    cmd.Parameters.AddWithValue("@TH_EntryType", cmbENTRYTYPE.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                                    // TH_ModifyDate and TH_MUid record when and by whom the row
                                    // was rewritten. buid is the same field that is used as the
                                    // adding user elsewhere.
                                    cmd.Parameters.AddWithValue("@TH_ModifyDate", DateTime.Now.Date);
                                    cmd.Parameters.AddWithValue("@TH_MUid", buid);
                                    cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtINVOICENO.Text.Trim());
                                    // @TH_Type appears twice in the statement, in the SET list and
                                    // in the WHERE clause. One parameter serves both, so TH_Type
                                    // stays "ARBILL".
                                    cmd.Parameters.AddWithValue("@TH_Type", "ARBILL");
                                    cmd.Parameters.AddWithValue("@Session", session);
                                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", organization);
                                    cmd.Transaction = tran;
                                    // Every matching row is rewritten, and the affected-row count
                                    // is not checked.
                                    cmd.ExecuteNonQuery();
                                }

                                else
                                {
                                    // No receivable row existed yet, for example when the bill was
                                    // fully settled at first and is now part-paid. A fresh row is
                                    // inserted, which now also carries TH_PType.
                                    string inssql = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_ARRECEIPTNO,TH_Date,TH_FPartyId,TH_FPartyName,TH_TPartyId,TH_TPartyName,TH_BillToId,TH_BillToName,TH_PType,TH_TAXAMT,TH_NONTAXAMT,TH_SGSTAMT,TH_CGSTAMT,TH_IGSTAMT,TH_ROUNDOFF,TH_ISTDS,TH_TDSPER,TH_TDSAMT,TH_ISFUEL,TH_PFUELAMT,TH_IFUELAMT,TH_ISDISC,TH_GROSSAMOUNT,TH_TDSROUNDOFF,TH_AMOUNT,TH_DR,TH_CR,TH_EntryType,TH_Type,TH_THStatus,TH_AddDate,TH_UId,Session,SubFirm,Firm)" +

                                "values(@TH_Prefix,@TH_No,@TH_ARRECEIPTNO,@TH_Date,@TH_FPartyId,@TH_FPartyName,@TH_TPartyId,@TH_TPartyName,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_TAXAMT,@TH_NONTAXAMT,@TH_SGSTAMT,@TH_CGSTAMT,@TH_IGSTAMT,@TH_ROUNDOFF,@TH_ISTDS,@TH_TDSPER,@TH_TDSAMT,@TH_ISFUEL,@TH_PFUELAMT,@TH_IFUELAMT,@TH_ISDISC,@TH_GROSSAMOUNT,@TH_TDSROUNDOFF,@TH_AMOUNT,@TH_DR,@TH_CR,@TH_EntryType,@TH_Type,@TH_THStatus,@TH_AddDate,@TH_UId,@Session,@SubFirm,@Firm)";
                                    cmd = new SqlCommand(inssql, con);

                                    cmd.Parameters.AddWithValue("@TH_Prefix", txtINVPREFIX.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_No", txtINVOICENO.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtINVOICENO.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_Date", dateBill.Value.Date);
                                    cmd.Parameters.AddWithValue("@TH_FPartyId", txtSOURCEID.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_FPartyName", txtSOURCENAME.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_TPartyId", txtDESTINATIONID.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_TPartyName", txtDESTINATIONNAME.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                                    cmd.Parameters.AddWithValue("@TH_TAXAMT", txtTAXAMT.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_NONTAXAMT", txtNONTAXAMT.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_SGSTAMT", txtSGST.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_CGSTAMT", txtCGST.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_IGSTAMT", txtIGST.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_ISTDS", chkISTDS.Checked);
                                    cmd.Parameters.AddWithValue("@TH_TDSPER", Convert.ToInt32(txtTDSPER.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtTDSPER.Text.Trim()) : 0);
                                    cmd.Parameters.AddWithValue("@TH_TDSAMT", Convert.ToInt32(txtTDSAMT.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtTDSAMT.Text.Trim()) : 0);
                                    cmd.Parameters.AddWithValue("@TH_ISFUEL", chkISFUEL.Checked);
                                    cmd.Parameters.AddWithValue("@TH_PFUELAMT", Convert.ToInt32(txtISFUELP.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtISFUELP.Text.Trim()) : 0);
                                    cmd.Parameters.AddWithValue("@TH_IFUELAMT", Convert.ToInt32(txtISFUELI.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtISFUELI.Text.Trim()) : 0);
                                    cmd.Parameters.AddWithValue("@TH_ISDISC", chkISDISCOUNT.Checked);
                                    cmd.Parameters.AddWithValue("@TH_GROSSAMOUNT", Convert.ToInt32(txtGROSSAMOUNT.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtGROSSAMOUNT.Text.Trim()) : 0);
                                    cmd.Parameters.AddWithValue("@TH_TDSROUNDOFF", rndoffatertds.ToString("0.00"));
                                    cmd.Parameters.AddWithValue("@TH_AMOUNT", txtNETAMOUNT.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_DR", txtNETAMOUNT.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_CR", settamount);
                                    cmd.Parameters.AddWithValue("@TH_EntryType", cmbENTRYTYPE.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_Type", "ARBILL");
                                    cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                                    // A receivable row created during a modify gets today as
                                    // TH_AddDate and buid as its adding user.
                                    cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Now.Date);
                                    cmd.Parameters.AddWithValue("@TH_Uid", buid);
                                    cmd.Parameters.AddWithValue("@Session", session);
                                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", organization);
                                    cmd.Transaction = tran;
                                    cmd.ExecuteNonQuery();
                                }
                            }
                            else
                            {
                                // Fully settled on modify: an ARBILL row that already exists is
                                // not deleted. Only its DR, CR, entry type and status are
                                // refreshed, so with a net of 5000 and 5000 settled it ends with
                                // DR equal to CR. If no ARBILL row exists, none is created here.
                                string selsql = "select TH_ARReceiptNo from PCSNP_TRIPHISTORY where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                                // Runs the same lookup as the part-paid branch, inside tran.
                                cmd = new SqlCommand(selsql, con, tran);
                                cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtINVOICENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Type", "ARBILL");
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                SqlDataReader sdr = cmd.ExecuteReader();
                                bool t = sdr != null && sdr.HasRows;
                                sdr.Close();
                                if (t)
                                {
                                    string upsql = "update PCSNP_TRIPHISTORY set TH_DR=@TH_DR,TH_CR=@TH_CR,TH_EntryType=@TH_EntryType,TH_THStatus=@TH_THStatus where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                                    cmd = new SqlCommand(upsql, con);
                                    cmd.Parameters.AddWithValue("@TH_DR", txtNETAMOUNT.Text.Trim());
                                    // CR receives settamount. When cmpsettamt is not "Y", it can
                                    // be larger than DR, and the row is updated with that larger
                                    // credit.
                                    cmd.Parameters.AddWithValue("@TH_CR", settamount);
                                    cmd.Parameters.AddWithValue("@TH_EntryType", cmbENTRYTYPE.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                                    cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtINVOICENO.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_Type", "ARBILL");
                                    cmd.Parameters.AddWithValue("@Session", session);
                                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", organization);
                                    cmd.Transaction = tran;
                                    cmd.ExecuteNonQuery();
                                }
                            }
                            ////RECEIPT END
                            tran.Commit();
                            // Commit just before this line makes the deletes and reinserts
                            // permanent together. Closing here, before logging and printing, keeps
                            // those steps outside the transaction.
                            con.Close();

                            //INSERT LOG
                            CAPTUREOPERATIONALLOG("MODIFY");

                            //RESULT
                            MessageBox.Show("BILL UPDATED SUCCESSFULLY");

                            // As in the new path, printing is offered while the form still shows
                            // the updated bill.
                            if (MessageBox.Show("DO YOU WANT TO PRINT ? PRESS YES", "PRINT INFO", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                GETPRINT();
                            }

                            //RELEASING USED RESOURCES
                            dgvVehOwnerList.DataSource = null;
                            dgvVehOwnerList.Visible = false;
                            dgvSourceList.DataSource = null;
                            dgvSourceList.Visible = false;
                            dgvDestinationList.DataSource = null;
                            dgvDestinationList.Visible = false;
                            dgvBillToList.DataSource = null;
                            dgvBillToList.Visible = false;
                            dgvMaterialList.DataSource = null;
                            dgvMaterialList.Visible = false;
                            // The grid is unbound before Rows.Clear, because clearing the rows of
                            // a grid that has a DataSource throws an InvalidOperationException.
                            dgvBILL.DataSource = null;
                            dgvBILL.Rows.Clear();
                            // dgvSETTMODE is unbound the same way before its rows are cleared.
                            dgvSETTMODE.DataSource = null;
                            dgvSETTMODE.Rows.Clear();
                            // The same boxes and cached values as in the new path are reset here.
                            txtBILLTOID.Text = "";
                            txtBILLTONAME.Text = "";
                            txtSOURCEID.Text = "";
                            txtSOURCENAME.Text = "";
                            txtDESTINATIONID.Text = "";
                            txtDESTINATIONNAME.Text = "";
                            txtTOTQTY.Text = "";
                            txtTAXAMT.Text = "";
                            txtNONTAXAMT.Text = "";
                            txtSGST.Text = "";
                            txtCGST.Text = "";
                            txtIGST.Text = "";
                            txtGROSSAMOUNT.Text = "";
                            chkISTDS.Checked = false;
                            txtTDSPER.Text = "";
                            txtTDSAMT.Text = "";
                            chkISFUEL.Checked = false;
                            txtISFUELP.Text = "";
                            txtISFUELI.Text = "";
                            txtEXTRALABEL1.Text = "";
                            txtOTHCHG.Text = "";
                            txtEXTRALABEL2.Text = "";
                            txtHAULTING.Text = "";
                            txtEXTRALABEL3.Text = "";
                            txtEXTRA.Text = "";
                            chkISDISCOUNT.Checked = false;
                            txtNETAMOUNT.Text = "";
                            rndoffatertds = 0;
                            getroundvalue = 0;
                            txtROUNDOFF.Text = "";
                            settamount = 0;
                            label24.Text = "(0.00)";
                            fromwp = "";
                            towp = "";
                            txtINVOICENO.Text = "";
                            cmbSETTMODE.Text = "";
                            txtSETTAMOUNT.Text = "";
                            txtDESCRIPTION.Text = "";
                            if (rbtnNEW.Checked)
                            {
                                GETBILLSERIESBIND();
                            };
                            cmbFIRM.Focus();

                        }
                    }
                }
            }
            catch (SqlException sqlex)
            {
                // Database errors are shown with their own caption, separate from the other
                // failures.
                MessageBox.Show(sqlex.Message, "ERROR 4275", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            catch (Exception ex)
            {
                // This catch block reports format errors from the many Convert calls and any other
                // failure. Rows written before the failure are rolled back in the finally block.
                MessageBox.Show(ex.Message, "ERROR 4279", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            finally
            {
                // Makes sure the connection is closed even when a statement failed while it was
                // still open.
                if (tran != null && tran.Connection != null)
                {
                    // tran.Connection is null once Commit has run, so a successful save skips
                    // this. On any earlier failure, the pending transaction is rolled back, which
                    // undoes every delete, insert and update made by this click.
                    tran.Rollback();
                }
                // Close does not throw on a connection that is already closed, so this line also
                // runs without error after a commit or after an early return during validation.
                con.Close();
            }
        }

        #endregion
    }
}
