using System;
using System.Data;
using System.Data.SqlClient;

namespace TRANSPORTMANAGEMENTSOFTWARE.CLASS
{
    /// <summary>
    /// The cash balance shown beside a "Cash" settlement mode, from the stored procedure
    /// RETURNCASHBAL (inputs @Session, @SubFirm; output @CashBal).
    /// </summary>
    public static class RETURNCASHBAL
    {
        public static string SendData(string session, string subfirm)
        {
            DataLAccess dlac = new DataLAccess();
            dlac.CreateConnection();
            using (SqlConnection con = new SqlConnection(dlac.SqlCon.ConnectionString))
            {
                SqlCommand cmd = new SqlCommand("RETURNCASHBAL", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", subfirm);
                cmd.Parameters.Add("@CashBal", SqlDbType.VarChar, 50).Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                return Convert.ToString(cmd.Parameters["@CashBal"].Value);
            }
        }
    }
}
