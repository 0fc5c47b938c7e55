// Stand-in SQL Server for TRANSPORTMANAGEMENTSOFTWARE: a console program that listens on 127.0.0.1,
// speaks TDS the way Mono's System.Data.SqlClient uses it, and does the work in a SQLite database file.
// T-SQL is parsed with Microsoft.SqlServer.TransactSql.ScriptDom and translated to SQLite; stored
// procedures are kept in the database and run by walking their statements.
//
//   dotnet SqlServer.dll --port 14330 --db /path/tms.db [--schema db] [--catalog TRANSPORTMANAGEMENTSOFTWARE]
//
//   --port     TCP port on 127.0.0.1 (required)
//   --db       SQLite database file; it persists between runs like a real server's database
//   --schema   folder of *.sql scripts (tables, synonyms, procedures, seed rows; batches split on GO)
//              run in file-name order when the database file is new
//   --catalog  the one database name a login may ask for (default TRANSPORTMANAGEMENTSOFTWARE);
//              logins to any other catalog (the licence and feature servers') are refused
// Prints "listening on 127.0.0.1:PORT" when ready.
using System.Net;
using System.Net.Sockets;
using SqlServerStandIn;

var opt = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
for (int i = 0; i + 1 < args.Length; i += 2) opt[args[i].TrimStart('-')] = args[i + 1];
if (!opt.TryGetValue("port", out var portText) || !opt.TryGetValue("db", out var dbPath))
{
    Console.Error.WriteLine("usage: SqlServer --port N --db FILE [--schema DIR] [--catalog NAME]");
    return 2;
}
bool isNew = !File.Exists(dbPath);
var engine = new Engine(dbPath, opt.GetValueOrDefault("catalog", "TRANSPORTMANAGEMENTSOFTWARE"));
if (isNew && opt.TryGetValue("schema", out var schema))
{
    int failed = 0;
    engine.Begin();
    foreach (var file in Directory.GetFiles(schema, "*.sql").OrderBy(f => Path.GetFileName(f), StringComparer.Ordinal))
        failed += engine.Script(File.ReadAllText(file), Path.GetFileName(file));
    engine.End(true);
    failed += engine.CheckProcs();
    if (failed > 0) Console.Error.WriteLine($"{failed} statement(s) of {schema} failed");
}
var listener = new TcpListener(IPAddress.Loopback, int.Parse(portText));
listener.Start();
Console.WriteLine($"listening on 127.0.0.1:{portText}");
while (true)
{
    var client = await listener.AcceptTcpClientAsync();
    client.NoDelay = true;
    _ = Task.Run(() => { using (client) new TdsConnection(client, engine).Run(); });
}
