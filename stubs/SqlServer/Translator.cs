// Translates T-SQL (ScriptDom syntax trees) into SQLite SQL, inferring the SQL Server type of every
// expression and result column. Variables become SQLite parameters (@NAME, upper case); T-SQL functions
// become the t_* functions of Types.cs; text columns carry the case-insensitive collation TCI.
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

record struct Ex(string S, SqlT T, bool IsCol = false);

sealed class Col { public string Name, Alias; public SqlT T; }

sealed class Source { public string Alias; public List<Col> Cols; }

sealed class Scope
{
    public Scope Up; public List<Source> Src = new(); public Dictionary<string, List<Col>> Ctes = new(StringComparer.OrdinalIgnoreCase);
    public List<Col> Cte(string n) => Ctes.TryGetValue(n, out var c) ? c : Up?.Cte(n);
}

sealed class Translator
{
    readonly Engine e; readonly Frame f;
    Scope sc = new();
    public readonly HashSet<string> Used = new(StringComparer.OrdinalIgnoreCase);   // variables referenced
    public Translator(Engine e, Frame f) { this.e = e; this.f = f; }

    public static string Q(string n) => "\"" + n.Replace("\"", "\"\"") + "\"";
    static string Lit(string s) => "'" + s.Replace("'", "''") + "'";

    static Exception NotSupported(TSqlFragment x) => new SqlError(50000, $"Stand-in server: {x.GetType().Name} is not supported (line {x.StartLine}).");

    // ---------------- queries ----------------

    public string Select(SelectStatement s, out List<Col> cols, List<SqlT> wrap = null)
    {
        var saved = sc; sc = new Scope { Up = saved };
        try
        {
            string with = s.WithCtesAndXmlNamespaces == null ? "" : Ctes(s.WithCtesAndXmlNamespaces);
            return with + Query(s.QueryExpression, out cols, wrap);
        }
        finally { sc = saved; }
    }

    string Ctes(WithCtesAndXmlNamespaces w)
    {
        var parts = new List<string>();
        foreach (var c in w.CommonTableExpressions)
        {
            string name = c.ExpressionName.Value;
            var q = Query(c.QueryExpression, out var cols);
            if (c.Columns.Count > 0) for (int i = 0; i < cols.Count && i < c.Columns.Count; i++) cols[i] = new Col { Name = c.Columns[i].Value, Alias = c.Columns[i].Value, T = cols[i].T };
            sc.Ctes[name] = cols.Select(x => new Col { Name = x.Alias, Alias = x.Alias, T = x.T }).ToList();
            parts.Add(Q(name) + "(" + string.Join(",", cols.Select(x => Q(x.Alias))) + ") AS (" + q + ")");
        }
        return "WITH " + string.Join(", ", parts) + " ";
    }

    public string Query(QueryExpression q, out List<Col> cols, List<SqlT> wrap = null)
    {
        string s;
        switch (q)
        {
            case QuerySpecification qs: return Spec(qs, out cols, wrap);
            case QueryParenthesisExpression p:
                s = "SELECT * FROM (" + Query(p.QueryExpression, out cols, wrap) + ")";
                break;
            case BinaryQueryExpression b:
                string a = Member(b.FirstQueryExpression, out cols, wrap), c = Member(b.SecondQueryExpression, out var cols2, wrap);
                for (int i = 0; i < cols.Count && i < cols2.Count; i++) cols[i].T ??= cols2[i].T;
                string op = b.BinaryQueryExpressionType switch { BinaryQueryExpressionType.Union => b.All ? " UNION ALL " : " UNION ", BinaryQueryExpressionType.Except => " EXCEPT ", _ => " INTERSECT " };
                s = a + op + c;
                break;
            default: throw NotSupported(q);
        }
        if (q.OrderByClause != null) s += OrderBy(q.OrderByClause);
        return s;
    }

    string Member(QueryExpression q, out List<Col> cols, List<SqlT> wrap)
    {
        string s = Query(q, out cols, wrap);
        return q is QuerySpecification { OrderByClause: null, TopRowFilter: null } || q is BinaryQueryExpression ? s : "SELECT * FROM (" + s + ")";
    }

    string OrderBy(OrderByClause o) => " ORDER BY " + string.Join(", ", o.OrderByElements.Select(x => Key(x.Expression) + (x.SortOrder == SortOrder.Descending ? " DESC" : "")));

    // A sort or grouping key: text computed from columns keeps the case-insensitive collation, as in SQL Server.
    string Key(ScalarExpression e) { var x = Expr(e); return IsText(x) && !x.IsCol ? x.S + " COLLATE TCI" : x.S; }

