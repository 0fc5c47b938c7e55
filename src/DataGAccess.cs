using System.Configuration;
using System.Data.SqlClient;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Connection to the licence server's database, from the "DataGAccess" connection string of App.config.
    /// </summary>
    public class DataGAccess
    {
        public SqlConnection SqlCon { get; private set; }

        public void CreateConnection()
        {
            SqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["DataGAccess"].ConnectionString);
        }
    }
}
