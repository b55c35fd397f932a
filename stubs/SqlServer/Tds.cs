// Stand-in for SQL Server: the TDS 7.4 side (PRELOGIN without encryption, LOGIN7, SQL batches, RPC calls to
// sp_executesql and to stored procedures, transactions, result sets, row counts and errors) for the
// System.Data.SqlClient that Mono runs; each statement is handed to TSql and run on PostgreSQL.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using Npgsql;

namespace SqlServer
{
    /// <summary>
    /// Serves one TDS client per Session. It reads each message, answers login, SQL batches, RPC
    /// calls and transaction requests, and runs every statement on PostgreSQL through Npgsql.
    /// </summary>
    class Param { public string Name; public object Value; }

    class Session
    {
        readonly NetworkStream s;
        readonly Settings set;
        NpgsqlConnection pg;
        NpgsqlTransaction tx;
        int packetSize = 4096;
        byte packetId;
        MemoryStream o = new MemoryStream();
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        public Session(TcpClient c, Settings set) { s = c.GetStream(); this.set = set; }

        public void Run()
        {
            try
            {
                while (true)
                {
                    byte type, status;
                    byte[] m = ReadMessage(out type, out status);
                    if (m == null) break;
                    // On the reset-connection flag, only an open transaction is rolled back, while
                    // SQL Server also resets the rest of the session's state.
                    if ((status & 0x08) != 0 && tx != null) { tx.Rollback(); tx = null; }
                    switch (type)
                    {
                        case 0x12: PreLogin(); break;
                        case 0x10: if (!Login(m)) return; break;
                        case 0x01: Batch(m); break;
                        case 0x03: Rpc(m); break;
                        case 0x0E: TransMgr(m); break;
                        // An attention is answered at once with a done token carrying the
                        // attention acknowledgement. Messages are read only between requests, so
                        // nothing is cancelled.
                        case 0x06: Done(0xFD, 0x20, 0, 0); Send(); break;
                    }
                }
            }
            catch (IOException) { }
            catch (Exception e) { Console.Error.WriteLine(e); }
            finally { pg?.Dispose(); s.Dispose(); }
        }

        byte[] ReadMessage(out byte type, out byte status)
        {
            var ms = new MemoryStream();
            var h = new byte[8];
            type = status = 0;
            do
            {
                if (!Fill(h)) return null;
                type = h[0]; status |= h[1];
                var body = new byte[(h[2] << 8 | h[3]) - 8];
                if (!Fill(body)) return null;
                ms.Write(body, 0, body.Length);
                if ((h[1] & 1) != 0) break;
            } while (true);
            return ms.ToArray();
        }

        bool Fill(byte[] b)
        {
            for (int n = 0, r; n < b.Length; n += r)
                if ((r = s.Read(b, n, b.Length - n)) <= 0) return false;
            return true;
        }

        void Send(byte type = 0x04)
        {
            byte[] d = o.ToArray();
            o = new MemoryStream();
            int max = packetSize - 8, pos = 0;
            do
            {
                int n = Math.Min(max, d.Length - pos);
                bool last = pos + n >= d.Length;
                var p = new byte[n + 8];
                p[0] = type; p[1] = (byte)(last ? 1 : 0); p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
                // Every packet carries server process id 51, while SQL Server gives each session
                // its own id.
                p[5] = 51; p[6] = ++packetId;
                Array.Copy(d, pos, p, 8, n);
                s.Write(p, 0, p.Length);
                pos += n;
            } while (pos < d.Length);
        }

        // ---- writers ----
        void B(int v) => o.WriteByte((byte)v);
        void U16(int v) { B(v); B(v >> 8); }
        void I32(int v) { U16(v); U16(v >> 16); }
        void I64(long v) { I32((int)v); I32((int)(v >> 32)); }
        void Bytes(byte[] b) => o.Write(b, 0, b.Length);
        void BVar(string t) { B(t.Length); Bytes(Encoding.Unicode.GetBytes(t)); }
        void USVar(string t) { U16(t.Length); Bytes(Encoding.Unicode.GetBytes(t)); }

