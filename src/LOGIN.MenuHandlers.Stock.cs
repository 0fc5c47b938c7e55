/*
 * Opens the program's child windows from buttons and menu items, and reuses one window instance
 * per form field of LOGIN. For each window, the handler checks the field. If the field is null, or
 * its window was closed and disposed, it builds a new window. Some windows are handed passuid, pwd
 * and gettype through the delPASSCP delegate. The handler then sets this form as Owner, passes the
 * window to OpenChildForm and refreshes the list with UpdateOpenFormsMenu; otherwise it only
 * brings the existing window forward. Screens with numbered variants first look up
 * PCSNP_DEFAULTFORM to pick one, and they overwrite the shared fields da, dsDEFFORM and
 * defformname on every lookup.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Data.SqlClient;
using System.Speech.Synthesis;




namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class LOGIN : Form
    {
        #region TRANSACTION TYPE
        /// <summary>
        /// Opens the transaction type window, or brings it forward if it is already open. A null
        /// field means the window was never built here. IsDisposed covers a window the user has
        /// closed: its field still points at the disposed object, which cannot be shown again. In
        /// both cases a fresh instance is created and stored back in the same field, so later
        /// clicks find it.
        /// </summary>
        private void rEFERENCESETUPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tRANSACTIONTYPE == null || tRANSACTIONTYPE.IsDisposed)
            {
                tRANSACTIONTYPE = new TRANSACTIONTYPE();
                // Owner is set before the window goes to OpenChildForm, so the child is owned by
                // this form from the first moment it is displayed; owned forms are minimized and
                // closed along with their owner.
                tRANSACTIONTYPE.Owner = this;
                OpenChildForm(tRANSACTIONTYPE);
                // The open-window menu is refreshed only when a new window is created; bringing an
                // existing one forward does not change the set of open windows.
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(tRANSACTIONTYPE);
            }
        }
       
        /// <summary>
        /// Uses its own field, operationalLogDetail, so this window can be open at the same time as
        /// the transaction type window, even though both handlers sit in the same region.
        /// </summary>
        private void oPERATIONALLOGToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (operationalLogDetail == null || operationalLogDetail.IsDisposed)
            {
                operationalLogDetail = new OperationalLogDetail();
                operationalLogDetail.Owner = this;
                OpenChildForm(operationalLogDetail);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(operationalLogDetail);
            }
        }
        #endregion TRANSACTION TYPE
        #region EMPLOYEE
        /// <summary>
        /// Opens the employee master window. Unlike the attendance window below, it receives
        /// passuid, pwd and gettype before it is displayed.
        /// </summary>
        private void btnEMPLOYEEMASTER_Click(object sender, EventArgs e)
        {
            if (eMPLOYEEMASTER == null || eMPLOYEEMASTER.IsDisposed)
            {
                eMPLOYEEMASTER = new EMPLOYEEMASTER();
                // The delegate is bound to this new instance's DATA method and invoked at once, so
                // the values reach the window before it is passed to OpenChildForm. The call
                // happens only on creation, so an existing window that is brought forward keeps
                // whatever values it got when it was first built.
                delPASSCP d = new delPASSCP(eMPLOYEEMASTER.DATA);
                d(passuid, pwd, gettype);
                eMPLOYEEMASTER.Owner = this;
                OpenChildForm(eMPLOYEEMASTER);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(eMPLOYEEMASTER);
            }
        }
        /// <summary>
        /// Opens the employee attendance window. No values are passed through delPASSCP here, so
        /// apart from its Owner the window gets nothing from this form.
        /// </summary>
        private void btnEMPLOYEEATTENDANCE_Click(object sender, EventArgs e)
        {
            if (eMPLOYEEATTENDANCE == null || eMPLOYEEATTENDANCE.IsDisposed)
            {
                eMPLOYEEATTENDANCE = new EMPLOYEEATTENDANCE();
                eMPLOYEEATTENDANCE.Owner = this;
                OpenChildForm(eMPLOYEEATTENDANCE);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(eMPLOYEEATTENDANCE);
            }
        }
        #endregion EMPLOYEE
        #region FINANCE
        /// <summary>
        /// Opens the bank master window from the button. It shares the bANKMASTER field with the
        /// menu handler below, so the button and the menu item lead to one window: whichever runs
        /// first creates it, and the other then only brings it forward.
        /// </summary>
        private void btnBANKMASTER_Click(object sender, EventArgs e)
        {
            if (bANKMASTER == null || bANKMASTER.IsDisposed)
            {
                bANKMASTER = new BANKMASTER();
                // DATA receives the three values before display, in the same order as in the menu
                // handler below, so both entry points hand the window identical input.
                delPASSCP d = new delPASSCP(bANKMASTER.DATA);
                d(passuid, pwd, gettype);
                bANKMASTER.Owner = this;
                OpenChildForm(bANKMASTER);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(bANKMASTER);
            }
        }
        /// <summary>
        /// Opens the bank master window from the menu. It repeats the button handler step for step
        /// and reuses its field, so a window opened by either entry point is found and raised by
        /// the other.
        /// </summary>
        private void bANKMASTERToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bANKMASTER == null || bANKMASTER.IsDisposed)
            {
                bANKMASTER = new BANKMASTER();
                delPASSCP d = new delPASSCP(bANKMASTER.DATA);
                d(passuid, pwd, gettype);
                bANKMASTER.Owner = this;
                OpenChildForm(bANKMASTER);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(bANKMASTER);
            }
        }
        /// <summary>
        /// Opens the day book window from the menu. It shares the dAYBOOKMANAGEMENT field with
        /// btnDBMANAGEMENT_Click, so at most one day book window is created through these two
        /// handlers at a time.
        /// </summary>
        private void dAYBOOKMANAGEMENTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dAYBOOKMANAGEMENT == null || dAYBOOKMANAGEMENT.IsDisposed)
            {
                dAYBOOKMANAGEMENT = new DAYBOOKMANAGEMENT();
                // The values are handed over only on creation. A second click while the window is
                // open goes to the else branch and does not call DATA again.
                delPASSCP d = new delPASSCP(dAYBOOKMANAGEMENT.DATA);
                d(passuid, pwd, gettype);
                dAYBOOKMANAGEMENT.Owner = this;
                OpenChildForm(dAYBOOKMANAGEMENT);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(dAYBOOKMANAGEMENT);
            }
        }
        /// <summary>
        /// Opens the bank outstanding window from the button. The menu handler further down uses
        /// the same bANKOUTSTANDINGFORM field, so both reach one instance.
        /// </summary>
        private void btnBANKOUTSTANDING_Click(object sender, EventArgs e)
        {
            if (bANKOUTSTANDINGFORM == null || bANKOUTSTANDINGFORM.IsDisposed)
            {
                bANKOUTSTANDINGFORM = new BANKOUTSTANDINGFORM();
                bANKOUTSTANDINGFORM.Owner = this;
                OpenChildForm(bANKOUTSTANDINGFORM);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(bANKOUTSTANDINGFORM);
            }
        }
        /// <summary>
        /// Opens the day book window from the button. It builds and feeds the window exactly as the
        /// menu handler above does, so which entry point the user picks makes no difference.
        /// </summary>
        private void btnDBMANAGEMENT_Click(object sender, EventArgs e)
        {
            if (dAYBOOKMANAGEMENT == null || dAYBOOKMANAGEMENT.IsDisposed)
            {
                dAYBOOKMANAGEMENT = new DAYBOOKMANAGEMENT();
                delPASSCP d = new delPASSCP(dAYBOOKMANAGEMENT.DATA);
                d(passuid, pwd, gettype);
                dAYBOOKMANAGEMENT.Owner = this;
                OpenChildForm(dAYBOOKMANAGEMENT);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(dAYBOOKMANAGEMENT);
            }
        }
        #endregion FINANCE
        #region PRODUCT
        /// <summary>
        /// Opens the product window from the button. It shares pARTICULARMASTER with the menu
        /// handler cREATEPRODUCTToolStripMenuItem_Click, and both pass the three values through
        /// DATA before display.
        /// </summary>
        private void btnCREATEPRODUCT_Click(object sender, EventArgs e)
        {
            if (pARTICULARMASTER == null || pARTICULARMASTER.IsDisposed)
            {
                pARTICULARMASTER = new PARTICULARMASTER();
                delPASSCP d = new delPASSCP(pARTICULARMASTER.DATA);
                d(passuid, pwd, gettype);
                pARTICULARMASTER.Owner = this;
                OpenChildForm(pARTICULARMASTER);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(pARTICULARMASTER);
            }
        }
        /// <summary>
        /// Opens the change password window. It is one of the windows that receives passuid, pwd
        /// and gettype through DATA before it is shown.
        /// </summary>
        private void cHANGEPASSWORDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (cHANGEPASSWORD == null || cHANGEPASSWORD.IsDisposed)
            {
                cHANGEPASSWORD = new CHANGEPASSWORD();
                delPASSCP d = new delPASSCP(cHANGEPASSWORD.DATA);
                d(passuid, pwd, gettype);
                cHANGEPASSWORD.Owner = this;
                OpenChildForm(cHANGEPASSWORD);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(cHANGEPASSWORD);
            }
        }
        /// <summary>
        /// Chooses the purchase entry variant from PCSNP_DEFAULTFORM and then opens or raises it.
        /// For example, a row with FormType 'PURCHASE ENTRY' and FormName 'PURCHASEENTRYTWO' opens
        /// the second variant. No row, or any other FormName, opens the first variant.
        /// </summary>
        private void btnPURCHASEENTRY_Click(object sender, EventArgs e)
        {
            try
            {
                // The query is parameterised on FormType. Only the first returned row is read
                // below, so extra rows for the same FormType are ignored, and which row comes
                // first depends on the database because the query has no ORDER BY.
                string selquery = "select FormName from PCSNP_DEFAULTFORM where FormType=@FormType";
                // da and dsDEFFORM are fields shared by every lookup in this file, so each click
                // replaces the adapter and the data set left by the previous lookup.
                da = new SqlDataAdapter(selquery, con);
                da.SelectCommand.Parameters.AddWithValue("@FormType", "PURCHASE ENTRY");
                dsDEFFORM = new DataSet();
                // Fill opens con itself if it is closed and loads the rows into a table named
                // PCSNP_DEFAULTFORM; the lines below read that same table name back.
                da.Fill(dsDEFFORM, "PCSNP_DEFAULTFORM");
                if (dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows.Count > 0)
                {
                    defformname = dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows[0]["FormName"].ToString();
                }
                else
                {
                    // When no row is configured for this FormType, the first variant is the
                    // default.
                    defformname = "PURCHASEENTRYONE";
                }

                // Equals is an exact, case-sensitive comparison. A stored value such as
                // 'PurchaseEntryTwo', or 'PURCHASEENTRYTWO ' with a trailing space, does not match
                // and therefore opens the first variant.
                if (defformname.Equals("PURCHASEENTRYTWO"))
                {
                    // Each variant has its own field. If the configured default changes while the
                    // other variant is open, the next click opens the newly chosen variant beside
                    // the old one instead of replacing it.
                    if (pURCHASEENTRYTWO == null || pURCHASEENTRYTWO.IsDisposed)
                    {
                        pURCHASEENTRYTWO = new PURCHASEENTRYTWO();
                        pURCHASEENTRYTWO.Owner = this;
                        OpenChildForm(pURCHASEENTRYTWO);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(pURCHASEENTRYTWO);
                    }
                }
                else
                {
                    if (pURCHASEENTRYONE == null || pURCHASEENTRYONE.IsDisposed)
                    {
                        pURCHASEENTRYONE = new PURCHASEENTRYONE();
                        pURCHASEENTRYONE.Owner = this;
                        OpenChildForm(pURCHASEENTRYONE);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(pURCHASEENTRYONE);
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
                // con is closed after every lookup, including after an exception. Closing a
                // connection that is already closed does nothing, so this also covers the case
                // where Fill has already closed it.
                con.Close();
            }
        }
        /// <summary>
        /// Menu entry for purchase entry. It repeats the button's lookup and uses the same fields,
        /// so for the same table contents the menu item and the button open the same variant and
        /// reuse one instance of it.
        /// </summary>
        private void pURCHASEENTRYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string selquery = "select FormName from PCSNP_DEFAULTFORM where FormType=@FormType";
                da = new SqlDataAdapter(selquery, con);
                da.SelectCommand.Parameters.AddWithValue("@FormType", "PURCHASE ENTRY");
                dsDEFFORM = new DataSet();
                da.Fill(dsDEFFORM, "PCSNP_DEFAULTFORM");
                // A row count of zero sends control to the default of the first variant, just as
                // in the button handler.
                if (dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows.Count > 0)
                {
                    defformname = dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows[0]["FormName"].ToString();
                }
                else
                {
                    defformname = "PURCHASEENTRYONE";
                }

                if (defformname.Equals("PURCHASEENTRYTWO"))
                {
                    if (pURCHASEENTRYTWO == null || pURCHASEENTRYTWO.IsDisposed)
                    {
                        pURCHASEENTRYTWO = new PURCHASEENTRYTWO();
                        pURCHASEENTRYTWO.Owner = this;
                        OpenChildForm(pURCHASEENTRYTWO);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(pURCHASEENTRYTWO);
                    }
                }
                else
                {
                    if (pURCHASEENTRYONE == null || pURCHASEENTRYONE.IsDisposed)
                    {
                        pURCHASEENTRYONE = new PURCHASEENTRYONE();
                        pURCHASEENTRYONE.Owner = this;
                        OpenChildForm(pURCHASEENTRYONE);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(pURCHASEENTRYONE);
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
        #endregion PRODUCT
        #region ISSUE INVOICE
        /// <summary>
        /// Chooses the issue invoice variant from the PCSNP_DEFAULTFORM row whose FormType is
        /// 'ISSUE ENTRY'. A FormName of 'ISSUEINVOICETWO' opens the second variant. A missing row,
        /// or any other value, opens the first.
        /// </summary>
        private void btnISSUEENTRY_Click(object sender, EventArgs e)
        {
            try
            {
                string selquery = "select FormName from PCSNP_DEFAULTFORM where FormType=@FormType";
                da = new SqlDataAdapter(selquery, con);
                da.SelectCommand.Parameters.AddWithValue("@FormType", "ISSUE ENTRY");
                dsDEFFORM = new DataSet();
                // Fill is called on a new DataSet each time, so no rows from an earlier lookup,
                // such as the purchase one, remain in the table read here.
                da.Fill(dsDEFFORM, "PCSNP_DEFAULTFORM");
                if (dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows.Count > 0)
                {
                    defformname = dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows[0]["FormName"].ToString();
                }
                else
                {
                    // Without a configured row, the first variant is used.
                    defformname = "ISSUEINVOICEONE";
                }

                // The match is exact and case-sensitive, so only the precise string
                // 'ISSUEINVOICETWO' selects the second variant.
                if (defformname.Equals("ISSUEINVOICETWO"))
                {
                    if (iSSUEINVOICETWO == null || iSSUEINVOICETWO.IsDisposed)
                    {
                        iSSUEINVOICETWO = new ISSUEINVOICETWO();
                        iSSUEINVOICETWO.Owner = this;
                        OpenChildForm(iSSUEINVOICETWO);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(iSSUEINVOICETWO);
                    }
                }
                else
                {
                    if (iSSUEINVOICEONE == null || iSSUEINVOICEONE.IsDisposed)
                    {
                        iSSUEINVOICEONE = new ISSUEINVOICEONE();
                        iSSUEINVOICEONE.Owner = this;
                        OpenChildForm(iSSUEINVOICEONE);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(iSSUEINVOICEONE);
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
                // Runs after both success and failure, so the connection is left closed for the
                // next handler that uses con.
                con.Close();
            }
        }
        /// <summary>
        /// Menu entry for issue entry. Its lookup and field use are identical to
        /// btnISSUEENTRY_Click, so the two entry points share one instance of each variant.
        /// </summary>
        private void iSSUEENTRYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string selquery = "select FormName from PCSNP_DEFAULTFORM where FormType=@FormType";
                da = new SqlDataAdapter(selquery, con);
                da.SelectCommand.Parameters.AddWithValue("@FormType", "ISSUE ENTRY");
                dsDEFFORM = new DataSet();
                da.Fill(dsDEFFORM, "PCSNP_DEFAULTFORM");
                if (dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows.Count > 0)
                {
                    defformname = dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows[0]["FormName"].ToString();
                }
                else
                {
                    defformname = "ISSUEINVOICEONE";
                }

                if (defformname.Equals("ISSUEINVOICETWO"))
                {
                    if (iSSUEINVOICETWO == null || iSSUEINVOICETWO.IsDisposed)
                    {
                        iSSUEINVOICETWO = new ISSUEINVOICETWO();
                        iSSUEINVOICETWO.Owner = this;
                        OpenChildForm(iSSUEINVOICETWO);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(iSSUEINVOICETWO);
                    }
                }
                else
                {
                    if (iSSUEINVOICEONE == null || iSSUEINVOICEONE.IsDisposed)
                    {
                        iSSUEINVOICEONE = new ISSUEINVOICEONE();
                        iSSUEINVOICEONE.Owner = this;
                        OpenChildForm(iSSUEINVOICEONE);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(iSSUEINVOICEONE);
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
        /// Opens the issue and purchase report from the button. It shares iSSUEPURCHASEREPORT with
        /// the menu handler below, so both entry points reach one window.
        /// </summary>
        private void btnISSUEPURCHASEREPORT_Click(object sender, EventArgs e)
        {
            if (iSSUEPURCHASEREPORT == null || iSSUEPURCHASEREPORT.IsDisposed)
            {
                iSSUEPURCHASEREPORT = new ISSUEPURCHASEREPORT();
                iSSUEPURCHASEREPORT.Owner = this;
                OpenChildForm(iSSUEPURCHASEREPORT);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(iSSUEPURCHASEREPORT);
            }
        }
        #endregion ISSUE INVOICE
        #region USER ACCOUNT
        /// <summary>
        /// Opens the create user window. No values are passed through DATA, so the window gets
        /// nothing from this form beyond its Owner.
        /// </summary>
        private void cREATEUSERToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (cREATEUSER == null || cREATEUSER.IsDisposed)
            {
                cREATEUSER = new CREATEUSER();
                cREATEUSER.Owner = this;
                OpenChildForm(cREATEUSER);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(cREATEUSER);
            }
        }
        #endregion USER ACCOUNT
        /// <summary>
        /// Opens the opening balance transfer window and hands it passuid, pwd and gettype through
        /// DATA before display, only when it is first created.
        /// </summary>
        private void btnTRANSFERBAL_Click(object sender, EventArgs e)
        {
            if (tRANSFEROPNBALANCE == null || tRANSFEROPNBALANCE.IsDisposed)
            {
                tRANSFEROPNBALANCE = new TRANSFEROPNBALANCE();
                delPASSCP d = new delPASSCP(tRANSFEROPNBALANCE.DATA);
                d(passuid, pwd, gettype);
                tRANSFEROPNBALANCE.Owner = this;
                OpenChildForm(tRANSFEROPNBALANCE);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(tRANSFEROPNBALANCE);
            }
        }
        /// <summary>
        /// Menu entry for the issue and purchase report. It reuses the button's field, so a report
        /// window already open from either entry point is only brought forward.
        /// </summary>
        private void iSSUEPURCHASEREPORTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (iSSUEPURCHASEREPORT == null || iSSUEPURCHASEREPORT.IsDisposed)
            {
                iSSUEPURCHASEREPORT = new ISSUEPURCHASEREPORT();
                iSSUEPURCHASEREPORT.Owner = this;
                OpenChildForm(iSSUEPURCHASEREPORT);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(iSSUEPURCHASEREPORT);
            }
        }
        
        /// <summary>
        /// Menu entry for bank outstanding. It shares bANKOUTSTANDINGFORM with
        /// btnBANKOUTSTANDING_Click.
        /// </summary>
        private void bANKOUTSTANDINGREPORTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bANKOUTSTANDINGFORM == null || bANKOUTSTANDINGFORM.IsDisposed)
            {
                bANKOUTSTANDINGFORM = new BANKOUTSTANDINGFORM();
                bANKOUTSTANDINGFORM.Owner = this;
                OpenChildForm(bANKOUTSTANDINGFORM);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(bANKOUTSTANDINGFORM);
            }
        }        
        /// <summary>
        /// Menu entry for the product window. It matches btnCREATEPRODUCT_Click step for step,
        /// including the DATA call, and shares its field.
        /// </summary>
        private void cREATEPRODUCTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (pARTICULARMASTER == null || pARTICULARMASTER.IsDisposed)
            {
                pARTICULARMASTER = new PARTICULARMASTER();
                delPASSCP d = new delPASSCP(pARTICULARMASTER.DATA);
                d(passuid, pwd, gettype);
                pARTICULARMASTER.Owner = this;
                OpenChildForm(pARTICULARMASTER);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(pARTICULARMASTER);
            }
        }
        /// <summary>
        /// Opens the delete data window in the same single-instance way as the others. No values
        /// are passed to it.
        /// </summary>
        private void dELETEDATAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dELETEDATA == null || dELETEDATA.IsDisposed)
            {
                dELETEDATA = new DELETEDATA();
                dELETEDATA.Owner = this;
                OpenChildForm(dELETEDATA);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(dELETEDATA);
            }
        }
        
        /// <summary>
        /// Opens the profit and loss report. It has its own field, so it can be open alongside the
        /// trip profit and loss report below.
        /// </summary>
        private void pROFITLOSSREPORTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (pROFITANDLOSSREPORT == null || pROFITANDLOSSREPORT.IsDisposed)
            {
                pROFITANDLOSSREPORT = new PROFITANDLOSSREPORT();
                pROFITANDLOSSREPORT.Owner = this;
                OpenChildForm(pROFITANDLOSSREPORT);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(pROFITANDLOSSREPORT);
            }
        }
        /// <summary>
        /// Opens the trip profit and loss report, kept in the pROFITLOSSTRIPREPORT field.
        /// </summary>
        private void pROFITLOSSTRIPREPORTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (pROFITLOSSTRIPREPORT == null || pROFITLOSSTRIPREPORT.IsDisposed)
            {
                pROFITLOSSTRIPREPORT = new PROFITLOSSTRIPREPORT();
                pROFITLOSSTRIPREPORT.Owner = this;
                OpenChildForm(pROFITLOSSTRIPREPORT);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(pROFITLOSSTRIPREPORT);
            }
        }
        /// <summary>
        /// Chooses the CTB N-CTB bilty report variant from PCSNP_DEFAULTFORM. The stored names it
        /// compares against are CTBNCTBBILTYONE and CTBNCTBBILTYTWO, not the type names
        /// CTBNCTBBILTYREPORTONE and CTBNCTBBILTYREPORTTWO. A FormName of 'CTBNCTBBILTYREPORTTWO'
        /// therefore opens the first variant.
        /// </summary>
        private void btnCTBNCTBBILTYREPORT_Click(object sender, EventArgs e)
        {
            try
            {
                string selquery = "select FormName from PCSNP_DEFAULTFORM where FormType=@FormType";
                da = new SqlDataAdapter(selquery, con);
                // The FormType value must match the stored text exactly, including the space and
                // the hyphen, for a configured row to be found.
                da.SelectCommand.Parameters.AddWithValue("@FormType", "CTB N-CTB");
                dsDEFFORM = new DataSet();
                da.Fill(dsDEFFORM, "PCSNP_DEFAULTFORM");
                if (dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows.Count > 0)
                {
                    defformname = dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows[0]["FormName"].ToString();
                }
                else
                {
                    defformname = "CTBNCTBBILTYONE";
                }

                // Only 'CTBNCTBBILTYTWO' selects the second variant. The default string set above
                // and any unrecognised value both lead to the first.
                if (defformname.Equals("CTBNCTBBILTYTWO"))
                {
                    if (cTBNCTBBILTYREPORTTWO == null || cTBNCTBBILTYREPORTTWO.IsDisposed)
                    {
                        cTBNCTBBILTYREPORTTWO = new CTBNCTBBILTYREPORTTWO();
                        cTBNCTBBILTYREPORTTWO.Owner = this;
                        OpenChildForm(cTBNCTBBILTYREPORTTWO);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(cTBNCTBBILTYREPORTTWO);
                    }
                }
                else
                {
                    if (cTBNCTBBILTYREPORTONE == null || cTBNCTBBILTYREPORTONE.IsDisposed)
                    {
                        cTBNCTBBILTYREPORTONE = new CTBNCTBBILTYREPORTONE();
                        cTBNCTBBILTYREPORTONE.Owner = this;
                        OpenChildForm(cTBNCTBBILTYREPORTONE);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(cTBNCTBBILTYREPORTONE);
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
        /// Menu entry for the CTB N-CTB report. It performs the same lookup and uses the same
        /// fields as btnCTBNCTBBILTYREPORT_Click, so both entry points open the same variant.
        /// </summary>
        private void cTBNCTBCTINCTIBILTYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string selquery = "select FormName from PCSNP_DEFAULTFORM where FormType=@FormType";
                da = new SqlDataAdapter(selquery, con);
                da.SelectCommand.Parameters.AddWithValue("@FormType", "CTB N-CTB");
                dsDEFFORM = new DataSet();
                da.Fill(dsDEFFORM, "PCSNP_DEFAULTFORM");
                if (dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows.Count > 0)
                {
                    defformname = dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows[0]["FormName"].ToString();
                }
                else
                {
                    defformname = "CTBNCTBBILTYONE";
                }

                if (defformname.Equals("CTBNCTBBILTYTWO"))
                {
                    if (cTBNCTBBILTYREPORTTWO == null || cTBNCTBBILTYREPORTTWO.IsDisposed)
                    {
                        cTBNCTBBILTYREPORTTWO = new CTBNCTBBILTYREPORTTWO();
                        cTBNCTBBILTYREPORTTWO.Owner = this;
                        OpenChildForm(cTBNCTBBILTYREPORTTWO);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(cTBNCTBBILTYREPORTTWO);
                    }
                }
                else
                {
                    if (cTBNCTBBILTYREPORTONE == null || cTBNCTBBILTYREPORTONE.IsDisposed)
                    {
                        cTBNCTBBILTYREPORTONE = new CTBNCTBBILTYREPORTONE();
                        cTBNCTBBILTYREPORTONE.Owner = this;
                        OpenChildForm(cTBNCTBBILTYREPORTONE);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(cTBNCTBBILTYREPORTONE);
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
        /// Chooses one of five transaction history summary variants. FormName is tested against
        /// THSFORMTWO, THSFORMTHREE, THSFORMFOUR and THSFORMFIVE in turn, and anything else opens
        /// the first variant. For example, 'THSFORMFOUR' fails the first two tests and opens the
        /// fourth variant, while 'THSFORMSIX' or a missing row opens the first.
        /// </summary>
        private void btnTRIPHISTORYSUMMARY_Click(object sender, EventArgs e)
        {
            try
            {
                string selquery = "select FormName from PCSNP_DEFAULTFORM where FormType=@FormType";
                da = new SqlDataAdapter(selquery, con);
                da.SelectCommand.Parameters.AddWithValue("@FormType", "TRANSACTION HISTORY SUMMARY");
                dsDEFFORM = new DataSet();
                da.Fill(dsDEFFORM, "PCSNP_DEFAULTFORM");
                if (dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows.Count > 0)
                {
                    defformname = dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows[0]["FormName"].ToString();
                }
                else
                {
                    // When no row is configured, the default is the first variant, which is also
                    // where the final else branch ends up.
                    defformname = "THSFORMONE";
                }

                // The tests are exact and case-sensitive, and at most one branch runs, so only one
                // variant is opened or raised per click.
                if (defformname.Equals("THSFORMTWO"))
                {
                    if (tHSFORMTWO == null || tHSFORMTWO.IsDisposed)
                    {
                        tHSFORMTWO = new THSFORMTWO();
                        tHSFORMTWO.Owner = this;
                        OpenChildForm(tHSFORMTWO);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(tHSFORMTWO);
                    }
                }
                else if (defformname.Equals("THSFORMTHREE"))
                {
                    if (tHSFORMTHREE == null || tHSFORMTHREE.IsDisposed)
                    {
                        tHSFORMTHREE = new THSFORMTHREE();
                        tHSFORMTHREE.Owner = this;
                        OpenChildForm(tHSFORMTHREE);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(tHSFORMTHREE);
                    }
                }
                else if (defformname.Equals("THSFORMFOUR"))
                {
                    if (tHSFORMFOUR == null || tHSFORMFOUR.IsDisposed)
                    {
                        tHSFORMFOUR = new THSFORMFOUR();
                        tHSFORMFOUR.Owner = this;
                        OpenChildForm(tHSFORMFOUR);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(tHSFORMFOUR);
                    }
                }
                else if (defformname.Equals("THSFORMFIVE"))
                {
                    if (tHSFORMFIVE == null || tHSFORMFIVE.IsDisposed)
                    {
                        tHSFORMFIVE = new THSFORMFIVE();
                        tHSFORMFIVE.Owner = this;
                        OpenChildForm(tHSFORMFIVE);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(tHSFORMFIVE);
                    }
                }
                else
                {

                    // The final else covers both the explicit name 'THSFORMONE' and every
                    // unrecognised value, so an unexpected FormName never leaves the user without
                    // a window.
                    if (tHSFORMONE == null || tHSFORMONE.IsDisposed)
                    {
                        tHSFORMONE = new THSFORMONE();
                        tHSFORMONE.Owner = this;
                        OpenChildForm(tHSFORMONE);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(tHSFORMONE);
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
                // Closes con on every path, so a failed lookup here does not leave the connection
                // open for other handlers.
                con.Close();
            }

        }


        /// <summary>
        /// Opens the bank inter-transfer window in the single-instance way, with no values passed
        /// through DATA.
        /// </summary>
        private void iNTERTRANSFERBANKToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bANKINTERTRANSFER == null || bANKINTERTRANSFER.IsDisposed)
            {
                bANKINTERTRANSFER = new BANKINTERTRANSFER();
                bANKINTERTRANSFER.Owner = this;
                OpenChildForm(bANKINTERTRANSFER);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(bANKINTERTRANSFER);
            }

        }
        /// <summary>
        /// Unlike the other handlers, this one keeps no field. It searches Application.OpenForms
        /// for a TRIPHISTORYDETAIL and shows it directly with Show rather than through
        /// OpenChildForm. UpdateOpenFormsMenu is not called on this path.
        /// </summary>
        private void tRANSACTIONHISTORYDETAILToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // FirstOrDefault takes the first open instance found. The ?? operator constructs a new
            // window only when the search finds none, so an open window is reused rather than
            // duplicated.
            TRIPHISTORYDETAIL tRIPHISTORYDETAIL = Application.OpenForms.OfType<TRIPHISTORYDETAIL>().FirstOrDefault() ?? new TRIPHISTORYDETAIL();
            // IsFormAlreadyOpen decides the branch. A null result shows the window with this form
            // as Owner; any other result raises and focuses the instance picked on the line above.
            if (IsFormAlreadyOpen(typeof(TRIPHISTORYDETAIL)) == null)
            {
                tRIPHISTORYDETAIL.Owner = this;
                tRIPHISTORYDETAIL.Show();
            }
            else
            {
                tRIPHISTORYDETAIL.BringToFront();
                // Focus follows BringToFront so the raised window also receives keyboard input,
                // not only the top position.
                tRIPHISTORYDETAIL.Focus();
            }
        }
        /// <summary>
        /// Menu entry for the transaction history summary. It repeats the button's five-way lookup
        /// and shares its fields, so both entry points open the same variant and reuse one instance
        /// of it.
        /// </summary>
        private void tRANSACTIONHISTORYSUMMARYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string selquery = "select FormName from PCSNP_DEFAULTFORM where FormType=@FormType";
                da = new SqlDataAdapter(selquery, con);
                da.SelectCommand.Parameters.AddWithValue("@FormType", "TRANSACTION HISTORY SUMMARY");
                dsDEFFORM = new DataSet();
                da.Fill(dsDEFFORM, "PCSNP_DEFAULTFORM");
                if (dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows.Count > 0)
                {
                    defformname = dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows[0]["FormName"].ToString();
                }
                else
                {
                    // A missing row selects the first variant, matching the default in
                    // btnTRIPHISTORYSUMMARY_Click.
                    defformname = "THSFORMONE";
                }

                if (defformname.Equals("THSFORMTWO"))
                {
                    if (tHSFORMTWO == null || tHSFORMTWO.IsDisposed)
                    {
                        tHSFORMTWO = new THSFORMTWO();
                        tHSFORMTWO.Owner = this;
                        OpenChildForm(tHSFORMTWO);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(tHSFORMTWO);
                    }
                }
                else if (defformname.Equals("THSFORMTHREE"))
                {
                    if (tHSFORMTHREE == null || tHSFORMTHREE.IsDisposed)
                    {
                        tHSFORMTHREE = new THSFORMTHREE();
                        tHSFORMTHREE.Owner = this;
                        OpenChildForm(tHSFORMTHREE);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(tHSFORMTHREE);
                    }
                }
                else if (defformname.Equals("THSFORMFOUR"))
                {
                    if (tHSFORMFOUR == null || tHSFORMFOUR.IsDisposed)
                    {
                        tHSFORMFOUR = new THSFORMFOUR();
                        tHSFORMFOUR.Owner = this;
                        OpenChildForm(tHSFORMFOUR);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(tHSFORMFOUR);
                    }
                }
                else if (defformname.Equals("THSFORMFIVE"))
                {
                    if (tHSFORMFIVE == null || tHSFORMFIVE.IsDisposed)
                    {
                        tHSFORMFIVE = new THSFORMFIVE();
                        tHSFORMFIVE.Owner = this;
                        OpenChildForm(tHSFORMFIVE);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(tHSFORMFIVE);
                    }
                }
                else
                {

                    if (tHSFORMONE == null || tHSFORMONE.IsDisposed)
                    {
                        tHSFORMONE = new THSFORMONE();
                        tHSFORMONE.Owner = this;
                        OpenChildForm(tHSFORMONE);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(tHSFORMONE);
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
                // As in every lookup handler, the connection is closed whether the lookup and the
                // window work succeeded or threw.
                con.Close();
            }
        }
        
    }
}