    string Spec(QuerySpecification qs, out List<Col> cols, List<SqlT> wrap = null)
    {
        var saved = sc; sc = new Scope { Up = saved };
        try
        {
            var sb = new StringBuilder();
            string from = qs.FromClause == null ? "" : " FROM " + string.Join(", ", qs.FromClause.TableReferences.Select(Table));
            var outCols = new List<Col>(); cols = outCols;
            var items = new List<string>();
            foreach (var el in qs.SelectElements)
            {
                switch (el)
                {
                    case SelectScalarExpression se:
                        var x = Expr(se.Expression);
                        string name = se.ColumnName?.Value ?? (se.Expression is ColumnReferenceExpression cr && cr.ColumnType == ColumnType.Regular ? cr.MultiPartIdentifier.Identifiers[^1].Value : "");
                        Add(x, name);
                        break;
                    case SelectSetVariable sv:
                        Add(Expr(sv.Expression), sv.Variable.Name);
                        break;
                    case SelectStarExpression st:
                        string qual = st.Qualifier?.Identifiers[^1].Value;
                        foreach (var src in sc.Src.Where(z => qual == null || z.Alias.Equals(qual, StringComparison.OrdinalIgnoreCase)))
                            foreach (var c in src.Cols) Add(new Ex(Q(src.Alias) + "." + Q(c.Alias), c.T, true), c.Name);
                        break;
                    default: throw NotSupported(el);
                }
            }
            void Add(Ex x, string name)
            {
                int i = outCols.Count;
                if (wrap != null && i < wrap.Count) x = Wrap(x, wrap[i]);
                string alias = name == "" || outCols.Any(c => c.Alias.Equals(name, StringComparison.OrdinalIgnoreCase)) ? "__c" + i : name;
                outCols.Add(new Col { Name = name, Alias = alias, T = x.T });
                items.Add(x.S + " AS " + Q(alias));
            }
            sb.Append("SELECT ");
            if (qs.UniqueRowFilter == UniqueRowFilter.Distinct) sb.Append("DISTINCT ");
            sb.Append(string.Join(", ", items)).Append(from);
            if (qs.WhereClause != null) sb.Append(" WHERE ").Append(Bool(qs.WhereClause.SearchCondition));
            if (qs.GroupByClause != null)
                sb.Append(" GROUP BY ").Append(string.Join(", ", qs.GroupByClause.GroupingSpecifications.Select(g => g is ExpressionGroupingSpecification eg ? Key(eg.Expression) : throw NotSupported(g))));
            if (qs.HavingClause != null) sb.Append(" HAVING ").Append(Bool(qs.HavingClause.SearchCondition));
            if (qs.OrderByClause != null) sb.Append(OrderBy(qs.OrderByClause));
            // TOP becomes LIMIT, and PERCENT and WITH TIES are never looked at. TOP 10 PERCENT
            // therefore returns 10 rows here, whereas SQL Server returns a tenth of the rows.
            if (qs.TopRowFilter != null) sb.Append(" LIMIT ").Append(Expr(qs.TopRowFilter.Expression).S);
            if (qs.OffsetClause != null)
            {
                if (qs.TopRowFilter == null) sb.Append(" LIMIT ").Append(Expr(qs.OffsetClause.FetchExpression).S);
                sb.Append(" OFFSET ").Append(Expr(qs.OffsetClause.OffsetExpression).S);
            }
            return sb.ToString();
        }
        finally { sc = saved; }
    }

    string Table(TableReference t)
    {
        switch (t)
        {
            case NamedTableReference n:
                string name = n.SchemaObject.BaseIdentifier.Value, alias = n.Alias?.Value ?? name;
                var cte = sc.Cte(name);
                if (cte != null) { sc.Src.Add(new Source { Alias = alias, Cols = cte }); return Q(name) + " AS " + Q(alias); }
                string real = e.Resolve(name);
                sc.Src.Add(new Source { Alias = alias, Cols = e.Columns(real) });
                return Q(real) + " AS " + Q(alias);
            case QualifiedJoin j:
                string a = Table(j.FirstTableReference), b = Table(j.SecondTableReference);
                string kind = j.QualifiedJoinType switch { QualifiedJoinType.Inner => " JOIN ", QualifiedJoinType.LeftOuter => " LEFT JOIN ", QualifiedJoinType.RightOuter => " RIGHT JOIN ", _ => " FULL JOIN " };
                return a + kind + b + " ON " + Bool(j.SearchCondition);
            case UnqualifiedJoin u when u.UnqualifiedJoinType == UnqualifiedJoinType.CrossJoin:
                return Table(u.FirstTableReference) + " CROSS JOIN " + Table(u.SecondTableReference);
            case QueryDerivedTable d:
                string q = Query(d.QueryExpression, out var cols);
                if (d.Columns.Count > 0) for (int i = 0; i < cols.Count && i < d.Columns.Count; i++) cols[i].Alias = cols[i].Name = d.Columns[i].Value;
                sc.Src.Add(new Source { Alias = d.Alias.Value, Cols = cols.Select(c => new Col { Name = c.Alias, Alias = c.Alias, T = c.T }).ToList() });
                return "(" + q + ") AS " + Q(d.Alias.Value);
            case JoinParenthesisTableReference p: return "(" + Table(p.Join) + ")";
            default: throw NotSupported(t);
        }
    }

    // ---------------- DML ----------------

