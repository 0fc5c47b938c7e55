// Stand-in for SQL Server Management Objects (Microsoft.SqlServer.Management.*): the served package
// Microsoft.SqlServer.SqlManagementObjects is built on Microsoft.Data.SqlClient, whose .NET Framework build
// calls Windows-only native code and fails under Mono. Only what the session backup uses is here:
// Backup.SqlBackup(server) sends BACKUP DATABASE [name] TO DISK = @path through System.Data.SqlClient
// on the server's connection.
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Microsoft.SqlServer.Management.Common;

namespace Microsoft.SqlServer.Management.Common
{
    public class ServerConnection
    {
        public ServerConnection(string serverInstance, string userName, string password)
        {
            ServerInstance = serverInstance;
            Login = userName;
            Password = password;
        }

        public string ServerInstance { get; }
        public string Login { get; }
        public string Password { get; }

        public string ConnectionString
        {
            get
            {
                var builder = new SqlConnectionStringBuilder { DataSource = ServerInstance };
                if (string.IsNullOrEmpty(Login))
                    builder.IntegratedSecurity = true;
                else
                {
                    builder.UserID = Login;
                    builder.Password = Password;
                }
                return builder.ConnectionString;
            }
        }
    }
}

namespace Microsoft.SqlServer.Management.Smo
{
    public enum BackupActionType
    {
        Database = 0,
        Files = 1,
        Log = 2
    }

    public enum DeviceType
    {
        LogicalDevice = 0,
        Tape = 1,
        File = 2,
        Pipe = 3,
        VirtualDevice = 4,
        Url = 5
    }

    public class Server
    {
        public Server(ServerConnection serverConnection)
        {
            ConnectionContext = serverConnection;
        }

        public ServerConnection ConnectionContext { get; }
    }

    public class BackupDeviceItem
    {
        public BackupDeviceItem(string name, DeviceType deviceType)
        {
            Name = name;
            DeviceType = deviceType;
        }

        public string Name { get; }
        public DeviceType DeviceType { get; }
    }

    public class BackupDeviceList : List<BackupDeviceItem>
    {
        public void AddDevice(string name, DeviceType deviceType)
        {
            Add(new BackupDeviceItem(name, deviceType));
        }
    }

    public class Backup
    {
        public BackupActionType Action { get; set; }
        public string Database { get; set; }
        public BackupDeviceList Devices { get; } = new BackupDeviceList();

        /// <summary>Backs the database up to the file devices, on the server's own disk.</summary>
        public void SqlBackup(Server srv)
        {
            if (Action != BackupActionType.Database || Devices.Any(d => d.DeviceType != DeviceType.File))
                throw new System.NotSupportedException("This stand-in backs up a whole database to files only.");
            using (var connection = new SqlConnection(srv.ConnectionContext.ConnectionString))
            using (var command = connection.CreateCommand())
            {
                command.CommandText = "BACKUP DATABASE [" + Database.Replace("]", "]]") + "] TO "
                    + string.Join(", ", Devices.Select((d, i) => "DISK = " + PathParameter(i)));
                for (int i = 0; i < Devices.Count; i++)
                    command.Parameters.AddWithValue(PathParameter(i), Devices[i].Name);
                command.CommandTimeout = 600;
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        static string PathParameter(int i) => i == 0 ? "@path" : "@path" + i;
    }
}

// Named in a using line only; a namespace exists for the compiler only through a type in it.
namespace Microsoft.SqlServer.Management.Sdk.Sfc
{
    internal static class NamespaceMarker
    {
    }
}
