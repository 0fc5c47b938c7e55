/*
 * Lists the online bilty records in table PCSNP_ONLINEBILTY whose Date falls between the two
 * pickers, leaving out rows whose BiltyStatus is 'Cancelled', and colours each grid row by how
 * many of its three status flags are done. On load, session values are copied from the owning
 * LOGIN form and the grid is filled for the current dates. The Search button repeats that
 * date-only query, and every key released in the search box runs the same query with an added
 * substring filter. Both query paths reuse the one connection, replace the shared adapter and
 * DataTable, map the grid columns by position, bind, and then paint the rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class ONLINEBILTYMBINFO : Form
    {
        /// <summary>
        /// Used only in the constructor, as the source of the connection string.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Every query on this form goes through this one connection. It is never opened here,
        /// because SqlDataAdapter.Fill opens a closed connection and closes it again after filling.
        /// </summary>
        private System.Data.SqlClient.SqlConnection con;
        private System.Data.SqlClient.SqlCommand cmd;
        /// <summary>
        /// A new adapter is built for each query, so parameters from one search never carry over
        /// into the next.
        /// </summary>
        private System.Data.SqlClient.SqlDataAdapter da;
        DataSet ds;
        /// <summary>
        /// Holds the most recent result; it is replaced on every query and is the grid's DataSource
        /// whenever that result had rows.
        /// </summary>
        System.Data.DataTable dt;
        /// <summary>
        /// These five values are copied from the owner form in the Load handler.
        /// </summary>
        string date;
        string userlevel;
        string organization, session, buid;
        public ONLINEBILTYMBINFO()
        {
            // The connection string is copied from dlac after CreateConnection, so this form's
            // queries use their own SqlConnection object rather than the one held by dlac.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }




        private void ONLINEBILTYMBINFO_Load(object sender, EventArgs e)
        {
            try
            {
                // The form must be shown with a LOGIN form as its Owner. A different owner type
                // throws InvalidCastException here, and no owner gives a NullReferenceException on
                // the next line; either lands in the general catch below and the grid stays empty.
                LOGIN LOG = (LOGIN)this.Owner;
                date = LOG.label9.Text;
                userlevel = LOG.lbluserlevel.Text;
                // Keeps the text after the first "->" in the owner's title. For example, "TMS ->
                // ABC" has "->" at index 4, so Substring(6) yields " ABC" with its leading space.
                // A title without "->" gives IndexOf -1, so only the first character is dropped.
                organization = LOG.Text.Substring(LOG.Text.IndexOf("->") + 2);
                session = LOG.label13.Text;
                buid = LOG.lbluid.Text;
                // MBBILTYBIND catches and reports its own exceptions, so the catch blocks below
                // only see failures from reading the owner form.
                MBBILTYBIND();

                dateFROM.Focus();
            }

            catch (System.Data.SqlClient.SqlException se)
            {
                System.Windows.Forms.MessageBox.Show(se.ToString(), "ERROR 38", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString(), "ERROR 42", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                // Calling Close on a connection that is already closed does nothing, so this is
                // harmless after Fill has closed it.
                this.con.Close();
            }
        }

        /// <summary>
        /// Reloads the grid for the chosen dates with no keyword filter, then empties the search
        /// box ready for new input.
        /// </summary>
        private void btnSEARCH_Click(object sender, EventArgs e)
        {
            MBBILTYBIND();
            // Setting Text in code does not raise KeyUp, so clearing the box here does not start a
            // second query.
            txtSEARCH.Text = "";
            txtSEARCH.Focus();
        }

        /// <summary>
        /// Runs the date-range query, binds the result when there is at least one row, and colours
        /// every bound row. Its own catch blocks report errors with the message text only.
        /// </summary>
        private void MBBILTYBIND()
        {
            try
            {
                dgvOBBILTY.DataSource = null;
                string val = "";
                // Each CASE turns a status flag into 'DONE' only when it equals 'True'; false,
                // NULL and any other value become 'DUE'. The row colouring below relies on this,
                // since it compares against these two words alone.
                val = "select InsId,Date,Time,BiltyNo, VehicleNo, VehicleType, VehicleOwnerId, VehicleOwnerName,SourceId,SourceName,DestinationId,DestinationName,TransporterId,TransporterName,Material,IRDNo,IRANo,IRVNo,UserId,CASE WHEN BiltyExtract='True' then 'DONE' ELSE 'DUE' END as BiltyExtract,BiltyExtractId,CASE WHEN BiltyStatusAS='True' then 'DONE' ELSE 'DUE' END as BiltyStatusAS,BiltyStatusASId,CASE WHEN BiltyStatusPS='True' then 'DONE' ELSE 'DUE' END as BiltyStatusPS,BiltyStatusPSId from PCSNP_ONLINEBILTY where Date between @FromDate and @ToDate";

                // The IS NULL branch is needed because BiltyStatus <> 'Cancelled' is unknown for a
                // NULL status. Without it, rows that have no status at all would be dropped.
                val += " AND (BiltyStatus<>@BiltyStatus OR BiltyStatus Is NULL)";




                da = new System.Data.SqlClient.SqlDataAdapter(val, con);

                // The picker text shows only day, month and year, so each bound is midnight of
                // that day, and BETWEEN includes both ends. For example, From 01 March and To 03
                // March match Date values from 01 March 00:00 up to exactly 03 March 00:00.
                da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(dateFROM.Text));
                da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(dateTO.Text));
                // Passed as a parameter so the value compared against BiltyStatus is always the
                // literal word Cancelled.
                da.SelectCommand.Parameters.AddWithValue("@BiltyStatus", "Cancelled");

                dt = new DataTable();

                da.Fill(dt);
                // On an empty result the DataSource stays null from the start of the method, so
                // the grid shows no rows rather than the previous result.
                if (dt.Rows.Count > 0)
                {
                    // Stops the grid from adding its own column for each DataTable column, which
                    // would show every field twice beside the designer columns.
                    dgvOBBILTY.AutoGenerateColumns = false;
                    // Columns are mapped by index in the order the designer added them, so index 0
                    // is the hidden BiltyId column and receives InsId. Reordering the designer
                    // columns would bind fields to the wrong headers and break the status indexes
                    // 19, 21 and 23 used below.
                    dgvOBBILTY.Columns[0].Name = "InsId";
                    dgvOBBILTY.Columns[0].DataPropertyName = "InsId";
                    dgvOBBILTY.Columns[1].Name = "Date";
                    dgvOBBILTY.Columns[1].DataPropertyName = "Date";
                    dgvOBBILTY.Columns[2].Name = "Time";
                    dgvOBBILTY.Columns[2].DataPropertyName = "Time";
                    dgvOBBILTY.Columns[3].Name = "BiltyNo";
                    dgvOBBILTY.Columns[3].DataPropertyName = "BiltyNo";
                    dgvOBBILTY.Columns[4].Name = "VehicleNo";
                    dgvOBBILTY.Columns[4].DataPropertyName = "VehicleNo";
                    dgvOBBILTY.Columns[5].Name = "VehicleType";
                    dgvOBBILTY.Columns[5].DataPropertyName = "VehicleType";
                    dgvOBBILTY.Columns[6].Name = "VehicleOwneId";
                    dgvOBBILTY.Columns[6].DataPropertyName = "VehicleOwnerId";
                    dgvOBBILTY.Columns[7].Name = "VehicleOwnerName";
                    dgvOBBILTY.Columns[7].DataPropertyName = "VehicleOwnerName";
                    dgvOBBILTY.Columns[8].Name = "SourceId";
                    dgvOBBILTY.Columns[8].DataPropertyName = "SourceId";
                    dgvOBBILTY.Columns[9].Name = "SourceName";
                    dgvOBBILTY.Columns[9].DataPropertyName = "SourceName";
                    dgvOBBILTY.Columns[10].Name = "DestinationId";
                    dgvOBBILTY.Columns[10].DataPropertyName = "DestinationId";
                    dgvOBBILTY.Columns[11].Name = "DestinationName";
                    dgvOBBILTY.Columns[11].DataPropertyName = "DestinationName";
                    dgvOBBILTY.Columns[12].Name = "TransporterId";
                    dgvOBBILTY.Columns[12].DataPropertyName = "TransporterId";
                    dgvOBBILTY.Columns[13].Name = "TransporterName";
                    dgvOBBILTY.Columns[13].DataPropertyName = "TransporterName";
                    dgvOBBILTY.Columns[14].Name = "Material";
                    dgvOBBILTY.Columns[14].DataPropertyName = "Material";
                    dgvOBBILTY.Columns[15].Name = "IRDNo";
                    dgvOBBILTY.Columns[15].DataPropertyName = "IRDNo";
                    dgvOBBILTY.Columns[16].Name = "IRANo";
                    dgvOBBILTY.Columns[16].DataPropertyName = "IRANo";
                    dgvOBBILTY.Columns[17].Name = "IRVNo";
                    dgvOBBILTY.Columns[17].DataPropertyName = "IRVNo";
                    dgvOBBILTY.Columns[18].Name = "UserId";
                    dgvOBBILTY.Columns[18].DataPropertyName = "UserId";
                    dgvOBBILTY.Columns[19].Name = "BiltyExtract";
                    dgvOBBILTY.Columns[19].DataPropertyName = "BiltyExtract";
                    dgvOBBILTY.Columns[20].Name = "BiltyExtractId";
                    dgvOBBILTY.Columns[20].DataPropertyName = "BiltyExtractId";
                    dgvOBBILTY.Columns[21].Name = "BiltyStatusAS";
                    dgvOBBILTY.Columns[21].DataPropertyName = "BiltyStatusAS";
                    dgvOBBILTY.Columns[22].Name = "BiltyStatusASId";
                    dgvOBBILTY.Columns[22].DataPropertyName = "BiltyStatusASId";
                    dgvOBBILTY.Columns[23].Name = "BiltyStatusPS";
                    dgvOBBILTY.Columns[23].DataPropertyName = "BiltyStatusPS";
                    dgvOBBILTY.Columns[24].Name = "BiltyStatusPSId";
                    dgvOBBILTY.Columns[24].DataPropertyName = "BiltyStatusPSId";

                    // Binding comes after the mappings so each column picks up its
                    // DataPropertyName. DataBindingComplete then clears the selection.
                    dgvOBBILTY.DataSource = dt;


                }
                // Colours each row by its three status cells (19 BiltyExtract, 21 BiltyStatusAS,
                // 23 BiltyStatusPS). One DONE gives yellow, two give beige, all three give green
                // with white text, and none gives white. The conditions exclude one another, so at
                // most one branch runs per row.
                foreach (DataGridViewRow rw in this.dgvOBBILTY.Rows)
                {
                    if (rw.Cells[19].FormattedValue.ToString().Equals("DUE") && rw.Cells[21].FormattedValue.ToString().Equals("DUE") && rw.Cells[23].FormattedValue.ToString().Equals("DONE"))
                    {

                        this.dgvOBBILTY.Rows[rw.Index].DefaultCellStyle.BackColor = Color.Yellow;
                    }
                    if (rw.Cells[19].FormattedValue.ToString().Equals("DUE") && rw.Cells[21].FormattedValue.ToString().Equals("DONE") && rw.Cells[23].FormattedValue.ToString().Equals("DUE"))
                    {

                        this.dgvOBBILTY.Rows[rw.Index].DefaultCellStyle.BackColor = Color.Yellow;
                    }
                    if (rw.Cells[19].FormattedValue.ToString().Equals("DONE") && rw.Cells[21].FormattedValue.ToString().Equals("DUE") && rw.Cells[23].FormattedValue.ToString().Equals("DUE"))
                    {

                        this.dgvOBBILTY.Rows[rw.Index].DefaultCellStyle.BackColor = Color.Yellow;
                    }
                    if (rw.Cells[19].FormattedValue.ToString().Equals("DONE") && rw.Cells[21].FormattedValue.ToString().Equals("DONE") && rw.Cells[23].FormattedValue.ToString().Equals("DUE"))
                    {

                        this.dgvOBBILTY.Rows[rw.Index].DefaultCellStyle.BackColor = Color.Beige;
                    }
                    if (rw.Cells[19].FormattedValue.ToString().Equals("DUE") && rw.Cells[21].FormattedValue.ToString().Equals("DONE") && rw.Cells[23].FormattedValue.ToString().Equals("DONE"))
                    {

                        this.dgvOBBILTY.Rows[rw.Index].DefaultCellStyle.BackColor = Color.Beige;


                    }
                    if (rw.Cells[19].FormattedValue.ToString().Equals("DONE") && rw.Cells[21].FormattedValue.ToString().Equals("DUE") && rw.Cells[23].FormattedValue.ToString().Equals("DONE"))
                    {

                        this.dgvOBBILTY.Rows[rw.Index].DefaultCellStyle.BackColor = Color.Beige;


                    }
                    //Green
                    if (rw.Cells[19].FormattedValue.ToString().Equals("DONE") && rw.Cells[21].FormattedValue.ToString().Equals("DONE") && rw.Cells[23].FormattedValue.ToString().Equals("DONE"))
                    {

                        // Only this case changes ForeColor; white text keeps the row readable on
                        // the dark green background.
                        this.dgvOBBILTY.Rows[rw.Index].DefaultCellStyle.BackColor = Color.Green;
                        this.dgvOBBILTY.Rows[rw.Index].DefaultCellStyle.ForeColor = Color.White;

                    }
                    //White
                    if (rw.Cells[19].FormattedValue.ToString().Equals("DUE") && rw.Cells[21].FormattedValue.ToString().Equals("DUE") && rw.Cells[23].FormattedValue.ToString().Equals("DUE"))
                    {

                        this.dgvOBBILTY.Rows[rw.Index].DefaultCellStyle.BackColor = Color.White;


                    }

                }
            }

            catch (System.Data.SqlClient.SqlException se)
            {
                // This handler shows only the exception message, while Load and the keyword search
                // show the full exception text.
                System.Windows.Forms.MessageBox.Show(se.Message, "ERROR 188", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR 192", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.con.Close();
            }
        }

        /// <summary>
        /// Runs on every key release in the search box, including arrows and Backspace, so the grid
        /// refreshes as the user types. Apart from the extra filter, it repeats MBBILTYBIND step
        /// for step.
        /// </summary>
        private void txtSEARCH_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                dgvOBBILTY.DataSource = null;
                string val = "";
                val = "select InsId,Date,Time,BiltyNo, VehicleNo, VehicleType, VehicleOwnerId, VehicleOwnerName,SourceId,SourceName,DestinationId,DestinationName,TransporterId,TransporterName,Material,IRDNo,IRANo,IRVNo,UserId,CASE WHEN BiltyExtract='True' then 'DONE' ELSE 'DUE' END as BiltyExtract,BiltyExtractId,CASE WHEN BiltyStatusAS='True' then 'DONE' ELSE 'DUE' END as BiltyStatusAS,BiltyStatusASId,CASE WHEN BiltyStatusPS='True' then 'DONE' ELSE 'DUE' END as BiltyStatusPS,BiltyStatusPSId from PCSNP_ONLINEBILTY where Date between @FromDate and @ToDate";
                // Each LIKE wraps the term in % wildcards, so it is a substring match on any of
                // the listed columns; typing "AB12" keeps a row whose BiltyNo or VehicleNo
                // contains AB12. % or _ typed by the user also act as wildcards. The final
                // @SearchTerm = '' makes an empty box match every row in the date range.
                val += " and (BiltyNo like '%' + @SearchTerm + '%' or VehicleNo like '%' + @SearchTerm + '%' or SourceName like '%' + @SearchTerm + '%' or DestinationName like '%' + @SearchTerm + '%' or TransporterName like '%' + @SearchTerm + '%' or UserId like '%' + @SearchTerm + '%' or BiltyExtractId like '%' + @SearchTerm + '%' or BiltyStatusASId like '%' + @SearchTerm + '%' or BiltyStatusPSId like '%' + @SearchTerm + '%' " +
                   " or @SearchTerm = '')";
                val += " AND (BiltyStatus<>@BiltyStatus OR BiltyStatus Is NULL)";

                da = new System.Data.SqlClient.SqlDataAdapter(val, con);
                da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(dateFROM.Text));
                da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(dateTO.Text));
                // Trimmed so that leading or trailing spaces neither narrow the match nor prevent
                // the empty-term case from showing all rows.
                da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtSEARCH.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@BiltyStatus", "Cancelled");
                dt = new DataTable();

                da.Fill(dt);
                // As in MBBILTYBIND, a search with no matches leaves the grid empty because
                // DataSource was cleared first.
                if (dt.Rows.Count > 0)
                {
                    dgvOBBILTY.AutoGenerateColumns = false;
                    dgvOBBILTY.Columns[0].Name = "InsId";
                    dgvOBBILTY.Columns[0].DataPropertyName = "InsId";
                    dgvOBBILTY.Columns[1].Name = "Date";
                    dgvOBBILTY.Columns[1].DataPropertyName = "Date";
                    dgvOBBILTY.Columns[2].Name = "Time";
                    dgvOBBILTY.Columns[2].DataPropertyName = "Time";
                    dgvOBBILTY.Columns[3].Name = "BiltyNo";
                    dgvOBBILTY.Columns[3].DataPropertyName = "BiltyNo";
                    dgvOBBILTY.Columns[4].Name = "VehicleNo";
                    dgvOBBILTY.Columns[4].DataPropertyName = "VehicleNo";
                    dgvOBBILTY.Columns[5].Name = "VehicleType";
                    dgvOBBILTY.Columns[5].DataPropertyName = "VehicleType";
                    dgvOBBILTY.Columns[6].Name = "VehicleOwneId";
                    dgvOBBILTY.Columns[6].DataPropertyName = "VehicleOwnerId";
                    dgvOBBILTY.Columns[7].Name = "VehicleOwnerName";
                    dgvOBBILTY.Columns[7].DataPropertyName = "VehicleOwnerName";
                    dgvOBBILTY.Columns[8].Name = "SourceId";
                    dgvOBBILTY.Columns[8].DataPropertyName = "SourceId";
                    dgvOBBILTY.Columns[9].Name = "SourceName";
                    dgvOBBILTY.Columns[9].DataPropertyName = "SourceName";
                    dgvOBBILTY.Columns[10].Name = "DestinationId";
                    dgvOBBILTY.Columns[10].DataPropertyName = "DestinationId";
                    dgvOBBILTY.Columns[11].Name = "DestinationName";
                    dgvOBBILTY.Columns[11].DataPropertyName = "DestinationName";
                    dgvOBBILTY.Columns[12].Name = "TransporterId";
                    dgvOBBILTY.Columns[12].DataPropertyName = "TransporterId";
                    dgvOBBILTY.Columns[13].Name = "TransporterName";
                    dgvOBBILTY.Columns[13].DataPropertyName = "TransporterName";
                    dgvOBBILTY.Columns[14].Name = "Material";
                    dgvOBBILTY.Columns[14].DataPropertyName = "Material";
                    dgvOBBILTY.Columns[15].Name = "IRDNo";
                    dgvOBBILTY.Columns[15].DataPropertyName = "IRDNo";
                    dgvOBBILTY.Columns[16].Name = "IRANo";
                    dgvOBBILTY.Columns[16].DataPropertyName = "IRANo";
                    dgvOBBILTY.Columns[17].Name = "IRVNo";
                    dgvOBBILTY.Columns[17].DataPropertyName = "IRVNo";
                    dgvOBBILTY.Columns[18].Name = "UserId";
                    dgvOBBILTY.Columns[18].DataPropertyName = "UserId";
                    dgvOBBILTY.Columns[19].Name = "BiltyExtract";
                    dgvOBBILTY.Columns[19].DataPropertyName = "BiltyExtract";
                    dgvOBBILTY.Columns[20].Name = "BiltyExtractId";
                    dgvOBBILTY.Columns[20].DataPropertyName = "BiltyExtractId";
                    dgvOBBILTY.Columns[21].Name = "BiltyStatusAS";
                    dgvOBBILTY.Columns[21].DataPropertyName = "BiltyStatusAS";
                    dgvOBBILTY.Columns[22].Name = "BiltyStatusASId";
                    dgvOBBILTY.Columns[22].DataPropertyName = "BiltyStatusASId";
                    dgvOBBILTY.Columns[23].Name = "BiltyStatusPS";
                    dgvOBBILTY.Columns[23].DataPropertyName = "BiltyStatusPS";
                    dgvOBBILTY.Columns[24].Name = "BiltyStatusPSId";
                    dgvOBBILTY.Columns[24].DataPropertyName = "BiltyStatusPSId";

                    dgvOBBILTY.DataSource = dt;


                }
                // These are the same colour rules as in MBBILTYBIND; a change to one copy has to
                // be made in the other as well.
                foreach (DataGridViewRow rw in this.dgvOBBILTY.Rows)
                {
                    if (rw.Cells[19].FormattedValue.ToString().Equals("DUE") && rw.Cells[21].FormattedValue.ToString().Equals("DUE") && rw.Cells[23].FormattedValue.ToString().Equals("DONE"))
                    {

                        this.dgvOBBILTY.Rows[rw.Index].DefaultCellStyle.BackColor = Color.Yellow;


                    }
                    if (rw.Cells[19].FormattedValue.ToString().Equals("DUE") && rw.Cells[21].FormattedValue.ToString().Equals("DONE") && rw.Cells[23].FormattedValue.ToString().Equals("DUE"))
                    {

                        this.dgvOBBILTY.Rows[rw.Index].DefaultCellStyle.BackColor = Color.Yellow;


                    }
                    if (rw.Cells[19].FormattedValue.ToString().Equals("DONE") && rw.Cells[21].FormattedValue.ToString().Equals("DUE") && rw.Cells[23].FormattedValue.ToString().Equals("DUE"))
                    {

                        this.dgvOBBILTY.Rows[rw.Index].DefaultCellStyle.BackColor = Color.Yellow;


                    }
                    if (rw.Cells[19].FormattedValue.ToString().Equals("DONE") && rw.Cells[21].FormattedValue.ToString().Equals("DONE") && rw.Cells[23].FormattedValue.ToString().Equals("DUE"))
                    {

                        this.dgvOBBILTY.Rows[rw.Index].DefaultCellStyle.BackColor = Color.Beige;


                    }
                    if (rw.Cells[19].FormattedValue.ToString().Equals("DUE") && rw.Cells[21].FormattedValue.ToString().Equals("DONE") && rw.Cells[23].FormattedValue.ToString().Equals("DONE"))
                    {

                        this.dgvOBBILTY.Rows[rw.Index].DefaultCellStyle.BackColor = Color.Beige;


                    }
                    if (rw.Cells[19].FormattedValue.ToString().Equals("DONE") && rw.Cells[21].FormattedValue.ToString().Equals("DUE") && rw.Cells[23].FormattedValue.ToString().Equals("DONE"))
                    {

                        this.dgvOBBILTY.Rows[rw.Index].DefaultCellStyle.BackColor = Color.Beige;


                    }
                    //Green
                    if (rw.Cells[19].FormattedValue.ToString().Equals("DONE") && rw.Cells[21].FormattedValue.ToString().Equals("DONE") && rw.Cells[23].FormattedValue.ToString().Equals("DONE"))
                    {

                        this.dgvOBBILTY.Rows[rw.Index].DefaultCellStyle.BackColor = Color.Green;
                        this.dgvOBBILTY.Rows[rw.Index].DefaultCellStyle.ForeColor = Color.White;

                    }
                    //White
                    if (rw.Cells[19].FormattedValue.ToString().Equals("DUE") && rw.Cells[21].FormattedValue.ToString().Equals("DUE") && rw.Cells[23].FormattedValue.ToString().Equals("DUE"))
                    {

                        this.dgvOBBILTY.Rows[rw.Index].DefaultCellStyle.BackColor = Color.White;
                    }

                }
            }

            catch (System.Data.SqlClient.SqlException se)
            {
                // Reports the full exception text, including its stack trace, unlike MBBILTYBIND,
                // which shows only the message.
                System.Windows.Forms.MessageBox.Show(se.ToString(), "ERROR 326", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString(), "ERROR 330", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                this.con.Close();
            }
        }

        /// <summary>
        /// Runs after every bind and removes the default selection of the first row, whose
        /// highlight would otherwise hide that row's status colour.
        /// </summary>
        private void dgvOBBILTY_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvOBBILTY.ClearSelection();
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            // Closes only when the user confirms with OK; Cancel leaves the form open.
            if (System.Windows.Forms.MessageBox.Show("Do You want to Close ?", "Warning", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.OK)
            {
                Close();
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so these keys are handled here before the focused control
        /// receives them.
        /// </summary>
        private void ONLINEBILTYMBINFO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key press stops Enter from reaching the focused control, so it
                // works only as a move to the next field.
                e.SuppressKeyPress = true;
                // Moves forward through the tab order, visiting only tab stops, including nested
                // controls and wrapping at the end. The grid has TabStop false, so it is skipped.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult result1 = System.Windows.Forms.MessageBox.Show("Do You want to Close ?", "Warning", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Information);
                if (result1 == DialogResult.OK)
                {
                    Close();
                }
                if (result1 == DialogResult.Cancel)
                {
                    return;
                }
            }
            // F1 clears the search box and puts focus in it.
            if (e.KeyCode == Keys.F1)
            {
                txtSEARCH.Text = "";
                txtSEARCH.Focus();
            }
        }
    }
}
