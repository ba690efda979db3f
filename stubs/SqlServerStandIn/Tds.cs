// Stand-in for Microsoft SQL Server used by this project's tests and tries (not part of the product).
// Tds.cs: the part of TDS 7.4 that Mono's SqlClient uses (PRELOGIN, LOGIN7, SQL batch, RPC, ATTENTION)
// and the reply tokens COLMETADATA / ROW / DONE* / RETURNSTATUS / RETURNVALUE / ERROR.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>One parameter of an RPC request, as received.</summary>
    public class RpcParam
    {
        public string Name;   // exactly as received, "@" included
        public bool IsOutput;
        public object Value;  // null for SQL NULL
    }

    /// <summary>What a handler answers: result sets, output values (by name, any case) or an error.</summary>
    public class Reply
    {
        public List<DataTable> Sets = new List<DataTable>();
        public Dictionary<string, object> Outputs = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        public string Error;
        public int ErrorNumber = 50000;
    }

    public class TdsConnection
    {
        #region Fields
        const int PacketSize = 4096;
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        static readonly Encoding Ansi = Encoding.GetEncoding(28591);
        readonly NetworkStream _stream;
        readonly Func<string, List<RpcParam>, bool, Reply> _dispatch;
        byte _packetId;
        #endregion

        public TdsConnection(TcpClient client, Func<string, List<RpcParam>, bool, Reply> dispatch)
        {
            _stream = client.GetStream();
            _dispatch = dispatch;
        }

        #region Message loop
        public void Run()
        {
            while (true)
            {
                byte type;
                byte[] msg = ReadMessage(out type);
                if (msg == null) return;
                switch (type)
                {
                    case 0x12: Send(PreLoginReply()); break;
                    case 0x10: Send(LoginReply(msg)); break;
                    case 0x01:
                        {
                            int skip = BitConverter.ToInt32(msg, 0);
                            string sql = Encoding.Unicode.GetString(msg, skip, msg.Length - skip);
                            Send(Answer(sql, new List<RpcParam>(), false));
                            break;
                        }
                    case 0x03:
                        byte[] reply;
                        try { reply = RpcRequest(msg); }
                        catch (Exception ex) { var w = new BinaryWriter(new MemoryStream()); WriteError(w, 8016, ex.Message, ""); w.Write(Done(0xFE, 0x0002, 0)); reply = ((MemoryStream)w.BaseStream).ToArray(); }
                        Send(reply);
                        break;
                    case 0x06: Send(Done(0xFD, 0x0020, 0)); break;
                    default: return;
                }
            }
        }

        byte[] ReadMessage(out byte type)
        {
            type = 0;
            var ms = new MemoryStream();
            byte[] hdr = new byte[8];
            while (true)
            {
                if (!ReadExact(hdr, 8)) return null;
                type = hdr[0];
                int len = (hdr[2] << 8) | hdr[3];
                byte[] body = new byte[len - 8];
                if (!ReadExact(body, body.Length)) return null;
                ms.Write(body, 0, body.Length);
                if ((hdr[1] & 0x01) != 0) return ms.ToArray();
            }
        }

        bool ReadExact(byte[] buf, int count)
        {
            int got = 0;
            while (got < count)
            {
                int n;
                try { n = _stream.Read(buf, got, count - got); } catch (IOException) { return false; }
                if (n <= 0) return false;
                got += n;
            }
            return true;
        }

        void Send(byte[] data)
        {
            int off = 0;
            do
            {
                int n = Math.Min(PacketSize - 8, data.Length - off);
                byte[] pkt = new byte[n + 8];
                pkt[0] = 0x04;
                pkt[1] = (byte)(off + n >= data.Length ? 0x01 : 0x00);
                pkt[2] = (byte)((n + 8) >> 8);
                pkt[3] = (byte)(n + 8);
                pkt[6] = ++_packetId;
                Buffer.BlockCopy(data, off, pkt, 8, n);
                _stream.Write(pkt, 0, pkt.Length);
                off += n;
            } while (off < data.Length);
        }
        #endregion

        #region Login
        static byte[] PreLoginReply()
        {
            // VERSION(6) ENCRYPTION(1)=NOT_SUP INSTOPT(1) MARS(1), terminator
            var ms = new MemoryStream();
            int dataOff = 4 * 5 + 1;
            byte[][] vals = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0x00 }, new byte[] { 0x00 } };
            byte[] tokens = { 0x00, 0x01, 0x02, 0x04 };
            for (int i = 0; i < tokens.Length; i++)
            {
                ms.WriteByte(tokens[i]);
                ms.WriteByte((byte)(dataOff >> 8)); ms.WriteByte((byte)dataOff);
                ms.WriteByte(0); ms.WriteByte((byte)vals[i].Length);
                dataOff += vals[i].Length;
            }
            ms.WriteByte(0xFF);
            foreach (var v in vals) ms.Write(v, 0, v.Length);
            return ms.ToArray();
        }

        /// <summary>
        /// Any login is accepted: the user name and password in the message are never read, and the
        /// requested database is only echoed back, whereas SQL Server checks credentials and the
        /// database and refuses a failed login with an error.
        /// </summary>
        static byte[] LoginReply(byte[] msg)
        {
            int dbOff = BitConverter.ToUInt16(msg, 68), dbLen = BitConverter.ToUInt16(msg, 70);
            string db = dbLen > 0 ? Encoding.Unicode.GetString(msg, dbOff, dbLen * 2) : "master";
            var w = new BinaryWriter(new MemoryStream());
            EnvChange(w, 1, BVarChar(db), BVarChar("master"));
            byte[] coll = new byte[6]; coll[0] = 5; Buffer.BlockCopy(Collation, 0, coll, 1, 5);
            EnvChange(w, 7, coll, new byte[] { 0 });
            // The packet size is always reported as 4096, whatever the client asked for, while SQL
            // Server grants the size requested in the login within its own limits.
            EnvChange(w, 4, BVarChar(PacketSize.ToString()), BVarChar(PacketSize.ToString()));
            byte[] prog = BVarChar("SqlServerStandIn");
            w.Write((byte)0xAD); w.Write((ushort)(1 + 4 + prog.Length + 4));
            w.Write((byte)1); w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            w.Write(prog); w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
            w.Write(Done(0xFD, 0, 0));
            return ((MemoryStream)w.BaseStream).ToArray();
        }

        static void EnvChange(BinaryWriter w, byte type, byte[] newVal, byte[] oldVal)
        {
            w.Write((byte)0xE3); w.Write((ushort)(1 + newVal.Length + oldVal.Length));
            w.Write(type); w.Write(newVal); w.Write(oldVal);
        }
        #endregion

        #region Requests
        byte[] RpcRequest(byte[] msg)
        {
            var r = new BinaryReader(new MemoryStream(msg));
            r.BaseStream.Position = BitConverter.ToInt32(msg, 0);
            ushort nameLen = r.ReadUInt16();
            // A procedure sent by number is passed on as "#" plus that number, not resolved to the
            // matching system procedure as SQL Server does.
            string name = nameLen == 0xFFFF ? "#" + r.ReadUInt16() : Encoding.Unicode.GetString(r.ReadBytes(nameLen * 2));
            r.ReadUInt16(); // option flags
            var ps = new List<RpcParam>();
            while (r.BaseStream.Position < msg.Length)
            {
                var p = new RpcParam();
                int n = r.ReadByte();
                p.Name = Encoding.Unicode.GetString(r.ReadBytes(n * 2));
                p.IsOutput = (r.ReadByte() & 0x01) != 0;
                p.Value = ReadTypedValue(r);
                ps.Add(p);
            }
            return Answer(name, ps, true);
        }

        static object ReadTypedValue(BinaryReader r)
        {
            byte t = r.ReadByte();
            switch (t)
            {
                case 0x30: return r.ReadByte();
                case 0x34: return r.ReadInt16();
                case 0x38: return r.ReadInt32();
                case 0x7F: return r.ReadInt64();
                case 0x32: return r.ReadByte() != 0;
                case 0x3E: return r.ReadDouble();
                case 0x3B: return (double)r.ReadSingle();
                case 0x3D: return ReadDateTime(r, 8);
                case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x6E: case 0x24:
                    {
                        r.ReadByte();
                        int len = r.ReadByte();
                        if (len == 0) return null;
                        switch (t)
                        {
                            case 0x26: return len == 1 ? r.ReadByte() : len == 2 ? r.ReadInt16() : len == 4 ? r.ReadInt32() : (object)r.ReadInt64();
                            case 0x68: return r.ReadByte() != 0;
                            case 0x6D: return len == 4 ? r.ReadSingle() : r.ReadDouble();
                            case 0x6F: return ReadDateTime(r, len);
                            case 0x6E: return len == 4 ? r.ReadInt32() / 10000m : ((long)r.ReadInt32() << 32 | r.ReadUInt32()) / 10000m;
                            default: return new Guid(r.ReadBytes(len)).ToString();
                        }
                    }
                case 0x6A: case 0x6C:
                    {
                        r.ReadByte(); r.ReadByte();
                        int scale = r.ReadByte();
                        int len = r.ReadByte();
                        if (len == 0) return null;
                        bool pos = r.ReadByte() == 1;
                        byte[] mag = new byte[16];
                        Buffer.BlockCopy(r.ReadBytes(len - 1), 0, mag, 0, len - 1);
                        return new decimal(BitConverter.ToInt32(mag, 0), BitConverter.ToInt32(mag, 4), BitConverter.ToInt32(mag, 8), !pos, (byte)scale);
                    }
                case 0x28:
                    {
                        int len = r.ReadByte();
                        if (len == 0) return null;
                        byte[] b = r.ReadBytes(3);
                        return new DateTime(1, 1, 1).AddDays(b[0] | b[1] << 8 | b[2] << 16);
                    }
                case 0x2A:
                    {
                        int scale = r.ReadByte();
                        int len = r.ReadByte();
                        if (len == 0) return null;
                        byte[] tb = new byte[8];
                        Buffer.BlockCopy(r.ReadBytes(len - 3), 0, tb, 0, len - 3);
                        long units = BitConverter.ToInt64(tb, 0);
                        byte[] b = r.ReadBytes(3);
                        return new DateTime(1, 1, 1).AddDays(b[0] | b[1] << 8 | b[2] << 16).AddTicks(units * (long)Math.Pow(10, 7 - scale));
                    }
                case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD:
                    {
                        ushort max = r.ReadUInt16();
                        bool text = t != 0xA5 && t != 0xAD;
                        if (text) r.ReadBytes(5);
                        byte[] data;
                        if (max == 0xFFFF)
                        {
                            ulong total = r.ReadUInt64();
                            if (total == ulong.MaxValue) return null;
                            var ms = new MemoryStream();
                            for (uint chunk; (chunk = r.ReadUInt32()) != 0;) ms.Write(r.ReadBytes((int)chunk), 0, (int)chunk);
                            data = ms.ToArray();
                        }
                        else
                        {
                            ushort len = r.ReadUInt16();
                            if (len == 0xFFFF) return null;
                            data = r.ReadBytes(len);
                        }
                        if (!text) return data;
                        return t == 0xE7 || t == 0xEF ? Encoding.Unicode.GetString(data) : Ansi.GetString(data);
                    }
                default:
                    // Parameter types not listed above are refused, and Run turns that into an
                    // error reply, where SQL Server would accept them.
                    throw new NotSupportedException("TDS type 0x" + t.ToString("X2"));
            }
        }

        static DateTime ReadDateTime(BinaryReader r, int len)
        {
            var baseDate = new DateTime(1900, 1, 1);
            if (len == 4) return baseDate.AddDays(r.ReadUInt16()).AddMinutes(r.ReadUInt16());
            int days = r.ReadInt32();
            uint ticks = r.ReadUInt32();
            return baseDate.AddDays(days).AddMilliseconds(Math.Round(ticks * 10 / 3.0));
        }
        #endregion

        #region Replies
        byte[] Answer(string name, List<RpcParam> ps, bool rpc)
        {
            Reply reply;
            try { reply = _dispatch(name, ps, rpc); }
            catch (Exception ex) { reply = new Reply { Error = ex.Message }; }
            var w = new BinaryWriter(new MemoryStream());
            if (reply.Error != null)
            {
                WriteError(w, reply.ErrorNumber, reply.Error, rpc ? name : "");
                w.Write(Done(rpc ? (byte)0xFE : (byte)0xFD, 0x0002, 0));
                return ((MemoryStream)w.BaseStream).ToArray();
            }
            for (int i = 0; i < reply.Sets.Count; i++)
            {
                WriteTable(w, reply.Sets[i]);
                bool last = !rpc && i == reply.Sets.Count - 1;
                w.Write(Done(rpc ? (byte)0xFF : (byte)0xFD, (ushort)(0x0010 | (last ? 0 : 0x0001)), reply.Sets[i].Rows.Count));
            }
            if (rpc)
            {
                // The return status is always 0 here, while SQL Server sends the value the
                // procedure returned.
                w.Write((byte)0x79); w.Write(0);
                for (int i = 0; i < ps.Count; i++)
                {
                    if (!ps[i].IsOutput) continue;
                    object v;
                    // An output parameter the handler did not set comes back as NULL, whereas SQL
                    // Server returns its input value when the procedure leaves it unassigned.
                    reply.Outputs.TryGetValue(ps[i].Name.TrimStart('@'), out v);
                    if (v == null) reply.Outputs.TryGetValue(ps[i].Name, out v);
                    w.Write((byte)0xAC); w.Write((ushort)i); w.Write(BVarChar(ps[i].Name));
                    w.Write((byte)0x01); w.Write(0); w.Write((ushort)0x0001);
                    // A NULL output is always typed as int here, not as the parameter's declared
                    // type.
                    Type clr = v == null || v is DBNull ? typeof(int) : v.GetType();
                    WriteTypeInfo(w, clr);
                    WriteValue(w, clr, v);
                }
                w.Write(Done(0xFE, 0, 0));
            }
            else if (reply.Sets.Count == 0) w.Write(Done(0xFD, 0, 0));
            return ((MemoryStream)w.BaseStream).ToArray();
        }

        static void WriteError(BinaryWriter w, int number, string text, string proc)
        {
            if (text.Length > 4000) text = text.Substring(0, 4000);
            byte[] srv = BVarChar("SqlServerStandIn"), pr = BVarChar(proc.Length > 120 ? proc.Substring(0, 120) : proc);
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + 2 + text.Length * 2 + srv.Length + pr.Length + 4));
            // Severity is fixed at 16 and state and line at 1, where SQL Server reports each
            // error's own class, state and line number.
            w.Write(number); w.Write((byte)1); w.Write((byte)16);
            w.Write((ushort)text.Length); w.Write(Encoding.Unicode.GetBytes(text));
            w.Write(srv); w.Write(pr); w.Write(1);
        }

        static void WriteTable(BinaryWriter w, DataTable t)
        {
            w.Write((byte)0x81); w.Write((ushort)t.Columns.Count);
            foreach (DataColumn c in t.Columns)
            {
                w.Write(0); w.Write((ushort)0x0001);
                WriteTypeInfo(w, c.DataType);
                w.Write(BVarChar(c.ColumnName));
            }
            foreach (DataRow row in t.Rows)
            {
                w.Write((byte)0xD1);
                foreach (DataColumn c in t.Columns) WriteValue(w, c.DataType, row[c]);
            }
        }

        static void WriteTypeInfo(BinaryWriter w, Type t)
        {
            // Only a few column types go out: bool, byte and short are sent as 4-byte integers
            // rather than bit, tinyint or smallint, decimals always as precision 38 scale 2, and
            // other types as text, so declared column types are not kept as SQL Server keeps them.
            if (t == typeof(int) || t == typeof(short) || t == typeof(byte) || t == typeof(bool)) { w.Write((byte)0x26); w.Write((byte)4); }
            else if (t == typeof(long)) { w.Write((byte)0x26); w.Write((byte)8); }
            else if (t == typeof(double) || t == typeof(float)) { w.Write((byte)0x6D); w.Write((byte)8); }
            else if (t == typeof(decimal)) { w.Write((byte)0x6A); w.Write((byte)17); w.Write((byte)38); w.Write((byte)2); }
            else if (t == typeof(DateTime)) { w.Write((byte)0x6F); w.Write((byte)8); }
            else { w.Write((byte)0xE7); w.Write((ushort)8000); w.Write(Collation); }
        }

        static void WriteValue(BinaryWriter w, Type t, object v)
        {
            bool isNull = v == null || v is DBNull;
            if (t == typeof(int) || t == typeof(short) || t == typeof(byte) || t == typeof(bool))
            {
                if (isNull) { w.Write((byte)0); return; }
                w.Write((byte)4); w.Write(v is bool ? ((bool)v ? 1 : 0) : Convert.ToInt32(v));
            }
            else if (t == typeof(long)) { if (isNull) w.Write((byte)0); else { w.Write((byte)8); w.Write(Convert.ToInt64(v)); } }
            else if (t == typeof(double) || t == typeof(float)) { if (isNull) w.Write((byte)0); else { w.Write((byte)8); w.Write(Convert.ToDouble(v)); } }
            else if (t == typeof(decimal))
            {
                if (isNull) { w.Write((byte)0); return; }
                // Decimals are rounded to two places, so for example 1.235 comes back as 1.24,
                // unlike SQL Server, which keeps the declared scale.
                decimal d = decimal.Truncate(Math.Round(Convert.ToDecimal(v), 2) * 100m);
                int[] bits = decimal.GetBits(d);
                w.Write((byte)17); w.Write((byte)(d < 0 ? 0 : 1));
                w.Write(bits[0]); w.Write(bits[1]); w.Write(bits[2]); w.Write(0);
            }
            else if (t == typeof(DateTime))
            {
                if (isNull) { w.Write((byte)0); return; }
                DateTime dt = (DateTime)v;
                w.Write((byte)8); w.Write((int)(dt.Date - new DateTime(1900, 1, 1)).TotalDays);
                w.Write((uint)Math.Round(dt.TimeOfDay.TotalMilliseconds * 0.3));
            }
            else
            {
                if (isNull) { w.Write((ushort)0xFFFF); return; }
                string s = Convert.ToString(v);
                // Text longer than 4000 characters is cut to 4000, while SQL Server returns the
                // whole value.
                if (s.Length > 4000) s = s.Substring(0, 4000);
                w.Write((ushort)(s.Length * 2)); w.Write(Encoding.Unicode.GetBytes(s));
            }
        }

        static byte[] Done(byte token, ushort status, long rows)
        {
            var b = new byte[13];
            b[0] = token;
            BitConverter.GetBytes(status).CopyTo(b, 1);
            BitConverter.GetBytes((ushort)0xC1).CopyTo(b, 3);
            BitConverter.GetBytes(rows).CopyTo(b, 5);
            return b;
        }

        static byte[] BVarChar(string s)
        {
            if (s.Length > 255) s = s.Substring(0, 255);
            var b = new byte[1 + s.Length * 2];
            b[0] = (byte)s.Length;
            Encoding.Unicode.GetBytes(s, 0, s.Length, b, 1);
            return b;
        }
        #endregion
    }
}
