/*
 * Reads the logged-in user's menu permissions from the database and applies them to the form's
 * menu strip and shortcut buttons. The method loads every permission row for the user ID typed in
 * txtUID into the form-level table dtMENU. It then walks the rows and, for each menu name it
 * recognizes, sets the matching ToolStripMenuItem's Visible from the row's IsTrue text. Some
 * entries also set a button's Enabled or Visible. Every branch also needs a separate boolean field
 * of the form to be true, so those fields and the connection con must be ready before the call.
 * Results are the changed controls plus the refilled fields da, dtMENU, menuName and isTrueMenu,
 * not a return value.
 */
using Microsoft.CSharp;
using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Linq;
using System.Linq.Expressions;
using System.Management;
using System.Net.Mail;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Speech.Synthesis;
using System.Web.UI;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class LOGIN : Form
    {
		/// <summary>
		/// Makes one pass over the user's permission rows. A control changes only when a row names
		/// it and its gate field is true, so controls without such a row keep whatever state they
		/// had before the call. Calling it again for another user therefore does not reset items
		/// that the new user's rows leave out.
		/// </summary>
		public void MENUENABLEDDISABLED()
		{
			try
			{
				// The user ID travels as the @UserId parameter, not as text spliced into the SQL.
				// Of the selected columns, MenuName picks the branch and IsTrue supplies the value
				// every matched control receives.
				string query = "select MenuName,IsActive,IsTrue from PCSNP_USERPERMISSION where UserId=@UserId";
				// da is a form-level field replaced on each call; its SelectCommand runs over the
				// shared connection con.
				da = new SqlDataAdapter(query, con);
				// Trim drops surrounding spaces typed in the box, so " admin " and "admin" query
				// the same rows. AddWithValue sends the value as a string parameter.
				da.SelectCommand.Parameters.AddWithValue("@UserId", txtUID.Text.Trim());
				// A new table is created on every call so rows loaded for an earlier user do not
				// mix into this pass.
				dtMENU = new DataTable();
				// Fill opens con if it is closed and closes it again afterwards. If con was
				// already open it stays open, which is why the finally block closes it.
				da.Fill(dtMENU);
				// With zero rows nothing below runs, and every control keeps its current Visible
				// and Enabled state.
				if (dtMENU.Rows.Count > 0)
				{
					// Rows are handled in result order and the branches are independent ifs, so if
					// the same MenuName appears twice, the later row's value wins.
					foreach (DataRow row in dtMENU.AsEnumerable())
					{
						// A database NULL comes back as DBNull.Value, not null, and its ToString
						// is empty, so such a row matches no branch below.
						menuName = (row["MenuName"]?.ToString() ?? "");
						// For a NULL IsTrue the result is likewise an empty string rather than the
						// "false" fallback, and it parses to false below.
						isTrueMenu = (row["IsTrue"]?.ToString() ?? "false");
						// TryParse accepts True or False in any letter case, which is how a SQL
						// bit value prints through ToString. Anything else, such as "1" or an
						// empty string, leaves isTrueValue false, so the matched control is hidden
						// or disabled.
						bool.TryParse(isTrueMenu, out var isTrueValue);
						// Names are compared with ordinal, case-sensitive equality, so "Company
						// Modification" or a trailing space matches nothing. The second operand is
						// a form field that must be true for the row to take effect; when it is
						// false the row is skipped and the control is left as it was.
						if (menuName.Equals("COMPANY MODIFICATION") && cmpm)
						{
							cOMPANYMODIFICATIONToolStripMenuItem.Visible = isTrueValue;
							// The shortcut is assigned whatever isTrueValue is, so it is set even
							// when the item is being hidden. Alt plus a letter is used for the
							// entries from COMPANY MODIFICATION through REFERENCE SETUP.
							cOMPANYMODIFICATIONToolStripMenuItem.ShortcutKeys = (Keys.M | Keys.Alt);
						}
						if (menuName.Equals("CREATE FIRM") && cf)
						{
							cREATEFIRMToolStripMenuItem.Visible = isTrueValue;
							cREATEFIRMToolStripMenuItem.ShortcutKeys = (Keys.F | Keys.Alt);
						}
						if (menuName.Equals("CREATE USER") && cu)
						{
							cREATEUSERToolStripMenuItem.Visible = isTrueValue;
							cREATEUSERToolStripMenuItem.ShortcutKeys = (Keys.U | Keys.Alt);
						}
						if (menuName.Equals("USER PERMISSION") && up)
						{
							uSERPERMISSIONToolStripMenuItem.Visible = isTrueValue;
							uSERPERMISSIONToolStripMenuItem.ShortcutKeys = (Keys.N | Keys.Alt);
						}
						if (menuName.Equals("CHANGE PASSWORD") && cpwd)
						{
							cHANGEPASSWORDToolStripMenuItem.Visible = isTrueValue;
							cHANGEPASSWORDToolStripMenuItem.ShortcutKeys = (Keys.P | Keys.Alt);
						}
						if (menuName.Equals("DATABASE BACKUP") && db)
						{
							dATABASEBACKUPToolStripMenuItem.Visible = isTrueValue;
							dATABASEBACKUPToolStripMenuItem.ShortcutKeys = (Keys.B | Keys.Alt);
						}
						if (menuName.Equals("REFERENCE SETUP") && rs)
						{
							rEFERENCESETUPToolStripMenuItem.Visible = isTrueValue;
							rEFERENCESETUPToolStripMenuItem.ShortcutKeys = (Keys.R | Keys.Alt);
							// This entry drives both a menu item and a button. For the button it
							// sets Visible rather than Enabled, so a user without the permission
							// does not see it at all.
							btnREFSETUP.Visible = isTrueValue;
						}
						if (menuName.Equals("OPERATIONAL LOG") && ol)
						{
							oPERATIONALLOGToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("CONFIGURE CUSTOM MESSAGE") && ccm)
						{
							cONFIGURECUSTOMMESSAGEToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("CREATE MATERIAL/LOCATION") && cm)
						{
							cREATEPARTICULARLOCATIONToolStripMenuItem.Visible = isTrueValue;
							// Here the button stays visible and only its Enabled follows the
							// permission, unlike the button handled under REFERENCE SETUP.
							btnCP.Enabled = isTrueValue;
							// Plain function keys F1 to F9 go to the entries from CREATE
							// MATERIAL/LOCATION through FUEL MASTER, in the order of these
							// branches.
							cREATEPARTICULARLOCATIONToolStripMenuItem.ShortcutKeys = Keys.F1;
						}
						if (menuName.Equals("CREATE PRODUCT") && cp)
						{
							cREATEPRODUCTToolStripMenuItem.Visible = isTrueValue;
							btnCREATEPRODUCT.Enabled = isTrueValue;
							cREATEPRODUCTToolStripMenuItem.ShortcutKeys = Keys.F2;
						}
						if (menuName.Equals("CREATE ROUTE") && cr)
						{
							cREATEROUTEToolStripMenuItem.Visible = isTrueValue;
							btnCROUTE.Enabled = isTrueValue;
							cREATEROUTEToolStripMenuItem.ShortcutKeys = Keys.F3;
						}
						if (menuName.Equals("GROUP/SUBGROUP MASTER") && gsm)
						{
							gROUPMASTERoolStripMenuItem.Visible = isTrueValue;
							gROUPMASTERoolStripMenuItem.ShortcutKeys = Keys.F4;
						}
						if (menuName.Equals("PERMIT/SUBPERMIT MASTER") && psm)
						{
							pERMITSUBPERMITMASTERToolStripMenuItem.Visible = isTrueValue;
							pERMITSUBPERMITMASTERToolStripMenuItem.ShortcutKeys = Keys.F5;
						}
						if (menuName.Equals("SET HEADER & FOOTER") && shf)
						{
							sETHEADERFOOTERToolStripMenuItem.Visible = isTrueValue;
							sETHEADERFOOTERToolStripMenuItem.ShortcutKeys = Keys.F6;
						}
						if (menuName.Equals("PARTY MASTER") && pm)
						{
							pARTYMASTERToolStripMenuItem.Visible = isTrueValue;
							btnPARTYMASTER.Enabled = isTrueValue;
							pARTYMASTERToolStripMenuItem.ShortcutKeys = Keys.F7;
						}
						if (menuName.Equals("VEHICLE MASTER") && vm)
						{
							vEHICLEMASTERToolStripMenuItem.Visible = isTrueValue;
							btnVEHICLEMASTER.Enabled = isTrueValue;
							vEHICLEMASTERToolStripMenuItem.ShortcutKeys = Keys.F8;
						}
						if (menuName.Equals("FUEL MASTER") && fm)
						{
							fUELMASTERToolStripMenuItem.Visible = isTrueValue;
							fUELMASTERToolStripMenuItem.ShortcutKeys = Keys.F9;
						}
						if (menuName.Equals("DAYBOOK HEAD MASTER") && dhm)
						{
							// This permission name drives only a button; no menu item changes for
							// it.
							btnDBHEADMASTER.Enabled = isTrueValue;
						}
						if (menuName.Equals("EMPLOYEE MASTER") && em)
						{
							eMPLOYEEMASTERToolStripMenuItem.Visible = isTrueValue;
							btnEMPLOYEEMASTER.Enabled = isTrueValue;
						}
						if (menuName.Equals("BANK MASTER") && bm)
						{
							bANKMASTERToolStripMenuItem.Visible = isTrueValue;
							btnBANKMASTER.Enabled = isTrueValue;
						}
						if (menuName.Equals("UOM MASTER") && uomm)
						{
							uOMMASTERToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("OTHER MASTER") && om)
						{
							oTHERMASTERToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("TAX CODE SETUP") && tcs)
						{
							tAXCODESETUPToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("TAX STRUCTURE") && ts)
						{
							tAXSTRUCTUREToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("SETTLEMENT MASTER") && sm)
						{
							sETTLEMENTMASTERToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("SALARY/DEDUCTION MASTER") && sdm)
						{
							sALARYDEDUCTIONMASTERToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("CONFIGURE EMPLOYEE SALARY") && ces)
						{
							cONFIGUREEMPLOYEESALARYToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("WORK MASTER") && wm)
						{
							wORKMASTERToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("BILTY") && bty)
						{
							bILTYToolStripMenuItem.Visible = isTrueValue;
							btnBILTY.Enabled = isTrueValue;
							// Control plus a function key, F1 through F8, is given to the
							// transaction entries from BILTY to VEHICLE MAINTENANCE. Transaction
							// items between them without a ShortcutKeys line get no shortcut here.
							bILTYToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.F1);
						}
						if (menuName.Equals("BULK BILTY") && blkbty)
						{
							bULKBILTYToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("BULK UPDATE(BILTY)") && bubty)
						{
							bULKUPDATEBILTYToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("BILTY(INWARD)") && ibty)
						{
							bILTYINWARDToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("GENERATE BILL") && gb)
						{
							gENERATEBILLToolStripMenuItem.Visible = isTrueValue;
							btnGENERATEBILL.Enabled = isTrueValue;
							gENERATEBILLToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.F2);
						}
						if (menuName.Equals("CREDIT NOTE ENTRY") && cne)
						{
							cREDITNOTEENTRYToolStripMenuItem.Visible = isTrueValue;
							cREDITNOTEENTRYToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.F3);
						}
						if (menuName.Equals("DEBIT NOTE ENTRY") && dne)
						{
							dEBITNOTEENTRYToolStripMenuItem.Visible = isTrueValue;
							dEBITNOTEENTRYToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.F4);
						}
						if (menuName.Equals("DAYBOOK MANAGEMENT") && dbm)
						{
							dAYBOOKMANAGEMENTToolStripMenuItem.Visible = isTrueValue;
							btnDBMANAGEMENT.Enabled = isTrueValue;
							dAYBOOKMANAGEMENTToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.F5);
						}
						if (menuName.Equals("RECEIPT VOUCHER") && rv)
						{
							rECEIPTVOUCHERToolStripMenuItem.Visible = isTrueValue;
							btnARRECEIPT.Enabled = isTrueValue;
							rECEIPTVOUCHERToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.F6);
						}
						if (menuName.Equals("PAYMENT VOUCHER") && pv)
						{
							pAYMENTVOUCHERToolStripMenuItem.Visible = isTrueValue;
							btnASPAYMENT.Enabled = isTrueValue;
							pAYMENTVOUCHERToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.F7);
						}
						if (menuName.Equals("JOURNAL VOUCHER") && jv)
						{
							jOURNALVOUCHERToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("VEHICLE MAINTENANCE") && vme)
						{
							vEHICLEMAINTENANCEToolStripMenuItem.Visible = isTrueValue;
							btnVEHICLEMAINTENANCE.Enabled = isTrueValue;
							vEHICLEMAINTENANCEToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.F8);
						}
						if (menuName.Equals("EMPLOYEE ATTENDANCE") && ea)
						{
							eMPLOYEEATTENDANCEToolStripMenuItem.Visible = isTrueValue;
							btnEMPLOYEEATTENDANCE.Enabled = isTrueValue;
						}
						if (menuName.Equals("DELETE DATA") && dd)
						{
							dELETEDATAToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("TRIP HISTORY(OUTWARD)") && tho)
						{
							tRIPHISTORYOUTWARDToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("TRIP HISTORY(INWARD)") && thi)
						{
							tRIPHISTORYINWARDToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("UPDATE TRIP HISTORY(INWARD BULK)") && ibuth)
						{
							uPDATETRIPHISTORYINWARDBULKToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("GENERATE BILL(MACHINE HIRING)") && mhgb)
						{
							gENERATEBILLMACHINEHIRINGToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("DELETE PURCHASE ENTRY(BULK)") && blkdpe)
						{
							dELETEPURCHASEENTRYBULKToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("GENERATE EMPLOYEE SALARY") && ges)
						{
							gENERATEEMPLOYEESALARYToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("EMPLOYEE ADVANCE ENTRY") && eas)
						{
							eMPLOYEEADVANCEENTRYToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("INWARD BILL") && ib)
						{
							// The button is set before the menu item here. The order has no effect
							// because both receive the same value.
							btnINWARDBILL.Enabled = isTrueValue;
							iNWARDBILLToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("SALE ENTRY") && se)
						{
							btnSALEENTRY.Enabled = isTrueValue;
							sALEENTRYToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("PURCHASE ENTRY") && pe)
						{
							btnPURCHASEENTRY.Enabled = isTrueValue;
							pURCHASEENTRYToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("ISSUE ENTRY") && ie)
						{
							btnISSUEENTRY.Enabled = isTrueValue;
							iSSUEENTRYToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("INTER TRANSFER(BANK)") && bit)
						{
							iNTERTRANSFERBANKToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("GENERAL ENTRY") && ge)
						{
							gENERALENTRYToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("CONSIGNMENT") && cons)
						{
							cONSIGNMENTToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("CONSIGNMENT NOTE") && consnote)
						{
							cONSIGNMENTNOTEToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("BILTY PRINT(MANUAL)") && manbp)
						{
							bILTYPRINTMANUALToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("ONLINE BILTY(MB)") && mbob)
						{
							oNLINEBILTYMBToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("EXTRACT BILTY UPDATE(BILL TO - RATE)") && brebu)
						{
							eXTRACTBILTYUPDATEBILLTORATEToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("SALARY VOUCHER/SLIP") && svs)
						{
							sALARYVOUCHERSLIPToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("CREATE CHALLAN") && cch)
						{
							cREATECHALLANToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("SUPPLY CREDIT") && scred)
						{
							sUPPLYCREDITToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("ISSUE/PURCHASE REPORT") && ipr)
						{
							// Report entries that have a button on the form pair the button's
							// Enabled with the menu item's Visible, so the button stays on screen
							// but greyed out when denied.
							btnISSUEPURCHASEREPORT.Enabled = isTrueValue;
							iSSUEPURCHASEREPORTToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("C/D OUTSTANDING REPORT") && cdor)
						{
							btnCDOUTSTANDING.Enabled = isTrueValue;
							cDOUTSTANDINGREPORTToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("PARTY OUTSTANDING REPORT") && por)
						{
							btnPARTYOUTSTANDING.Enabled = isTrueValue;
							pARTYOUTSTANDINGREPORTToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("BANK OUTSTANDING REPORT") && bor)
						{
							btnBANKOUTSTANDING.Enabled = isTrueValue;
							bANKOUTSTANDINGREPORTToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("VEHICLE DETAIL") && vd)
						{
							btnVEHICLEDETAIL.Enabled = isTrueValue;
							vEHICLEDETAILToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("WEIGHING SLIP REPORT") && wsr)
						{
							wEIGHINGSLIPREPORTToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("QOH REPORT") && qohr)
						{
							qOHREPORTToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("SALE REPORT") && sr)
						{
							btnSALEREPORT.Enabled = isTrueValue;
							sALEREPORTToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("TAX COLLECTION REPORT") && tcr)
						{
							btnTAXCOLLECTIONREPORT.Enabled = isTrueValue;
							tAXCOLLECTIONREPORTToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("INWARD BILL REPORT") && ibr)
						{
							iNWARDBILLREPORTToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("CREDIT NOTE REPORT") && cnr)
						{
							cREDITNOTEREPORTToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("DEBIT NOTE REPORT") && dnr)
						{
							dEBITNOTEREPORTToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("DAYBOOK REPORT") && dbr)
						{
							dAYBOOKREPORTToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("DAYBOOK HEAD REPORT") && dbhr)
						{
							dAYBOOKHEADREPORTToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("EMPLOYEE ATTENDANCE REPORT") && ear)
						{
							eMPLOYEEATTENDANCEREPORTToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("PROFIT LOSS REPORT") && plr)
						{
							pROFITLOSSREPORTToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("PROFIT LOSS(TRIP) REPORT") && pltr)
						{
							pROFITLOSSTRIPREPORTToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("BILTY CTB/CTI") && ctbi)
						{
							// The database row must contain the exact string in the condition.
							// Here the control names differ from that string, so look up the menu
							// name, not the control name, when adding rows.
							btnCTBNCTBBILTYREPORT.Enabled = isTrueValue;
							cTBNCTBCTINCTIBILTYToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("TRANSACTION HISTORY SUMMARY") && ths)
						{
							tRANSACTIONHISTORYSUMMARYToolStripMenuItem.Visible = isTrueValue;
							btnTRIPHISTORYSUMMARY.Enabled = isTrueValue;
						}
						if (menuName.Equals("GST SALE TO EXCEL") && gse)
						{
							gSTSALETOEXCELToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("GST PURCHASE TO EXCEL") && gpe)
						{
							gSTPURCHASETOEXCELToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("GST SESSION PURCHASE TO EXCEL") && gspe)
						{
							gSTSESSIONPURCHASETOEXCELToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("CASH BOOK REPORT") && cbr)
						{
							cASHBOOKREPORTToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("RECEIPT VOUCHER REPORT") && rvr)
						{
							rECEIPTVOUCHERREPORTToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("PAYMENT VOUCHER REPORT") && pvr)
						{
							pAYMENTVOUCHERREPORTToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("VIEW/EXPORT EMPLOYEE SALARY REPORT") && veesr)
						{
							vIEWEXPORTEMPLOYEESALARYToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("TRANSFER BALANCE") && tranbal)
						{
							// Like SESSION below, this permission only toggles a button's Visible
							// and touches no menu item.
							btnTRANSFERBAL.Visible = isTrueValue;
						}
						if (menuName.Equals("SESSION") && crssn)
						{
							btnSESSION.Visible = isTrueValue;
						}
						if (menuName.Equals("ONLINE BILTY(MB) INFO") && mbobi)
						{
							oNLINEBILTYMBINFOToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("BILTY DIESEL REPORT") && bdr)
						{
							bILTYDIESELREPORTToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("LETTER HEAD PRINT") && lhp)
						{
							gENERATELETTERHEADToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("WEIGHING SLIP") && ws)
						{
							wEIGHINGSLIPToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("VIEW/PRINT CONSIGNMENT CHALLAN") && vpcc)
						{
							vIEWPRINTCONSIGNMENTCHALLANToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("VIEW/PRINT CONSIGNMENT NOTE") && vpcn)
						{
							vIEWPRINTCONSIGNMENTNOTEToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("TYRE MASTER") && ttm)
						{
							// The tyre entries from here to the end of the loop only toggle menu
							// item visibility and assign no shortcuts.
							tYREMASTERToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("TYRE PURCHASE") && ttp)
						{
							tYREPURCHASEToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("TYRE FITMENT") && ttf)
						{
							tYREFITMENTToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("TYRE TAKEOUT") && ttto)
						{
							tYRETAKEOUTToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("TYRE SCRAP") && tts)
						{
							tYRESCRAPToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("TYRE MAINTENANCE") && tttm)
						{
							tYREMAINTENANCEToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("TYRE TRANSACTION HISTORY") && ttth)
						{
							tYRETRANSACTIONHISTORYToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("VEHICLE TYRE TRANSACTION HISTORY") && vtth)
						{
							vEHICLETYRETRANSACTIONHISTORYToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("TYRE RUNNING KM REPORT") && trkr)
						{
							tYRERUNNINGKMREPORTToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("TYRE PURCHASE/SCRAP/STOCK REPORT") && tpssr)
						{
							tYREPURCHASESCRAPSTOCKREPORTToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("TYRE PURCHASE DETAILED REPORT") && tpdr)
						{
							tYREPURCHASEDETAILEDREPORTToolStripMenuItem.Visible = isTrueValue;
						}
						if (menuName.Equals("TYRE CLAIM/PASS/REJECTED REPORT") && tcprr)
						{
							tYRECLAIMPASSREJECTEDToolStripMenuItem.Visible = isTrueValue;
						}
					}
				}
			}
			catch (SqlException ex)
			{
				// A database error stops the loop where it happened. Controls already updated keep
				// their new state, and the message is shown without rethrowing, so the caller
				// carries on as if the call had finished.
				MessageBox.Show(ex.Message);
			}
			catch (Exception ex2)
			{
				// Any other exception, such as an ArgumentException from a row lookup on a column
				// the result does not have, is reported and swallowed the same way.
				MessageBox.Show(ex2.Message);
			}
			finally
			{
				// Runs after success and after either error path. Closing a connection that Fill
				// has already closed raises no error.
				con.Close();
			}
		}
    }
}
