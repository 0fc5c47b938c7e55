/*
 * Opens the LOGIN form's child windows from menu items and toolbar buttons, keeping at most one
 * live window per form field. When the field is null or disposed, the handler builds a new form,
 * makes LOGIN its owner, passes it to OpenChildForm and then calls UpdateOpenFormsMenu; when the
 * window is still live, BringFormToFront raises it instead. Some screens first receive passuid,
 * pwd and gettype by calling their DATA method through a delPASSCP delegate. The bill, receipt and
 * payment handlers read PCSNP_DEFAULTFORM through the shared con, da and dsDEFFORM, keep the
 * chosen name in defformname, and open layout one or layout two. A button and a menu item that use
 * the same field always share one window.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.NetworkInformation;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Resources;
using System.Management;
using System.Windows.Forms;
using System.Speech.Synthesis;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class LOGIN : Form
    {
        private void bILLFORMATCONFIGURATIONToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Single-instance rule: the field is reused while its form is alive. Once the form is
            // disposed, the next click builds a new one instead of touching the dead instance.
            if (bILLFORMATCONFIG == null || bILLFORMATCONFIG.IsDisposed)
            {
                // Assigning the new form to the field before it is shown is what lets the next
                // click find it and take the raise path, rather than building a second copy.
                bILLFORMATCONFIG = new BILLFORMATCONFIG();
                // Owner is set before the window is opened, so from its first appearance it stays
                // above LOGIN and is minimized and closed along with it.
                bILLFORMATCONFIG.Owner = this;
                OpenChildForm(bILLFORMATCONFIG);
                // Runs after OpenChildForm so the newly opened window is included when the
                // open-forms menu is rebuilt.
                UpdateOpenFormsMenu();
            }
            else
            {
                // When the form is still alive, it is raised rather than duplicated.
                BringFormToFront(bILLFORMATCONFIG);
            }
        }

        /// <summary>
        /// Opens or raises TYREPURCHASESCRAPSTOCK with the same null-or-disposed test, and passes
        /// it no values.
        /// </summary>
        private void tYREPURCHASESCRAPSTOCKREPORTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // IsDisposed is checked as well as null because a closed window can leave the field
            // pointing at a disposed object, and a disposed form cannot be shown again.
            if (tYREPURCHASESCRAPSTOCK == null || tYREPURCHASESCRAPSTOCK.IsDisposed)
            {
                tYREPURCHASESCRAPSTOCK = new TYREPURCHASESCRAPSTOCK();
                tYREPURCHASESCRAPSTOCK.Owner = this;
                OpenChildForm(tYREPURCHASESCRAPSTOCK);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(tYREPURCHASESCRAPSTOCK);
            }
        }

        /// <summary>
        /// DELETERPURCHASEENTRYBULK is built with only its default constructor. Unlike CONSIGNMENT
        /// or the bill screens, it receives nothing through DATA.
        /// </summary>
        private void dELETEPURCHASEENTRYBULKToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dELETERPURCHASEENTRYBULK == null || dELETERPURCHASEENTRYBULK.IsDisposed)
            {
                dELETERPURCHASEENTRYBULK = new DELETERPURCHASEENTRYBULK();
                dELETERPURCHASEENTRYBULK.Owner = this;
                // OpenChildForm receives the form only after Owner is set, in the same order used
                // by every other handler in this class.
                OpenChildForm(dELETERPURCHASEENTRYBULK);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(dELETERPURCHASEENTRYBULK);
            }
        }

        /// <summary>
        /// TYREFITMENT and TYRETAKEOUT each have their own field, so both windows can be open
        /// together while each one stays single.
        /// </summary>
        private void tYREFITMENTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tYREFITMENT == null || tYREFITMENT.IsDisposed)
            {
                tYREFITMENT = new TYREFITMENT();
                tYREFITMENT.Owner = this;
                OpenChildForm(tYREFITMENT);
                // The open-forms menu is refreshed only when a window is created. Raising an
                // existing window leaves the menu as it was.
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(tYREFITMENT);
            }
        }

        /// <summary>
        /// Opens or raises TYRETAKEOUT. Its field is checked and replaced independently of every
        /// other field in this class.
        /// </summary>
        private void tYRETAKEOUTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tYRETAKEOUT == null || tYRETAKEOUT.IsDisposed)
            {
                tYRETAKEOUT = new TYRETAKEOUT();
                tYRETAKEOUT.Owner = this;
                OpenChildForm(tYRETAKEOUT);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(tYRETAKEOUT);
            }
        }

        /// <summary>
        /// Opens or raises VIEWEMPLOYEESALARY through its field, which no other handler shown here
        /// uses.
        /// </summary>
        private void vIEWEXPORTEMPLOYEESALARYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (vIEWEMPLOYEESALARY == null || vIEWEMPLOYEESALARY.IsDisposed)
            {
                vIEWEMPLOYEESALARY = new VIEWEMPLOYEESALARY();
                vIEWEMPLOYEESALARY.Owner = this;
                OpenChildForm(vIEWEMPLOYEESALARY);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(vIEWEMPLOYEESALARY);
            }
        }

        /// <summary>
        /// PAYMENTVOUCHERREPORT has a separate field from PAYMENTVOUCHERONE and PAYMENTVOUCHERTWO,
        /// so the report window and a payment voucher window never stand in for each other.
        /// </summary>
        private void pAYMENTVOUCHERREPORTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (pAYMENTVOUCHERREPORT == null || pAYMENTVOUCHERREPORT.IsDisposed)
            {
                pAYMENTVOUCHERREPORT = new PAYMENTVOUCHERREPORT();
                pAYMENTVOUCHERREPORT.Owner = this;
                OpenChildForm(pAYMENTVOUCHERREPORT);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(pAYMENTVOUCHERREPORT);
            }
        }

        private void cONSIGNMENTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (cONSIGNMENT == null || cONSIGNMENT.IsDisposed)
            {
                cONSIGNMENT = new CONSIGNMENT();
                // The consignment screen receives passuid, pwd and gettype through DATA before it
                // is owned and shown.
                delPASSCP consignmentpasscp = new delPASSCP(cONSIGNMENT.DATA);
                // The delegate is built and then called at once, so this amounts to one direct
                // call of cONSIGNMENT.DATA with passuid, pwd and gettype as they stand at this
                // click.
                consignmentpasscp(passuid, pwd, gettype);
                cONSIGNMENT.Owner = this;
                OpenChildForm(cONSIGNMENT);
                UpdateOpenFormsMenu();
            }
            else
            {
                // Raising a live CONSIGNMENT window does not call DATA again. A window that is
                // already open keeps the values it was given when it was created, even if passuid,
                // pwd or gettype have changed since.
                BringFormToFront(cONSIGNMENT);
            }
        }

        /// <summary>
        /// Clicking the picture box only runs CHECKVEHICLEBLINK. It opens no window and uses no
        /// form field.
        /// </summary>
        private void pbACTBLINKER_Click(object sender, EventArgs e)
        {
            CHECKVEHICLEBLINK();
        }

        private void cONSIGNMENTNOTEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // CONSIGNMENTNOTEDETAIL is opened without DATA, unlike CONSIGNMENT, so this handler
            // passes it none of passuid, pwd or gettype.
            if (cONSIGNMENTNOTEDETAIL == null || cONSIGNMENTNOTEDETAIL.IsDisposed)
            {
                cONSIGNMENTNOTEDETAIL = new CONSIGNMENTNOTEDETAIL();
                cONSIGNMENTNOTEDETAIL.Owner = this;
                OpenChildForm(cONSIGNMENTNOTEDETAIL);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(cONSIGNMENTNOTEDETAIL);
            }
        }

        /// <summary>
        /// VIEWPRINTCONSIGNMENT and VIEWPRINTCONSIGNMENTNOTE are kept in separate fields, so
        /// opening one never raises the other.
        /// </summary>
        private void vIEWPRINTCONSIGNMENTCHALLANToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (vIEWPRINTCONSIGNMENT == null || vIEWPRINTCONSIGNMENT.IsDisposed)
            {
                vIEWPRINTCONSIGNMENT = new VIEWPRINTCONSIGNMENT();
                vIEWPRINTCONSIGNMENT.Owner = this;
                OpenChildForm(vIEWPRINTCONSIGNMENT);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(vIEWPRINTCONSIGNMENT);
            }
        }

        private void vIEWPRINTCONSIGNMENTNOTEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens or raises VIEWPRINTCONSIGNMENTNOTE. Its field is replaced only after the
            // previous window is null or disposed.
            if (vIEWPRINTCONSIGNMENTNOTE == null || vIEWPRINTCONSIGNMENTNOTE.IsDisposed)
            {
                vIEWPRINTCONSIGNMENTNOTE = new VIEWPRINTCONSIGNMENTNOTE();
                vIEWPRINTCONSIGNMENTNOTE.Owner = this;
                OpenChildForm(vIEWPRINTCONSIGNMENTNOTE);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(vIEWPRINTCONSIGNMENTNOTE);
            }
        }

        /// <summary>
        /// RECEIPTVOUCHERREPORT is tracked apart from RECEIPTVOUCHERONE and RECEIPTVOUCHERTWO, and
        /// it is opened without any lookup in PCSNP_DEFAULTFORM.
        /// </summary>
        private void rECEIPTVOUCHERREPORTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (rECEIPTVOUCHERREPORT == null || rECEIPTVOUCHERREPORT.IsDisposed)
            {
                rECEIPTVOUCHERREPORT = new RECEIPTVOUCHERREPORT();
                rECEIPTVOUCHERREPORT.Owner = this;
                OpenChildForm(rECEIPTVOUCHERREPORT);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(rECEIPTVOUCHERREPORT);
            }
        }

        private void tRIPHISTORYINWARDToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (tRIPHISTORYINWARD == null || tRIPHISTORYINWARD.IsDisposed)
            {
                tRIPHISTORYINWARD = new TRIPHISTORYINWARD();
                // The inward trip history screen also gets passuid, pwd and gettype before it is
                // shown. Unlike most report screens here, it cannot rely on receiving them later.
                delPASSCP packageOutward = new delPASSCP(tRIPHISTORYINWARD.DATA);
                // packageOutward wraps tRIPHISTORYINWARD.DATA and is called exactly once, before
                // Owner is set and before OpenChildForm runs.
                packageOutward(passuid, pwd, gettype);
                tRIPHISTORYINWARD.Owner = this;
                OpenChildForm(tRIPHISTORYINWARD);
                UpdateOpenFormsMenu();
            }
            else
            {
                // As with CONSIGNMENT, raising the live window skips DATA, so the values passed at
                // creation stay in effect.
                BringFormToFront(tRIPHISTORYINWARD);
            }

        }

        /// <summary>
        /// Only Delete is stopped. Every other key, Backspace included, reaches the session combo
        /// box as usual.
        /// </summary>
        private void cmbSession_KeyDown(object sender, KeyEventArgs e)
        {
            // Marking Delete as handled stops that key from reaching the session combo box, so
            // Delete does nothing there.
            if (e.KeyCode == Keys.Delete)
            { e.Handled = true; }
        }

        /// <summary>
        /// DEFAULTFORM opens like any plain screen. This handler runs no query of its own against
        /// PCSNP_DEFAULTFORM.
        /// </summary>
        private void dEFAULTFORMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dEFAULTFORM == null || dEFAULTFORM.IsDisposed)
            {
                dEFAULTFORM = new DEFAULTFORM();
                dEFAULTFORM.Owner = this;
                OpenChildForm(dEFAULTFORM);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(dEFAULTFORM);
            }
        }

        #region BTN_CLICKFORALLFORM

        /// <summary>
        /// Buttons in this region follow the same open-or-raise rule as the menu items above.
        /// </summary>
        private void btnPRETRANTYPE_Click(object sender, EventArgs e)
        {

            // preTransactionType holds a PreTransactionType and follows the same null-or-disposed
            // rule as the menu handlers.
            if (preTransactionType == null || preTransactionType.IsDisposed)
            {
                preTransactionType = new PreTransactionType();
                preTransactionType.Owner = this;
                OpenChildForm(preTransactionType);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(preTransactionType);
            }
        }

        private void btnREFSETUP_Click(object sender, EventArgs e)
        {

            // btnREFSETUP opens TRANSACTIONTYPE, which is a different window and field from the
            // PreTransactionType that btnPRETRANTYPE opens.
            if (tRANSACTIONTYPE == null || tRANSACTIONTYPE.IsDisposed)
            {
                tRANSACTIONTYPE = new TRANSACTIONTYPE();
                tRANSACTIONTYPE.Owner = this;
                OpenChildForm(tRANSACTIONTYPE);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(tRANSACTIONTYPE);
            }
        }

        private void btnCAQUERY_Click(object sender, EventArgs e)
        {

            // Opens or raises CREATEALTERQUERY. It passes no values and runs no query here.
            if (cREATEALTERQUERY == null || cREATEALTERQUERY.IsDisposed)
            {
                cREATEALTERQUERY = new CREATEALTERQUERY();
                cREATEALTERQUERY.Owner = this;
                OpenChildForm(cREATEALTERQUERY);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(cREATEALTERQUERY);
            }
        }

        private void btnADDFORM_Click(object sender, EventArgs e)
        {

            // Opens or raises ADDFORM through its own field, in the usual order of owner, open and
            // menu refresh.
            if (aDDFORM == null || aDDFORM.IsDisposed)
            {
                aDDFORM = new ADDFORM();
                aDDFORM.Owner = this;
                OpenChildForm(aDDFORM);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(aDDFORM);
            }
        }

        private void btnDBHEADMASTER_Click(object sender, EventArgs e)
        {
            // Opens or raises DAYBOOKHEADMASTER. No menu handler shown here shares this field.
            if (dAYBOOKHEADMASTER == null || dAYBOOKHEADMASTER.IsDisposed)
            {
                dAYBOOKHEADMASTER = new DAYBOOKHEADMASTER();
                dAYBOOKHEADMASTER.Owner = this;
                OpenChildForm(dAYBOOKHEADMASTER);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(dAYBOOKHEADMASTER);
            }
        }

        private void btnGENERATEBILL_Click(object sender, EventArgs e)
        {
            try
            {
                // FormType is sent as a parameter rather than built into the SQL text, so the same
                // query string serves the bill, receipt and payment lookups.
                string qDEFFORM = "select FormName from PCSNP_DEFAULTFORM where FormType=@FormType";
                // The adapter and the dataset are fields, so every click replaces them. If Fill
                // finds the connection closed, it opens it and closes it again.
                da = new SqlDataAdapter(qDEFFORM, con);

                // AddWithValue infers the parameter type from the .NET string, so "OUTWARD BILL"
                // is sent as an nvarchar value.
                da.SelectCommand.Parameters.AddWithValue("@FormType", "OUTWARD BILL");
                dsDEFFORM = new DataSet();
                // The table name given to Fill is the key used to read the result back below. If
                // con was already open before the click, Fill leaves it open, and the finally
                // block is what closes it.
                da.Fill(dsDEFFORM, "PCSNP_DEFAULTFORM");
                // No row for this form type, or an empty FormName, falls back to layout one. More
                // than one row picks whichever the query returns first.
                if (dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows.Count > 0)
                {
                    // A NULL FormName reads as an empty string through ToString, which then fails
                    // the layout-two test just like a missing row.
                    defformname = dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows[0]["FormName"].ToString();
                }
                else
                {
                    // The fallback name is only compared against "BILTYTOBILLTWO". Example: an
                    // empty result sets "BILTYTOBILLONE", Equals returns false, and control
                    // reaches the layout-one branch.
                    defformname = "BILTYTOBILLONE";
                }

                // Only an exact, case-sensitive match on "BILTYTOBILLTWO" picks layout two. Any
                // other stored name, including different casing or spacing, opens layout one.
                if (defformname.Equals("BILTYTOBILLTWO"))
                {
                    // Inside the layout-two branch, the same single-instance test applies to the
                    // bILTYTOBILLTWO field alone.
                    if (bILTYTOBILLTWO == null || bILTYTOBILLTWO.IsDisposed)
                    {
                        bILTYTOBILLTWO = new BILTYTOBILLTWO();
                        // DATA is called through delPASSCP before the window is owned and shown,
                        // so the bill screen has passuid, pwd and gettype before it first appears.
                        delPASSCP biltybilltwopasscp = new delPASSCP(bILTYTOBILLTWO.DATA);
                        biltybilltwopasscp(passuid, pwd, gettype);
                        bILTYTOBILLTWO.Owner = this;
                        OpenChildForm(bILTYTOBILLTWO);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(bILTYTOBILLTWO);
                    }
                }
                else if (bILTYTOBILLONE == null || bILTYTOBILLONE.IsDisposed)
                {
                    // Reaching here means layout one was chosen and no live bILTYTOBILLONE exists.
                    // The else-if joins the layout choice and the single-instance test into one
                    // condition.
                    bILTYTOBILLONE = new BILTYTOBILLONE();
                    delPASSCP biltybillonepasscp = new delPASSCP(bILTYTOBILLONE.DATA);
                    biltybillonepasscp(passuid, pwd, gettype);
                    bILTYTOBILLONE.Owner = this;
                    OpenChildForm(bILTYTOBILLONE);
                    UpdateOpenFormsMenu();
                }
                else
                {
                    // Only the chosen layout's field is checked. A live window of the other layout
                    // is left alone, so if the stored default changes between clicks, both layouts
                    // can be open at once.
                    BringFormToFront(bILTYTOBILLONE);
                }
            }
            catch (SqlException SQE)
            {
                // The whole body is inside the try, so a failure while querying, constructing the
                // form or calling DATA ends the click with only the message shown.
                MessageBox.Show(SQE.Message);
            }
            catch (Exception SQE)
            {
                // The SqlException catch must stay before this one, because C# rejects a specific
                // catch placed after a catch that already covers it.
                MessageBox.Show(SQE.Message);
            }
            finally
            {
                // Runs on success and on failure, so the shared connection is never left open by
                // this handler. Closing a connection that is already closed does nothing.
                con.Close();
            }
        }

        private void gENERATEBILLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Same lookup and layout choice as btnGENERATEBILL_Click, so the menu item and the
                // button always open the same bill layout.
                string qDEFFORM = "select FormName from PCSNP_DEFAULTFORM where FormType=@FormType";
                // Each click builds a new adapter and a new dataset, so a result left in dsDEFFORM
                // by the receipt or payment lookup is never read here.
                da = new SqlDataAdapter(qDEFFORM, con);

                da.SelectCommand.Parameters.AddWithValue("@FormType", "OUTWARD BILL");
                dsDEFFORM = new DataSet();
                // The table name passed here must match the one used in the Rows lookups that
                // follow.
                da.Fill(dsDEFFORM, "PCSNP_DEFAULTFORM");
                if (dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows.Count > 0)
                {
                    // When more than one row exists, the first one returned decides the layout,
                    // exactly as in btnGENERATEBILL_Click.
                    defformname = dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows[0]["FormName"].ToString();
                }
                else
                {
                    defformname = "BILTYTOBILLONE";
                }

                // The comparison is an exact, case-sensitive match, so "biltytobilltwo" would
                // still open layout one.
                if (defformname.Equals("BILTYTOBILLTWO"))
                {
                    if (bILTYTOBILLTWO == null || bILTYTOBILLTWO.IsDisposed)
                    {
                        bILTYTOBILLTWO = new BILTYTOBILLTWO();
                        delPASSCP biltybilltwopasscp = new delPASSCP(bILTYTOBILLTWO.DATA);
                        // bILTYTOBILLTWO receives passuid, pwd and gettype before Owner is set and
                        // before it is shown.
                        biltybilltwopasscp(passuid, pwd, gettype);
                        bILTYTOBILLTWO.Owner = this;
                        OpenChildForm(bILTYTOBILLTWO);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(bILTYTOBILLTWO);
                    }
                }
                else if (bILTYTOBILLONE == null || bILTYTOBILLONE.IsDisposed)
                {
                    bILTYTOBILLONE = new BILTYTOBILLONE();
                    delPASSCP biltybillonepasscp = new delPASSCP(bILTYTOBILLONE.DATA);
                    // Layout one gets the same three values, so the two layouts start from the
                    // same inputs.
                    biltybillonepasscp(passuid, pwd, gettype);
                    bILTYTOBILLONE.Owner = this;
                    OpenChildForm(bILTYTOBILLONE);
                    UpdateOpenFormsMenu();
                }
                else
                {
                    BringFormToFront(bILTYTOBILLONE);
                }
            }
            catch (SqlException SQE)
            {
                // An SQL failure shows its message, and no bill window is opened on that click.
                MessageBox.Show(SQE.Message);
            }
            catch (Exception SQE)
            {
                MessageBox.Show(SQE.Message);
            }
            finally
            {
                // This close also runs after an exception, so the shared connection is not left
                // open by this menu item.
                con.Close();
            }
        }

        private void btnARRECEIPT_Click(object sender, EventArgs e)
        {
            try
            {

                string qDEFFORM = "select FormName from PCSNP_DEFAULTFORM where FormType=@FormType";
                da = new SqlDataAdapter(qDEFFORM, con);

                // "RECEIPT VOUCHER" selects the receipt row. The table name in the dataset stays
                // PCSNP_DEFAULTFORM for every form type.
                da.SelectCommand.Parameters.AddWithValue("@FormType", "RECEIPT VOUCHER");
                dsDEFFORM = new DataSet();
                // Fill opens and closes con itself when it finds the connection closed. The
                // finally block still closes it in every case.
                da.Fill(dsDEFFORM, "PCSNP_DEFAULTFORM");
                if (dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows.Count > 0)
                {
                    // As with bills, only the first returned row is used, and NULL becomes an
                    // empty string.
                    defformname = dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows[0]["FormName"].ToString();
                }
                else
                {
                    // Receipt vouchers fall back to layout one the same way when no default is
                    // configured.
                    defformname = "RECEIPTVOUCHERONE";
                }

                // Only the exact name "RECEIPTVOUCHERTWO" selects the second receipt layout.
                if (defformname.Equals("RECEIPTVOUCHERTWO"))
                {
                    // The second receipt layout keeps its own field, so it never raises or
                    // replaces a RECEIPTVOUCHERONE window.
                    if (rECEIPTVOUCHERTWO == null || rECEIPTVOUCHERTWO.IsDisposed)
                    {
                        rECEIPTVOUCHERTWO = new RECEIPTVOUCHERTWO();
                        // Receipt screens get passuid, pwd and gettype before they are shown, the
                        // same as the bill screens.
                        delPASSCP receiptvouchertwopasscp = new delPASSCP(rECEIPTVOUCHERTWO.DATA);
                        receiptvouchertwopasscp(passuid, pwd, gettype);
                        rECEIPTVOUCHERTWO.Owner = this;
                        OpenChildForm(rECEIPTVOUCHERTWO);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(rECEIPTVOUCHERTWO);
                    }
                }
                else if (rECEIPTVOUCHERONE == null || rECEIPTVOUCHERONE.IsDisposed)
                {
                    // Reaching here means layout one was chosen and its field was null or
                    // disposed. Example: with no stored row, defformname is "RECEIPTVOUCHERONE"
                    // and this branch builds a new window.
                    rECEIPTVOUCHERONE = new RECEIPTVOUCHERONE();
                    delPASSCP receiptvoucheronepasscp = new delPASSCP(rECEIPTVOUCHERONE.DATA);
                    // DATA runs before the window is owned and opened, as in every voucher and
                    // bill branch.
                    receiptvoucheronepasscp(passuid, pwd, gettype);
                    rECEIPTVOUCHERONE.Owner = this;
                    OpenChildForm(rECEIPTVOUCHERONE);
                    UpdateOpenFormsMenu();
                }
                else
                {
                    // A live layout-one receipt window is raised without DATA being called again.
                    BringFormToFront(rECEIPTVOUCHERONE);
                }
            }
            catch (SqlException SQE)
            {
                // The message is shown and the handler returns. The finally block below still
                // closes con.
                MessageBox.Show(SQE.Message);
            }
            catch (Exception SQE)
            {
                MessageBox.Show(SQE.Message);
            }
            finally
            {
                // Closing here covers both paths, and it does nothing when Fill has already closed
                // the connection.
                con.Close();
            }
        }

        private void rECEIPTVOUCHERToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Same lookup and choice as btnARRECEIPT_Click, so the menu and the button agree.
                string qDEFFORM = "select FormName from PCSNP_DEFAULTFORM where FormType=@FormType";
                // The adapter and dataset are replaced again on this click, so the menu item and
                // the button never share a stale result.
                da = new SqlDataAdapter(qDEFFORM, con);

                // The same "RECEIPT VOUCHER" parameter as the button ensures that both entry
                // points read the same row.
                da.SelectCommand.Parameters.AddWithValue("@FormType", "RECEIPT VOUCHER");
                dsDEFFORM = new DataSet();
                da.Fill(dsDEFFORM, "PCSNP_DEFAULTFORM");
                if (dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows.Count > 0)
                {
                    defformname = dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows[0]["FormName"].ToString();
                }
                else
                {
                    // The fallback name matches the button's fallback, so an unconfigured default
                    // opens layout one from either place.
                    defformname = "RECEIPTVOUCHERONE";
                }

                // Any stored name other than exactly "RECEIPTVOUCHERTWO" opens layout one.
                if (defformname.Equals("RECEIPTVOUCHERTWO"))
                {
                    if (rECEIPTVOUCHERTWO == null || rECEIPTVOUCHERTWO.IsDisposed)
                    {
                        rECEIPTVOUCHERTWO = new RECEIPTVOUCHERTWO();
                        delPASSCP receiptvouchertwopasscp = new delPASSCP(rECEIPTVOUCHERTWO.DATA);
                        // The delegate call hands passuid, pwd and gettype to the new layout-two
                        // window before it appears.
                        receiptvouchertwopasscp(passuid, pwd, gettype);
                        rECEIPTVOUCHERTWO.Owner = this;
                        OpenChildForm(rECEIPTVOUCHERTWO);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(rECEIPTVOUCHERTWO);
                    }
                }
                else if (rECEIPTVOUCHERONE == null || rECEIPTVOUCHERONE.IsDisposed)
                {
                    rECEIPTVOUCHERONE = new RECEIPTVOUCHERONE();
                    delPASSCP receiptvoucheronepasscp = new delPASSCP(rECEIPTVOUCHERONE.DATA);
                    // Layout one receives the same three values before being shown.
                    receiptvoucheronepasscp(passuid, pwd, gettype);
                    rECEIPTVOUCHERONE.Owner = this;
                    OpenChildForm(rECEIPTVOUCHERONE);
                    UpdateOpenFormsMenu();
                }
                else
                {
                    BringFormToFront(rECEIPTVOUCHERONE);
                }
            }
            catch (SqlException SQE)
            {
                // An SQL error reports its message and opens no receipt window.
                MessageBox.Show(SQE.Message);
            }
            catch (Exception SQE)
            {
                MessageBox.Show(SQE.Message);
            }
            finally
            {
                // The shared connection is closed whether the lookup succeeded or failed.
                con.Close();
            }
        }

        private void btnASPAYMENT_Click(object sender, EventArgs e)
        {
            try
            {
                string qDEFFORM = "select FormName from PCSNP_DEFAULTFORM where FormType=@FormType";
                // A new adapter bound to the shared con replaces whatever da held before this
                // click.
                da = new SqlDataAdapter(qDEFFORM, con);

                // "PAYMENT VOUCHER" is the FormType this handler and its menu twin look up.
                da.SelectCommand.Parameters.AddWithValue("@FormType", "PAYMENT VOUCHER");
                dsDEFFORM = new DataSet();
                // Fill stores the rows under the PCSNP_DEFAULTFORM table name, which the Rows
                // reads below depend on.
                da.Fill(dsDEFFORM, "PCSNP_DEFAULTFORM");
                if (dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows.Count > 0)
                {
                    // When several rows match, only the first returned row counts. NULL reads as
                    // an empty string and leads to layout one.
                    defformname = dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows[0]["FormName"].ToString();
                }
                else
                {
                    // Payment vouchers default to layout one when the table has no row for
                    // "PAYMENT VOUCHER".
                    defformname = "PAYMENTVOUCHERONE";
                }

                // Only the exact name "PAYMENTVOUCHERTWO" selects the second payment layout.
                if (defformname.Equals("PAYMENTVOUCHERTWO"))
                {
                    // PAYMENTVOUCHERTWO has its own field, separate from layout one and from
                    // PAYMENTVOUCHERREPORT.
                    if (pAYMENTVOUCHERTWO == null || pAYMENTVOUCHERTWO.IsDisposed)
                    {
                        pAYMENTVOUCHERTWO = new PAYMENTVOUCHERTWO();
                        delPASSCP paymentvouchertwopasscp = new delPASSCP(pAYMENTVOUCHERTWO.DATA);
                        // The three values are passed before Owner and OpenChildForm, so the
                        // window has them on first display.
                        paymentvouchertwopasscp(passuid, pwd, gettype);
                        pAYMENTVOUCHERTWO.Owner = this;
                        OpenChildForm(pAYMENTVOUCHERTWO);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(pAYMENTVOUCHERTWO);
                    }
                }
                else if (pAYMENTVOUCHERONE == null || pAYMENTVOUCHERONE.IsDisposed)
                {
                    // Reaching here means layout one was chosen and its previous window, if any,
                    // is gone.
                    pAYMENTVOUCHERONE = new PAYMENTVOUCHERONE();
                    delPASSCP paymentvoucheronepasscp = new delPASSCP(pAYMENTVOUCHERONE.DATA);
                    paymentvoucheronepasscp(passuid, pwd, gettype);
                    pAYMENTVOUCHERONE.Owner = this;
                    OpenChildForm(pAYMENTVOUCHERONE);
                    UpdateOpenFormsMenu();
                }
                else
                {
                    // A live layout-one window is raised as it is, keeping the values it received
                    // earlier.
                    BringFormToFront(pAYMENTVOUCHERONE);
                }
            }
            catch (SqlException SQE)
            {
                // A database error ends the click with a message and no payment window.
                MessageBox.Show(SQE.Message);
            }
            catch (Exception SQE)
            {
                MessageBox.Show(SQE.Message);
            }
            finally
            {
                // The shared connection is closed on every path through this handler.
                con.Close();
            }
        }

        private void pAYMENTVOUCHERToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Same lookup and choice as btnASPAYMENT_Click, so the menu and the button agree.
                string qDEFFORM = "select FormName from PCSNP_DEFAULTFORM where FormType=@FormType";
                // As with the button, a new adapter and dataset are made on each click.
                da = new SqlDataAdapter(qDEFFORM, con);

                // This parameter value must stay the same as in btnASPAYMENT_Click, or the two
                // entry points could open different layouts.
                da.SelectCommand.Parameters.AddWithValue("@FormType", "PAYMENT VOUCHER");
                dsDEFFORM = new DataSet();
                da.Fill(dsDEFFORM, "PCSNP_DEFAULTFORM");
                if (dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows.Count > 0)
                {
                    defformname = dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows[0]["FormName"].ToString();
                }
                else
                {
                    // An empty result selects layout one, the same as the button does.
                    defformname = "PAYMENTVOUCHERONE";
                }

                // Only an exact, case-sensitive "PAYMENTVOUCHERTWO" opens layout two.
                if (defformname.Equals("PAYMENTVOUCHERTWO"))
                {
                    if (pAYMENTVOUCHERTWO == null || pAYMENTVOUCHERTWO.IsDisposed)
                    {
                        pAYMENTVOUCHERTWO = new PAYMENTVOUCHERTWO();
                        delPASSCP paymentvouchertwopasscp = new delPASSCP(pAYMENTVOUCHERTWO.DATA);
                        // Layout two receives passuid, pwd and gettype before it is shown.
                        paymentvouchertwopasscp(passuid, pwd, gettype);
                        pAYMENTVOUCHERTWO.Owner = this;
                        OpenChildForm(pAYMENTVOUCHERTWO);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(pAYMENTVOUCHERTWO);
                    }
                }
                else if (pAYMENTVOUCHERONE == null || pAYMENTVOUCHERONE.IsDisposed)
                {
                    pAYMENTVOUCHERONE = new PAYMENTVOUCHERONE();
                    delPASSCP paymentvoucheronepasscp = new delPASSCP(pAYMENTVOUCHERONE.DATA);
                    // Layout one receives the same values before it is shown.
                    paymentvoucheronepasscp(passuid, pwd, gettype);
                    pAYMENTVOUCHERONE.Owner = this;
                    OpenChildForm(pAYMENTVOUCHERONE);
                    UpdateOpenFormsMenu();
                }
                else
                {
                    BringFormToFront(pAYMENTVOUCHERONE);
                }
            }
            catch (SqlException SQE)
            {
                // The SQL message is shown and no window is opened.
                MessageBox.Show(SQE.Message);
            }
            catch (Exception SQE)
            {
                MessageBox.Show(SQE.Message);
            }
            finally
            {
                // This runs even after an error, so the connection ends up closed.
                con.Close();
            }
        }

        private void btnSETHEADERFOOTER_Click(object sender, EventArgs e)
        {
            // The first open SETHEADERFOOTER found by type is reused. Only when none is open is a
            // new instance constructed.
            SETHEADERFOOTER setheaderfooterdup = Application.OpenForms.OfType<SETHEADERFOOTER>().FirstOrDefault() ?? new SETHEADERFOOTER();
            // A null result from IsFormAlreadyOpen is read as "not open". Any form found by type
            // is raised, including one opened by the menu item.
            if (IsFormAlreadyOpen(typeof(SETHEADERFOOTER)) == null)
            {
                setheaderfooterdup.Owner = this;
                // This window is shown with Show directly, not through OpenChildForm, and
                // UpdateOpenFormsMenu is not called, so it is not stored in the sETHEADERFOOTER
                // field.
                setheaderfooterdup.Show();
            }
            else
            {
                // BringToFront raises the window in the z-order, and Focus then moves keyboard
                // input to it.
                setheaderfooterdup.BringToFront();
                setheaderfooterdup.Focus();
            }
        }

        private void sETHEADERFOOTERToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item tracks its header and footer window through this field, while the
            // button checks open forms by type.
            if (sETHEADERFOOTER == null || sETHEADERFOOTER.IsDisposed)
            {
                // Only this field is checked here, so a SETHEADERFOOTER opened by the button does
                // not count as open for the menu item.
                sETHEADERFOOTER = new SETHEADERFOOTER();
                sETHEADERFOOTER.Owner = this;
                OpenChildForm(sETHEADERFOOTER);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(sETHEADERFOOTER);
            }
        }

        private void btnGROUPMASTER_Click(object sender, EventArgs e)
        {
            // The group window is found by type among the application's open forms, with a new
            // CREATEGROUP as the fallback.
            CREATEGROUP creategroupdup = Application.OpenForms.OfType<CREATEGROUP>().FirstOrDefault() ?? new CREATEGROUP();
            // The null test on IsFormAlreadyOpen decides between first showing the window and
            // raising it.
            if (IsFormAlreadyOpen(typeof(CREATEGROUP)) == null)
            {
                creategroupdup.Owner = this;
                // The window is shown with Show after Owner is set. It does not go through
                // OpenChildForm or the open-forms menu.
                creategroupdup.Show();
            }
            else
            {
                // An already open CREATEGROUP is raised and then focused. Nothing new is
                // constructed on this path.
                creategroupdup.BringToFront();
                creategroupdup.Focus();
            }
        }

        private void gROUPMASTERoolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item tracks its group window through this field. The group master button
            // does not use the field; it checks open forms by type instead.
            if (cREATEGROUP == null || cREATEGROUP.IsDisposed)
            {
                // The menu item's group window lives in cREATEGROUP and is replaced only when that
                // field is null or disposed.
                cREATEGROUP = new CREATEGROUP();
                cREATEGROUP.Owner = this;
                OpenChildForm(cREATEGROUP);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(cREATEGROUP);
            }
        }

        private void pERMITSUBPERMITMASTERToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens or raises PERMITMASTER through its own field, with no values passed in.
            if (pERMITMASTER == null || pERMITMASTER.IsDisposed)
            {
                pERMITMASTER = new PERMITMASTER();
                pERMITMASTER.Owner = this;
                OpenChildForm(pERMITMASTER);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(pERMITMASTER);
            }
        }


        private void btnCDOUTSTANDING_Click(object sender, EventArgs e)
        {
            // The button and the menu item share this field, so either one raises the same
            // outstanding window instead of opening a second one.
            if (dEBTORCREDITOROUTSTANDINGFORM == null || dEBTORCREDITOROUTSTANDINGFORM.IsDisposed)
            {
                // A new instance created here also serves the menu item, because both handlers
                // read and write this field.
                dEBTORCREDITOROUTSTANDINGFORM = new DEBTORCREDITOROUTSTANDINGFORM();
                dEBTORCREDITOROUTSTANDINGFORM.Owner = this;
                OpenChildForm(dEBTORCREDITOROUTSTANDINGFORM);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(dEBTORCREDITOROUTSTANDINGFORM);
            }
        }

        private void cDOUTSTANDINGREPORTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same handling as btnCDOUTSTANDING_Click.
            if (dEBTORCREDITOROUTSTANDINGFORM == null || dEBTORCREDITOROUTSTANDINGFORM.IsDisposed)
            {
                // Whichever entry point runs after the window is closed builds the replacement,
                // and the other one then raises it.
                dEBTORCREDITOROUTSTANDINGFORM = new DEBTORCREDITOROUTSTANDINGFORM();
                dEBTORCREDITOROUTSTANDINGFORM.Owner = this;
                OpenChildForm(dEBTORCREDITOROUTSTANDINGFORM);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(dEBTORCREDITOROUTSTANDINGFORM);
            }
        }


        private void btnVEHICLEDETAIL_Click(object sender, EventArgs e)
        {
            // The vehicle detail button and menu item share one field and one instance.
            if (vEHICLEDETAIL == null || vEHICLEDETAIL.IsDisposed)
            {
                // Building the window here also fills the field that
                // vEHICLEDETAILToolStripMenuItem_Click checks.
                vEHICLEDETAIL = new VEHICLEDETAIL();
                vEHICLEDETAIL.Owner = this;
                OpenChildForm(vEHICLEDETAIL);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(vEHICLEDETAIL);
            }
        }

        private void vEHICLEDETAILToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same handling as btnVEHICLEDETAIL_Click.
            if (vEHICLEDETAIL == null || vEHICLEDETAIL.IsDisposed)
            {
                // A window created from the menu is the one the button raises later.
                vEHICLEDETAIL = new VEHICLEDETAIL();
                vEHICLEDETAIL.Owner = this;
                OpenChildForm(vEHICLEDETAIL);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(vEHICLEDETAIL);
            }
        }

        private void btnSALEREPORT_Click(object sender, EventArgs e)
        {
            // The sale report button and menu item share one field and one instance.
            if (sALEREPORT == null || sALEREPORT.IsDisposed)
            {
                // Creating the report here stores it where sALEREPORTToolStripMenuItem_Click will
                // look for it.
                sALEREPORT = new SALEREPORT();
                sALEREPORT.Owner = this;
                OpenChildForm(sALEREPORT);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(sALEREPORT);
            }
        }

        private void sALEREPORTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same handling as btnSALEREPORT_Click.
            if (sALEREPORT == null || sALEREPORT.IsDisposed)
            {
                // The report window opened from the menu is shared with the button through
                // sALEREPORT.
                sALEREPORT = new SALEREPORT();
                sALEREPORT.Owner = this;
                OpenChildForm(sALEREPORT);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(sALEREPORT);
            }
        }

        private void btnTAXCOLLECTIONREPORT_Click(object sender, EventArgs e)
        {
            // The tax collection report button and menu item share one field and one instance.
            if (tAXCOLLECTIONREPORT == null || tAXCOLLECTIONREPORT.IsDisposed)
            {
                // The new tax collection window is stored in the field that both its button and
                // its menu item check.
                tAXCOLLECTIONREPORT = new TAXCOLLECTIONREPORT();
                tAXCOLLECTIONREPORT.Owner = this;
                OpenChildForm(tAXCOLLECTIONREPORT);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(tAXCOLLECTIONREPORT);
            }
        }

        private void tAXCOLLECTIONREPORTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same handling as btnTAXCOLLECTIONREPORT_Click.
            if (tAXCOLLECTIONREPORT == null || tAXCOLLECTIONREPORT.IsDisposed)
            {
                // Creating it from the menu fills the same field, so a later button click raises
                // this window instead of opening another.
                tAXCOLLECTIONREPORT = new TAXCOLLECTIONREPORT();
                tAXCOLLECTIONREPORT.Owner = this;
                OpenChildForm(tAXCOLLECTIONREPORT);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(tAXCOLLECTIONREPORT);
            }
        }

        #endregion

    }
}