        void EnvChange(int type, byte[] nv, byte[] old)
        {
            B(0xE3); U16(3 + nv.Length + old.Length); B(type);
            B(nv.Length); Bytes(nv); B(old.Length); Bytes(old);
        }
        void EnvChange(int type, string nv) { var b = Encoding.Unicode.GetBytes(nv); B(0xE3); U16(3 + b.Length); B(type); B(nv.Length); Bytes(b); B(0); }

        void Done(int token, int status, int curCmd, long count) { B(token); U16(status); U16(curCmd); I64(count); }

        void Error(int number, string msg, int cls = 16)
        {
            var m = Encoding.Unicode.GetBytes(msg); var srv = Encoding.Unicode.GetBytes("SqlServer");
            B(0xAA); U16(4 + 1 + 1 + 2 + m.Length + 1 + srv.Length + 1 + 4);
            // The state and line number are always 1, the server name is fixed and the procedure
            // name is empty, whereas SQL Server reports the real line and procedure.
            I32(number); B(1); B(cls); U16(msg.Length); Bytes(m); B(9); Bytes(srv); B(0); I32(1);
        }

        // ---- login ----
        void PreLogin()
        {
            byte[] opts = { 0, 0, 21, 0, 6, 1, 0, 27, 0, 1, 2, 0, 28, 0, 1, 4, 0, 29, 0, 1, 0xFF };
            Bytes(opts);
            Bytes(new byte[] { 12, 0, 0x07, 0xD0, 0, 0 }); // version 12.0.2000
            // Encryption is always refused, so a client that requires it cannot connect, unlike
            // SQL Server, which can offer TLS.
            B(2); // encryption not supported
            B(0); B(0);
            Send();
        }

        static string Str(byte[] m, int at)
        {
            int off = m[at] | m[at + 1] << 8, len = m[at + 2] | m[at + 3] << 8;
            return Encoding.Unicode.GetString(m, off, len * 2);
        }

        bool Login(byte[] m)
        {
            packetSize = Math.Max(512, Math.Min(32767, BitConverter.ToInt32(m, 8)));
            string user = Str(m, 40), db = Str(m, 68);
            int poff = m[44] | m[45] << 8, plen = m[46] | m[47] << 8;
            var pw = new byte[plen * 2];
            for (int i = 0; i < pw.Length; i++) { int b = m[poff + i] ^ 0xA5; pw[i] = (byte)((b & 0x0F) << 4 | b >> 4); }
            string password = Encoding.Unicode.GetString(pw);
            // Only the single user and password from the settings are accepted, unlike SQL Server,
            // which checks its own logins.
            if (user != set.User || password != set.Password)
            {
                Error(18456, "Login failed for user '" + user + "'.", 14);
                Done(0xFD, 2, 0, 0); Send();
                return false;
            }
            if (db == "") db = "master";
            try
            {
                pg = new NpgsqlConnection(set.PgConnection(db));
                pg.Open();
            }
            catch (Exception)
            {
                Error(4060, "Cannot open database \"" + db + "\" requested by the login. The login failed.", 11);
                Done(0xFD, 2, 0, 0); Send();
                return false;
            }
            EnvChange(1, db);
            EnvChange(7, Collation, new byte[0]);
            string prog = "Microsoft SQL Server";
            B(0xAD); U16(1 + 4 + 1 + prog.Length * 2 + 4);
            B(1); Bytes(new byte[] { 0x74, 0, 0, 4 }); BVar(prog); Bytes(new byte[] { 12, 0, 0x07, 0xD0 });
            EnvChange(4, packetSize.ToString());
            Done(0xFD, 0, 0, 0);
            Send();
            return true;
        }

        // ---- requests ----
        static int SkipHeaders(byte[] m) => BitConverter.ToInt32(m, 0);

        void Batch(byte[] m)
        {
            int at = SkipHeaders(m);
            string sql = Encoding.Unicode.GetString(m, at, m.Length - at);
            bool ok = Exec(sql, new List<Param>(), false);
            Done(0xFD, ok ? 0 : 2, 0, 0);
            Send();
        }