    public string Insert(InsertStatement s, out string table)
    {
        // An OUTPUT clause on the INSERT is never looked at, so it returns no rows here, unlike
        // SQL Server.
        var spec = s.InsertSpecification;
        if (spec.Target is not NamedTableReference n) throw NotSupported(spec.Target);
        string tbl = table = e.Resolve(n.SchemaObject.BaseIdentifier.Value);
        var all = e.Columns(tbl);
        var names = spec.Columns.Count > 0 ? spec.Columns.Select(c => c.MultiPartIdentifier.Identifiers[^1].Value).ToList()
                                           : all.Where(c => !e.IsIdentity(tbl, c.Name)).Select(c => c.Name).ToList();
        var types = names.Select(nm => all.FirstOrDefault(c => c.Name.Equals(nm, StringComparison.OrdinalIgnoreCase))?.T
                                       ?? throw new SqlError(207, $"Invalid column name '{nm}'.")).ToList();
        string head = "INSERT INTO " + Q(tbl) + " (" + string.Join(", ", names.Select(Q)) + ") ";
        switch (spec.InsertSource)
        {
            case ValuesInsertSource v:
                if (v.IsDefaultValues) return "INSERT INTO " + Q(tbl) + " DEFAULT VALUES";
                return head + "VALUES " + string.Join(", ", v.RowValues.Select(r =>
                {
                    // The same error 110 is raised whether there are more values or more columns,
                    // whereas SQL Server uses error 109 when the statement lists more columns than
                    // values.
                    if (r.ColumnValues.Count != names.Count) throw new SqlError(110, "There are fewer columns in the INSERT statement than values specified in the VALUES clause. The number of values in the VALUES clause must match the number of columns specified in the INSERT statement.");
                    return "(" + string.Join(", ", r.ColumnValues.Select((x, i) => Wrap(Expr(x), types[i]).S)) + ")";
                }));
            case SelectInsertSource si:
                string with = s.WithCtesAndXmlNamespaces == null ? "" : Ctes(s.WithCtesAndXmlNamespaces);
                return with + head + Query(si.Select, out _, types);
            default: throw NotSupported(spec.InsertSource);
        }
    }

    public string Update(UpdateStatement s)
    {
        // A TOP or OUTPUT clause is never looked at here, so every matching row is updated and
        // none is returned, whereas SQL Server honours both. An UPDATE with a FROM clause, which
        // SQL Server accepts, raises error 50000.
        var spec = s.UpdateSpecification;
        if (spec.FromClause != null) throw NotSupported(spec.FromClause);
        if (spec.Target is not NamedTableReference n) throw NotSupported(spec.Target);
        string sqlTarget = Table(n), table = e.Resolve(n.SchemaObject.BaseIdentifier.Value);
        var sets = spec.SetClauses.Select(c =>
        {
            if (c is not AssignmentSetClause a || a.Column == null || a.Variable != null) throw NotSupported(c);
            string col = a.Column.MultiPartIdentifier.Identifiers[^1].Value;
            var t = e.Columns(table).FirstOrDefault(x => x.Name.Equals(col, StringComparison.OrdinalIgnoreCase))?.T ?? throw new SqlError(207, $"Invalid column name '{col}'.");
            var v = a.AssignmentKind == AssignmentKind.Equals ? Expr(a.NewValue) : Arith(Col(a.Column), Expr(a.NewValue), a.AssignmentKind switch
            {
                AssignmentKind.AddEquals => BinaryExpressionType.Add, AssignmentKind.SubtractEquals => BinaryExpressionType.Subtract,
                AssignmentKind.MultiplyEquals => BinaryExpressionType.Multiply, _ => BinaryExpressionType.Divide
            });
            return Q(col) + " = " + Wrap(v, t).S;
        }).ToList();
        string where = spec.WhereClause == null ? "" : " WHERE " + Bool(spec.WhereClause.SearchCondition);
        return "UPDATE " + sqlTarget + " SET " + string.Join(", ", sets) + where;
    }

    public string Delete(DeleteStatement s)
    {
        // As in Update, TOP and OUTPUT are never looked at, and DELETE with a FROM clause raises
        // error 50000, whereas SQL Server accepts all three.
        var spec = s.DeleteSpecification;
        if (spec.FromClause != null) throw NotSupported(spec.FromClause);
        if (spec.Target is not NamedTableReference n) throw NotSupported(spec.Target);
        return "DELETE FROM " + Table(n) + (spec.WhereClause == null ? "" : " WHERE " + Bool(spec.WhereClause.SearchCondition));
    }

    // A value stored into a column or variable of type t, converted as SQL Server converts it.
    public static Ex Wrap(Ex x, SqlT t)
    {
        if (t == null || x.S == "NULL") return x;
        if (t.IsDate) return x.T != null && x.T.IsDate ? x : new Ex($"t_conv({x.S}, '{t}')", t);
        if (t.IsNum) return x.T != null && x.T.IsNum && (t.Name != "bit" || x.T.IsInt) ? x : new Ex($"t_conv({x.S}, '{t}'{(x.T != null ? ", NULL, '" + x.T + "'" : "")})", t);
        if (t.IsText) return x.T == null || x.T.IsText ? x : new Ex($"t_conv({x.S}, '{t}', NULL, '{x.T}')", t);
        return x;
    }

