/*
 * Sends an order-cancellation text message through an HTTP gateway. The flow matches the enquiry
 * sender, but the procedure is asked for the "CANCEL ORDER" gateway address. The message is built
 * from several settings values, the order id and the cancellation date. The static fields are
 * rewritten on each call. CheckInternetConnection is independent of SendSms and only tests
 * reachability.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;
using System.Net;
using System.IO;
using System.Data;
using System.Web;

namespace TRANSPORTMANAGEMENTSOFTWARE.CLASS
{
    internal class SMSCANCEL
    {
        static SqlConnection con = new SqlConnection();
        private static SqlCommand cmd;
        static DataLAccess dlac = new DataLAccess();
        public static string text;
        public static string queryno;
        public static string website;
        public static string url = "";
        public static string smsg = "";
        public static string tradetext = "";

        /// <summary>
        /// iOID and date are inserted verbatim into the message text. Returns "SMS SEND" when mobno
        /// is empty, since then no request is sent. On any error it returns the exception's
        /// Message.
        /// </summary>
        public static string SendSms(string mobno, string iOID, string date)
        {
            try
            {
                IniFile MyIni = new IniFile(@"C:\TMSOFTWAREREPORTS\SETTING.ini");
                text = MyIni.IniReadValue("SP", "LOCTEXT");
                tradetext = MyIni.IniReadValue("SP", "TRADETEXT");
                queryno = MyIni.IniReadValue("SP", "QUERYNO");
                website = MyIni.IniReadValue("SP", "WEBSITE");
                // The message has four lines separated by "\n": LOCTEXT, the cancellation notice,
                // the query number, then website and trade text. For example, iOID "42" gives
                // "YOUR ORDER(42) HAS BEEN CANCELLED ON …".
                smsg = text + "\nDEAR CUSTOMER YOUR ORDER(" + iOID + ") HAS BEEN CANCELLED ON " + date + "\nFOR ANY QUERY-" + queryno + "\n" + website+"-"+tradetext;
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                cmd = new SqlCommand("CALLSMSAPI", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@APIType", "CANCEL ORDER");
                cmd.Parameters.AddWithValue("@IsEnabled", "1");
                // The output parameter holds at most 1000 characters and receives the cancel-order
                // address template.
                cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1000);
                cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // A DBNull output becomes an empty string here.
                url = cmd.Parameters["@SMSAPI"].Value.ToString();
                if (!string.IsNullOrEmpty(mobno)) // If data is not null
                {
                    url = url.Replace("@MobileNo", mobno ?? "");
                    // UrlEncode turns the "\n" separators into %0a and spaces into "+". This keeps
                    // the message a single query value.
                    url = url.Replace("@Message", HttpUtility.UrlEncode(smsg) ?? "");

                    // An empty or malformed address, a failed request or a non-success status all
                    // end in the catch, which returns the error's message.
                    var httpWebRequest = (HttpWebResponse)WebRequest.Create(url).GetResponse();
                    var responseStream = httpWebRequest.GetResponseStream();

                    StreamReader streamReader = new StreamReader(responseStream);
                    var response = streamReader.ReadToEnd();
                    httpWebRequest.Close();
                    responseStream.Close();
                    streamReader.Close();

                }

                return "SMS SEND";
            }
            catch (Exception ex)
            {
                ex.ToString();
                return ex.Message;
            }
        }

        public static bool CheckInternetConnection()
        {
            try
            {

                // Any exception while opening the stream makes the method return false.
                using (var client = new WebClient())
                using (client.OpenRead("http://www.google.com"))
                    return true;
            }
            catch
            {
                return false;
            }
        }


    }
}
