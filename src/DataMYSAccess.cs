using System.Configuration;
using System.Data.SqlClient;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Connection to the feature server's database, from the "DataMYSAccess" connection string of App.config.
    /// </summary>
    public class DataMYSAccess
    {
        public SqlConnection SqlCon { get; private set; }

        public void CreateConnection()
        {
            SqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["DataMYSAccess"].ConnectionString);
        }
    }
}
