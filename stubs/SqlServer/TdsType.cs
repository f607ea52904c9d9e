// Part of the SQL Server stand-in (stubs/SqlServer): TDS TYPE_INFO and value encoding for the types
// SqlClient sends as parameters and the ones the stand-in sends back for MariaDB columns.
using System;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    public sealed class TdsType
    {
        public const byte INTN = 0x26, BITN = 0x68, FLTN = 0x6D, MONEYN = 0x6E, DATETIMN = 0x6F, GUID = 0x24,
            DECIMALN = 0x6A, NUMERICN = 0x6C, DATE = 0x28, TIME = 0x29, DATETIME2 = 0x2A, DATETIMEOFFSET = 0x2B,
            BIGVARCHAR = 0xA7, BIGCHAR = 0xAF, NVARCHAR = 0xE7, NCHAR = 0xEF, BIGVARBINARY = 0xA5, BIGBINARY = 0xAD,
            TEXT = 0x23, NTEXT = 0x63, IMAGE = 0x22, XML = 0xF1, NULLTYPE = 0x1F,
            INT1 = 0x30, INT2 = 0x34, INT4 = 0x38, INT8 = 0x7F, BIT = 0x32, FLT4 = 0x3B, FLT8 = 0x3E,
            MONEY = 0x3C, MONEY4 = 0x7A, DATETIME = 0x3D, DATETIM4 = 0x3A;

        public static readonly byte[] DefaultCollation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        static readonly DateTime Base1900 = new DateTime(1900, 1, 1);

        public byte Code;
        public int MaxLength;        // bytes; 0xFFFF for the (max) types
        public byte Precision, Scale;
        public byte[] Collation = DefaultCollation;

        public bool IsPlp { get { return MaxLength == 0xFFFF && (IsUShortLen || Code == XML); } }
        bool IsUShortLen { get { return Code == BIGVARCHAR || Code == BIGCHAR || Code == NVARCHAR || Code == NCHAR || Code == BIGVARBINARY || Code == BIGBINARY; } }

        static int FixedLength(byte code)
        {
            switch (code)
            {
                case NULLTYPE: return 0;
                case INT1: case BIT: return 1;
                case INT2: return 2;
                case INT4: case FLT4: case MONEY4: case DATETIM4: return 4;
                case INT8: case FLT8: case MONEY: case DATETIME: return 8;
                default: return -1;
            }
        }

        // ---------- reading (RPC parameters) ----------

        public static TdsType Read(BinaryReader r)
        {
            TdsType t = new TdsType { Code = r.ReadByte() };
            int fixedLen = FixedLength(t.Code);
            if (fixedLen >= 0) { t.MaxLength = fixedLen; return t; }
            switch (t.Code)
            {
                case INTN: case BITN: case FLTN: case MONEYN: case DATETIMN: case GUID:
                    t.MaxLength = r.ReadByte(); break;
                case DECIMALN: case NUMERICN:
                    t.MaxLength = r.ReadByte(); t.Precision = r.ReadByte(); t.Scale = r.ReadByte(); break;
                case DATE: t.MaxLength = 3; break;
                case TIME: case DATETIME2: case DATETIMEOFFSET:
                    t.Scale = r.ReadByte(); break;
                case BIGVARCHAR: case BIGCHAR: case NVARCHAR: case NCHAR:
                    t.MaxLength = r.ReadUInt16(); t.Collation = r.ReadBytes(5); break;
                case BIGVARBINARY: case BIGBINARY:
                    t.MaxLength = r.ReadUInt16(); break;
                case TEXT: case NTEXT:
                    t.MaxLength = r.ReadInt32(); t.Collation = r.ReadBytes(5); break;
                case IMAGE:
                    t.MaxLength = r.ReadInt32(); break;
                case XML:
                    t.MaxLength = 0xFFFF;
                    if (r.ReadByte() != 0) { ReadBVarchar(r); ReadBVarchar(r); r.ReadBytes(r.ReadUInt16() * 2); }
                    break;
                default:
                    throw new NotSupportedException("TDS type 0x" + t.Code.ToString("X2") + " is not handled by the stand-in");
            }
            return t;
        }

        static string ReadBVarchar(BinaryReader r) { return Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2)); }

        public object ReadValue(BinaryReader r)
        {
            int fixedLen = FixedLength(Code);
            if (fixedLen == 0) return DBNull.Value;
            if (fixedLen > 0) return Decode(r.ReadBytes(fixedLen));
            switch (Code)
            {
                case INTN: case BITN: case FLTN: case MONEYN: case DATETIMN: case GUID:
                case DECIMALN: case NUMERICN: case DATE: case TIME: case DATETIME2: case DATETIMEOFFSET:
                    {
                        int len = r.ReadByte();
                        return len == 0 ? DBNull.Value : Decode(r.ReadBytes(len));
                    }
                case TEXT: case NTEXT: case IMAGE:
                    {
                        int len = r.ReadInt32();
                        return len < 0 ? DBNull.Value : Decode(r.ReadBytes(len));
                    }
            }
            if (IsPlp)
            {
                ulong total = r.ReadUInt64();
                if (total == ulong.MaxValue) return DBNull.Value;
                MemoryStream ms = new MemoryStream();
                for (uint chunk = r.ReadUInt32(); chunk != 0; chunk = r.ReadUInt32())
                    ms.Write(r.ReadBytes((int)chunk), 0, (int)chunk);
                return Decode(ms.ToArray());
            }
            int n = r.ReadUInt16();
            return n == 0xFFFF ? DBNull.Value : Decode(r.ReadBytes(n));
        }

        object Decode(byte[] b)
        {
            switch (Code)
            {
                case INT1: return b[0];
                case INT2: return BitConverter.ToInt16(b, 0);
                case INT4: return BitConverter.ToInt32(b, 0);
                case INT8: return BitConverter.ToInt64(b, 0);
                case INTN:
                    switch (b.Length) { case 1: return b[0]; case 2: return BitConverter.ToInt16(b, 0); case 4: return BitConverter.ToInt32(b, 0); default: return BitConverter.ToInt64(b, 0); }
                case BIT: case BITN: return b[0] != 0;
                case FLT4: return BitConverter.ToSingle(b, 0);
                case FLT8: return BitConverter.ToDouble(b, 0);
                case FLTN: return b.Length == 4 ? (object)BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
                case MONEY: case MONEY4: case MONEYN:
                    if (b.Length == 4) return BitConverter.ToInt32(b, 0) / 10000m;
                    return ((long)BitConverter.ToInt32(b, 0) << 32 | BitConverter.ToUInt32(b, 4)) / 10000m;
                case DATETIME: case DATETIM4: case DATETIMN:
                    if (b.Length == 4) return Base1900.AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2));
                    return Base1900.AddDays(BitConverter.ToInt32(b, 0)).AddTicks((long)Math.Round(BitConverter.ToUInt32(b, 4) * 100000m / 3m));
                case GUID: return new Guid(b);
                case DECIMALN: case NUMERICN:
                    {
                        byte[] mag = new byte[b.Length];
                        Array.Copy(b, 1, mag, 0, b.Length - 1);
                        decimal v = (decimal)new BigInteger(mag);
                        for (int i = 0; i < Scale; i++) v /= 10m;
                        return b[0] == 0 ? -v : v;
                    }
                case DATE: return DateTime.MinValue.AddDays(b[0] | b[1] << 8 | b[2] << 16);
                case TIME: return TimeSpan.FromTicks(TimeTicks(b, 0, b.Length));
                case DATETIME2: case DATETIMEOFFSET:
                    {
                        int timeLen = Code == DATETIME2 ? b.Length - 3 : b.Length - 5;
                        DateTime d = DateTime.MinValue.AddDays(b[timeLen] | b[timeLen + 1] << 8 | b[timeLen + 2] << 16);
                        d = d.AddTicks(TimeTicks(b, 0, timeLen));
                        if (Code == DATETIMEOFFSET) d = d.AddMinutes(BitConverter.ToInt16(b, timeLen + 3));
                        return d;
                    }
                // Single-byte text is always read as Latin1, whatever collation came with the
                // type. SQL Server uses the code page of that collation.
                case BIGVARCHAR: case BIGCHAR: case TEXT: return Encoding.Latin1.GetString(b);
                case NVARCHAR: case NCHAR: case NTEXT: case XML: return Encoding.Unicode.GetString(b);
                default: return b;
            }
        }

        long TimeTicks(byte[] b, int start, int len)
        {
            long v = 0;
            for (int i = len - 1; i >= 0; i--) v = v << 8 | b[start + i];
            for (int s = Scale; s < 7; s++) v *= 10;
            return v;
        }

        // ---------- writing (COLMETADATA, ROW, RETURNVALUE) ----------

        /// <summary>The TDS type sent for a MariaDB column of the given .NET type.</summary>
        public static TdsType ForClr(Type clr, int columnSize, int precision, int scale)
        {
            if (clr == typeof(bool)) return new TdsType { Code = BITN, MaxLength = 1 };
            if (clr == typeof(byte)) return new TdsType { Code = INTN, MaxLength = 1 };
            if (clr == typeof(sbyte) || clr == typeof(short)) return new TdsType { Code = INTN, MaxLength = 2 };
            if (clr == typeof(ushort) || clr == typeof(int)) return new TdsType { Code = INTN, MaxLength = 4 };
            if (clr == typeof(uint) || clr == typeof(long) || clr == typeof(ulong)) return new TdsType { Code = INTN, MaxLength = 8 };
            if (clr == typeof(float)) return new TdsType { Code = FLTN, MaxLength = 4 };
            if (clr == typeof(double)) return new TdsType { Code = FLTN, MaxLength = 8 };
            if (clr == typeof(decimal))
            {
                byte p = (byte)Math.Min(38, Math.Max(1, precision));
                byte s = (byte)Math.Min(p, Math.Max(0, scale));
                return new TdsType { Code = DECIMALN, MaxLength = 17, Precision = p, Scale = s };
            }
            if (clr == typeof(DateTime) || clr == typeof(DateTimeOffset)) return new TdsType { Code = DATETIMN, MaxLength = 8 };
            if (clr == typeof(TimeSpan)) return new TdsType { Code = TIME, Scale = 7 };
            if (clr == typeof(Guid)) return new TdsType { Code = GUID, MaxLength = 16 };
            if (clr == typeof(byte[])) return new TdsType { Code = BIGVARBINARY, MaxLength = columnSize > 0 && columnSize <= 8000 ? 8000 : 0xFFFF };
            return new TdsType { Code = NVARCHAR, MaxLength = columnSize > 0 && columnSize <= 4000 ? 8000 : 0xFFFF };
        }

        public void WriteInfo(BinaryWriter w)
        {
            w.Write(Code);
            if (FixedLength(Code) >= 0) return;
            switch (Code)
            {
                case INTN: case BITN: case FLTN: case MONEYN: case DATETIMN: case GUID:
                    w.Write((byte)MaxLength); break;
                case DECIMALN: case NUMERICN:
                    // The length byte is always 17, whatever the precision. SQL Server sends 5, 9,
                    // 13 or 17 bytes depending on the precision.
                    w.Write((byte)17); w.Write(Precision); w.Write(Scale); break;
                case DATE: break;
                case TIME: case DATETIME2: case DATETIMEOFFSET: w.Write(Scale); break;
                case BIGVARBINARY: case BIGBINARY: w.Write((ushort)MaxLength); break;
                case TEXT: case NTEXT: case IMAGE: case XML:
                    throw new NotSupportedException("the stand-in sends no TEXT/NTEXT/IMAGE/XML values");
                default: w.Write((ushort)MaxLength); w.Write(Collation); break;
            }
        }

        /// <summary>Writes a value in this type (after WriteInfo of the same type); the value is converted.</summary>
        public void WriteValue(BinaryWriter w, object v)
        {
            bool isNull = v == null || v is DBNull;
            int fixedLen = FixedLength(Code);
            if (fixedLen >= 0)
            {
                // fixed types cannot carry NULL: the stand-in only echoes them for output parameters
                if (isNull) { w.Write(new byte[fixedLen]); return; }
                byte[] fb = Encode(v, fixedLen);
                w.Write(fb);
                return;
            }
            switch (Code)
            {
                case INTN: case BITN: case FLTN: case MONEYN: case DATETIMN: case GUID:
                case DECIMALN: case NUMERICN: case DATE: case TIME: case DATETIME2: case DATETIMEOFFSET:
                    if (isNull) { w.Write((byte)0); return; }
                    byte[] b = Encode(v, MaxLength);
                    w.Write((byte)b.Length); w.Write(b);
                    return;
            }
            if (IsPlp)
            {
                if (isNull) { w.Write(ulong.MaxValue); return; }
                byte[] pb = Encode(v, 0);
                w.Write((ulong)pb.Length);
                if (pb.Length > 0) { w.Write((uint)pb.Length); w.Write(pb); }
                w.Write(0u);
                return;
            }
            if (isNull) { w.Write((ushort)0xFFFF); return; }
            byte[] sb = Encode(v, 0);
            if (sb.Length > MaxLength) Array.Resize(ref sb, (Code == NVARCHAR || Code == NCHAR) ? MaxLength & ~1 : MaxLength);
            w.Write((ushort)sb.Length); w.Write(sb);
        }

        byte[] Encode(object v, int len)
        {
            switch (Code)
            {
                case INT1: case INT2: case INT4: case INT8: case INTN:
                    {
                        long l = v is bool bo ? (bo ? 1 : 0) : Convert.ToInt64(v);
                        byte[] all = BitConverter.GetBytes(l);
                        Array.Resize(ref all, len);
                        return all;
                    }
                case BIT: case BITN: return new[] { (byte)(v is bool bb ? (bb ? 1 : 0) : Convert.ToInt64(v) != 0 ? 1 : 0) };
                case FLT4: return BitConverter.GetBytes(Convert.ToSingle(v));
                case FLT8: return BitConverter.GetBytes(Convert.ToDouble(v));
                case FLTN: return len == 4 ? BitConverter.GetBytes(Convert.ToSingle(v)) : BitConverter.GetBytes(Convert.ToDouble(v));
                case MONEY: case MONEY4: case MONEYN:
                    {
                        long m = (long)Math.Round(Convert.ToDecimal(v) * 10000m);
                        if (len == 4) return BitConverter.GetBytes((int)m);
                        byte[] r = new byte[8];
                        BitConverter.GetBytes((int)(m >> 32)).CopyTo(r, 0);
                        BitConverter.GetBytes((uint)m).CopyTo(r, 4);
                        return r;
                    }
                case DATETIME: case DATETIM4: case DATETIMN:
                    {
                        DateTime d = v is DateTimeOffset dto ? dto.DateTime : Convert.ToDateTime(v);
                        if (d < Base1900) d = Base1900;
                        if (len == 4)
                        {
                            byte[] r4 = new byte[4];
                            BitConverter.GetBytes((ushort)(d - Base1900).Days).CopyTo(r4, 0);
                            BitConverter.GetBytes((ushort)d.TimeOfDay.TotalMinutes).CopyTo(r4, 2);
                            return r4;
                        }
                        byte[] r = new byte[8];
                        BitConverter.GetBytes((d.Date - Base1900).Days).CopyTo(r, 0);
                        BitConverter.GetBytes((uint)Math.Round(d.TimeOfDay.Ticks * 3m / 100000m)).CopyTo(r, 4);
                        return r;
                    }
                case GUID: return (v is Guid g ? g : Guid.Parse(v.ToString())).ToByteArray();
                case DECIMALN: case NUMERICN:
                    {
                        decimal d = Math.Round(Convert.ToDecimal(v), Scale, MidpointRounding.AwayFromZero);
                        BigInteger unscaled = new BigInteger(Math.Abs(d));
                        decimal frac = Math.Abs(d) - Math.Truncate(Math.Abs(d));
                        for (int i = 0; i < Scale; i++) { unscaled *= 10; frac *= 10; unscaled += (int)Math.Truncate(frac); frac -= Math.Truncate(frac); }
                        byte[] mag = unscaled.ToByteArray();
                        byte[] r = new byte[17];
                        r[0] = (byte)(d < 0 ? 0 : 1);
                        Array.Copy(mag, 0, r, 1, Math.Min(16, mag.Length));
                        return r;
                    }
                case DATE:
                    {
                        int days = (Convert.ToDateTime(v).Date - DateTime.MinValue).Days;
                        return new[] { (byte)days, (byte)(days >> 8), (byte)(days >> 16) };
                    }
                case TIME:
                    {
                        long ticks = v is TimeSpan ts ? ts.Ticks : Convert.ToDateTime(v).TimeOfDay.Ticks;
                        for (int s = Scale; s < 7; s++) ticks /= 10;
                        int tl = Scale <= 2 ? 3 : Scale <= 4 ? 4 : 5;
                        byte[] r = new byte[tl];
                        for (int i = 0; i < tl; i++) r[i] = (byte)(ticks >> (8 * i));
                        return r;
                    }
                case DATETIME2: case DATETIMEOFFSET:
                    {
                        DateTime d = Convert.ToDateTime(v);
                        long ticks = d.TimeOfDay.Ticks;
                        for (int s = Scale; s < 7; s++) ticks /= 10;
                        int tl = Scale <= 2 ? 3 : Scale <= 4 ? 4 : 5;
                        byte[] r = new byte[tl + 3 + (Code == DATETIMEOFFSET ? 2 : 0)];
                        for (int i = 0; i < tl; i++) r[i] = (byte)(ticks >> (8 * i));
                        int days = (d.Date - DateTime.MinValue).Days;
                        r[tl] = (byte)days; r[tl + 1] = (byte)(days >> 8); r[tl + 2] = (byte)(days >> 16);
                        return r;
                    }
                case BIGVARBINARY: case BIGBINARY: case IMAGE:
                    return v as byte[] ?? Encoding.UTF8.GetBytes(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
                case BIGVARCHAR: case BIGCHAR: case TEXT:
                    // Single-byte text is always written as Latin1, ignoring the collation in
                    // Collation. SQL Server encodes with the collation's code page.
                    return Encoding.Latin1.GetBytes(AsText(v));
                default:
                    return Encoding.Unicode.GetBytes(AsText(v));
            }
        }

        static string AsText(object v)
        {
            if (v is byte[] b) return Encoding.UTF8.GetString(b);
            if (v is DateTime d) return d.ToString("yyyy-MM-dd HH:mm:ss.fff");
            return Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
