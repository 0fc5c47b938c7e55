/*
 * Loads a saved bilty from the database into the form and controls how several of its entry boxes
 * react to keys and focus changes. LOADBILTYDETAIL blanks the party, weight, rate and expense
 * boxes. It then calls the BILTYSEARCH stored procedure through the form's shared con and cmd
 * fields and copies the output parameters into controls and the thctb/thcti fields. The vehicle
 * number box drives a lookup grid: each key release re-queries SP_LEDGERKEYUP, the arrow and Enter
 * keys move into or pick from the grid, and Shift+Tab hides it. Several name and type boxes
 * swallow typed characters and Delete, and leaving the received-weight box sets the freight and
 * bill weights to the lower of the two weights.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Speech.Synthesis;
using System.Windows.Forms;
using ClosedXML.Excel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYFORMTHREE : Form
    {
		/// <summary>
		/// Looks up the bilty whose number is in txtBILTYNO for the transporter in txtTRANSPORTID,
		/// with session and organization as the remaining keys. Every value comes back through
		/// output parameters rather than a result set, so nothing can be read until ExecuteNonQuery
		/// returns. Errors are shown in full in a message box instead of being rethrown, and the
		/// finally block closes con on every path.
		/// </summary>
		private void LOADBILTYDETAIL()
        {
            try
            {
				// Blanking these first means a lookup that fails or finds nothing leaves them
				// empty rather than showing the previous bilty. The date pickers, vehicle number,
				// vehicle type, times and trip type are not reset here and keep their earlier
				// contents in that case.
				txtFROMPARTYID.Text="";
				txtFROMPARTYNAME.Text="";
				txtTOPARTYID.Text="";
				txtTOPARTYNAME.Text="";
				txtVEHPROID.Text="";
				txtVEHPRONAME.Text="";
				txtBILLTOID.Text="";
				txtBILLTONAME.Text="";
				txtMATERIAL.Text="";
				// The two weights restart at "0" rather than empty, which matches what the LR
				// weight's Leave handler puts into an emptied box.
				txtLRWEIGHT.Text="0"; 
				txtRECVDWEIGHT.Text="0"; 
				txtFREIGHTWEIGHT.Text=""; 
				txtBILLWEIGHT.Text="";
				txtFreightRate.Text="";
				txtBillRate.Text="";
				txtDieselQty.Text="";
				txtDieselAmt.Text="";
				txtDriverCash.Text="";
				txtREMARK.Text="";
				// The four flag fields fall back to "N" with no number, so a failed lookup leaves
				// them in the not-set state.
				thctb="N"; thctbno=""; thcti="N"; thctino="";
				
                // cmd is the form's shared command field, so this replaces whatever command it
                // held; PopulateVehicleNoDataGridView reassigns the same field.
                cmd=new SqlCommand("BILTYSEARCH",con);
                cmd.CommandType=CommandType.StoredProcedure;
                // The key values are trimmed, so stray spaces in the boxes do not change the
                // match.
                cmd.Parameters.AddWithValue("@TH_No",txtBILTYNO.Text.Trim());
                cmd.Parameters.AddWithValue("@TH_Type","Bilty");
                cmd.Parameters.AddWithValue("@TH_TransporterId",txtTRANSPORTID.Text.Trim());
                cmd.Parameters.AddWithValue("@Session",session);
				// The sub-firm and the firm keys are both filled from the same organization value.
				cmd.Parameters.AddWithValue("@SubFirm",organization);
                cmd.Parameters.AddWithValue("@Firm",organization);

                // Each variable-length output carries an explicit size because SqlClient rejects a
                // string output parameter of size zero. A longer value from the procedure is cut
                // to the size given here.
                cmd.Parameters.Add("@TH_Prefix",SqlDbType.VarChar,15);
                cmd.Parameters.Add("@TH_Date",SqlDbType.Date);
                cmd.Parameters.Add("@TH_Time",SqlDbType.VarChar,12);
                cmd.Parameters.Add("@TH_VehicleNo",SqlDbType.VarChar,18);
                cmd.Parameters.Add("@TH_VehicleType",SqlDbType.VarChar,18);
                cmd.Parameters.Add("@TH_FPartyId",SqlDbType.VarChar,30);
                cmd.Parameters.Add("@TH_FPartyName",SqlDbType.VarChar,180);
				cmd.Parameters.Add("@TH_FLocation",SqlDbType.VarChar,50);
                cmd.Parameters.Add("@TH_TPartyId",SqlDbType.VarChar,30);
                cmd.Parameters.Add("@TH_TPartyName",SqlDbType.VarChar,180);
				cmd.Parameters.Add("@TH_TLocation",SqlDbType.VarChar,50);
                cmd.Parameters.Add("@TH_VehicleProviderId",SqlDbType.VarChar,30);
                cmd.Parameters.Add("@TH_VehicleProviderName",SqlDbType.VarChar,180);
                cmd.Parameters.Add("@TH_DriverId",SqlDbType.VarChar,30);
                cmd.Parameters.Add("@TH_DriverName",SqlDbType.VarChar,180);
                cmd.Parameters.Add("@TH_BillToId",SqlDbType.VarChar,30);
                cmd.Parameters.Add("@TH_BillToName",SqlDbType.VarChar,180);
                cmd.Parameters.Add("@TH_SlipNo",SqlDbType.VarChar,50);
                cmd.Parameters.Add("@TH_AltSlipNo",SqlDbType.VarChar,50);
                cmd.Parameters.Add("@TH_TMaterial",SqlDbType.VarChar,50);
                cmd.Parameters.Add("@TH_QUANTITY",SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_UOM",SqlDbType.VarChar,12);
                cmd.Parameters.Add("@TH_RATE",SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_PARTICULAR",SqlDbType.VarChar,170);
                cmd.Parameters.Add("@TH_FUELQUANTITY",SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_FUELUOM",SqlDbType.VarChar,12);
                cmd.Parameters.Add("@TH_TDAYTRIP",SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_InvoiceNo",SqlDbType.VarChar,50);
                cmd.Parameters.Add("@TH_InvoiceDate",SqlDbType.Date);
                cmd.Parameters.Add("@TH_InvoiceValue",SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_GrossWeight",SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_TareWeight",SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_LWPER",SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_LWAMT",SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_NetWeight",SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_LRWeight",SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_RecvdWeight",SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_FreightWeight",SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_BillWeight",SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_FreightRate",SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_BillRate",SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_DEFAMT",SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_FuelAmt",SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_DriverTripAmt",SqlDbType.Decimal);
				cmd.Parameters.Add("@TH_LoadingRate",SqlDbType.Decimal);
				cmd.Parameters.Add("@TH_LoadingAmount",SqlDbType.Decimal);
				cmd.Parameters.Add("@TH_UnLoadingRate",SqlDbType.Decimal);
				cmd.Parameters.Add("@TH_UnLoadingAmount",SqlDbType.Decimal);
				cmd.Parameters.Add("@TH_TRIPEXPENSE",SqlDbType.Decimal);
				cmd.Parameters.Add("@TH_BHATTA",SqlDbType.Decimal);
				cmd.Parameters.Add("@TH_PUNCTURE",SqlDbType.Decimal);
				cmd.Parameters.Add("@TH_OTHEREXPENSE",SqlDbType.Decimal);
				
                cmd.Parameters.Add("@TH_INDATE",SqlDbType.Date);
                cmd.Parameters.Add("@TH_INTIME",SqlDbType.VarChar,15);
                cmd.Parameters.Add("@TH_OUTDATE",SqlDbType.Date);
                cmd.Parameters.Add("@TH_OUTTIME",SqlDbType.VarChar,15);
                cmd.Parameters.Add("@TH_TripType",SqlDbType.VarChar,50);
                cmd.Parameters.Add("@TH_Remark",SqlDbType.VarChar,280);
				
				cmd.Parameters.Add("@TH_CTB",SqlDbType.VarChar,8);
				cmd.Parameters.Add("@TH_CTBNO",SqlDbType.VarChar,25);
				cmd.Parameters.Add("@TH_CTI",SqlDbType.VarChar,8);
				cmd.Parameters.Add("@TH_CTINO",SqlDbType.VarChar,25);
                // @TEXTRETURN is the status output that decides, after the call, whether the form
                // is filled.
                cmd.Parameters.Add("@TEXTRETURN",SqlDbType.VarChar,35);
				
				// Directions are set by name after all parameters are added, so each name here
				// must match one added above exactly, or the indexer throws.
				cmd.Parameters["@TH_Prefix"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_Date"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_Time"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_VehicleNo"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_VehicleType"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_FPartyId"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_FPartyName"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_FLocation"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_TPartyId"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_TPartyName"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_TLocation"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_VehicleProviderId"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_VehicleProviderName"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_DriverId"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_DriverName"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_BillToId"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_BillToName"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_SlipNo"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_AltSlipNo"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_TMaterial"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_QUANTITY"].Direction=ParameterDirection.Output;
				// Money, rate and quantity outputs use precision 15 with two decimal places.
				cmd.Parameters["@TH_QUANTITY"].Precision=15; cmd.Parameters["@TH_QUANTITY"].Scale=2;
				cmd.Parameters["@TH_UOM"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_RATE"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_RATE"].Precision=15; cmd.Parameters["@TH_RATE"].Scale=2;
				cmd.Parameters["@TH_PARTICULAR"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_FUELQUANTITY"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_FUELQUANTITY"].Precision=15; cmd.Parameters["@TH_FUELQUANTITY"].Scale=2;
				cmd.Parameters["@TH_FUELUOM"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_TDAYTRIP"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_TDAYTRIP"].Precision=15; cmd.Parameters["@TH_TDAYTRIP"].Scale=2;
				cmd.Parameters["@TH_InvoiceNo"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_InvoiceDate"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_InvoiceValue"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_InvoiceValue"].Precision=15; cmd.Parameters["@TH_InvoiceValue"].Scale=2;
				cmd.Parameters["@TH_GrossWeight"].Direction=ParameterDirection.Output;
				// Weight outputs take their decimal places from alloweddecimal instead, cast to
				// byte because Scale is a byte. A decimal's scale cannot exceed its precision of
				// 15.
				cmd.Parameters["@TH_GrossWeight"].Precision=15; cmd.Parameters["@TH_GrossWeight"].Scale=(byte)alloweddecimal;
				cmd.Parameters["@TH_TareWeight"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_TareWeight"].Precision=15; cmd.Parameters["@TH_TareWeight"].Scale=(byte)alloweddecimal;
				cmd.Parameters["@TH_LWPER"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_LWPER"].Precision=15; cmd.Parameters["@TH_LWPER"].Scale=(byte)alloweddecimal;
				cmd.Parameters["@TH_LWAMT"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_LWAMT"].Precision=15; cmd.Parameters["@TH_LWAMT"].Scale=(byte)alloweddecimal;
				cmd.Parameters["@TH_NetWeight"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_NetWeight"].Precision=15; cmd.Parameters["@TH_NetWeight"].Scale=(byte)alloweddecimal;
				cmd.Parameters["@TH_LRWeight"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_LRWeight"].Precision=15; cmd.Parameters["@TH_LRWeight"].Scale=(byte)alloweddecimal;
				cmd.Parameters["@TH_RecvdWeight"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_RecvdWeight"].Precision=15; cmd.Parameters["@TH_RecvdWeight"].Scale=(byte)alloweddecimal;
				cmd.Parameters["@TH_FreightWeight"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_FreightWeight"].Precision=15; cmd.Parameters["@TH_FreightWeight"].Scale=(byte)alloweddecimal;
				cmd.Parameters["@TH_BillWeight"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_BillWeight"].Precision=15; cmd.Parameters["@TH_BillWeight"].Scale=(byte)alloweddecimal;
				cmd.Parameters["@TH_FreightRate"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_FreightRate"].Precision=15; cmd.Parameters["@TH_FreightRate"].Scale=2;
				cmd.Parameters["@TH_BillRate"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_BillRate"].Precision=15; cmd.Parameters["@TH_BillRate"].Scale=2;
				cmd.Parameters["@TH_DEFAMT"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_DEFAMT"].Precision=15; cmd.Parameters["@TH_DEFAMT"].Scale=2;
				cmd.Parameters["@TH_FuelAmt"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_FuelAmt"].Precision=15; cmd.Parameters["@TH_FuelAmt"].Scale=2;
				cmd.Parameters["@TH_DriverTripAmt"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_DriverTripAmt"].Precision=15; cmd.Parameters["@TH_DriverTripAmt"].Scale=2;
				cmd.Parameters["@TH_LoadingRate"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_LoadingRate"].Precision=15; cmd.Parameters["@TH_LoadingRate"].Scale=2;
				cmd.Parameters["@TH_LoadingAmount"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_LoadingAmount"].Precision=15; cmd.Parameters["@TH_LoadingAmount"].Scale=2;
				cmd.Parameters["@TH_UnLoadingRate"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_UnLoadingRate"].Precision=15; cmd.Parameters["@TH_UnLoadingRate"].Scale=2;
				cmd.Parameters["@TH_UnLoadingAmount"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_UnLoadingAmount"].Precision=15; cmd.Parameters["@TH_UnLoadingAmount"].Scale=2;
				cmd.Parameters["@TH_TRIPEXPENSE"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_TRIPEXPENSE"].Precision=15; cmd.Parameters["@TH_TRIPEXPENSE"].Scale=2;
				cmd.Parameters["@TH_BHATTA"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_BHATTA"].Precision=15; cmd.Parameters["@TH_BHATTA"].Scale=2;
				cmd.Parameters["@TH_PUNCTURE"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_PUNCTURE"].Precision=15; cmd.Parameters["@TH_PUNCTURE"].Scale=2;
				cmd.Parameters["@TH_OTHEREXPENSE"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_OTHEREXPENSE"].Precision=15; cmd.Parameters["@TH_OTHEREXPENSE"].Scale=2;
				
				cmd.Parameters["@TH_INDATE"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_INTIME"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_OUTDATE"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_OUTTIME"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_TripType"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_Remark"].Direction=ParameterDirection.Output;
				
				cmd.Parameters["@TH_CTB"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_CTBNO"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_CTI"].Direction=ParameterDirection.Output;
				cmd.Parameters["@TH_CTINO"].Direction=ParameterDirection.Output;
				
                cmd.Parameters["@TEXTRETURN"].Direction=ParameterDirection.Output;

                // The connection is opened only for this call and closed straight after; the
                // second Close in the finally block does nothing on an already closed connection.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // An empty @TEXTRETURN is the success case and leads to filling the form, while
                // any text in it takes the else branch. A database null also counts as empty here,
                // since DBNull converts to an empty string.
                if(string.IsNullOrEmpty(cmd.Parameters["@TEXTRETURN"].Value.ToString()))
                {
					// A date output comes back as a DateTime and goes to the picker as a value.
					dateBilty.Value=Convert.ToDateTime(cmd.Parameters["@TH_Date"].Value);
					txtVEHICLENO.Text=cmd.Parameters["@TH_VehicleNo"].Value.ToString();
					cmbVEHICLETYPE.Text=cmd.Parameters["@TH_VehicleType"].Value.ToString();
					
					txtFROMPARTYID.Text=cmd.Parameters["@TH_FPartyId"].Value.ToString();
					txtFROMPARTYNAME.Text=cmd.Parameters["@TH_FPartyName"].Value.ToString();
					txtTOPARTYID.Text=cmd.Parameters["@TH_TPartyId"].Value.ToString();
					txtTOPARTYNAME.Text=cmd.Parameters["@TH_TPartyName"].Value.ToString();
					txtVEHPROID.Text=cmd.Parameters["@TH_VehicleProviderId"].Value.ToString();
					txtVEHPRONAME.Text=cmd.Parameters["@TH_VehicleProviderName"].Value.ToString();
					txtBILLTOID.Text=cmd.Parameters["@TH_BillToId"].Value.ToString();
					txtBILLTONAME.Text=cmd.Parameters["@TH_BillToName"].Value.ToString();
					txtMATERIAL.Text=cmd.Parameters["@TH_TMaterial"].Value.ToString();
					txtLRWEIGHT.Text=cmd.Parameters["@TH_LRWeight"].Value.ToString();
					txtRECVDWEIGHT.Text=cmd.Parameters["@TH_RecvdWeight"].Value.ToString();
					txtFREIGHTWEIGHT.Text=cmd.Parameters["@TH_FreightWeight"].Value.ToString();
					txtBILLWEIGHT.Text=cmd.Parameters["@TH_BillWeight"].Value.ToString();
					txtFreightRate.Text=cmd.Parameters["@TH_FreightRate"].Value.ToString();
					txtBillRate.Text=cmd.Parameters["@TH_BillRate"].Value.ToString();
					txtDieselQty.Text=cmd.Parameters["@TH_FUELQUANTITY"].Value.ToString();
					txtDieselAmt.Text=cmd.Parameters["@TH_FuelAmt"].Value.ToString();
					txtDriverCash.Text=cmd.Parameters["@TH_DriverTripAmt"].Value.ToString();
					
					// Convert.ToDateTime throws on a database null. A bilty without an in or out
					// date therefore ends in the general catch, with the boxes above already
					// filled.
					dateIN.Value=Convert.ToDateTime(cmd.Parameters["@TH_INDATE"].Value);
					timeIN.Text=cmd.Parameters["@TH_INTIME"].Value.ToString();
					dateOUT.Value=Convert.ToDateTime(cmd.Parameters["@TH_OUTDATE"].Value);
					timeOUT.Text=cmd.Parameters["@TH_OUTTIME"].Value.ToString();
					cmbBilledType.Text=cmd.Parameters["@TH_TripType"].Value.ToString();
					txtREMARK.Text=cmd.Parameters["@TH_Remark"].Value.ToString();
					
					// These four values are stored in fields rather than shown in any control
					// here.
					thctb=cmd.Parameters["@TH_CTB"].Value.ToString();
					thctbno=cmd.Parameters["@TH_CTBNO"].Value.ToString();
					thcti=cmd.Parameters["@TH_CTI"].Value.ToString();
					thctino=cmd.Parameters["@TH_CTINO"].Value.ToString();
				}
                else
                {
                    // When the procedure returns text, only the transporter id and name are
                    // cleared; the returned text itself is not displayed.
                    txtTRANSPORTID.Text="";
                    txtTRANSPORTNAME.Text="";
                }
            }
            catch(SqlException se)
            {
                // SqlException is caught before the general handler so database errors land here;
                // both handlers show the full exception text, stack trace included.
                MessageBox.Show(se.ToString());
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Marking every key press as handled stops typed characters from reaching the box, so its
        /// text changes only through code.
        /// </summary>
        private void txtTRANSPORTNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled=true;
        }

        /// <summary>
        /// Delete raises KeyDown but no KeyPress, so it needs its own handler. This one marks only
        /// Delete as handled and leaves every other key alone.
        /// </summary>
        private void txtFROMPARTYNAME_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode==Keys.Delete)
            {
                e.Handled=true;
            }
        }

        /// <summary>
        /// Same Delete handling as the from-party name box.
        /// </summary>
        private void txtTOPARTYNAME_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode==Keys.Delete)
            {
                e.Handled=true;
            }
        }

        /// <summary>
        /// Pairs with the KeyPress handler above, which drops typed characters for the transporter
        /// name.
        /// </summary>
        private void txtTRANSPORTNAME_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode==Keys.Delete)
            {
                e.Handled=true;
            }
        }

        /// <summary>
        /// Same Delete handling for the vehicle provider name.
        /// </summary>
        private void txtVEHPRONAME_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode==Keys.Delete)
            {
                e.Handled=true;
            }
        }
		
		

        /// <summary>
        /// Works with the KeyDown handler below: this one drops typed characters, and that one
        /// handles Delete.
        /// </summary>
        private void txtBILLTONAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled=true;
        }

        private void txtBILLTONAME_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode==Keys.Delete)
            {
				e.Handled=true;
            }
        }

        private void toolStripPrint_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Typed characters are dropped on the firm combo, so its text is not edited from the
        /// keyboard.
        /// </summary>
        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled=true;
        }

        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode==Keys.Delete)
            {
                e.Handled=true;
            }
        }

        /// <summary>
        /// Delete on the billed-type combo is marked handled, as for the name boxes.
        /// </summary>
        private void cmbBilledType_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode==Keys.Delete)
            {
                e.Handled=true;
            }
        }

        private void cmbBilledType_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled=true;
        }

        /// <summary>
        /// An emptied LR weight box is set back to "0" when focus leaves, so later numeric reads of
        /// it get a number.
        /// </summary>
        private void txtLRWEIGHT_Leave(object sender, EventArgs e)
        {
			if(string.IsNullOrEmpty(txtLRWEIGHT.Text.Trim()))
			{
				txtLRWEIGHT.Text="0";
			}
        }

        /// <summary>
        /// Sets the freight and bill weight to the smaller of the LR and received weights. For
        /// example, LR 20 and received 19.5 give 19.5 in both, LR 18 and received 19.5 give 18, and
        /// equal weights take the LR text.
        /// </summary>
        private void txtRECVDWEIGHT_Leave(object sender, EventArgs e)
        {
            try
            {
				// An empty received weight becomes "0" but is not compared: both derived weights
				// copy LR, so LR 20 gives 20. Typing "0" yourself goes on to the comparison
				// instead, and 20 > 0 then gives 0.
				if(string.IsNullOrEmpty(txtRECVDWEIGHT.Text.Trim()))
				{
					txtRECVDWEIGHT.Text="0";
					txtFREIGHTWEIGHT.Text=txtLRWEIGHT.Text.Trim();
					txtBILLWEIGHT.Text=txtLRWEIGHT.Text.Trim();
				}
				else if(string.IsNullOrEmpty(txtLRWEIGHT.Text.Trim()))
				{
					txtFREIGHTWEIGHT.Text=txtRECVDWEIGHT.Text.Trim();
					txtBILLWEIGHT.Text=txtRECVDWEIGHT.Text.Trim();
				}
				else if(Convert.ToDouble(txtLRWEIGHT.Text.Trim())>Convert.ToDouble(txtRECVDWEIGHT.Text.Trim()))
				{
					txtFREIGHTWEIGHT.Text=txtRECVDWEIGHT.Text.Trim();
					txtBILLWEIGHT.Text=txtRECVDWEIGHT.Text.Trim();
				}
				else
				{
					txtFREIGHTWEIGHT.Text=txtLRWEIGHT.Text.Trim();
					txtBILLWEIGHT.Text=txtLRWEIGHT.Text.Trim();
				}
			}
			catch(Exception)
			{
				
			}
        }

        /// <summary>
        /// Any typed character hides the vehicle number tooltip.
        /// </summary>
        private void txtVEHICLENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtVEHICLENO);
        }

        /// <summary>
        /// Down moves focus into the lookup grid and moves its selection one row down, stopping at
        /// the last row. Enter fills the vehicle fields from the grid's first row.
        /// </summary>
        private void txtVEHICLENO_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode==Keys.Down)
            {
                this.ActiveControl=dgvVehOwnerList;
                // With no rows or no selection, Down only moves focus into the grid. The current
                // row is taken from the first selected cell's row.
                if(dgvVehOwnerList.RowCount>0 && dgvVehOwnerList.SelectedRows.Count>0)
                {
                    int totalRow=dgvVehOwnerList.Rows.Count;
                    int selectedrowindex=dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    // With 3 rows, the last index is 2, so when row 2 is selected the selection
                    // stays where it is.
                    if(selectedrowindex==totalRow-1)
                    {
                        return;
                    }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[selectedrowindex+1].Selected=true;
                    dgvVehOwnerList.CurrentCell=dgvVehOwnerList.Rows[selectedrowindex+1].Cells[0];
                    
                }
            }

            // Enter copies cells 0 to 3 of row 0 into the vehicle number, type, provider id and
            // provider name, hides the grid and passes focus to the from-party id box.
            if(e.KeyCode==Keys.Return && dgvVehOwnerList.Visible==true && dgvVehOwnerList.Rows.Count>0)
            {
                txtVEHICLENO.Text=dgvVehOwnerList.Rows[0].Cells[0].FormattedValue.ToString();
                cmbVEHICLETYPE.Text=dgvVehOwnerList.Rows[0].Cells[1].FormattedValue.ToString();
                txtVEHPROID.Text=dgvVehOwnerList.Rows[0].Cells[2].FormattedValue.ToString();
                txtVEHPRONAME.Text=dgvVehOwnerList.Rows[0].Cells[3].FormattedValue.ToString();
                dgvVehOwnerList.Focus();
                dgvVehOwnerList.Visible=false;
                txtFROMPARTYID.Focus();
            }
        }

        private void txtVEHICLENO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {            
            // Only the exact Shift+Tab combination hides the lookup grid here.
            if(e.KeyData==(Keys.Tab | Keys.Shift))
            {
                dgvVehOwnerList.Visible=false;
            }

        }

        /// <summary>
        /// Each key release with non-blank text re-runs the database search, rebinds the grid and
        /// highlights row 0, so Down starts from there. Blank text unbinds the grid and hides it.
        /// </summary>
        private void txtVEHICLENO_KeyUp(object sender, KeyEventArgs e)
        {
            if(!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                dgvVehOwnerList.Visible=true;
                dgvVehOwnerList.DataSource=PopulateVehicleNoDataGridView();
                if(dgvVehOwnerList.Rows.Count>0)
                {
                    // Row 0 is selected after DataSource is assigned because the
                    // DataBindingComplete handler clears the selection when binding finishes.
                    dgvVehOwnerList.Rows[0].Selected=true;
                    dgvVehOwnerList.CurrentCell=dgvVehOwnerList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvVehOwnerList.DataSource=null;
                dgvVehOwnerList.Visible=false;
            }

        }

        /// <summary>
        /// Returns the SP_LEDGERKEYUP matches for the trimmed vehicle number with action VEHICLE,
        /// or null for blank text or a SqlException; binding null simply empties the grid. It
        /// replaces the form's shared cmd, da and dt fields, and exception types other than
        /// SqlException pass to the caller.
        /// </summary>
        private DataTable PopulateVehicleNoDataGridView()
        {
            try
            {
                if(!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
                {
					cmd=new SqlCommand("SP_LEDGERKEYUP",con);
                    cmd.CommandType=CommandType.StoredProcedure;
                    da=new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action","VEHICLE");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm",txtVEHICLENO.Text.Trim());
                    dt=new DataTable();
                    // Fill opens con itself when it is closed and returns it to its earlier state;
                    // the Close in finally covers the error path.
                    da.Fill(dt);
                    return dt;
                }
                else
                {
                    return null;
                }
            }
            catch(SqlException)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// A blank vehicle number also clears the vehicle type when focus leaves, so no type stays
        /// without a number.
        /// </summary>
        private void txtVEHICLENO_Leave(object sender, EventArgs e)
        {
            if(string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                cmbVEHICLETYPE.Text="";
            }
        }

        /// <summary>
        /// Clearing the selection after each bind leaves no row highlighted unless the caller
        /// selects one, as the KeyUp handler does.
        /// </summary>
        private void dgvVehOwnerList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvVehOwnerList.ClearSelection();
        }
    }
}
