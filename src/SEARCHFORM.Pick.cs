/*
 * Lets the user pick a record from a lookup grid and sends its key back to the form that asked for
 * it. A double-click in one of the first three columns reads the first-column value of the current
 * row into the member p. The helptext member then picks exactly one target: a form reference held
 * by this class, which gets the key through one of its Pass methods. Each matching branch follows
 * the same steps: hand over the key, re-enable Owner, move focus to a control on the target form,
 * and close this form. The handler only reads helptext and the form references, so they must be
 * set before the user can double-click a row.
 */
using System;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class SEARCHFORM : Form
    {
        /// <summary>
        /// Double-click handler for dgvLIST. It works from dgvLIST.CurrentCell and CurrentRow, not
        /// from the row and column in e, so the key always comes from the grid's current row. It
        /// returns nothing; its only results are the value left in p, the calls into the target
        /// form, and this form closing. When no helptext literal matches, the handler changes
        /// nothing except p, and the lookup stays open.
        /// </summary>
        private void dgvLIST_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clear p before the column check, so that a double-click outside columns 0 to 2
            // leaves p as the empty string rather than the key from an earlier pick.
            p = "";
            // Only the first three columns count as a pick. A double-click on column 3 or later
            // skips the whole block: nothing is passed, Owner is not touched, and the form stays
            // open with p empty. For example, with CurrentCell.ColumnIndex 4 the condition is
            // false for all three tests.
            if (dgvLIST.CurrentCell.ColumnIndex == 0 || dgvLIST.CurrentCell.ColumnIndex == 1 || dgvLIST.CurrentCell.ColumnIndex == 2)
            {
                // The row comes from CurrentRow, while the key on the next line always comes from
                // column 0. So a double-click on column 1 or 2 of a row yields the same key as a
                // double-click on column 0 of that row.
                int r = dgvLIST.CurrentRow.Index;
                // The cell value is turned into text whatever its type, so every Pass method below
                // receives a string. For example, a cell holding the integer 105 gives p = "105".
                // The grid is expected to hold the record's key in its first column.
                p = dgvLIST.Rows[r].Cells[0].Value.ToString();



                // Dispatch on helptext. Each test is an ordinary C# string ==, which compares
                // ordinally and is case-sensitive, so the text must match the literal exactly,
                // spacing and brackets included. The tests are separate ifs, not else-if, and
                // Close() does not leave the method, so every later condition is still checked.
                // All the literals in this chain differ, so one double-click runs at most one
                // branch.
                if (helptext == "TH Vehicle Profile(Other)")
                {
                    // Branch pattern used throughout: pass the key to the target form, set
                    // Owner.Enabled back to true, focus a control on the target, then Close().
                    // Owner is re-enabled before Close(), so that the owner window can be
                    // activated again when this form disappears.
                    oUTWARDTRIPHISTORY_OTHER_.PassVehicleNo(p);
                    Owner.Enabled = true;
                    oUTWARDTRIPHISTORY_OTHER_.txtVEHICLENO.Focus();
                    Close();
                }
                // Same target form as the branch above. This branch passes a trip number through
                // PassTripNo and puts the cursor on dateTrip instead of txtVEHICLENO.
                if (helptext == "Trip History Profile(Other)")
                {
                    oUTWARDTRIPHISTORY_OTHER_.PassTripNo(p);
                    Owner.Enabled = true;
                    oUTWARDTRIPHISTORY_OTHER_.dateTrip.Focus();
                    Close();
                }

                // The "Bilty One" and "Bilty Two" literals are told apart only by their suffix.
                // Each sends the key to its own form's PassBillNo and focuses that form's
                // dateBill.
                if (helptext == "Inward Trip History Profile(Bilty One)")
                {
                    bILTYTOINWARDONE.PassBillNo(p);
                    Owner.Enabled = true;
                    bILTYTOINWARDONE.dateBill.Focus();
                    Close();
                }
                if (helptext == "Inward Trip History Profile(Bilty Two)")
                {
                    bILTYTOINWARDTWO.PassBillNo(p);
                    Owner.Enabled = true;
                    bILTYTOINWARDTWO.dateBill.Focus();
                    Close();
                }
                // This is the plain "Inward Trip History Profile" text with no suffix. Because ==
                // needs an exact match, it does not catch the two "(Bilty …)" texts above, which
                // contain it as a prefix.
                if (helptext == "Inward Trip History Profile")
                {
                    iNWARDTRIPHISTORY.PassTripNo(p);
                    Owner.Enabled = true;
                    iNWARDTRIPHISTORY.txtINVOICENO.Focus();
                    Close();
                }
                // The key goes to pARTYMASTER.PassPartyId, and the cursor lands on txtPARTYNAME.
                if (helptext == "From Party Profile")
                {
                    pARTYMASTER.PassPartyId(p);
                    Owner.Enabled = true;
                    pARTYMASTER.txtPARTYNAME.Focus();
                    Close();
                }
                // Three more branches feed oUTWARDTRIPHISTORY_OTHER_, each through a different
                // Pass method. After each one, the cursor lands on the box matching the value
                // passed: txtVEHPROID, txtFROMPARTYID or txtTOPARTYID.
                if (helptext == "TH Vehicle Provider Profile(Other)")
                {
                    oUTWARDTRIPHISTORY_OTHER_.PassVehcileProviderId(p);
                    Owner.Enabled = true;
                    oUTWARDTRIPHISTORY_OTHER_.txtVEHPROID.Focus();
                    Close();
                }
                // The only branch without a Focus call. oTHFREEREPORT receives the key and Owner
                // is re-enabled, but focus is left to wherever activation goes when this form
                // closes.
                if (helptext == "TH Free Vehicle Provider Profile")
                {
                    oTHFREEREPORT.PassVehcileProviderId(p);
                    Owner.Enabled = true;
                    Close();
                }
                if (helptext == "TH From Party Profile(Other)")
                {
                    oUTWARDTRIPHISTORY_OTHER_.PassFromPartyId(p);
                    Owner.Enabled = true;
                    oUTWARDTRIPHISTORY_OTHER_.txtFROMPARTYID.Focus();
                    Close();
                }
                if (helptext == "TH To Party Profile(Other)")
                {
                    oUTWARDTRIPHISTORY_OTHER_.PassToPartyId(p);
                    Owner.Enabled = true;
                    oUTWARDTRIPHISTORY_OTHER_.txtTOPARTYID.Focus();
                    Close();
                }
                // The billing branches come in One/Two pairs that call the same Pass method on
                // bILTYTOBILLONE or bILTYTOBILLTWO. The suffix in helptext is the only thing that
                // selects the form.
                if (helptext == "Billing History Profile(One)")
                {
                    bILTYTOBILLONE.PassBillNo(p);
                    Owner.Enabled = true;
                    bILTYTOBILLONE.dateBill.Focus();
                    Close();
                }
                if (helptext == "Billing History Profile(Two)")
                {
                    bILTYTOBILLTWO.PassBillNo(p);
                    Owner.Enabled = true;
                    bILTYTOBILLTWO.dateBill.Focus();
                    Close();
                }
                // "Billing(MH)" texts go to mACHINEHIRINGBILL. This history pick focuses dateBill,
                // and the bank pick at the later "Billing(MH) Bank Profile" branch focuses
                // txtSETTREMARK.
                if (helptext == "Billing(MH) History Profile")
                {
                    mACHINEHIRINGBILL.PassBillNo(p);
                    Owner.Enabled = true;
                    mACHINEHIRINGBILL.dateBill.Focus();
                    Close();
                }
                // Vehicle picks for billing focus txtMATERIAL on the chosen form, not a vehicle
                // box.
                if (helptext == "Billing Vehicle Profile(One)")
                {
                    bILTYTOBILLONE.PassVehicleNo(p);
                    Owner.Enabled = true;
                    bILTYTOBILLONE.txtMATERIAL.Focus();
                    Close();
                }
                if (helptext == "Billing Vehicle Profile(Two)")
                {
                    bILTYTOBILLTWO.PassVehicleNo(p);
                    Owner.Enabled = true;
                    bILTYTOBILLTWO.txtMATERIAL.Focus();
                    Close();
                }
                // In billing, the From Party pick focuses txtBILLTONAME and the To Party pick
                // focuses txtSOURCENAME, on form One or Two according to the suffix.
                if (helptext == "Billing From Party Profile(One)")
                {
                    bILTYTOBILLONE.PassFromPartyId(p);
                    Owner.Enabled = true;
                    bILTYTOBILLONE.txtBILLTONAME.Focus();
                    Close();
                }
                if (helptext == "Billing From Party Profile(Two)")
                {
                    bILTYTOBILLTWO.PassFromPartyId(p);
                    Owner.Enabled = true;
                    bILTYTOBILLTWO.txtBILLTONAME.Focus();
                    Close();
                }
                if (helptext == "Billing To Party Profile(One)")
                {
                    bILTYTOBILLONE.PassToPartyId(p);
                    Owner.Enabled = true;
                    bILTYTOBILLONE.txtSOURCENAME.Focus();
                    Close();
                }
                if (helptext == "Billing To Party Profile(Two)")
                {
                    bILTYTOBILLTWO.PassToPartyId(p);
                    Owner.Enabled = true;
                    bILTYTOBILLTWO.txtSOURCENAME.Focus();
                    Close();
                }
                // Bank picks for billing pass the key through PassBankCode and focus txtSETTREMARK
                // on the chosen form.
                if (helptext == "Billing Bank Profile(One)")
                {
                    bILTYTOBILLONE.PassBankCode(p);
                    Owner.Enabled = true;
                    bILTYTOBILLONE.txtSETTREMARK.Focus();
                    Close();
                }
                if (helptext == "Billing Bank Profile(Two)")
                {
                    bILTYTOBILLTWO.PassBankCode(p);
                    Owner.Enabled = true;
                    bILTYTOBILLTWO.txtSETTREMARK.Focus();
                    Close();
                }
                if (helptext == "Billing(MH) Bank Profile")
                {
                    mACHINEHIRINGBILL.PassBankCode(p);
                    Owner.Enabled = true;
                    mACHINEHIRINGBILL.txtSETTREMARK.Focus();
                    Close();
                }
                // The inward bilty bank pick goes to iNWARDBILTYFORMONE. The same form also
                // receives a reference later, under "Inward Bilty Profile One".
                if (helptext == "Inward Bilty Bank Profile")
                {
                    iNWARDBILTYFORMONE.PassBankCode(p);
                    Owner.Enabled = true;
                    iNWARDBILTYFORMONE.txtSETTREMARK.Focus();
                    Close();
                }

                // AR texts use upper-case "(ONE)" and "(TWO)", unlike the "(One)" and "(Two)" of
                // the billing texts. With case-sensitive ==, helptext must use the same case.
                if (helptext == "AR Receipt Profile(ONE)")
                {
                    rECEIPTVOUCHERONE.PassARReceiptNo(p);
                    Owner.Enabled = true;
                    rECEIPTVOUCHERONE.dateARRECEIPT.Focus();
                    Close();
                }
                if (helptext == "AR Party Profile(ONE)")
                {
                    rECEIPTVOUCHERONE.PassPartyCode(p);
                    Owner.Enabled = true;
                    rECEIPTVOUCHERONE.txtPVNAME.Focus();
                    Close();
                }
                // On form ONE, the AR bank pick focuses txtSETTREMARK. The matching TWO branch
                // below focuses txtREMARK instead.
                if (helptext == "AR Bank Profile(ONE)")
                {
                    rECEIPTVOUCHERONE.PassBankCode(p);
                    Owner.Enabled = true;
                    rECEIPTVOUCHERONE.txtSETTREMARK.Focus();
                    Close();
                }
                if (helptext == "AR Receipt Profile(TWO)")
                {
                    rECEIPTVOUCHERTWO.PassARReceiptNo(p);
                    Owner.Enabled = true;
                    rECEIPTVOUCHERTWO.dateARRECEIPT.Focus();
                    Close();
                }
                if (helptext == "AR Party Profile(TWO)")
                {
                    rECEIPTVOUCHERTWO.PassPartyCode(p);
                    Owner.Enabled = true;
                    rECEIPTVOUCHERTWO.txtPVNAME.Focus();
                    Close();
                }
                // SelectAll() runs before Focus(), so the remark box already has all its text
                // selected when it gets the cursor. The first keystroke then replaces the old
                // remark instead of adding to it.
                if (helptext == "AR Bank Profile(TWO)")
                {
                    rECEIPTVOUCHERTWO.PassBankCode(p);
                    Owner.Enabled = true;
                    rECEIPTVOUCHERTWO.txtREMARK.SelectAll();
                    rECEIPTVOUCHERTWO.txtREMARK.Focus();
                    Close();
                }
                // The AS texts repeat the AR layout for pAYMENTVOUCHERONE and pAYMENTVOUCHERTWO:
                // payment number to a date box, party code to txtPVNAME, bank code to a remark
                // box.
                if (helptext == "AS Payment Profile(ONE)")
                {
                    pAYMENTVOUCHERONE.PassASPaymentNo(p);
                    Owner.Enabled = true;
                    pAYMENTVOUCHERONE.dateASPAYMENT.Focus();
                    Close();
                }
                if (helptext == "AS Party Profile(ONE)")
                {
                    pAYMENTVOUCHERONE.PassPartyCode(p);
                    Owner.Enabled = true;
                    pAYMENTVOUCHERONE.txtPVNAME.Focus();
                    Close();
                }
                if (helptext == "AS Bank Profile(ONE)")
                {
                    pAYMENTVOUCHERONE.PassBankCode(p);
                    Owner.Enabled = true;
                    pAYMENTVOUCHERONE.txtSETTREMARK.Focus();
                    Close();
                }
                if (helptext == "AS Payment Profile(TWO)")
                {
                    pAYMENTVOUCHERTWO.PassASPaymentNo(p);
                    Owner.Enabled = true;
                    pAYMENTVOUCHERTWO.dateASPAYMENT.Focus();
                    Close();
                }
                if (helptext == "AS Party Profile(TWO)")
                {
                    pAYMENTVOUCHERTWO.PassPartyCode(p);
                    Owner.Enabled = true;
                    pAYMENTVOUCHERTWO.txtPVNAME.Focus();
                    Close();
                }
                // As in the AR TWO bank branch, the remark text is selected before focusing, so
                // typing overwrites it.
                if (helptext == "AS Bank Profile(TWO)")
                {
                    pAYMENTVOUCHERTWO.PassBankCode(p);
                    Owner.Enabled = true;
                    pAYMENTVOUCHERTWO.txtREMARK.SelectAll();
                    pAYMENTVOUCHERTWO.txtREMARK.Focus();
                    Close();
                }
                // Journal numbers go to form One or Two by suffix, and both focus dateJOURNAL.
                if (helptext == "Journal Voucher Profile(One)")
                {
                    jOURNALVOUCHERENTRYONE.PassJournalNo(p);
                    Owner.Enabled = true;
                    jOURNALVOUCHERENTRYONE.dateJOURNAL.Focus();
                    Close();
                }
                if (helptext == "Journal Voucher Profile(Two)")
                {
                    jOURNALVOUCHERENTRYTWO.PassJournalNo(p);
                    Owner.Enabled = true;
                    jOURNALVOUCHERENTRYTWO.dateJOURNAL.Focus();
                    Close();
                }
                // Only form Two has a bank-pick text in this chain; it focuses txtREMARK.
                if (helptext == "JV Bank Profile(Two)")
                {
                    jOURNALVOUCHERENTRYTWO.PassBankCode(p);
                    Owner.Enabled = true;
                    jOURNALVOUCHERENTRYTWO.txtREMARK.Focus();
                    Close();
                }
                // gENERALENTRY receives the pick as a particular reference, and the cursor moves
                // to txtINVOICENO.
                if (helptext == "General Profile")
                {
                    gENERALENTRY.PassParticularReference(p);
                    Owner.Enabled = true;
                    gENERALENTRY.txtINVOICENO.Focus();
                    Close();
                }
                // Three helptext values share one branch: whether the grid listed vehicles,
                // vehicle providers or routes, the key goes through the same PassFromCode. For
                // example, helptext "OTHD From Trip Profile(ROUTE)" with key "R3" calls
                // oUTWARDTRIPHISTORYDETAIL.PassFromCode("R3").
                if (helptext == "OTHD From Trip Profile(VEHICLE)" || helptext == "OTHD From Trip Profile(VEHICLE PROVIDER)" || helptext == "OTHD From Trip Profile(ROUTE)")
                {
                    oUTWARDTRIPHISTORYDETAIL.PassFromCode(p);
                    Owner.Enabled = true;
                    oUTWARDTRIPHISTORYDETAIL.dateFROM.Focus();
                    Close();
                }
                // The To branch also focuses dateFROM, not a To control, so after either pick the
                // cursor sits on the start date.
                if (helptext == "OTHD To Trip Profile(VEHICLE)" || helptext == "OTHD To Trip Profile(VEHICLE PROVIDER)" || helptext == "OTHD To Trip Profile(ROUTE)")
                {
                    oUTWARDTRIPHISTORYDETAIL.PassToCode(p);
                    Owner.Enabled = true;
                    oUTWARDTRIPHISTORYDETAIL.dateFROM.Focus();
                    Close();
                }
                // These branches repeat the OTHD pair for tRIPHISTORYDETAIL. Again, all three list
                // kinds share PassFromCode or PassToCode, and both focus dateFROM.
                if (helptext == "THD From Trip Profile(VEHICLE)" || helptext == "THD From Trip Profile(VEHICLE PROVIDER)" || helptext == "THD From Trip Profile(ROUTE)")
                {
                    tRIPHISTORYDETAIL.PassFromCode(p);
                    Owner.Enabled = true;
                    tRIPHISTORYDETAIL.dateFROM.Focus();
                    Close();
                }
                if (helptext == "THD To Trip Profile(VEHICLE)" || helptext == "THD To Trip Profile(VEHICLE PROVIDER)" || helptext == "THD To Trip Profile(ROUTE)")
                {
                    tRIPHISTORYDETAIL.PassToCode(p);
                    Owner.Enabled = true;
                    tRIPHISTORYDETAIL.dateFROM.Focus();
                    Close();
                }
                // The VO pick fills the owner through PassVOwner and moves to txtFVNO. The VD From
                // and To picks below both focus btnOK, so Enter can confirm straight away.
                if (helptext == "VO From Vehicle Profile")
                {
                    vEHICLEDETAIL.PassVOwner(p);
                    Owner.Enabled = true;
                    vEHICLEDETAIL.txtFVNO.Focus();
                    Close();
                }
                if (helptext == "VD From Vehicle Profile")
                {
                    vEHICLEDETAIL.PassFromCode(p);
                    Owner.Enabled = true;
                    vEHICLEDETAIL.btnOK.Focus();
                    Close();
                }
                if (helptext == "VD To Vehicle Profile")
                {
                    vEHICLEDETAIL.PassToCode(p);
                    Owner.Enabled = true;
                    vEHICLEDETAIL.btnOK.Focus();
                    Close();
                }
                // OTHS texts target tHSFORMONE. The Vehicle Provider texts use PassFromVP and
                // PassToVP, and every pick in this group focuses dateFROM.
                if (helptext == "OTHS From Trip Profile Vehicle Provider")
                {
                    tHSFORMONE.PassFromVP(p);
                    Owner.Enabled = true;
                    tHSFORMONE.dateFROM.Focus();
                    Close();
                }
                if (helptext == "OTHS To Trip Profile Vehicle Provider")
                {
                    tHSFORMONE.PassToVP(p);
                    Owner.Enabled = true;
                    tHSFORMONE.dateFROM.Focus();
                    Close();
                }
                // Vehicle picks use PassFromVNo and PassToVNo.
                if (helptext == "OTHS From Trip Profile Vehicle")
                {
                    tHSFORMONE.PassFromVNo(p);
                    Owner.Enabled = true;
                    tHSFORMONE.dateFROM.Focus();
                    Close();
                }
                if (helptext == "OTHS To Trip Profile Vehicle")
                {
                    tHSFORMONE.PassToVNo(p);
                    Owner.Enabled = true;
                    tHSFORMONE.dateFROM.Focus();
                    Close();
                }
                // Location picks use the same PassFromVNo and PassToVNo as the vehicle picks
                // above, so tHSFORMONE gets a location key through its vehicle-number methods.
                if (helptext == "OTHS From Trip Profile Location")
                {
                    tHSFORMONE.PassFromVNo(p);
                    Owner.Enabled = true;
                    tHSFORMONE.dateFROM.Focus();
                    Close();
                }
                if (helptext == "OTHS To Trip Profile Location")
                {
                    tHSFORMONE.PassToVNo(p);
                    Owner.Enabled = true;
                    tHSFORMONE.dateFROM.Focus();
                    Close();
                }
                // "THS" without the leading O reaches the same tHSFORMONE.PassFromVP call as the
                // OTHS branch above. The two texts differ, so only one of them runs on a given
                // click.
                if (helptext == "THS From Trip Profile Vehicle Provider")
                {
                    tHSFORMONE.PassFromVP(p);
                    Owner.Enabled = true;
                    tHSFORMONE.dateFROM.Focus();
                    Close();
                }
                // Numbered THS texts pick the matching form: "(Two)" goes to tHSFORMTWO, "(Three)"
                // to tHSFORMTHREE, and so on up to tHSFORMFIVE. Every one focuses dateFROM.
                if (helptext == "THS From(Two) Trip Profile Vehicle Provider")
                {
                    tHSFORMTWO.PassFromVP(p);
                    Owner.Enabled = true;
                    tHSFORMTWO.dateFROM.Focus();
                    Close();
                }
                if (helptext == "THS From(Three) Trip Profile Vehicle Provider")
                {
                    tHSFORMTHREE.PassFromVP(p);
                    Owner.Enabled = true;
                    tHSFORMTHREE.dateFROM.Focus();
                    Close();
                }
                if (helptext == "THS From(Four) Trip Profile Vehicle Provider")
                {
                    tHSFORMFOUR.PassFromVP(p);
                    Owner.Enabled = true;
                    tHSFORMFOUR.dateFROM.Focus();
                    Close();
                }
                if (helptext == "THS From(Five) Trip Profile Vehicle Provider")
                {
                    tHSFORMFIVE.PassFromVP(p);
                    Owner.Enabled = true;
                    tHSFORMFIVE.dateFROM.Focus();
                    Close();
                }
                // The "(Other)" suffix sends the pick to tRIPHISTORYSUMMARYOTHER instead of a
                // numbered form.
                if (helptext == "THS From Trip Profile Vehicle Provider(Other)")
                {
                    tRIPHISTORYSUMMARYOTHER.PassFromVP(p);
                    Owner.Enabled = true;
                    tRIPHISTORYSUMMARYOTHER.dateFROM.Focus();
                    Close();
                }
                // The To Vehicle Provider block mirrors the From block above: PassToVP on the form
                // selected by the number in the text.
                if (helptext == "THS To Trip Profile Vehicle Provider")
                {
                    tHSFORMONE.PassToVP(p);
                    Owner.Enabled = true;
                    tHSFORMONE.dateFROM.Focus();
                    Close();
                }
                if (helptext == "THS To(Two) Trip Profile Vehicle Provider")
                {
                    tHSFORMTWO.PassToVP(p);
                    Owner.Enabled = true;
                    tHSFORMTWO.dateFROM.Focus();
                    Close();
                }
                if (helptext == "THS To(Three) Trip Profile Vehicle Provider")
                {
                    tHSFORMTHREE.PassToVP(p);
                    Owner.Enabled = true;
                    tHSFORMTHREE.dateFROM.Focus();
                    Close();
                }
                if (helptext == "THS To(Four) Trip Profile Vehicle Provider")
                {
                    tHSFORMFOUR.PassToVP(p);
                    Owner.Enabled = true;
                    tHSFORMFOUR.dateFROM.Focus();
                    Close();
                }
                if (helptext == "THS To(Five) Trip Profile Vehicle Provider")
                {
                    tHSFORMFIVE.PassToVP(p);
                    Owner.Enabled = true;
                    tHSFORMFIVE.dateFROM.Focus();
                    Close();
                }
                if (helptext == "THS To Trip Profile Vehicle Provider(Other)")
                {
                    tRIPHISTORYSUMMARYOTHER.PassToVP(p);
                    Owner.Enabled = true;
                    tRIPHISTORYSUMMARYOTHER.dateFROM.Focus();
                    Close();
                }
                // The THS vehicle texts call PassFromVNo and PassToVNo on the numbered form.
                if (helptext == "THS From Trip Profile Vehicle")
                {
                    tHSFORMONE.PassFromVNo(p);
                    Owner.Enabled = true;
                    tHSFORMONE.dateFROM.Focus();
                    Close();
                }
                if (helptext == "THS From(Two) Trip Profile Vehicle")
                {
                    tHSFORMTWO.PassFromVNo(p);
                    Owner.Enabled = true;
                    tHSFORMTWO.dateFROM.Focus();
                    Close();
                }
                if (helptext == "THS From(Three) Trip Profile Vehicle")
                {
                    tHSFORMTHREE.PassFromVNo(p);
                    Owner.Enabled = true;
                    tHSFORMTHREE.dateFROM.Focus();
                    Close();
                }
                if (helptext == "THS From(Four) Trip Profile Vehicle")
                {
                    tHSFORMFOUR.PassFromVNo(p);
                    Owner.Enabled = true;
                    tHSFORMFOUR.dateFROM.Focus();
                    Close();
                }
                if (helptext == "THS From(Five) Trip Profile Vehicle")
                {
                    tHSFORMFIVE.PassFromVNo(p);
                    Owner.Enabled = true;
                    tHSFORMFIVE.dateFROM.Focus();
                    Close();
                }
                if (helptext == "THS From Trip Profile Vehicle(Other)")
                {
                    tRIPHISTORYSUMMARYOTHER.PassFromVNo(p);
                    Owner.Enabled = true;
                    tRIPHISTORYSUMMARYOTHER.dateFROM.Focus();
                    Close();
                }
                if (helptext == "THS To Trip Profile Vehicle")
                {
                    tHSFORMONE.PassToVNo(p);
                    Owner.Enabled = true;
                    tHSFORMONE.dateFROM.Focus();
                    Close();
                }
                if (helptext == "THS To(Two) Trip Profile Vehicle")
                {
                    tHSFORMTWO.PassToVNo(p);
                    Owner.Enabled = true;
                    tHSFORMTWO.dateFROM.Focus();
                    Close();
                }
                if (helptext == "THS To(Three) Trip Profile Vehicle")
                {
                    tHSFORMTHREE.PassToVNo(p);
                    Owner.Enabled = true;
                    tHSFORMTHREE.dateFROM.Focus();
                    Close();
                }
                if (helptext == "THS To(Four) Trip Profile Vehicle")
                {
                    tHSFORMFOUR.PassToVNo(p);
                    Owner.Enabled = true;
                    tHSFORMFOUR.dateFROM.Focus();
                    Close();
                }
                // The To Vehicle "(Other)" pick goes to tRIPHISTORYSUMMARYOTHER.PassToVNo and,
                // like the rest of the summary picks, focuses dateFROM.
                if (helptext == "THS To Trip Profile Vehicle(Other)")
                {
                    tRIPHISTORYSUMMARYOTHER.PassToVNo(p);
                    Owner.Enabled = true;
                    tRIPHISTORYSUMMARYOTHER.dateFROM.Focus();
                    Close();
                }
                // THS location texts reuse PassFromVNo and PassToVNo, as the OTHS location texts
                // do. For a given form, a location key and a vehicle key arrive through the same
                // method.
                if (helptext == "THS From Trip Profile Location")
                {
                    tHSFORMONE.PassFromVNo(p);
                    Owner.Enabled = true;
                    tHSFORMONE.dateFROM.Focus();
                    Close();
                }
                if (helptext == "THS From(Two) Trip Profile Location")
                {
                    tHSFORMTWO.PassFromVNo(p);
                    Owner.Enabled = true;
                    tHSFORMTWO.dateFROM.Focus();
                    Close();
                }
                if (helptext == "THS From(Three) Trip Profile Location")
                {
                    tHSFORMTHREE.PassFromVNo(p);
                    Owner.Enabled = true;
                    tHSFORMTHREE.dateFROM.Focus();
                    Close();
                }
                if (helptext == "THS From(Four) Trip Profile Location")
                {
                    tHSFORMFOUR.PassFromVNo(p);
                    Owner.Enabled = true;
                    tHSFORMFOUR.dateFROM.Focus();
                    Close();
                }
                if (helptext == "THS From(Five) Trip Profile Location")
                {
                    tHSFORMFIVE.PassFromVNo(p);
                    Owner.Enabled = true;
                    tHSFORMFIVE.dateFROM.Focus();
                    Close();
                }
                if (helptext == "THS From Trip Profile Location(Other)")
                {
                    tRIPHISTORYSUMMARYOTHER.PassFromVNo(p);
                    Owner.Enabled = true;
                    tRIPHISTORYSUMMARYOTHER.dateFROM.Focus();
                    Close();
                }
                if (helptext == "THS To Trip Profile Location")
                {
                    tHSFORMONE.PassToVNo(p);
                    Owner.Enabled = true;
                    tHSFORMONE.dateFROM.Focus();
                    Close();
                }
                if (helptext == "THS To(Two) Trip Profile Location")
                {
                    tHSFORMTWO.PassToVNo(p);
                    Owner.Enabled = true;
                    tHSFORMTWO.dateFROM.Focus();
                    Close();
                }
                if (helptext == "THS To(Three) Trip Profile Location")
                {
                    tHSFORMTHREE.PassToVNo(p);
                    Owner.Enabled = true;
                    tHSFORMTHREE.dateFROM.Focus();
                    Close();
                }
                if (helptext == "THS To(Four) Trip Profile Location")
                {
                    tHSFORMFOUR.PassToVNo(p);
                    Owner.Enabled = true;
                    tHSFORMFOUR.dateFROM.Focus();
                    Close();
                }
                // The last THS location branch passes the key to
                // tRIPHISTORYSUMMARYOTHER.PassToVNo.
                if (helptext == "THS To Trip Profile Location(Other)")
                {
                    tRIPHISTORYSUMMARYOTHER.PassToVNo(p);
                    Owner.Enabled = true;
                    tRIPHISTORYSUMMARYOTHER.dateFROM.Focus();
                    Close();
                }
                // ITHS texts target iNWARDTRIPHISTORYSUMMARY through the four VP and VNo methods,
                // each focusing dateFROM.
                if (helptext == "ITHS From Trip Profile Vehicle Provider")
                {
                    iNWARDTRIPHISTORYSUMMARY.PassFromVP(p);
                    Owner.Enabled = true;
                    iNWARDTRIPHISTORYSUMMARY.dateFROM.Focus();
                    Close();
                }
                if (helptext == "ITHS To Trip Profile Vehicle Provider")
                {
                    iNWARDTRIPHISTORYSUMMARY.PassToVP(p);
                    Owner.Enabled = true;
                    iNWARDTRIPHISTORYSUMMARY.dateFROM.Focus();
                    Close();
                }
                if (helptext == "ITHS From Trip Profile Vehicle")
                {
                    iNWARDTRIPHISTORYSUMMARY.PassFromVNo(p);
                    Owner.Enabled = true;
                    iNWARDTRIPHISTORYSUMMARY.dateFROM.Focus();
                    Close();
                }
                if (helptext == "ITHS To Trip Profile Vehicle")
                {
                    iNWARDTRIPHISTORYSUMMARY.PassToVNo(p);
                    Owner.Enabled = true;
                    iNWARDTRIPHISTORYSUMMARY.dateFROM.Focus();
                    Close();
                }
                // The maintenance texts come in One/Two sets, one call per kind of key. The
                // maintenance number focuses dateMaintenance. Vehicle number, provider and labour
                // picks focus txtVEHICLENO, txtVEHPROID and txtLABOURID. The bank pick focuses
                // txtSETTREMARK.
                if (helptext == "Vehicle Maintenance Profile(One)")
                {
                    vEHICLEMAINTENANCEONE.PassMaintenanceNo(p);
                    Owner.Enabled = true;
                    vEHICLEMAINTENANCEONE.dateMaintenance.Focus();
                    Close();
                }
                if (helptext == "Maintenance Vehicle No. Profile(One)")
                {
                    vEHICLEMAINTENANCEONE.PassVehicleNo(p);
                    Owner.Enabled = true;
                    vEHICLEMAINTENANCEONE.txtVEHICLENO.Focus();
                    Close();
                }
                if (helptext == "Maintenance Vehicle Provider Profile(One)")
                {
                    vEHICLEMAINTENANCEONE.PassVehcileProviderId(p);
                    Owner.Enabled = true;
                    vEHICLEMAINTENANCEONE.txtVEHPROID.Focus();
                    Close();
                }
                if (helptext == "Maintenance Vehicle Labour Profile(One)")
                {
                    vEHICLEMAINTENANCEONE.PassLabourId(p);
                    Owner.Enabled = true;
                    vEHICLEMAINTENANCEONE.txtLABOURID.Focus();
                    Close();
                }
                if (helptext == "VM Bank Profile(One)")
                {
                    vEHICLEMAINTENANCEONE.PassBankCode(p);
                    Owner.Enabled = true;
                    vEHICLEMAINTENANCEONE.txtSETTREMARK.Focus();
                    Close();
                }
                // This set repeats the One set for vEHICLEMAINTENANCETWO. Only the "(Two)" suffix
                // in helptext selects it.
                if (helptext == "Vehicle Maintenance Profile(Two)")
                {
                    vEHICLEMAINTENANCETWO.PassMaintenanceNo(p);
                    Owner.Enabled = true;
                    vEHICLEMAINTENANCETWO.dateMaintenance.Focus();
                    Close();
                }
                if (helptext == "Maintenance Vehicle No. Profile(Two)")
                {
                    vEHICLEMAINTENANCETWO.PassVehicleNo(p);
                    Owner.Enabled = true;
                    vEHICLEMAINTENANCETWO.txtVEHICLENO.Focus();
                    Close();
                }
                if (helptext == "Maintenance Vehicle Provider Profile(Two)")
                {
                    vEHICLEMAINTENANCETWO.PassVehcileProviderId(p);
                    Owner.Enabled = true;
                    vEHICLEMAINTENANCETWO.txtVEHPROID.Focus();
                    Close();
                }
                if (helptext == "Maintenance Vehicle Labour Profile(Two)")
                {
                    vEHICLEMAINTENANCETWO.PassLabourId(p);
                    Owner.Enabled = true;
                    vEHICLEMAINTENANCETWO.txtLABOURID.Focus();
                    Close();
                }
                if (helptext == "VM Bank Profile(Two)")
                {
                    vEHICLEMAINTENANCETWO.PassBankCode(p);
                    Owner.Enabled = true;
                    vEHICLEMAINTENANCETWO.txtSETTREMARK.Focus();
                    Close();
                }
                // The master-form picks each load one record by key into its own form and focus
                // that form's main entry control. For bANKMASTER that control is cmbBankName, a
                // combo box.
                if (helptext == "From Employee Profile")
                {
                    eMPLOYEEMASTER.PassEmployeeId(p);
                    Owner.Enabled = true;
                    eMPLOYEEMASTER.txtEMPLOYEE.Focus();
                    Close();
                }
                if (helptext == "From DayBook Profile")
                {
                    dAYBOOKHEADMASTER.PassDayBookId(p);
                    Owner.Enabled = true;
                    dAYBOOKHEADMASTER.txtDBHEAD.Focus();
                    Close();
                }
                if (helptext == "From Bank Profile")
                {
                    bANKMASTER.PassBankId(p);
                    Owner.Enabled = true;
                    bANKMASTER.cmbBankName.Focus();
                    Close();
                }

                // The daybook texts all go to dAYBOOKMANAGEMENT: the reference number to
                // dateREFERENCE, the party code to txtPVNAME, and the bank code to txtSETTREMARK.
                if (helptext == "DayBook Series Profile")
                {
                    dAYBOOKMANAGEMENT.PassReferenceNo(p);
                    Owner.Enabled = true;
                    dAYBOOKMANAGEMENT.dateREFERENCE.Focus();
                    Close();
                }
                if (helptext == "DayBook Party Profile")
                {
                    dAYBOOKMANAGEMENT.PassPartyCode(p);
                    Owner.Enabled = true;
                    dAYBOOKMANAGEMENT.txtPVNAME.Focus();
                    Close();
                }
                if (helptext == "DayBook Bank Profile")
                {
                    dAYBOOKMANAGEMENT.PassBankCode(p);
                    Owner.Enabled = true;
                    dAYBOOKMANAGEMENT.txtSETTREMARK.Focus();
                    Close();
                }

                // The bank pick for bANKOUTSTANDINGFORM moves on to txtPARTYID.
                if (helptext == "BankOutstanding Bank Profile")
                {
                    bANKOUTSTANDINGFORM.PassBankCode(p);
                    Owner.Enabled = true;
                    bANKOUTSTANDINGFORM.txtPARTYID.Focus();
                    Close();
                }

                // Purchase, inward-bilty and sale reference picks go through
                // PassParticularReference on the matching form. Each focuses either its
                // invoice-number box or its date control.
                if (helptext == "Purchase Profile One")
                {
                    pURCHASEENTRYONE.PassParticularReference(p);
                    Owner.Enabled = true;
                    pURCHASEENTRYONE.txtINVOICENO.Focus();
                    Close();
                }
                if (helptext == "Purchase Profile Two")
                {
                    pURCHASEENTRYTWO.PassParticularReference(p);
                    Owner.Enabled = true;
                    pURCHASEENTRYTWO.txtINVOICENO.Focus();
                    Close();
                }
                if (helptext == "Inward Bilty Profile One")
                {
                    iNWARDBILTYFORMONE.PassParticularReference(p);
                    Owner.Enabled = true;
                    iNWARDBILTYFORMONE.dateBilty.Focus();
                    Close();
                }
                if (helptext == "Sale Profile(One)")
                {
                    sALEENTRYONE.PassParticularReference(p);
                    Owner.Enabled = true;
                    sALEENTRYONE.txtINVOICENO.Focus();
                    Close();
                }
                if (helptext == "Sale Profile(Two)")
                {
                    sALEENTRYTWO.PassParticularReference(p);
                    Owner.Enabled = true;
                    sALEENTRYTWO.dateINVOICE.Focus();
                    Close();
                }
                // Credit and debit note reference picks focus dateINVOICE. The debit note
                // particular pick below uses PassParticularItem and moves to txtMRP.
                if (helptext == "Credit Note Profile")
                {
                    cREDITNOTEENTRY.PassParticularReference(p);
                    Owner.Enabled = true;
                    cREDITNOTEENTRY.dateINVOICE.Focus();
                    Close();
                }
                if (helptext == "Debit Note Profile")
                {
                    dEBITNOTEENTRY.PassParticularReference(p);
                    Owner.Enabled = true;
                    dEBITNOTEENTRY.dateINVOICE.Focus();
                    Close();
                }
                if (helptext == "Debit Note Particular Profile")
                {
                    dEBITNOTEENTRY.PassParticularItem(p);
                    Owner.Enabled = true;
                    dEBITNOTEENTRY.txtMRP.Focus();
                    Close();
                }
                // The PE texts all target pURCHASEENTRYONE. The supplier pick moves to txtREMARK,
                // the vehicle pick to txtPARTICULAR, and the particular-item pick to txtMRP.
                if (helptext == "PE Supplier Profile")
                {
                    pURCHASEENTRYONE.PassParticularSupp(p);
                    Owner.Enabled = true;
                    pURCHASEENTRYONE.txtREMARK.Focus();
                    Close();
                }
                if (helptext == "PE Vehicle Profile")
                {
                    pURCHASEENTRYONE.PassVehicleNo(p);
                    Owner.Enabled = true;
                    pURCHASEENTRYONE.txtPARTICULAR.Focus();
                    Close();
                }
                if (helptext == "PE Particular Profile")
                {
                    pURCHASEENTRYONE.PassParticularItem(p);
                    Owner.Enabled = true;
                    pURCHASEENTRYONE.txtMRP.Focus();
                    Close();
                }
                // The Issue texts repeat the PE layout for iSSUEINVOICEONE: reference to
                // dateINVOICE, supplier to txtREMARK, vehicle to txtPARTICULAR, item to txtMRP.
                if (helptext == "Issue Profile")
                {
                    iSSUEINVOICEONE.PassParticularReference(p);
                    Owner.Enabled = true;
                    iSSUEINVOICEONE.dateINVOICE.Focus();
                    Close();
                }
                if (helptext == "Issue Supplier Profile")
                {
                    iSSUEINVOICEONE.PassParticularSupp(p);
                    Owner.Enabled = true;
                    iSSUEINVOICEONE.txtREMARK.Focus();
                    Close();
                }
                if (helptext == "Issue Vehicle Profile")
                {
                    iSSUEINVOICEONE.PassVehicleNo(p);
                    Owner.Enabled = true;
                    iSSUEINVOICEONE.txtPARTICULAR.Focus();
                    Close();
                }
                if (helptext == "Issue Particular Profile")
                {
                    iSSUEINVOICEONE.PassParticularItem(p);
                    Owner.Enabled = true;
                    iSSUEINVOICEONE.txtMRP.Focus();
                    Close();
                }
                // "Issue Profile(Two)" passes only a reference to iSSUEINVOICETWO.
                if (helptext == "Issue Profile(Two)")
                {
                    iSSUEINVOICETWO.PassParticularReference(p);
                    Owner.Enabled = true;
                    iSSUEINVOICETWO.dateINVOICE.Focus();
                    Close();
                }
                // The party picks for iSSUEPURCHASEREPORT go through PassFromVP and PassToVP, and
                // its vehicle picks through PassFromVNo and PassToVNo. All four focus dateFROM.
                if (helptext == "Issue Purchase From Party")
                {
                    iSSUEPURCHASEREPORT.PassFromVP(p);
                    Owner.Enabled = true;
                    iSSUEPURCHASEREPORT.dateFROM.Focus();
                    Close();
                }
                if (helptext == "Issue Purchase To Party")
                {
                    iSSUEPURCHASEREPORT.PassToVP(p);
                    Owner.Enabled = true;
                    iSSUEPURCHASEREPORT.dateFROM.Focus();
                    Close();
                }
                if (helptext == "Issue Purchase From Profile Vehicle")
                {
                    iSSUEPURCHASEREPORT.PassFromVNo(p);
                    Owner.Enabled = true;
                    iSSUEPURCHASEREPORT.dateFROM.Focus();
                    Close();
                }
                if (helptext == "Issue Purchase To Profile Vehicle")
                {
                    iSSUEPURCHASEREPORT.PassToVNo(p);
                    Owner.Enabled = true;
                    iSSUEPURCHASEREPORT.dateFROM.Focus();
                    Close();
                }

                // Three texts feed bANKINTERTRANSFER. The series pick moves to dateREFERENCE, the
                // source bank to txtAMOUNT, and the destination bank to txtREMARK.
                if (helptext == "Bank Entry Series Profile")
                {
                    bANKINTERTRANSFER.PassReferenceNo(p);
                    Owner.Enabled = true;
                    bANKINTERTRANSFER.dateREFERENCE.Focus();
                    Close();
                }
                if (helptext == "From Bank Entry Profile")
                {
                    bANKINTERTRANSFER.PassFromBankCode(p);
                    Owner.Enabled = true;
                    bANKINTERTRANSFER.txtAMOUNT.Focus();
                    Close();
                }
                if (helptext == "To Bank Entry Profile")
                {
                    bANKINTERTRANSFER.PassToBankCode(p);
                    Owner.Enabled = true;
                    bANKINTERTRANSFER.txtREMARK.Focus();
                    Close();
                }

                // The party pick for pARTYLEDGER moves to dateFROM. The employee pick for
                // sALARYVOUCHER moves to cmbMonth.
                if (helptext == "PartyOutstanding Party Profile")
                {
                    pARTYLEDGER.PassPartyCode(p);
                    Owner.Enabled = true;
                    pARTYLEDGER.dateFROM.Focus();
                    Close();
                }
                if (helptext == "Employee Salary Voucher")
                {
                    sALARYVOUCHER.PassEmpCode(p);
                    Owner.Enabled = true;
                    sALARYVOUCHER.cmbMonth.Focus();
                    Close();
                }
                // Challan and supply-credit references go through PassParticularReference and
                // focus each form's own date control.
                if (helptext == "Challan Profile")
                {
                    cREATECHALLAN.PassParticularReference(p);
                    Owner.Enabled = true;
                    cREATECHALLAN.dateCHALLAN.Focus();
                    Close();
                }
                if (helptext == "Supply Credit Profile")
                {
                    sUPPLYCREDIT.PassParticularReference(p);
                    Owner.Enabled = true;
                    sUPPLYCREDIT.dateSUPPLYCREDIT.Focus();
                    Close();
                }
                // Each tyre text has its own Pass…Reference method on its own form. Apart from the
                // purchase pick, which focuses txtINVOICENO, they all focus dateREFERENCE.
                if (helptext == "Tyre Purchase Profile")
                {
                    tYREPURCHASEENTRY.PassTyrePurchaseReference(p);
                    Owner.Enabled = true;
                    tYREPURCHASEENTRY.txtINVOICENO.Focus();
                    Close();
                }
                if (helptext == "Tyre Exchange Profile")
                {
                    tYREEXCHANGE.PassTyreExchangeReference(p);
                    Owner.Enabled = true;
                    tYREEXCHANGE.dateREFERENCE.Focus();
                    Close();
                }
                if (helptext == "Tyre Scrap Profile")
                {
                    tYRESCRAP.PassTyreScrapReference(p);
                    Owner.Enabled = true;
                    tYRESCRAP.dateREFERENCE.Focus();
                    Close();
                }
                if (helptext == "Tyre Fitment Profile")
                {
                    tYREFITMENT.PassTyreFitmentReference(p);
                    Owner.Enabled = true;
                    tYREFITMENT.dateREFERENCE.Focus();
                    Close();
                }
                if (helptext == "Tyre Take Out Profile")
                {
                    tYRETAKEOUT.PassTyreTakeOutReference(p);
                    Owner.Enabled = true;
                    tYRETAKEOUT.dateREFERENCE.Focus();
                    Close();
                }
                if (helptext == "Tyre Maintenance Profile")
                {
                    tYREMAINTENANCE.PassTyreMaintenanceReference(p);
                    Owner.Enabled = true;
                    tYREMAINTENANCE.dateREFERENCE.Focus();
                    Close();
                }
                // The salary-sheet picks share PassEmpSalEntryReference but focus different
                // controls: cmbFROMMONTH on form One and dateSALARY on form Two.
                if (helptext == "Employee Salary Sheet Profile(One)")
                {
                    eMPLOYEESALARYENTRYONE.PassEmpSalEntryReference(p);
                    Owner.Enabled = true;
                    eMPLOYEESALARYENTRYONE.cmbFROMMONTH.Focus();
                    Close();
                }
                if (helptext == "Employee Salary Sheet Profile(Two)")
                {
                    eMPLOYEESALARYENTRYTWO.PassEmpSalEntryReference(p);
                    Owner.Enabled = true;
                    eMPLOYEESALARYENTRYTWO.dateSALARY.Focus();
                    Close();
                }
                // This is the last test in the chain. If helptext matched none of the literals,
                // nothing was passed and Close() never ran, so this form stays open with p holding
                // the picked key.
                if (helptext == "Consignment Note History Profile")
                {
                    cONSIGNMENTNOTEDETAIL.PassBillNo(p);
                    Owner.Enabled = true;
                    cONSIGNMENTNOTEDETAIL.dateBill.Focus();
                    Close();
                }
            }
        }
    }
}