    // ---------------- expressions ----------------

    public Ex Expr(ScalarExpression x)
    {
        switch (x)
        {
            case ColumnReferenceExpression c: return Col(c);
            case IntegerLiteral i: return new Ex(i.Value, long.Parse(i.Value) is >= int.MinValue and <= int.MaxValue ? SqlT.Int : SqlT.BigInt);
            case NumericLiteral nl:
                int dot = nl.Value.IndexOf('.'), scale = dot < 0 ? 0 : nl.Value.Length - dot - 1;
                return new Ex(nl.Value, SqlT.Parse($"decimal({Math.Max(nl.Value.Replace(".", "").TrimStart('-').Length, 1)},{scale})"));
            case RealLiteral rl: return new Ex(rl.Value, SqlT.Float);
            case MoneyLiteral ml: return new Ex(ml.Value.TrimStart('$'), SqlT.Parse("money"));
            case StringLiteral sl: return new Ex(Lit(sl.Value), SqlT.Parse((sl.IsNational ? "nvarchar(" : "varchar(") + Math.Max(1, sl.Value.Length) + ")"));
            case NullLiteral: return new Ex("NULL", null);
            case BinaryLiteral bl: return new Ex("X'" + bl.Value[2..] + (bl.Value.Length % 2 == 1 ? "0" : "") + "'", SqlT.VarBinary);
            case VariableReference v: return Var(v.Name);
            case GlobalVariableExpression g:
                // @@SPID is 52 for every connection, unlike SQL Server's per-session value.
                // @@IDENTITY is SQLite's last_insert_rowid for the connection, not SQL Server's
                // last identity value.
                return g.Name.ToUpperInvariant() switch
                {
                    "@@ROWCOUNT" => new Ex(f.RowCount.ToString(), SqlT.Int),
                    "@@IDENTITY" => new Ex("last_insert_rowid()", SqlT.Parse("numeric(38,0)")),
                    "@@ERROR" => new Ex(f.ErrorNumber.ToString(), SqlT.Int),
                    "@@TRANCOUNT" => new Ex(e.TranDepth.ToString(), SqlT.Int),
                    "@@SPID" => new Ex("52", SqlT.Int),
                    "@@SERVERNAME" or "@@SERVICENAME" => new Ex("'LOCALHOST'", SqlT.NVarChar),
                    "@@VERSION" => new Ex("'Microsoft SQL Server stand-in (SQLite)'", SqlT.NVarChar),
                    _ => throw NotSupported(g)
                };
            case ParenthesisExpression p: var inner = Expr(p.Expression); return inner with { S = "(" + inner.S + ")", IsCol = false };
            case UnaryExpression u:
                var ux = Expr(u.Expression);
                return new Ex((u.UnaryExpressionType switch { UnaryExpressionType.Negative => "-", UnaryExpressionType.Positive => "+", _ => "~" }) + ux.S, ux.T);
            case BinaryExpression b: return Arith(Expr(b.FirstExpression), Expr(b.SecondExpression), b.BinaryExpressionType);
            case FunctionCall fc: return Func(fc);
            case LeftFunctionCall lf: return new Ex($"t_left({Expr(lf.Parameters[0]).S}, {Expr(lf.Parameters[1]).S})", SqlT.NVarChar);
            case RightFunctionCall rf: return new Ex($"t_right({Expr(rf.Parameters[0]).S}, {Expr(rf.Parameters[1]).S})", SqlT.NVarChar);
            case ConvertCall cc: return Convert(cc.Parameter, cc.DataType, cc.Style);
            case CastCall ca: return Convert(ca.Parameter, ca.DataType, null);
            case TryConvertCall tc: return Convert(tc.Parameter, tc.DataType, tc.Style);
            case TryCastCall tca: return Convert(tca.Parameter, tca.DataType, null);
            case SearchedCaseExpression sc1:
                {
                    var parts = sc1.WhenClauses.Select(w => (Bool(w.WhenExpression), Expr(w.ThenExpression))).ToList();
                    var el = sc1.ElseExpression == null ? (Ex?)null : Expr(sc1.ElseExpression);
                    var t = parts.Select(p => p.Item2.T).Append(el?.T).FirstOrDefault(z => z != null);
                    return new Ex("CASE" + string.Concat(parts.Select(p => " WHEN " + p.Item1 + " THEN " + p.Item2.S)) + (el == null ? "" : " ELSE " + el.Value.S) + " END", t);
                }
            case SimpleCaseExpression sc2:
                {
                    var input = Expr(sc2.InputExpression);
                    var parts = sc2.WhenClauses.Select(w => (Coerce(input, Expr(w.WhenExpression)).Item2, Expr(w.ThenExpression))).ToList();
                    var el = sc2.ElseExpression == null ? (Ex?)null : Expr(sc2.ElseExpression);
                    var t = parts.Select(p => p.Item2.T).Append(el?.T).FirstOrDefault(z => z != null);
                    return new Ex("CASE " + input.S + string.Concat(parts.Select(p => " WHEN " + p.Item1.S + " THEN " + p.Item2.S)) + (el == null ? "" : " ELSE " + el.Value.S) + " END", t);
                }
            case NullIfExpression ni: { var a = Expr(ni.FirstExpression); var (a2, b2) = Coerce(a, Expr(ni.SecondExpression)); return new Ex($"nullif({a2.S}, {b2.S})", a.T); }
            case CoalesceExpression co: { var xs = co.Expressions.Select(Expr).ToList(); return new Ex($"coalesce({string.Join(", ", xs.Select(z => z.S))})", xs.FirstOrDefault(z => z.T != null).T); }
            case IIfCall ii: { var a = Expr(ii.ThenExpression); var b = Expr(ii.ElseExpression); return new Ex($"CASE WHEN {Bool(ii.Predicate)} THEN {a.S} ELSE {b.S} END", a.T ?? b.T); }
            case ScalarSubquery sq: return Subquery(sq.QueryExpression);
            case ParameterlessCall pc when pc.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp: return new Ex("t_getdate()", SqlT.DateTime);
            case ParameterlessCall pc2: return new Ex(pc2.ParameterlessCallType == ParameterlessCallType.SystemUser ? "'sa'" : "'dbo'", SqlT.NVarChar);
            default: throw NotSupported(x);
        }
    }

