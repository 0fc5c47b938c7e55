/*
 * Opens the program's child windows from LOGIN's menu items and one button. Each window class has
 * one LOGIN field that holds at most one live instance, and that instance is reused until it is
 * disposed. Each handler checks its field: when the field is null or disposed it builds a new
 * form, sets LOGIN as owner, passes it to OpenChildForm and then calls UpdateOpenFormsMenu;
 * otherwise it passes the existing form to BringFormToFront. Six handlers first read
 * PCSNP_DEFAULTFORM through the shared con, da and dsDEFFORM fields to choose between two or three
 * variants of a screen, and each of them closes con in finally. Forms with a DATA method receive
 * passuid, pwd and gettype through a delPASSCP delegate before they get an owner and are opened.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class LOGIN : Form
    {
        // EmP Salary Entry form to call from lOGIN::gENERATEEMPLOYEESALARYToolStripMenuItem

        private void gENERATEEMPLOYEESALARYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both catch blocks below show only ex.Message, so an error from the lookup or from
            // building and opening the form is reported in a message box and does not propagate
            // out of the click handler.
            try
            {
                // Looks up which salary entry variant is configured. The query is parameterised,
                // so the FormType text is sent as a value and is not spliced into the SQL text.
                string qDEFFORM = "select FormName from PCSNP_DEFAULTFORM where FormType=@FormType";
                // da and dsDEFFORM are LOGIN fields shared by every lookup handler in this class,
                // so each click replaces whatever an earlier lookup left in them.
                // SqlDataAdapter.Fill opens con itself when it is closed.
                da = new SqlDataAdapter(qDEFFORM, con);
                da.SelectCommand.Parameters.AddWithValue("@FormType", "EMPLOYEE SALARY ENTRY");
                dsDEFFORM = new DataSet();
                // The rows land in a table named PCSNP_DEFAULTFORM inside the new DataSet, which
                // is the name the next lines index by. Because the DataSet is new on each click,
                // rows from an earlier lookup are never counted.
                da.Fill(dsDEFFORM, "PCSNP_DEFAULTFORM");
                // When no row exists for this FormType, the code falls back to the first variant,
                // so an empty result still opens a screen.
                if (dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows.Count > 0)
                {
                    // Only Rows[0] is read. If several rows share the FormType, the query has no
                    // ORDER BY, so which row comes first is up to the database. A NULL FormName
                    // becomes a string that matches no variant name, so form one opens.
                    defformname = dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows[0]["FormName"].ToString();

                }
                else
                {
                    // This default is only ever compared against the TWO name below, so any text
                    // other than that name leads to the same form-one branch.
                    defformname = "EMPLOYEESALARYENTRYFORMONE";
                }

                // string.Equals is ordinal and case-sensitive. A stored
                // "EMPLOYEESALARYENTRYFORMTWO" opens form two, but "EmployeeSalaryEntryFormTwo", a
                // value with a trailing space, or any other text opens form one.
                if (defformname.Equals("EMPLOYEESALARYENTRYFORMTWO"))
                {
                    // The field keeps referencing a form after the user closes it. The IsDisposed
                    // test catches that case, so a closed window is rebuilt instead of being
                    // passed to BringFormToFront. The null test covers the first click.
                    if (eMPLOYEESALARYENTRYFORMTWO == null || eMPLOYEESALARYENTRYFORMTWO.IsDisposed)
                    {
                        eMPLOYEESALARYENTRYFORMTWO = new EMPLOYEESALARYENTRYFORMTWO();
                        // Setting Owner makes the form an owned window of LOGIN. WinForms keeps
                        // owned windows above their owner and minimises and closes them together
                        // with it.
                        eMPLOYEESALARYENTRYFORMTWO.Owner = this;
                        OpenChildForm(eMPLOYEESALARYENTRYFORMTWO);
                        // UpdateOpenFormsMenu runs after OpenChildForm and only when a new
                        // instance is made. The reuse branch does not call it.
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        // The open variant-two instance is reused as it stands, so whatever its
                        // controls currently hold stays in place.
                        BringFormToFront(eMPLOYEESALARYENTRYFORMTWO);
                    }
                }
                else
                {
                    // Variant one has its own field. If the configured name changes while form two
                    // is open, the next click opens form one alongside it and does not replace
                    // form two.
                    if (eMPLOYEESALARYENTRYFORMONE == null || eMPLOYEESALARYENTRYFORMONE.IsDisposed)
                    {
                        eMPLOYEESALARYENTRYFORMONE = new EMPLOYEESALARYENTRYFORMONE();
                        eMPLOYEESALARYENTRYFORMONE.Owner = this;
                        OpenChildForm(eMPLOYEESALARYENTRYFORMONE);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(eMPLOYEESALARYENTRYFORMONE);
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
                // con is closed whether the lookup succeeded or threw, so the connection shared
                // with the other handlers is not left open. Calling Close on an SqlConnection that
                // is already closed has no effect.
                con.Close();
            }
        }

        // EmP Advance Entry to call from LOGIN::eMPLOYEEADVANCEENTRYToolStripMenuItem

        private void eMPLOYEEADVANCEENTRYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Handlers without a lookup have no try block. A first click, or a click after the
            // form was disposed, builds a new EMPLOYEEADVANCEENTRY; a click while it is still
            // alive reuses it. An exception from the constructor or from OpenChildForm is not
            // caught here.
            if (eMPLOYEEADVANCEENTRY == null || eMPLOYEEADVANCEENTRY.IsDisposed)
            {
                eMPLOYEEADVANCEENTRY = new EMPLOYEEADVANCEENTRY();
                eMPLOYEEADVANCEENTRY.Owner = this;
                OpenChildForm(eMPLOYEEADVANCEENTRY);
                UpdateOpenFormsMenu();
            }
            else
            {
                // BringFormToFront receives the existing instance, so only one advance entry
                // window exists at a time.
                BringFormToFront(eMPLOYEEADVANCEENTRY);
            }
        }



        // Bilty Print Only to call from LOGIN::bILTYPRINTMANUALToolStripMenuItem

        private void bILTYPRINTMANUALToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The manual bilty print window is tracked in bILTYPRINTONLY. Unlike the bulk bilty
            // handlers, it is not handed passuid, pwd or gettype.
            if (bILTYPRINTONLY == null || bILTYPRINTONLY.IsDisposed)
            {
                bILTYPRINTONLY = new BILTYPRINTONLY();
                bILTYPRINTONLY.Owner = this;
                OpenChildForm(bILTYPRINTONLY);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(bILTYPRINTONLY);
            }
        }

        // Tyre Master to call from LOGIN::tYREMASTERToolStripMenuItem

        private void tYREMASTERToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The tyre master window follows the same one-instance rule and receives no user
            // values before it opens.
            if (tYREMASTER == null || tYREMASTER.IsDisposed)
            {
                tYREMASTER = new TYREMASTER();
                tYREMASTER.Owner = this;
                OpenChildForm(tYREMASTER);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(tYREMASTER);
            }
        }

        // Tyre Purchase Entry formto call fromLOGIN::tYREPURCHASEToolStripMenuItem

        private void tYREPURCHASEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new TYREPURCHASEENTRY is built only when the field is null or disposed. Closing
            // the purchase screen and choosing the menu again therefore gives a fresh instance,
            // not the old one.
            if (tYREPURCHASEENTRY == null || tYREPURCHASEENTRY.IsDisposed)
            {
                tYREPURCHASEENTRY = new TYREPURCHASEENTRY();
                tYREPURCHASEENTRY.Owner = this;
                OpenChildForm(tYREPURCHASEENTRY);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(tYREPURCHASEENTRY);
            }
        }

        // Tyre Exchange to call from LOGIN::tYREEXCHANGEToolStripMenuItem

        private void tYREEXCHANGEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The exchange, purchase and scrap windows each have their own field, so all three can
            // be open at the same time.
            if (tYREEXCHANGE == null || tYREEXCHANGE.IsDisposed)
            {
                tYREEXCHANGE = new TYREEXCHANGE();
                tYREEXCHANGE.Owner = this;
                OpenChildForm(tYREEXCHANGE);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(tYREEXCHANGE);
            }
        }


        // Tyre Scrap to call from LOGIN::tYRESCRAPToolStripMenuItem

        private void tYRESCRAPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A disposed scrap window is replaced and not brought forward, because a disposed form
            // cannot be shown again.
            if (tYRESCRAP == null || tYRESCRAP.IsDisposed)
            {
                tYRESCRAP = new TYRESCRAP();
                tYRESCRAP.Owner = this;
                OpenChildForm(tYRESCRAP);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(tYRESCRAP);
            }
        }


        
        // Tyre Transaction History to call from LOGIN::tYRETRANSACTIONHISTORYToolStripMenuItem

        private void tYRETRANSACTIONHISTORYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The tyre transaction history field is replaced only after the form is disposed.
            // Until then, every click returns to the same window.
            if (tYRETRANSACTIONHISTORY == null || tYRETRANSACTIONHISTORY.IsDisposed)
            {
                tYRETRANSACTIONHISTORY = new TYRETRANSACTIONHISTORY();
                tYRETRANSACTIONHISTORY.Owner = this;
                OpenChildForm(tYRETRANSACTIONHISTORY);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(tYRETRANSACTIONHISTORY);
            }
        }

        // BULK BILTY Entry to call from LOGIN::bULKBILTYToolStripMenuItem

        private void bULKBILTYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs the same configured-variant lookup as the salary handler, here for FormType
            // "BULK BILTY", with three possible screens instead of two.
            try
            {
                string qDEFFORM = "select FormName from PCSNP_DEFAULTFORM where FormType=@FormType";
                da = new SqlDataAdapter(qDEFFORM, con);
                // A configured variant is found only if a PCSNP_DEFAULTFORM row exists for this
                // FormType. Otherwise the default below applies.
                da.SelectCommand.Parameters.AddWithValue("@FormType", "BULK BILTY");
                dsDEFFORM = new DataSet();
                da.Fill(dsDEFFORM, "PCSNP_DEFAULTFORM");
                if (dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows.Count > 0)
                {
                    defformname = dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows[0]["FormName"].ToString();

                }
                else
                {
                    // Only the TWO and THREE names are tested below, so this default and any
                    // unrecognised name both open form one.
                    defformname = "BULKBILTYFORMONE";
                }
                // The names are tested in order. For example, a stored "BULKBILTYFORMTHREE" fails
                // this Equals, passes the next one, and opens form three.
                if (defformname.Equals("BULKBILTYFORMTWO"))
                {
                    if (bULKBILTYFORMTWO == null || bULKBILTYFORMTWO.IsDisposed)
                    {
                        bULKBILTYFORMTWO = new BULKBILTYFORMTWO();
                        // A delPASSCP delegate is bound to the new form's DATA method and invoked
                        // at once. It hands over passuid, pwd and gettype before the form gets its
                        // owner and before OpenChildForm receives it.
                        new delPASSCP(bULKBILTYFORMTWO.DATA).Invoke(passuid, pwd, gettype);
                        bULKBILTYFORMTWO.Owner = this;
                        OpenChildForm(bULKBILTYFORMTWO);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        // DATA is not called again on reuse, so an existing window keeps the
                        // passuid, pwd and gettype values it was given when it was created.
                        BringFormToFront(bULKBILTYFORMTWO);
                    }
                }
                else if (defformname.Equals("BULKBILTYFORMTHREE"))
                {
                    if (bULKBILTYFORMTHREE == null || bULKBILTYFORMTHREE.IsDisposed)
                    {
                        bULKBILTYFORMTHREE = new BULKBILTYFORMTHREE();
                        // Form three receives the same three values through its own DATA method,
                        // in the same position before Owner is set.
                        new delPASSCP(bULKBILTYFORMTHREE.DATA).Invoke(passuid, pwd, gettype);
                        bULKBILTYFORMTHREE.Owner = this;
                        OpenChildForm(bULKBILTYFORMTHREE);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(bULKBILTYFORMTHREE);
                    }
                }
                else
                {
                    // Variant one is also the default, so a missing row and an unrecognised
                    // FormName both end up here.
                    if (bULKBILTYFORMONE == null || bULKBILTYFORMONE.IsDisposed)
                    {
                        bULKBILTYFORMONE = new BULKBILTYFORMONE();
                        new delPASSCP(bULKBILTYFORMONE.DATA).Invoke(passuid, pwd, gettype);
                        bULKBILTYFORMONE.Owner = this;
                        OpenChildForm(bULKBILTYFORMONE);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(bULKBILTYFORMONE);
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
                // As in the other lookup handlers, con is closed in finally, including when
                // building or opening the chosen form threw.
                con.Close();
            }
        }

        // Vehicle Tyre Transaction History to call from LOGIN::vEHICLETYRETRANSACTIONHISTORYToolStripMenuItem

        private void vEHICLETYRETRANSACTIONHISTORYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The vehicle tyre history window has its own field, separate from
            // tYRETRANSACTIONHISTORY, so both histories can be open together.
            if (vEHICLETYRETRANSACTIONHISTORY == null || vEHICLETYRETRANSACTIONHISTORY.IsDisposed)
            {
                vEHICLETYRETRANSACTIONHISTORY = new VEHICLETYRETRANSACTIONHISTORY();
                vEHICLETYRETRANSACTIONHISTORY.Owner = this;
                OpenChildForm(vEHICLETYRETRANSACTIONHISTORY);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(vEHICLETYRETRANSACTIONHISTORY);
            }
        }


        // RUNNING KILOMETER to call from LOGIN::tYRERUNNINGKMREPORTToolStripMenuItem

        private void tYRERUNNINGKMREPORTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The running kilometre menu item opens TYRERUNNINGKMFORM. A disposed instance is
            // replaced by a new one.
            if (tYRERUNNINGKMFORM == null || tYRERUNNINGKMFORM.IsDisposed)
            {
                tYRERUNNINGKMFORM = new TYRERUNNINGKMFORM();
                tYRERUNNINGKMFORM.Owner = this;
                OpenChildForm(tYRERUNNINGKMFORM);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(tYRERUNNINGKMFORM);
            }
        }

        // Online Bilty MB Detail to call from LOGIN::oNLINEBILTYMBToolStripMenuItem

        private void oNLINEBILTYMBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The oNLINEBILTYMB menu item opens MBONLINEBILTYDETAIL. Reuse is decided only by the
            // mBONLINEBILTYDETAIL field.
            if (mBONLINEBILTYDETAIL == null || mBONLINEBILTYDETAIL.IsDisposed)
            {
                mBONLINEBILTYDETAIL = new MBONLINEBILTYDETAIL();
                mBONLINEBILTYDETAIL.Owner = this;
                OpenChildForm(mBONLINEBILTYDETAIL);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(mBONLINEBILTYDETAIL);
            }
        }

        // Vehicle Maintenance to call from LOGIN::vEHICLEMAINTENANCEToolStripMenuItem

        private void vEHICLEMAINTENANCEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This lookup handler catches only SqlException, unlike the other five, which also
            // catch Exception. Any other exception, for example from a form constructor or DATA,
            // leaves this handler after finally has closed con.
            try
            {
                string qDEFFORM = "select FormName from PCSNP_DEFAULTFORM where FormType=@FormType";
                da = new SqlDataAdapter(qDEFFORM, con);
                // FormType is "VEHICLE MAINTENANCE". A missing row selects VEHICLEMAINTENANCEONE.
                da.SelectCommand.Parameters.AddWithValue("@FormType", "VEHICLE MAINTENANCE");
                dsDEFFORM = new DataSet();
                da.Fill(dsDEFFORM, "PCSNP_DEFAULTFORM");
                if (dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows.Count > 0)
                {
                    defformname = dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows[0]["FormName"].ToString();

                }
                else
                {
                    defformname = "VEHICLEMAINTENANCEONE";
                }

                // The names compared here contain no "FORM". A stored "VEHICLEMAINTENANCEFORMTWO"
                // would fail this Equals and open form one.
                if (defformname.Equals("VEHICLEMAINTENANCETWO"))
                {
                    if (vEHICLEMAINTENANCETWO == null || vEHICLEMAINTENANCETWO.IsDisposed)
                    {
                        vEHICLEMAINTENANCETWO = new VEHICLEMAINTENANCETWO();
                        // DATA receives the three values before Owner is set and before
                        // OpenChildForm runs, matching the order in the bulk bilty handler.
                        new delPASSCP(vEHICLEMAINTENANCETWO.DATA).Invoke(passuid, pwd, gettype);
                        vEHICLEMAINTENANCETWO.Owner = this;
                        OpenChildForm(vEHICLEMAINTENANCETWO);
                        UpdateOpenFormsMenu();

                    }
                    else
                    {
                        BringFormToFront(vEHICLEMAINTENANCETWO);
                    }
                }
                else
                {
                    // Reached both for the default name and for any stored name that is not
                    // exactly VEHICLEMAINTENANCETWO.
                    if (vEHICLEMAINTENANCEONE == null || vEHICLEMAINTENANCEONE.IsDisposed)
                    {
                        vEHICLEMAINTENANCEONE = new VEHICLEMAINTENANCEONE();
                        new delPASSCP(vEHICLEMAINTENANCEONE.DATA).Invoke(passuid, pwd, gettype);
                        vEHICLEMAINTENANCEONE.Owner = this;
                        OpenChildForm(vEHICLEMAINTENANCEONE);
                        UpdateOpenFormsMenu();

                    }
                    else
                    {
                        BringFormToFront(vEHICLEMAINTENANCEONE);
                    }
                }
            }
            catch (SqlException ex)
            {
                // A SqlException from Fill, including a failure to open con, is shown as its
                // message, and no form is created or opened.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        // Online Bilty MB Print to call from LOGIN::oNLINEBILTYMBINFOToolStripMenuItem

        private void oNLINEBILTYMBINFOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The online bilty MB info window is tracked in its own field, independent of
            // mBONLINEBILTYDETAIL.
            if (oNLINEBILTYMBINFO == null || oNLINEBILTYMBINFO.IsDisposed)
            {
                oNLINEBILTYMBINFO = new ONLINEBILTYMBINFO();
                oNLINEBILTYMBINFO.Owner = this;
                OpenChildForm(oNLINEBILTYMBINFO);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(oNLINEBILTYMBINFO);
            }
        }

        // Bulk Bilty Rate and Status Update form to call from LOGIN::bULKUPDATEBILTYToolStripMenuItem

        private void bULKUPDATEBILTYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // bULKBILTYUPDATE is separate from the three bulk bilty entry fields, so the update
            // window and an entry window can be open at once.
            if (bULKBILTYUPDATE == null || bULKBILTYUPDATE.IsDisposed)
            {
                bULKBILTYUPDATE = new BULKBILTYUPDATE();
                bULKBILTYUPDATE.Owner = this;
                OpenChildForm(bULKBILTYUPDATE);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(bULKBILTYUPDATE);
            }
        }

        // Display Master form to call from LOGIN::dISPLAYFORMToolStripMenuItem

        private void dISPLAYFORMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The display form master window is kept as a single instance in dISPLAYFORMMASTER.
            if (dISPLAYFORMMASTER == null || dISPLAYFORMMASTER.IsDisposed)
            {
                dISPLAYFORMMASTER = new DISPLAYFORMMASTER();
                dISPLAYFORMMASTER.Owner = this;
                OpenChildForm(dISPLAYFORMMASTER);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(dISPLAYFORMMASTER);
            }
        }
        // SALE ENTRY
        private void btnSALEENTRY_Click(object sender, EventArgs e)
        {
            // Runs the same lookup as sALEENTRYToolStripMenuItem_Click below with FormType "SALE
            // BILL(DIRECT)". Both handlers write to the same sALEENTRYONE and sALEENTRYTWO fields,
            // so opening from the button and then from the menu brings the same window forward
            // instead of creating a second one.
            try
            {
                string qDEFFORM = "select FormName from PCSNP_DEFAULTFORM where FormType=@FormType";
                da = new SqlDataAdapter(qDEFFORM, con);
                da.SelectCommand.Parameters.AddWithValue("@FormType", "SALE BILL(DIRECT)");
                dsDEFFORM = new DataSet();
                da.Fill(dsDEFFORM, "PCSNP_DEFAULTFORM");
                if (dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows.Count > 0)
                {
                    defformname = dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows[0]["FormName"].ToString();

                }
                else
                {
                    // With no configured row, SALEENTRYONE is the name used, and it leads to the
                    // else branch below.
                    defformname = "SALEENTRYONE";
                }

                // For example, a stored "SALEENTRYTWO" opens the second sale screen, while
                // "SALEENTRYONE" or any other text opens the first.
                if (defformname.Equals("SALEENTRYTWO"))
                {
                    if (sALEENTRYTWO == null || sALEENTRYTWO.IsDisposed)
                    {
                        sALEENTRYTWO = new SALEENTRYTWO();
                        // DATA runs before Owner and OpenChildForm, so the sale form holds
                        // passuid, pwd and gettype before it is opened.
                        new delPASSCP(sALEENTRYTWO.DATA).Invoke(passuid, pwd, gettype);
                        sALEENTRYTWO.Owner = this;
                        OpenChildForm(sALEENTRYTWO);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(sALEENTRYTWO);
                    }
                }
                else
                {
                    if (sALEENTRYONE == null || sALEENTRYONE.IsDisposed)
                    {
                        sALEENTRYONE = new SALEENTRYONE();
                        new delPASSCP(sALEENTRYONE.DATA).Invoke(passuid, pwd, gettype);
                        sALEENTRYONE.Owner = this;
                        OpenChildForm(sALEENTRYONE);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(sALEENTRYONE);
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

        // SALE ENTRY to call from LOGIN::sALEENTRYToolStripMenuItem

        private void sALEENTRYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Repeats the button handler step for step, so either entry point respects the same
            // configured variant and the same single instance.
            try
            {
                string qDEFFORM = "select FormName from PCSNP_DEFAULTFORM where FormType=@FormType";
                da = new SqlDataAdapter(qDEFFORM, con);
                // The FormType text here is the same as in btnSALEENTRY_Click, so both paths read
                // the same PCSNP_DEFAULTFORM row.
                da.SelectCommand.Parameters.AddWithValue("@FormType", "SALE BILL(DIRECT)");
                dsDEFFORM = new DataSet();
                da.Fill(dsDEFFORM, "PCSNP_DEFAULTFORM");
                if (dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows.Count > 0)
                {
                    defformname = dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows[0]["FormName"].ToString();

                }
                else
                {
                    defformname = "SALEENTRYONE";
                }

                if (defformname.Equals("SALEENTRYTWO"))
                {
                    if (sALEENTRYTWO == null || sALEENTRYTWO.IsDisposed)
                    {
                        sALEENTRYTWO = new SALEENTRYTWO();
                        new delPASSCP(sALEENTRYTWO.DATA).Invoke(passuid, pwd, gettype);
                        sALEENTRYTWO.Owner = this;
                        OpenChildForm(sALEENTRYTWO);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(sALEENTRYTWO);
                    }
                }
                else
                {
                    if (sALEENTRYONE == null || sALEENTRYONE.IsDisposed)
                    {
                        sALEENTRYONE = new SALEENTRYONE();
                        new delPASSCP(sALEENTRYONE.DATA).Invoke(passuid, pwd, gettype);
                        sALEENTRYONE.Owner = this;
                        OpenChildForm(sALEENTRYONE);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(sALEENTRYONE);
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

        // NAME OF WORK
        private void wORKMASTERToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The name-of-work master window is kept as a single instance; a disposed one is
            // rebuilt on the next click.
            if (nAMEOFWORKMASTER == null || nAMEOFWORKMASTER.IsDisposed)
            {
                nAMEOFWORKMASTER = new NAMEOFWORKMASTER();
                nAMEOFWORKMASTER.Owner = this;
                OpenChildForm(nAMEOFWORKMASTER);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(nAMEOFWORKMASTER);
            }
        }

        //REPORTS
        private void iNWARDBILLREPORTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The inward bill report opens without a lookup and without user values.
            if (iNWARDBILLREPORT == null || iNWARDBILLREPORT.IsDisposed)
            {
                iNWARDBILLREPORT = new INWARDBILLREPORT();
                iNWARDBILLREPORT.Owner = this;
                OpenChildForm(iNWARDBILLREPORT);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(iNWARDBILLREPORT);
            }
        }

        // CREDIT NOTE
        private void cREDITNOTEENTRYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Credit note entry and debit note entry use separate fields, so each can be open
            // while the other is.
            if (cREDITNOTEENTRY == null || cREDITNOTEENTRY.IsDisposed)
            {
                cREDITNOTEENTRY = new CREDITNOTEENTRY();
                cREDITNOTEENTRY.Owner = this;
                OpenChildForm(cREDITNOTEENTRY);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(cREDITNOTEENTRY);
            }
        }

        //DEBIT NOTE
        private void dEBITNOTEENTRYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new debit note entry window is built only when the field is null or disposed.
            if (dEBITNOTEENTRY == null || dEBITNOTEENTRY.IsDisposed)
            {
                dEBITNOTEENTRY = new DEBITNOTEENTRY();
                dEBITNOTEENTRY.Owner = this;
                OpenChildForm(dEBITNOTEENTRY);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(dEBITNOTEENTRY);
            }
        }

        //CREDITNOTE REPORT
        private void cREDITNOTEREPORTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The credit note report is tracked apart from the credit note entry window.
            if (cREDITNOTEREPORT == null || cREDITNOTEREPORT.IsDisposed)
            {
                cREDITNOTEREPORT = new CREDITNOTEREPORT();
                cREDITNOTEREPORT.Owner = this;
                OpenChildForm(cREDITNOTEREPORT);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(cREDITNOTEREPORT);
            }
        }

        //DEBIT NOTE REPORT
        private void dEBITNOTEREPORTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The debit note report is tracked apart from the debit note entry window.
            if (dEBITNOTEREPORT == null || dEBITNOTEREPORT.IsDisposed)
            {
                dEBITNOTEREPORT = new DEBITNOTEREPORT();
                dEBITNOTEREPORT.Owner = this;
                OpenChildForm(dEBITNOTEREPORT);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(dEBITNOTEREPORT);
            }
        }

        //BILTY DIESEL REPORT
        private void bILTYDIESELREPORTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item is named for a bilty diesel report and opens BILTYDIESELDATAREPORT.
            if (bILTYDIESELDATAREPORT == null || bILTYDIESELDATAREPORT.IsDisposed)
            {
                bILTYDIESELDATAREPORT = new BILTYDIESELDATAREPORT();
                bILTYDIESELDATAREPORT.Owner = this;
                OpenChildForm(bILTYDIESELDATAREPORT);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(bILTYDIESELDATAREPORT);
            }
        }

        // Allowed Firm to call from LOGIN::aLLOWEDFIRMToolStripMenuItem

        private void aLLOWEDFIRMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The allowed firm window follows the same reuse rule and receives no user values.
            if (aLLOWEDFIRM == null || aLLOWEDFIRM.IsDisposed)
            {
                aLLOWEDFIRM = new ALLOWEDFIRM();
                aLLOWEDFIRM.Owner = this;
                OpenChildForm(aLLOWEDFIRM);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(aLLOWEDFIRM);
            }
        }


        // JOURNAL VOUCHER
        private void jOURNALVOUCHERToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Looks up the configured journal voucher variant. When no row is found,
            // JOURNALVOUCHERONE is used.
            try
            {
                string qDEFFORM = "select FormName from PCSNP_DEFAULTFORM where FormType=@FormType";
                da = new SqlDataAdapter(qDEFFORM, con);
                da.SelectCommand.Parameters.AddWithValue("@FormType", "JOURNAL VOUCHER");
                dsDEFFORM = new DataSet();
                da.Fill(dsDEFFORM, "PCSNP_DEFAULTFORM");
                if (dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows.Count > 0)
                {
                    defformname = dsDEFFORM.Tables["PCSNP_DEFAULTFORM"].Rows[0]["FormName"].ToString();

                }
                else
                {
                    defformname = "JOURNALVOUCHERONE";
                }

                // The comparison uses "JOURNALVOUCHERTWO", not the class name
                // JOURNALVOUCHERENTRYTWO. A stored "JOURNALVOUCHERENTRYTWO" would therefore open
                // form one.
                if (defformname.Equals("JOURNALVOUCHERTWO"))
                {
                    if (jOURNALVOUCHERENTRYTWO == null || jOURNALVOUCHERENTRYTWO.IsDisposed)
                    {
                        jOURNALVOUCHERENTRYTWO = new JOURNALVOUCHERENTRYTWO();
                        // The voucher form receives passuid, pwd and gettype once, at creation
                        // time.
                        new delPASSCP(jOURNALVOUCHERENTRYTWO.DATA).Invoke(passuid, pwd, gettype);
                        jOURNALVOUCHERENTRYTWO.Owner = this;
                        OpenChildForm(jOURNALVOUCHERENTRYTWO);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(jOURNALVOUCHERENTRYTWO);
                    }
                }
                else
                {
                    if (jOURNALVOUCHERENTRYONE == null || jOURNALVOUCHERENTRYONE.IsDisposed)
                    {
                        jOURNALVOUCHERENTRYONE = new JOURNALVOUCHERENTRYONE();
                        new delPASSCP(jOURNALVOUCHERENTRYONE.DATA).Invoke(passuid, pwd, gettype);
                        jOURNALVOUCHERENTRYONE.Owner = this;
                        OpenChildForm(jOURNALVOUCHERENTRYONE);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(jOURNALVOUCHERENTRYONE);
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


        //BILTY ENTRY INWARD
        private void bILTYINWARDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Inward bilty has a single variant and no lookup, but it still receives passuid, pwd
            // and gettype through DATA before it is opened.
            if (iNWARDBILTYFORMONE == null || iNWARDBILTYFORMONE.IsDisposed)
            {
                iNWARDBILTYFORMONE = new INWARDBILTYFORMONE();
                new delPASSCP(iNWARDBILTYFORMONE.DATA).Invoke(passuid, pwd, gettype);
                iNWARDBILTYFORMONE.Owner = this;
                OpenChildForm(iNWARDBILTYFORMONE);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(iNWARDBILTYFORMONE);
            }
        }

        /// <summary>
        /// Opens the tyre claim pass and rejected window, keeping one instance in
        /// tYRECLAIMPASSREJECTED.
        /// </summary>
        private void tYRECLAIMPASSREJECTEDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tYRECLAIMPASSREJECTED == null || tYRECLAIMPASSREJECTED.IsDisposed)
            {
                tYRECLAIMPASSREJECTED = new TYRECLAIMPASSREJECTED();
                tYRECLAIMPASSREJECTED.Owner = this;
                OpenChildForm(tYRECLAIMPASSREJECTED);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(tYRECLAIMPASSREJECTED);
            }
        }


        /// <summary>
        /// The field extractBiltyBillToUpdate holds the single ExtractBiltyBillToUpdate instance
        /// and is replaced only after that instance is disposed.
        /// </summary>
        private void eXTRACTBILTYUPDATEBILLTORATEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (extractBiltyBillToUpdate == null || extractBiltyBillToUpdate.IsDisposed)
            {
                extractBiltyBillToUpdate = new ExtractBiltyBillToUpdate();
                extractBiltyBillToUpdate.Owner = this;
                OpenChildForm(extractBiltyBillToUpdate);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(extractBiltyBillToUpdate);
            }
        }


        /// <summary>
        /// The weighing slip entry window receives the three user values through DATA before it
        /// gets its owner.
        /// </summary>
        private void wEIGHINGSLIPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (wEIGHINGSLIPFORM == null || wEIGHINGSLIPFORM.IsDisposed)
            {
                wEIGHINGSLIPFORM = new WEIGHINGSLIPFORM();
                new delPASSCP(wEIGHINGSLIPFORM.DATA).Invoke(passuid, pwd, gettype);
                wEIGHINGSLIPFORM.Owner = this;
                OpenChildForm(wEIGHINGSLIPFORM);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(wEIGHINGSLIPFORM);
            }
        }


        /// <summary>
        /// The weighing slip report menu item opens FINDWEIGHINGSLIPFORM, which also receives
        /// passuid, pwd and gettype on creation.
        /// </summary>
        private void wEIGHINGSLIPREPORTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (fINDWEIGHINGSLIPFORM == null || fINDWEIGHINGSLIPFORM.IsDisposed)
            {
                fINDWEIGHINGSLIPFORM = new FINDWEIGHINGSLIPFORM();
                new delPASSCP(fINDWEIGHINGSLIPFORM.DATA).Invoke(passuid, pwd, gettype);
                fINDWEIGHINGSLIPFORM.Owner = this;
                OpenChildForm(fINDWEIGHINGSLIPFORM);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(fINDWEIGHINGSLIPFORM);
            }
        }

        /// <summary>
        /// The letterhead window is kept as a single instance in lETTERHEADPRINT.
        /// </summary>
        private void gENERATELETTERHEADToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (lETTERHEADPRINT == null || lETTERHEADPRINT.IsDisposed)
            {
                lETTERHEADPRINT = new LETTERHEADPRINT();
                lETTERHEADPRINT.Owner = this;
                OpenChildForm(lETTERHEADPRINT);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(lETTERHEADPRINT);
            }
        }


        /// <summary>
        /// The tyre maintenance window is tracked in its own field, separate from the vehicle
        /// maintenance variants.
        /// </summary>
        private void tYREMAINTENANCEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tYREMAINTENANCE == null || tYREMAINTENANCE.IsDisposed)
            {
                tYREMAINTENANCE = new TYREMAINTENANCE();
                tYREMAINTENANCE.Owner = this;
                OpenChildForm(tYREMAINTENANCE);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(tYREMAINTENANCE);
            }
        }

        /// <summary>
        /// The detailed purchase report menu item opens TYREPURCHASEREPORT, separate from the
        /// purchase entry window.
        /// </summary>
        private void tYREPURCHASEDETAILEDREPORTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tYREPURCHASEREPORT == null || tYREPURCHASEREPORT.IsDisposed)
            {
                tYREPURCHASEREPORT = new TYREPURCHASEREPORT();
                tYREPURCHASEREPORT.Owner = this;
                OpenChildForm(tYREPURCHASEREPORT);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(tYREPURCHASEREPORT);
            }
        }
        /// <summary>
        /// The general entry window is handed passuid, pwd and gettype through DATA when it is
        /// first created, and not again on reuse.
        /// </summary>
        private void gENERALENTRYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gENERALENTRY == null || gENERALENTRY.IsDisposed)
            {
                gENERALENTRY = new GENERALENTRY();
                new delPASSCP(gENERALENTRY.DATA).Invoke(passuid, pwd, gettype);
                gENERALENTRY.Owner = this;
                OpenChildForm(gENERALENTRY);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(gENERALENTRY);
            }
        }

        // UOM MASTER
        private void uOMMASTERToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The UOM master window is kept as a single instance and brought forward while it is
            // still alive.
            if (uOMMASTER == null || uOMMASTER.IsDisposed)
            {
                uOMMASTER = new UOMMASTER();
                uOMMASTER.Owner = this;
                OpenChildForm(uOMMASTER);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(uOMMASTER);
            }
        }
    }
}
