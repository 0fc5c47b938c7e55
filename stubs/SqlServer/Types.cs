// SQL Server types and values for the stand-in server: the T-SQL type of an expression or column,
// conversions between values as SQLite keeps them (long, double, string, byte[], null; datetimes as
// ISO text 'yyyy-MM-dd HH:mm:ss.fff') and the T-SQL functions registered in SQLite as t_*.
using System.Collections.Concurrent;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

sealed class SqlError : Exception
{
    public int Number;
    public SqlError(int number, string message) : base(message) { Number = number; }
}

sealed class SqlT
{
    public string Name; public int Len; public int Prec, Scale;   // Len: chars or bytes, -1 = max
    static readonly ConcurrentDictionary<string, SqlT> cache = new(StringComparer.OrdinalIgnoreCase);
    public static readonly SqlT Int = Parse("int"), BigInt = Parse("bigint"), Bit = Parse("bit"), Float = Parse("float"),
        DateTime = Parse("datetime"), NVarChar = Parse("nvarchar(4000)"), VarBinary = Parse("varbinary(max)");

    /// <summary>
    /// time, uniqueidentifier and xml count as text here, so conversions treat them as strings,
    /// unlike SQL Server, where time is a date/time type and uniqueidentifier and xml are types of
    /// their own.
    /// </summary>
    public bool IsText => Name is "nvarchar" or "varchar" or "nchar" or "char" or "text" or "ntext" or "sysname" or "uniqueidentifier" or "xml" or "time";
    public bool IsInt => Name is "int" or "bigint" or "smallint" or "tinyint" or "bit" or "integer";
    public bool IsDec => Name is "decimal" or "numeric" or "money" or "smallmoney";
    public bool IsFloat => Name is "float" or "real";
    public bool IsNum => IsInt || IsDec || IsFloat;
    public bool IsDate => Name is "datetime" or "date" or "datetime2" or "smalldatetime" or "datetimeoffset";
    public bool IsBinary => Name is "varbinary" or "binary" or "image" or "timestamp" or "rowversion";

    public static SqlT Parse(string s) => cache.GetOrAdd(s.Trim(), k =>
    {
        var m = Regex.Match(k, @"^\s*([A-Za-z_ ]+?)\s*(?:\(\s*(\w+)\s*(?:,\s*(\d+)\s*)?\))?\s*$");
        var t = new SqlT { Name = m.Success ? m.Groups[1].Value.ToLowerInvariant() : k.ToLowerInvariant() };
        bool max = t.Name.EndsWith(" max");   // SQLite's declared type for (max)
        if (max) t.Name = t.Name[..^4];
        if (t.Name == "integer") t.Name = "int";
        if (t.Name.StartsWith("national char")) t.Name = "nvarchar";
        if (t.Name.StartsWith("double")) t.Name = "float";
        string a = m.Success ? m.Groups[2].Value : "";
        if (t.IsDec)
        {
            t.Prec = a == "" ? (t.Name.EndsWith("money") ? 19 : 18) : int.Parse(a);
            t.Scale = m.Groups[3].Value == "" ? (t.Name.EndsWith("money") ? 4 : 0) : int.Parse(m.Groups[3].Value);
        }
        else if (a != "") t.Len = a.Equals("max", StringComparison.OrdinalIgnoreCase) ? -1 : int.Parse(a);
        else if (max || t.Name is "text" or "ntext" or "image" or "xml") t.Len = -1;
        else if (t.IsText || t.IsBinary) t.Len = t.Name is "char" or "nchar" or "binary" ? 1 : 30;
        return t;
    });

    public static SqlT From(DataTypeReference d)
    {
        if (d is SqlDataTypeReference s)
        {
            string n = s.SqlDataTypeOption.ToString().ToLowerInvariant();
            if (s.Parameters.Count == 0) return Parse(n);
            return Parse(n + "(" + string.Join(",", s.Parameters.Select(p => p is MaxLiteral ? "max" : p.Value)) + ")");
        }
        return Parse(d.Name.BaseIdentifier.Value);
    }

    public override string ToString() => IsDec ? $"{Name}({Prec},{Scale})" : Len != 0 ? $"{Name}({(Len < 0 ? "max" : Len.ToString())})" : Name;

    // Type of a value when nothing else is known.
    public static SqlT OfValue(object v) => v switch
    {
        long l => l is >= int.MinValue and <= int.MaxValue ? Int : BigInt,
        double => Float, byte[] => VarBinary, _ => NVarChar
    };
}