    Ex Subquery(QueryExpression q)
    {
        // Any FOR clause, whether FOR XML in any mode or FOR JSON, becomes a plain concatenation
        // of the first column with no XML escaping, whereas SQL Server writes & as &amp; and < as
        // &lt;.
        if (q is QuerySpecification qs && qs.ForClause != null)   // SELECT ... FOR XML PATH(''): string aggregation
        {
            var saved = qs.ForClause; qs.ForClause = null;
            try { var inner = Spec(qs, out var c); return new Ex($"(SELECT group_concat({Q(c[0].Alias)}, '') FROM ({inner}))", SqlT.Parse("nvarchar(max)")); }
            finally { qs.ForClause = saved; }
        }
        var s = Query(q, out var cols);
        return new Ex("(" + s + ")", cols.Count > 0 ? cols[0].T : null);
    }

    Ex Var(string name)
    {
        if (!f.Vars.TryGetValue(name, out var v)) throw new SqlError(137, $"Must declare the scalar variable \"{name}\".");
        Used.Add(name);
        return new Ex(Param(name), v.T);
    }
    public static string Param(string name) => "@" + name.TrimStart('@').ToUpperInvariant();

    Ex Col(ColumnReferenceExpression c)
    {
        if (c.ColumnType == ColumnType.Wildcard) return new Ex("*", null);
        if (c.ColumnType != ColumnType.Regular) throw NotSupported(c);
        var ids = c.MultiPartIdentifier.Identifiers;
        string name = ids[^1].Value;
        if (ids.Count == 1)
        {
            for (var s = sc; s != null; s = s.Up)
                foreach (var src in s.Src)
                {
                    var col = src.Cols.FirstOrDefault(z => z.Alias.Equals(name, StringComparison.OrdinalIgnoreCase));
                    // The first source with a matching column wins, whereas SQL Server raises
                    // error 209 for a name found in more than one source.
                    if (col != null) return new Ex(Q(name), col.T, true);
                }
            // A name bound nowhere passes through untyped here, instead of raising SQL Server's
            // error 207.
            return new Ex(Q(name), null, true);
        }
        string qual = ids[^2].Value;
        for (var s = sc; s != null; s = s.Up)
            foreach (var src in s.Src.Where(z => z.Alias.Equals(qual, StringComparison.OrdinalIgnoreCase)))
            {
                var col = src.Cols.FirstOrDefault(z => z.Alias.Equals(name, StringComparison.OrdinalIgnoreCase))
                          ?? throw new SqlError(207, $"Invalid column name '{name}'.");
                return new Ex(Q(qual) + "." + Q(name), col.T, true);
            }
        throw new SqlError(4104, $"The multi-part identifier \"{string.Join(".", ids.Select(z => z.Value))}\" could not be bound.");
    }

