using System.Configuration;
using System.Data.SqlClient;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Connection to the local company database, from the "DataLAccess" connection string of App.config.
    /// </summary>
    public class DataLAccess
    {
        public SqlConnection SqlCon { get; private set; }

        public void CreateConnection()
        {
            SqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["DataLAccess"].ConnectionString);
        }
    }
}
