// TDS encoding for SqlServerStandIn: reading request messages (packets joined), writing token
// streams cut into packets, and the value formats of the types the stand-in reads and writes.
using System;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>Reads whole TDS messages and writes responses as packets of at most PacketSize bytes.</summary>
    sealed class TdsStream
    {
        readonly Stream s;
        readonly int spid;
        public int PacketSize = 4096;
        byte[] ob = new byte[32768];
        int on;
        byte packetId = 1;

        public TdsStream(Stream s, int spid) { this.s = s; this.spid = spid; }

        /// <summary>One message: its type, the status of its first packet, and its data. Null at end of stream.</summary>
        public (byte type, byte status, byte[] data)? ReadMessage()
        {
            var ms = new MemoryStream();
            byte type = 0, status = 0;
            bool first = true;
            var h = new byte[8];
            while (true)
            {
                if (!ReadFull(h, 8)) return null;
                int len = (h[2] << 8) | h[3];
                if (first) { type = h[0]; status = h[1]; first = false; }
                var body = new byte[Math.Max(0, len - 8)];
                if (!ReadFull(body, body.Length)) return null;
                ms.Write(body, 0, body.Length);
                if ((h[1] & 0x01) != 0) break;
            }
            return (type, status, ms.ToArray());
        }

        bool ReadFull(byte[] b, int n)
        {
            int got = 0;
            while (got < n)
            {
                int r = s.Read(b, got, n - got);
                if (r <= 0) return false;
                got += r;
            }
            return true;
        }

        // ---- output -------------------------------------------------------------------------------
        public void U8(byte b)
        {
            if (on >= PacketSize - 8) SendPacket(false);
            ob[on++] = b;
        }
        public void Bytes(byte[] b) { foreach (var x in b) U8(x); }
        public void U16(int v) { U8((byte)v); U8((byte)(v >> 8)); }
        public void I32(int v) { U16(v & 0xFFFF); U16((v >> 16) & 0xFFFF); }
        public void I64(long v) { I32((int)v); I32((int)(v >> 32)); }
        public void BVarChar(string v) { U8((byte)v.Length); Bytes(Encoding.Unicode.GetBytes(v)); }
        public void USVarChar(string v) { U16(v.Length); Bytes(Encoding.Unicode.GetBytes(v)); }

        void SendPacket(bool last)
        {
            int len = on + 8;
            var h = new byte[] { 0x04, (byte)(last ? 1 : 0), (byte)(len >> 8), (byte)len, (byte)(spid >> 8), (byte)spid, packetId++, 0 };
            s.Write(h, 0, 8);
            s.Write(ob, 0, on);
            on = 0;
        }

        /// <summary>Ends the response message.</summary>
        public void End() { SendPacket(true); s.Flush(); }

        /// <summary>Writes a token whose body is preceded by its 2-byte length.</summary>
        public void LenToken(byte token, Action<BinaryWriter> body)
        {
            var ms = new MemoryStream();
            using (var w = new BinaryWriter(ms, Encoding.Unicode, true)) body(w);
            U8(token); U16((int)ms.Length); Bytes(ms.ToArray());
        }

        public const byte DONE = 0xFD, DONEPROC = 0xFE, DONEINPROC = 0xFF;
        public const int MORE = 0x01, ERROR = 0x02, COUNT = 0x10, ATTN = 0x20;

        public void Done(byte token, int status, int curCmd, long count)
        {
            U8(token); U16(status); U16(curCmd); I64(count);
        }

        /// <summary>
        /// Every error token here reports the fixed server name written below and line number 1,
        /// whereas SQL Server reports its own instance name and the line where the error was
        /// raised.
        /// </summary>
        public void Error(int number, string message, string proc, byte cls = 16, byte state = 1)
        {
            LenToken(0xAA, w =>
            {
                w.Write(number); w.Write(state); w.Write(cls);
                WUS(w, message); WB(w, "TALTE\\SQLEXPRESS"); WB(w, proc ?? ""); w.Write(1);
            });
        }

        public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
        {
            LenToken(0xE3, w => { w.Write(type); w.Write((byte)newValue.Length); w.Write(newValue); w.Write((byte)oldValue.Length); w.Write(oldValue); });
        }
        public void EnvChange(byte type, string newValue, string oldValue)
        {
            LenToken(0xE3, w => { w.Write(type); WB(w, newValue); WB(w, oldValue); });
        }

        public static void WB(BinaryWriter w, string v) { w.Write((byte)v.Length); w.Write(Encoding.Unicode.GetBytes(v)); }
        public static void WUS(BinaryWriter w, string v) { w.Write((ushort)v.Length); w.Write(Encoding.Unicode.GetBytes(v)); }
    }

    /// <summary>Value formats shared by requests (parameters) and responses (rows).</summary>
    static class TdsValues
    {
        static readonly DateTime Base1900 = new DateTime(1900, 1, 1);

        public static decimal ToDecimal(bool positive, BigInteger mag, int scale)
        {
            if (mag.GetBitLength() <= 96)
            {
                var b = mag.ToByteArray(true, false);
                Array.Resize(ref b, 12);
                return new decimal(BitConverter.ToInt32(b, 0), BitConverter.ToInt32(b, 4), BitConverter.ToInt32(b, 8), !positive, (byte)Math.Min(scale, 28));
            }
            var s = mag.ToString().PadLeft(scale + 1, '0');
            if (scale > 0) s = s.Insert(s.Length - scale, ".");
            return decimal.Parse((positive ? "" : "-") + s, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>The integer that is v times 10^scale (rounded half away from zero).</summary>
        public static BigInteger Scaled(decimal v, int scale)
        {
            int[] bits = decimal.GetBits(v);
            var mag = new BigInteger((uint)bits[0]) | (new BigInteger((uint)bits[1]) << 32) | (new BigInteger((uint)bits[2]) << 64);
            int sc = (bits[3] >> 16) & 0xFF;
            if (sc < scale) mag *= BigInteger.Pow(10, scale - sc);
            else if (sc > scale)
            {
                var d = BigInteger.Pow(10, sc - scale);
                mag = (mag + d / 2) / d;
            }
            return bits[3] < 0 ? -mag : mag;
        }

        public static DateTime FromDateTime(int days, uint ticks300)
            => Base1900.AddDays(days).AddTicks((long)Math.Round(ticks300 * (TimeSpan.TicksPerSecond / 300.0)));

        public static (int days, uint ticks300) ToDateTime(DateTime dt)
        {
            // Dates before 1753-01-01 are moved up to that day, whereas SQL Server rejects such a
            // value for datetime with an out-of-range error.
            if (dt < new DateTime(1753, 1, 1)) dt = new DateTime(1753, 1, 1);
            int days = (int)(dt.Date - Base1900).TotalDays;
            long t = (long)Math.Round(dt.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
            if (t >= 300L * 86400) { days++; t = 0; }
            return (days, (uint)t);
        }
    }

    /// <summary>Reads typed values (TYPE_INFO followed by the value) from an RPC request.</summary>
    sealed class TdsReader
    {
        readonly byte[] b;
        public int P;
        public TdsReader(byte[] b, int p) { this.b = b; P = p; }
        public bool AtEnd => P >= b.Length;
        public byte U8() => b[P++];
        public int U16() { int v = b[P] | (b[P + 1] << 8); P += 2; return v; }
        public int I32() { int v = BitConverter.ToInt32(b, P); P += 4; return v; }
        public long I64() { long v = BitConverter.ToInt64(b, P); P += 8; return v; }
        public byte[] Take(int n) { var r = new byte[n]; Array.Copy(b, P, r, 0, n); P += n; return r; }
        public string Unicode(int chars) { var s = Encoding.Unicode.GetString(b, P, chars * 2); P += chars * 2; return s; }
        public string BVarChar() => Unicode(U8());

        static readonly Encoding Ansi = Encoding.GetEncoding(1252);

        byte[] Plp()
        {
            ulong total = (ulong)I64();
            if (total == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            while (true)
            {
                int n = I32();
                if (n == 0) break;
                ms.Write(b, P, n); P += n;
            }
            return ms.ToArray();
        }

        BigInteger Unsigned(int n) { var v = new BigInteger(new ReadOnlySpan<byte>(b, P, n), true, false); P += n; return v; }

        static DateTime Date3(BigInteger days) => new DateTime(1, 1, 1).AddDays((double)days);

        /// <summary>A parameter's TYPE_INFO and value; DBNull.Value for NULL.</summary>
        public object TypedValue()
        {
            byte t = U8();
            switch (t)
            {
                case 0x1F: return DBNull.Value;                                  // NULLTYPE
                case 0x30: return (int)U8();                                     // INT1
                case 0x32: return U8() != 0;                                     // BIT
                case 0x34: return (int)(short)U16();                             // INT2
                case 0x38: return I32();                                         // INT4
                case 0x7F: return I64();                                         // INT8
                case 0x3B: { var v = BitConverter.ToSingle(b, P); P += 4; return (double)v; }
                case 0x3E: { var v = BitConverter.ToDouble(b, P); P += 8; return v; }
                case 0x3D: { int d = I32(); return TdsValues.FromDateTime(d, (uint)I32()); }
                case 0x3A: { int d = U16(); return new DateTime(1900, 1, 1).AddDays(d).AddMinutes(U16()); }
                case 0x3C: { long hi = I32(); long lo = (uint)I32(); return ((hi << 32) | lo) / 10000m; }
                case 0x7A: return I32() / 10000m;
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:   // INTN BITN FLTN MONEYN DATETIMN GUID
                    {
                        U8();
                        int len = U8();
                        if (len == 0) return DBNull.Value;
                        switch (t)
                        {
                            case 0x26: return len == 1 ? U8() : len == 2 ? (short)U16() : len == 4 ? I32() : (object)I64();
                            case 0x68: return U8() != 0;
                            case 0x6D: { object v = len == 4 ? (double)BitConverter.ToSingle(b, P) : BitConverter.ToDouble(b, P); P += len; return v; }
                            case 0x6E: if (len == 4) return I32() / 10000m; else { long hi = I32(); long lo = (uint)I32(); return ((hi << 32) | lo) / 10000m; }
                            case 0x6F: if (len == 4) { int d = U16(); return new DateTime(1900, 1, 1).AddDays(d).AddMinutes(U16()); } else { int d = I32(); return TdsValues.FromDateTime(d, (uint)I32()); }
                            default: return new Guid(Take(16)).ToString();
                        }
                    }
                case 0x6A: case 0x6C:                                            // DECIMALN NUMERICN
                    {
                        U8(); U8();
                        int scale = U8();
                        int len = U8();
                        if (len == 0) return DBNull.Value;
                        bool pos = U8() == 1;
                        return TdsValues.ToDecimal(pos, Unsigned(len - 1), scale);
                    }
                case 0x28:                                                       // DATE
                    {
                        int len = U8();
                        if (len == 0) return DBNull.Value;
                        return Date3(Unsigned(3));
                    }
                case 0x29: case 0x2A: case 0x2B:                                 // TIME DATETIME2 DATETIMEOFFSET
                    {
                        int scale = U8();
                        int len = U8();
                        if (len == 0) return DBNull.Value;
                        int timeLen = len - (t == 0x29 ? 0 : t == 0x2A ? 3 : 5);
                        var units = Unsigned(timeLen);
                        long ticks = (long)(units * BigInteger.Pow(10, 7 - scale));
                        if (t == 0x29) return new TimeSpan(ticks);
                        var dt = Date3(Unsigned(3)).AddTicks(ticks);
                        // The offset is added to the stored UTC time and then dropped, so a plain
                        // DateTime comes back; SQL Server keeps a datetimeoffset value together
                        // with its offset.
                        if (t == 0x2B) { short off = (short)U16(); dt = dt.AddMinutes(off); }
                        return dt;
                    }
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:  // NVARCHAR NCHAR VARCHAR CHAR VARBINARY BINARY
                    {
                        int max = U16();
                        bool text = t != 0xA5 && t != 0xAD;
                        // The collation bytes are skipped, so VARCHAR and CHAR data are always
                        // decoded with code page 1252 below; SQL Server decodes them with the code
                        // page of the collation sent with the parameter.
                        if (text) P += 5;                                        // collation
                        byte[] data;
                        if (max == 0xFFFF) data = Plp();
                        else { int n = U16(); data = n == 0xFFFF ? null : Take(n); }
                        if (data == null) return DBNull.Value;
                        if (!text) return data;
                        return (t == 0xE7 || t == 0xEF) ? Encoding.Unicode.GetString(data) : Ansi.GetString(data);
                    }
                case 0x63: case 0x23: case 0x22:                                 // NTEXT TEXT IMAGE
                    {
                        I32();
                        if (t != 0x22) P += 5;
                        int n = I32();
                        if (n == -1) return DBNull.Value;
                        var data = Take(n);
                        return t == 0x63 ? Encoding.Unicode.GetString(data) : t == 0x23 ? Ansi.GetString(data) : (object)data;
                    }
                case 0xF1:                                                       // XML (no schema)
                    {
                        // XML parameters bound to a schema collection throw here, while SQL Server
                        // accepts them.
                        if (U8() != 0) throw new NotSupportedException("XML parameters with a schema");
                        var data = Plp();
                        return data == null ? DBNull.Value : (object)Encoding.Unicode.GetString(data);
                    }
                default:
                    // Type codes not handled above, such as sql_variant or table-valued
                    // parameters, throw NotSupportedException; SQL Server accepts these parameter
                    // types.
                    throw new NotSupportedException($"parameter type 0x{t:X2}");
            }
        }
    }
}