    Ex Arith(Ex a, Ex b, BinaryExpressionType op)
    {
        switch (op)
        {
            case BinaryExpressionType.Add:
                if (IsText(a) && IsText(b)) return new Ex($"({a.S} || {b.S})", SqlT.Parse("nvarchar(4000)"));
                if (a.T != null && a.T.IsDate) return new Ex($"t_dateadd('dd', {b.S}, {a.S})", a.T);
                if (a.T != null && b.T != null && (a.T.IsNum || b.T.IsNum))
                {
                    var nt = Num(a.T, b.T);   // text + number: the text converts to the number's type
                    return new Ex($"({(a.T.IsNum ? a.S : Wrap(a, nt).S)} + {(b.T.IsNum ? b.S : Wrap(b, nt).S)})", nt);
                }
                return new Ex($"t_add({a.S}, {b.S})", a.T != null && b.T != null ? (a.T.IsText ? b.T : a.T) : (a.T ?? b.T));
            case BinaryExpressionType.Subtract:
                if (a.T != null && a.T.IsDate && b.T != null && b.T.IsNum) return new Ex($"t_dateadd('dd', -({b.S}), {a.S})", a.T);
                return new Ex($"({a.S} - {b.S})", Num(a.T, b.T));
            case BinaryExpressionType.Multiply: return new Ex($"({a.S} * {b.S})", Num(a.T, b.T));
            case BinaryExpressionType.Divide:
                var t = Num(a.T, b.T);
                // Division that is not between integers is done in floating point, so decimal and
                // money quotients are not exact as they are in SQL Server.
                return new Ex(t != null && t.IsInt ? $"({a.S} / {b.S})" : $"(CAST({a.S} AS REAL) / {b.S})", t);
            case BinaryExpressionType.Modulo: return new Ex($"({a.S} % {b.S})", Num(a.T, b.T));
            case BinaryExpressionType.BitwiseAnd: return new Ex($"({a.S} & {b.S})", a.T);
            case BinaryExpressionType.BitwiseOr: return new Ex($"({a.S} | {b.S})", a.T);
            default: throw new SqlError(50000, "Operator " + op + " is not supported.");
        }
    }
    static bool IsText(Ex x) => x.T != null && x.T.IsText;

    // Result type of arithmetic: SQL Server's type precedence, simplified.
    static SqlT Num(SqlT a, SqlT b)
    {
        if (a == null || !a.IsNum) return b != null && b.IsNum ? b : a;
        if (b == null || !b.IsNum) return a;
        if (a.IsFloat || b.IsFloat) return SqlT.Float;
        if (a.IsDec || b.IsDec) return SqlT.Parse($"decimal(38,{Math.Max(a.IsDec ? a.Scale : 0, b.IsDec ? b.Scale : 0)})");
        return a.Name == "bigint" || b.Name == "bigint" ? SqlT.BigInt : SqlT.Int;
    }

    Ex Convert(ScalarExpression p, DataTypeReference dt, ScalarExpression style)
    {
        var t = SqlT.From(dt); var x = Expr(p);
        string st = style == null ? "NULL" : Expr(style).S;
        return new Ex($"t_conv({x.S}, '{t}', {st}{(x.T != null ? ", '" + x.T + "'" : "")})", t);
    }

    /// <summary>
    /// GETUTCDATE gives the same value as GETDATE here, and SYSDATETIME is typed datetime rather
    /// than datetime2(7) as in SQL Server.
    /// </summary>
    static readonly Dictionary<string, string> simple = new(StringComparer.OrdinalIgnoreCase)
    {
        ["len"] = "t_len:int", ["datalength"] = "t_datalength:int", ["substring"] = "t_substring:nvarchar(4000)", ["patindex"] = "t_patindex:int",
        ["charindex"] = "t_charindex:int", ["replace"] = "t_replace:nvarchar(4000)", ["space"] = "t_space:nvarchar(4000)", ["replicate"] = "t_replicate:nvarchar(4000)",
        ["reverse"] = "t_reverse:nvarchar(4000)", ["stuff"] = "t_stuff:nvarchar(4000)", ["str"] = "t_str:varchar(30)", ["concat"] = "t_concat:nvarchar(4000)",
        ["floor"] = "t_floor:", ["ceiling"] = "t_ceiling:", ["isnumeric"] = "t_isnumeric:int", ["isdate"] = "t_isdate:int", ["eomonth"] = "t_eomonth:date",
        ["format"] = "t_format:nvarchar(4000)", ["upper"] = "upper:", ["lower"] = "lower:", ["ltrim"] = "ltrim:", ["rtrim"] = "rtrim:", ["trim"] = "trim:",
        ["abs"] = "abs:", ["sign"] = "sign:", ["char"] = "char:char(1)", ["nchar"] = "char:nchar(1)", ["ascii"] = "unicode:int", ["unicode"] = "unicode:int",
        ["min"] = "min:", ["max"] = "max:", ["round"] = "t_round:", ["getdate"] = "t_getdate:datetime", ["sysdatetime"] = "t_getdate:datetime",
        ["getutcdate"] = "t_getdate:datetime", ["current_timestamp"] = "t_getdate:datetime", ["row_number"] = "row_number:bigint", ["rank"] = "rank:bigint",
        ["dense_rank"] = "dense_rank:bigint", ["ntile"] = "ntile:bigint", ["count"] = "count:int", ["count_big"] = "count:bigint",
        ["scope_identity"] = "last_insert_rowid:numeric(38,0)", ["ident_current"] = "last_insert_rowid:numeric(38,0)",
    };

