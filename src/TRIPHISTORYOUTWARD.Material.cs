/*
 * Looks up materials matching the text in txtMATERIAL through SP_LEDGERKEYUP, limited to the
 * current session and firm, and returns the matching rows as a table.
 */
using System.Data;
using System.Data.SqlClient;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class TRIPHISTORYOUTWARD
    {
        /// <summary>
        /// Material lookup with Action MATERIAL, also limited by session and firm.
        /// </summary>
        private DataTable PopulateMaterialDataGridView()
        {
            try
            {
                // A blank or whitespace-only box returns null without touching the database, so
                // callers must handle a null table.
                if (!string.IsNullOrEmpty(this.txtMATERIAL.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "MATERIAL");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", this.txtMATERIAL.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", this.organization);
                    dt = new DataTable();
                    // Fill opens the shared connection itself when needed, and the finally block
                    // closes it again.
                    da.Fill(dt);
                    return dt;
                }
                else
                {
                    return null;
                }
            }
            catch (SqlException)
            {
                // A database error also yields null, so callers cannot tell a failed lookup from
                // blank input.
                return null;
            }
            finally
            {
                con.Close();
            }
        }
    }
}
