/*
 * Writes one operational log entry by calling the stored procedure SP_OPERATIONAL_LOG with action
 * "1" and the form's details. It reports the outcome as the string "SUCCESS" or "FAILED" instead
 * of throwing. On each call the connection string is taken from dlac.SqlCon after
 * dlac.CreateConnection(), and a new connection and command are built and stored in the class's
 * static fields.
 */
using System;
using System.Data.SqlClient;

namespace TRANSPORTMANAGEMENTSOFTWARE.CLASS
{
    internal class OperationalLog
    {       
        /// <summary>
        /// These static fields are reassigned on every call, and this initial empty connection is
        /// replaced before it is ever used.
        /// </summary>
        static SqlConnection con = new SqlConnection();
        static DataLAccess dlac = new DataLAccess();
        static SqlCommand cmd;
        public static string SaveOperationalLog(
            string formname,
            string formoperation,
            string formprefix,
            string formtransactiono,
            string formreferenceno,
            string operationalid,
            string formmachinename,
            string formsgst,
            string formcgst,
            string formigst,
            string formgst,
            string formcess,
            string formtaxableamt,
            string formnontaxableamt,
            string formquantity,
            string formamount,
            string formpos,
            string formlocation,
            string subfirm,
            string firm,
            string session)
            {
            try
            {
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                cmd = new SqlCommand("SP_OPERATIONAL_LOG", con);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@FormName", formname);
                cmd.Parameters.AddWithValue("@FormOperation", formoperation);
                cmd.Parameters.AddWithValue("@FormPrefix", formprefix);
                cmd.Parameters.AddWithValue("@FormTransactionNo", formtransactiono);
                cmd.Parameters.AddWithValue("@FormReferenceNo", formreferenceno);
                cmd.Parameters.AddWithValue("@OperationalId", operationalid);
                cmd.Parameters.AddWithValue("@FormMachineName", formmachinename);
                cmd.Parameters.AddWithValue("@FormSGST", formsgst);
                cmd.Parameters.AddWithValue("@FormCGST", formcgst);
                cmd.Parameters.AddWithValue("@FormIGST", formigst);
                cmd.Parameters.AddWithValue("@FormGST", formgst);
                cmd.Parameters.AddWithValue("@FormCESS", formcess);
                cmd.Parameters.AddWithValue("@FormTaxableAmt", formtaxableamt);
                cmd.Parameters.AddWithValue("@FormNonTaxableAmt", formnontaxableamt);
                cmd.Parameters.AddWithValue("@FormQuantity", formquantity);
                cmd.Parameters.AddWithValue("@FormAmount", formamount);
                cmd.Parameters.AddWithValue("@FormPOS", formpos);
                cmd.Parameters.AddWithValue("@FormLocation", formlocation);
                cmd.Parameters.AddWithValue("@FormSession", session);
                cmd.Parameters.AddWithValue("@FormSubFirm", subfirm);
                cmd.Parameters.AddWithValue("@FormFirm", firm);
                cmd.Parameters.Add("@result", System.Data.SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = System.Data.ParameterDirection.Output;
                // The connection is opened just before the call and closed straight after, so it
                // is held only while the procedure runs.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // "SUCCESS" means only that ExecuteNonQuery returned without an exception.
                return "SUCCESS";
            }
            catch (SqlException)
            {
                return "FAILED";
            }
            catch (Exception) //To catch basic inbuilt exceptions
            {
                return "FAILED";
            }

        }
    }
}