    Ex Func(FunctionCall fc)
    {
        string n = fc.FunctionName.Value.ToLowerInvariant();
        // The .value() method ignores its XQuery and type arguments and only relabels the target
        // expression as nvarchar(max), whereas SQL Server evaluates the XQuery.
        if (fc.CallTarget is ExpressionCallTarget ect && n == "value") return Expr(ect.Expression) with { T = SqlT.Parse("nvarchar(max)") };
        if (fc.CallTarget != null) throw NotSupported(fc);
        var ps = fc.Parameters;
        string distinct = fc.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "";
        string over = fc.OverClause == null ? "" : " OVER (" + (fc.OverClause.Partitions.Count > 0 ? "PARTITION BY " + string.Join(", ", fc.OverClause.Partitions.Select(z => Expr(z).S)) : "")
                                                   + (fc.OverClause.OrderByClause != null ? OrderBy(fc.OverClause.OrderByClause) : "") + ")";
        switch (n)
        {
            case "isnull":
                {
                    var a = Expr(ps[0]); var b = Expr(ps[1]);
                    if (a.T != null) b = Wrap(b, a.T);
                    return new Ex($"ifnull({a.S}, {b.S})", a.T ?? b.T);
                }
            case "datepart": case "datename": case "dateadd": case "datediff":
                {
                    string part = ps[0] is ColumnReferenceExpression cr ? cr.MultiPartIdentifier.Identifiers[^1].Value : ps[0] is Literal sl ? sl.Value : throw NotSupported(ps[0]);
                    var rest = ps.Skip(1).Select(Expr).ToList();
                    var t = n == "datepart" || n == "datediff" ? SqlT.Int : n == "datename" ? SqlT.NVarChar : (rest[1].T ?? SqlT.DateTime);
                    return new Ex($"t_{n}('{part}', {string.Join(", ", rest.Select(z => z.S))})", t);
                }
            case "year": return new Ex($"t_datepart('yy', {Expr(ps[0]).S})", SqlT.Int);
            case "month": return new Ex($"t_datepart('mm', {Expr(ps[0]).S})", SqlT.Int);
            case "day": return new Ex($"t_datepart('dd', {Expr(ps[0]).S})", SqlT.Int);
            case "sum": case "avg":
                {
                    var a = Expr(ps[0]);
                    SqlT t = a.T == null ? null : a.T.IsDec ? SqlT.Parse($"decimal(38,{(n == "avg" ? Math.Max(6, a.T.Scale) : a.T.Scale)})") : a.T.IsFloat ? SqlT.Float
                           : a.T.IsInt ? (a.T.Name == "bigint" ? SqlT.BigInt : SqlT.Int) : null;
                    return new Ex($"{n}({distinct}{a.S}){over}", t);
                }
            // NEWID gives 32 lower-case hex digits with no hyphens and no version bits, whereas
            // SQL Server's uniqueidentifier prints as 36 characters with hyphens.
            case "newid": return new Ex("lower(hex(randomblob(16)))", SqlT.Parse("uniqueidentifier"));
            // DB_NAME ignores any argument and always names the current catalog, whereas SQL
            // Server names the database with the given id.
            case "db_name": return new Ex(Lit(e.Catalog), SqlT.NVarChar);
            case "object_id": return new Ex($"t_objectid({Expr(ps[0]).S})", SqlT.Int);
            case "error_message": return new Ex(f.ErrorMessage == null ? "NULL" : Lit(f.ErrorMessage), SqlT.NVarChar);
            case "error_number": return new Ex(f.ErrorMessage == null ? "NULL" : f.ErrorNumber.ToString(), SqlT.Int);
            // While an error is handled, severity, state and line are always 16, whatever the
            // caught error had. ERROR_PROCEDURE is always NULL.
            case "error_severity": case "error_state": case "error_line": return new Ex(f.ErrorMessage == null ? "NULL" : "16", SqlT.Int);
            case "error_procedure": return new Ex("NULL", SqlT.NVarChar);
            // These give the fixed names sa and localhost, not the actual login and client host
            // that SQL Server reports.
            case "user_name": case "suser_sname": case "suser_name": case "current_user": return new Ex("'sa'", SqlT.NVarChar);
            case "host_name": return new Ex("'localhost'", SqlT.NVarChar);
        }
        if (!simple.TryGetValue(n, out var m)) throw new SqlError(195, $"'{fc.FunctionName.Value}' is not a recognized built-in function name.");
        var args = ps.Select(Expr).ToList();
        string fn = m[..m.IndexOf(':')], ty = m[(m.IndexOf(':') + 1)..];
        // The table name given to IDENT_CURRENT is dropped, so both functions give the
        // connection's last inserted rowid, whereas SQL Server keeps scopes apart and gives
        // IDENT_CURRENT the last identity of the named table from any session.
        if (n == "scope_identity" || n == "ident_current") args.Clear();
        var rt = ty != "" ? SqlT.Parse(ty) : args.Count > 0 ? args[0].T : null;
        return new Ex($"{fn}({distinct}{string.Join(", ", args.Select(z => z.S))}){over}", rt);
    }

    // ---------------- predicates ----------------

