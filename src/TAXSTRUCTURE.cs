using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Keeps the tax structures of PCSNP_TAXSTRUCTURE that the bills' tax combos (BINDTAX: Status
    /// 'A-Active' and STType of the party or 'NE') and their GST calculations (GetGST) read. A
    /// structure is written in the seeded shape: an INTRA one is a CGST row 'On Tax' whose
    /// Tax_Serial_No is the S_No of its SGST half (code 'SGST' + half rate, STType 'SGST'), each
    /// row with half the rate; an INTER one is one IGST row 'On Value' with the whole rate; an NE
    /// one is one row 'On Value' offered to every party. Structures are added and removed as
    /// OTHERMASTER keeps its lists.
    /// </summary>
    public partial class TAXSTRUCTURE : Form
    {
        SqlConnection con;
        SqlDataAdapter da;
        SqlDataReader readTAX;
        SqlCommand cmd;
        DataTable dtTAX;
        DataLAccess dlac = new DataLAccess();
        ToolTip toolTip = new ToolTip();

        public TAXSTRUCTURE()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void TAXSTRUCTURE_Load(object sender, EventArgs e)
        {
            try
            {
                cmbSTTYPE.SelectedIndex = 0;
                cmbTAXTYPE.SelectedIndex = 0;
                cmbSTAX.SelectedIndex = 0;
                BINDDGVTAX();
                txtCODE.Focus();
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void BINDDGVTAX()
        {
            try
            {
                dgvTAX.DataSource = null;
                // The SGST halves are not listed on their own: the rate shown is the structure's
                // own factor plus the factor of the half it points at.
                string query = "select t.S_No,t.Tax_Serial_No,t.Tax_Structure_Code,t.STType,t.Tax_Type,t.STax,t.Factor+isnull((select h.Factor from PCSNP_TAXSTRUCTURE h where h.S_No=t.Tax_Serial_No and t.TaxOn='On Tax'),0) as Rate from PCSNP_TAXSTRUCTURE t where t.STType<>'SGST' order by t.Tax_Structure_Code";
                da = new SqlDataAdapter(query, con);
                dtTAX = new DataTable();
                da.Fill(dtTAX);
                if (dtTAX.Rows.Count > 0)
                {
                    // Columns follow the designer order: the hidden S_No and Tax_Serial_No first,
                    // the REMOVE button at index 7.
                    dgvTAX.AutoGenerateColumns = false;
                    string[] names = { "S_No", "Tax_Serial_No", "Tax_Structure_Code", "STType", "Tax_Type", "STax", "Rate" };
                    for (int i = 0; i < names.Length; i++)
                    {
                        dgvTAX.Columns[i].Name = names[i];
                        dgvTAX.Columns[i].DataPropertyName = names[i];
                    }
                    dgvTAX.DataSource = dtTAX;
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        // true when a row of this code is kept already
        private bool EXISTS(string code)
        {
            con.Open();
            cmd = new SqlCommand("select S_No from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@Tax_Structure_Code", con);
            cmd.Parameters.AddWithValue("@Tax_Structure_Code", code);
            readTAX = cmd.ExecuteReader();
            bool a = (readTAX != null && readTAX.HasRows) ? true : false;
            con.Close();
            return a;
        }

        // one row in the seeded shape; returns the S_No it was given
        private int INSERTROW(string code, string taxcode, decimal factor, string taxon, string serial, string sttype)
        {
            con.Open();
            cmd = new SqlCommand("select isnull(max(cast(S_No as int)),0)+1 from PCSNP_TAXSTRUCTURE", con);
            int sno = Convert.ToInt32(cmd.ExecuteScalar());
            string query = "insert into PCSNP_TAXSTRUCTURE(S_No,Tax_Structure_Code,Tax_Code,Tax_Type,STax,Factor,TaxOn,Cummulative_Type,TaxOnDiscount,Tax_Serial_No,Status,STType)values(@S_No,@Tax_Structure_Code,@Tax_Code,@Tax_Type,@STax,@Factor,@TaxOn,@Cummulative_Type,@TaxOnDiscount,@Tax_Serial_No,@Status,@STType)";
            cmd = new SqlCommand(query, con);
            cmd.Parameters.AddWithValue("@S_No", sno.ToString());
            cmd.Parameters.AddWithValue("@Tax_Structure_Code", code);
            cmd.Parameters.AddWithValue("@Tax_Code", taxcode);
            cmd.Parameters.AddWithValue("@Tax_Type", cmbTAXTYPE.Text);
            cmd.Parameters.AddWithValue("@STax", cmbSTAX.Text);
            cmd.Parameters.AddWithValue("@Factor", factor);
            cmd.Parameters.AddWithValue("@TaxOn", taxon);
            cmd.Parameters.AddWithValue("@Cummulative_Type", "Percentage");
            cmd.Parameters.AddWithValue("@TaxOnDiscount", "No");
            cmd.Parameters.AddWithValue("@Tax_Serial_No", serial);
            cmd.Parameters.AddWithValue("@Status", "A-Active");
            cmd.Parameters.AddWithValue("@STType", sttype);
            cmd.ExecuteNonQuery();
            con.Close();
            return sno;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                decimal rate;
                string code = txtCODE.Text.Trim();
                // The SGST half of an INTRA structure is named after its rate, as SGST9 is the
                // half of GST18.
                string half = "SGST" + (decimal.TryParse(txtRATE.Text.Trim(), out rate) ? (rate / 2).ToString("0.##") : "");
                if (String.IsNullOrEmpty(code))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("TAX CODE SHOULDN'T EMPTY", txtCODE);
                    txtCODE.Focus();
                }
                else if (!decimal.TryParse(txtRATE.Text.Trim(), out rate) || rate < 0)
                {
                    toolTip.ToolTipTitle = "WRONG INPUT";
                    toolTip.Show("RATE SHOULD BE A NUMBER", txtRATE);
                    txtRATE.Focus();
                }
                else if (EXISTS(code))
                {
                    toolTip.ToolTipTitle = "DUPLICATE";
                    toolTip.Show("TAX CODE ALREADY EXIST", txtCODE);
                    txtCODE.Focus();
                }
                else if (cmbSTTYPE.Text == "INTRA" && EXISTS(half))
                {
                    toolTip.ToolTipTitle = "DUPLICATE";
                    toolTip.Show(half + " ALREADY EXIST", txtRATE);
                    txtRATE.Focus();
                }
                else
                {
                    if (cmbSTTYPE.Text == "INTRA")
                    {
                        int sno = INSERTROW(half, "SGST", rate / 2, "On Value", "0", "SGST");
                        INSERTROW(code, "CGST", rate / 2, "On Tax", sno.ToString(), "INTRA");
                    }
                    else if (cmbSTTYPE.Text == "INTER")
                    {
                        INSERTROW(code, "IGST", rate, "On Value", "0", "INTER");
                    }
                    else
                    {
                        INSERTROW(code, code, rate, "On Value", "0", "NE");
                    }
                    MessageBox.Show("TAX STRUCTURE SAVED SUCCESSFULLY");
                    txtCODE.Text = "";
                    txtRATE.Text = "";
                    BINDDGVTAX();
                    txtCODE.Focus();
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void dgvTAX_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (e.ColumnIndex == 7)
                {
                    // The structure's row goes with the SGST half it points at; a row 'On Value'
                    // points at '0', which no row has. Deleted at once, as OTHERMASTER removes a
                    // type.
                    cmd = new SqlCommand("delete from PCSNP_TAXSTRUCTURE where S_No=@S_No or S_No=@Tax_Serial_No", con);
                    cmd.Parameters.AddWithValue("@S_No", dgvTAX.Rows[e.RowIndex].Cells[0].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@Tax_Serial_No", dgvTAX.Rows[e.RowIndex].Cells[1].FormattedValue.ToString());
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    BINDDGVTAX();
                }
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        private void dgvTAX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvTAX.ClearSelection();
        }

        private void txtCODE_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtCODE);
        }

        private void txtRATE_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtRATE);
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void TAXSTRUCTURE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dlgrslt = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (dlgrslt == DialogResult.OK)
                {
                    this.Close();
                }
                else if (dlgrslt == DialogResult.Cancel)
                {
                    return;
                }
            }
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
    }
}
