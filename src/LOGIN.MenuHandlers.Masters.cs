/*
 * Opens the main window's child screens for masters, reports, billing, tax, salary and trip
 * screens from buttons and menu items. Most handlers keep one instance per screen in a field of
 * this class. A null or disposed field gets a new form, owned by this window, passed to
 * OpenChildForm and then UpdateOpenFormsMenu; a live one goes to BringFormToFront. A few handlers
 * instead look for an open form by type through IsFormAlreadyOpen and call Show themselves.
 * Several handlers first read PCSNP_DEFAULTFORM through the shared con, da and dsDEFFORM fields to
 * choose which variant of a screen to open, store the choice in defformname and close con
 * afterward.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class LOGIN : Form
    {
        /// <summary>
        /// Shares the pARTYOUTSTANDINGFORM field with
        /// pARTYOUTSTANDINGREPORTToolStripMenuItem_Click, so the button and the menu item open or
        /// focus the same single instance.
        /// </summary>
        private void btnPARTYOUTSTANDING_Click(object sender, EventArgs e)
        {
            // IsDisposed is tested as well as null because the field keeps its reference after the
            // window closes. A closed modeless form is disposed and cannot be shown again, so a
            // fresh one is built in that case instead of reusing the dead reference.
            if (pARTYOUTSTANDINGFORM == null || pARTYOUTSTANDINGFORM.IsDisposed)
            {
                pARTYOUTSTANDINGFORM = new PARTYOUTSTANDINGFORM();
                pARTYOUTSTANDINGFORM.Owner = this;
                OpenChildForm(pARTYOUTSTANDINGFORM);
                // UpdateOpenFormsMenu runs only after a new form has been opened. Bringing an
                // existing instance forward leaves it uncalled.
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(pARTYOUTSTANDINGFORM);
            }
        }

        /// <summary>
        /// Same body as btnPARTYOUTSTANDING_Click and the same field, so a change to how this
        /// screen opens has to be made in both handlers.
        /// </summary>
        private void pARTYOUTSTANDINGREPORTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (pARTYOUTSTANDINGFORM == null || pARTYOUTSTANDINGFORM.IsDisposed)
            {
                pARTYOUTSTANDINGFORM = new PARTYOUTSTANDINGFORM();
                pARTYOUTSTANDINGFORM.Owner = this;
                OpenChildForm(pARTYOUTSTANDINGFORM);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(pARTYOUTSTANDINGFORM);
            }
        }

        /// <summary>
        /// Follows the one-instance pattern with the sALARYDEDUCTTIONCONFIGURE field. Nothing is
        /// passed to the new form before OpenChildForm, unlike the handlers that call DATA.
        /// </summary>
        private void sALARYDEDUCTIONMASTERToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sALARYDEDUCTTIONCONFIGURE == null || sALARYDEDUCTTIONCONFIGURE.IsDisposed)
            {
                sALARYDEDUCTTIONCONFIGURE = new SALARYDEDUCTTIONCONFIGURE();
                sALARYDEDUCTTIONCONFIGURE.Owner = this;
                OpenChildForm(sALARYDEDUCTTIONCONFIGURE);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(sALARYDEDUCTTIONCONFIGURE);
            }
        }
        /// <summary>
        /// One-instance pattern for SALARYVOUCHER; the menu item text and the form name differ, but
        /// the field decides which instance is reused.
        /// </summary>
        private void sALARYVOUCHERSLIPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sALARYVOUCHER == null || sALARYVOUCHER.IsDisposed)
            {
                sALARYVOUCHER = new SALARYVOUCHER();
                sALARYVOUCHER.Owner = this;
                OpenChildForm(sALARYVOUCHER);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(sALARYVOUCHER);
            }
        }

        private void fREEREPORTOTHToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new instance is built only when the open check finds none. In the else branch
            // the instance already open receives BringToFront and Focus.
            // IsFormAlreadyOpen is checked by type, so any open OTHFREEREPORT counts, whoever
            // opened it. A null result is taken to mean none is open.
            var openOTHFREEREPORT = IsFormAlreadyOpen(typeof(OTHFREEREPORT));
            if (openOTHFREEREPORT == null)
            {
                OTHFREEREPORT oTHFREEREPORT = new OTHFREEREPORT();
                oTHFREEREPORT.Owner = this;
                // Shown with Show directly rather than OpenChildForm, and UpdateOpenFormsMenu is
                // not called on this path. No field keeps the instance, so a later click finds it
                // only through IsFormAlreadyOpen.
                oTHFREEREPORT.Show();
            }
            else
            {
                openOTHFREEREPORT.BringToFront();
                openOTHFREEREPORT.Focus();
            }
        }

        private void btnTRIPHISTORYOTHER_Click(object sender, EventArgs e)
        {
            // The same check-then-construct pattern is used here. The new object is created only
            // when no instance of the type is already open.
            var openOUTWARDTRIPHISTORY_OTHER_ = IsFormAlreadyOpen(typeof(OUTWARDTRIPHISTORY_OTHER_));
            if (openOUTWARDTRIPHISTORY_OTHER_ == null)
            {
                OUTWARDTRIPHISTORY_OTHER_ oUTWARDTRIPHISTORY_OTHER_ = new OUTWARDTRIPHISTORY_OTHER_();
                oUTWARDTRIPHISTORY_OTHER_.Owner = this;
                // Like the OTHFREEREPORT handler, this bypasses OpenChildForm and
                // UpdateOpenFormsMenu and keeps no reference in a field.
                oUTWARDTRIPHISTORY_OTHER_.Show();
            }
            else
            {
                openOUTWARDTRIPHISTORY_OTHER_.BringToFront();
                openOUTWARDTRIPHISTORY_OTHER_.Focus();
            }
        }

        /// <summary>
        /// Chooses between two inward bill forms from the PCSNP_DEFAULTFORM row whose FormType is
        /// INWARD BILL, then applies the one-instance pattern to the chosen variant.
        /// </summary>
        private void btnINWARDBILL_Click(object sender, EventArgs e)
        {
            try
            {
                string sql = @"select FormName from PCSNP_DEFAULTFORM where FormType=@FormType";
                // da and dsDEFFORM are class fields that are replaced on every call, so after this
                // method they hold only this lookup. Fill opens con itself if it is closed.
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@FormType", "INWARD BILL");
                dsDEFFORM = new DataSet();
                da.Fill(dsDEFFORM, "PCSNP_DEFAULTFORM");
                // With no matching row the fallback is BILTYTOINWARDONE. Only Rows[0] is read, and
                // the query has no ORDER BY, so if several rows share this FormType the one used
                // is whichever the database returns first.
                if (dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows.Count > 0)
                {
                    // A NULL FormName becomes an empty string through ToString. That matches no
                    // variant name, so it falls to the ONE form below.
                    defformname = dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows[0]["FormName"].ToString();
                }
                else
                {
                    defformname = "BILTYTOINWARDONE";
                }
                // Equals is an exact, case-sensitive match. For example, a stored
                // 'BiltyToInwardTwo' or 'BILTYTOINWARDTWO ' with a trailing space does not match
                // and opens BILTYTOINWARDONE. Every value other than this exact name opens ONE.
                if (defformname.Equals("BILTYTOINWARDTWO"))
                {
                    if (bILTYTOINWARDTWO == null || bILTYTOINWARDTWO.IsDisposed)
                    {
                        bILTYTOINWARDTWO = new BILTYTOINWARDTWO();
                        // DATA receives passuid, pwd and gettype before OpenChildForm is called,
                        // so the form already holds these values when it is handed over.
                        bILTYTOINWARDTWO.DATA(passuid, pwd, gettype);
                        bILTYTOINWARDTWO.Owner = this;
                        OpenChildForm(bILTYTOINWARDTWO);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        // An open TWO instance is brought forward even if the configured default
                        // has since changed to ONE. The two variants keep separate fields, so both
                        // can be open at once.
                        BringFormToFront(bILTYTOINWARDTWO);
                    }
                }
                else
                {
                    if (bILTYTOINWARDONE == null || bILTYTOINWARDONE.IsDisposed)
                    {
                        bILTYTOINWARDONE = new BILTYTOINWARDONE();
                        bILTYTOINWARDONE.DATA(passuid, pwd, gettype);
                        bILTYTOINWARDONE.Owner = this;
                        OpenChildForm(bILTYTOINWARDONE);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(bILTYTOINWARDONE);
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closes the shared connection on every path, including after an exception, so
                // code running after this handler finds con closed. Closing an already closed
                // connection does nothing.
                con.Close();
            }
        }
        /// <summary>
        /// Duplicate of btnINWARDBILL_Click with the same fields, so the button and this menu item
        /// open or focus the same inward bill instance.
        /// </summary>
        private void iNWARDBILLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string sql = @"select FormName from PCSNP_DEFAULTFORM where FormType=@FormType";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@FormType", "INWARD BILL");
                dsDEFFORM = new DataSet();
                da.Fill(dsDEFFORM, "PCSNP_DEFAULTFORM");
                if (dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows.Count > 0)
                {
                    defformname = dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows[0]["FormName"].ToString();
                }
                else
                {
                    // Fallback used when PCSNP_DEFAULTFORM has no INWARD BILL row.
                    defformname = "BILTYTOINWARDONE";
                }
                if (defformname.Equals("BILTYTOINWARDTWO"))
                {
                    if (bILTYTOINWARDTWO == null || bILTYTOINWARDTWO.IsDisposed)
                    {
                        bILTYTOINWARDTWO = new BILTYTOINWARDTWO();
                        bILTYTOINWARDTWO.DATA(passuid, pwd, gettype);
                        bILTYTOINWARDTWO.Owner = this;
                        OpenChildForm(bILTYTOINWARDTWO);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(bILTYTOINWARDTWO);
                    }
                }
                else
                {
                    if (bILTYTOINWARDONE == null || bILTYTOINWARDONE.IsDisposed)
                    {
                        bILTYTOINWARDONE = new BILTYTOINWARDONE();
                        bILTYTOINWARDONE.DATA(passuid, pwd, gettype);
                        bILTYTOINWARDONE.Owner = this;
                        OpenChildForm(bILTYTOINWARDONE);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(bILTYTOINWARDONE);
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// One-instance pattern for CASHBOOKREPORT. The form gets no user data before opening.
        /// </summary>
        private void cASHBOOKREPORTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (cASHBOOKREPORT == null || cASHBOOKREPORT.IsDisposed)
            {
                cASHBOOKREPORT = new CASHBOOKREPORT();
                cASHBOOKREPORT.Owner = this;
                OpenChildForm(cASHBOOKREPORT);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(cASHBOOKREPORT);
            }
        }

        /// <summary>
        /// One-instance pattern for DAYBOOKREPORT.
        /// </summary>
        private void dAYBOOKREPORTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dAYBOOKREPORT == null || dAYBOOKREPORT.IsDisposed)
            {
                dAYBOOKREPORT = new DAYBOOKREPORT();
                dAYBOOKREPORT.Owner = this;
                OpenChildForm(dAYBOOKREPORT);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(dAYBOOKREPORT);
            }
        }

        /// <summary>
        /// One-instance pattern for DAYBOOKHEADREPORT. It is kept in its own field, separate from
        /// DAYBOOKREPORT, so both reports can be open together.
        /// </summary>
        private void dAYBOOKHEADREPORTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dAYBOOKHEADREPORT == null || dAYBOOKHEADREPORT.IsDisposed)
            {
                dAYBOOKHEADREPORT = new DAYBOOKHEADREPORT();
                dAYBOOKHEADREPORT.Owner = this;
                OpenChildForm(dAYBOOKHEADREPORT);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(dAYBOOKHEADREPORT);
            }
        }

        /// <summary>
        /// One-instance pattern for DATABASEBACKUP. No connection details or user values are passed
        /// to it here.
        /// </summary>
        private void dATABASEBACKUPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dATABASEBACKUP == null || dATABASEBACKUP.IsDisposed)
            {
                dATABASEBACKUP = new DATABASEBACKUP();
                dATABASEBACKUP.Owner = this;
                OpenChildForm(dATABASEBACKUP);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(dATABASEBACKUP);
            }
        }

        private void btnTRIPHISTORYSUMMARYOTHER_Click(object sender, EventArgs e)
        {
            // A fresh TRIPHISTORYSUMMARYOTHER is created only when the type check finds none
            // open.
            var openTRIPHISTORYSUMMARYOTHER = IsFormAlreadyOpen(typeof(TRIPHISTORYSUMMARYOTHER));
            if (openTRIPHISTORYSUMMARYOTHER == null)
            {
                TRIPHISTORYSUMMARYOTHER tRIPHISTORYSUMMARYOTHER = new TRIPHISTORYSUMMARYOTHER();
                tRIPHISTORYSUMMARYOTHER.Owner = this;
                // Shown directly with Show, outside OpenChildForm and the open-forms menu update.
                tRIPHISTORYSUMMARYOTHER.Show();
            }
            else
            {
                openTRIPHISTORYSUMMARYOTHER.BringToFront();
                openTRIPHISTORYSUMMARYOTHER.Focus();
            }
        }

        /// <summary>
        /// Same lookup as the inward bill handlers with FormType GST SALE TO EXCEL. No row, a NULL
        /// name, or any name other than GSTSALETOEXCELTWO opens GSTSALETOEXCELONE. Neither variant
        /// gets a DATA call.
        /// </summary>
        private void gSTSALETOEXCELToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string sql = @"select FormName from PCSNP_DEFAULTFORM where FormType=@FormType";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@FormType", "GST SALE TO EXCEL");
                dsDEFFORM = new DataSet();
                da.Fill(dsDEFFORM, "PCSNP_DEFAULTFORM");
                if (dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows.Count > 0)
                {
                    defformname = dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows[0]["FormName"].ToString();
                }
                else
                {
                    defformname = "GSTSALETOEXCELONE";
                }
                // Exact, case-sensitive comparison, as in the other variant handlers.
                if (defformname.Equals("GSTSALETOEXCELTWO"))
                {
                    if (gSTSALETOEXCELTWO == null || gSTSALETOEXCELTWO.IsDisposed)
                    {
                        gSTSALETOEXCELTWO = new GSTSALETOEXCELTWO();
                        gSTSALETOEXCELTWO.Owner = this;
                        OpenChildForm(gSTSALETOEXCELTWO);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(gSTSALETOEXCELTWO);
                    }
                }
                else
                {
                    if (gSTSALETOEXCELONE == null || gSTSALETOEXCELONE.IsDisposed)
                    {
                        gSTSALETOEXCELONE = new GSTSALETOEXCELONE();
                        gSTSALETOEXCELONE.Owner = this;
                        OpenChildForm(gSTSALETOEXCELONE);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(gSTSALETOEXCELONE);
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Leaves the shared connection closed whether the lookup succeeded or threw.
                con.Close();
            }
        }

        /// <summary>
        /// Variant lookup for FormType GST PURCHASE TO EXCEL. Only the exact name
        /// GSTPURCHASETOEXCELTWO opens the TWO form; everything else, including an empty result,
        /// opens GSTPURCHASETOEXCELONE.
        /// </summary>
        private void gSTPURCHASETOEXCELToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
                string sql = @"select FormName from PCSNP_DEFAULTFORM where FormType=@FormType";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@FormType", "GST PURCHASE TO EXCEL");
                dsDEFFORM = new DataSet();
                da.Fill(dsDEFFORM, "PCSNP_DEFAULTFORM");
                if (dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows.Count > 0)
                {
                    defformname = dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows[0]["FormName"].ToString();
                }
                else
                {
                    defformname = "GSTPURCHASETOEXCELONE";
                }
                if (defformname.Equals("GSTPURCHASETOEXCELTWO"))
                {
                    if (gSTPURCHASETOEXCELTWO == null || gSTPURCHASETOEXCELTWO.IsDisposed)
                    {
                        gSTPURCHASETOEXCELTWO = new GSTPURCHASETOEXCELTWO();
                        gSTPURCHASETOEXCELTWO.Owner = this;
                        OpenChildForm(gSTPURCHASETOEXCELTWO);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(gSTPURCHASETOEXCELTWO);
                    }
                }
                else
                {
                    if (gSTPURCHASETOEXCELONE == null || gSTPURCHASETOEXCELONE.IsDisposed)
                    {
                        gSTPURCHASETOEXCELONE = new GSTPURCHASETOEXCELONE();
                        gSTPURCHASETOEXCELONE.Owner = this;
                        OpenChildForm(gSTPURCHASETOEXCELONE);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(gSTPURCHASETOEXCELONE);
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }

        }

        /// <summary>
        /// One-instance pattern for GSTSESSIONPURCHASETOEXCEL, with no variant lookup.
        /// </summary>
        private void gSTSESSIONPURCHASETOEXCELToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gSTSESSIONPURCHASETOEXCEL == null || gSTSESSIONPURCHASETOEXCEL.IsDisposed)
            {
                gSTSESSIONPURCHASETOEXCEL = new GSTSESSIONPURCHASETOEXCEL();
                gSTSESSIONPURCHASETOEXCEL.Owner = this;
                OpenChildForm(gSTSESSIONPURCHASETOEXCEL);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(gSTSESSIONPURCHASETOEXCEL);
            }
        }

        /// <summary>
        /// The session form receives passuid, pwd and gettype through DATA before it is opened.
        /// </summary>
        private void btnSESSION_Click(object sender, EventArgs e)
        {
            if (cREATEDELETESESSION == null || cREATEDELETESESSION.IsDisposed)
            {
                cREATEDELETESESSION = new CREATEDELETESESSION();
                cREATEDELETESESSION.DATA(passuid, pwd, gettype);
                cREATEDELETESESSION.Owner = this;
                OpenChildForm(cREATEDELETESESSION);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(cREATEDELETESESSION);
            }
        }

        /// <summary>
        /// Chooses the permission screen by gettype. The exact strings Admin or T open
        /// USERPERMISSIONONE; any other value, for example admin in lower case, opens
        /// USERPERMISSIONTWO. gettype must not be null, since Equals is called on it outside any
        /// try block.
        /// </summary>
        private void uSERPERMISSIONToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gettype.Equals("Admin") || (gettype.Equals("T")))
            {
                if (uSERPERMISSIONONE == null || uSERPERMISSIONONE.IsDisposed)
                {
                    uSERPERMISSIONONE = new USERPERMISSIONONE();
                    uSERPERMISSIONONE.Owner = this;
                    OpenChildForm(uSERPERMISSIONONE);
                    UpdateOpenFormsMenu();
                }
                else
                {
                    BringFormToFront(uSERPERMISSIONONE);
                }
            }
            else
            {
                // The TWO screen has its own field, so a user whose gettype changes between calls
                // could have both permission screens open.
                if (uSERPERMISSIONTWO == null || uSERPERMISSIONTWO.IsDisposed)
                {
                    uSERPERMISSIONTWO = new USERPERMISSIONTWO();
                    uSERPERMISSIONTWO.Owner = this;
                    OpenChildForm(uSERPERMISSIONTWO);
                    UpdateOpenFormsMenu();
                }
                else
                {
                    BringFormToFront(uSERPERMISSIONTWO);
                }
            }
        }

        /// <summary>
        /// One-instance pattern for TAXCODESETUP.
        /// </summary>
        private void tAXCODESETUPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tAXCODESETUP == null || tAXCODESETUP.IsDisposed)
            {
                tAXCODESETUP = new TAXCODESETUP();
                tAXCODESETUP.Owner = this;
                OpenChildForm(tAXCODESETUP);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(tAXCODESETUP);
            }
        }

        /// <summary>
        /// One-instance pattern for TAXSTRUCTURE, kept apart from TAXCODESETUP.
        /// </summary>
        private void tAXSTRUCTUREToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tAXSTRUCTURE == null || tAXSTRUCTURE.IsDisposed)
            {
                tAXSTRUCTURE = new TAXSTRUCTURE();
                tAXSTRUCTURE.Owner = this;
                OpenChildForm(tAXSTRUCTURE);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(tAXSTRUCTURE);
            }
        }

        /// <summary>
        /// The menu item is named for a settlement master, but the field and form used are
        /// sETTLEMENTMODEMASTER.
        /// </summary>
        private void sETTLEMENTMASTERToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sETTLEMENTMODEMASTER == null || sETTLEMENTMODEMASTER.IsDisposed)
            {
                sETTLEMENTMODEMASTER = new SETTLEMENTMODEMASTER();
                sETTLEMENTMODEMASTER.Owner = this;
                OpenChildForm(sETTLEMENTMODEMASTER);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(sETTLEMENTMODEMASTER);
            }
        }

        /// <summary>
        /// Shares pARTYMASTER with btnPARTYMASTER_Click. Whichever handler runs first creates the
        /// instance and passes DATA; the other then only brings it forward.
        /// </summary>
        private void pARTYMASTERToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (pARTYMASTER == null || pARTYMASTER.IsDisposed)
            {
                pARTYMASTER = new PARTYMASTER();
                pARTYMASTER.DATA(passuid, pwd, gettype);
                pARTYMASTER.Owner = this;
                OpenChildForm(pARTYMASTER);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(pARTYMASTER);
            }
        }

        /// <summary>
        /// Variant lookup for FormType VEHICLE MASTER. Only the exact name VEHICLEMASTERTWO opens
        /// the TWO form.
        /// </summary>
        private void btnVEHICLEMASTER_Click(object sender, EventArgs e)
        {
            try
            {
                string sql = @"select FormName from PCSNP_DEFAULTFORM where FormType=@FormType";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@FormType", "VEHICLE MASTER");
                dsDEFFORM = new DataSet();
                da.Fill(dsDEFFORM, "PCSNP_DEFAULTFORM");
                if (dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows.Count > 0)
                {
                    defformname = dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows[0]["FormName"].ToString();
                }
                else
                {
                    // This fallback string is not VEHICLEMASTERTWO, so with no row the else branch
                    // opens VEHICLEMASTERONE, as for any non-matching name.
                    defformname = "PURCHASEENTRYONE";
                }
                if (defformname.Equals("VEHICLEMASTERTWO"))
                {
                    if (vEHICLEMASTERTWO == null || vEHICLEMASTERTWO.IsDisposed)
                    {
                        vEHICLEMASTERTWO = new VEHICLEMASTERTWO();
                        vEHICLEMASTERTWO.Owner = this;
                        OpenChildForm(vEHICLEMASTERTWO);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(vEHICLEMASTERTWO);
                    }
                }
                else
                {
                    // Neither vehicle variant gets a DATA call before opening.
                    if (vEHICLEMASTERONE == null || vEHICLEMASTERONE.IsDisposed)
                    {
                        vEHICLEMASTERONE = new VEHICLEMASTERONE();
                        vEHICLEMASTERONE.Owner = this;
                        OpenChildForm(vEHICLEMASTERONE);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(vEHICLEMASTERONE);
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The finally close applies whether the lookup succeeded or threw.
                con.Close();
            }
        }

        private void btnPERMITMASTER_Click(object sender, EventArgs e)
        {
            // Looks for any open PERMITMASTER by type. The new instance is not stored in a field,
            // so later clicks find it only through IsFormAlreadyOpen.
            var openPERMITMASTER = IsFormAlreadyOpen(typeof(PERMITMASTER));
            if (openPERMITMASTER == null)
            {
                PERMITMASTER pERMITMASTER = new PERMITMASTER();
                pERMITMASTER.Owner = this;
                pERMITMASTER.Show();
            }
            else
            {
                openPERMITMASTER.BringToFront();
                openPERMITMASTER.Focus();
            }
        }

        /// <summary>
        /// One-instance pattern for CREATEROUTE.
        /// </summary>
        private void cREATEROUTEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (cREATEROUTE == null || cREATEROUTE.IsDisposed)
            {
                cREATEROUTE = new CREATEROUTE();
                cREATEROUTE.Owner = this;
                OpenChildForm(cREATEROUTE);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(cREATEROUTE);
            }
        }

        /// <summary>
        /// One-instance pattern for FUELMASTER.
        /// </summary>
        private void fUELMASTERToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (fUELMASTER == null || fUELMASTER.IsDisposed)
            {
                fUELMASTER = new FUELMASTER();
                fUELMASTER.Owner = this;
                OpenChildForm(fUELMASTER);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(fUELMASTER);
            }
        }
        /// <summary>
        /// Same body as pARTYMASTERToolStripMenuItem_Click, so both entry points must be changed
        /// together.
        /// </summary>
        private void btnPARTYMASTER_Click(object sender, EventArgs e)
        {
            if (pARTYMASTER == null || pARTYMASTER.IsDisposed)
            {
                pARTYMASTER = new PARTYMASTER();
                pARTYMASTER.DATA(passuid, pwd, gettype);
                pARTYMASTER.Owner = this;
                OpenChildForm(pARTYMASTER);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(pARTYMASTER);
            }
        }
        /// <summary>
        /// Chooses among six bilty form variants from the BILTY row. The else-if chain tests TWO to
        /// SIX in turn and the first exact match wins. For example, BILTYFORMFOUR skips TWO and
        /// THREE and opens FOUR. Anything else, including no row or a NULL name, opens
        /// BILTYFORMONE.
        /// </summary>
        private void btnBUILTY_Click(object sender, EventArgs e)
        {
            try
            {
                string sql = @"select FormName from PCSNP_DEFAULTFORM where FormType=@FormType";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@FormType", "BILTY");
                dsDEFFORM = new DataSet();
                da.Fill(dsDEFFORM, "PCSNP_DEFAULTFORM");
                if (dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows.Count > 0)
                {
                    defformname = dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows[0]["FormName"].ToString();
                }
                else
                {
                    // Fallback used when no BILTY row exists. It also names the variant the final
                    // else opens.
                    defformname = "BILTYFORMONE";
                }
                if (defformname.Equals("BILTYFORMTWO"))
                {
                    if (bILTYFORMTWO == null || bILTYFORMTWO.IsDisposed)
                    {
                        bILTYFORMTWO = new BILTYFORMTWO();
                        bILTYFORMTWO.DATA(passuid, pwd, gettype);
                        bILTYFORMTWO.Owner = this;
                        OpenChildForm(bILTYFORMTWO);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(bILTYFORMTWO);
                    }
                }
                else if (defformname.Equals("BILTYFORMTHREE"))
                {
                    // Each variant has its own field, so changing the configured default leaves an
                    // earlier variant's window open beside the new one.
                    if (bILTYFORMTHREE == null || bILTYFORMTHREE.IsDisposed)
                    {
                        bILTYFORMTHREE = new BILTYFORMTHREE();
                        bILTYFORMTHREE.DATA(passuid, pwd, gettype);
                        bILTYFORMTHREE.Owner = this;
                        OpenChildForm(bILTYFORMTHREE);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(bILTYFORMTHREE);
                    }
                }
                else if (defformname.Equals("BILTYFORMFOUR"))
                {
                    if (bILTYFORMFOUR == null || bILTYFORMFOUR.IsDisposed)
                    {
                        bILTYFORMFOUR = new BILTYFORMFOUR();
                        bILTYFORMFOUR.DATA(passuid, pwd, gettype);
                        bILTYFORMFOUR.Owner = this;
                        OpenChildForm(bILTYFORMFOUR);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(bILTYFORMFOUR);
                    }
                }
                else if (defformname.Equals("BILTYFORMFIVE"))
                {
                    if (bILTYFORMFIVE == null || bILTYFORMFIVE.IsDisposed)
                    {
                        bILTYFORMFIVE = new BILTYFORMFIVE();
                        bILTYFORMFIVE.DATA(passuid, pwd, gettype);
                        bILTYFORMFIVE.Owner = this;
                        OpenChildForm(bILTYFORMFIVE);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(bILTYFORMFIVE);
                    }
                }
                else if (defformname.Equals("BILTYFORMSIX"))
                {
                    if (bILTYFORMSIX == null || bILTYFORMSIX.IsDisposed)
                    {
                        bILTYFORMSIX = new BILTYFORMSIX();
                        bILTYFORMSIX.DATA(passuid, pwd, gettype);
                        bILTYFORMSIX.Owner = this;
                        OpenChildForm(bILTYFORMSIX);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(bILTYFORMSIX);
                    }
                }
                else
                {
                    // Reached for BILTYFORMONE itself and for every name not matched above.
                    if (bILTYFORMONE == null || bILTYFORMONE.IsDisposed)
                    {
                        bILTYFORMONE = new BILTYFORMONE();
                        bILTYFORMONE.DATA(passuid, pwd, gettype);
                        bILTYFORMONE.Owner = this;
                        OpenChildForm(bILTYFORMONE);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(bILTYFORMONE);
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closes the shared connection after the bilty lookup on every path.
                con.Close();
            }
        }

        private void cmbSession_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every KeyPress as handled drops typed characters, so the session combo text
            // cannot be edited from the keyboard. Arrow and other navigation keys do not raise
            // KeyPress and are unaffected.
            e.Handled = true;
        }

        /// <summary>
        /// CREATECHALLAN receives the user values through DATA before opening, like the bilty
        /// forms.
        /// </summary>
        private void cREATECHALLANToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (cREATECHALLAN == null || cREATECHALLAN.IsDisposed)
            {
                cREATECHALLAN = new CREATECHALLAN();
                cREATECHALLAN.DATA(passuid, pwd, gettype);
                cREATECHALLAN.Owner = this;
                OpenChildForm(cREATECHALLAN);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(cREATECHALLAN);
            }
        }
        /// <summary>
        /// One-instance pattern with DATA for SUPPLYCREDIT.
        /// </summary>
        private void sUPPLYCREDITToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sUPPLYCREDIT == null || sUPPLYCREDIT.IsDisposed)
            {
                sUPPLYCREDIT = new SUPPLYCREDIT();
                sUPPLYCREDIT.DATA(passuid, pwd, gettype);
                sUPPLYCREDIT.Owner = this;
                OpenChildForm(sUPPLYCREDIT);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(sUPPLYCREDIT);
            }
        }
        /// <summary>
        /// TRIPHISTORYOUTWARD is kept in a field and opened through OpenChildForm, unlike the OTHER
        /// trip history screens above, which use the by-type lookup and Show.
        /// </summary>
        private void tRIPHISTORYOUTWARDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tRIPHISTORYOUTWARD == null || tRIPHISTORYOUTWARD.IsDisposed)
            {
                tRIPHISTORYOUTWARD = new TRIPHISTORYOUTWARD();
                tRIPHISTORYOUTWARD.DATA(passuid, pwd, gettype);
                tRIPHISTORYOUTWARD.Owner = this;
                OpenChildForm(tRIPHISTORYOUTWARD);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(tRIPHISTORYOUTWARD);
            }
        }

        /// <summary>
        /// The menu item is named for a bulk inward trip update, but it opens the form held in
        /// uPDATEINWARDTRIPDETAIL. No DATA call is made.
        /// </summary>
        private void uPDATETRIPHISTORYINWARDBULKToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (uPDATEINWARDTRIPDETAIL == null || uPDATEINWARDTRIPDETAIL.IsDisposed)
            {
                uPDATEINWARDTRIPDETAIL = new UPDATEINWARDTRIPDETAIL();
                uPDATEINWARDTRIPDETAIL.Owner = this;
                OpenChildForm(uPDATEINWARDTRIPDETAIL);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(uPDATEINWARDTRIPDETAIL);
            }
        }
        /// <summary>
        /// MACHINEHIRINGBILL gets passuid, pwd and gettype through DATA before OpenChildForm.
        /// </summary>
        private void gENERATEBILLMACHINEHIRINGToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (mACHINEHIRINGBILL == null || mACHINEHIRINGBILL.IsDisposed)
            {
                mACHINEHIRINGBILL = new MACHINEHIRINGBILL();
                mACHINEHIRINGBILL.DATA(passuid, pwd, gettype);
                mACHINEHIRINGBILL.Owner = this;
                OpenChildForm(mACHINEHIRINGBILL);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(mACHINEHIRINGBILL);
            }
        }
        
        /// <summary>
        /// One-instance pattern for CONFIGUREEMPLOYEESALARY. It is separate from the salary
        /// deduction and voucher screens, and each keeps its own field.
        /// </summary>
        private void cONFIGUREEMPLOYEESALARYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (cONFIGUREEMPLOYEESALARY == null || cONFIGUREEMPLOYEESALARY.IsDisposed)
            {
                cONFIGUREEMPLOYEESALARY = new CONFIGUREEMPLOYEESALARY();
                cONFIGUREEMPLOYEESALARY.Owner = this;
                OpenChildForm(cONFIGUREEMPLOYEESALARY);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(cONFIGUREEMPLOYEESALARY);
            }
        }
    }
}
