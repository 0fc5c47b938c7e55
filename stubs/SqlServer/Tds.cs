// The TDS 7.x protocol as System.Data.SqlClient speaks it: PRELOGIN (no encryption), LOGIN7, SQL
// batches, RPC (sp_executesql and named procedures with output parameters and return status) and
// attention, transaction manager requests (begin, commit, rollback); results as COLMETADATA/ROW/DONE
// tokens, errors as ERROR tokens.
using System.Net.Sockets;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

// A TDS type: the token type byte and its length, precision, scale and collation.
sealed class TT { public byte Type; public int Max; public byte Prec, Scale; public byte[] Coll; public bool Fixed; }

sealed class TdsConnection : ISink
{
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };   // SQL_Latin1_General_CP1_CI_AS
    readonly NetworkStream s; readonly Engine e;
    int packetSize = 4096; uint tdsVersion = 0x74000004;
    MemoryStream buf = new(); BinaryWriter w;
    bool inProc; long lastDone = -1;
    long tran; static long lastTran;   // this connection's open transaction (0: none); it holds e.Lock till the end

    public TdsConnection(TcpClient c, Engine e) { s = c.GetStream(); this.e = e; w = new BinaryWriter(buf, Encoding.Unicode); }

    public void Run()
    {
        try
        {
            while (true)
            {
                var (type, status, data) = Read();
                if (type == 0) return;
                if ((status & 0x08) != 0) EndTran(false);   // reset connection: a pooled connection is reused
                switch (type)
                {
                    case 18: Prelogin(); break;
                    case 16: if (!Login(data)) return; break;
                    case 1: Request(false, data); break;
                    case 3: Request(true, data); break;
                    case 6: Done(0xFD, 0x20, 0, 0); Send(); break;
                    case 14: Tran(BitConverter.ToUInt16(data, tdsVersion >= 0x72000000 ? BitConverter.ToInt32(data, 0) : 0)); break;
                    default: return;
                }
            }
        }
        catch (IOException) { }
        catch (ObjectDisposedException) { }
        finally { EndTran(false); s.Dispose(); }
    }

    (byte, byte, byte[]) Read()
    {
        var msg = new MemoryStream(); byte type = 0, status = 0;
        var h = new byte[8];
        do
        {
            if (!Fill(h)) return (0, 0, null);
            type = h[0]; status |= h[1];   // the reset-connection bit comes in the first packet
            var p = new byte[(h[2] << 8 | h[3]) - 8];
            if (!Fill(p)) return (0, 0, null);
            msg.Write(p);
        } while ((h[1] & 1) == 0);
        return (type, status, msg.ToArray());
    }

    bool Fill(byte[] b)
    {
        for (int n = 0; n < b.Length;) { int r = s.Read(b, n, b.Length - n); if (r <= 0) return false; n += r; }
        return true;
    }

    void Send(byte type = 4)
    {
        var data = buf.ToArray(); int max = packetSize - 8; byte id = 1;
        for (int off = 0; off < data.Length || off == 0; off += max)
        {
            int n = Math.Min(max, data.Length - off);
            var h = new byte[] { type, (byte)(off + n >= data.Length ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, id++, 0 };
            s.Write(h); s.Write(data, off, n);
            if (data.Length == 0) break;
        }
        s.Flush();
        buf.SetLength(0); lastDone = -1;
    }

    // ---------------- login ----------------

    void Prelogin()
    {
        // VERSION, ENCRYPTION (2 = not supported), INSTOPT, THREADID, MARS
        byte[][] opts = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, Array.Empty<byte>(), new byte[] { 0 } };
        byte[] ids = { 0, 1, 2, 3, 4 };
        int off = opts.Length * 5 + 1;
        for (int i = 0; i < opts.Length; i++) { w.Write(ids[i]); w.Write((byte)(off >> 8)); w.Write((byte)off); w.Write((byte)0); w.Write((byte)opts[i].Length); off += opts[i].Length; }
        w.Write((byte)0xFF);
        foreach (var o in opts) w.Write(o);
        Send();
    }

    static string Str(byte[] d, int at) { int off = BitConverter.ToUInt16(d, at), len = BitConverter.ToUInt16(d, at + 2); return Encoding.Unicode.GetString(d, off, len * 2); }

    /// <summary>
    /// Only the database name is checked here. The user name and password in the login record are
    /// never verified, so any credentials succeed, whereas SQL Server rejects a bad login with
    /// error 18456.
    /// </summary>
    bool Login(byte[] d)
    {
        uint v = BitConverter.ToUInt32(d, 4);
        tdsVersion = v >= 0x74000004u ? 0x74000004u : v >= 0x730B0003u ? 0x730B0003u : 0x72090002u;
        int ps = BitConverter.ToInt32(d, 8);
        string db = Str(d, 68);
        if (db != "" && !db.Equals(e.Catalog, StringComparison.OrdinalIgnoreCase))
        {
            Error(4060, 11, $"Cannot open database \"{db}\" requested by the login. The login failed.");
            Error(18456, 14, $"Login failed for user '{Str(d, 40)}'.");
            Done(0xFD, 0x02, 0, 0); Send();
            return false;
        }
        EnvChange(1, e.Catalog, "master");
        EnvChange(2, "us_english", "");
        var env = new MemoryStream(); env.WriteByte(7); env.WriteByte(5); env.Write(Collation); env.WriteByte(0);
        w.Write((byte)0xE3); w.Write((ushort)env.Length); w.Write(env.ToArray());
        var ack = new MemoryStream(); var aw = new BinaryWriter(ack);
        aw.Write((byte)1); aw.Write(new[] { (byte)(tdsVersion >> 24), (byte)(tdsVersion >> 16), (byte)(tdsVersion >> 8), (byte)tdsVersion });
        BVar(aw, "Microsoft SQL Server"); aw.Write(new byte[] { 15, 0, 0x07, 0xD0 });
        w.Write((byte)0xAD); w.Write((ushort)ack.Length); w.Write(ack.ToArray());
        if (ps >= 512 && ps <= 32767) { EnvChange(4, ps.ToString(), packetSize.ToString()); }
        Done(0xFD, 0, 0, 0);
        Send();
        if (ps >= 512 && ps <= 32767) packetSize = ps;
        return true;
    }

    void EnvChange(byte type, string nv, string old)
    {
        var m = new MemoryStream(); var mw = new BinaryWriter(m);
        mw.Write(type); BVar(mw, nv); BVar(mw, old);
        w.Write((byte)0xE3); w.Write((ushort)m.Length); w.Write(m.ToArray());
    }

    static void BVar(BinaryWriter x, string t) { x.Write((byte)t.Length); x.Write(Encoding.Unicode.GetBytes(t)); }

    // ---------------- requests ----------------

    void Request(bool rpc, byte[] d)
    {
        int p = tdsVersion >= 0x72000000 && d.Length >= 4 ? BitConverter.ToInt32(d, 0) : 0;   // ALL_HEADERS
        inProc = rpc;
        if (!Enter()) return;
        try
        {
            if (!rpc) { e.Batch(Encoding.Unicode.GetString(d, p, d.Length - p), this); EndDone(); }
            else Rpc(d, p);
        }
        catch (Exception ex) when (ex is not IOException)
        {
            if (ex is not SqlError && ex is not Microsoft.Data.Sqlite.SqliteException) Console.Error.WriteLine(ex);
            Error(Engine.Number(ex), 16, Engine.Message(ex));
            Done(rpc ? (byte)0xFE : (byte)0xFD, 0x02, 0, 0);
        }
        finally { e.EndRequest(tran != 0); Monitor.Exit(e.Lock); }
        Send();
    }

    // Takes the engine's lock, which another connection holds for as long as its transaction is open;
    // after 10 seconds of waiting the request is answered with SQL Server's lock timeout error.
    bool Enter()
    {
        // One lock held by the engine serializes every request of every connection, whereas SQL
        // Server locks only the rows, pages or tables a statement touches.
        if (Monitor.TryEnter(e.Lock, 10000)) return true;
        Error(1222, 16, "Lock request time out period exceeded."); Done(0xFD, 0x02, 0, 0); Send();
        return false;
    }

    // A transaction manager request (after ALL_HEADERS, its type: 5 begin, 7 commit, 8 rollback). Begin
    // starts the SQLite transaction for this connection, which keeps the engine's lock until it ends.
    // Each is answered with ENVCHANGE 8, 9 or 10 (the 8-byte transaction descriptor as new value on
    // begin, as old value on commit and rollback) and DONE.
    void Tran(ushort type)
    {
        long id = tran;
        if (type == 5 && tran == 0) { if (!Enter()) return; tran = id = ++lastTran; e.Begin(); }
        else if (type is 7 or 8 && tran != 0) EndTran(type == 7);
        else type = 0;
        // Any other request type, such as a save point, is answered with a bare DONE and does
        // nothing here, whereas SQL Server carries it out.
        if (type != 0)
        {
            w.Write((byte)0xE3); w.Write((ushort)11); w.Write((byte)(type == 5 ? 8 : type + 2));
            if (type != 5) w.Write((byte)0);
            w.Write((byte)8); w.Write(id);
            if (type == 5) w.Write((byte)0);
        }
        Done(0xFD, 0, 0, 0); Send();
    }

    void EndTran(bool commit)
    {
        if (tran == 0) return;
        tran = 0;
        try { e.End(commit); } finally { Monitor.Exit(e.Lock); }
    }

    // The last DONE of a batch ends the response: clear its "more" bit, or add a final DONE.
    void EndDone()
    {
        if (lastDone >= 0 && lastDone + 13 == buf.Length) buf.GetBuffer()[lastDone + 1] &= 0xFE;
        else Done(0xFD, 0, 0, 0);
    }

    void Rpc(byte[] d, int p)
    {
        ushort nl = BitConverter.ToUInt16(d, p); p += 2;
        string proc;
        // Of the procedure ids, only 10 (sp_executesql) is run. Other ids that SQL Server runs,
        // such as sp_prepare and sp_execute, raise error 50000 here.
        if (nl == 0xFFFF) { ushort id = BitConverter.ToUInt16(d, p); p += 2; proc = id == 10 ? "sp_executesql" : throw new SqlError(50000, $"RPC procedure id {id} is not supported."); }
        else { proc = Encoding.Unicode.GetString(d, p, nl * 2); p += nl * 2; }
        p += 2;
        var args = new List<(Arg a, TT t)>();
        while (p < d.Length && d[p] != 0x80 && d[p] != 0xFF)
        {
            int len = d[p++]; string name = Encoding.Unicode.GetString(d, p, len * 2); p += len * 2;
            byte status = d[p++];
            var tt = TypeInfo(d, ref p);
            var v = Value(d, ref p, tt);
            args.Add((new Arg { Name = name == "" ? null : name, V = v, T = ToSqlT(tt), Out = (status & 1) != 0 }, tt));
        }
        long ret;
        if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || proc.Equals("sys.sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            var rest = args.Skip(2).Select(z => z.a).ToList();
            e.ExecuteSql(Val.S(args[0].a.V), rest, this); ret = 0;
        }
        else ret = e.Call(proc, args.Select(z => z.a).ToList(), this);
        w.Write((byte)0x79); w.Write((int)ret);
        for (int i = 0; i < args.Count; i++)
        {
            var (a, t) = args[i];
            if (!a.Out) continue;
            w.Write((byte)0xAC); w.Write((ushort)i); BVar(w, a.Name ?? ""); w.Write((byte)1); w.Write(0); w.Write((ushort)1);
            WriteTypeInfo(t); WriteValue(t, a.V);
        }
        Done(0xFE, 0, 0xE0, 0);
    }

    static TT TypeInfo(byte[] d, ref int p)
    {
        var t = new TT { Type = d[p++] };
        switch (t.Type)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: t.Max = d[p++]; break;
            case 0x6A: case 0x6C: t.Max = d[p++]; t.Prec = d[p++]; t.Scale = d[p++]; break;
            case 0x28: break;
            case 0x29: case 0x2A: case 0x2B: t.Scale = d[p++]; break;
            case 0xE7: case 0xA7: case 0xEF: case 0xAF: t.Max = BitConverter.ToUInt16(d, p); p += 2; t.Coll = d[p..(p + 5)]; p += 5; break;
            case 0xA5: case 0xAD: t.Max = BitConverter.ToUInt16(d, p); p += 2; break;
            case 0x63: case 0x23: t.Max = BitConverter.ToInt32(d, p); p += 4; t.Coll = d[p..(p + 5)]; p += 5; break;
            case 0x22: t.Max = BitConverter.ToInt32(d, p); p += 4; break;
            case 0x1F: t.Fixed = true; break;
            case 0x30: case 0x32: t.Fixed = true; t.Max = 1; break;
            case 0x34: t.Fixed = true; t.Max = 2; break;
            case 0x38: case 0x3B: case 0x3A: case 0x7A: t.Fixed = true; t.Max = 4; break;
            case 0x7F: case 0x3E: case 0x3D: case 0x3C: t.Fixed = true; t.Max = 8; break;
            default: throw new SqlError(50000, $"Parameter type 0x{t.Type:X2} is not supported by the stand-in server.");
        }
        return t;
    }

    static SqlT ToSqlT(TT t) => t.Type switch
    {
        0x26 or 0x30 or 0x34 or 0x38 or 0x7F => SqlT.Parse(t.Max switch { 1 => "tinyint", 2 => "smallint", 8 => "bigint", _ => "int" }),
        0x68 or 0x32 => SqlT.Bit, 0x6D or 0x3B or 0x3E => SqlT.Parse(t.Max == 4 ? "real" : "float"),
        0x6E or 0x3C or 0x7A => SqlT.Parse("money"), 0x6F or 0x3D or 0x3A => SqlT.DateTime,
        0x6A or 0x6C => SqlT.Parse($"decimal({t.Prec},{t.Scale})"), 0x28 => SqlT.Parse("date"), 0x2A or 0x2B => SqlT.Parse("datetime2"),
        0x24 => SqlT.Parse("uniqueidentifier"), 0x29 => SqlT.Parse("time"),
        0xE7 or 0xEF => SqlT.Parse(t.Max == 0xFFFF ? "nvarchar(max)" : $"nvarchar({Math.Max(1, t.Max / 2)})"),
        0xA7 or 0xAF => SqlT.Parse(t.Max == 0xFFFF ? "varchar(max)" : $"varchar({Math.Max(1, t.Max)})"),
        0x63 => SqlT.Parse("ntext"), 0x23 => SqlT.Parse("text"), 0x1F => null, _ => SqlT.VarBinary,
    };

    static readonly DateTime B1900 = new(1900, 1, 1);

    static object Value(byte[] d, ref int p, TT t)
    {
        byte[] b;
        if (t.Fixed) { b = d[p..(p + t.Max)]; p += t.Max; if (t.Type == 0x1F) return null; }
        else switch (t.Type)
            {
                case 0xE7: case 0xA7: case 0xEF: case 0xAF: case 0xA5: case 0xAD:
                    if (t.Max == 0xFFFF)
                    {
                        ulong total = BitConverter.ToUInt64(d, p); p += 8;
                        if (total == ulong.MaxValue) return null;
                        var ms = new MemoryStream();
                        for (int n; (n = BitConverter.ToInt32(d, p)) != 0; p += n) { p += 4; ms.Write(d, p, n); }
                        p += 4; b = ms.ToArray();
                    }
                    else { int n = BitConverter.ToUInt16(d, p); p += 2; if (n == 0xFFFF) return null; b = d[p..(p + n)]; p += n; }
                    break;
                case 0x63: case 0x23: case 0x22:
                    { int n = BitConverter.ToInt32(d, p); p += 4; if (n == -1) return null; b = d[p..(p + n)]; p += n; break; }
                default:
                    { int n = d[p++]; if (n == 0) return null; b = d[p..(p + n)]; p += n; break; }
            }
        switch (t.Type)
        {
            case 0x26: case 0x30: case 0x34: case 0x38: case 0x7F:
                return b.Length switch { 1 => (long)b[0], 2 => (long)BitConverter.ToInt16(b), 4 => (long)BitConverter.ToInt32(b), _ => BitConverter.ToInt64(b) };
            case 0x68: case 0x32: return b[0] != 0 ? 1L : 0L;
            case 0x6D: case 0x3B: case 0x3E: return b.Length == 4 ? (double)BitConverter.ToSingle(b) : BitConverter.ToDouble(b);
            case 0x6E: case 0x3C: case 0x7A:
                // Money parameters become double here, so digits past double precision are lost,
                // whereas SQL Server keeps money exact.
                return b.Length == 4 ? BitConverter.ToInt32(b) / 10000.0 : (double)(((long)BitConverter.ToInt32(b, 0) << 32 | BitConverter.ToUInt32(b, 4)) / 10000m);
            case 0x6F: case 0x3D: case 0x3A:
                return Val.Text(b.Length == 4 ? B1900.AddDays(BitConverter.ToUInt16(b)).AddMinutes(BitConverter.ToUInt16(b, 2))
                                              : B1900.AddDays(BitConverter.ToInt32(b)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) / 0.3)));
            case 0x6A: case 0x6C:
                {
                    var m = (decimal)new BigInteger(b.AsSpan(1), isUnsigned: true) / (decimal)Math.Pow(10, t.Scale);
                    if (b[0] == 0) m = -m;
                    // A decimal parameter with a nonzero scale becomes a double here and can lose
                    // digits, whereas SQL Server keeps decimal values exact.
                    return t.Scale == 0 ? (object)(long)m : (double)m;
                }
            case 0x28: return Val.Text(DateTime.MinValue.AddDays(b[0] | b[1] << 8 | b[2] << 16));
            case 0x29: case 0x2A: case 0x2B:
                {
                    int tl = t.Type == 0x29 ? b.Length : b.Length - 3 - (t.Type == 0x2B ? 2 : 0);
                    long ticks = 0; for (int i = tl - 1; i >= 0; i--) ticks = ticks << 8 | b[i];
                    var time = TimeSpan.FromTicks(ticks * (long)Math.Pow(10, 7 - t.Scale));
                    // A time parameter keeps only whole seconds here, whereas SQL Server keeps its
                    // fractional seconds up to the declared scale.
                    if (t.Type == 0x29) return time.ToString(@"hh\:mm\:ss");
                    return Val.Text(DateTime.MinValue.AddDays(b[tl] | b[tl + 1] << 8 | b[tl + 2] << 16) + time);
                }
            case 0x24: return new Guid(b).ToString();
            case 0xE7: case 0xEF: case 0x63: return Encoding.Unicode.GetString(b);
            case 0xA7: case 0xAF: case 0x23: return Encoding.Latin1.GetString(b);
            default: return b;
        }
    }

    // ---------------- results ----------------

    static TT ColType(SqlT t, List<object[]> rows, int i)
    {
        if (t == null)
        {
            var vals = rows.Select(r => r[i]).Where(v => v != null).ToList();
            t = vals.Count == 0 ? SqlT.Int : vals.Any(v => v is string) ? SqlT.NVarChar : vals.Any(v => v is byte[]) ? SqlT.VarBinary
              : vals.Any(v => v is double) ? SqlT.Float : vals.Any(v => v is long l && (l > int.MaxValue || l < int.MinValue)) ? SqlT.BigInt : SqlT.Int;
        }
        if (t.Name == "bit") return new TT { Type = 0x68, Max = 1 };
        if (t.IsInt) return new TT { Type = 0x26, Max = t.Name switch { "bigint" => 8, "smallint" => 2, "tinyint" => 1, _ => 4 } };
        // Decimal columns are always described with precision 38, whatever precision they were
        // declared with, unlike SQL Server, which sends the declared precision.
        if (t.IsDec) return new TT { Type = 0x6A, Max = 17, Prec = 38, Scale = (byte)t.Scale };
        if (t.IsFloat) return new TT { Type = 0x6D, Max = t.Name == "real" ? 4 : 8 };
        // Every date or time column is described as an 8-byte datetime, so date, time and
        // datetime2 results reach the client as datetime, unlike SQL Server, which sends the
        // column's declared type.
        if (t.IsDate) return new TT { Type = 0x6F, Max = 8 };
        bool big = t.Len == -1 || rows.Any(r => r[i] is string s && s.Length > 4000 || r[i] is byte[] b && b.Length > 8000);
        if (t.IsBinary) return new TT { Type = 0xA5, Max = big ? 0xFFFF : 8000 };
        return new TT { Type = 0xE7, Max = big ? 0xFFFF : 8000, Coll = Collation };
    }

    void WriteTypeInfo(TT t)
    {
        w.Write(t.Type);
        switch (t.Type)
        {
            case 0x6A: case 0x6C: w.Write((byte)t.Max); w.Write(t.Prec); w.Write(t.Scale); break;
            case 0x28: break;
            case 0x29: case 0x2A: case 0x2B: w.Write(t.Scale); break;
            case 0xE7: case 0xA7: case 0xEF: case 0xAF: w.Write((ushort)t.Max); w.Write(t.Coll ?? Collation); break;
            case 0xA5: case 0xAD: w.Write((ushort)t.Max); break;
            case 0x63: case 0x23: w.Write(t.Max); w.Write(t.Coll ?? Collation); break;
            case 0x22: w.Write(t.Max); break;
            default: if (!t.Fixed) w.Write((byte)t.Max); break;
        }
    }

    void WriteValue(TT t, object v)
    {
        try { v = v == null ? null : Convert(t, v); }
        catch (SqlError) { v = null; }
        switch (t.Type)
        {
            case 0xE7: case 0xA7: case 0xEF: case 0xAF: case 0xA5: case 0xAD:
                {
                    byte[] b = v == null ? null : v as byte[] ?? (t.Type is 0xE7 or 0xEF ? Encoding.Unicode : Encoding.Latin1).GetBytes((string)v);
                    if (t.Max == 0xFFFF)
                    {
                        if (b == null) { w.Write(ulong.MaxValue); return; }
                        w.Write((ulong)b.Length); if (b.Length > 0) { w.Write(b.Length); w.Write(b); } w.Write(0);
                    }
                    else if (b == null) w.Write((ushort)0xFFFF);
                    else { w.Write((ushort)b.Length); w.Write(b); }
                    return;
                }
            case 0x63: case 0x23: case 0x22:
                {
                    byte[] b = v == null ? null : v as byte[] ?? (t.Type == 0x63 ? Encoding.Unicode : Encoding.Latin1).GetBytes((string)v);
                    if (b == null) { w.Write((byte)0); return; }
                    w.Write((byte)16); w.Write(new byte[16]); w.Write(new byte[8]); w.Write(b.Length); w.Write(b);
                    return;
                }
        }
        if (v == null) { if (!t.Fixed) w.Write((byte)0); else w.Write(new byte[t.Max]); return; }
        switch (t.Type)
        {
            case 0x26: case 0x30: case 0x34: case 0x38: case 0x7F:
                {
                    long l = (long)v; if (!t.Fixed) w.Write((byte)t.Max);
                    if (t.Max == 1) w.Write((byte)l); else if (t.Max == 2) w.Write((short)l); else if (t.Max == 4) w.Write((int)l); else w.Write(l);
                    return;
                }
            case 0x68: case 0x32: if (!t.Fixed) w.Write((byte)1); w.Write((byte)((long)v != 0 ? 1 : 0)); return;
            case 0x6D: case 0x3B: case 0x3E:
                if (!t.Fixed) w.Write((byte)t.Max);
                if (t.Max == 4) w.Write((float)(double)v); else w.Write((double)v);
                return;
            case 0x6E: case 0x3C: case 0x7A:
                {
                    Val.TryDec(v, out var m); long x = (long)Math.Round(m * 10000);
                    if (!t.Fixed) w.Write((byte)t.Max);
                    if (t.Max == 4) w.Write((int)x); else { w.Write((int)(x >> 32)); w.Write((uint)x); }
                    return;
                }
            case 0x6F: case 0x3D: case 0x3A:
                {
                    Val.TryDate(v, out var dt);
                    if (!t.Fixed) w.Write((byte)t.Max);
                    if (t.Max == 4) { w.Write((ushort)(dt - B1900).Days); w.Write((ushort)dt.TimeOfDay.TotalMinutes); return; }
                    int days = (dt.Date - B1900).Days; long ticks = (long)Math.Round(dt.TimeOfDay.TotalMilliseconds * 0.3);
                    if (ticks >= 25920000) { days++; ticks = 0; }
                    w.Write(days); w.Write((uint)ticks);
                    return;
                }
            case 0x6A: case 0x6C:
                {
                    Val.TryDec(v, out var m); m = Math.Round(m, t.Scale, MidpointRounding.AwayFromZero);
                    var mag = BigInteger.Parse(Math.Abs(m).ToString("F" + t.Scale, Val.Inv).Replace(".", "")).ToByteArray(isUnsigned: true);
                    int n = t.Prec <= 9 ? 4 : t.Prec <= 19 ? 8 : t.Prec <= 28 ? 12 : 16;
                    if (mag.Length > n) n = 16;
                    w.Write((byte)(n + 1)); w.Write((byte)(m >= 0 ? 1 : 0)); w.Write(mag); w.Write(new byte[n - mag.Length]);
                    return;
                }
            case 0x28: { Val.TryDate(v, out var dt); int days = (dt.Date - DateTime.MinValue).Days; w.Write((byte)3); w.Write((byte)days); w.Write((byte)(days >> 8)); w.Write((byte)(days >> 16)); return; }
            case 0x2A: case 0x29:
                {
                    Val.TryDate(v, out var dt);
                    int tl = t.Scale <= 2 ? 3 : t.Scale <= 4 ? 4 : 5; long ticks = dt.TimeOfDay.Ticks / (long)Math.Pow(10, 7 - t.Scale);
                    w.Write((byte)(tl + (t.Type == 0x2A ? 3 : 0)));
                    for (int i = 0; i < tl; i++) w.Write((byte)(ticks >> (8 * i)));
                    if (t.Type == 0x2A) { int days = (dt.Date - DateTime.MinValue).Days; w.Write((byte)days); w.Write((byte)(days >> 8)); w.Write((byte)(days >> 16)); }
                    return;
                }
            case 0x24: w.Write((byte)16); w.Write(Guid.Parse((string)v).ToByteArray()); return;
            default: w.Write((byte)0); return;
        }
    }

    // The value as the CLR type that WriteValue expects for the TDS type.
    static object Convert(TT t, object v) => t.Type switch
    {
        0x26 or 0x30 or 0x34 or 0x38 or 0x7F or 0x68 or 0x32 => Val.To(v, t.Type is 0x68 or 0x32 ? SqlT.Bit : SqlT.BigInt),
        0x6D or 0x3B or 0x3E => Val.To(v, SqlT.Float),
        0x6A or 0x6C or 0x6E or 0x3C or 0x7A => Val.TryDec(v, out _) ? v : throw new SqlError(8114, "bad decimal"),
        0x6F or 0x3D or 0x3A or 0x28 or 0x2A or 0x29 => Val.TryDate(v, out _) ? v : throw new SqlError(241, "bad date"),
        0xA5 or 0xAD or 0x22 => v is byte[] ? v : Val.To(v, SqlT.VarBinary),
        0x24 => Val.S(v),
        _ => v is byte[] ? v : Val.S(v),
    };

    public void Rows(List<Col> cols, List<object[]> rows, bool count)
    {
        var types = cols.Select((c, i) => ColType(c.T, rows, i)).ToList();
        w.Write((byte)0x81); w.Write((ushort)cols.Count);
        for (int i = 0; i < cols.Count; i++)
        {
            w.Write(0); w.Write((ushort)0x0009); WriteTypeInfo(types[i]);
            BVar(w, cols[i].Name);
        }
        foreach (var r in rows)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < cols.Count; i++) WriteValue(types[i], r[i]);
        }
        Done(inProc ? (byte)0xFF : (byte)0xFD, (ushort)(1 | (count ? 0x10 : 0)), 0xC1, rows.Count);
    }

    public void Count(long n, bool count) => Done(inProc ? (byte)0xFF : (byte)0xFD, (ushort)(1 | (count ? 0x10 : 0)), 0xC3, n);

    void Done(byte token, ushort status, ushort cmd, long count)
    {
        lastDone = buf.Length;
        w.Write(token); w.Write(status); w.Write(cmd); w.Write(count);
    }

    void Error(int number, byte cls, string msg)
    {
        var m = new MemoryStream(); var mw = new BinaryWriter(m);
        mw.Write(number); mw.Write((byte)1); mw.Write(cls);
        mw.Write((ushort)msg.Length); mw.Write(Encoding.Unicode.GetBytes(msg));
        BVar(mw, "LOCALHOST"); BVar(mw, ""); mw.Write(1);
        w.Write((byte)0xAA); w.Write((ushort)m.Length); w.Write(m.ToArray());
    }
}