        void Rpc(byte[] m)
        {
            int at = SkipHeaders(m);
            int nameLen = m[at] | m[at + 1] << 8; at += 2;
            string proc;
            if (nameLen == 0xFFFF) { proc = (m[at] | m[at + 1] << 8) == 10 ? "sp_executesql" : "#" + m[at]; at += 2; }
            else { proc = Encoding.Unicode.GetString(m, at, nameLen * 2); at += nameLen * 2; }
            at += 2; // option flags
            var ps = new List<Param>();
            while (at < m.Length && m[at] != 0x80 && m[at] != 0xFF)
            {
                int nl = m[at++];
                string name = Encoding.Unicode.GetString(m, at, nl * 2); at += nl * 2;
                at++; // status
                ps.Add(new Param { Name = name, Value = ReadValue(m, ref at) });
            }
            bool ok;
            if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                ok = Exec((string)ps[0].Value, ps.GetRange(Math.Min(2, ps.Count), ps.Count - Math.Min(2, ps.Count)), true);
            else
            {
                string body = TSql.ProcedureBody(pg, proc.Trim('[', ']'));
                if (body == null) { Error(2812, "Could not find stored procedure '" + proc + "'."); ok = false; }
                else ok = Exec(body, ps, true);
            }
            // The return status is always 0, whereas SQL Server sends the value the procedure
            // returns.
            if (ok) { B(0x79); I32(0); }
            Done(0xFE, ok ? 0 : 2, 0, 0);
            Send();
        }

        void TransMgr(byte[] m)
        {
            int at = SkipHeaders(m);
            int req = m[at] | m[at + 1] << 8;
            // The transaction descriptor is always 1, unlike SQL Server, which gives each
            // transaction its own.
            byte[] id = BitConverter.GetBytes(1L);
            if (req == 5) { tx = pg.BeginTransaction(); EnvChange(8, id, new byte[0]); }
            else if (req == 7 || req == 8)
            {
                if (tx != null) { if (req == 7) tx.Commit(); else tx.Rollback(); tx = null; }
                EnvChange(req == 7 ? 9 : 10, new byte[0], id);
            }
            Done(0xFD, 0, 0, 0);
            Send();
        }

