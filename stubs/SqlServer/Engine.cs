// Runs T-SQL against the SQLite database: batches, sp_executesql and stored procedures are walked
// statement by statement (DECLARE, SET, IF, WHILE, RETURN, EXEC, TRY/CATCH, DML, SELECT); DDL keeps
// SQL Server's types as SQLite's declared column types; synonyms and procedure texts live in the
// tables __synonyms and __procs of the database file.
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

sealed class Var { public SqlT T; public object V; }

sealed class Frame
{
    public Dictionary<string, Var> Vars = new(StringComparer.OrdinalIgnoreCase);
    public long RowCount; public bool NoCount; public string ErrorMessage; public int ErrorNumber; public int Depth;
}

// Where results go (the TDS connection, or nowhere while the database is being created).
interface ISink
{
    void Rows(List<Col> cols, List<object[]> rows, bool count);
    void Count(long n, bool count);
}

sealed class Arg { public string Name; public object V; public SqlT T; public bool Out; }

sealed class Engine
{
    public readonly object Lock = new();
    public readonly string Catalog;
    readonly SqliteConnection db;
    public int TranDepth;
    readonly Dictionary<string, List<Col>> colCache = new(StringComparer.OrdinalIgnoreCase);
    readonly Dictionary<string, string> tableNames = new(StringComparer.OrdinalIgnoreCase), synonyms = new(StringComparer.OrdinalIgnoreCase);
    readonly HashSet<string> identity = new(StringComparer.OrdinalIgnoreCase);
    readonly Dictionary<string, ProcedureStatementBody> procs = new(StringComparer.OrdinalIgnoreCase);
    readonly Dictionary<string, TSqlScript> parsed = new();

    sealed class ReturnSignal : Exception { public long Value; }
    sealed class LoopSignal : Exception { public bool Break; }

