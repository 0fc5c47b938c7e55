/*
 * Saves a trip history entered on a Windows Forms screen to SQL Server through stored procedures,
 * in one of two modes chosen by radio buttons. It first checks that the trip number and vehicle
 * number are filled and, when required, that at least one trip detail row exists. It then sends
 * one header record, then one call per row of the trip detail, pump and payment/receipt grids, all
 * keyed by the same trip number, session, sub-firm and firm. In modify mode, CHECKPUMPPRCELLS
 * first confirms that the grid cells convert; the pump and payment/receipt procedures then each
 * get an action "2" call with only the keys before every row is sent again with action "1". One
 * shared connection and one shared command field serve every call; each call opens and closes the
 * connection itself, and the header procedure's output text is shown when the sequence completes.
 */
using ClosedXML;
using ClosedXML.Excel;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using static System.Resources.ResXFileRef;
using MessageBox = System.Windows.Forms.MessageBox;


namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class OUTWARDTRIPHISTORYWOGST : Form
    {
        /// <summary>
        /// Runs validation and, if it passes, the save sequence for whichever mode radio button is
        /// checked. The two mode checks are separate if statements, not an else-if chain, so each
        /// is evaluated on its own. No transaction wraps the calls, and each ExecuteNonQuery runs
        /// in its own open and close of the connection. If something throws partway, the calls that
        /// already ran are not undone by this method, and the rest of the sequence is skipped,
        /// including the success message and the reset call.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            // Any conversion failure, such as a non-numeric rate in a grid cell, or any database
            // error inside the sequence lands in the catch blocks below, which show the message
            // and stop the save.
            try
            {
                // The checks run in order and stop at the first failure, so only one prompt
                // appears per click. A value made only of spaces counts as empty because it is
                // trimmed first.
                if (string.IsNullOrEmpty(txtTRIPNO.Text.Trim()))
                {

                    // The balloon tooltip gets a title and is anchored to the empty textbox, and
                    // focus moves there so the user can type straight away.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Trip History No. Shouldn't Empty", txtTRIPNO);
                    txtTRIPNO.Focus();
                }
                else if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
                {
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Vehicle No. Shouldn't Empty", txtVEHICLENO);
                    txtVEHICLENO.Focus();
                }
                else if (dgvTHDETAIL.Rows.Count <= 0 && mandateonetrip == "Y")
                {
                    MessageBox.Show("MUST BE ONE TRIP DETAIL IN A TRIP");
                    txtFROMPARTYID.Focus();
                }
                else
                {
                    // In new mode the header, the trip detail rows, the pump rows and the
                    // payment/receipt rows are each sent with action "1", with no action "2" call
                    // before them.
                    if (rbtnNEW.Checked == true)
                    {
                        // GETCURRTRIPSERIESBIND runs before any header parameter is read, so
                        // whatever txtTRIPNO holds after it returns is saved as the trip number
                        // and reused as @TH_THNo for every row below.
                        GETCURRTRIPSERIESBIND();
                        // A fresh SqlCommand is assigned to the shared cmd field for each call, so
                        // parameters never carry over from the previous call.
                        cmd = new SqlCommand("SP_TRIPHISTORY_MASTER", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        // Action is sent as the string "1" for every row save in this method. The
                        // value "2" appears only in the modify branch's key-only calls.
                        cmd.Parameters.AddWithValue("@Action", "1");
                        cmd.Parameters.AddWithValue("@TH_No", txtTRIPNO.Text.Trim());
                        // The picker's date is used.
                        cmd.Parameters.AddWithValue("@TH_Date", dateTrip.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleType", cmbVEHICLETYPE.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleProviderId", txtVEHPROID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleProviderName", txtVEHPRONAME.Text.Trim());
                        // In new mode the vehicle provider trip rate is always sent as 0; only the
                        // modify branch reads txtVehTripRate.
                        cmd.Parameters.AddWithValue("@TH_VehPTripRate", 0);
                        cmd.Parameters.AddWithValue("@TH_DriverId", txtDRIVERID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_DriverName", txtDRIVERNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_LabourId", txtLABOURID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_LabourName", txtLABOURNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_HelperId", txtHELPERID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_HelperName", txtHELPERNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_FPartyId", txtFROMPARTYID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_FPartyName", txtFROMPARTYNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_FLocation", cmbFROMLOCATION.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TPartyId", txtTOPARTYID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TPartyName", txtTOPARTYNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TLocation", cmbTOLOCATION.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TMaterial", cmbPARTICULAR.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TShift", cmbSHIFT.Text.Trim());
                        // Total trips default to 1 when the box is blank. For example, "" has
                        // length 0, so 1 is sent, and "3" sends 3. With "abc", Convert.ToInt32
                        // throws FormatException, which is caught below, and nothing is saved
                        // because the header call has not run yet.
                        cmd.Parameters.AddWithValue("@TH_TotTrip", (Convert.ToInt32(txtTOTTRIP.Text.Trim().Length) > 0 ? Convert.ToInt32(txtTOTTRIP.Text.Trim()) : 1));
                        cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());


                        //mukadam
                        cmd.Parameters.AddWithValue("@TH_Rate", 0.00);
                        // From here to @TH_TSBillNo, the header fields have no input on this
                        // screen, so fixed zeros, empty strings, today's date and fixed tags are
                        // sent.
                        cmd.Parameters.AddWithValue("@TH_Weight", 0.00);
                        cmd.Parameters.AddWithValue("@TH_UOM", "");
                        cmd.Parameters.AddWithValue("@TH_PartyName", "");
                        cmd.Parameters.AddWithValue("@TH_TotTripAmt", 0.0);
                        cmd.Parameters.AddWithValue("@TH_DriverTripAmt", 0.0);
                        cmd.Parameters.AddWithValue("@TH_MukadamName", "");
                        cmd.Parameters.AddWithValue("@TH_MukadamAmt", 0.0);
                        cmd.Parameters.AddWithValue("@TH_MukadamBank", "");
                        cmd.Parameters.AddWithValue("@TH_MukadamAccNo", "");
                        cmd.Parameters.AddWithValue("@TH_MukadamSettType", "");
                        // Unlike the numeric zeros around it, net balance is passed as the string
                        // "0.00", so AddWithValue infers a string parameter type for it.
                        cmd.Parameters.AddWithValue("@TH_NetBalance", "0.00");
                        cmd.Parameters.AddWithValue("@TH_ChallanPaper", 0);
                        cmd.Parameters.AddWithValue("@TH_TransportLR", 0);
                        cmd.Parameters.AddWithValue("@TH_WeightSlip", 0);
                        cmd.Parameters.AddWithValue("@TH_VaraiPavti", 0);
                        // Today's date is sent without the time of day. For example, 14:30 on
                        // any day becomes 00:00 of that day.
                        cmd.Parameters.AddWithValue("@TH_ChallanRecDate", System.DateTime.Now.Date);
                        cmd.Parameters.AddWithValue("@TH_ChallanPlace", "");
                        cmd.Parameters.AddWithValue("@TH_ChallanRecBy", "");
                        cmd.Parameters.AddWithValue("@TH_TSBillNo", "");
                        // The header is tagged "TH" with status "C". The row calls below use their
                        // own type tags: "Trip Detail", "Pump" and "PR".
                        cmd.Parameters.AddWithValue("@TH_Type", "TH");
                        cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                        // Session, sub-firm and firm go with every call in this method, together
                        // with the trip number, so every row is sent under the same keys as the
                        // header.
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        // The procedure reports its outcome through a 50-character output
                        // parameter. It has to be added with Direction Output before execution, or
                        // the lookup by name afterwards would find no such parameter.
                        cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                        cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                        // The connection is opened just for this call and closed right after. If
                        // ExecuteNonQuery throws, the finally block closes it instead.
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // Only the header's output text is kept. The detail, pump and
                        // payment/receipt calls also declare @result, but their values are never
                        // read, so this text is what the user sees at the end.
                        tooltipresult = cmd.Parameters["@result"].Value.ToString();

                        // One call is made per grid row, in grid order. Row i's cells are read by
                        // column index, so reordering the grid's columns changes which value goes
                        // to which parameter.
                        for (int i = 0; i < dgvTHDETAIL.Rows.Count; i++)
                        {
                            {
                                // Each detail row call repeats the trip number, trip date and
                                // vehicle number from the form's own controls, not from the grid.
                                cmd = new SqlCommand("SP_TRIPDETAIL_MASTER", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Action", "1");
                                cmd.Parameters.AddWithValue("@TH_THNo", txtTRIPNO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Date", dateTrip.Value.Date);
                                cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                                // Trip detail rows take the trip's own date as their pump/PR date,
                                // not a value from the grid.
                                cmd.Parameters.AddWithValue("@TH_TripPumpPRDate", dateTrip.Value.Date);
                                // Cell 1 becomes a non-negative ID. For example, "" gives 0, "5"
                                // gives 5, "-2" fails the > 0 test and gives 0, and "0" gives 0.
                                // Non-numeric text such as "x" throws FormatException and stops
                                // the loop at this row.
                                cmd.Parameters.AddWithValue("@TH_PumpPRId", (!string.IsNullOrEmpty(dgvTHDETAIL.Rows[i].Cells[1].FormattedValue.ToString()) ? Convert.ToInt32(dgvTHDETAIL.Rows[i].Cells[1].FormattedValue.ToString()) > 0 ? Convert.ToInt32(dgvTHDETAIL.Rows[i].Cells[1].FormattedValue.ToString()) : 0 : 0));
                                // The rates in cells 2, 6 and 10 and the trip count in cell 13 are
                                // converted with no default. A blank cell therefore throws
                                // FormatException, and the rows after it are not sent.
                                cmd.Parameters.AddWithValue("@TH_VehProTripRate", Convert.ToDecimal(dgvTHDETAIL.Rows[i].Cells[2].FormattedValue.ToString()));
                                cmd.Parameters.AddWithValue("@TH_FPartyId", dgvTHDETAIL.Rows[i].Cells[3].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_FPartyName", dgvTHDETAIL.Rows[i].Cells[4].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_FLocation", dgvTHDETAIL.Rows[i].Cells[5].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_TripFRate", Convert.ToDecimal(dgvTHDETAIL.Rows[i].Cells[6].FormattedValue.ToString()));
                                cmd.Parameters.AddWithValue("@TH_TPartyId", dgvTHDETAIL.Rows[i].Cells[7].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_TPartyName", dgvTHDETAIL.Rows[i].Cells[8].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_TLocation", dgvTHDETAIL.Rows[i].Cells[9].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_TripTRate", Convert.ToDecimal(dgvTHDETAIL.Rows[i].Cells[10].FormattedValue.ToString()));
                                cmd.Parameters.AddWithValue("@TH_Material", dgvTHDETAIL.Rows[i].Cells[11].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_Shift", dgvTHDETAIL.Rows[i].Cells[12].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_TotTrip", Convert.ToInt32(dgvTHDETAIL.Rows[i].Cells[13].FormattedValue.ToString()));
                                cmd.Parameters.AddWithValue("@TH_TripType", dgvTHDETAIL.Rows[i].Cells[14].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_SlipNo", dgvTHDETAIL.Rows[i].Cells[15].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_TripRemark", dgvTHDETAIL.Rows[i].Cells[16].FormattedValue.ToString());
                                // The four flag parameters are always "N" when a detail row is
                                // saved from this screen.
                                cmd.Parameters.AddWithValue("@TH_THCTB", "N");
                                cmd.Parameters.AddWithValue("@TH_THFCTB", "N");
                                cmd.Parameters.AddWithValue("@TH_THTCTB", "N");
                                cmd.Parameters.AddWithValue("@TH_THCTI", "N");
                                cmd.Parameters.AddWithValue("@TH_Type", "Trip Detail");
                                cmd.Parameters.AddWithValue("@TH_Session", session);
                                cmd.Parameters.AddWithValue("@TH_SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Firm", organization);
                                // The output parameter is declared on each row call as well, but
                                // the loop never reads it.
                                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }
                        //PUMP

                        for (int i = 0; i < dgvPUMPDETAIL.Rows.Count; i++)
                        {
                            {
                                // Pump rows read cells 2 to 10; cells 0 and 1 are not sent. In
                                // this branch cell 6 is parsed as a date and sent as
                                // @TH_TripPumpPRDate. The modify branch sends that cell as
                                // @TH_FuelDate and uses the trip date for @TH_TripPumpPRDate.
                                cmd = new SqlCommand("SP_PUMP_MASTER", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Action", "1");
                                cmd.Parameters.AddWithValue("@TH_THNo", txtTRIPNO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Date", dateTrip.Value.Date);
                                cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                                // The pump ID and name are sent as the grid's formatted text, so
                                // whatever the cell displays is what goes to the procedure.
                                cmd.Parameters.AddWithValue("@TH_PumpId", dgvPUMPDETAIL.Rows[i].Cells[2].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_PumpName", dgvPUMPDETAIL.Rows[i].Cells[3].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_FuelType", dgvPUMPDETAIL.Rows[i].Cells[4].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_PumpBillNo", dgvPUMPDETAIL.Rows[i].Cells[5].FormattedValue.ToString());
                                // Convert.ToDateTime parses the formatted cell text with the
                                // current culture, so the same text can read as day-first or
                                // month-first depending on the machine's settings. Blank text
                                // throws FormatException.
                                cmd.Parameters.AddWithValue("@TH_TripPumpPRDate", Convert.ToDateTime(dgvPUMPDETAIL.Rows[i].Cells[6].FormattedValue.ToString()));
                                cmd.Parameters.AddWithValue("@TH_FuelQuantity", Convert.ToDecimal(dgvPUMPDETAIL.Rows[i].Cells[7].FormattedValue.ToString()));
                                cmd.Parameters.AddWithValue("@TH_FuelRate", Convert.ToDecimal(dgvPUMPDETAIL.Rows[i].Cells[8].FormattedValue.ToString()));
                                // The fuel amount is taken from cell 9 as entered; it is not
                                // recomputed from quantity and rate here.
                                cmd.Parameters.AddWithValue("@TH_FuelAmount", Convert.ToDecimal(dgvPUMPDETAIL.Rows[i].Cells[9].FormattedValue.ToString()));
                                cmd.Parameters.AddWithValue("@TH_FuelRemark", dgvPUMPDETAIL.Rows[i].Cells[10].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_Type", "Pump");
                                cmd.Parameters.AddWithValue("@TH_Session", session);
                                cmd.Parameters.AddWithValue("@TH_SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Firm", organization);

                                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }
                        //PMTRECEIPT

                        for (int i = 0; i < dgvPMTRECPT.Rows.Count; i++)
                        {
                            {
                                // Payment/receipt rows read cells 2 to 10, and in this branch the
                                // date in cell 4 goes to @TH_TripPumpPRDate.
                                cmd = new SqlCommand("SP_PR_MASTER", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Action", "1");
                                cmd.Parameters.AddWithValue("@TH_THNo", txtTRIPNO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Date", dateTrip.Value.Date);
                                cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());

                                cmd.Parameters.AddWithValue("@TH_PRName", dgvPMTRECPT.Rows[i].Cells[2].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_PRType", dgvPMTRECPT.Rows[i].Cells[3].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_TripPumpPRDate", Convert.ToDateTime(dgvPMTRECPT.Rows[i].Cells[4].FormattedValue.ToString()));
                                cmd.Parameters.AddWithValue("@TH_PRPlace", dgvPMTRECPT.Rows[i].Cells[5].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_PRSett", dgvPMTRECPT.Rows[i].Cells[6].FormattedValue.ToString());
                                // A blank or non-numeric amount in cell 7 throws here, after the
                                // header, every detail row and every pump row have already been
                                // sent.
                                cmd.Parameters.AddWithValue("@TH_PRAmount", Convert.ToDecimal(dgvPMTRECPT.Rows[i].Cells[7].FormattedValue.ToString()));
                                cmd.Parameters.AddWithValue("@TH_PRBank", dgvPMTRECPT.Rows[i].Cells[8].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_PRAccountNo", dgvPMTRECPT.Rows[i].Cells[9].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_PRRemark", dgvPMTRECPT.Rows[i].Cells[10].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_Type", "PR");
                                cmd.Parameters.AddWithValue("@TH_Session", session);
                                cmd.Parameters.AddWithValue("@TH_SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Firm", organization);

                                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }
                        // This is reached only after every call succeeded. It shows the header
                        // procedure's output text, then GETRESET runs.
                        MessageBox.Show(tooltipresult, "Output", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        GETRESET();
                    }
                    // Unlike new mode, GETCURRTRIPSERIESBIND is not called here, so the trip
                    // number already in txtTRIPNO is used as it stands.
                    if (rbtnMODIFY.Checked == true)
                    {
                        cmd = new SqlCommand("SP_TRIPHISTORY_MASTER", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        // The header goes out with action "1" here as well, with the same
                        // parameter list as new mode except for the provider trip rate.
                        cmd.Parameters.AddWithValue("@Action", "1");
                        cmd.Parameters.AddWithValue("@TH_No", txtTRIPNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Date", dateTrip.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleType", cmbVEHICLETYPE.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleProviderId", txtVEHPROID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleProviderName", txtVEHPRONAME.Text.Trim());
                        // The provider trip rate is read from txtVehTripRate as a decimal. For
                        // example, "" gives 0, and "1250.50" gives 1250.50 under a culture whose
                        // decimal separator is a dot. With "abc" it throws before the header call
                        // runs.
                        cmd.Parameters.AddWithValue("@TH_VehPTripRate", (Convert.ToInt32(txtVehTripRate.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtVehTripRate.Text.Trim()) : 0));
                        cmd.Parameters.AddWithValue("@TH_DriverId", txtDRIVERID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_DriverName", txtDRIVERNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_LabourId", txtLABOURID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_LabourName", txtLABOURNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_HelperId", txtHELPERID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_HelperName", txtHELPERNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_FPartyId", txtFROMPARTYID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_FPartyName", txtFROMPARTYNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_FLocation", cmbFROMLOCATION.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TPartyId", txtTOPARTYID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TPartyName", txtTOPARTYNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TLocation", cmbTOLOCATION.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TMaterial", cmbPARTICULAR.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TShift", cmbSHIFT.Text.Trim());
                        // This uses the same default as new mode: a blank total-trips box sends 1.
                        cmd.Parameters.AddWithValue("@TH_TotTrip", (Convert.ToInt32(txtTOTTRIP.Text.Trim().Length) > 0 ? Convert.ToInt32(txtTOTTRIP.Text.Trim()) : 1));
                        cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());


                        //mukadam
                        cmd.Parameters.AddWithValue("@TH_Rate", 0.00);
                        cmd.Parameters.AddWithValue("@TH_Weight", 0.00);
                        cmd.Parameters.AddWithValue("@TH_UOM", "");
                        cmd.Parameters.AddWithValue("@TH_PartyName", "");
                        cmd.Parameters.AddWithValue("@TH_TotTripAmt", 0.0);
                        cmd.Parameters.AddWithValue("@TH_DriverTripAmt", 0.0);
                        cmd.Parameters.AddWithValue("@TH_MukadamName", "");
                        cmd.Parameters.AddWithValue("@TH_MukadamAmt", 0.0);
                        cmd.Parameters.AddWithValue("@TH_MukadamBank", "");
                        cmd.Parameters.AddWithValue("@TH_MukadamAccNo", "");
                        cmd.Parameters.AddWithValue("@TH_MukadamSettType", "");
                        cmd.Parameters.AddWithValue("@TH_NetBalance", "0.00");
                        cmd.Parameters.AddWithValue("@TH_ChallanPaper", 0);
                        cmd.Parameters.AddWithValue("@TH_TransportLR", 0);
                        cmd.Parameters.AddWithValue("@TH_WeightSlip", 0);
                        cmd.Parameters.AddWithValue("@TH_VaraiPavti", 0);
                        // As in new mode, the challan receipt date is today's date with the time
                        // removed, not a value read from the form.
                        cmd.Parameters.AddWithValue("@TH_ChallanRecDate", System.DateTime.Now.Date);
                        cmd.Parameters.AddWithValue("@TH_ChallanPlace", "");
                        cmd.Parameters.AddWithValue("@TH_ChallanRecBy", "");
                        cmd.Parameters.AddWithValue("@TH_TSBillNo", "");
                        cmd.Parameters.AddWithValue("@TH_Type", "TH");
                        cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                        cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // This output text is what the final message shows, and it is captured
                        // before any row call runs.
                        tooltipresult = cmd.Parameters["@result"].Value.ToString();

                        // Detail rows are sent with action "1" with no action "2" call for them in
                        // this method, unlike the pump and payment/receipt grids below.
                        for (int i = 0; i < dgvTHDETAIL.Rows.Count; i++)
                        {
                            {
                                cmd = new SqlCommand("SP_TRIPDETAIL_MASTER", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Action", "1");
                                cmd.Parameters.AddWithValue("@TH_THNo", txtTRIPNO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Date", dateTrip.Value.Date);
                                cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_TripPumpPRDate", dateTrip.Value.Date);
                                // The mapping is the same as in new mode: blank, zero or negative
                                // text in cell 1 gives 0, and a positive integer is passed
                                // through.
                                cmd.Parameters.AddWithValue("@TH_PumpPRId", (!string.IsNullOrEmpty(dgvTHDETAIL.Rows[i].Cells[1].FormattedValue.ToString()) ? Convert.ToInt32(dgvTHDETAIL.Rows[i].Cells[1].FormattedValue.ToString()) > 0 ? Convert.ToInt32(dgvTHDETAIL.Rows[i].Cells[1].FormattedValue.ToString()) : 0 : 0));
                                cmd.Parameters.AddWithValue("@TH_VehProTripRate", Convert.ToDecimal(dgvTHDETAIL.Rows[i].Cells[2].FormattedValue.ToString()));
                                cmd.Parameters.AddWithValue("@TH_FPartyId", dgvTHDETAIL.Rows[i].Cells[3].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_FPartyName", dgvTHDETAIL.Rows[i].Cells[4].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_FLocation", dgvTHDETAIL.Rows[i].Cells[5].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_TripFRate", Convert.ToDecimal(dgvTHDETAIL.Rows[i].Cells[6].FormattedValue.ToString()));
                                cmd.Parameters.AddWithValue("@TH_TPartyId", dgvTHDETAIL.Rows[i].Cells[7].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_TPartyName", dgvTHDETAIL.Rows[i].Cells[8].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_TLocation", dgvTHDETAIL.Rows[i].Cells[9].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_TripTRate", Convert.ToDecimal(dgvTHDETAIL.Rows[i].Cells[10].FormattedValue.ToString()));
                                cmd.Parameters.AddWithValue("@TH_Material", dgvTHDETAIL.Rows[i].Cells[11].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_Shift", dgvTHDETAIL.Rows[i].Cells[12].FormattedValue.ToString());
                                // Blank rate or trip-count cells throw here, and by this point the
                                // header has already been sent in modify mode too.
                                cmd.Parameters.AddWithValue("@TH_TotTrip", Convert.ToInt32(dgvTHDETAIL.Rows[i].Cells[13].FormattedValue.ToString()));
                                cmd.Parameters.AddWithValue("@TH_TripType", dgvTHDETAIL.Rows[i].Cells[14].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_SlipNo", dgvTHDETAIL.Rows[i].Cells[15].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_TripRemark", dgvTHDETAIL.Rows[i].Cells[16].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_THCTB", "N");
                                cmd.Parameters.AddWithValue("@TH_THFCTB", "N");
                                cmd.Parameters.AddWithValue("@TH_THTCTB", "N");
                                cmd.Parameters.AddWithValue("@TH_THCTI", "N");
                                cmd.Parameters.AddWithValue("@TH_Type", "Trip Detail");
                                cmd.Parameters.AddWithValue("@TH_Session", session);
                                cmd.Parameters.AddWithValue("@TH_SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Firm", organization);
                                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }
                        //PUMP

                        CHECKPUMPPRCELLS();
                        // CHECKPUMPPRCELLS runs just before this, so every date and number cell
                        // that the pump and payment/receipt loops convert has already parsed once.
                        // A bad cell throws there, and neither action "2" call is reached.
                        cmd = new SqlCommand("SP_PUMP_MASTER", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        // This action "2" call carries only the trip number, the type tag and the
                        // session keys, with no row data. It is sent once whatever the number of
                        // grid rows, zero included.
                        cmd.Parameters.AddWithValue("@Action", "2");
                        cmd.Parameters.AddWithValue("@TH_THNo", txtTRIPNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Type", "Pump");
                        cmd.Parameters.AddWithValue("@TH_Session", session);
                        cmd.Parameters.AddWithValue("@TH_SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Firm", organization);
                        cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                        cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // Each current pump grid row is then sent with action "1". With an empty
                        // grid, only the action "2" call above reaches the procedure.
                        for (int i = 0; i < dgvPUMPDETAIL.Rows.Count; i++)
                        {
                            {
                                cmd = new SqlCommand("SP_PUMP_MASTER", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Action", "1");
                                cmd.Parameters.AddWithValue("@TH_THNo", txtTRIPNO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Date", dateTrip.Value.Date);
                                cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                                // Here the pump/PR date parameter is the trip date, and the fuel
                                // date comes from cell 6 under a separate parameter name.
                                cmd.Parameters.AddWithValue("@TH_TripPumpPRDate", dateTrip.Value.Date);
                                cmd.Parameters.AddWithValue("@TH_PumpId", dgvPUMPDETAIL.Rows[i].Cells[2].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_PumpName", dgvPUMPDETAIL.Rows[i].Cells[3].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_FuelType", dgvPUMPDETAIL.Rows[i].Cells[4].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_PumpBillNo", dgvPUMPDETAIL.Rows[i].Cells[5].FormattedValue.ToString());
                                // CHECKPUMPPRCELLS has already parsed this cell once, so for
                                // unchanged cell text this conversion gets the same result.
                                cmd.Parameters.AddWithValue("@TH_FuelDate", Convert.ToDateTime(dgvPUMPDETAIL.Rows[i].Cells[6].FormattedValue.ToString()));
                                cmd.Parameters.AddWithValue("@TH_FuelQuantity", Convert.ToDecimal(dgvPUMPDETAIL.Rows[i].Cells[7].FormattedValue.ToString()));
                                cmd.Parameters.AddWithValue("@TH_FuelRate", Convert.ToDecimal(dgvPUMPDETAIL.Rows[i].Cells[8].FormattedValue.ToString()));
                                cmd.Parameters.AddWithValue("@TH_FuelAmount", Convert.ToDecimal(dgvPUMPDETAIL.Rows[i].Cells[9].FormattedValue.ToString()));
                                cmd.Parameters.AddWithValue("@TH_FuelRemark", dgvPUMPDETAIL.Rows[i].Cells[10].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_Type", "Pump");
                                cmd.Parameters.AddWithValue("@TH_Session", session);
                                cmd.Parameters.AddWithValue("@TH_SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Firm", organization);

                                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }
                        //PMTRECEIPT

                        cmd = new SqlCommand("SP_PR_MASTER", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        // The payment/receipt action "2" call runs after every pump row has been
                        // sent, and like the pump call it carries no row data.
                        cmd.Parameters.AddWithValue("@Action", "2");
                        cmd.Parameters.AddWithValue("@TH_THNo", txtTRIPNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Type", "PR");
                        cmd.Parameters.AddWithValue("@TH_Session", session);
                        cmd.Parameters.AddWithValue("@TH_SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Firm", organization);
                        cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                        cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();



                        // Payment/receipt rows are sent again with action "1". The date in cell 4
                        // goes to @TH_PRDate, while @TH_TripPumpPRDate carries the trip date,
                        // unlike new mode.
                        for (int i = 0; i < dgvPMTRECPT.Rows.Count; i++)
                        {
                            {
                                cmd = new SqlCommand("SP_PR_MASTER", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Action", "1");
                                cmd.Parameters.AddWithValue("@TH_THNo", txtTRIPNO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Date", dateTrip.Value.Date);
                                cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_TripPumpPRDate", dateTrip.Value.Date);
                                cmd.Parameters.AddWithValue("@TH_PRName", dgvPMTRECPT.Rows[i].Cells[2].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_PRType", dgvPMTRECPT.Rows[i].Cells[3].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_PRDate", Convert.ToDateTime(dgvPMTRECPT.Rows[i].Cells[4].FormattedValue.ToString()));
                                cmd.Parameters.AddWithValue("@TH_PRPlace", dgvPMTRECPT.Rows[i].Cells[5].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_PRSett", dgvPMTRECPT.Rows[i].Cells[6].FormattedValue.ToString());
                                // CHECKPUMPPRCELLS has already checked this cell. Cells 2, 3, 5,
                                // 6, 8, 9 and 10 are passed as text without conversion.
                                cmd.Parameters.AddWithValue("@TH_PRAmount", Convert.ToDecimal(dgvPMTRECPT.Rows[i].Cells[7].FormattedValue.ToString()));
                                cmd.Parameters.AddWithValue("@TH_PRBank", dgvPMTRECPT.Rows[i].Cells[8].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_PRAccountNo", dgvPMTRECPT.Rows[i].Cells[9].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_PRRemark", dgvPMTRECPT.Rows[i].Cells[10].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_Type", "PR");
                                cmd.Parameters.AddWithValue("@TH_Session", session);
                                cmd.Parameters.AddWithValue("@TH_SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Firm", organization);

                                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }
                        // After the modify sequence GETMRESET runs, rather than the GETRESET used
                        // by new mode.
                        MessageBox.Show(tooltipresult, "Output", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        GETMRESET();
                    }
                }
            }
            catch (SqlException eg)
            {
                // Database errors are shown with their message text only. The save stops at the
                // failing call, and neither reset method runs.
                MessageBox.Show(eg.Message);
            }
            catch (Exception eg)
            {
                // Other exceptions, such as FormatException from the Convert calls on text boxes
                // and grid cells, are shown the same way.
                MessageBox.Show(eg.Message);
            }
            finally
            {
                // This closes the shared connection however the method ends, which covers a throw
                // between Open and Close in any call above. Closing an already closed
                // SqlConnection does nothing.
                con.Close();
            }
        }

        /// <summary>
        /// Converts each date and number cell that the modify branch's pump and payment/receipt
        /// loops will convert, discarding the results. A cell with blank or unparsable text
        /// therefore throws before the action "2" calls run. The pump rows checked are the date in
        /// cell 6 and the quantity, rate and amount in cells 7 to 9. The payment/receipt rows
        /// checked are the date in cell 4 and the amount in cell 7. The exception propagates to the
        /// catch blocks in btnSAVE_Click, and nothing is returned on success.
        /// </summary>
        private void CHECKPUMPPRCELLS()
        {
            // Every pump row is checked before any payment/receipt row, and the first failing cell
            // stops the whole check.
            foreach (DataGridViewRow row in dgvPUMPDETAIL.Rows)
            {
                // The converted value is thrown away; the call matters only for whether it throws.
                // For example, "abc" raises FormatException.
                Convert.ToDateTime(row.Cells[6].FormattedValue.ToString());
                Convert.ToDecimal(row.Cells[7].FormattedValue.ToString());
                Convert.ToDecimal(row.Cells[8].FormattedValue.ToString());
                Convert.ToDecimal(row.Cells[9].FormattedValue.ToString());
            }
            // Only cells 4 and 7 are parsed for payment/receipt rows, matching the two conversions
            // in the loop that sends those rows again.
            foreach (DataGridViewRow row in dgvPMTRECPT.Rows)
            {
                Convert.ToDateTime(row.Cells[4].FormattedValue.ToString());
                Convert.ToDecimal(row.Cells[7].FormattedValue.ToString());
            }
        }

    }
}