        static object ReadValue(byte[] m, ref int at)
        {
            byte t = m[at++];
            switch (t)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x6E: case 0x24:
                    {
                        at++; int len = m[at++];
                        if (len == 0) return null;
                        int p = at; at += len;
                        switch (t)
                        {
                            case 0x26: return len == 1 ? m[p] : len == 2 ? BitConverter.ToInt16(m, p) : len == 4 ? BitConverter.ToInt32(m, p) : (object)BitConverter.ToInt64(m, p);
                            case 0x68: return m[p] != 0;
                            case 0x6D: return len == 4 ? BitConverter.ToSingle(m, p) : BitConverter.ToDouble(m, p);
                            case 0x6E: return len == 4 ? BitConverter.ToInt32(m, p) / 10000m : ((long)BitConverter.ToInt32(m, p) << 32 | BitConverter.ToUInt32(m, p + 4)) / 10000m;
                            case 0x24: return new Guid(new ReadOnlySpan<byte>(m, p, 16));
                            default:
                                return len == 4 ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(m, p)).AddMinutes(BitConverter.ToUInt16(m, p + 2))
                                    : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(m, p)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(m, p + 4) * 10 / 3.0));
                        }
                    }
                case 0x6A: case 0x6C:
                    {
                        at += 2; int scale = m[at++]; int len = m[at++];
                        if (len == 0) return null;
                        bool pos = m[at] == 1;
                        var mag = new BigInteger(new ReadOnlySpan<byte>(m, at + 1, len - 1), true, false);
                        at += len;
                        decimal d = (decimal)mag / (decimal)BigInteger.Pow(10, scale);
                        return pos ? d : -d;
                    }
                case 0x28: case 0x29: case 0x2A: case 0x2B:
                    {
                        int scale = t == 0x28 ? 0 : m[at++];
                        int len = m[at++];
                        if (len == 0) return null;
                        int p = at; at += len;
                        long ticks = 0; int tl = t == 0x28 ? 0 : (scale <= 2 ? 3 : scale <= 4 ? 4 : 5);
                        for (int i = tl - 1; i >= 0; i--) ticks = ticks << 8 | m[p + i];
                        for (int i = scale; i < 7; i++) ticks *= 10;
                        if (t == 0x29) return new TimeSpan(ticks);
                        int days = m[p + tl] | m[p + tl + 1] << 8 | m[p + tl + 2] << 16;
                        return new DateTime(1, 1, 1).AddDays(days).AddTicks(ticks);
                    }
                case 0x63: case 0x23: case 0x22:
                    {
                        at += 4; if (t != 0x22) at += 5;
                        int len = BitConverter.ToInt32(m, at); at += 4;
                        if (len < 0) return null;
                        int p = at; at += len;
                        return t == 0x63 ? Encoding.Unicode.GetString(m, p, len) : t == 0x23 ? Encoding.Latin1.GetString(m, p, len) : (object)m[p..(p + len)];
                    }
                default: // 0xE7 nvarchar, 0xEF nchar, 0xA7 varchar, 0xAF char, 0xA5 varbinary, 0xAD binary
                    {
                        int max = m[at] | m[at + 1] << 8; at += 2;
                        bool text = t == 0xE7 || t == 0xEF || t == 0xA7 || t == 0xAF;
                        if (text) at += 5;
                        byte[] data;
                        if (max == 0xFFFF)
                        {
                            long total = BitConverter.ToInt64(m, at); at += 8;
                            if (total == -1) return null;
                            var ms = new MemoryStream();
                            for (int n; (n = BitConverter.ToInt32(m, at)) != 0; at += n) { at += 4; ms.Write(m, at, n); }
                            at += 4;
                            data = ms.ToArray();
                        }
                        else
                        {
                            int len = m[at] | m[at + 1] << 8; at += 2;
                            if (len == 0xFFFF) return null;
                            data = m[at..(at + len)]; at += len;
                        }
                        if (!text) return data;
                        return t == 0xE7 || t == 0xEF ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
                    }
            }
        }

        // ---- statements ----
        bool Exec(string sql, List<Param> ps, bool inProc)
        {
            int done = inProc ? 0xFF : 0xFD;
            foreach (string stmt in TSql.Statements(sql))
            {
                string first = TSql.FirstWord(stmt);
                if (tx != null) new NpgsqlCommand("SAVEPOINT s", pg, tx).ExecuteNonQuery();
                try
                {
                    if (TSql.IsCreateProcedure(stmt)) { TSql.StoreProcedure(pg, stmt); Done(done, 1, 0, 0); continue; }
                    using (var cmd = new NpgsqlCommand(TSql.Rewrite(stmt), pg, tx))
                    {
                        foreach (var p in ps) cmd.Parameters.Add(TSql.ToPg(p));
                        using (var r = cmd.ExecuteReader())
                        {
                            if (r.FieldCount > 0) { long n = Rows(r, stmt); Done(done, 0x11, 0xC1, n); }
                            else Done(done, r.RecordsAffected >= 0 ? 0x11 : 1, first == "insert" ? 0xC3 : first == "delete" ? 0xC4 : first == "update" ? 0xC5 : 0, Math.Max(0, r.RecordsAffected));
                        }
                    }
                }
                catch (PostgresException e)
                {
                    if (tx != null) new NpgsqlCommand("ROLLBACK TO SAVEPOINT s", pg, tx).ExecuteNonQuery();
                    Console.Error.WriteLine("SqlServer: " + e.MessageText + "\n  in: " + TSql.Rewrite(stmt));
                    Error(TSql.ErrorNumber(e.SqlState), e.MessageText);
                    // The first failing statement ends the whole batch, whereas SQL Server goes on
                    // with the next statement after many kinds of error.
                    return false;
                }
            }
            return true;
        }

        long Rows(NpgsqlDataReader r, string stmt)
        {
            int n = r.FieldCount;
            var rows = new List<object[]>();
            while (r.Read()) { var v = new object[n]; r.GetValues(v); rows.Add(v); }
            var types = new Type[n]; var scale = new int[n]; var plp = new bool[n];
            var names = TSql.NameCase(stmt);
            for (int i = 0; i < n; i++)
            {
                types[i] = r.GetFieldType(i);
                foreach (var v in rows)
                {
                    if (v[i] is decimal d) scale[i] = Math.Max(scale[i], decimal.GetBits(d)[3] >> 16 & 0xFF);
                    if (v[i] != DBNull.Value && Type.GetTypeCode(types[i]) == TypeCode.Object && types[i] != typeof(byte[])) v[i] = v[i].ToString();
                    if (v[i] is string t && t.Length > 4000) plp[i] = true;
                }
            }
            B(0x81); U16(n);
            for (int i = 0; i < n; i++)
            {
                // Every column is declared nullable, and decimals always get precision 38.
                // DateTime columns are sent as datetime, and types not listed below are sent as
                // nvarchar text, so the column metadata can differ from what SQL Server reports
                // for the same table.
                I32(0); U16(0x01); // nullable
                var t = types[i];
                if (t == typeof(bool)) { B(0x68); B(1); }
                else if (t == typeof(short)) { B(0x26); B(2); }
                else if (t == typeof(int)) { B(0x26); B(4); }
                else if (t == typeof(long)) { B(0x26); B(8); }
                else if (t == typeof(float)) { B(0x6D); B(4); }
                else if (t == typeof(double)) { B(0x6D); B(8); }
                else if (t == typeof(decimal)) { B(0x6A); B(17); B(38); B(scale[i]); }
                else if (t == typeof(DateTime)) { B(0x6F); B(8); }
                else if (t == typeof(byte[])) { B(0xA5); U16(0xFFFF); plp[i] = true; }
                else { types[i] = typeof(string); B(0xE7); U16(plp[i] ? 0xFFFF : 8000); Bytes(Collation); }
                string name = r.GetName(i);
                if (name == "?column?") name = "";
                BVar(names.TryGetValue(name, out var orig) ? orig : name);
            }
            foreach (var v in rows)
            {
                B(0xD1);
                for (int i = 0; i < n; i++) Value(types[i], v[i], scale[i], plp[i]);
            }
            return rows.Count;
        }

        void Value(Type t, object v, int scale, bool plp)
        {
            bool nul = v == null || v == DBNull.Value;
            if (t == typeof(string) || t == typeof(byte[]))
            {
                byte[] b = nul ? null : v as byte[] ?? Encoding.Unicode.GetBytes((string)v);
                if (!plp) { if (nul) U16(0xFFFF); else { U16(b.Length); Bytes(b); } return; }
                if (nul) { I64(-1); return; }
                I64(b.Length); if (b.Length > 0) { I32(b.Length); Bytes(b); } I32(0);
                return;
            }
            if (nul) { B(0); return; }
            switch (v)
            {
                case bool x: B(1); B(x ? 1 : 0); break;
                case short x: B(2); U16(x); break;
                case int x: B(4); I32(x); break;
                case long x: B(8); I64(x); break;
                case float x: B(4); Bytes(BitConverter.GetBytes(x)); break;
                case double x: B(8); Bytes(BitConverter.GetBytes(x)); break;
                case decimal x:
                    {
                        int[] bits = decimal.GetBits(x);
                        var mag = new BigInteger((uint)bits[0]) | new BigInteger((uint)bits[1]) << 32 | new BigInteger((uint)bits[2]) << 64;
                        mag *= BigInteger.Pow(10, scale - (bits[3] >> 16 & 0xFF));
                        var mb = new byte[16]; mag.TryWriteBytes(mb, out _, true, false);
                        B(17); B(x < 0 ? 0 : 1); Bytes(mb);
                        break;
                    }
                case DateTime x:
                    {
                        int days = (x.Date - new DateTime(1900, 1, 1)).Days;
                        long ticks = (long)Math.Round(x.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                        if (ticks >= 300L * 86400) { days++; ticks = 0; }
                        B(8); I32(days); I32((int)ticks);
                        break;
                    }
            }
        }
    }
}