    public Engine(string path, string catalog)
    {
        Catalog = catalog;
        db = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false }.ToString());
        db.Open();
        Val.Register(db);
        db.CreateFunction("t_objectid", (object n) => N(n) is string s && (Exists(s.Split('.')[^1].Trim('[', ']')) || procs.ContainsKey(s.Split('.')[^1].Trim('[', ']'))) ? (object)1L : null);
        Sql("PRAGMA journal_mode=WAL; PRAGMA synchronous=NORMAL;" +
            "CREATE TABLE IF NOT EXISTS __synonyms(name TEXT PRIMARY KEY COLLATE NOCASE, target TEXT);" +
            "CREATE TABLE IF NOT EXISTS __procs(name TEXT PRIMARY KEY COLLATE NOCASE, body TEXT);");
        Reload();
    }
    static object N(object o) => Val.N(o);

    void Sql(string s) { using var c = db.CreateCommand(); c.CommandText = s; c.ExecuteNonQuery(); }

    void Reload()
    {
        colCache.Clear(); tableNames.Clear(); synonyms.Clear(); identity.Clear(); procs.Clear();
        foreach (var r in Query("SELECT name FROM sqlite_master WHERE type IN ('table','view') AND name NOT LIKE 'sqlite_%' AND name NOT LIKE '\\_\\_%' ESCAPE '\\'")) tableNames[(string)r[0]] = (string)r[0];
        foreach (var r in Query("SELECT name, target FROM __synonyms")) synonyms[(string)r[0]] = (string)r[1];
        foreach (var r in Query("SELECT name, body FROM __procs"))
        {
            var script = Parse((string)r[1]);
            procs[(string)r[0]] = script.Batches.SelectMany(b => b.Statements).OfType<ProcedureStatementBody>().First();
        }
    }

    List<object[]> Query(string sql)
    {
        using var c = db.CreateCommand(); c.CommandText = sql;
        using var rd = c.ExecuteReader();
        var l = new List<object[]>();
        while (rd.Read()) { var row = new object[rd.FieldCount]; rd.GetValues(row); l.Add(row.Select(N).ToArray()); }
        return l;
    }

    bool Exists(string name) => tableNames.ContainsKey(name) || synonyms.ContainsKey(name);

    public string Resolve(string name)
    {
        for (int i = 0; i < 10; i++)
        {
            if (tableNames.TryGetValue(name, out var real)) return real;
            if (!synonyms.TryGetValue(name, out var t)) break;
            name = t;
        }
        throw new SqlError(208, $"Invalid object name '{name}'.");
    }

    public List<Col> Columns(string table)
    {
        if (colCache.TryGetValue(table, out var c)) return c;
        c = new List<Col>();
        foreach (var r in Query($"PRAGMA table_info({Translator.Q(table)})"))
        {
            string type = (string)r[2];
            if (type.Equals("INTEGER", StringComparison.OrdinalIgnoreCase) && (long)r[5] == 1) identity.Add(table + "." + r[1]);
            c.Add(new Col { Name = (string)r[1], Alias = (string)r[1], T = type == "" ? null : SqlT.Parse(type) });
        }
        return colCache[table] = c;
    }
    public bool IsIdentity(string table, string col) { Columns(table); return identity.Contains(table + "." + col); }

    public static TSqlScript ParseText(string sql, out IList<ParseError> errors) => (TSqlScript)new TSql160Parser(true).Parse(new StringReader(sql), out errors);

    TSqlScript Parse(string sql)
    {
        if (parsed.TryGetValue(sql, out var s)) return s;
        s = ParseText(sql, out var errors);
        if (errors.Count > 0) throw new SqlError(102, $"Incorrect syntax near '{errors[0].Message}' (line {errors[0].Line}).");
        if (parsed.Count > 5000) parsed.Clear();
        return parsed[sql] = s;
    }

    // ---------------- entry points ----------------

    public void Batch(string sql, ISink sink, Frame f = null)
    {
        f ??= new Frame();
        var script = Parse(sql);
        try { foreach (var b in script.Batches) Run(b.Statements, f, sink); }
        catch (ReturnSignal) { }
    }

    // Runs the db/ scripts of a new database: every batch, errors reported and skipped.
    public int Script(string sql, string file)
    {
        var script = ParseText(sql, out var errors);
        foreach (var er in errors) Console.Error.WriteLine($"{file}:{er.Line}: syntax error: {er.Message}");
        int failed = errors.Count;
        foreach (var b in script.Batches)
            foreach (var st in b.Statements)
                try { Run(new[] { st }, new Frame(), null); }
                catch (ReturnSignal) { }
                catch (Exception ex) { failed++; Console.Error.WriteLine($"{file}:{st.StartLine}: {Message(ex)}"); }
        return failed;
    }

    public void ExecuteSql(string sql, List<Arg> args, ISink sink)
    {
        var f = new Frame { Depth = 1 };
        foreach (var a in args) f.Vars[a.Name] = new Var { T = a.T, V = a.V };
        try { Batch(sql, sink, f); }
        finally { foreach (var a in args.Where(z => z.Out)) a.V = f.Vars[a.Name].V; }
    }

    // Calls a stored procedure; output arguments receive their values; returns the return status.
    public long Call(string name, List<Arg> args, ISink sink, int depth = 1)
    {
        string bare = name.Split('.')[^1].Trim('[', ']');
        if (!procs.TryGetValue(bare, out var p)) throw new SqlError(2812, $"Could not find stored procedure '{bare}'.");
        if (depth > 32) throw new SqlError(217, "Maximum stored procedure, function, trigger, or view nesting level exceeded (limit 32).");
        var f = new Frame { Depth = depth };
        var byName = new Dictionary<string, Arg>(StringComparer.OrdinalIgnoreCase);
        int pos = 0;
        foreach (var a in args)
        {
            // Positional arguments are still accepted after a named one, and the position counter
            // keeps running over named arguments. SQL Server rejects a positional argument that
            // follows a named one.
            if (a.Name == null) { if (pos >= p.Parameters.Count) throw new SqlError(8144, $"Procedure or function {bare} has too many arguments specified."); byName[p.Parameters[pos].VariableName.Value] = a; }
            else if (!p.Parameters.Any(z => z.VariableName.Value.Equals(a.Name, StringComparison.OrdinalIgnoreCase))) throw new SqlError(8145, $"{a.Name} is not a parameter for procedure {bare}.");
            else byName[a.Name] = a;
            pos++;
        }
        foreach (var prm in p.Parameters)
        {
            string pn = prm.VariableName.Value; var t = SqlT.From(prm.DataType);
            object v;
            if (byName.TryGetValue(pn, out var a)) v = a.V;
            else if (prm.Value != null) v = Eval(prm.Value, f).V;
            else throw new SqlError(201, $"Procedure or function '{bare}' expects parameter '{pn}', which was not supplied.");
            f.Vars[pn] = new Var { T = t, V = Val.To(v, t) };
        }
        long ret = 0;
        try { Run(p.StatementList.Statements, f, sink); }
        catch (ReturnSignal r) { ret = r.Value; }
        foreach (var prm in p.Parameters)
            if (byName.TryGetValue(prm.VariableName.Value, out var a) && a.Out) a.V = f.Vars[prm.VariableName.Value].V;
        return ret;
    }

    // Translates and compiles every statement of every procedure, branches not taken included;
    // reports what SQLite or the translator rejects (unknown columns, unsupported syntax).
    public int CheckProcs()
    {
        int bad = 0;
        foreach (var (name, p) in procs)
        {
            var f = new Frame();
            foreach (var prm in p.Parameters) f.Vars[prm.VariableName.Value] = new Var { T = SqlT.From(prm.DataType) };
            void Try(TSqlFragment x, Func<Translator, string> make)
            {
                try
                {
                    var tr = new Translator(this, f);
                    using var c = Cmd(make(tr), tr, f);
                    c.Prepare();
                }
                catch (Exception ex) { bad++; Console.Error.WriteLine($"procedure {name} line {x.StartLine}: {Message(ex)}"); }
            }
            void Walk(TSqlStatement s)
            {
                switch (s)
                {
                    case DeclareVariableStatement dv:
                        foreach (var d in dv.Declarations) { f.Vars[d.VariableName.Value] = new Var { T = SqlT.From(d.DataType) }; if (d.Value != null) Try(d, t => "SELECT " + t.Expr(d.Value).S); }
                        break;
                    case SetVariableStatement sv: Try(sv, t => "SELECT " + t.Expr(sv.Expression).S); break;
                    case SelectStatement sel: Try(sel, t => t.Select(sel, out _)); break;
                    case InsertStatement ins: Try(ins, t => t.Insert(ins, out _)); break;
                    case UpdateStatement up: Try(up, t => t.Update(up)); break;
                    case DeleteStatement del: Try(del, t => t.Delete(del)); break;
                    case IfStatement ifs: Try(ifs, t => "SELECT " + t.Bool(ifs.Predicate)); Walk(ifs.ThenStatement); if (ifs.ElseStatement != null) Walk(ifs.ElseStatement); break;
                    case WhileStatement ws: Try(ws, t => "SELECT " + t.Bool(ws.Predicate)); Walk(ws.Statement); break;
                    case BeginEndBlockStatement be: foreach (var x in be.StatementList.Statements) Walk(x); break;
                    case TryCatchStatement tc: foreach (var x in tc.TryStatements.Statements.Concat(tc.CatchStatements.Statements)) Walk(x); break;
                    case ExecuteStatement es when es.ExecuteSpecification.ExecutableEntity is ExecutableProcedureReference pr && pr.ProcedureReference?.ProcedureReference != null:
                        string callee = pr.ProcedureReference.ProcedureReference.Name.BaseIdentifier.Value;
                        if (!procs.ContainsKey(callee) && !callee.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)) { bad++; Console.Error.WriteLine($"procedure {name} line {es.StartLine}: Could not find stored procedure '{callee}'."); }
                        break;
                }
            }
            foreach (var s in p.StatementList.Statements) Walk(s);
        }
        return bad;
    }

    // ---------------- statements ----------------

    void Run(IEnumerable<TSqlStatement> stmts, Frame f, ISink sink)
    {
        foreach (var s in stmts) Run(s, f, sink);
    }

    void Run(TSqlStatement s, Frame f, ISink sink)
    {
        var tr = new Translator(this, f);
        switch (s)
        {
            case SelectStatement sel:
                if (sel.Into != null) throw new SqlError(50000, "SELECT INTO is not supported by the stand-in server.");
                var sql = tr.Select(sel, out var cols);
                var rows = Read(sql, tr, f);
                var assigns = (sel.QueryExpression as QuerySpecification)?.SelectElements.OfType<SelectSetVariable>().ToList();
                if (assigns != null && assigns.Count > 0)
                {
                    if (rows.Count > 0) for (int i = 0; i < assigns.Count; i++) Set(f, assigns[i].Variable.Name, rows[^1][i], cols[i].T);
                }
                else sink?.Rows(cols, rows, !f.NoCount);
                f.RowCount = rows.Count;
                break;
            case InsertStatement ins:
                if (ins.InsertSpecification.InsertSource is ExecuteInsertSource) throw new SqlError(50000, "INSERT ... EXEC is not supported by the stand-in server.");
                Dml(tr.Insert(ins, out _), tr, f, sink);
                break;
            case UpdateStatement up: Dml(tr.Update(up), tr, f, sink); break;
            case DeleteStatement del: Dml(tr.Delete(del), tr, f, sink); break;
            case TruncateTableStatement tt: Exec($"DELETE FROM {Translator.Q(Resolve(tt.TableName.BaseIdentifier.Value))}", tr, f); break;
            case DeclareVariableStatement dv:
                foreach (var d in dv.Declarations)
                {
                    var t = SqlT.From(d.DataType);
                    f.Vars[d.VariableName.Value] = new Var { T = t };
                    if (d.Value != null) Set(f, d.VariableName.Value, Eval(d.Value, f).V, null);
                }
                break;
            case SetVariableStatement sv:
                {
                    if (!f.Vars.ContainsKey(sv.Variable.Name)) throw new SqlError(137, $"Must declare the scalar variable \"{sv.Variable.Name}\".");
                    var x = sv.AssignmentKind == AssignmentKind.Equals ? sv.Expression
                        : new BinaryExpression { FirstExpression = sv.Variable, SecondExpression = sv.Expression, BinaryExpressionType = sv.AssignmentKind switch
                        { AssignmentKind.AddEquals => BinaryExpressionType.Add, AssignmentKind.SubtractEquals => BinaryExpressionType.Subtract,
                          AssignmentKind.MultiplyEquals => BinaryExpressionType.Multiply, _ => BinaryExpressionType.Divide } };
                    var (v, t) = Eval(x, f);
                    Set(f, sv.Variable.Name, v, t);
                    f.RowCount = 1;
                    break;
                }
            case IfStatement ifs:
                if (Test(ifs.Predicate, f)) Run(ifs.ThenStatement, f, sink);
                else if (ifs.ElseStatement != null) Run(ifs.ElseStatement, f, sink);
                break;
            case WhileStatement ws:
                for (int guard = 0; Test(ws.Predicate, f); guard++)
                {
                    // SQL Server puts no cap on loop iterations; this stub aborts the batch with
                    // error 50000 after a million passes.
                    if (guard > 1_000_000) throw new SqlError(50000, "WHILE loop ran too long.");
                    try { Run(ws.Statement, f, sink); }
                    catch (LoopSignal l) { if (l.Break) break; }
                }
                break;
            case BreakStatement: throw new LoopSignal { Break = true };
            case ContinueStatement: throw new LoopSignal();
            case BeginEndBlockStatement be: Run(be.StatementList.Statements, f, sink); break;
            case ReturnStatement rs: throw new ReturnSignal { Value = rs.Expression == null ? 0 : System.Convert.ToInt64(Val.To(Eval(rs.Expression, f).V, SqlT.Int) ?? 0L) };
            case ExecuteStatement es: ExecProc(es, f, sink); break;
            case PredicateSetStatement ps:
                if ((ps.Options & SetOptions.NoCount) != 0) f.NoCount = ps.IsOn;
                break;
            case TryCatchStatement tc:
                try { Run(tc.TryStatements.Statements, f, sink); }
                catch (Exception ex) when (ex is SqlError or SqliteException)
                {
                    f.ErrorMessage = Message(ex); f.ErrorNumber = ex is SqlError se ? se.Number : 50000;
                    Run(tc.CatchStatements.Statements, f, sink);
                }
                break;
            case RaiseErrorStatement re:
                {
                    var msg = Val.S(Eval(re.FirstParameter, f).V) ?? "";
                    var args = re.OptionalParameters.Select(p => Eval(p, f).V).ToList();
                    int ai = 0;
                    // Only the next argument's text replaces each placeholder, and width,
                    // precision and flags are ignored. SQL Server applies them, as printf does.
                    // Unused placeholders stay as written.
                    msg = System.Text.RegularExpressions.Regex.Replace(msg, "%[-+ 0#]*\\d*[sdiuI]\\w?", m => ai < args.Count ? Val.S(args[ai++]) : m.Value);
                    long sev = System.Convert.ToInt64(Val.To(Eval(re.SecondParameter, f).V, SqlT.Int) ?? 16L);
                    // A severity of 10 or less is dropped silently here, while SQL Server returns
                    // it to the client as an informational message. Any higher severity becomes
                    // error 50000 with the formatted text; the state argument is never read.
                    if (sev > 10) throw new SqlError(50000, msg);
                    break;
                }
            case ThrowStatement th:
                // A bare THROW outside a CATCH block throws here with the frame's last error, or
                // number 0 and an empty message if there was none. SQL Server rejects a bare THROW
                // that is not inside a CATCH block.
                if (th.ErrorNumber == null) throw new SqlError(f.ErrorNumber, f.ErrorMessage ?? "");
                throw new SqlError((int)System.Convert.ToInt64(Eval(th.ErrorNumber, f).V), Val.S(Eval(th.Message, f).V));
            case BeginTransactionStatement: if (TranDepth++ == 0) Sql("BEGIN"); break;
            // A COMMIT with no open transaction is ignored here, whereas SQL Server raises error
            // 3902. Only the outermost COMMIT writes to SQLite, as only the outermost commit is
            // durable in SQL Server.
            case CommitTransactionStatement: if (TranDepth > 0 && --TranDepth == 0) Sql("COMMIT"); break;
            case RollbackTransactionStatement: if (TranDepth > 0) { TranDepth = 0; Sql("ROLLBACK"); } break;
            case CreateTableStatement ct: CreateTable(ct, tr); break;
            case AlterTableAddTableElementStatement at:
                {
                    string table = Resolve(at.SchemaObjectName.BaseIdentifier.Value);
                    foreach (var c in at.Definition.ColumnDefinitions) Sql($"ALTER TABLE {Translator.Q(table)} ADD COLUMN {tr.ColumnDef(c, false, false)}");
                    colCache.Remove(table);
                    break;
                }
            case CreateSynonymStatement cs:
                {
                    string name = cs.Name.BaseIdentifier.Value;
                    if (Exists(name)) throw new SqlError(2714, $"There is already an object named '{name}' in the database.");
                    Param("INSERT INTO __synonyms(name, target) VALUES (@n, @t)", name, cs.ForName.BaseIdentifier.Value);
                    synonyms[name] = cs.ForName.BaseIdentifier.Value;
                    break;
                }
            case DropSynonymStatement ds:
                foreach (var o in ds.Objects) { Param("DELETE FROM __synonyms WHERE name = @n", o.BaseIdentifier.Value, null); synonyms.Remove(o.BaseIdentifier.Value); }
                break;
            case DropTableStatement dt:
                foreach (var o in dt.Objects)
                {
                    string n = o.BaseIdentifier.Value;
                    if (!tableNames.ContainsKey(n)) { if (dt.IsIfExists) continue; throw new SqlError(3701, $"Cannot drop the table '{n}', because it does not exist or you do not have permission."); }
                    Sql($"DROP TABLE {Translator.Q(tableNames[n])}"); Reload();
                }
                break;
            case ProcedureStatementBody pb when pb is CreateProcedureStatement or CreateOrAlterProcedureStatement or AlterProcedureStatement:
                {
                    string name = pb.ProcedureReference.Name.BaseIdentifier.Value;
                    if (pb is CreateProcedureStatement && procs.ContainsKey(name)) throw new SqlError(2714, $"There is already an object named '{name}' in the database.");
                    string text = s.ScriptTokenStream != null ? string.Concat(s.ScriptTokenStream.Skip(s.FirstTokenIndex).Take(s.LastTokenIndex - s.FirstTokenIndex + 1).Select(t => t.Text)) : throw new SqlError(50000, "no procedure text");
                    Param("INSERT OR REPLACE INTO __procs(name, body) VALUES (@n, @t)", name, text);
                    procs[name] = pb;
                    break;
                }
            case DropProcedureStatement dp:
                foreach (var o in dp.Objects)
                {
                    string n = o.BaseIdentifier.Value;
                    if (!procs.Remove(n) && !dp.IsIfExists) throw new SqlError(3701, $"Cannot drop the procedure '{n}', because it does not exist or you do not have permission.");
                    Param("DELETE FROM __procs WHERE name = @n", n, null);
                }
                break;
            case BackupDatabaseStatement bk:
                {
                    var dev = bk.Devices.FirstOrDefault() ?? throw new SqlError(3201, "No backup device given.");
                    string path = Val.S(Eval(dev.PhysicalDevice, f).V);
                    // An existing backup file is deleted and replaced by a SQLite copy of the
                    // database. By default SQL Server appends the new backup set to the existing
                    // media instead.
                    if (File.Exists(path)) File.Delete(path);
                    Param("VACUUM INTO @n", path, null);
                    break;
                }
            // These statements are accepted but have no effect. PRINT sends no message, CREATE
            // INDEX builds no index, and SET ROWCOUNT does not limit rows, all unlike SQL Server.
            case CreateDatabaseStatement or UseStatement or PrintStatement or CreateIndexStatement or SetOnOffStatement or SetRowCountStatement
                 or SetTransactionIsolationLevelStatement or SetIdentityInsertStatement or SetCommandStatement or SetErrorLevelStatement: break;
            default:
                throw new SqlError(50000, $"Stand-in server: statement {s.GetType().Name} is not supported (line {s.StartLine}).");
        }
    }

    void CreateTable(CreateTableStatement ct, Translator tr)
    {
        string name = ct.SchemaObjectName.BaseIdentifier.Value;
        if (Exists(name)) throw new SqlError(2714, $"There is already an object named '{name}' in the database.");
        var defs = ct.Definition.ColumnDefinitions;
        var ident = defs.FirstOrDefault(c => c.IdentityOptions != null);
        // Computed columns are left out of the SQLite table entirely, so selecting them fails with
        // an unknown-column error. In SQL Server they exist and are calculated from the other
        // columns.
        var parts = defs.Where(c => c.ComputedColumnExpression == null).Select(c => tr.ColumnDef(c, c == ident, ident == null)).ToList();
        foreach (var k in ct.Definition.TableConstraints.OfType<UniqueConstraintDefinition>())
        {
            var cols = k.Columns.Select(c => c.Column.MultiPartIdentifier.Identifiers[^1].Value).ToList();
            if (ident != null && cols.Count == 1 && cols[0].Equals(ident.ColumnIdentifier.Value, StringComparison.OrdinalIgnoreCase)) continue;
            parts.Add((k.IsPrimaryKey && ident == null ? "PRIMARY KEY (" : "UNIQUE (") + string.Join(", ", cols.Select(Translator.Q)) + ")");
        }
        Sql($"CREATE TABLE {Translator.Q(name)} ({string.Join(", ", parts)})");
        tableNames[name] = name;
    }

    void ExecProc(ExecuteStatement es, Frame f, ISink sink)
    {
        var spec = es.ExecuteSpecification;
        if (spec.ExecutableEntity is not ExecutableProcedureReference pr || pr.ProcedureReference?.ProcedureReference == null) throw new SqlError(50000, "Only EXEC of a named procedure is supported.");
        string name = pr.ProcedureReference.ProcedureReference.Name.BaseIdentifier.Value;
        var args = new List<(Arg a, string target)>();
        foreach (var p in pr.Parameters)
        {
            var (v, t) = p.ParameterValue is DefaultLiteral ? (null, null) : Eval(p.ParameterValue, f);
            string target = p.IsOutput && p.ParameterValue is VariableReference vr ? vr.Name : null;
            args.Add((new Arg { Name = p.Variable?.Name, V = v, T = t, Out = p.IsOutput }, target));
        }
        if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            var xs = args.Select(z => z.a).ToList();
            string sql = Val.S(xs[0].V);
            var rest = xs.Skip(2).ToList();
            var defs = xs.Count > 1 ? Val.S(xs[1].V) : "";
            var decl = defs == "" ? new List<(string, SqlT)>() : System.Text.RegularExpressions.Regex.Matches(defs, @"(@\w+)\s+([\w]+(?:\s*\([^)]*\))?)").Select(m => (m.Groups[1].Value, SqlT.Parse(m.Groups[2].Value))).ToList();
            for (int i = 0; i < rest.Count; i++) { rest[i].Name ??= decl[i].Item1; rest[i].T = decl.FirstOrDefault(d => d.Item1.Equals(rest[i].Name, StringComparison.OrdinalIgnoreCase)).Item2 ?? rest[i].T; }
            ExecuteSql(sql, rest, sink);
        }
        else
        {
            long ret = Call(name, args.Select(z => z.a).ToList(), sink, f.Depth + 1);
            if (spec.Variable != null) Set(f, spec.Variable.Name, ret, SqlT.Int);
        }
        foreach (var (a, target) in args) if (target != null) Set(f, target, a.V, a.T);
    }

    void Set(Frame f, string name, object v, SqlT from)
    {
        if (!f.Vars.TryGetValue(name, out var var)) throw new SqlError(137, $"Must declare the scalar variable \"{name}\".");
        var.V = var.T != null && var.T.IsText && from != null && !from.IsText ? Val.To(v, var.T, -1, from) : Val.To(v, var.T);
    }

    (object V, SqlT T) Eval(ScalarExpression x, Frame f)
    {
        switch (x)
        {
            case VariableReference v when f.Vars.TryGetValue(v.Name, out var var): return (var.V, var.T);
            // Every string literal is typed nvarchar(4000) here. SQL Server types a literal
            // without the N prefix as varchar, sized to the literal's length.
            case StringLiteral s: return (s.Value, SqlT.Parse("nvarchar(4000)"));
            case IntegerLiteral i: return (long.Parse(i.Value), SqlT.Int);
            case NullLiteral: return (null, null);
        }
        var tr = new Translator(this, f);
        var ex = tr.Expr(x);
        var rows = Read("SELECT " + ex.S, tr, f);
        return (rows[0][0], ex.T);
    }

    bool Test(BooleanExpression b, Frame f)
    {
        var tr = new Translator(this, f);
        var rows = Read("SELECT CASE WHEN " + tr.Bool(b) + " THEN 1 ELSE 0 END", tr, f);
        return (long)rows[0][0] == 1;
    }

    SqliteCommand Cmd(string sql, Translator tr, Frame f)
    {
        var c = db.CreateCommand(); c.CommandText = sql;
        foreach (var n in tr.Used) c.Parameters.AddWithValue(Translator.Param(n), f.Vars[n].V ?? DBNull.Value);
        return c;
    }

    List<object[]> Read(string sql, Translator tr, Frame f)
    {
        using var c = Cmd(sql, tr, f);
        using var rd = c.ExecuteReader();
        var l = new List<object[]>();
        while (rd.Read()) { var row = new object[rd.FieldCount]; for (int i = 0; i < row.Length; i++) row[i] = rd.IsDBNull(i) ? null : rd.GetValue(i); l.Add(row); }
        return l;
    }

    long Exec(string sql, Translator tr, Frame f) { using var c = Cmd(sql, tr, f); return c.ExecuteNonQuery(); }

    void Dml(string sql, Translator tr, Frame f, ISink sink)
    {
        f.RowCount = Exec(sql, tr, f);
        sink?.Count(f.RowCount, !f.NoCount);
    }

    void Param(string sql, string n, string t)
    {
        using var c = db.CreateCommand(); c.CommandText = sql;
        c.Parameters.AddWithValue("@n", n);
        if (t != null) c.Parameters.AddWithValue("@t", t);
        c.ExecuteNonQuery();
    }

    public void Begin() { TranDepth = 1; Sql("BEGIN"); }
    public void End(bool commit) { if (TranDepth > 0) { TranDepth = 0; Sql(commit ? "COMMIT" : "ROLLBACK"); } }
    // A transaction that a request began and left open is rolled back, unless the connection holds a client transaction.
    public void EndRequest(bool clientTran) { if (!clientTran) End(false); }

    // SQL Server's number and text for an error raised while running a request.
    public static string Message(Exception ex)
    {
        if (ex is SqliteException se)
        {
            string m = se.Message;
            int i = m.IndexOf('\''); if (i >= 0 && m.EndsWith("'.")) m = m[(i + 1)..^2];
            if (m.StartsWith("no such column: ")) return $"Invalid column name '{m[16..].Split(" - ")[0].Split('.')[^1].Trim('"')}'.";
            if (m.StartsWith("no such table: ")) return $"Invalid object name '{m[15..]}'.";
            return m;
        }
        return ex.Message;
    }
    public static int Number(Exception ex)
    {
        if (ex is SqlError s) return s.Number;
        string m = Message(ex);
        return m.StartsWith("Invalid column name") ? 207 : m.StartsWith("Invalid object name") ? 208 : m.StartsWith("Conversion failed") ? 245
             : m.StartsWith("Error converting") ? 8114 : m.Contains("UNIQUE constraint") ? 2627 : m.Contains("NOT NULL constraint") ? 515 : 50000;
    }
}