    // Brings two compared operands to one type as SQL Server would: dates and numbers win over text.
    static (Ex, Ex) Coerce(Ex a, Ex b)
    {
        if (a.T == null || b.T == null || a.S == "NULL" || b.S == "NULL") return (a, b);
        bool Needs(SqlT t, SqlT o) => (t.IsDate && !o.IsDate) || (t.IsNum && o.IsText);
        if (Needs(a.T, b.T) && !b.IsCol) return (a, Wrap(b, a.T));
        if (Needs(b.T, a.T) && !a.IsCol) return (Wrap(a, b.T), b);
        if (Needs(a.T, b.T) && a.T.IsDate) return (a, Wrap(b, a.T));
        if (Needs(b.T, a.T) && b.T.IsDate) return (Wrap(a, b.T), b);
        return (a, b);
    }

    public string Bool(BooleanExpression b)
    {
        switch (b)
        {
            case BooleanComparisonExpression c:
                {
                    var (x, y) = Coerce(Expr(c.FirstExpression), Expr(c.SecondExpression));
                    string op = c.ComparisonType switch
                    {
                        BooleanComparisonType.Equals => "=", BooleanComparisonType.GreaterThan => ">", BooleanComparisonType.LessThan => "<",
                        BooleanComparisonType.GreaterThanOrEqualTo or BooleanComparisonType.NotLessThan => ">=",
                        BooleanComparisonType.LessThanOrEqualTo or BooleanComparisonType.NotGreaterThan => "<=", _ => "<>"
                    };
                    // comparing two expressions that are not columns: apply the case-insensitive collation to text
                    string coll = IsText(x) && IsText(y) && !x.IsCol && !y.IsCol ? " COLLATE TCI" : "";
                    return $"{x.S} {op} {y.S}{coll}";
                }
            case BooleanBinaryExpression bb: return "(" + Bool(bb.FirstExpression) + (bb.BinaryExpressionType == BooleanBinaryExpressionType.And ? " AND " : " OR ") + Bool(bb.SecondExpression) + ")";
            case BooleanNotExpression bn: return "NOT (" + Bool(bn.Expression) + ")";
            case BooleanParenthesisExpression bp: return "(" + Bool(bp.Expression) + ")";
            case BooleanIsNullExpression bi: return Expr(bi.Expression).S + (bi.IsNot ? " IS NOT NULL" : " IS NULL");
            // The ESCAPE clause is never looked at, so an escape character in the pattern is not
            // treated specially as it is in SQL Server.
            case LikePredicate lp: return $"t_like({Expr(lp.FirstExpression).S}, {Expr(lp.SecondExpression).S}) = {(lp.NotDefined ? 0 : 1)}";
            case InPredicate ip:
                {
                    var x = Expr(ip.Expression);
                    string list = ip.Subquery != null ? Query(ip.Subquery.QueryExpression, out _) : string.Join(", ", ip.Values.Select(v => Coerce(x, Expr(v)).Item2.S));
                    return $"{x.S}{(ip.NotDefined ? " NOT" : "")} IN ({list})";
                }
            case BooleanTernaryExpression bt:
                {
                    var x = Expr(bt.FirstExpression);
                    var lo = Coerce(x, Expr(bt.SecondExpression)).Item2; var hi = Coerce(x, Expr(bt.ThirdExpression)).Item2;
                    return $"{x.S}{(bt.TernaryExpressionType == BooleanTernaryExpressionType.NotBetween ? " NOT" : "")} BETWEEN {lo.S} AND {hi.S}";
                }
            case ExistsPredicate ep: return "EXISTS (" + Query(ep.Subquery.QueryExpression, out _) + ")";
            default: throw NotSupported(b);
        }
    }

    // CREATE TABLE column, with SQL Server's type kept as SQLite's declared type.
    public string ColumnDef(ColumnDefinition c, bool identity, bool pkAllowed)
    {
        var t = SqlT.From(c.DataType);
        var sb = new StringBuilder(Q(c.ColumnIdentifier.Value)).Append(' ');
        // Any IDENTITY seed and increment are ignored here, and values come from SQLite's rowid
        // sequence instead.
        sb.Append(identity ? "INTEGER PRIMARY KEY AUTOINCREMENT" : t.ToString().Replace("(max)", " max"));
        if (t.IsText) sb.Append(" COLLATE TCI");
        foreach (var k in c.Constraints)
        {
            // Only NOT NULL, PRIMARY KEY and UNIQUE are carried over. CHECK and FOREIGN KEY
            // constraints are dropped and never enforced, unlike in SQL Server.
            if (k is NullableConstraintDefinition nc && !nc.Nullable) sb.Append(" NOT NULL");
            else if (k is UniqueConstraintDefinition u && !identity) sb.Append(u.IsPrimaryKey && pkAllowed ? " PRIMARY KEY" : " UNIQUE");
        }
        if (c.DefaultConstraint != null) sb.Append(" DEFAULT (").Append(Wrap(Expr(c.DefaultConstraint.Expression), t).S).Append(')');
        return sb.ToString();
    }
}
