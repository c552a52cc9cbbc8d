// Stand-in for Microsoft SQL Server (no registry serves one here): one client connection speaking TDS 7.4.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>
    /// Serves one connection: prelogin without encryption, LOGIN7 with SQL login, SQL batches,
    /// RPC calls of sp_executesql, transaction-manager requests, bulk loads and attentions.
    /// </summary>
    public class TdsSession
    {
        /// <summary>The collation sent for character data: SQL_Latin1_General_CP1_CI_AS.</summary>
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        /// <summary>Name of that collation.</summary>
        public const string CollationName = "SQL_Latin1_General_CP1_CI_AS";

        readonly TcpClient client;
        readonly Stream stream;
        int packetSize = 4096;
        byte packetId;
        readonly SqlEngine engine;
        string loginDatabase = "master";
        static int nextSpid = 51;
        readonly int spid;

        /// <summary>Creates the session of a connection.</summary>
        public TdsSession(TcpClient client)
        {
            this.client = client;
            stream = client.GetStream();
            spid = System.Threading.Interlocked.Increment(ref nextSpid);
            engine = new SqlEngine(spid);
        }

        /// <summary>Reads requests and answers them until the client closes the connection.</summary>
        public void Run()
        {
            // messages being assembled, per MARS session (-1 without MARS)
            var pending = new Dictionary<int, MemoryStream>();
            var first = new Dictionary<int, byte[]>();
            try
            {
                while (true)
                {
                    int sid;
                    byte[] packet;
                    if (!ReadPacket(out sid, out packet)) return;
                    if (packet == null) continue;
                    MemoryStream ms;
                    if (!pending.TryGetValue(sid, out ms)) { pending[sid] = ms = new MemoryStream(); first[sid] = packet; }
                    ms.Write(packet, 8, packet.Length - 8);
                    if ((packet[1] & 0x01) == 0)
                    {
                        if (sid >= 0) SendMux(sid, 0x02, null, 0, 0);
                        continue;
                    }
                    pending.Remove(sid);
                    byte type = first[sid][0], status = first[sid][1];
                    var w = new TdsWriter();
                    if (!Handle(type, status, ms.ToArray(), w)) { Send(w, sid); return; }
                    Send(w, sid);
                }
            }
            catch (IOException) { }
            finally { engine.Dispose(); }
        }

        /// <summary>Answers one request message; false ends the connection (failed login).</summary>
        bool Handle(byte type, byte status, byte[] msg, TdsWriter w)
        {
            try
            {
                if ((status & 0x18) != 0 && type != 0x10) engine.Reset(loginDatabase);
                switch (type)
                {
                    case 0x12: PreLogin(msg, w); break;
                    case 0x10: return Login(msg, w);
                    case 0x01:
                        {
                            var r = new TdsReader(msg);
                            SkipHeaders(r);
                            engine.ExecuteBatch(Encoding.Unicode.GetString(msg, r.Pos, msg.Length - r.Pos), null, w, false);
                            break;
                        }
                    case 0x03: Rpc(msg, w); break;
                    case 0x0E: Transaction(msg, w); break;
                    case 0x07: engine.BulkLoad(new TdsReader(msg), w); break;
                    case 0x06: Done(w, 0xFD, 0x0020, 0, 0); break;
                    default: throw new SqlError(4002, "The incoming tabular data stream (TDS) protocol stream is incorrect.", 20);
                }
            }
            catch (Exception e) when (!(e is IOException))
            {
                var se = e as SqlError ?? new SqlError(50000, e.Message);
                Error(w, se.Number, se.Class, se.Message);
                Done(w, type == 0x03 ? 0xFE : 0xFD, 0x0002, 0, 0);
            }
            return true;
        }

        static void SkipHeaders(TdsReader r)
        {
            int total = r.I32();
            r.Pos = total;
        }

        // MARS (SMP): per session the next sequence number to send and the last one received
        bool mars, marsRequested;
        readonly Dictionary<int, uint> sendSeq = new Dictionary<int, uint>(), lastSeq = new Dictionary<int, uint>();

        /// <summary>Reads one TDS packet (header included); with MARS also the SMP frames around it. packet is null for an SMP control frame.</summary>
        bool ReadPacket(out int sid, out byte[] packet)
        {
            sid = -1; packet = null;
            var h = new byte[8];
            if (!ReadFull(h, 0, 8)) return false;
            if (mars && h[0] == 0x53)
            {
                var h2 = new byte[8];
                if (!ReadFull(h2, 0, 8)) return false;
                sid = BitConverter.ToUInt16(h, 2);
                int len = BitConverter.ToInt32(h, 4);
                if ((h[1] & 0x04) != 0) { sendSeq.Remove(sid); lastSeq.Remove(sid); }
                if ((h[1] & 0x01) != 0) { sendSeq[sid] = 0; lastSeq[sid] = 0; }
                if ((h[1] & 0x08) == 0) return true;
                lastSeq[sid] = BitConverter.ToUInt32(h2, 0);
                packet = new byte[len - 16];
                return ReadFull(packet, 0, packet.Length);
            }
            int n = h[2] << 8 | h[3];
            packet = new byte[n];
            Array.Copy(h, packet, 8);
            return ReadFull(packet, 8, n - 8);
        }

        bool ReadFull(byte[] buf, int off, int n)
        {
            int got = 0;
            while (got < n)
            {
                int k = stream.Read(buf, off + got, n - got);
                if (k <= 0) return false;
                got += k;
            }
            return true;
        }

        /// <summary>Writes an SMP frame (0x08 data, 0x02 acknowledgement) of session <paramref name="sid"/>; the window lets the client send eight packets more.</summary>
        void SendMux(int sid, int flags, byte[] data, int off, int n)
        {
            uint seq, last;
            sendSeq.TryGetValue(sid, out seq);
            lastSeq.TryGetValue(sid, out last);
            if (flags == 0x08) sendSeq[sid] = seq + 1;
            var h = new byte[16];
            h[0] = 0x53; h[1] = (byte)flags;
            BitConverter.GetBytes((ushort)sid).CopyTo(h, 2);
            BitConverter.GetBytes(16 + n).CopyTo(h, 4);
            BitConverter.GetBytes(flags == 0x08 ? seq : seq - 1).CopyTo(h, 8);
            BitConverter.GetBytes(last + 8).CopyTo(h, 12);
            stream.Write(h, 0, 16);
            if (n > 0) stream.Write(data, off, n);
            if (flags != 0x08) stream.Flush();
        }

        void Send(TdsWriter w, int sid)
        {
            byte[] data = w.Out.ToArray();
            int max = packetSize - 8, off = 0;
            do
            {
                int n = Math.Min(max, data.Length - off);
                var packet = new byte[n + 8];
                packet[0] = 0x04;
                packet[1] = (byte)(off + n >= data.Length ? 1 : 0);
                packet[2] = (byte)((n + 8) >> 8); packet[3] = (byte)(n + 8);
                packet[4] = (byte)(spid >> 8); packet[5] = (byte)spid;
                packet[6] = ++packetId;
                Array.Copy(data, off, packet, 8, n);
                if (sid >= 0) SendMux(sid, 0x08, packet, 0, packet.Length);
                else stream.Write(packet, 0, packet.Length);
                off += n;
            } while (off < data.Length);
            stream.Flush();
        }

        /// <summary>Answers PRELOGIN: version 11.0, encryption not supported, MARS as the client asks.</summary>
        void PreLogin(byte[] msg, TdsWriter w)
        {
            for (int o = 0; o + 5 <= msg.Length && msg[o] != 0xFF; o += 5)
                if (msg[o] == 4) marsRequested = msg[msg[o + 1] << 8 | msg[o + 2]] == 1;
            // options: VERSION, ENCRYPTION, INSTOPT, THREADID, MARS, terminator
            byte[][] values = { new byte[] { 11, 0, 0x08, 0x34, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { (byte)(marsRequested ? 1 : 0) } };
            // Encryption is answered with 2, not supported, whatever the client asks. SQL Server
            // itself offers TLS encryption, so a client that requires it cannot connect to this
            // stub.
            int offset = values.Length * 5 + 1;
            for (int i = 0; i < values.Length; i++)
            {
                w.U8(i); w.U8(offset >> 8); w.U8(offset); w.U8(values[i].Length >> 8); w.U8(values[i].Length);
                offset += values[i].Length;
            }
            w.U8(0xFF);
            foreach (byte[] v in values) w.Bytes(v);
        }

        /// <summary>Checks LOGIN7 against the configured SQL login and opens the requested database.</summary>
        bool Login(byte[] msg, TdsWriter w)
        {
            var r = new TdsReader(msg);
            r.I32(); r.I32();
            int requestedPacket = r.I32();
            Func<int, string> field = at =>
            {
                int o = BitConverter.ToUInt16(msg, at), n = BitConverter.ToUInt16(msg, at + 2);
                return Encoding.Unicode.GetString(msg, o, n * 2);
            };
            string user = field(40);
            int po = BitConverter.ToUInt16(msg, 44), pn = BitConverter.ToUInt16(msg, 46);
            var pw = new byte[pn * 2];
            for (int i = 0; i < pw.Length; i++)
            {
                byte b = (byte)(msg[po + i] ^ 0xA5);
                pw[i] = (byte)((b << 4) | (b >> 4));
            }
            string password = Encoding.Unicode.GetString(pw);
            string database = field(68);
            int sspiLen = BitConverter.ToUInt16(msg, 80);
            // Integrated (SSPI) authentication is always refused here, and only the one configured
            // SQL login is accepted. SQL Server also authenticates Windows accounts and any number
            // of SQL logins.
            if (sspiLen > 0 || user != Program.User || password != Program.Password)
            {
                if (sspiLen > 0) Error(w, 18452, 14, "Login failed. The login is from an untrusted domain and cannot be used with Integrated authentication.");
                else Error(w, 18456, 14, "Login failed for user '" + user + "'.");
                Done(w, 0xFD, 0x0002, 0, 0);
                return false;
            }
            if (database.Length == 0) database = "master";
            if (Databases.Find(database) == null)
            {
                Error(w, 4060, 11, "Cannot open database \"" + database + "\" requested by the login. The login failed.");
                Done(w, 0xFD, 0x0002, 0, 0);
                return false;
            }
            loginDatabase = database;
            engine.Reset(database);
            EnvChange(w, 1, engine.Database, "master");
            EnvChange(w, 2, "us_english", "");
            w.U8(0xE3); w.U16(1 + 1 + 5 + 1); w.U8(7); w.U8(5); w.Bytes(Collation); w.U8(0);
            // LOGINACK: SQL interface, TDS 7.4, server version 11.0.2100
            string prog = "Microsoft SQL Server";
            w.U8(0xAD); w.U16(1 + 4 + 1 + prog.Length * 2 + 4);
            w.U8(1); w.U8(0x74); w.U8(0); w.U8(0); w.U8(4);
            w.BVarChar(prog);
            // The server version in LOGINACK is fixed at 11.0.2100. SQL Server reports its own
            // build.
            w.U8(11); w.U8(0); w.U8(0x08); w.U8(0x34);
            if (requestedPacket >= 512 && requestedPacket <= 32767) packetSize = requestedPacket;
            EnvChange(w, 4, packetSize.ToString(), "4096");
            Done(w, 0xFD, 0, 0, 0);
            mars = marsRequested;
            return true;
        }

        /// <summary>Runs an RPC request: sp_executesql with its parameters.</summary>
        void Rpc(byte[] msg, TdsWriter w)
        {
            var r = new TdsReader(msg);
            SkipHeaders(r);
            while (r.More)
            {
                int nameLen = r.U16();
                // Of the well-known procedure IDs, only 10 is mapped to sp_executesql. Any other,
                // such as those of sp_prepare or sp_execute, becomes a name that fails the check
                // below.
                string proc = nameLen == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "#proc") : r.Chars(nameLen);
                r.U16();
                var pars = new List<KeyValuePair<string, object>>();
                var types = new List<TypeInfo>();
                while (r.More && r.Buf[r.Pos] != 0xFF && r.Buf[r.Pos] != 0x80)
                {
                    string name = r.BVarChar();
                    r.U8();
                    TypeInfo t = TypeInfo.Read(r);
                    pars.Add(new KeyValuePair<string, object>(name, t.ReadValue(r)));
                    types.Add(t);
                }
                if (r.More) r.U8();
                string p = proc.ToLowerInvariant();
                // Only sp_executesql runs, and any other stored procedure gives error 2812. SQL
                // Server runs every procedure that exists.
                if (!(p == "sp_executesql" || p.EndsWith(".sp_executesql")) || pars.Count == 0)
                    throw new SqlError(2812, "Could not find stored procedure '" + proc + "'.");
                var vars = new Dictionary<string, Variable>();
                for (int i = 2; i < pars.Count; i++)
                {
                    string n = pars[i].Key.TrimStart('@').ToLowerInvariant();
                    vars[n] = new Variable { Value = pars[i].Value, IsString = types[i].IsString };
                }
                bool ok = engine.ExecuteBatch(Convert.ToString(pars[0].Value), vars, w, true);
                w.U8(0x79); w.I32(ok ? 0 : 1);
                Done(w, 0xFE, ok ? 0 : 0x0002, 0xE0, 0);
            }
        }

        /// <summary>Runs a transaction-manager request (begin, commit, rollback).</summary>
        void Transaction(byte[] msg, TdsWriter w)
        {
            var r = new TdsReader(msg);
            SkipHeaders(r);
            int request = r.U16();
            switch (request)
            {
                case 5: engine.Begin(w); break;
                case 7: engine.Commit(w); break;
                case 8: engine.Rollback(w); break;
                // Request 9, a save point, is accepted and does nothing here. SQL Server records
                // the savepoint so that a later rollback can return to it.
                case 9: break;
                default: throw new SqlError(4002, "Transaction request " + request + " is not supported.");
            }
            Done(w, 0xFD, 0, 0, 0);
        }

        /// <summary>Writes an ENVCHANGE token with string values.</summary>
        public static void EnvChange(TdsWriter w, int type, string newValue, string oldValue)
        {
            w.U8(0xE3); w.U16(3 + 2 * (newValue.Length + oldValue.Length)); w.U8(type); w.BVarChar(newValue); w.BVarChar(oldValue);
        }

        /// <summary>Writes a transaction ENVCHANGE (8 begin, 9 commit, 10 rollback).</summary>
        public static void TranChange(TdsWriter w, int type, long descriptor)
        {
            w.U8(0xE3); w.U16(11); w.U8(type);
            if (type == 8) { w.U8(8); w.I64(descriptor); w.U8(0); }
            else { w.U8(0); w.U8(8); w.I64(descriptor); }
        }

        /// <summary>Writes a DONE, DONEPROC or DONEINPROC token.</summary>
        public static void Done(TdsWriter w, int token, int status, int curCmd, long count)
        {
            w.U8(token); w.U16(status); w.U16(curCmd); w.I64(count);
        }

        /// <summary>Writes an ERROR token.</summary>
        public static void Error(TdsWriter w, int number, byte cls, string message)
        {
            // The server name in every error is fixed, the procedure name is empty and the line
            // number is always 1. SQL Server reports its instance name, the procedure and the
            // actual line.
            string server = "SQLSTANDIN";
            w.U8(0xAA);
            w.U16(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + 4);
            w.I32(number); w.U8(1); w.U8(cls);
            w.UsVarChar(message); w.BVarChar(server); w.BVarChar(""); w.I32(1);
        }
    }
}
