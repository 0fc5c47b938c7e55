/*
 * Clears, navigates and edits the purchase entry form. The reset button, toolbar New, a firm
 * change, the New/Modify radio buttons and a finished delete each empty the three popup lookup
 * grids, the item grid and the entry fields, then rebind tax and particular data; a new reference
 * number is fetched only in New mode. Typing in the supplier and vehicle boxes queries the
 * database on each key release and fills a popup grid, which the arrow keys move through and Enter
 * picks from. The form-level key handler does nothing while any popup grid is visible. A delete
 * runs a stored procedure and a trip history update in one transaction on the shared connection,
 * and each database method closes that connection in finally.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Speech.Synthesis;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.REPORT;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
  public partial class PURCHASEENTRYONE : Form
  {
    /// <summary>
    /// Returns the form to an empty state: text fields are cleared, quantity goes back to 1 and the
    /// invoice date is set to today as dd/MM/yyyy.
    /// </summary>
    private void btnRESET_Click(object sender, EventArgs e)
    {
      // Each popup grid is unbound and hidden, because PRODUCTPURCHASEENTRY_KeyDown does Enter/Tab
      // navigation only while all three are hidden.
      this.dgvVehOwnerList.DataSource = null;
      this.dgvVehOwnerList.Visible = false;
      this.dgvSupplierList.DataSource = null;
      this.dgvSupplierList.Visible = false;
      this.dgvMaterialList.DataSource = null;
      this.dgvMaterialList.Visible = false;
      // The grid is unbound before Rows.Clear because a DataGridView that is still data-bound
      // throws on Rows.Clear; this order works whether the rows came from binding or were added by
      // hand.
      this.dgvITEM.DataSource = null;
      this.dgvITEM.Rows.Clear();
      this.txtVEHICLENO.Text = "";
      this.txtSUPPLIERID.Text = "";
      this.txtSUPPLIERNAME.Text = "";
      this.txtPARTICULAR.Text = "";
      this.particularuom = "";
      this.txtMRP.Text = "";
      this.txtPURCOST.Text = "";
      this.txtQUANTITY.Text = "1";
      this.txtAMOUNT.Text = "";
      this.txtREMARK.Text = "";
      this.dateINVOICE.Text = DateTime.Now.ToString("dd/MM/yyyy");
      this.txtTOTQTY.Text = "";
      this.txtTAXAMT.Text = "";
      this.txtNONTAXAMT.Text = "";
      this.txtSGST.Text = "";
      this.txtCGST.Text = "";
      this.txtIGST.Text = "";
      this.txtROUNDOFF.Text = "";
      this.txtGROSSAMOUNT.Text = "";
      // statetype is set back to INTRA before BINDTAX runs. The supplier pickers also set
      // statetype just before they call BINDTAX.
      this.settamount = 0.0;
      this.statetype = "INTRA";
      this.lblStock.Text = "";
      this.chkISLEDGER.Checked = true;
      this.BINDTAX();
      this.DEFPARTICULARBIND();
      // The reference number is cleared first. In New mode GETREFERENCEBIND fills it again; in
      // Modify mode it stays empty until the user enters or searches for one.
      this.txtREFERENCENO.Text = "";
      this.txtINVOICENO.Text = "";
      this.BTNADDEDIT();
      if (this.rbtnNEW.Checked)
        this.GETREFERENCEBIND();
      this.cmbFIRM.Focus();
    }

    private void btnCLOSE_Click(object sender, EventArgs e)
    {
      // Only OK closes the form; Cancel leaves it open with its data unchanged.
      if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK)
        return;
      this.Close();
    }

    private void cmbPARTICULAR_TextChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Looks up the product whose name equals the trimmed particular text. It copies purchase tax,
    /// MRP, purchase rate, discount percent, type and stock on hand from the first result row into
    /// the fields and into discper and particulartype. If nothing matches, it shows a message, sets
    /// defaults (tax NT, MRP and cost 0, quantity 1, stock 0) and puts focus back on the particular
    /// box. Errors appear in a message box, and finally closes the connection on every path.
    /// </summary>
    private void GETPARTICULARINFO()
    {
      try
      {
        string selectCommandText = "select PURTAX,TAX,MRP,PURRATE,SALERATE,DISCPER,QOH,TYPE from PCSNP_PRODUCTMASTER where PRODUCTNAME=@PRODUCTNAME";
        this.da = new SqlDataAdapter(selectCommandText, this.con);
        this.da.SelectCommand.Parameters.AddWithValue("@PRODUCTNAME", this.txtPARTICULAR.Text.Trim());
        this.dsPARTICULARDETAIL = new DataSet();
        // SqlDataAdapter.Fill opens the connection if it is closed and closes it again afterwards,
        // so no Open call is needed here.
        this.da.Fill(this.dsPARTICULARDETAIL, "PCSNP_PRODUCTMASTER");
        if (this.dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows.Count > 0)
        {
          // Only the first row is read, so if several products share the name, the others are
          // ignored.
          this.cmbTAX.Text = this.dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["PURTAX"].ToString();
          this.txtMRP.Text = this.dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["MRP"].ToString();
          this.txtPURCOST.Text = this.dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["PURRATE"].ToString();
          this.discper = this.dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["DISCPER"].ToString();
          this.particulartype = this.dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["TYPE"].ToString();
          this.lblStock.Text = this.dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["QOH"].ToString();
        }
        else
        {
          MessageBox.Show("PARTICULAR NOT FOUND");
          this.cmbTAX.Text = "NT";
          this.txtMRP.Text = "0";
          this.txtPURCOST.Text = "0";
          this.txtQUANTITY.Text = "1";
          this.discper = "0";
          this.lblStock.Text = "0";
          this.txtAMOUNT.Text = "";
          this.particulartype = "";
          this.txtPARTICULAR.Focus();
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
        this.con.Close();
      }
    }

    private void btnDELETE_Click(object sender, EventArgs e)
    {
      // The button only acts in Modify mode; in New mode the click returns without doing anything.
      try
      {
        if (!this.rbtnMODIFY.Checked)
          return;
        // An empty reference number shows a tooltip on the field instead of deleting anything.
        if (string.IsNullOrEmpty(this.txtREFERENCENO.Text.Trim()))
        {
          this.toolTip.ToolTipTitle = "EMPTY";
          this.toolTip.Show("PURCHASE REFERENCE NO. SHOULDN'T EMPTY", this.txtREFERENCENO);
          this.txtREFERENCENO.Focus();
        }
        else
        {
          // Deletion runs in two steps on the same connection, the stored procedure first and then
          // the trip history update, in one transaction, so if the second step throws, the first
          // is rolled back too.
          this.cmd = new SqlCommand("SP_MANAGEPRBMQOH", this.con);
          this.cmd.CommandType = CommandType.StoredProcedure;
          this.cmd.Parameters.AddWithValue("@Action", "1");
          this.cmd.Parameters.AddWithValue("@ReferenceNo", this.txtREFERENCENO.Text.Trim());
          this.cmd.Parameters.AddWithValue("@MachName", this.mname);
          this.cmd.Parameters.AddWithValue("@Session", this.session);
          this.cmd.Parameters.AddWithValue("@SubFirm", this.cmbFIRM.Text.Trim());
          this.cmd.Parameters.AddWithValue("@Firm", this.organization);
          // ExecuteNonQuery needs an open connection, unlike Fill, so the connection is opened
          // here before the transaction begins.
          this.con.Open();
          SqlTransaction tran = this.con.BeginTransaction();
          this.cmd.Transaction = tran;
          this.cmd.ExecuteNonQuery();
          string cmdText = "update PCSNP_TRIPHISTORY set TH_THStatus=@TH_THStatus,TH_CUid=@TH_CUid where TH_No=@TH_No and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
          // The second command is given the same transaction. SqlClient refuses to run a command
          // on a connection with a pending transaction unless the command is enlisted in it.
          this.cmd = new SqlCommand(cmdText, this.con, tran);
          // Sets the trip history row to status D, and stores buid in TH_CUid, for the row that
          // matches the reference number, session, sub firm and organization.
          this.cmd.Parameters.AddWithValue("@TH_THStatus", "D");
          this.cmd.Parameters.AddWithValue("@TH_CUid", this.buid);
          this.cmd.Parameters.AddWithValue("@TH_No", this.txtREFERENCENO.Text.Trim());
          this.cmd.Parameters.AddWithValue("@Session", this.session);
          this.cmd.Parameters.AddWithValue("@SubFirm", this.cmbFIRM.Text.Trim());
          this.cmd.Parameters.AddWithValue("@Firm", this.organization);
          this.cmd.ExecuteNonQuery();
          // The operational log and the success message come after the commit. If either statement
          // fails, control jumps to the catch blocks and skips them.
          tran.Commit();
          this.con.Close();
          this.CAPTUREOPERATIONALLOG("CANCEL");
          MessageBox.Show("PURCHASE ENTRY DELETED SUCCESSFULLY");
          // Clears the form the same way the reset button does, except that the invoice date is
          // left as it is.
          this.dgvVehOwnerList.DataSource = null;
          this.dgvVehOwnerList.Visible = false;
          this.dgvSupplierList.DataSource = null;
          this.dgvSupplierList.Visible = false;
          this.dgvMaterialList.DataSource = null;
          this.dgvMaterialList.Visible = false;
          this.dgvITEM.DataSource = null;
          this.dgvITEM.Rows.Clear();
          this.txtREFERENCENO.Text = "";
          this.txtVEHICLENO.Text = "";
          this.txtSUPPLIERID.Text = "";
          this.txtSUPPLIERNAME.Text = "";
          this.txtPARTICULAR.Text = "";
          this.particularuom = "";
          this.txtMRP.Text = "";
          this.txtPURCOST.Text = "";
          this.txtQUANTITY.Text = "1";
          this.txtAMOUNT.Text = "";
          this.txtREMARK.Text = "";
          this.txtINVOICENO.Text = "";
          this.txtTOTQTY.Text = "";
          this.txtTAXAMT.Text = "";
          this.txtNONTAXAMT.Text = "";
          this.txtSGST.Text = "";
          this.txtCGST.Text = "";
          this.txtIGST.Text = "";
          this.txtROUNDOFF.Text = "";
          this.txtGROSSAMOUNT.Text = "";
          this.statetype = "INTRA";
          this.lblStock.Text = "";
          this.chkISLEDGER.Checked = true;
          this.BINDTAX();
          this.DEFPARTICULARBIND();
          this.settamount = 0.0;
          this.BTNADDEDIT();
          if (this.rbtnNEW.Checked)
            this.GETREFERENCEBIND();
          this.cmbFIRM.Focus();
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
        // This also runs after the explicit close above; calling Close on a closed SqlConnection
        // does no harm.
        this.con.Close();
      }
    }

    private void PRODUCTPURCHASEENTRY_KeyDown(object sender, KeyEventArgs e)
    {
      // Nothing here runs while any popup grid is visible, so Enter, arrow and Escape keys in an
      // open grid go only to that grid's own handlers.
      if (!this.dgvSupplierList.Visible && !this.dgvVehOwnerList.Visible && !this.dgvMaterialList.Visible)
      {
        if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
        {
          if (this.txtPARTICULAR.Focused)
          {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
              // In the particular box, Enter or Tab with empty text jumps straight to chkISLEDGER
              // and skips the item fields. With text, it moves on like any other field.
              if (string.IsNullOrEmpty(this.txtPARTICULAR.Text.Trim()))
                this.chkISLEDGER.Focus();
              else
              {
                // SuppressKeyPress stops the key from also reaching the focused control.
                // SelectNextControl moves forward through tab stops, including nested controls,
                // and wraps from the last control to the first.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
              }
            }
          }
          else
          {
            e.SuppressKeyPress = true;
            this.SelectNextControl(this.ActiveControl, true, true, true, true);
          }
        }
        if (e.KeyCode == Keys.Escape)
        {
          // Escape asks for confirmation; OK closes the form and Cancel returns with nothing else
          // done.
          DialogResult dialogResult = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
          if (dialogResult == DialogResult.OK)
            this.Close();
          if (dialogResult == DialogResult.Cancel)
            return;
        }
        // F1 opens the search form only in Modify mode. The delegate passes it the help text,
        // session, firm combo and organization before it is shown, and setting Owner ties it to
        // this form.
        if (e.KeyCode == Keys.F1 && this.rbtnMODIFY.Checked)
        {
          this.helptext = "Purchase Profile One";
          SEARCHFORM searchform = new SEARCHFORM(this);
          new PURCHASEENTRYONE.delPassPV(searchform.TXTPDATA).Invoke(this.helptext, this.session, this.cmbFIRM, this.organization);
          searchform.Owner = this;
          searchform.Show();
        }
        // Only Alt together with the 1 key on the main row reruns DEFPARTICULARBIND; any other key
        // ends handling here.
        if (!e.Alt || e.KeyCode != Keys.D1)
          return;
        this.DEFPARTICULARBIND();
      }
    }

    private void toolStripClose_Click(object sender, EventArgs e)
    {
      if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK)
        return;
      this.Close();
    }

    private void txtSUPPLIERNAME_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Every key press is swallowed, so the supplier name cannot be typed and is filled only when
      // a supplier is picked. Delete raises no KeyPress, which is why KeyDown below blocks it
      // separately.
      e.Handled = true;
    }

    private void txtSUPPLIERNAME_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode != Keys.Delete)
        return;
      e.Handled = true;
    }

    private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
    {
      // CheckedChanged also fires when the button is unchecked, so work is done only when New
      // becomes checked. The item grid is emptied before RECALCULATE so the totals are computed
      // from no rows; a new reference number is fetched at the end.
      if (!this.rbtnNEW.Checked)
        return;
      this.dgvVehOwnerList.DataSource = null;
      this.dgvVehOwnerList.Visible = false;
      this.dgvSupplierList.DataSource = null;
      this.dgvSupplierList.Visible = false;
      this.dgvMaterialList.DataSource = null;
      this.dgvMaterialList.Visible = false;
      this.dgvITEM.DataSource = null;
      this.dgvITEM.Rows.Clear();
      this.RECALCULATE();
      this.txtREFERENCENO.Text = "";
      this.txtVEHICLENO.Text = "";
      this.txtSUPPLIERID.Text = "";
      this.txtSUPPLIERNAME.Text = "";
      this.txtPARTICULAR.Text = "";
      this.particularuom = "";
      this.txtMRP.Text = "";
      this.txtPURCOST.Text = "";
      this.txtQUANTITY.Text = "1";
      this.txtAMOUNT.Text = "";
      this.txtREMARK.Text = "";
      this.txtINVOICENO.Text = "";
      this.lblStock.Text = "";
      this.DEFPARTICULARBIND();
      this.chkISLEDGER.Checked = true;
      this.BTNADDEDIT();
      this.GETREFERENCEBIND();
      this.cmbFIRM.Focus();
    }

    private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
    {
      // Same as New, except that it neither fetches a reference number nor rebinds the default
      // particular, so the reference box stays empty for the entry to be loaded.
      if (!this.rbtnMODIFY.Checked)
        return;
      this.dgvVehOwnerList.DataSource = null;
      this.dgvVehOwnerList.Visible = false;
      this.dgvSupplierList.DataSource = null;
      this.dgvSupplierList.Visible = false;
      this.dgvMaterialList.DataSource = null;
      this.dgvMaterialList.Visible = false;
      this.dgvITEM.DataSource = null;
      this.dgvITEM.Rows.Clear();
      this.RECALCULATE();
      this.txtREFERENCENO.Text = "";
      this.txtINVOICENO.Text = "";
      this.txtVEHICLENO.Text = "";
      this.txtSUPPLIERID.Text = "";
      this.txtSUPPLIERNAME.Text = "";
      this.txtPARTICULAR.Text = "";
      this.particularuom = "";
      this.txtMRP.Text = "";
      this.txtPURCOST.Text = "";
      this.txtQUANTITY.Text = "1";
      this.txtAMOUNT.Text = "";
      this.txtREMARK.Text = "";
      this.txtPARTICULAR.Text = "";
      this.lblStock.Text = "";
      this.chkISLEDGER.Checked = true;
      this.BTNADDEDIT();
      this.cmbFIRM.Focus();
    }

    private void txtINVOICENO_Leave(object sender, EventArgs e)
    {
      // A blank invoice number takes the reference number when focus leaves the box; for example,
      // with reference 105 and an empty invoice box, the invoice number becomes 105.
      if (!string.IsNullOrEmpty(this.txtINVOICENO.Text.Trim()))
        return;
      this.txtINVOICENO.Text = this.txtREFERENCENO.Text.Trim();
    }

    private void txtINVOICENO_KeyPress(object sender, KeyPressEventArgs e)
    {
      this.toolTip.Hide(this.txtINVOICENO);
    }

    private void dgvITEM_CellClick(object sender, DataGridViewCellEventArgs e)
    {
      // Clicks on the header row or the row header give index -1 and are ignored.
      if (e.RowIndex < 0 || e.ColumnIndex < 0)
        return;
      // Only columns 1, 2, 3, 5, 6, 9 and 10 load the row back into the fields; clicks in columns
      // 4, 7 and 8 do nothing. Column 0 is handled in CellContentClick.
      if (e.ColumnIndex == 1 || e.ColumnIndex == 2 || (e.ColumnIndex == 3 || e.ColumnIndex == 5) || (e.ColumnIndex == 6 || e.ColumnIndex == 9 || e.ColumnIndex == 10))
      {
        // The clicked row is kept in rowmodIndex and the add button changes to EDIT. Cells are
        // read as 2 vehicle, 3 particular, 4 MRP, 5 cost, 10 tax, 6 quantity, 21 particulartype
        // and 22 particularuom.
        this.rowmodIndex = e.RowIndex;
        this.txtVEHICLENO.Text = this.dgvITEM.Rows[e.RowIndex].Cells[2].FormattedValue.ToString();
        this.txtPARTICULAR.Text = this.dgvITEM.Rows[e.RowIndex].Cells[3].FormattedValue.ToString();
        this.txtMRP.Text = this.dgvITEM.Rows[e.RowIndex].Cells[4].FormattedValue.ToString();
        this.txtPURCOST.Text = this.dgvITEM.Rows[e.RowIndex].Cells[5].FormattedValue.ToString();
        this.cmbTAX.Text = this.dgvITEM.Rows[e.RowIndex].Cells[10].FormattedValue.ToString();
        this.txtQUANTITY.Text = this.dgvITEM.Rows[e.RowIndex].Cells[6].FormattedValue.ToString();
        this.particulartype = this.dgvITEM.Rows[e.RowIndex].Cells[21].FormattedValue.ToString();
        this.particularuom = this.dgvITEM.Rows[e.RowIndex].Cells[22].FormattedValue.ToString();
        this.pbRefresh.Visible = true;
        this.btnADD.Image = TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.edit;
        this.btnADD.Text = "EDIT";
        this.txtPURCOST.Focus();
        this.txtPURCOST.SelectAll();
      }
    }

    private void dgvITEM_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
      if (e.RowIndex < 0 || e.ColumnIndex < 0)
        return;
      // Column 0 removes its row. The remaining rows are then numbered again in column 1 from 1
      // upward, and totals are recalculated; for example, removing the middle row of rows 1, 2, 3
      // leaves rows numbered 1, 2.
      if (e.ColumnIndex == 0)
      {
        this.dgvITEM.Rows.RemoveAt(e.RowIndex);
        this.count = 1;
        for (int index = 0; index < this.dgvITEM.Rows.Count; ++index)
        {
          this.dgvITEM.Rows[index].Cells[1].Value = this.count.ToString();
          ++this.count;
        }
        this.RECALCULATE();
      }
    }

    private void dgvITEM_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
    {
      // Clearing the selection after binding stops the first row from showing as selected.
      this.dgvITEM.ClearSelection();
    }

    private void pbPRODUCTHELP_Click(object sender, EventArgs e)
    {
      // Opens the same search form as F1, but with the particular help text and in either mode.
      this.helptext = "PE Particular Profile";
      SEARCHFORM searchform = new SEARCHFORM(this);
      new PURCHASEENTRYONE.delPassPV(searchform.TXTPDATA).Invoke(this.helptext, this.session, this.cmbFIRM, this.organization);
      searchform.Owner = this;
      searchform.Show();
    }

    private void txtQUANTITY_Leave(object sender, EventArgs e)
    {
      // A blank quantity is stored as 0.00 rather than left as an empty string; the cost box below
      // does the same.
      if (!string.IsNullOrEmpty(this.txtQUANTITY.Text.Trim()))
        return;
      this.txtQUANTITY.Text = "0.00";
    }

    private void txtPURCOST_Leave(object sender, EventArgs e)
    {
      if (!string.IsNullOrEmpty(this.txtPURCOST.Text.Trim()))
        return;
      this.txtPURCOST.Text = "0.00";
    }

    private void txtAMOUNT_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Accepts digits, control keys such as Backspace, and one decimal point. With 12.5 already
      // typed, another '.' is rejected.
      if (e.KeyChar == '.')
      {
        if (!this.txtAMOUNT.Text.Contains("."))
          return;
        e.Handled = true;
      }
      else
      {
        if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.')
          return;
        e.Handled = true;
      }
    }

    private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
    {
      // Delete is blocked here and every typed key in KeyPress, so the firm text changes only when
      // an item is picked. Each change resets the whole form through cmbFIRM_TextChanged.
      if (e.KeyCode != Keys.Delete)
        return;
      e.Handled = true;
    }

    private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
    {
      e.Handled = true;
    }

    private void chkSAMEASREF_CheckedChanged(object sender, EventArgs e)
    {
      // Acts only in New mode. Checking the box copies the trimmed reference number into the
      // invoice box, and unchecking it clears the invoice box.
      if (!this.rbtnNEW.Checked)
        return;
      if (this.chkSAMEASREF.Checked)
        this.txtINVOICENO.Text = this.txtREFERENCENO.Text.Trim();
      if (this.chkSAMEASREF.Checked)
        return;
      this.txtINVOICENO.Text = "";
    }

    /// <summary>
    /// Does exactly the same clearing and rebinding as the reset button.
    /// </summary>
    private void toolStripNew_Click(object sender, EventArgs e)
    {
      this.dgvVehOwnerList.DataSource = null;
      this.dgvVehOwnerList.Visible = false;
      this.dgvSupplierList.DataSource = null;
      this.dgvSupplierList.Visible = false;
      this.dgvMaterialList.DataSource = null;
      this.dgvMaterialList.Visible = false;
      this.dgvITEM.DataSource = null;
      this.dgvITEM.Rows.Clear();
      this.txtVEHICLENO.Text = "";
      this.txtSUPPLIERID.Text = "";
      this.txtSUPPLIERNAME.Text = "";
      this.txtPARTICULAR.Text = "";
      this.particularuom = "";
      this.txtMRP.Text = "";
      this.txtPURCOST.Text = "";
      this.txtQUANTITY.Text = "1";
      this.txtAMOUNT.Text = "";
      this.txtREMARK.Text = "";
      this.dateINVOICE.Text = DateTime.Now.ToString("dd/MM/yyyy");
      this.txtTOTQTY.Text = "";
      this.txtTAXAMT.Text = "";
      this.txtNONTAXAMT.Text = "";
      this.txtSGST.Text = "";
      this.txtCGST.Text = "";
      this.txtIGST.Text = "";
      this.txtROUNDOFF.Text = "";
      this.txtGROSSAMOUNT.Text = "";
      this.settamount = 0.0;
      this.statetype = "INTRA";
      this.lblStock.Text = "";
      this.chkISLEDGER.Checked = true;
      this.BINDTAX();
      this.DEFPARTICULARBIND();
      this.txtREFERENCENO.Text = "";
      this.txtINVOICENO.Text = "";
      this.BTNADDEDIT();
      if (this.rbtnNEW.Checked)
        this.GETREFERENCEBIND();
      this.cmbFIRM.Focus();
    }

    /// <summary>
    /// Changing the firm clears everything the reset button clears, except that chkISLEDGER keeps
    /// its state.
    /// </summary>
    private void cmbFIRM_TextChanged(object sender, EventArgs e)
    {
      this.dgvVehOwnerList.DataSource = null;
      this.dgvVehOwnerList.Visible = false;
      this.dgvSupplierList.DataSource = null;
      this.dgvSupplierList.Visible = false;
      this.dgvMaterialList.DataSource = null;
      this.dgvMaterialList.Visible = false;
      this.dgvITEM.DataSource = null;
      this.dgvITEM.Rows.Clear();
      this.txtVEHICLENO.Text = "";
      this.txtSUPPLIERID.Text = "";
      this.txtSUPPLIERNAME.Text = "";
      this.txtPARTICULAR.Text = "";
      this.particularuom = "";
      this.txtMRP.Text = "";
      this.txtPURCOST.Text = "";
      this.txtQUANTITY.Text = "1";
      this.txtAMOUNT.Text = "";
      this.txtREMARK.Text = "";
      this.dateINVOICE.Text = DateTime.Now.ToString("dd/MM/yyyy");
      this.txtTOTQTY.Text = "";
      this.txtTAXAMT.Text = "";
      this.txtNONTAXAMT.Text = "";
      this.txtSGST.Text = "";
      this.txtCGST.Text = "";
      this.txtIGST.Text = "";
      this.txtROUNDOFF.Text = "";
      this.txtGROSSAMOUNT.Text = "";
      this.settamount = 0.0;
      this.statetype = "INTRA";
      this.lblStock.Text = "";
      this.BINDTAX();
      this.DEFPARTICULARBIND();
      this.txtREFERENCENO.Text = "";
      this.txtINVOICENO.Text = "";
      this.BTNADDEDIT();
      if (this.rbtnNEW.Checked)
        this.GETREFERENCEBIND();
      this.cmbFIRM.Focus();
    }

    private void btnLEDGER_Click(object sender, EventArgs e)
    {
      // Opens the supplier's ledger for a single day, with the invoice date as both from and to
      // date. It passes "N" in sdw, the pvtype from the last supplier pick, the session, the firm
      // combo and the organization through the delegate before the form is shown.
      this.frmdt = this.dateINVOICE.Text;
      this.todt = this.dateINVOICE.Text;
      this.partyname = this.txtSUPPLIERNAME.Text;
      this.partycode = this.txtSUPPLIERID.Text.Trim();
      this.sdw = "N";
      PARTYOUTSTANDINGLEDGERFORM ledgerformObject = new PARTYOUTSTANDINGLEDGERFORM(this);
      new PURCHASEENTRYONE.delPASSLEDGERDATA(ledgerformObject.DATA).Invoke("PURCHASE ENTRY(ONE)", this.frmdt, this.todt, this.partyname, this.partycode, this.sdw, this.pvtype, this.session, this.cmbFIRM, this.organization);
      ledgerformObject.Show();
    }

    private void txtSUPPLIERID_KeyPress(object sender, KeyPressEventArgs e)
    {
      this.toolTip.Hide(this.txtSUPPLIERID);
    }

    private void txtSUPPLIERID_KeyDown(object sender, KeyEventArgs e)
    {
      // Down moves focus to the supplier grid and moves the selection one row down, stopping at
      // the last row.
      if (e.KeyCode == Keys.Down)
      {
        this.ActiveControl = this.dgvSupplierList;
        if (this.dgvSupplierList.RowCount > 0 && this.dgvSupplierList.SelectedRows.Count > 0)
        {
          int count = this.dgvSupplierList.Rows.Count;
          int owningRowIndex = this.dgvSupplierList.SelectedCells[0].OwningRow.Index;
          if (owningRowIndex == count - 1)
            return;
          this.dgvSupplierList.ClearSelection();
          this.dgvSupplierList.Rows[owningRowIndex + 1].Selected = true;
          this.dgvSupplierList.CurrentCell = this.dgvSupplierList.Rows[owningRowIndex + 1].Cells[0];
        }
      }
      // Enter while the grid is visible and has rows takes the first row, which KeyUp selects
      // after each search. It copies code, name, pvtype (cell 4) and statetype (cell 7), runs
      // BINDTAX, hides the grid and moves focus to the remark box.
      if (e.KeyCode != Keys.Return || !this.dgvSupplierList.Visible || this.dgvSupplierList.Rows.Count <= 0)
        return;
      this.txtSUPPLIERID.Text = this.dgvSupplierList.Rows[0].Cells[0].FormattedValue.ToString();
      this.txtSUPPLIERNAME.Text = this.dgvSupplierList.Rows[0].Cells[1].FormattedValue.ToString();
      this.pvtype = this.dgvSupplierList.Rows[0].Cells[4].FormattedValue.ToString();
      this.statetype = this.dgvSupplierList.Rows[0].Cells[7].FormattedValue.ToString();
      this.BINDTAX();
      this.dgvSupplierList.Focus();
      this.dgvSupplierList.Visible = false;
      this.txtREMARK.Focus();
    }

    private void txtSUPPLIERID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
      // Only this exact key combination hides the grid; any other key leaves it as it is.
      if (e.KeyData != (Keys.LButton | Keys.Back | Keys.Shift))
        return;
      this.dgvSupplierList.Visible = false;
    }

    private void txtSUPPLIERID_KeyUp(object sender, KeyEventArgs e)
    {
      // Each key release runs the search again with the trimmed text and rebinds the grid. The
      // first row becomes selected and current, so Enter picks it. Empty text hides the grid.
      if (!string.IsNullOrEmpty(this.txtSUPPLIERID.Text.Trim()))
      {
        this.dgvSupplierList.Visible = true;
        this.dgvSupplierList.DataSource = this.PopulateSupplierDataGridView();
        if (this.dgvSupplierList.Rows.Count <= 0)
          return;
        this.dgvSupplierList.Rows[0].Selected = true;
        this.dgvSupplierList.CurrentCell = this.dgvSupplierList.Rows[0].Cells[0];
      }
      else
      {
        this.dgvSupplierList.DataSource = null;
        this.dgvSupplierList.Visible = false;
      }
    }

    /// <summary>
    /// Returns null for empty search text or on a SqlException. Binding null leaves the grid with
    /// no rows, so the caller's row count check ends there. Other exception types are not caught
    /// here.
    /// </summary>
    private DataTable PopulateSupplierDataGridView()
    {
      try
      {
        if (string.IsNullOrEmpty(this.txtSUPPLIERID.Text.Trim()))
          return null;
        this.cmd = new SqlCommand("SP_LEDGERKEYUP", this.con);
        this.cmd.CommandType = CommandType.StoredProcedure;
        this.da = new SqlDataAdapter(this.cmd);
        this.da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER OTHER");
        this.da.SelectCommand.Parameters.AddWithValue("@SearchTerm", this.txtSUPPLIERID.Text.Trim());
        this.dt = new DataTable();
        this.da.Fill(this.dt);
        return this.dt;
      }
      catch (SqlException)
      {
        return null;
      }
      finally
      {
        this.con.Close();
      }
    }

    private void txtSUPPLIERID_Leave(object sender, EventArgs e)
    {
      // Clearing the supplier code also clears the name, so a name is never left without its code.
      if (!string.IsNullOrEmpty(this.txtSUPPLIERID.Text.Trim()))
        return;
      this.txtSUPPLIERNAME.Text = "";
    }

    private void dgvSupplierList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
    {
      this.dgvSupplierList.ClearSelection();
    }

    /// <summary>
    /// Up and Down move the selection within the grid's bounds. Unlike the text box's Enter, Enter
    /// here copies the row under CurrentCell, not the first row. Escape puts focus back on the code
    /// box with its text selected.
    /// </summary>
    private void dgvSupplierList_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Up)
        this.moveSupplierLedgerUp();
      if (e.KeyCode == Keys.Down)
        this.moveSupplierLedgerDown();
      if (e.KeyCode == Keys.Return && this.dgvSupplierList.Rows.Count > 0)
      {
        this.txtSUPPLIERID.Text = this.dgvSupplierList.Rows[this.dgvSupplierList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
        this.txtSUPPLIERNAME.Text = this.dgvSupplierList.Rows[this.dgvSupplierList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
        this.pvtype = this.dgvSupplierList.Rows[this.dgvSupplierList.CurrentCell.RowIndex].Cells[4].FormattedValue.ToString();
        this.statetype = this.dgvSupplierList.Rows[this.dgvSupplierList.CurrentCell.RowIndex].Cells[7].FormattedValue.ToString();
        this.BINDTAX();
        this.dgvSupplierList.Visible = false;
        this.txtREMARK.Focus();
      }
      if (e.KeyCode != Keys.Escape)
        return;
      this.txtSUPPLIERID.Select(0, this.txtSUPPLIERID.Text.Trim().Length);
      this.txtSUPPLIERID.Focus();
    }

    /// <summary>
    /// Moves the selection up one row. It does nothing on the first row or when no row is selected,
    /// and any exception is caught and discarded.
    /// </summary>
    private void moveSupplierLedgerUp()
    {
      try
      {
        if (this.dgvSupplierList.RowCount <= 0 || this.dgvSupplierList.SelectedRows.Count <= 0)
          return;
        int owningRowIndex = this.dgvSupplierList.SelectedCells[0].OwningRow.Index;
        if (owningRowIndex == 0)
          return;
        this.dgvSupplierList.ClearSelection();
        this.dgvSupplierList.Rows[owningRowIndex - 1].Selected = true;
      }
      catch (Exception ex)
      {
        ex.ToString();
      }
    }

    /// <summary>
    /// Moves the selection down one row. It does nothing on the last row or when no row is
    /// selected, and any exception is caught and discarded.
    /// </summary>
    private void moveSupplierLedgerDown()
    {
      try
      {
        if (this.dgvSupplierList.RowCount <= 0 || this.dgvSupplierList.SelectedRows.Count <= 0)
          return;
        int count = this.dgvSupplierList.Rows.Count;
        int owningRowIndex = this.dgvSupplierList.SelectedCells[0].OwningRow.Index;
        if (owningRowIndex == count - 1)
          return;
        this.dgvSupplierList.ClearSelection();
        this.dgvSupplierList.Rows[owningRowIndex + 1].Selected = true;
      }
      catch (Exception ex)
      {
        ex.ToString();
      }
    }

    private void txtVEHICLENO_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Typing in the box hides any tooltip shown on it, such as a warning that the field is
      // empty.
      this.toolTip.Hide(this.txtVEHICLENO);
    }

    private void txtVEHICLENO_KeyDown(object sender, KeyEventArgs e)
    {
      // Works like the supplier box: Down moves focus into the vehicle grid and one row down, and
      // Enter takes the first row's cell 0 as the vehicle number and moves focus to the particular
      // box.
      if (e.KeyCode == Keys.Down)
      {
        this.ActiveControl = this.dgvVehOwnerList;
        if (this.dgvVehOwnerList.RowCount > 0 && this.dgvVehOwnerList.SelectedRows.Count > 0)
        {
          int count = this.dgvVehOwnerList.Rows.Count;
          int owningRowIndex = this.dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
          if (owningRowIndex == count - 1)
            return;
          this.dgvVehOwnerList.ClearSelection();
          this.dgvVehOwnerList.Rows[owningRowIndex + 1].Selected = true;
          this.dgvVehOwnerList.CurrentCell = this.dgvVehOwnerList.Rows[owningRowIndex + 1].Cells[0];
        }
      }
      if (e.KeyCode != Keys.Return || !this.dgvVehOwnerList.Visible || this.dgvVehOwnerList.Rows.Count <= 0)
        return;
      this.txtVEHICLENO.Text = this.dgvVehOwnerList.Rows[0].Cells[0].FormattedValue.ToString();
      this.dgvVehOwnerList.Focus();
      this.dgvVehOwnerList.Visible = false;
      this.txtPARTICULAR.Focus();
    }

    private void txtVEHICLENO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
      // Only this exact key combination hides the vehicle grid.
      if (e.KeyData != (Keys.LButton | Keys.Back | Keys.Shift))
        return;
      this.dgvVehOwnerList.Visible = false;
    }

    private void txtVEHICLENO_KeyUp(object sender, KeyEventArgs e)
    {
      // Each key release runs PopulateVehicleNoDataGridView again and selects the first result;
      // empty text hides the grid.
      if (!string.IsNullOrEmpty(this.txtVEHICLENO.Text.Trim()))
      {
        this.dgvVehOwnerList.Visible = true;
        this.dgvVehOwnerList.DataSource = this.PopulateVehicleNoDataGridView();
        if (this.dgvVehOwnerList.Rows.Count <= 0)
          return;
        this.dgvVehOwnerList.Rows[0].Selected = true;
        this.dgvVehOwnerList.CurrentCell = this.dgvVehOwnerList.Rows[0].Cells[0];
      }
      else
      {
        this.dgvVehOwnerList.DataSource = null;
        this.dgvVehOwnerList.Visible = false;
      }
    }
  }
}
