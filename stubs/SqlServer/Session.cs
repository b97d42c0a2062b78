// Stands in for the product's SQL Server: one client connection in TDS 7.4. Pre-login is answered without
// encryption, the login checks the SQL login of the data file, and each SQL batch or sp_executesql call is
// one LINQ to SQL SELECT of the form
//   SELECT [t0].[A], [t0].[B] FROM [dbo].[T] AS [t0] WHERE ([t0].[C] = @p0) AND ([t0].[D] LIKE @p1) ORDER BY [t0].[A]
// evaluated on the rows of table T in the data file (case-insensitive, as the Chinese_PRC_CI_AS collation
// compares), the values taken from the call's parameters; columns are sent as nvarchar. Anything else is
// answered with an error.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace SqlServer
{
    public class Session
    {
        private static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };

        private static readonly Regex Select = new Regex(@"^SELECT (?<columns>.+?)\s+FROM \[dbo\]\.\[(?<table>\w+)\] AS \[t0\](\s+WHERE (?<where>.+?))?(\s+ORDER BY (?<order>.+?))?\s*$", RegexOptions.Singleline);

        private static readonly Regex Column = new Regex(@"^\[t0\]\.\[(?<name>\w+)\]( (?<desc>DESC))?$");

        private static readonly Regex Condition = new Regex(@"^\(\[t0\]\.\[(?<column>\w+)\] (?<op>=|LIKE) (?<param>@\w+)\)$");

        private readonly Stream stream;

        private readonly JObject database;

        private int packetSize = 4096;

        public Session(Stream stream, JObject database)
        {
            this.stream = stream;
            this.database = database;
        }

        public void Run()
        {
            byte[] m;
            while ((m = Receive(out byte type)) != null)
            {
                var reply = new BinaryWriter(new MemoryStream());
                try
                {
                    // Any other packet type, such as an attention, gets an empty reply packet
                    // here, whereas SQL Server acknowledges an attention with a DONE token
                    // carrying the attention bit.
                    if (type == 0x12) PreLogin(reply);
                    else if (type == 0x10 && !Login(m, reply)) { Send(reply); return; }
                    else if (type == 0x01) Query(Encoding.Unicode.GetString(m, Headers(m), m.Length - Headers(m)), new Dictionary<string, string>(), reply, false);
                    else if (type == 0x03) Call(m, reply);
                }
                catch (Exception e)
                {
                    reply = new BinaryWriter(new MemoryStream());
                    // Every failure is sent as error 50000 with the text of SQL Server's own
                    // message, where SQL Server gives each its own number, such as 208 for an
                    // invalid object name or 2812 for a missing stored procedure.
                    Error(reply, 50000, e.Message);
                    Done(reply, 0xFD, 0x02, 0, 0);
                }
                Send(reply);
            }
        }

        private static void PreLogin(BinaryWriter reply)
        {
            // VERSION 15.0.2000, ENCRYPTION not supported, INSTOPT, THREADID, MARS off.
            var options = new (byte Key, byte[] Value)[] { (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, new byte[0]), (4, new byte[] { 0 }) };
            int at = options.Length * 5 + 1;
            foreach (var o in options)
            {
                reply.Write(o.Key);
                reply.Write(BigEndian((ushort)at));
                reply.Write(BigEndian((ushort)o.Value.Length));
                at += o.Value.Length;
            }
            reply.Write((byte)0xFF);
            foreach (var o in options) reply.Write(o.Value);
        }

        private bool Login(byte[] m, BinaryWriter reply)
        {
            string Text(int at) => Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, at), BitConverter.ToUInt16(m, at + 2) * 2);
            // The packet size the client asks for is taken as it is, without the bounds SQL Server
            // keeps it within.
            packetSize = BitConverter.ToInt32(m, 8);
            string user = Text(40), db = Text(68);
            // The client swaps the nibbles of each byte of the password and XORs it with 0xA5.
            byte[] password = m.Skip(BitConverter.ToUInt16(m, 44)).Take(BitConverter.ToUInt16(m, 46) * 2)
                .Select(b => (byte)(((b ^ 0xA5) << 4 | (b ^ 0xA5) >> 4) & 0xFF)).ToArray();
            JToken login = database["login"];
            if (user != (string)login["user"] || Encoding.Unicode.GetString(password) != (string)login["password"])
            {
                Error(reply, 18456, $"Login failed for user '{user}'.");
                Done(reply, 0xFD, 0x02, 0, 0);
                return false;
            }
            // The database named at login becomes the current one without any check that it
            // exists, whereas SQL Server refuses a login to a database it cannot open.
            EnvChange(reply, 1, BVarChar(db), BVarChar("master"));
            EnvChange(reply, 7, new byte[] { 5 }.Concat(Collation).ToArray(), new byte[] { 0 });
            byte[] ack = new byte[] { 1, 0x74, 0, 0, 4 }.Concat(BVarChar("Microsoft SQL Server")).Concat(new byte[] { 15, 0, 0x07, 0xD0 }).ToArray();
            reply.Write((byte)0xAD);
            reply.Write((ushort)ack.Length);
            reply.Write(ack);
            EnvChange(reply, 4, BVarChar(packetSize.ToString()), BVarChar("4096"));
            Done(reply, 0xFD, 0, 0, 0);
            return true;
        }

        /// <summary>An RPC: sp_executesql with the statement, the declarations and the named values.</summary>
        private void Call(byte[] m, BinaryWriter reply)
        {
            int at = Headers(m);
            ushort nameLength = BitConverter.ToUInt16(m, at);
            string procedure = nameLength == 0xFFFF ? (BitConverter.ToUInt16(m, at + 2) == 10 ? "sp_executesql" : "#" + BitConverter.ToUInt16(m, at + 2))
                : Encoding.Unicode.GetString(m, at + 2, nameLength * 2);
            at += nameLength == 0xFFFF ? 4 : 2 + nameLength * 2;
            if (procedure != "sp_executesql") throw new Exception($"Could not find stored procedure '{procedure}'.");
            at += 2;
            var values = new List<(string Name, string Value)>();
            while (at < m.Length)
            {
                string name = Encoding.Unicode.GetString(m, at + 1, m[at] * 2);
                at += 1 + m[at] * 2 + 1;
                if (m[at] != 0xE7) throw new Exception($"The stand-in takes nvarchar parameters only, not type 0x{m[at]:X2}.");
                ushort max = BitConverter.ToUInt16(m, at + 1);
                at += 1 + 2 + Collation.Length;
                string value = null;
                if (max == 0xFFFF)
                {
                    // nvarchar(max): total length (all ones: NULL), then chunks up to one of length 0.
                    bool isNull = BitConverter.ToUInt64(m, at) == ulong.MaxValue;
                    at += 8;
                    var text = new StringBuilder();
                    for (int chunk; !isNull && (chunk = BitConverter.ToInt32(m, at)) > 0; at += chunk) text.Append(Encoding.Unicode.GetString(m, at += 4, chunk));
                    if (!isNull) { value = text.ToString(); at += 4; }
                }
                else
                {
                    ushort length = BitConverter.ToUInt16(m, at);
                    at += 2;
                    if (length != 0xFFFF) { value = Encoding.Unicode.GetString(m, at, length); at += length; }
                }
                values.Add((name, value));
            }
            Query(values[0].Value, values.Skip(2).ToDictionary(v => v.Name, v => v.Value), reply, true);
        }

        private void Query(string statement, Dictionary<string, string> parameters, BinaryWriter reply, bool procedure)
        {
            Match select = Select.Match(statement.Trim());
            if (!select.Success) throw new Exception("The stand-in does not answer this statement: " + statement);
            if (!(database[select.Groups["table"].Value] is JArray table)) throw new Exception($"Invalid object name 'dbo.{select.Groups["table"].Value}'.");
            Match[] columns = select.Groups["columns"].Value.Split(new[] { ", " }, StringSplitOptions.None).Select(c => Column.Match(c.Trim())).ToArray();
            if (columns.Any(c => !c.Success || c.Groups["desc"].Success)) throw new Exception("The stand-in does not answer these columns: " + select.Groups["columns"].Value);

            IEnumerable<JObject> rows = table.OfType<JObject>();
            if (select.Groups["where"].Success)
            {
                foreach (string part in select.Groups["where"].Value.Split(new[] { " AND " }, StringSplitOptions.None))
                {
                    Match condition = Condition.Match(part.Trim());
                    if (!condition.Success) throw new Exception("The stand-in does not answer this condition: " + part);
                    string column = condition.Groups["column"].Value, value = parameters[condition.Groups["param"].Value];
                    // A NULL pattern becomes an empty pattern here, so LIKE NULL matches rows
                    // whose value is the empty string, where SQL Server matches none; brackets
                    // match themselves instead of forming character classes.
                    Regex like = new Regex("^" + Regex.Escape(value ?? "").Replace("%", ".*").Replace("_", ".") + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    // Equality compares whole strings, so trailing spaces count here, while SQL
                    // Server ignores them when comparing with =.
                    rows = condition.Groups["op"].Value == "="
                        ? rows.Where(r => value != null && string.Equals((string)r[column], value, StringComparison.OrdinalIgnoreCase))
                        : rows.Where(r => (string)r[column] != null && like.IsMatch((string)r[column]));
                }
            }
            if (select.Groups["order"].Success)
            {
                IOrderedEnumerable<JObject> ordered = null;
                foreach (Match key in select.Groups["order"].Value.Split(new[] { ", " }, StringSplitOptions.None).Select(o => Column.Match(o.Trim())))
                {
                    if (!key.Success) throw new Exception("The stand-in does not answer this order: " + select.Groups["order"].Value);
                    Func<JObject, string> by = r => (string)r[key.Groups["name"].Value];
                    bool desc = key.Groups["desc"].Success;
                    // Rows are ordered by UTF-16 code with case ignored, not by the collation's
                    // own order, so Chinese text can sort differently than in SQL Server.
                    ordered = ordered == null ? (desc ? rows.OrderByDescending(by, StringComparer.OrdinalIgnoreCase) : rows.OrderBy(by, StringComparer.OrdinalIgnoreCase))
                        : (desc ? ordered.ThenByDescending(by, StringComparer.OrdinalIgnoreCase) : ordered.ThenBy(by, StringComparer.OrdinalIgnoreCase));
                }
                rows = ordered;
            }

            reply.Write((byte)0x81);
            reply.Write((ushort)columns.Length);
            foreach (Match c in columns)
            {
                reply.Write(0u);
                reply.Write((ushort)0x0001);
                reply.Write((byte)0xE7);
                reply.Write((ushort)8000);
                reply.Write(Collation);
                reply.Write(BVarChar(c.Groups["name"].Value));
            }
            ulong count = 0;
            foreach (JObject row in rows)
            {
                reply.Write((byte)0xD1);
                foreach (Match c in columns)
                {
                    string value = (string)row[c.Groups["name"].Value];
                    reply.Write(value == null ? (ushort)0xFFFF : (ushort)(value.Length * 2));
                    if (value != null) reply.Write(Encoding.Unicode.GetBytes(value));
                }
                count++;
            }
            if (!procedure)
            {
                Done(reply, 0xFD, 0x10, 0xC1, count);
                return;
            }
            Done(reply, 0xFF, 0x10, 0xC1, count);
            reply.Write((byte)0x79);
            reply.Write(0);
            Done(reply, 0xFE, 0, 0xE0, 0);
        }

        /// <summary>Where the statement starts: after the ALL_HEADERS block of a batch or RPC.</summary>
        private static int Headers(byte[] m) => (int)BitConverter.ToUInt32(m, 0);

        private static void Error(BinaryWriter reply, int number, string message)
        {
            var body = new BinaryWriter(new MemoryStream());
            body.Write(number);
            body.Write((byte)1);
            body.Write((byte)(number == 18456 ? 14 : 16));
            body.Write((ushort)message.Length);
            body.Write(Encoding.Unicode.GetBytes(message));
            body.Write(BVarChar("127.0.0.1"));
            body.Write(BVarChar(""));
            body.Write(1);
            byte[] bytes = ((MemoryStream)body.BaseStream).ToArray();
            reply.Write((byte)0xAA);
            reply.Write((ushort)bytes.Length);
            reply.Write(bytes);
        }

        private static void Done(BinaryWriter reply, byte token, ushort status, ushort command, ulong count)
        {
            reply.Write(token);
            reply.Write(status);
            reply.Write(command);
            reply.Write(count);
        }

        private static void EnvChange(BinaryWriter reply, byte type, byte[] newValue, byte[] oldValue)
        {
            reply.Write((byte)0xE3);
            reply.Write((ushort)(1 + newValue.Length + oldValue.Length));
            reply.Write(type);
            reply.Write(newValue);
            reply.Write(oldValue);
        }

        private static byte[] BVarChar(string s) => new[] { (byte)s.Length }.Concat(Encoding.Unicode.GetBytes(s)).ToArray();

        private static byte[] BigEndian(ushort v) => new[] { (byte)(v >> 8), (byte)v };

        /// <summary>One message: the packets of one type up to the one marked end-of-message; null at the end of the stream.</summary>
        private byte[] Receive(out byte type)
        {
            var message = new MemoryStream();
            type = 0;
            byte[] header = new byte[8];
            do
            {
                if (!ReadFully(header)) return null;
                type = header[0];
                byte[] body = new byte[(header[2] << 8 | header[3]) - 8];
                if (!ReadFully(body)) return null;
                message.Write(body, 0, body.Length);
            } while ((header[1] & 0x01) == 0);
            return message.ToArray();
        }

        private bool ReadFully(byte[] buffer)
        {
            for (int at = 0, n; at < buffer.Length; at += n)
                if ((n = stream.Read(buffer, at, buffer.Length - at)) == 0) return false;
            return true;
        }

        /// <summary>The reply as tabular-result packets no longer than the packet size agreed at login.</summary>
        private void Send(BinaryWriter reply)
        {
            byte[] data = ((MemoryStream)reply.BaseStream).ToArray();
            byte id = 1;
            for (int at = 0; at < data.Length || at == 0; at += packetSize - 8, id++)
            {
                int length = Math.Min(packetSize - 8, data.Length - at);
                bool last = at + length >= data.Length;
                // The header's SPID field stays 0 here, where SQL Server puts the session's
                // process id.
                stream.Write(new byte[] { 0x04, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, id, 0 }, 0, 8);
                stream.Write(data, at, length);
                if (last) break;
            }
            stream.Flush();
        }
    }
}
