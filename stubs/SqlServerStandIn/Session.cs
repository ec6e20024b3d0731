// One client connection of SqlServerStandIn: PRELOGIN, LOGIN7, SQL batches, RPCs (sp_executesql and
// stored procedures by name), transaction-manager requests and attentions, each answered from the
// connection's own MariaDB session.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace SqlServerStandIn
{
    sealed class Session
    {
        readonly TcpClient client;
        readonly int spid;
        readonly TdsStream tds;
        MySqlConnection db;
        string connectionString;
        readonly Rewriter rewriter = new Rewriter();
        long transactionId;
        bool inTransaction;

        // SQL_Latin1_General_CP1_CI_AS: LCID 0x0409, sort id 52. VARCHAR parameters then come in code page 1252.
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        public Session(TcpClient client, int spid)
        {
            this.client = client;
            this.spid = spid;
            tds = new TdsStream(client.GetStream(), spid);
        }

        void Log(string what) => Program.Log(spid, what);

        public void Run()
        {
            try
            {
                while (true)
                {
                    var m = tds.ReadMessage();
                    if (m == null) break;
                    var (type, status, data) = m.Value;
                    if ((type == 0x01 || type == 0x03 || type == 0x0E) && (status & 0x18) != 0) ResetSession((status & 0x08) != 0);
                    switch (type)
                    {
                        case 0x12: PreLogin(); break;
                        case 0x10: if (!Login(data)) return; break;
                        case 0x01: Batch(data); break;
                        case 0x03: Rpc(data); break;
                        case 0x0E: TransactionManager(data); break;
                        // An attention is only acknowledged and nothing is cancelled, because each
                        // request is answered in full before the next one is read.
                        case 0x06: Log("attention"); tds.Done(TdsStream.DONE, TdsStream.ATTN, 0, 0); tds.End(); break;
                        default: Log($"ignored message type 0x{type:X2}"); break;
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException) { }
            catch (Exception e) { Log("connection ended by " + e); }
            finally
            {
                try { db?.Dispose(); } catch (Exception) { }
                client.Close();
            }
        }

        // ---- connecting -------------------------------------------------------------------------------

        void PreLogin()
        {
            // VERSION 15.0.2000, ENCRYPTION NOT_SUP, INSTOPT 0 (any instance name matches), THREADID empty, MARS off.
            byte[] opts = { 0x00, 0x01, 0x02, 0x03, 0x04 };
            byte[][] vals = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0x00 }, new byte[0], new byte[] { 0x00 } };
            int off = opts.Length * 5 + 1;
            for (int i = 0; i < opts.Length; i++)
            {
                tds.U8(opts[i]); tds.U8((byte)(off >> 8)); tds.U8((byte)off); tds.U8(0); tds.U8((byte)vals[i].Length);
                off += vals[i].Length;
            }
            tds.U8(0xFF);
            foreach (var v in vals) tds.Bytes(v);
            tds.End();
        }

        bool Login(byte[] b)
        {
            int U16(int o) => b[o] | (b[o + 1] << 8);
            string Str(int o) => Encoding.Unicode.GetString(b, U16(o), U16(o + 2) * 2);
            int packetSize = BitConverter.ToInt32(b, 8);
            string user = Str(40);
            var pw = new byte[U16(46) * 2];
            for (int i = 0; i < pw.Length; i++)
            {
                int x = b[U16(44) + i] ^ 0xA5;
                pw[i] = (byte)(((x << 4) & 0xF0) | ((x >> 4) & 0x0F));
            }
            string password = Encoding.Unicode.GetString(pw);
            string database = Str(68);
            tds.PacketSize = packetSize >= 512 && packetSize <= 32767 ? packetSize : 4096;

            var csb = new MySqlConnectionStringBuilder
            {
                Server = Program.MariaHost, Port = Program.MariaPort, UserID = user, Password = password,
                Database = database, AllowUserVariables = true, SslMode = MySqlSslMode.None,
                AllowPublicKeyRetrieval = true, Pooling = false, ConvertZeroDateTime = true,
                GuidFormat = MySqlGuidFormat.None, DefaultCommandTimeout = 0, TreatTinyAsBoolean = true,
            };
            connectionString = csb.ConnectionString;
            try
            {
                db = new MySqlConnection(connectionString);
                db.Open();
            }
            catch (Exception e)
            {
                Log($"login of '{user}' to '{database}' refused: {e.Message}");
                if (e is MySqlException me && me.ErrorCode == MySqlErrorCode.UnknownDatabase)
                    tds.Error(4060, $"Cannot open database \"{database}\" requested by the login. The login failed.", "", 11);
                tds.Error(18456, $"Login failed for user '{user}'.", "", 14);
                tds.Done(TdsStream.DONE, TdsStream.ERROR, 0, 0);
                tds.End();
                return false;
            }
            Log($"login of '{user}' to '{database}'");
            tds.EnvChange(1, database, "master");
            tds.EnvChange(7, Collation, new byte[0]);
            tds.EnvChange(2, "us_english", "");
            tds.LenToken(0xAD, w =>
            {
                w.Write((byte)1);
                w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
                TdsStream.WB(w, "Microsoft SQL Server");
                w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
            });
            tds.EnvChange(4, tds.PacketSize.ToString(CultureInfo.InvariantCulture), "4096");
            tds.Done(TdsStream.DONE, 0, 0, 0);
            tds.End();
            return true;
        }

        /// <summary>The pooled client reused this connection: start the session afresh.</summary>
        void ResetSession(bool rollback)
        {
            rewriter.AnsiNullsOff = false;
            if (db == null) return;
            try
            {
                if (rollback && inTransaction) { Exec("ROLLBACK"); inTransaction = false; }
                // Only the 0x08 reset bit rolls back and resets the MariaDB session. With 0x10
                // alone, only ANSI_NULLS is cleared, and user variables and other session state
                // carry over; SQL Server resets everything but the transaction.
                if (rollback) db.ResetConnectionAsync().GetAwaiter().GetResult();
            }
            catch (Exception e) { Log("reset: " + e.Message); Reopen(); }
        }

        void Reopen()
        {
            try { db?.Dispose(); } catch (Exception) { }
            db = new MySqlConnection(connectionString);
            db.Open();
            inTransaction = false;
        }

        void Exec(string sql)
        {
            using var cmd = new MySqlCommand(sql, db);
            cmd.ExecuteNonQuery();
        }

        // ---- requests ---------------------------------------------------------------------------------

        static int SkipHeaders(byte[] b) => b.Length >= 4 ? BitConverter.ToInt32(b, 0) : 0;

        void Batch(byte[] b)
        {
            int p = SkipHeaders(b);
            string sql = Encoding.Unicode.GetString(b, p, b.Length - p);
            Run(sql, new List<(string, object)>(), false, null);
        }

        void Rpc(byte[] b)
        {
            var r = new TdsReader(b, SkipHeaders(b));
            int nameLen = r.U16();
            string procName = null;
            int procId = 0;
            if (nameLen == 0xFFFF) procId = r.U16(); else procName = r.Unicode(nameLen);
            r.U16(); // option flags
            var pars = new List<(string name, object value)>();
            try
            {
                while (!r.AtEnd)
                {
                    int nl = r.U8();
                    // Only the first RPC of a batched request runs, whereas SQL Server runs each
                    // of them.
                    if (nl == 0x80 || nl == 0xFF) { Log("batched RPCs are not supported; only the first runs"); break; }
                    string pname = r.Unicode(nl);
                    // Output flags are ignored, so no output parameter values are sent back,
                    // whereas SQL Server returns them.
                    r.U8(); // status flags (output parameter, default value)
                    pars.Add((pname, r.TypedValue()));
                }
            }
            catch (Exception e)
            {
                Log("RPC parameters: " + e.Message);
                Fail(50000, "SqlServerStandIn: " + e.Message, procName, true);
                return;
            }

            // Of the system procedures by number, only sp_executesql runs. Others, such as
            // sp_prepare, are refused here although SQL Server supports them.
            if (procName == null && procId == 10) // sp_executesql: statement, declarations, then the named values
            {
                string stmt = pars.Count > 0 ? pars[0].value as string : null;
                if (stmt == null) { Fail(50000, "sp_executesql without a statement", "sp_executesql", true); return; }
                Run(stmt, pars.Skip(2).ToList(), true, null);
            }
            else if (procName != null)
                CallProcedure(procName, pars);
            else
                Fail(50000, $"SqlServerStandIn: system procedure number {procId} is not supported", "", true);
        }

        /// <summary>Answers a request with one error and the closing tokens.</summary>
        void Fail(int number, string message, string proc, bool rpc)
        {
            tds.Error(number, message, proc);
            if (rpc) { tds.U8(0x79); tds.I32(0); tds.Done(TdsStream.DONEPROC, TdsStream.ERROR, 0, 0); }
            else tds.Done(TdsStream.DONE, TdsStream.ERROR, 0, 0);
            tds.End();
        }

        /// <summary>A stored procedure by name with named parameters, called positionally in MariaDB's order.</summary>
        void CallProcedure(string procName, List<(string name, object value)> pars)
        {
            string name = procName;
            var parts = name.Split('.').Select(x => x.Trim().Trim('[', ']')).ToArray();
            name = parts[parts.Length - 1];
            string schema = parts.Length >= 3 ? parts[0] : null; // Db.dbo.proc
            var formal = new List<(string name, string mode)>();
            try
            {
                using var cmd = new MySqlCommand(
                    "SELECT PARAMETER_NAME, PARAMETER_MODE FROM information_schema.PARAMETERS " +
                    "WHERE SPECIFIC_SCHEMA = " + (schema == null ? "DATABASE()" : "@s") + " AND SPECIFIC_NAME = @n " +
                    "AND ROUTINE_TYPE = 'PROCEDURE' AND ORDINAL_POSITION > 0 ORDER BY ORDINAL_POSITION", db);
                cmd.Parameters.AddWithValue("@n", name);
                if (schema != null) cmd.Parameters.AddWithValue("@s", schema);
                using var rd = cmd.ExecuteReader();
                while (rd.Read()) formal.Add((rd.GetString(0), rd.IsDBNull(1) ? "IN" : rd.GetString(1)));
            }
            catch (MySqlException e) { Log("parameters of " + name + ": " + e.Message); }

            var args = new List<string>();
            var values = new List<(string, object)>();
            var used = new HashSet<int>();
            var pre = new StringBuilder();
            for (int i = 0; i < formal.Count; i++)
            {
                string f = formal[i].name;
                int k = pars.FindIndex(x =>
                {
                    string n = x.name.TrimStart('@');
                    return string.Equals(f, n, StringComparison.OrdinalIgnoreCase) || string.Equals(f, "p_" + n, StringComparison.OrdinalIgnoreCase);
                });
                // A parameter the client did not send is passed as NULL, whereas SQL Server uses
                // the declared default or reports the parameter as missing.
                object v = k >= 0 ? pars[k].value : DBNull.Value;
                if (k >= 0) used.Add(k);
                if (formal[i].mode == "IN")
                {
                    args.Add("@__p" + i);
                    values.Add(("@__p" + i, v));
                }
                else
                {
                    args.Add("@__o" + i);
                    pre.Append($"SET @__o{i} = @__p{i}; ");
                    values.Add(("@__p" + i, v));
                }
            }
            for (int k = 0; k < pars.Count; k++)
                if (!used.Contains(k)) Log($"{procName}: parameter {pars[k].name} matches no parameter of {name}; ignored");
            string call = pre + "CALL " + (schema != null ? schema + "." : "") + name + "(" + string.Join(", ", args) + ")";
            Log($"RPC {procName} -> {call} with " + string.Join(", ", formal.Select((f, i) => f.name + "=" + Show(values[i].Item2))));
            Execute(call, values, true, name);
        }

        static string Show(object v) => v == null || v is DBNull ? "NULL" : v is string s ? "'" + s + "'" : Convert.ToString(v, CultureInfo.InvariantCulture);

        /// <summary>A T-SQL batch (or sp_executesql statement): rewritten for MariaDB, then run.</summary>
        void Run(string sql, List<(string, object)> pars, bool rpc, string proc)
        {
            bool ansiNullsBefore = rewriter.AnsiNullsOff;
            string rewritten = rewriter.Rewrite(sql);
            if (rpc) rewriter.AnsiNullsOff = ansiNullsBefore; // a SET inside sp_executesql ends with it
            if (rewritten != sql.Trim()) Log($"rewrote: {sql.Trim()}\n    -> {rewritten}");
            if (rewritten.Length == 0)
            {
                if (rpc) { tds.U8(0x79); tds.I32(0); tds.Done(TdsStream.DONEPROC, 0, 0, 0); }
                else tds.Done(TdsStream.DONE, 0, 0, 0);
                tds.End();
                return;
            }
            Execute(rewritten, pars, rpc, proc);
        }

        void Execute(string sql, List<(string name, object value)> pars, bool rpc, string proc)
        {
            byte done = rpc ? TdsStream.DONEINPROC : TdsStream.DONE;
            bool failed = false;
            long affected = -1;
            try
            {
                if (db.State != ConnectionState.Open) Reopen();
                using var cmd = new MySqlCommand(sql, db);
                foreach (var (n, v) in pars) cmd.Parameters.AddWithValue(n.StartsWith("@") ? n : "@" + n, v ?? DBNull.Value);
                using var r = cmd.ExecuteReader();
                do
                {
                    if (r.FieldCount == 0) continue;
                    var cols = ResultColumns.Describe(r);
                    ResultColumns.WriteMetadata(tds, cols);
                    long n = 0;
                    while (r.Read()) { ResultColumns.WriteRow(tds, cols, r); n++; }
                    tds.Done(done, TdsStream.MORE | TdsStream.COUNT, 0xC1, n);
                } while (r.NextResult());
                affected = r.RecordsAffected;
            }
            catch (MySqlException e)
            {
                failed = true;
                var (num, msg) = MapError(e);
                Log($"error {e.Number} ({e.SqlState}) -> {num}: {msg}\n    in: {sql}");
                tds.Error(num, msg, proc ?? "");
            }
            catch (Exception e) when (!(e is IOException || e is SocketException))
            {
                failed = true;
                Log($"error {e}\n    in: {sql}");
                tds.Error(50000, "SqlServerStandIn: " + e.Message, proc ?? "");
            }
            if (rpc)
            {
                if (!failed && affected >= 0) tds.Done(TdsStream.DONEINPROC, TdsStream.MORE | TdsStream.COUNT, 0, affected);
                // The return status is always 0, whereas SQL Server sends the procedure's RETURN
                // value.
                tds.U8(0x79); tds.I32(0);
                tds.Done(TdsStream.DONEPROC, failed ? TdsStream.ERROR : 0, 0, 0);
            }
            else
                tds.Done(TdsStream.DONE, failed ? TdsStream.ERROR : affected >= 0 ? TdsStream.COUNT : 0, 0, affected >= 0 ? affected : 0);
            tds.End();
        }

        static readonly Regex DupEntry = new Regex(@"Duplicate entry '(.*)' for key '([^']*)'", RegexOptions.Singleline);

        /// <summary>SQL Server's number for the errors the program tests; MariaDB's own otherwise.</summary>
        static (int, string) MapError(MySqlException e)
        {
            if (e.SqlState == "45000") return (50000, e.Message);
            // Every duplicate becomes error 2627, including the unique-index duplicates that SQL
            // Server reports as 2601.
            if (e.ErrorCode == MySqlErrorCode.DuplicateKeyEntry || e.Number == 1022 || e.Number == 1586)
            {
                var m = DupEntry.Match(e.Message);
                string key = m.Success ? m.Groups[2].Value : "?";
                string kind = key.Equals("PRIMARY", StringComparison.OrdinalIgnoreCase) ? "PRIMARY KEY" : "UNIQUE KEY";
                return (2627, $"Violation of {kind} constraint '{key}'. Cannot insert duplicate key. The duplicate key value is ({m.Groups[1].Value}).");
            }
            // Other errors keep MariaDB's numbers and texts, not SQL Server's.
            return (e.Number, e.Message);
        }

        // ---- transactions -----------------------------------------------------------------------------

        void TransactionManager(byte[] b)
        {
            var r = new TdsReader(b, SkipHeaders(b));
            int type = r.U16();
            try
            {
                if (db.State != ConnectionState.Open) Reopen();
                switch (type)
                {
                    // The isolation level carried by a begin request is ignored, whereas SQL
                    // Server applies it.
                    case 5: Begin(); break;
                    case 7: case 8:
                        {
                            // A savepoint name given with a rollback is read and dropped, so the
                            // whole transaction rolls back, whereas SQL Server rolls back only to
                            // that savepoint.
                            r.BVarChar();
                            int flags = r.AtEnd ? 0 : r.U8();
                            Exec(type == 7 ? "COMMIT" : "ROLLBACK");
                            inTransaction = false;
                            tds.EnvChange((byte)(type == 7 ? 9 : 10), new byte[0], BitConverter.GetBytes(transactionId));
                            if ((flags & 1) != 0) Begin();
                            break;
                        }
                    // Save-transaction and other requests get a success reply without doing
                    // anything, whereas SQL Server sets a savepoint for a save request.
                    default: Log($"transaction request {type} ignored"); break;
                }
                tds.Done(TdsStream.DONE, 0, 0, 0);
            }
            catch (MySqlException e)
            {
                Log($"transaction request {type}: {e.Message}");
                tds.Error(e.Number, e.Message, "");
                tds.Done(TdsStream.DONE, TdsStream.ERROR, 0, 0);
            }
            tds.End();
        }

        void Begin()
        {
            Exec("START TRANSACTION");
            inTransaction = true;
            transactionId++;
            tds.EnvChange(8, BitConverter.GetBytes(transactionId | ((long)spid << 40)), new byte[0]);
        }
    }

    /// <summary>How MariaDB result columns go out in TDS (COLMETADATA and ROW).</summary>
    static class ResultColumns
    {
        public enum Kind { Int4, Int8, Bit, Decimal, DateTime, Float, NVarChar, NVarCharMax }
        public sealed class Col { public Kind Kind; public byte Precision, Scale; public string Name; }

        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        public static List<Col> Describe(MySqlDataReader r)
        {
            var schema = r.GetColumnSchema();
            var cols = new List<Col>();
            for (int i = 0; i < r.FieldCount; i++)
            {
                var c = (MySqlDbColumn)schema[i];
                var col = new Col { Name = r.GetName(i) };
                switch (c.ProviderType)
                {
                    case MySqlDbType.Bool: col.Kind = Kind.Bit; break;
                    case MySqlDbType.Bit: col.Kind = c.ColumnSize == 1 ? Kind.Bit : Kind.Int8; break;
                    case MySqlDbType.Byte: case MySqlDbType.UByte: case MySqlDbType.Int16: case MySqlDbType.UInt16:
                    case MySqlDbType.Int24: case MySqlDbType.UInt24: case MySqlDbType.Int32: case MySqlDbType.Year:
                        col.Kind = Kind.Int4; break;
                    case MySqlDbType.UInt32: case MySqlDbType.Int64: case MySqlDbType.UInt64:
                        col.Kind = Kind.Int8; break;
                    case MySqlDbType.Decimal: case MySqlDbType.NewDecimal:
                        col.Kind = Kind.Decimal;
                        col.Precision = (byte)Math.Clamp(c.NumericPrecision ?? 38, 1, 38);
                        col.Scale = (byte)Math.Clamp(c.NumericScale ?? 0, 0, col.Precision);
                        break;
                    case MySqlDbType.DateTime: case MySqlDbType.Date: case MySqlDbType.Timestamp: case MySqlDbType.Newdate:
                        // DATE columns go out as datetime at midnight, not as SQL Server's date
                        // type.
                        col.Kind = Kind.DateTime; break;
                    case MySqlDbType.Double: case MySqlDbType.Float:
                        col.Kind = Kind.Float; break;
                    default:
                        col.Kind = c.ColumnSize is int size && size > 0 && size <= 4000 ? Kind.NVarChar : Kind.NVarCharMax; break;
                }
                cols.Add(col);
            }
            return cols;
        }

        public static void WriteMetadata(TdsStream t, List<Col> cols)
        {
            t.U8(0x81);
            t.U16(cols.Count);
            foreach (var c in cols)
            {
                t.I32(0);        // user type
                // Every column is reported as nullable, whatever its MariaDB definition.
                t.U16(0x0009);   // nullable, updatable unknown
                switch (c.Kind)
                {
                    case Kind.Int4: t.U8(0x26); t.U8(4); break;
                    case Kind.Int8: t.U8(0x26); t.U8(8); break;
                    case Kind.Bit: t.U8(0x68); t.U8(1); break;
                    case Kind.Decimal: t.U8(0x6A); t.U8(17); t.U8(c.Precision); t.U8(c.Scale); break;
                    case Kind.DateTime: t.U8(0x6F); t.U8(8); break;
                    case Kind.Float: t.U8(0x6D); t.U8(8); break;
                    case Kind.NVarChar: t.U8(0xE7); t.U16(8000); t.Bytes(Collation); break;
                    default: t.U8(0xE7); t.U16(0xFFFF); t.Bytes(Collation); break;
                }
                t.BVarChar(c.Name.Length > 128 ? c.Name.Substring(0, 128) : c.Name);
            }
        }

        public static void WriteRow(TdsStream t, List<Col> cols, MySqlDataReader r)
        {
            t.U8(0xD1);
            for (int i = 0; i < cols.Count; i++)
            {
                var c = cols[i];
                object v = r.IsDBNull(i) ? null : r.GetValue(i);
                switch (c.Kind)
                {
                    case Kind.Int4:
                        if (v == null) t.U8(0); else { t.U8(4); t.I32(Convert.ToInt32(v, CultureInfo.InvariantCulture)); }
                        break;
                    case Kind.Int8:
                        if (v == null) t.U8(0); else { t.U8(8); t.I64(v is ulong u ? unchecked((long)u) : Convert.ToInt64(v, CultureInfo.InvariantCulture)); }
                        break;
                    case Kind.Bit:
                        if (v == null) t.U8(0); else { t.U8(1); t.U8((byte)(Convert.ToBoolean(v, CultureInfo.InvariantCulture) ? 1 : 0)); }
                        break;
                    case Kind.Decimal:
                        if (v == null) { t.U8(0); break; }
                        {
                            var n = TdsValues.Scaled(Convert.ToDecimal(v, CultureInfo.InvariantCulture), c.Scale);
                            var mag = System.Numerics.BigInteger.Abs(n).ToByteArray(true, false);
                            Array.Resize(ref mag, 16);
                            t.U8(17); t.U8((byte)(n.Sign >= 0 ? 1 : 0)); t.Bytes(mag);
                        }
                        break;
                    case Kind.DateTime:
                        if (v == null) { t.U8(0); break; }
                        {
                            var (days, ticks) = TdsValues.ToDateTime(Convert.ToDateTime(v, CultureInfo.InvariantCulture));
                            t.U8(8); t.I32(days); t.I32((int)ticks);
                        }
                        break;
                    case Kind.Float:
                        if (v == null) t.U8(0); else { t.U8(8); t.I64(BitConverter.DoubleToInt64Bits(Convert.ToDouble(v, CultureInfo.InvariantCulture))); }
                        break;
                    case Kind.NVarChar:
                        if (v == null) { t.U16(0xFFFF); break; }
                        {
                            string s = Text(v);
                            if (s.Length > 4000) s = s.Substring(0, 4000);
                            t.U16(s.Length * 2); t.Bytes(Encoding.Unicode.GetBytes(s));
                        }
                        break;
                    default:
                        if (v == null) { t.I64(-1); break; }
                        {
                            var bytes = Encoding.Unicode.GetBytes(Text(v));
                            t.I64(bytes.Length);
                            if (bytes.Length > 0) { t.I32(bytes.Length); t.Bytes(bytes); }
                            t.I32(0);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Binary values go out as UTF-8 text, not as varbinary, and time values go out as hh:mm:ss
        /// text.
        /// </summary>
        static string Text(object v) => v switch
        {
            string s => s,
            byte[] b => Encoding.UTF8.GetString(b),
            TimeSpan ts => ts.ToString(@"hh\:mm\:ss", CultureInfo.InvariantCulture),
            DateTime dt => dt.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
            IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
            _ => v.ToString(),
        };
    }
}
