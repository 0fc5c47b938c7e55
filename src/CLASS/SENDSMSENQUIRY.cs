/*
 * Sends an enquiry thank-you text message through an HTTP gateway. SendSms reads the wording from
 * a settings file and asks the CALLSMSAPI stored procedure for the enabled "ENQUIRY" gateway
 * address. It then fills the mobile number and the encoded message into that address and requests
 * it. The static fields are overwritten on every call and keep the last call's values.
 * CheckInternetConnection is a separate connectivity probe that SendSms does not call.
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
    public class SENDSMSENQUIRY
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
        /// Returns "SMS SEND" even when mobno is null or empty, because then no request is made. A
        /// failure in the settings, database or HTTP step returns the exception's Message instead
        /// of throwing.
        /// </summary>
        public static string SendSms(string mobno, string name, string currdate, string currtime)
        {
            try
            {
                IniFile MyIni = new IniFile(@"C:\TMSOFTWAREREPORTS\SETTING.ini");
                text = MyIni.IniReadValue("SP", "LOCTEXT");
                tradetext = MyIni.IniReadValue("SP", "TRADETEXT");
                queryno = MyIni.IniReadValue("SP", "QUERYNO");
                website = MyIni.IniReadValue("SP", "WEBSITE");
                // Only name and the settings values WEBSITE and TRADETEXT appear in the message.
                // It stays unencoded here and is URL-encoded when it is placed into the address.
                smsg = "DEAR " + name + " THANKS FOR CONNECTING WITH US. FOR ANY HEALTH RELATED QUERY VISIT ON " + website + "-" + tradetext ;
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                cmd = new SqlCommand("CALLSMSAPI", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@APIType", "ENQUIRY");
                cmd.Parameters.AddWithValue("@IsEnabled", "1");
                // The output parameter holds up to 1000 characters and receives the gateway
                // address template.
                cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1000);
                cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // If the procedure leaves the output as DBNull, ToString gives an empty string.
                // WebRequest.Create then throws, which ends in the catch.
                url = cmd.Parameters["@SMSAPI"].Value.ToString();
                if (!string.IsNullOrEmpty(mobno)) // If data is not null
                {
                    // The template must contain the literal placeholders @MobileNo and @Message.
                    // Without them the request is sent unchanged.
                    url = url.Replace("@MobileNo", mobno ?? "");
                    url = url.Replace("@Message", HttpUtility.UrlEncode(smsg) ?? "");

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

        /// <summary>
        /// Returns true only if a stream to a fixed web address opens. Any exception, such as no
        /// network or DNS failure, returns false.
        /// </summary>
        public static bool CheckInternetConnection()
        {
            try
            {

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
