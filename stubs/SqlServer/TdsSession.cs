// Part of the SQL Server stand-in (stubs/SqlServer): one client connection. Answers PRELOGIN
// ("encryption not supported"), LOGIN7 (logs in to MariaDB with the same user and password),
// SQL batches, RPC calls (stored procedures with input/output parameters and a return value,
// sp_executesql, the parameter discovery of SqlCommandBuilder.DeriveParameters), transaction-manager
// requests, attention, and SqlBulkCopy (its table query, "insert bulk", then the rows in a BULK LOAD
// message, each inserted on MariaDB). MariaDB errors (also SIGNAL) go back as TDS errors, warnings as info messages.
// A procedure's return value is its OUT parameter named RETURN_VALUE, if it has one (else 0).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace SqlServerStandIn
{
    public sealed class TdsSession
    {
        const byte PKT_BATCH = 1, PKT_RPC = 3, PKT_REPLY = 4, PKT_ATTENTION = 6, PKT_BULK = 7, PKT_TRANSACTION = 14, PKT_LOGIN7 = 16, PKT_PRELOGIN = 18;
        const byte TOK_ENVCHANGE = 0xE3, TOK_LOGINACK = 0xAD, TOK_ERROR = 0xAA, TOK_INFO = 0xAB, TOK_COLMETADATA = 0x81,
            TOK_ROW = 0xD1, TOK_DONE = 0xFD, TOK_DONEPROC = 0xFE, TOK_DONEINPROC = 0xFF, TOK_RETURNSTATUS = 0x79, TOK_RETURNVALUE = 0xAC;
        const ushort DONE_MORE = 0x01, DONE_ERROR = 0x02, DONE_INXACT = 0x04, DONE_COUNT = 0x10, DONE_ATTN = 0x20;
        const string RETURN_VALUE = "RETURN_VALUE";

        readonly Stream net;
        readonly int mariaDbPort;
        int packetSize = 4096;
        MySqlConnection db;
        string currentDb = "master", loginDb, user;
        long transactionId;
        bool inTransaction;
        MemoryStream outBuf = new MemoryStream();
        BinaryWriter w;
        readonly List<MySqlError> warnings = new List<MySqlError>();
        // Requests are read on their own thread, so an attention (cancel) can stop the running MariaDB command.
        readonly System.Collections.Concurrent.BlockingCollection<Tuple<byte, byte, byte[]>> requests =
            new System.Collections.Concurrent.BlockingCollection<Tuple<byte, byte, byte[]>>();
        volatile MySqlCommand running;
        // the destination of the "insert bulk" whose rows come in the next BULK LOAD message
        string bulkTable;
        // SqlBulkCopy's first query: transaction count, the table's columns and their collations
        static readonly Regex BulkCopyQuery = new Regex(@"^\s*select @@trancount; SET FMTONLY ON select \* from (.+?) SET FMTONLY OFF exec \S*sp_tablecollations_\d+ N'.*'\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex InsertBulk = new Regex(@"^\s*insert\s+bulk\s+(.+?)\s*\(", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        sealed class ProcParam { public string Name, Mode, DataType; public int? CharLen; public int Precision, Scale; }
        sealed class RpcParam { public string Name; public byte Status; public TdsType Type; public object Value; public string Variable; }

        public TdsSession(Stream net, int mariaDbPort)
        {
            this.net = net;
            this.mariaDbPort = mariaDbPort;
            w = new BinaryWriter(outBuf, Encoding.Unicode);
        }

        public void Run()
        {
            System.Threading.Thread reader = new System.Threading.Thread(ReadRequests) { IsBackground = true };
            reader.Start();
            try
            {
                foreach (Tuple<byte, byte, byte[]> request in requests.GetConsumingEnumerable())
                {
                    byte type = request.Item1, status = request.Item2;
                    byte[] msg = request.Item3;
                    // Both reset bits only roll back an open transaction and go back to the login
                    // database. SQL Server also clears the rest of the session state, and with the
                    // skip-transaction bit (0x10) it leaves the open transaction alone.
                    if ((status & 0x18) != 0 && db != null) ResetConnection();
                    switch (type)
                    {
                        case PKT_PRELOGIN: PreLogin(); break;
                        case PKT_LOGIN7: if (!Login(msg)) return; break;
                        case PKT_BATCH: Batch(msg); break;
                        case PKT_RPC: Rpc(msg); break;
                        case PKT_BULK: BulkLoad(msg); break;
                        case PKT_TRANSACTION: TransactionRequest(msg); break;
                        case PKT_ATTENTION: Done(TOK_DONE, DONE_ATTN, 0, 0); Send(); break;
                        default: throw new NotSupportedException("TDS packet type " + type);
                    }
                }
            }
            finally
            {
                if (db != null) db.Dispose();
            }
        }

        // ---------- packets ----------

        void ReadRequests()
        {
            try
            {
                while (true)
                {
                    byte type, status;
                    byte[] msg = ReadMessage(out type, out status);
                    if (msg == null) break;
                    if (type == PKT_ATTENTION)
                    {
                        MySqlCommand c = running;
                        if (c != null) try { c.Cancel(); } catch (Exception) { }
                    }
                    requests.Add(Tuple.Create(type, status, msg));
                }
            }
            catch (Exception) { }
            requests.CompleteAdding();
        }

        byte[] ReadMessage(out byte type, out byte status)
        {
            MemoryStream ms = new MemoryStream();
            byte[] header = new byte[8];
            type = 0; status = 0;
            while (true)
            {
                if (!ReadFull(header, 8)) return null;
                type = header[0]; status = header[1];
                int len = header[2] << 8 | header[3];
                byte[] body = new byte[len - 8];
                if (!ReadFull(body, body.Length)) return null;
                ms.Write(body, 0, body.Length);
                if ((status & 1) != 0) return ms.ToArray();
            }
        }

        bool ReadFull(byte[] b, int n)
        {
            for (int off = 0; off < n;)
            {
                int r = net.Read(b, off, n - off);
                if (r <= 0) return false;
                off += r;
            }
            return true;
        }

        void Send()
        {
            w.Flush();
            byte[] all = outBuf.ToArray();
            outBuf.SetLength(0);
            int chunk = packetSize - 8, packetId = 1;
            for (int off = 0; off < all.Length || off == 0; off += chunk)
            {
                int n = Math.Min(chunk, all.Length - off);
                byte[] p = new byte[n + 8];
                p[0] = PKT_REPLY;
                p[1] = (byte)(off + n >= all.Length ? 1 : 0);
                p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
                p[6] = (byte)(packetId++);
                Array.Copy(all, off, p, 8, n);
                net.Write(p, 0, p.Length);
                if (n == 0) break;
            }
            net.Flush();
        }

        // ---------- tokens ----------

        void BVarchar(string s) { s = s ?? ""; w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }
        void UsVarchar(string s) { s = s ?? ""; w.Write((ushort)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }

        void Token(byte token, Action<BinaryWriter> body)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms, Encoding.Unicode);
            BinaryWriter saved = w; w = bw;
            body(bw);
            w = saved;
            bw.Flush();
            w.Write(token); w.Write((ushort)ms.Length); w.Write(ms.ToArray());
        }

        void EnvChange(byte type, string newValue, string oldValue)
        {
            Token(TOK_ENVCHANGE, b => { b.Write(type); BVarchar(newValue); BVarchar(oldValue); });
        }

        void EnvChangeBytes(byte type, byte[] newValue, byte[] oldValue)
        {
            Token(TOK_ENVCHANGE, b =>
            {
                b.Write(type);
                b.Write((byte)newValue.Length); b.Write(newValue);
                b.Write((byte)oldValue.Length); b.Write(oldValue);
            });
        }

        void Message(bool error, int number, byte cls, string text, string proc)
        {
            Token(error ? TOK_ERROR : TOK_INFO, b =>
            {
                // State and line number are always 1 and the server name is fixed. SQL Server
                // sends each error's own state, its server name and the line of the batch the
                // error came from.
                b.Write(number); b.Write((byte)1); b.Write(cls);
                UsVarchar(text); BVarchar("SqlServerStandIn"); BVarchar(proc); b.Write(1);
            });
        }

        void Done(byte token, ushort status, ushort curCmd, long rows)
        {
            if (inTransaction) status |= DONE_INXACT;
            w.Write(token); w.Write(status); w.Write(curCmd); w.Write(rows);
        }

        // ---------- log-in ----------

        void PreLogin()
        {
            // VERSION, ENCRYPTION (2 = not supported), INSTOPT, THREADID, MARS, terminator
            byte[][] data = { new byte[] { 15, 0, 0x0F, 0xA0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
            byte[] tokens = { 0, 1, 2, 3, 4 };
            int offset = tokens.Length * 5 + 1;
            for (int i = 0; i < tokens.Length; i++)
            {
                w.Write(tokens[i]);
                w.Write((byte)(offset >> 8)); w.Write((byte)offset);
                w.Write((byte)(data[i].Length >> 8)); w.Write((byte)data[i].Length);
                offset += data[i].Length;
            }
            w.Write((byte)0xFF);
            foreach (byte[] d in data) w.Write(d);
            Send();
        }

        static string LoginField(byte[] m, int at, bool password = false)
        {
            int off = BitConverter.ToUInt16(m, at), len = BitConverter.ToUInt16(m, at + 2) * 2;
            byte[] b = new byte[len];
            Array.Copy(m, off, b, 0, len);
            if (password)
                for (int i = 0; i < len; i++) { byte x = (byte)(b[i] ^ 0xA5); b[i] = (byte)((x << 4 | x >> 4) & 0xFF); }
            return Encoding.Unicode.GetString(b);
        }

        bool Login(byte[] m)
        {
            int requested = BitConverter.ToInt32(m, 8);
            packetSize = requested >= 512 && requested <= 32767 ? requested : 4096;
            user = LoginField(m, 40);
            string password = LoginField(m, 44, true);
            string database = LoginField(m, 68);
            // An empty database name falls back to MariaDB's mysql schema here. SQL Server would
            // use the login's default database.
            if (database.Length == 0) database = "mysql";
            MySqlConnectionStringBuilder cs = new MySqlConnectionStringBuilder
            {
                Server = "127.0.0.1", Port = (uint)mariaDbPort, UserID = user, Password = password, Database = database,
                AllowUserVariables = true, TreatTinyAsBoolean = false, GuidFormat = MySqlGuidFormat.None,
                ConvertZeroDateTime = true, CharacterSet = "utf8mb4", IgnoreCommandTransaction = true,
                DefaultCommandTimeout = 0, Pooling = false, AllowLoadLocalInfile = false
            };
            try
            {
                db = new MySqlConnection(cs.ConnectionString);
                db.InfoMessage += (s, e) => warnings.AddRange(e.Errors);
                db.Open();
                using (MySqlCommand c = new MySqlCommand("SET SESSION sql_mode = 'MSSQL'", db)) c.ExecuteNonQuery();
            }
            catch (MySqlException e)
            {
                db = null;
                if (e.ErrorCode == MySqlErrorCode.UnknownDatabase)
                    Message(true, 4060, 11, "Cannot open database \"" + database + "\" requested by the login. The login failed.", "");
                else
                    Message(true, 18456, 14, "Login failed for user '" + user + "'. " + e.Message, "");
                Done(TOK_DONE, DONE_ERROR, 0, 0);
                Send();
                return false;
            }
            loginDb = currentDb = database;
            EnvChange(1, currentDb, "master");
            Message(false, 5701, 0, "Changed database context to '" + currentDb + "'.", "");
            EnvChangeBytes(7, TdsType.DefaultCollation, new byte[0]);
            EnvChange(2, "us_english", "");
            Message(false, 5703, 0, "Changed language setting to us_english.", "");
            Token(TOK_LOGINACK, b =>
            {
                b.Write((byte)1);
                b.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
                BVarchar("Microsoft SQL Server");
                b.Write(new byte[] { 15, 0, 0x0F, 0xA0 });
            });
            EnvChange(4, packetSize.ToString(), "4096");
            Done(TOK_DONE, 0, 0, 0);
            Send();
            return true;
        }

        void ResetConnection()
        {
            if (inTransaction) Exec("ROLLBACK");
            inTransaction = false;
            if (!string.Equals(currentDb, loginDb, StringComparison.OrdinalIgnoreCase)) { db.ChangeDatabase(loginDb); currentDb = loginDb; }
        }

        void Exec(string sql)
        {
            using (MySqlCommand c = new MySqlCommand(sql, db)) c.ExecuteNonQuery();
        }

        static int SkipAllHeaders(byte[] m) { return BitConverter.ToInt32(m, 0); }

        // ---------- SQL batch ----------

        void Batch(byte[] m)
        {
            int start = SkipAllHeaders(m);
            string sql = Encoding.Unicode.GetString(m, start, m.Length - start);
            Match use = Regex.Match(sql, @"^\s*use\s+\[?(\w+)\]?\s*;?\s*$", RegexOptions.IgnoreCase);
            Match bulkQuery = BulkCopyQuery.Match(sql), insertBulk = InsertBulk.Match(sql);
            long mark = Mark();
            try
            {
                if (bulkQuery.Success) BulkCopyTable(bulkQuery.Groups[1].Value);
                else if (insertBulk.Success) bulkTable = insertBulk.Groups[1].Value;
                else if (use.Success)
                {
                    db.ChangeDatabase(use.Groups[1].Value);
                    EnvChange(1, use.Groups[1].Value, currentDb);
                    currentDb = use.Groups[1].Value;
                }
                else
                {
                    string text = TsqlRewriter.Rewrite(sql, IsProcedure);
                    if (text.Trim().Trim(';').Length > 0)
                        using (MySqlCommand c = new MySqlCommand(text, db))
                            WriteResults(c, TOK_DONE);
                }
                Done(TOK_DONE, 0, 0, 0);
            }
            catch (Exception e)
            {
                SendError(e, mark, "");
                Done(TOK_DONE, DONE_ERROR, 0, 0);
            }
            Send();
        }

        // ---------- bulk copy (SqlBulkCopy) ----------

        /// <summary>
        /// SqlBulkCopy's first query: @@trancount, the table's columns (metadata, no rows) and, like
        /// sp_tablecollations_100, one row per column (colid, name, tds_collation_100, collation_100).
        /// MariaDB's collations are not SQL Server's, so the collation is NULL (no COLLATE in "insert bulk").
        /// </summary>
        void BulkCopyTable(string table)
        {
            string dbName, name;
            TsqlRewriter.SplitName(table, currentDb, out dbName, out name);
            using (MySqlCommand c = new MySqlCommand(
                "SELECT @trancount; SELECT * FROM " + TsqlRewriter.Rewrite(table, IsProcedure) + " LIMIT 0; " +
                "SELECT ORDINAL_POSITION AS colid, COLUMN_NAME AS name, CAST(NULL AS BINARY(5)) AS tds_collation_100, " +
                "CAST(NULL AS CHAR(128)) AS collation_100 FROM information_schema.COLUMNS " +
                "WHERE TABLE_SCHEMA = @db AND TABLE_NAME = @name ORDER BY ORDINAL_POSITION", db))
            {
                c.Parameters.AddWithValue("@trancount", inTransaction ? 1 : 0);
                c.Parameters.AddWithValue("@db", dbName);
                c.Parameters.AddWithValue("@name", name);
                WriteResults(c, TOK_DONE);
            }
        }

        /// <summary>
        /// The rows of the last "insert bulk": COLMETADATA (the columns sent), ROW tokens, DONE. Each row is
        /// inserted into the table on MariaDB (inside the open transaction, if any); the answer counts them.
        /// </summary>
        void BulkLoad(byte[] m)
        {
            BinaryReader r = new BinaryReader(new MemoryStream(m), Encoding.Unicode);
            long mark = Mark(), rows = 0;
            try
            {
                if (bulkTable == null || r.ReadByte() != TOK_COLMETADATA) throw new InvalidDataException("BULK LOAD without insert bulk and column metadata");
                TdsType[] types = new TdsType[r.ReadUInt16()];
                string[] names = new string[types.Length];
                for (int i = 0; i < types.Length; i++)
                {
                    r.ReadUInt32(); r.ReadUInt16(); // user type, flags
                    types[i] = TdsType.Read(r);
                    names[i] = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
                }
                string insert = "INSERT INTO " + TsqlRewriter.Rewrite(bulkTable, IsProcedure) + " (" + string.Join(", ", names.Select(n => "[" + n + "]")) +
                    ") VALUES (" + string.Join(", ", names.Select((n, i) => "@p" + i)) + ")";
                while (r.ReadByte() == TOK_ROW)
                    using (MySqlCommand c = new MySqlCommand(insert, db))
                    {
                        for (int i = 0; i < types.Length; i++) c.Parameters.AddWithValue("@p" + i, types[i].ReadValue(r));
                        rows += c.ExecuteNonQuery();
                    }
                Done(TOK_DONE, DONE_COUNT, 0, rows);
            }
            catch (Exception e)
            {
                SendError(e, mark, "");
                Done(TOK_DONE, DONE_ERROR, 0, 0);
            }
            bulkTable = null;
            Send();
        }

        /// <summary>Runs the command and writes each result set (COLMETADATA, ROWs, DONE/DONEINPROC).</summary>
        void WriteResults(MySqlCommand c, byte doneToken)
        {
            warnings.Clear();
            running = c;
            try
            {
                WriteResultSets(c, doneToken);
            }
            finally
            {
                running = null;
            }
            foreach (MySqlError e in warnings) Message(false, e.Code, 0, e.Message, "");
            warnings.Clear();
        }

        void WriteResultSets(MySqlCommand c, byte doneToken)
        {
            using (MySqlDataReader r = c.ExecuteReader())
            {
                do
                {
                    if (r.FieldCount == 0) continue;
                    var schema = r.GetColumnSchema();
                    TdsType[] types = new TdsType[r.FieldCount];
                    w.Write(TOK_COLMETADATA);
                    w.Write((ushort)r.FieldCount);
                    for (int i = 0; i < r.FieldCount; i++)
                    {
                        DbColumn col = schema[i];
                        types[i] = "BIT".Equals(col.DataTypeName, StringComparison.OrdinalIgnoreCase) && col.ColumnSize == 1
                            ? TdsType.ForClr(typeof(bool), 1, 0, 0)
                            : TdsType.ForClr(r.GetFieldType(i), col.ColumnSize ?? 0, col.NumericPrecision ?? 18, col.NumericScale ?? 0);
                        w.Write(0u);                // user type
                        w.Write((ushort)0x0009);    // nullable, updateable unknown
                        types[i].WriteInfo(w);
                        BVarchar(r.GetName(i));
                    }
                    long rows = 0;
                    object[] values = new object[r.FieldCount];
                    while (r.Read())
                    {
                        r.GetValues(values);
                        w.Write(TOK_ROW);
                        for (int i = 0; i < values.Length; i++) types[i].WriteValue(w, values[i]);
                        rows++;
                    }
                    Done(doneToken, (ushort)(DONE_MORE | DONE_COUNT), 0xC1, rows);
                } while (r.NextResult());
                if (r.RecordsAffected > 0) Done(doneToken, (ushort)(DONE_MORE | DONE_COUNT), 0, r.RecordsAffected);
            }
        }

        long Mark() { w.Flush(); return outBuf.Length; }

        void Unwind(long mark) { w.Flush(); outBuf.SetLength(mark); outBuf.Position = mark; }

        /// <summary>Any failure of a request goes back as an error (class 16); what it had written is dropped.</summary>
        void SendError(Exception e, long mark, string proc)
        {
            Unwind(mark);
            if (e is MySqlException me) SendError(me, proc);
            else if (e is KeyNotFoundException) Message(true, 2812, 16, e.Message, proc);
            else Message(true, 50000, 16, "SQL Server stand-in: " + e.Message, proc);
        }

        void SendError(MySqlException e, string proc)
        {
            // A SIGNAL (or SIGNAL ... SET MYSQL_ERRNO) reaches the client like a RAISERROR: class 16, user error 50000
            int number = e.Number == 1644 ? 50000 : e.Number;
            Message(true, number, 16, e.Message, proc);
        }

        // ---------- transactions ----------

        void TransactionRequest(byte[] m)
        {
            int p = SkipAllHeaders(m);
            ushort request = BitConverter.ToUInt16(m, p);
            byte[] id = BitConverter.GetBytes(transactionId);
            try
            {
                switch (request)
                {
                    case 5: // TM_BEGIN_XACT
                        // The isolation level that the begin request carries is not read. SQL
                        // Server applies it to the new transaction.
                        Exec("START TRANSACTION");
                        inTransaction = true;
                        transactionId++;
                        EnvChangeBytes(8, BitConverter.GetBytes(transactionId), new byte[0]);
                        break;
                    case 7: // TM_COMMIT_XACT
                        Exec("COMMIT");
                        inTransaction = false;
                        EnvChangeBytes(9, new byte[0], id);
                        break;
                    case 8: // TM_ROLLBACK_XACT
                        // Any savepoint name in the request is ignored and the whole transaction
                        // is rolled back. SQL Server rolls back only to the named savepoint.
                        Exec("ROLLBACK");
                        inTransaction = false;
                        EnvChangeBytes(10, new byte[0], id);
                        break;
                    case 9: // TM_SAVE_XACT
                        Exec("SAVEPOINT sp_" + Encoding.Unicode.GetString(m, p + 3, m[p + 2] * 2));
                        break;
                    default:
                        throw new NotSupportedException("transaction request " + request);
                }
                Done(TOK_DONE, 0, 0, 0);
            }
            catch (MySqlException e)
            {
                SendError(e, "");
                Done(TOK_DONE, DONE_ERROR, 0, 0);
            }
            Send();
        }

        // ---------- RPC ----------

        void Rpc(byte[] m)
        {
            BinaryReader r = new BinaryReader(new MemoryStream(m), Encoding.Unicode);
            r.BaseStream.Position = SkipAllHeaders(m);
            while (r.BaseStream.Position < m.Length)
            {
                string name = "";
                List<RpcParam> prms = new List<RpcParam>();
                long mark = Mark();
                try
                {
                    ushort nameLen = r.ReadUInt16();
                    if (nameLen == 0xFFFF)
                    {
                        ushort procId = r.ReadUInt16();
                        name = procId == 10 ? "sp_executesql" : "proc#" + procId;
                    }
                    else name = Encoding.Unicode.GetString(r.ReadBytes(nameLen * 2));
                    r.ReadUInt16(); // option flags
                    while (r.BaseStream.Position < m.Length)
                    {
                        byte next = m[r.BaseStream.Position];
                        if (next == 0x80 || next == 0xFF) { r.ReadByte(); break; }
                        RpcParam p = new RpcParam { Name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2)) };
                        p.Status = r.ReadByte();
                        p.Type = TdsType.Read(r);
                        p.Value = p.Type.ReadValue(r);
                        prms.Add(p);
                    }
                }
                catch (Exception e)
                {
                    SendError(e, mark, name);
                    Done(TOK_DONEPROC, DONE_ERROR, 0, 0);
                    break;
                }
                bool last = r.BaseStream.Position >= m.Length;
                RunRpc(name, prms, last);
            }
            Send();
        }

        void RunRpc(string name, List<RpcParam> prms, bool last)
        {
            string dbName, proc;
            TsqlRewriter.SplitName(name, currentDb, out dbName, out proc);
            ushort final = last ? (ushort)0 : DONE_MORE;
            int returnStatus = 0;
            long mark = Mark();
            try
            {
                if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                    ExecuteSql(prms);
                else if (proc.Equals("sp_procedure_params_100_managed", StringComparison.OrdinalIgnoreCase)
                      || proc.Equals("sp_procedure_params_managed", StringComparison.OrdinalIgnoreCase))
                    ProcedureParams(dbName, prms);
                else
                    returnStatus = CallProcedure(dbName, proc, prms);
            }
            catch (Exception e)
            {
                SendError(e, mark, proc);
                Done(TOK_DONEPROC, (ushort)(final | DONE_ERROR), 0, 0);
                return;
            }
            w.Write(TOK_RETURNSTATUS); w.Write(returnStatus);
            for (int i = 0; i < prms.Count; i++)
            {
                RpcParam p = prms[i];
                if ((p.Status & 1) == 0) continue;
                w.Write(TOK_RETURNVALUE);
                w.Write((ushort)i);
                BVarchar(p.Name);
                w.Write((byte)1);
                w.Write(0u);
                w.Write((ushort)0x0009);
                p.Type.WriteInfo(w);
                p.Type.WriteValue(w, p.Value);
            }
            Done(TOK_DONEPROC, final, 0, 0);
        }

        bool IsProcedure(string qualifiedName)
        {
            string dbName, proc;
            TsqlRewriter.SplitName(qualifiedName, currentDb, out dbName, out proc);
            using (MySqlCommand c = new MySqlCommand("SELECT COUNT(*) FROM information_schema.ROUTINES WHERE ROUTINE_SCHEMA = @db AND ROUTINE_NAME = @name AND ROUTINE_TYPE = 'PROCEDURE'", db))
            {
                c.Parameters.AddWithValue("@db", dbName);
                c.Parameters.AddWithValue("@name", proc);
                return Convert.ToInt64(c.ExecuteScalar()) > 0;
            }
        }

        List<ProcParam> ProcedureParameters(string dbName, string proc, out bool isFunction)
        {
            List<ProcParam> list = new List<ProcParam>();
            using (MySqlCommand c = new MySqlCommand(
                "SELECT ROUTINE_TYPE FROM information_schema.ROUTINES WHERE ROUTINE_SCHEMA = @db AND ROUTINE_NAME = @name", db))
            {
                c.Parameters.AddWithValue("@db", dbName);
                c.Parameters.AddWithValue("@name", proc);
                object type = c.ExecuteScalar();
                if (type == null)
                    throw new KeyNotFoundException("Could not find stored procedure '" + dbName + ".dbo." + proc + "'.");
                isFunction = "FUNCTION".Equals(type);
            }
            using (MySqlCommand c = new MySqlCommand(
                "SELECT PARAMETER_NAME, PARAMETER_MODE, DATA_TYPE, CHARACTER_MAXIMUM_LENGTH, NUMERIC_PRECISION, NUMERIC_SCALE " +
                "FROM information_schema.PARAMETERS WHERE SPECIFIC_SCHEMA = @db AND SPECIFIC_NAME = @name ORDER BY ORDINAL_POSITION", db))
            {
                c.Parameters.AddWithValue("@db", dbName);
                c.Parameters.AddWithValue("@name", proc);
                using (MySqlDataReader r = c.ExecuteReader())
                    while (r.Read())
                        list.Add(new ProcParam
                        {
                            Name = r.IsDBNull(0) ? null : r.GetString(0),
                            Mode = r.IsDBNull(1) ? null : r.GetString(1),
                            DataType = r.GetString(2).ToLowerInvariant(),
                            CharLen = r.IsDBNull(3) ? (int?)null : (int)Math.Min(int.MaxValue, Convert.ToInt64(r.GetValue(3))),
                            Precision = r.IsDBNull(4) ? 0 : Convert.ToInt32(r.GetValue(4)),
                            Scale = r.IsDBNull(5) ? 0 : Convert.ToInt32(r.GetValue(5))
                        });
            }
            return list;
        }

        int CallProcedure(string dbName, string proc, List<RpcParam> prms)
        {
            bool isFunction;
            List<ProcParam> formal = ProcedureParameters(dbName, proc, out isFunction);
            if (isFunction) throw new InvalidOperationException("'" + proc + "' is a function, not a procedure.");
            MySqlCommand c = new MySqlCommand { Connection = db };
            StringBuilder pre = new StringBuilder(), call = new StringBuilder(), post = new StringBuilder();
            List<Tuple<RpcParam, string>> outputs = new List<Tuple<RpcParam, string>>();
            string returnVariable = null;
            int positional = 0;
            for (int i = 0; i < formal.Count; i++)
            {
                ProcParam f = formal[i];
                if (i > 0) call.Append(", ");
                if (f.Name.Equals(RETURN_VALUE, StringComparison.OrdinalIgnoreCase))
                {
                    returnVariable = "@__rv";
                    call.Append(returnVariable);
                    continue;
                }
                RpcParam a = prms.FirstOrDefault(p => p.Name.TrimStart('@').Equals(f.Name, StringComparison.OrdinalIgnoreCase));
                if (a == null && positional < prms.Count && prms[positional].Name.Length == 0) a = prms[positional++];
                string value = "@__v" + i;
                c.Parameters.AddWithValue(value, a == null ? DBNull.Value : a.Value);
                if (f.Mode == "IN" || a == null || (a.Status & 1) == 0) { call.Append(value); continue; }
                string variable = "@__o" + i;
                pre.Append("SET ").Append(variable).Append(" = ").Append(value).Append("; ");
                call.Append(variable);
                outputs.Add(Tuple.Create(a, variable));
            }
            if (returnVariable != null) pre.Append("SET @__rv = 0; ");
            c.CommandText = pre + "CALL `" + dbName + "`.`" + proc + "`(" + call + ")";
            using (c) WriteResults(c, TOK_DONEINPROC);

            if (outputs.Count == 0 && returnVariable == null) return 0;
            string select = "SELECT " + string.Join(", ", outputs.Select(o => o.Item2)) + (returnVariable == null ? "" : (outputs.Count > 0 ? ", " : "") + returnVariable);
            using (MySqlCommand q = new MySqlCommand(select, db))
            using (MySqlDataReader r = q.ExecuteReader())
            {
                r.Read();
                for (int i = 0; i < outputs.Count; i++) outputs[i].Item1.Value = r.GetValue(i);
                return returnVariable == null || r.IsDBNull(outputs.Count) ? 0 : Convert.ToInt32(r.GetValue(outputs.Count));
            }
        }

        void ExecuteSql(List<RpcParam> prms)
        {
            string stmt = Convert.ToString(prms[0].Value);
            MySqlCommand c = new MySqlCommand(TsqlRewriter.Rewrite(stmt, IsProcedure), db);
            // The second argument, the parameter declarations, is never read. Output parameters go
            // back with the values they came in with, whereas SQL Server returns what the
            // statement set.
            foreach (RpcParam p in prms.Skip(2))
                c.Parameters.AddWithValue(p.Name.StartsWith("@") ? p.Name : "@" + p.Name, p.Value);
            using (c) WriteResults(c, TOK_DONEINPROC);
        }

        // ---------- parameter discovery (SqlCommandBuilder.DeriveParameters) ----------

        static short SqlDbTypeOf(ProcParam p)
        {
            switch (p.DataType)
            {
                case "bigint": return (short)SqlDbType.BigInt;
                case "int": case "mediumint": return (short)SqlDbType.Int;
                case "smallint": case "tinyint": return (short)SqlDbType.SmallInt;
                case "bit": case "boolean": return (short)SqlDbType.Bit;
                case "decimal": case "numeric": return (short)SqlDbType.Decimal;
                case "float": return (short)SqlDbType.Real;
                case "double": return (short)SqlDbType.Float;
                case "datetime": case "timestamp": return (short)SqlDbType.DateTime;
                case "date": return (short)SqlDbType.Date;
                case "time": return (short)SqlDbType.Time;
                case "binary": case "varbinary": case "tinyblob": case "blob": case "mediumblob": case "longblob": return (short)SqlDbType.VarBinary;
                default: return (short)SqlDbType.NVarChar;
            }
        }

        void ProcedureParams(string dbName, List<RpcParam> prms)
        {
            string procName = Convert.ToString(prms.First(p => p.Name.Equals("@procedure_name", StringComparison.OrdinalIgnoreCase)).Value);
            string d, proc;
            TsqlRewriter.SplitName(procName, dbName, out d, out proc);
            bool isFunction = true;
            List<ProcParam> formal;
            try { formal = ProcedureParameters(dbName, proc, out isFunction); }
            catch (KeyNotFoundException) { formal = new List<ProcParam>(); }

            string[] names = { "PARAMETER_NAME", "ORDINAL_POSITION", "PARAMETER_TYPE", "MANAGED_DATA_TYPE", "CHARACTER_MAXIMUM_LENGTH",
                               "NUMERIC_PRECISION", "NUMERIC_SCALE", "TYPE_NAME", "SS_DATETIME_PRECISION" };
            TdsType[] types = {
                new TdsType { Code = TdsType.NVARCHAR, MaxLength = 256 }, new TdsType { Code = TdsType.INTN, MaxLength = 2 },
                new TdsType { Code = TdsType.INTN, MaxLength = 2 }, new TdsType { Code = TdsType.INTN, MaxLength = 2 },
                new TdsType { Code = TdsType.INTN, MaxLength = 4 }, new TdsType { Code = TdsType.INTN, MaxLength = 2 },
                new TdsType { Code = TdsType.INTN, MaxLength = 2 }, new TdsType { Code = TdsType.NVARCHAR, MaxLength = 256 },
                new TdsType { Code = TdsType.INTN, MaxLength = 2 } };
            w.Write(TOK_COLMETADATA);
            w.Write((ushort)names.Length);
            for (int i = 0; i < names.Length; i++)
            {
                w.Write(0u); w.Write((ushort)0x0001); types[i].WriteInfo(w); BVarchar(names[i]);
            }
            List<object[]> rows = new List<object[]>();
            ProcParam rv = formal.FirstOrDefault(f => f.Name == null || f.Name.Equals(RETURN_VALUE, StringComparison.OrdinalIgnoreCase));
            if (!isFunction) rv = new ProcParam { DataType = "int" };
            if (rv != null) rows.Add(Row("@RETURN_VALUE", 4, rv));
            foreach (ProcParam f in formal)
            {
                if (f.Name == null || f.Name.Equals(RETURN_VALUE, StringComparison.OrdinalIgnoreCase)) continue;
                rows.Add(Row("@" + f.Name, (short)(f.Mode == "OUT" ? 3 : f.Mode == "INOUT" ? 2 : 1), f));
            }
            short ordinal = 0;
            foreach (object[] row in rows)
            {
                row[1] = ordinal++;
                w.Write(TOK_ROW);
                for (int i = 0; i < row.Length; i++) types[i].WriteValue(w, row[i]);
            }
            Done(TOK_DONEINPROC, (ushort)(DONE_MORE | DONE_COUNT), 0xC1, rows.Count);
        }

        static object[] Row(string name, short direction, ProcParam f)
        {
            short type = SqlDbTypeOf(f);
            object len = DBNull.Value;
            if (type == (short)SqlDbType.NVarChar || type == (short)SqlDbType.VarBinary)
                len = f.CharLen.HasValue && f.CharLen.Value <= (type == (short)SqlDbType.NVarChar ? 4000 : 8000) ? f.CharLen.Value : 0;
            bool dec = type == (short)SqlDbType.Decimal;
            return new object[] { name, (short)0, direction, type, len,
                dec ? (object)(short)f.Precision : DBNull.Value, dec ? (object)(short)f.Scale : DBNull.Value,
                f.DataType, type == (short)SqlDbType.Time ? (object)(short)7 : DBNull.Value };
        }
    }
}