static class Val
{
    public static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    public const string Iso = "yyyy-MM-dd HH:mm:ss.fff";
    static readonly DateTime Base1900 = new(1900, 1, 1);

    public static object N(object o) => o is DBNull ? null : o;
    public static string Text(DateTime d) => d.ToString(Iso, Inv);

    public static bool TryDate(object v, out DateTime d, int style = 0)
    {
        d = default;
        switch (N(v))
        {
            case null: return false;
            case long l: d = Base1900.AddDays(l); return true;
            case double x: d = Base1900.AddDays(x); return true;
            case DateTime dt: d = dt; return true;
        }
        string s = N(v).ToString().Trim();
        if (DateTime.TryParseExact(s, new[] { Iso, "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd", "yyyyMMdd", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.fff", "yyyy-MM-dd HH:mm", "yyyy-MM-dd HH:mm:ss.fffffff", "yyyy-MM-ddTHH:mm:ss.fffffff" }, Inv, DateTimeStyles.None, out d)) return true;
        string[] dmy = { "d/M/yyyy", "d/M/yyyy H:mm:ss", "d/M/yyyy h:mm:ss tt", "d/M/yyyy H:mm", "d-M-yyyy", "d.M.yyyy", "d/M/yy", "d-M-yyyy H:mm:ss" };
        string[] mdy = { "M/d/yyyy", "M/d/yyyy H:mm:ss", "M/d/yyyy h:mm:ss tt", "M/d/yyyy H:mm", "M-d-yyyy", "M.d.yyyy", "M/d/yy", "M-d-yyyy H:mm:ss" };
        bool dayFirst = style is 103 or 104 or 105 or 3 or 4 or 5;
        if (DateTime.TryParseExact(s, dayFirst ? dmy : mdy, Inv, DateTimeStyles.AllowWhiteSpaces, out d)) return true;
        if (DateTime.TryParseExact(s, dayFirst ? mdy : dmy, Inv, DateTimeStyles.AllowWhiteSpaces, out d)) return true;
        return DateTime.TryParse(s, Inv, DateTimeStyles.AllowWhiteSpaces, out d);
    }

    static string TypeWord(object v) => v is string ? "nvarchar" : v is double ? "float" : "int";

    public static bool TryDec(object v, out decimal m)
    {
        m = 0;
        switch (N(v))
        {
            case long l: m = l; return true;
            case double x: if (double.IsNaN(x) || Math.Abs(x) > 7.9e28) return false; m = (decimal)x; return true;
            case string s:
                s = s.Trim();
                return decimal.TryParse(s, NumberStyles.Float, Inv, out m) || (s.StartsWith('$') && decimal.TryParse(s[1..], NumberStyles.Float, Inv, out m));
            case bool b: m = b ? 1 : 0; return true;
        }
        return false;
    }

    // Convert a value as SQL Server converts it to type t (implicitly or by CAST/CONVERT); returns a SQLite value.
    public static object To(object v, SqlT t, int style = -1, SqlT from = null)
    {
        v = N(v);
        if (v == null) return null;
        if (t.IsText)
        {
            string s;
            if (v is string str && (from == null || !from.IsDate) && !(style >= 0 && LooksIso(str))) s = str;
            else if (v is byte[] b) s = t.Name.StartsWith('n') ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);
            else if ((from != null && from.IsDate) || (v is string s2 && LooksIso(s2))) { TryDate(v, out var d); s = FormatDate(d, style < 0 ? 0 : style); }
            else if (v is long l) s = from != null && from.Name == "bit" ? (l != 0 ? "1" : "0") : l.ToString(Inv);
            else if (v is double x) s = from != null && from.IsDec ? ((decimal)x).ToString("F" + from.Scale, Inv) : from != null && from.IsFloat ? x.ToString("0.#####", Inv) : Num(x);
            else s = v.ToString();
            if (t.Len > 0 && s.Length > t.Len) s = s[..t.Len];
            return s;
        }
        if (t.Name == "bit")
        {
            if (v is string sb)
            {
                sb = sb.Trim();
                if (sb.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1L;
                if (sb.Equals("false", StringComparison.OrdinalIgnoreCase)) return 0L;
            }
            if (TryDec(v, out var m)) return m != 0 ? 1L : 0L;
            throw new SqlError(245, $"Conversion failed when converting the nvarchar value '{v}' to data type bit.");
        }
        if (t.IsInt)
        {
            // A long passes through unchanged whatever the target width, so the stub never reports
            // the arithmetic overflow that SQL Server raises when a value does not fit int,
            // smallint or tinyint.
            if (v is long) return v;
            if (v is double dd) return (long)Math.Truncate(dd);
            if (v is string si)
            {
                si = si.Trim();
                if (si == "") return 0L;
                if (long.TryParse(si, NumberStyles.AllowLeadingSign, Inv, out var li)) return li;
            }
            if (v is byte[] bi && bi.Length <= 8) { long r = 0; foreach (var x in bi) r = r << 8 | x; return r; }
            throw new SqlError(245, $"Conversion failed when converting the {TypeWord(v)} value '{v}' to data type {t.Name}.");
        }
        if (t.IsDec)
        {
            if (v is string sd && sd.Trim() == "" ) throw new SqlError(8114, $"Error converting data type {TypeWord(v)} to numeric.");
            if (!TryDec(v, out var m)) throw new SqlError(8114, $"Error converting data type {TypeWord(v)} to numeric.");
            // Only the scale is applied, and the precision is never checked, unlike SQL Server,
            // which raises an overflow error when the rounded value has more integer digits than
            // the precision allows.
            m = Math.Round(m, t.Scale, MidpointRounding.AwayFromZero);
            return t.Scale == 0 ? (object)(long)m : (double)m;
        }
        if (t.IsFloat)
        {
            if (v is double) return v;
            if (v is long lf) return (double)lf;
            // An empty or blank string fails to parse here and throws 8114, unlike SQL Server,
            // where casting an empty string to float gives 0.
            if (v is string sf && double.TryParse(sf.Trim(), NumberStyles.Float, Inv, out var f)) return f;
            throw new SqlError(8114, $"Error converting data type {TypeWord(v)} to float.");
        }
        if (t.IsDate)
        {
            if (v is string sdt && sdt.Trim() == "") return Text(Base1900);
            if (!TryDate(v, out var d, style)) throw new SqlError(241, "Conversion failed when converting date and/or time from character string.");
            return Text(t.Name == "date" ? d.Date : d);
        }
        if (t.IsBinary) return v is string sx ? Encoding.Unicode.GetBytes(sx) : v is long lb ? BitConverter.GetBytes(lb).Reverse().ToArray() : v;
        return v;
    }

    static bool LooksIso(string s) => s.Length >= 19 && s[4] == '-' && s[7] == '-' && s[10] == ' ' && s[13] == ':';

    public static string Num(double x) => x == Math.Floor(x) && Math.Abs(x) < 1e15 ? ((long)x).ToString(Inv) : x.ToString("0.###############", Inv);

    public static string FormatDate(DateTime d, int style) => style switch
    {
        1 => d.ToString("MM/dd/yy", Inv), 101 => d.ToString("MM/dd/yyyy", Inv),
        3 => d.ToString("dd/MM/yy", Inv), 103 => d.ToString("dd/MM/yyyy", Inv),
        4 => d.ToString("dd.MM.yy", Inv), 104 => d.ToString("dd.MM.yyyy", Inv),
        5 => d.ToString("dd-MM-yy", Inv), 105 => d.ToString("dd-MM-yyyy", Inv),
        6 => d.ToString("dd MMM yy", Inv), 106 => d.ToString("dd MMM yyyy", Inv),
        7 => d.ToString("MMM dd, yy", Inv), 107 => d.ToString("MMM dd, yyyy", Inv),
        8 or 108 => d.ToString("HH:mm:ss", Inv), 10 => d.ToString("MM-dd-yy", Inv), 110 => d.ToString("MM-dd-yyyy", Inv),
        11 => d.ToString("yy/MM/dd", Inv), 111 => d.ToString("yyyy/MM/dd", Inv), 12 => d.ToString("yyMMdd", Inv), 112 => d.ToString("yyyyMMdd", Inv),
        20 or 120 => d.ToString("yyyy-MM-dd HH:mm:ss", Inv), 21 or 121 or 25 => d.ToString(Iso, Inv), 23 => d.ToString("yyyy-MM-dd", Inv),
        126 => d.ToString("yyyy-MM-ddTHH:mm:ss.fff", Inv),
        _ => d.ToString("MMM", Inv) + " " + d.Day.ToString().PadLeft(2) + " " + d.Year + " " + (d.Hour % 12 == 0 ? 12 : d.Hour % 12).ToString().PadLeft(2) + d.ToString(":mmtt", Inv),
    };

    // T-SQL LIKE pattern as a regular expression (%, _, [a-z], [^0-9]); case-insensitive like the default collation.
    static readonly ConcurrentDictionary<string, Regex> likes = new();
    public static Regex Like(string p, bool anchored = true) => likes.GetOrAdd((anchored ? "^" : "~") + p, _ =>
    {
        var sb = new StringBuilder(anchored ? "^" : "");
        for (int i = 0; i < p.Length; i++)
        {
            char c = p[i];
            if (c == '%') sb.Append(".*");
            else if (c == '_') sb.Append('.');
            else if (c == '[' && p.IndexOf(']', i + 1) > i)
            {
                int j = p.IndexOf(']', i + 1);
                string cls = p.Substring(i + 1, j - i - 1);
                if (cls.Length == 0) sb.Append(@"\[\]");
                else { bool neg = cls[0] == '^'; if (neg) cls = cls[1..]; sb.Append('[').Append(neg ? "^" : "").Append(cls.Replace("\\", "\\\\").Replace("[", "\\[")).Append(']'); }
                i = j;
            }
            else sb.Append(Regex.Escape(c.ToString()));
        }
        if (anchored) sb.Append(@" *$");
        return new Regex(sb.ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
    });

    public static string S(object o) => N(o) switch { null => null, string s => s, double d => Num(d), byte[] b => Encoding.Unicode.GetString(b), var x => Convert.ToString(x, Inv) };
    static long L(object o) => N(o) switch { null => 0, long l => l, double d => (long)d, var x => long.TryParse(x.ToString().Trim(), out var r) ? r : (long)Convert.ToDouble(x, Inv) };
    static double D(object o) => N(o) switch { long l => l, double d => d, var x => TryDec(x, out var m) ? (double)m : throw new SqlError(8114, $"Error converting data type nvarchar to numeric.") };

    /// <summary>
    /// Weekday and week always count Sunday as the first day, whatever SET DATEFIRST says, unlike
    /// SQL Server, which follows that session setting.
    /// </summary>
    static int DatePartNo(string part, DateTime d) => part.ToLowerInvariant() switch
    {
        "year" or "yy" or "yyyy" => d.Year, "quarter" or "qq" or "q" => (d.Month + 2) / 3, "month" or "mm" or "m" => d.Month,
        "dayofyear" or "dy" or "y" => d.DayOfYear, "day" or "dd" or "d" => d.Day, "week" or "wk" or "ww" => (d.DayOfYear + (int)new DateTime(d.Year, 1, 1).DayOfWeek - 1) / 7 + 1,
        "weekday" or "dw" => (int)d.DayOfWeek + 1, "hour" or "hh" => d.Hour, "minute" or "mi" or "n" => d.Minute, "second" or "ss" or "s" => d.Second,
        "millisecond" or "ms" => d.Millisecond, _ => throw new SqlError(155, $"'{part}' is not a recognized datepart option.")
    };

    static DateTime DateAdd(string part, long n, DateTime d) => part.ToLowerInvariant() switch
    {
        "year" or "yy" or "yyyy" => d.AddYears((int)n), "quarter" or "qq" or "q" => d.AddMonths(3 * (int)n), "month" or "mm" or "m" => d.AddMonths((int)n),
        "day" or "dd" or "d" or "dayofyear" or "dy" or "y" or "weekday" or "dw" => d.AddDays(n), "week" or "wk" or "ww" => d.AddDays(7 * n),
        "hour" or "hh" => d.AddHours(n), "minute" or "mi" or "n" => d.AddMinutes(n), "second" or "ss" or "s" => d.AddSeconds(n), "millisecond" or "ms" => d.AddMilliseconds(n),
        _ => throw new SqlError(155, $"'{part}' is not a recognized dateadd option.")
    };

    /// <summary>
    /// Minute and second here are floored elapsed time, not boundaries crossed as in SQL Server.
    /// For example, 10:00:59 to 10:01:00 gives 0 minutes here but 1 in SQL Server.
    /// </summary>
    static long DateDiff(string part, DateTime a, DateTime b) => part.ToLowerInvariant() switch
    {
        "year" or "yy" or "yyyy" => b.Year - a.Year, "quarter" or "qq" or "q" => (b.Year - a.Year) * 4 + (b.Month + 2) / 3 - (a.Month + 2) / 3,
        "month" or "mm" or "m" => (b.Year - a.Year) * 12 + b.Month - a.Month, "week" or "wk" or "ww" => ((b.Date - a.Date).Days + (int)a.DayOfWeek - (int)b.DayOfWeek) / 7,
        "hour" or "hh" => (long)(b.Date - a.Date).TotalHours + b.Hour - a.Hour, "minute" or "mi" or "n" => (long)Math.Floor((b - a).TotalMinutes),
        "second" or "ss" or "s" => (long)Math.Floor((b - a).TotalSeconds), "millisecond" or "ms" => (long)(b - a).TotalMilliseconds,
        _ => (b.Date - a.Date).Days
    };

    static DateTime Dt(object o) => TryDate(o, out var d) ? d : throw new SqlError(241, "Conversion failed when converting date and/or time from character string.");

    // '+' when the operand types were not known while translating: strings concatenate, otherwise numbers add.
    static object Add(object a, object b)
    {
        a = N(a); b = N(b);
        if (a == null || b == null) return null;
        if (a is string sa && b is string sb) return sa + sb;
        if (a is long la && b is long lb) return la + lb;
        return D(a) + D(b);
    }

    public static void Register(SqliteConnection c)
    {
        c.CreateCollation("TCI", (x, y) => string.Compare(x.TrimEnd(' '), y.TrimEnd(' '), StringComparison.OrdinalIgnoreCase));
        c.CreateFunction("t_add", (object a, object b) => Add(a, b));
        c.CreateFunction("t_like", (object a, object p) => N(a) == null || N(p) == null ? null : (object)(Like(S(p)).IsMatch(S(a)) ? 1L : 0L));
        c.CreateFunction("t_conv", (object[] a) => To(a[0], SqlT.Parse(S(a[1])), a.Length > 2 && N(a[2]) != null ? (int)L(a[2]) : -1, a.Length > 3 && N(a[3]) != null ? SqlT.Parse(S(a[3])) : null));
        c.CreateFunction("t_len", (object a) => N(a) == null ? null : (object)(long)S(a).TrimEnd(' ').Length);
        // Every string counts 2 bytes per character because the column type is not known here,
        // unlike SQL Server, where varchar and char data take 1 byte per character.
        c.CreateFunction("t_datalength", (object a) => N(a) switch { null => null, byte[] b => (object)(long)b.Length, var x => (long)S(x).Length * 2 });
        c.CreateFunction("t_left", (object a, object n) => N(a) == null || N(n) == null ? null : L(n) < 0 ? throw new SqlError(537, "Invalid length parameter passed to the LEFT or SUBSTRING function.") : S(a)[..(int)Math.Min(L(n), S(a).Length)]);
        // A negative length is clamped to 0 and gives an empty string, unlike SQL Server, which
        // raises an invalid length error for RIGHT.
        c.CreateFunction("t_right", (object a, object n) => N(a) == null || N(n) == null ? null : S(a)[(S(a).Length - (int)Math.Clamp(L(n), 0, S(a).Length))..]);
        c.CreateFunction("t_substring", (object a, object st, object n) =>
        {
            if (N(a) == null || N(st) == null || N(n) == null) return null;
            // A negative length gives an empty string here, unlike SQL Server, which raises error
            // 537 for a negative SUBSTRING length.
            string s = S(a); long from = L(st), end = from + L(n);
            from = Math.Max(from, 1); end = Math.Min(end, s.Length + 1);
            return end <= from ? "" : s.Substring((int)from - 1, (int)(end - from));
        });
        c.CreateFunction("t_patindex", (object p, object a) =>
        {
            if (N(p) == null || N(a) == null) return null;
            string pat = S(p), s = S(a);
            bool lead = pat.StartsWith('%'); string core = pat.TrimStart('%').TrimEnd('%');
            var m = Like(core, false).Match(s);
            return (object)(long)(m.Success && (lead || m.Index == 0) ? m.Index + 1 : 0);
        });
        c.CreateFunction("t_charindex", (object[] a) =>
        {
            if (N(a[0]) == null || N(a[1]) == null) return null;
            int start = a.Length > 2 ? (int)Math.Max(L(a[2]) - 1, 0) : 0; string s = S(a[1]);
            return (object)(long)(start > s.Length ? 0 : s.IndexOf(S(a[0]), start, StringComparison.OrdinalIgnoreCase) + 1);
        });
        c.CreateFunction("t_replace", (object a, object f, object r) => N(a) == null || N(f) == null || N(r) == null ? null : S(f) == "" ? S(a) : S(a).Replace(S(f), S(r), StringComparison.OrdinalIgnoreCase));
        c.CreateFunction("t_space", (object n) => N(n) == null ? null : new string(' ', (int)Math.Max(0, L(n))));
        c.CreateFunction("t_replicate", (object a, object n) => N(a) == null || N(n) == null ? null : string.Concat(Enumerable.Repeat(S(a), (int)Math.Max(0, L(n)))));
        c.CreateFunction("t_reverse", (object a) => N(a) == null ? null : new string(S(a).Reverse().ToArray()));
        c.CreateFunction("t_stuff", (object a, object st, object n, object r) =>
        {
            if (N(a) == null || N(st) == null || N(n) == null) return null;
            string s = S(a); long i = L(st), len = L(n);
            if (i < 1 || i > s.Length || len < 0) return null;
            return s[..(int)(i - 1)] + (S(r) ?? "") + s[(int)Math.Min(s.Length, i - 1 + len)..];
        });
        c.CreateFunction("t_str", (object[] a) =>
        {
            if (N(a[0]) == null) return null;
            int len = a.Length > 1 ? (int)L(a[1]) : 10, dec = a.Length > 2 ? (int)Math.Clamp(L(a[2]), 0, 16) : 0;
            string s = Math.Round(D(a[0]), dec, MidpointRounding.AwayFromZero).ToString("F" + dec, Inv);
            return s.Length > len ? new string('*', len) : s.PadLeft(len);
        });
        c.CreateFunction("t_concat", (object[] a) => string.Concat(a.Select(x => S(x) ?? "")));
        c.CreateFunction("t_round", (object[] a) =>
        {
            if (N(a[0]) == null) return null;
            int d = a.Length > 1 ? (int)L(a[1]) : 0;
            if (a.Length > 2 && L(a[2]) != 0) { double f = Math.Pow(10, d); return Math.Truncate(D(a[0]) * f) / f; }
            if (N(a[0]) is long l) return d >= 0 ? l : (object)(long)(Math.Round(l / Math.Pow(10, -d), MidpointRounding.AwayFromZero) * Math.Pow(10, -d));
            return d >= 0 ? (double)Math.Round((decimal)D(a[0]), Math.Min(d, 15), MidpointRounding.AwayFromZero) : Math.Round(D(a[0]) / Math.Pow(10, -d), MidpointRounding.AwayFromZero) * Math.Pow(10, -d);
        });
        c.CreateFunction("t_floor", (object a) => N(a) switch { null => null, long l => l, var x => (object)Math.Floor(D(x)) });
        c.CreateFunction("t_ceiling", (object a) => N(a) switch { null => null, long l => l, var x => (object)Math.Ceiling(D(x)) });
        c.CreateFunction("t_isnumeric", (object a) => N(a) switch { null => 0L, long or double => 1L, var x => TryDec(x, out _) ? 1L : 0L });
        c.CreateFunction("t_isdate", (object a) => N(a) != null && TryDate(a, out _) ? 1L : 0L);
        c.CreateFunction("t_getdate", () => Text(System.DateTime.Now), false);
        c.CreateFunction("t_datepart", (object p, object d) => N(d) == null ? null : (object)(long)DatePartNo(S(p), Dt(d)));
        c.CreateFunction("t_datename", (object p, object d) => N(d) == null ? null : S(p).ToLowerInvariant() is "month" or "mm" or "m" ? Dt(d).ToString("MMMM", Inv) : S(p).ToLowerInvariant() is "weekday" or "dw" ? Dt(d).DayOfWeek.ToString() : DatePartNo(S(p), Dt(d)).ToString());
        c.CreateFunction("t_dateadd", (object p, object n, object d) => N(d) == null || N(n) == null ? null : Text(DateAdd(S(p), L(n), Dt(d))));
        c.CreateFunction("t_datediff", (object p, object a, object b) => N(a) == null || N(b) == null ? null : (object)DateDiff(S(p), Dt(a), Dt(b)));
        c.CreateFunction("t_eomonth", (object d) => N(d) == null ? null : Text(new DateTime(Dt(d).Year, Dt(d).Month, 1).AddMonths(1).AddDays(-1)));
        c.CreateFunction("t_format", (object[] a) => N(a[0]) == null ? null : N(a[0]) is string s && TryDate(s, out var d) ? d.ToString(S(a[1]), Inv) : TryDec(a[0], out var m) ? m.ToString(S(a[1]), Inv) : S(a[0]));
    }
}
