/*
 * Applies one user's stored menu permissions to the LOGIN form's menu items and toolbar buttons.
 * It also drives an expiry warning label from a stored procedure and shows current custom
 * messages, either as a single dialog or as a series of toasts. The permission and warning queries
 * share the form's connection con and the adapter field da. Each call overwrites da and its target
 * table field (dtMENU or dt), so anything that needs one of those tables must read it before the
 * next of these methods runs. The toast path is the only one that opens and disposes its own
 * connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Management.Instrumentation;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.REPORT;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class LOGIN : Form
    {
        /// <summary>
        /// Reads every permission row for userid and handles each row in turn. A row takes effect
        /// when its MenuName exactly matches one of the names below and that branch's companion
        /// flag field is true; the row's IsTrue value then sets the matching menu item's Visible
        /// and, for some entries, a button's Enabled or Visible. A control with no matching row, or
        /// whose flag is false, keeps the state it had before the call. Calling this for a second
        /// user therefore does not reset anything that user's rows leave out.
        /// </summary>
        public void CFMENUENABLEDDISABLED(string userid)
        {
            try
            {
                // The user id is passed as a parameter. Rows come back in whatever order the
                // server returns them, and each row simply overwrites its controls. If a MenuName
                // appears twice, the controls end up with the later row's value.
                String str = "select MenuName,IsActive,IsTrue from PCSNP_USERPERMISSION where UserId=@UserId";
                // da and dtMENU are form fields that the other loaders here also reuse. Fill opens
                // con itself when it is closed and closes it again afterwards, so no explicit Open
                // is needed.
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@UserId", userid);
                dtMENU = new DataTable();
                da.Fill(dtMENU);


                // With no rows the loop is skipped, and every control keeps its designer or
                // earlier state.
                if (dtMENU.Rows.Count > 0)
                {
                    foreach (DataRow row in dtMENU.AsEnumerable())
                    {
                        // ?. does not null out a database null: DBNull.ToString() returns an empty
                        // string. A null MenuName therefore becomes an empty string that matches
                        // no branch below, and the ?? fallback is not what handles it.
                        menuName = row["MenuName"]?.ToString() ?? "";
                        // A null IsTrue also comes through as an empty string, not the "false"
                        // fallback. bool.TryParse then fails and isTrueBool stays false.
                        isTrueMenu = row["IsTrue"]?.ToString() ?? "false";
                        // TryParse accepts True or False in any case, with surrounding whitespace.
                        // Any other text, such as 1 or Y, yields false, so the control is hidden
                        // or disabled.
                        bool.TryParse(isTrueMenu, out bool isTrueBool);

                        // string.Equals compares ordinally and is case-sensitive, so a stored name
                        // must match this text exactly; Company Modification in mixed case matches
                        // nothing. When the companion flag is false, the row is ignored and the
                        // control is left untouched.
                        if (menuName.Equals("COMPANY MODIFICATION") && cmpm == true)
                        {
                            cOMPANYMODIFICATIONToolStripMenuItem.Visible = isTrueBool;
                            // The shortcut is assigned whatever isTrueBool is. The scheme runs Alt
                            // plus a letter for these administrative entries (M, F, U, N, P, B,
                            // R), plain F1 to F9 for the master entries, and Ctrl plus F1 to F8
                            // for the transaction entries. A new shortcut must avoid all of these
                            // combinations.
                            cOMPANYMODIFICATIONToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Alt | Keys.M)));
                        }

                        // Each entry follows the same pattern: a name test, a flag test, then one
                        // visibility assignment plus an optional shortcut or button.
                        if (menuName.Equals("CREATE FIRM") && cf == true)
                        {
                            cREATEFIRMToolStripMenuItem.Visible = isTrueBool;
                            cREATEFIRMToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Alt | Keys.F)));
                        }

                        if (menuName.Equals("CREATE USER") && cu == true)
                        {
                            cREATEUSERToolStripMenuItem.Visible = isTrueBool;
                            cREATEUSERToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Alt | Keys.U)));
                        }

                        if (menuName.Equals("USER PERMISSION") && up == true)
                        {
                            uSERPERMISSIONToolStripMenuItem.Visible = isTrueBool;
                            uSERPERMISSIONToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Alt | Keys.N)));
                        }

                        if (menuName.Equals("CHANGE PASSWORD") && cpwd == true)
                        {
                            cHANGEPASSWORDToolStripMenuItem.Visible = isTrueBool;
                            cHANGEPASSWORDToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Alt | Keys.P)));
                        }

                        if (menuName.Equals("DATABASE BACKUP") && db == true)
                        {
                            dATABASEBACKUPToolStripMenuItem.Visible = isTrueBool;
                            dATABASEBACKUPToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Alt | Keys.B)));
                        }

                        if (menuName.Equals("REFERENCE SETUP") && rs == true)
                        {
                            rEFERENCESETUPToolStripMenuItem.Visible = isTrueBool;
                            rEFERENCESETUPToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Alt | Keys.R)));
                            // This is the only administrative entry that also drives a button, and
                            // it sets the button's Visible rather than Enabled. A denied user does
                            // not see the button at all.
                            btnREFSETUP.Visible = isTrueBool;
                        }
                        // OPERATIONAL LOG and CONFIGURE CUSTOM MESSAGE get no shortcut; only their
                        // visibility follows the row.
                        if (menuName.Equals("OPERATIONAL LOG") && ol == true)
                        {
                            oPERATIONALLOGToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("CONFIGURE CUSTOM MESSAGE") && ccm == true)
                        {
                            cONFIGURECUSTOMMESSAGEToolStripMenuItem.Visible = isTrueBool;
                        }
                        // From here the master entries use unmodified function keys, F1 for this
                        // one through F9 for FUEL MASTER. Where a toolbar button exists, it is
                        // only enabled or disabled and stays on screen, while the menu item is
                        // hidden.
                        if (menuName.Equals("CREATE MATERIAL/LOCATION") && cm == true)
                        {
                            cREATEPARTICULARLOCATIONToolStripMenuItem.Visible = isTrueBool;
                            btnCP.Enabled = isTrueBool;
                            // Plain F1 does not clash with the Ctrl+F1 set for BILTY, because the
                            // modifier is part of the Keys value.
                            cREATEPARTICULARLOCATIONToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.F1));
                        }
                        if (menuName.Equals("CREATE PRODUCT") && cp == true)
                        {
                            cREATEPRODUCTToolStripMenuItem.Visible = isTrueBool;
                            btnCREATEPRODUCT.Enabled = isTrueBool;
                            cREATEPRODUCTToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.F2));
                        }
                        if (menuName.Equals("CREATE ROUTE") && cr == true)
                        {
                            cREATEROUTEToolStripMenuItem.Visible = isTrueBool;
                            btnCROUTE.Enabled = isTrueBool;
                            cREATEROUTEToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.F3));
                        }
                        if (menuName.Equals("GROUP/SUBGROUP MASTER") && gsm == true)
                        {
                            // The stored name GROUP/SUBGROUP MASTER drives
                            // gROUPMASTERoolStripMenuItem. Control names do not always follow the
                            // stored names, so trace a control by the MenuName string it is tested
                            // against.
                            gROUPMASTERoolStripMenuItem.Visible = isTrueBool;
                            gROUPMASTERoolStripMenuItem.ShortcutKeys = ((Keys)(Keys.F4));
                        }
                        if (menuName.Equals("PERMIT/SUBPERMIT MASTER") && psm == true)
                        {
                            pERMITSUBPERMITMASTERToolStripMenuItem.Visible = isTrueBool;
                            pERMITSUBPERMITMASTERToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.F5));
                        }
                        if (menuName.Equals("SET HEADER & FOOTER") && shf == true)
                        {
                            sETHEADERFOOTERToolStripMenuItem.Visible = isTrueBool;
                            sETHEADERFOOTERToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.F6));
                        }
                        if (menuName.Equals("PARTY MASTER") && pm == true)
                        {
                            pARTYMASTERToolStripMenuItem.Visible = isTrueBool;
                            btnPARTYMASTER.Enabled = isTrueBool;
                            pARTYMASTERToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.F7));
                        }
                        if (menuName.Equals("VEHICLE MASTER") && vm == true)
                        {
                            vEHICLEMASTERToolStripMenuItem.Visible = isTrueBool;
                            btnVEHICLEMASTER.Enabled = isTrueBool;
                            vEHICLEMASTERToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.F8));
                        }
                        if (menuName.Equals("FUEL MASTER") && fm == true)
                        {
                            fUELMASTERToolStripMenuItem.Visible = isTrueBool;
                            fUELMASTERToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.F9));
                        }
                        // DAYBOOK HEAD MASTER drives only a button; no menu item is touched for
                        // this entry.
                        if (menuName.Equals("DAYBOOK HEAD MASTER") && dhm == true)
                        {
                            btnDBHEADMASTER.Enabled = isTrueBool;
                        }
                        // EMPLOYEE MASTER, BANK MASTER and the masters after them set no shortcut.
                        // Only the first nine masters use function keys.
                        if (menuName.Equals("EMPLOYEE MASTER") && em == true)
                        {
                            eMPLOYEEMASTERToolStripMenuItem.Visible = isTrueBool;
                            btnEMPLOYEEMASTER.Enabled = isTrueBool;
                        }
                        if (menuName.Equals("BANK MASTER") && bm == true)
                        {
                            bANKMASTERToolStripMenuItem.Visible = isTrueBool;
                            btnBANKMASTER.Enabled = isTrueBool;
                        }
                        if (menuName.Equals("UOM MASTER") && uomm == true)
                        {
                            uOMMASTERToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("OTHER MASTER") && om == true)
                        {
                            oTHERMASTERToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("TAX CODE SETUP") && tcs == true)
                        {
                            tAXCODESETUPToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("TAX STRUCTURE") && ts == true)
                        {
                            tAXSTRUCTUREToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("SETTLEMENT MASTER") && sm == true)
                        {
                            sETTLEMENTMASTERToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("SALARY/DEDUCTION MASTER") && sdm == true)
                        {
                            sALARYDEDUCTIONMASTERToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("CONFIGURE EMPLOYEE SALARY") && ces == true)
                        {
                            cONFIGUREEMPLOYEESALARYToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("WORK MASTER") && wm == true)
                        {
                            wORKMASTERToolStripMenuItem.Visible = isTrueBool;
                        }



                        //-----------------------------BILTY---->
                        if (menuName.Equals("BILTY") && bty == true)
                        {
                            // BILTY pairs a menu item with a toolbar button, like several
                            // transaction entries below.
                            bILTYToolStripMenuItem.Visible = isTrueBool;
                            btnBILTY.Enabled = isTrueBool;
                            // Ctrl+F1 starts the Ctrl plus function key series, which runs through
                            // Ctrl+F8 for VEHICLE MAINTENANCE.
                            bILTYToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.F1 | Keys.Control));
                        }
                        // Names containing parentheses or slashes, such as BULK UPDATE(BILTY),
                        // must match the stored text character for character, including the
                        // absence of a space before the parenthesis.
                        if (menuName.Equals("BULK BILTY") && blkbty == true)
                        {
                            bULKBILTYToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("BULK UPDATE(BILTY)") && bubty == true)
                        {
                            bULKUPDATEBILTYToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("BILTY(INWARD)") && ibty == true)
                        {
                            bILTYINWARDToolStripMenuItem.Visible = isTrueBool;
                        }
                        //------------------<BILLING------------->

                        if (menuName.Equals("GENERATE BILL") && gb == true)
                        {
                            gENERATEBILLToolStripMenuItem.Visible = isTrueBool;
                            btnGENERATEBILL.Enabled = isTrueBool;
                            gENERATEBILLToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.F2 | Keys.Control));
                        }
                        if (menuName.Equals("CREDIT NOTE ENTRY") && cne == true)
                        {
                            // CREDIT NOTE ENTRY and DEBIT NOTE ENTRY have shortcuts but no toolbar
                            // button.
                            cREDITNOTEENTRYToolStripMenuItem.Visible = isTrueBool;
                            cREDITNOTEENTRYToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.F3 | Keys.Control));
                        }
                        if (menuName.Equals("DEBIT NOTE ENTRY") && dne == true)
                        {
                            dEBITNOTEENTRYToolStripMenuItem.Visible = isTrueBool;
                            dEBITNOTEENTRYToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.F4 | Keys.Control));
                        }
                        if (menuName.Equals("DAYBOOK MANAGEMENT") && dbm == true)
                        {
                            dAYBOOKMANAGEMENTToolStripMenuItem.Visible = isTrueBool;
                            btnDBMANAGEMENT.Enabled = isTrueBool;
                            dAYBOOKMANAGEMENTToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.F5 | Keys.Control));
                        }
                        if (menuName.Equals("RECEIPT VOUCHER") && rv == true)
                        {
                            rECEIPTVOUCHERToolStripMenuItem.Visible = isTrueBool;
                            // RECEIPT VOUCHER enables btnARRECEIPT, and PAYMENT VOUCHER below
                            // enables btnASPAYMENT; here too the button names differ from the
                            // stored names.
                            btnARRECEIPT.Enabled = isTrueBool;
                            rECEIPTVOUCHERToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.F6 | Keys.Control));
                        }
                        if (menuName.Equals("PAYMENT VOUCHER") && pv == true)
                        {
                            pAYMENTVOUCHERToolStripMenuItem.Visible = isTrueBool;
                            btnASPAYMENT.Enabled = isTrueBool;
                            pAYMENTVOUCHERToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.F7 | Keys.Control));
                        }
                        if (menuName.Equals("JOURNAL VOUCHER") && jv == true)
                        {
                            jOURNALVOUCHERToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("VEHICLE MAINTENANCE") && vme == true)
                        {
                            vEHICLEMAINTENANCEToolStripMenuItem.Visible = isTrueBool;
                            btnVEHICLEMAINTENANCE.Enabled = isTrueBool;
                            vEHICLEMAINTENANCEToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.F8 | Keys.Control));
                        }
                        if (menuName.Equals("EMPLOYEE ATTENDANCE") && ea == true)
                        {
                            // EMPLOYEE ATTENDANCE and the remaining transaction entries set no
                            // shortcut.
                            eMPLOYEEATTENDANCEToolStripMenuItem.Visible = isTrueBool;
                            btnEMPLOYEEATTENDANCE.Enabled = isTrueBool;
                        }
                        if (menuName.Equals("DELETE DATA") && dd == true)
                        {
                            dELETEDATAToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("TRIP HISTORY(OUTWARD)") && tho == true)
                        {
                            tRIPHISTORYOUTWARDToolStripMenuItem.Visible = isTrueBool;
                        }

                        if (menuName.Equals("TRIP HISTORY(INWARD)") && thi == true)
                        {
                            tRIPHISTORYINWARDToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("UPDATE TRIP HISTORY(INWARD BULK)") && ibuth == true)
                        {
                            uPDATETRIPHISTORYINWARDBULKToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("GENERATE BILL(MACHINE HIRING)") && mhgb == true)
                        {
                            gENERATEBILLMACHINEHIRINGToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("DELETE PURCHASE ENTRY(BULK)") && blkdpe == true)
                        {
                            dELETEPURCHASEENTRYBULKToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("GENERATE EMPLOYEE SALARY") && ges == true)
                        {
                            gENERATEEMPLOYEESALARYToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("EMPLOYEE ADVANCE ENTRY") && eas == true)
                        {
                            eMPLOYEEADVANCEENTRYToolStripMenuItem.Visible = isTrueBool;
                        }
                        //------------------------------------<INWARD BILL>-------->
                        if (menuName.Equals("INWARD BILL") && ib == true)
                        {
                            // The button is set before the menu item here. The two assignments are
                            // independent, so their order has no effect.
                            btnINWARDBILL.Enabled = isTrueBool;
                            iNWARDBILLToolStripMenuItem.Visible = isTrueBool;
                        }
                        //----------------------------<SALE--PURCHASE------------------------>
                        if (menuName.Equals("SALE ENTRY") && se == true)
                        {
                            btnSALEENTRY.Enabled = isTrueBool;
                            sALEENTRYToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("PURCHASE ENTRY") && pe == true)
                        {
                            btnPURCHASEENTRY.Enabled = isTrueBool;
                            pURCHASEENTRYToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("ISSUE ENTRY") && ie == true)
                        {
                            btnISSUEENTRY.Enabled = isTrueBool;
                            iSSUEENTRYToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("INTER TRANSFER(BANK)") && bit == true)
                        {
                            // INTER TRANSFER(BANK) and the entries that follow up to the reports
                            // group only toggle menu visibility.
                            iNTERTRANSFERBANKToolStripMenuItem.Visible = isTrueBool;
                        }
                        //**** General Entry *******
                        if (menuName.Equals("GENERAL ENTRY") && ge == true)
                        {
                            gENERALENTRYToolStripMenuItem.Visible = isTrueBool;
                        }
                        //-------------------------------<CONSIGNMENT>-------------->
                        if (menuName.Equals("CONSIGNMENT") && cons == true)
                        {
                            cONSIGNMENTToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("CONSIGNMENT NOTE") && consnote == true)
                        {
                            cONSIGNMENTNOTEToolStripMenuItem.Visible = isTrueBool;
                        }
                        //-------------------------------<Manual BILTY>-------------->
                        if (menuName.Equals("BILTY PRINT(MANUAL)") && manbp == true)
                        {
                            bILTYPRINTMANUALToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("ONLINE BILTY(MB)") && mbob == true)
                        {
                            oNLINEBILTYMBToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("EXTRACT BILTY UPDATE(BILL TO - RATE)") && brebu == true)
                        {
                            eXTRACTBILTYUPDATEBILLTORATEToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("SALARY VOUCHER/SLIP") && svs == true)
                        {
                            sALARYVOUCHERSLIPToolStripMenuItem.Visible = isTrueBool;
                        }
                        //-------------------------------<Create Challan>-------------->
                        if (menuName.Equals("CREATE CHALLAN") && cch == true)
                        {
                            cREATECHALLANToolStripMenuItem.Visible = isTrueBool;
                        }
                        //-------------------------------<Supply Credit>-------------->
                        if (menuName.Equals("SUPPLY CREDIT") && scred == true)
                        {
                            sUPPLYCREDITToolStripMenuItem.Visible = isTrueBool;
                        }

                        //------------------------------REPORT------------------------------------->
                        if (menuName.Equals("ISSUE/PURCHASE REPORT") && ipr == true)
                        {
                            // Each report that has a toolbar button pairs that button's Enabled
                            // with the menu item's Visible. Reports without a button only toggle
                            // visibility.
                            btnISSUEPURCHASEREPORT.Enabled = isTrueBool;
                            iSSUEPURCHASEREPORTToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("C/D OUTSTANDING REPORT") && cdor == true)
                        {
                            btnCDOUTSTANDING.Enabled = isTrueBool;
                            cDOUTSTANDINGREPORTToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("PARTY OUTSTANDING REPORT") && por == true)
                        {
                            btnPARTYOUTSTANDING.Enabled = isTrueBool;
                            pARTYOUTSTANDINGREPORTToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("BANK OUTSTANDING REPORT") && bor == true)
                        {
                            btnBANKOUTSTANDING.Enabled = isTrueBool;
                            bANKOUTSTANDINGREPORTToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("VEHICLE DETAIL") && vd == true)
                        {
                            btnVEHICLEDETAIL.Enabled = isTrueBool;
                            vEHICLEDETAILToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("WEIGHING SLIP REPORT") && wsr == true)
                        {
                            wEIGHINGSLIPREPORTToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("QOH REPORT") && qohr == true)
                        {
                            qOHREPORTToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("SALE REPORT") && sr == true)
                        {
                            btnSALEREPORT.Enabled = isTrueBool;
                            sALEREPORTToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("TAX COLLECTION REPORT") && tcr == true)
                        {
                            btnTAXCOLLECTIONREPORT.Enabled = isTrueBool;
                            tAXCOLLECTIONREPORTToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("INWARD BILL REPORT") && ibr == true)
                        {
                            iNWARDBILLREPORTToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("CREDIT NOTE REPORT") && cnr == true)
                        {
                            cREDITNOTEREPORTToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("DEBIT NOTE REPORT") && dnr == true)
                        {
                            dEBITNOTEREPORTToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("DAYBOOK REPORT") && dbr == true)
                        {
                            dAYBOOKREPORTToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("DAYBOOK HEAD REPORT") && dbhr == true)
                        {
                            dAYBOOKHEADREPORTToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("EMPLOYEE ATTENDANCE REPORT") && ear == true)
                        {
                            eMPLOYEEATTENDANCEREPORTToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("PROFIT LOSS REPORT") && plr == true)
                        {
                            pROFITLOSSREPORTToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("PROFIT LOSS(TRIP) REPORT") && pltr == true)
                        {
                            pROFITLOSSTRIPREPORTToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("BILTY CTB/CTI") && ctbi == true)
                        {
                            btnCTBNCTBBILTYREPORT.Enabled = isTrueBool;
                            // The stored name BILTY CTB/CTI drives btnCTBNCTBBILTYREPORT and
                            // cTBNCTBCTINCTIBILTYToolStripMenuItem. The only link between them is
                            // this string comparison.
                            cTBNCTBCTINCTIBILTYToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("TRANSACTION HISTORY SUMMARY") && ths == true)
                        {
                            // TRANSACTION HISTORY SUMMARY also enables btnTRIPHISTORYSUMMARY.
                            tRANSACTIONHISTORYSUMMARYToolStripMenuItem.Visible = isTrueBool;
                            btnTRIPHISTORYSUMMARY.Enabled = isTrueBool;
                        }

                        if (menuName.Equals("GST SALE TO EXCEL") && gse == true)
                        {
                            // The three GST export entries differ only in their stored names, and
                            // each controls one menu item.
                            gSTSALETOEXCELToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("GST PURCHASE TO EXCEL") && gpe == true)
                        {
                            gSTPURCHASETOEXCELToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("GST SESSION PURCHASE TO EXCEL") && gspe == true)
                        {
                            gSTSESSIONPURCHASETOEXCELToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("CASH BOOK REPORT") && cbr == true)
                        {
                            cASHBOOKREPORTToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("RECEIPT VOUCHER REPORT") && rvr == true)
                        {
                            rECEIPTVOUCHERREPORTToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("PAYMENT VOUCHER REPORT") && pvr == true)
                        {
                            pAYMENTVOUCHERREPORTToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("VIEW/EXPORT EMPLOYEE SALARY REPORT") && veesr == true)
                        {
                            vIEWEXPORTEMPLOYEESALARYToolStripMenuItem.Visible = isTrueBool;
                        }

                        if (menuName.Equals("TRANSFER BALANCE") && tranbal == true)
                        {
                            // TRANSFER BALANCE and SESSION act only on buttons and use Visible
                            // rather than Enabled.
                            btnTRANSFERBAL.Visible = isTrueBool;
                        }
                        if (menuName.Equals("SESSION") && crssn == true)
                        {
                            btnSESSION.Visible = isTrueBool;
                        }
                        if (menuName.Equals("ONLINE BILTY(MB) INFO") && mbobi == true)
                        {
                            oNLINEBILTYMBINFOToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("BILTY DIESEL REPORT") && bdr == true)
                        {
                            bILTYDIESELREPORTToolStripMenuItem.Visible = isTrueBool;
                        }
                        //--------------------------Other Printing-------------------------
                        if (menuName.Equals("LETTER HEAD PRINT") && lhp == true)
                        {
                            // LETTER HEAD PRINT drives gENERATELETTERHEADToolStripMenuItem.
                            gENERATELETTERHEADToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("WEIGHING SLIP") && ws == true)
                        {
                            wEIGHINGSLIPToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("VIEW/PRINT CONSIGNMENT CHALLAN") && vpcc == true)
                        {
                            vIEWPRINTCONSIGNMENTCHALLANToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("VIEW/PRINT CONSIGNMENT NOTE") && vpcn == true)
                        {
                            vIEWPRINTCONSIGNMENTNOTEToolStripMenuItem.Visible = isTrueBool;
                        }
                        //--------------------------Tyre-------------------------
                        if (menuName.Equals("TYRE MASTER") && ttm == true)
                        {
                            // The tyre entries only toggle menu visibility; none sets a shortcut
                            // or button.
                            tYREMASTERToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("TYRE PURCHASE") && ttp == true)
                        {
                            tYREPURCHASEToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("TYRE FITMENT") && ttf == true)
                        {
                            tYREFITMENTToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("TYRE TAKEOUT") && ttto == true)
                        {
                            tYRETAKEOUTToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("TYRE SCRAP") && tts == true)
                        {
                            tYRESCRAPToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("TYRE MAINTENANCE") && tttm == true)
                        {
                            tYREMAINTENANCEToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("TYRE TRANSACTION HISTORY") && ttth == true)
                        {
                            tYRETRANSACTIONHISTORYToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("VEHICLE TYRE TRANSACTION HISTORY") && vtth == true)
                        {
                            vEHICLETYRETRANSACTIONHISTORYToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("TYRE RUNNING KM REPORT") && trkr == true)
                        {
                            tYRERUNNINGKMREPORTToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("TYRE PURCHASE/SCRAP/STOCK REPORT") && tpssr == true)
                        {
                            tYREPURCHASESCRAPSTOCKREPORTToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("TYRE PURCHASE DETAILED REPORT") && tpdr == true)
                        {
                            tYREPURCHASEDETAILEDREPORTToolStripMenuItem.Visible = isTrueBool;
                        }
                        if (menuName.Equals("TYRE CLAIM/PASS/REJECTED REPORT") && tcprr == true)
                        {
                            // This is the last check in the loop. A new permission entry is added
                            // as another if block inside the loop, with its own exact MenuName
                            // string and companion flag.
                            tYRECLAIMPASSREJECTEDToolStripMenuItem.Visible = isTrueBool;
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                // Both handlers only show the message text. Any controls that earlier rows already
                // set keep their new state, and the remaining rows are not applied.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // This runs on success and on failure. Fill already closes con when it opened con
                // itself, so this line matters when con was open before the call; either way, con
                // is closed afterwards.
                con.Close();
            }

        }
        /// <summary>
        /// Runs SP_VEHICLEEXPIREINFO and uses only whether it returns any rows; the row contents
        /// are never read. If there is at least one row, it shows lblWarning and calls SoftBlink
        /// with red and true. If there are none, it calls SoftBlink with green and false and then
        /// hides the label.
        /// </summary>
        private void CHECKVEHICLEBLINK()
        {
            // Any exception, such as a failed connection or a missing procedure, is swallowed
            // without a message, so the label keeps whatever state the previous call left.
            try
            {
                // cmd, da and dt are form fields, so this overwrites whatever another method left
                // in them.
                cmd = new SqlCommand("SP_VEHICLEEXPIREINFO", con)
                {
                    CommandType = CommandType.StoredProcedure
                };

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                // If con is closed, Fill opens and closes it. If con is already open, Fill leaves
                // it open, and nothing in this method closes it.
                da.Fill(dt);


                if (dt.Rows.Count > 0)
                {
                    lblWarning.Visible = true;
                    // The background is the dark gray RGB 30,30,30 in both branches; only the
                    // second colour and the final flag differ between them.
                    SoftBlink(lblWarning, Color.FromArgb(30, 30, 30), Color.Red, 2000, true);
                }
                else
                {
                    // On the empty branch, SoftBlink is still called, and lblWarning is hidden
                    // only after that call returns.
                    SoftBlink(lblWarning, Color.FromArgb(30, 30, 30), Color.Green, 2000, false);

                    lblWarning.Visible = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each tick re-runs the whole check, so the warning appears or disappears as rows come and
        /// go in the database, without reopening the form.
        /// </summary>
        private void vehicleexpiretimer_Tick(object sender, EventArgs e)
        {
            try
            {
                CHECKVEHICLEBLINK();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Chooses between two ways of showing messages with STATUS C, depending on showcustommsg.
        /// Exactly "Y" opens one CUSTOMMESSAGE window if the first such row is still valid. Any
        /// other value shows one toast for each such row that is still valid. A null showcustommsg
        /// throws on Equals and ends up in the message box.
        /// </summary>
        private void SHOWCUSTOMMSGDIALOG()
        {
            try
            {
                // The comparison is ordinal and case-sensitive, so a lowercase y takes the toast
                // path.
                if (showcustommsg.Equals("Y"))
                {
                    String str = "select MESSAGE,VALIDDATE from PCSNP_CUSTOMMESSAGE where STATUS=@STATUS";
                    // This path uses the shared con and overwrites da. STATUS is passed as a
                    // parameter here, while the toast path writes the same value into the SQL
                    // text.
                    da = new SqlDataAdapter(str, con);
                    da.SelectCommand.Parameters.AddWithValue("@STATUS", "C");
                    dsCUSTOMMSG = new DataSet();
                    da.Fill(dsCUSTOMMSG, "PCSNP_CUSTOMMESSAGE");

                    // Only the first row's VALIDDATE is consulted. When there are several current
                    // messages, the server's row order decides which date counts.
                    if (dsCUSTOMMSG.Tables["PCSNP_CUSTOMMESSAGE"].Rows.Count > 0)
                    {
                        DateTime dt1 = DateTime.Today;
                        // VALIDDATE is converted to text and parsed back using the current
                        // culture. A null gives an empty string, which Convert.ToDateTime rejects
                        // with a FormatException that lands in the catch.
                        DateTime validdateTime = Convert.ToDateTime(dsCUSTOMMSG.Tables["PCSNP_CUSTOMMESSAGE"].Rows[0]["VALIDDATE"].ToString());
                        // DateTime.Today is midnight, so a message stays valid for the whole of
                        // its last day. For a VALIDDATE on day D, the test holds on day D,
                        // whatever the stored time, and fails from day D+1.
                        if (dt1 <= validdateTime)
                        {
                            // This method passes no message data to the window. The window is
                            // shown non-modally and owned by this form, so it stays above the form
                            // and closes when the form closes.
                            new CUSTOMMESSAGE
                            {
                                Owner = this
                            }.Show();
                        }
                    }
                }
                else
                {
                    // every current message is shown as a toast
                    String str1 = "select MESSAGE,VALIDDATE from PCSNP_CUSTOMMESSAGE where STATUS='C'";

                    // The using blocks close and dispose this connection and command even when a
                    // row throws. con is not touched on this path.
                    using (SqlConnection connection = new SqlConnection(dlac.SqlCon.ConnectionString))
                    using (SqlCommand command = new SqlCommand(str1, connection))
                    {
                        connection.Open();
                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            // Rows are read one at a time. A row whose VALIDDATE fails to parse
                            // throws inside the loop, so toasts already shown stay up and the
                            // later rows are skipped.
                            while (reader.Read())
                            {
                                string message = reader["MESSAGE"].ToString();
                                // This is the same day-inclusive test as the single-dialog path,
                                // applied to every row rather than just the first.
                                if (DateTime.Today <= Convert.ToDateTime(reader["VALIDDATE"].ToString()))
                                {
                                    // In C#, "\\n" is a backslash followed by n. A message stored
                                    // with that two-character sequence, such as Pay dues\nSoon, is
                                    // shown on two lines. A receipt emoji is prepended and a
                                    // trailing space appended.
                                    ShowToast("🧾 " + message.Replace("\\n", Environment.NewLine) + " ");
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Creates a new ToastForm on every call and shows it without waiting. A run of calls, as
        /// in the loop above, puts several toasts on screen at once.
        /// </summary>
        private void ShowToast(string message)
        {
            ToastForm toast = new ToastForm(message);
            toast.Show();
        }
    }
}
