using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Lists the detail rows PROFITANDLOSSREPORT has already read for one line of the profit and
    /// loss statement (the caller passes the table, its caption, the firm and the date range).
    /// </summary>
    public class PLDETAILS : Form
    {
        private Label lblHEADER = new Label();
        private DataGridView dgvDETAILS = new DataGridView();

        public PLDETAILS(DataTable dt, string title, ComboBox cmbFIRM, DateTimePicker dateFROM, DateTimePicker dateTO)
        {
            this.Text = "PLDETAILS";
            this.ClientSize = new Size(900, 500);
            this.StartPosition = FormStartPosition.CenterParent;
            lblHEADER.Dock = DockStyle.Top;
            lblHEADER.Height = 24;
            lblHEADER.Text = title + " : " + cmbFIRM.Text + " FROM " + dateFROM.Text + " TO " + dateTO.Text;
            dgvDETAILS.Dock = DockStyle.Fill;
            dgvDETAILS.ReadOnly = true;
            dgvDETAILS.AllowUserToAddRows = false;
            dgvDETAILS.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvDETAILS.DataSource = dt;
            this.Controls.Add(dgvDETAILS);
            this.Controls.Add(lblHEADER);
        }
    }
}
