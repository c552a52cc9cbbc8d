// Stand-in for Microsoft SQL Server (no registry serves one here): TDS data types, read from requests and written into results.
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Globalization;
using System.IO;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>Reads the little-endian fields of a TDS message.</summary>
    public class TdsReader
    {
        /// <summary>The message.</summary>
        public readonly byte[] Buf;
        /// <summary>Read position.</summary>
        public int Pos;

        /// <summary>Reads <paramref name="buf"/> from <paramref name="pos"/>.</summary>
        public TdsReader(byte[] buf, int pos = 0) { Buf = buf; Pos = pos; }

        /// <summary>True while bytes are left.</summary>
        public bool More { get { return Pos < Buf.Length; } }
        /// <summary>Reads one byte.</summary>
        public byte U8() { return Buf[Pos++]; }
        /// <summary>Reads an unsigned 16-bit value.</summary>
        public ushort U16() { Pos += 2; return BitConverter.ToUInt16(Buf, Pos - 2); }
        /// <summary>Reads a 32-bit value.</summary>
        public int I32() { Pos += 4; return BitConverter.ToInt32(Buf, Pos - 4); }
        /// <summary>Reads a 64-bit value.</summary>
        public long I64() { Pos += 8; return BitConverter.ToInt64(Buf, Pos - 8); }
        /// <summary>Reads <paramref name="n"/> bytes.</summary>
        public byte[] Bytes(int n) { var b = new byte[n]; Array.Copy(Buf, Pos, b, 0, n); Pos += n; return b; }
        /// <summary>Reads <paramref name="chars"/> UCS-2 characters.</summary>
        public string Chars(int chars) { string s = Encoding.Unicode.GetString(Buf, Pos, chars * 2); Pos += chars * 2; return s; }
        /// <summary>Reads a string with a one-byte length.</summary>
        public string BVarChar() { return Chars(U8()); }
    }

    /// <summary>Writes the little-endian fields of a TDS message.</summary>
    public class TdsWriter
    {
        /// <summary>The bytes written so far.</summary>
        public readonly MemoryStream Out = new MemoryStream();

        /// <summary>Writes one byte.</summary>
        public void U8(int v) { Out.WriteByte((byte)v); }
        /// <summary>Writes a 16-bit value.</summary>
        public void U16(int v) { U8(v); U8(v >> 8); }
        /// <summary>Writes a 32-bit value.</summary>
        public void I32(int v) { Bytes(BitConverter.GetBytes(v)); }
        /// <summary>Writes a 64-bit value.</summary>
        public void I64(long v) { Bytes(BitConverter.GetBytes(v)); }
        /// <summary>Writes bytes.</summary>
        public void Bytes(byte[] b) { Out.Write(b, 0, b.Length); }
        /// <summary>Writes a string with a one-byte character count.</summary>
        public void BVarChar(string s) { s = s ?? ""; if (s.Length > 255) s = s.Substring(0, 255); U8(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        /// <summary>Writes a string with a two-byte character count.</summary>
        public void UsVarChar(string s) { s = s ?? ""; U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    }

    /// <summary>A TYPE_INFO as the client sends it (RPC parameters, bulk-copy columns).</summary>
    public class TypeInfo
    {
        /// <summary>TDS type byte.</summary>
        public byte Type;
        /// <summary>Declared length (0xFFFF: partially length-prefixed).</summary>
        public int MaxLen;
        /// <summary>Precision and scale.</summary>
        public byte Prec, Scale;

        /// <summary>True for the character types.</summary>
        public bool IsString { get { return Type == 0xE7 || Type == 0xEF || Type == 0xA7 || Type == 0xAF || Type == 0x23 || Type == 0x63 || Type == 0xF1; } }

        /// <summary>Reads a TYPE_INFO.</summary>
        public static TypeInfo Read(TdsReader r)
        {
            var t = new TypeInfo { Type = r.U8() };
            switch (t.Type)
            {
                case 0x1F: case 0x30: case 0x32: case 0x34: case 0x38: case 0x7F: case 0x3A: case 0x3B: case 0x3C: case 0x3D: case 0x3E: case 0x7A: case 0x28:
                    break;
                case 0x24: case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F:
                    t.MaxLen = r.U8(); break;
                case 0x6A: case 0x6C:
                    t.MaxLen = r.U8(); t.Prec = r.U8(); t.Scale = r.U8(); break;
                case 0x29: case 0x2A: case 0x2B:
                    t.Scale = r.U8(); break;
                case 0xA5: case 0xAD:
                    t.MaxLen = r.U16(); break;
                case 0xA7: case 0xAF: case 0xE7: case 0xEF:
                    t.MaxLen = r.U16(); r.Bytes(5); break;
                case 0x22: case 0x23: case 0x63:
                    t.MaxLen = r.I32(); if (t.Type != 0x22) r.Bytes(5); break;
                case 0xF1:
                    if (r.U8() != 0) { r.BVarChar(); r.BVarChar(); r.Chars(r.U16()); }
                    t.MaxLen = 0xFFFF; break;
                default:
                    // Types not listed, such as sql_variant, CLR user-defined types and
                    // table-valued parameters, are refused with error 8016. SQL Server accepts
                    // them.
                    throw new SqlError(8016, "The data type 0x" + t.Type.ToString("X2") + " is not supported by this server.");
            }
            return t;
        }

        /// <summary>Reads a value of this type; DBNull for NULL.</summary>
        public object ReadValue(TdsReader r)
        {
            switch (Type)
            {
                case 0x1F: return DBNull.Value;
                case 0x30: return (long)r.U8();
                case 0x32: return r.U8() != 0;
                case 0x34: return (long)(short)r.U16();
                case 0x38: return (long)r.I32();
                case 0x7F: return r.I64();
                case 0x3B: return (double)BitConverter.ToSingle(r.Bytes(4), 0);
                case 0x3E: return BitConverter.ToDouble(r.Bytes(8), 0);
                case 0x3A: return Fixed(r, 4, 0x6F);
                case 0x3D: return Fixed(r, 8, 0x6F);
                case 0x7A: return Fixed(r, 4, 0x6E);
                case 0x3C: return Fixed(r, 8, 0x6E);
                case 0x28: { int n = r.U8(); return n == 0 ? (object)DBNull.Value : Date(r); }
                case 0x29: case 0x2A: case 0x2B:
                    {
                        int n = r.U8();
                        if (n == 0) return DBNull.Value;
                        int tl = Type == 0x29 ? n : Type == 0x2A ? n - 3 : n - 5;
                        long units = 0;
                        for (int i = 0; i < tl; i++) units |= (long)r.U8() << (8 * i);
                        var time = TimeSpan.FromTicks(units * (long)Math.Pow(10, 7 - Scale));
                        if (Type == 0x29) return time.ToString();
                        DateTime d = Date(r) + time;
                        if (Type == 0x2B) { short off = (short)r.U16(); d = d.AddMinutes(off); }
                        return d;
                    }
                case 0x24: case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F:
                    {
                        int n = r.U8();
                        if (n == 0) return DBNull.Value;
                        return Fixed(r, n, Type);
                    }
                case 0x6A: case 0x6C:
                    {
                        int n = r.U8();
                        if (n == 0) return DBNull.Value;
                        bool positive = r.U8() == 1;
                        var data = new int[4];
                        for (int i = 0; i < (n - 1) / 4; i++) data[i] = r.I32();
                        return new SqlDecimal(Prec, Scale, positive, data).Value;
                    }
                case 0xA5: case 0xAD: case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xF1:
                    {
                        byte[] b;
                        if (MaxLen == 0xFFFF)
                        {
                            long total = r.I64();
                            if (total == -1) return DBNull.Value;
                            var ms = new MemoryStream();
                            for (int len = r.I32(); len != 0; len = r.I32()) ms.Write(r.Bytes(len), 0, len);
                            b = ms.ToArray();
                        }
                        else
                        {
                            int n = r.U16();
                            if (n == 0xFFFF) return DBNull.Value;
                            b = r.Bytes(n);
                        }
                        return Decode(b);
                    }
                case 0x22: case 0x23: case 0x63:
                    {
                        int tp = r.U8();
                        if (tp == 0) return DBNull.Value;
                        r.Bytes(tp + 8);
                        return Decode(r.Bytes(r.I32()));
                    }
            }
            throw new SqlError(8016, "The data type 0x" + Type.ToString("X2") + " is not supported by this server.");
        }

        object Decode(byte[] b)
        {
            if (Type == 0xA5 || Type == 0xAD || Type == 0x22) return b;
            if (Type == 0xA7 || Type == 0xAF || Type == 0x23) return Encoding.GetEncoding(1252).GetString(b);
            return Encoding.Unicode.GetString(b);
        }

        static DateTime Date(TdsReader r)
        {
            int days = r.U8() | r.U8() << 8 | r.U8() << 16;
            return new DateTime(1, 1, 1).AddDays(days);
        }

        /// <summary>Reads a fixed-size value of <paramref name="n"/> bytes of the nullable type <paramref name="type"/>.</summary>
        static object Fixed(TdsReader r, int n, byte type)
        {
            switch (type)
            {
                case 0x24: return new Guid(r.Bytes(16));
                case 0x68: return r.U8() != 0;
                case 0x26: return n == 1 ? r.U8() : n == 2 ? (short)r.U16() : n == 4 ? r.I32() : r.I64();
                case 0x6D: return n == 4 ? BitConverter.ToSingle(r.Bytes(4), 0) : BitConverter.ToDouble(r.Bytes(8), 0);
                case 0x6E:
                    if (n == 4) return r.I32() / 10000m;
                    { long hi = r.I32(); long lo = (uint)r.I32(); return ((hi << 32) | lo) / 10000m; }
                case 0x6F:
                    if (n == 4) { int d = r.U16(); int m = r.U16(); return new DateTime(1900, 1, 1).AddDays(d).AddMinutes(m); }
                    { int d = r.I32(); uint t = (uint)r.I32(); return new DateTime(1900, 1, 1).AddDays(d).AddMilliseconds(Math.Round(t / 0.3)); }
            }
            throw new SqlError(8016, "bad type");
        }
    }

    /// <summary>The kinds of result columns this server sends.</summary>
    public enum Kind { Int, Bit, Guid, DateTime, Decimal, Float, String, Binary }

    /// <summary>One column of a result set, with the SQL Server type it is sent as.</summary>
    public class Column
    {
        /// <summary>Column name.</summary>
        public string Name;
        /// <summary>The kind of value.</summary>
        public Kind Kind;
        /// <summary>Bytes of an integer or float; characters or bytes of a string or binary (-1: max).</summary>
        public int Size;
        /// <summary>Decimal precision and scale.</summary>
        public byte Prec, Scale;
        /// <summary>Fixed-length characters (nchar).</summary>
        public bool FixedChars;
        /// <summary>Identity column.</summary>
        public bool Identity;
        /// <summary>True when the type came from a declaration, not from the values.</summary>
        public bool Declared;

        /// <summary>The column for a declared SQL type such as "nvarchar(50)", "int identity(1,1)" or "decimal(10,2)"; Declared is false when the declaration says nothing.</summary>
        public static Column FromDecl(string name, string decl)
        {
            var c = new Column { Name = name, Declared = true };
            string d = (decl ?? "").Trim().ToLowerInvariant();
            c.Identity = d.Contains("identity");
            string baseName = d, arg1 = null, arg2 = null;
            int p = d.IndexOf('(');
            if (p >= 0)
            {
                baseName = d.Substring(0, p).Trim();
                string[] a = d.Substring(p + 1).TrimEnd(')', ' ').Split(',');
                arg1 = a[0].Trim(); if (a.Length > 1) arg2 = a[1].Trim();
            }
            baseName = baseName.Replace(" identity", "").Trim();
            int n1 = arg1 == "max" || arg1 == null ? -1 : ParseInt(arg1, -1);
            switch (baseName)
            {
                case "uniqueidentifier": c.Kind = Kind.Guid; break;
                case "bit": c.Kind = Kind.Bit; break;
                case "tinyint": c.Kind = Kind.Int; c.Size = 1; break;
                case "smallint": c.Kind = Kind.Int; c.Size = 2; break;
                case "int": c.Kind = Kind.Int; c.Size = 4; break;
                case "bigint": c.Kind = Kind.Int; c.Size = 8; break;
                // All date and time types become one DateTime kind that WriteMeta sends as
                // datetime, so date, datetime2 and datetimeoffset columns lose their own type,
                // precision and offset. SQL Server sends each with its own type.
                case "datetime": case "smalldatetime": case "date": case "datetime2": case "datetimeoffset":
                    c.Kind = Kind.DateTime; break;
                case "decimal": case "numeric":
                    c.Kind = Kind.Decimal; c.Prec = (byte)(arg1 == null ? 18 : ParseInt(arg1, 18)); c.Scale = (byte)(arg2 == null ? 0 : ParseInt(arg2, 0)); break;
                // money and smallmoney are sent as decimal(19,4) and decimal(10,4), not as the
                // money types SQL Server returns.
                case "money": c.Kind = Kind.Decimal; c.Prec = 19; c.Scale = 4; break;
                case "smallmoney": c.Kind = Kind.Decimal; c.Prec = 10; c.Scale = 4; break;
                case "float": case "double": case "double precision": c.Kind = Kind.Float; c.Size = 8; break;
                case "real": c.Kind = Kind.Float; c.Size = 4; break;
                case "char": case "nchar": c.Kind = Kind.String; c.FixedChars = true; c.Size = arg1 == null ? 1 : n1; break;
                case "varchar": case "nvarchar": case "sysname": case "text": case "ntext": case "xml": case "time":
                    // time, xml, text and ntext are treated as Unicode strings, so they come back
                    // as nvarchar. SQL Server sends their own types.
                    c.Kind = Kind.String; c.Size = baseName == "sysname" ? 128 : arg1 == null && baseName.EndsWith("char") ? 1 : n1; break;
                case "binary": case "varbinary": case "image": case "timestamp": case "rowversion":
                    // timestamp and rowversion are plain binary(8) here, with no value filled in
                    // on each change as SQL Server does.
                    c.Kind = Kind.Binary; c.Size = baseName == "timestamp" || baseName == "rowversion" ? 8 : arg1 == null && baseName != "image" ? 1 : n1; break;
                default: c.Declared = false; break;
            }
            // A declared length beyond the limit becomes max here, so nvarchar(5000) or
            // varbinary(9000) is widened. SQL Server rejects such a declaration.
            if (c.Size > 4000 && c.Kind == Kind.String || c.Size > 8000) c.Size = -1;
            return c;
        }

        static int ParseInt(string s, int dflt) { int v; return int.TryParse(s, out v) ? v : dflt; }

        /// <summary>Picks a type for a column without a declaration from the values it holds.</summary>
        public void InferFrom(IEnumerable<object[]> rows, int index)
        {
            Kind = Kind.Int; Size = 4;
            bool seen = false;
            foreach (object[] row in rows)
            {
                object v = row[index];
                if (v == null || v is DBNull) continue;
                Kind k = v is long || v is int || v is short || v is byte ? Kind.Int : v is double || v is float ? Kind.Float
                    : v is byte[] ? Kind.Binary : v is bool ? Kind.Bit : v is Guid ? Kind.Guid : v is DateTime ? Kind.DateTime : v is decimal ? Kind.Decimal : Kind.String;
                if (!seen) { Kind = k; seen = true; Size = k == Kind.Float ? 8 : k == Kind.Int ? 4 : -1; Prec = 38; Scale = 10; }
                else if (k != Kind) { Kind = (Kind == Kind.Int || Kind == Kind.Float) && (k == Kind.Int || k == Kind.Float) ? Kind.Float : Kind.String; Size = Kind == Kind.Float ? 8 : -1; }
                if (Kind == Kind.Int && Size == 4)
                {
                    long l = System.Convert.ToInt64(v);
                    if (l < int.MinValue || l > int.MaxValue) Size = 8;
                }
            }
        }

        /// <summary>The value converted to this column's .NET type, or null.</summary>
        public object Convert(object v)
        {
            if (v == null || v is DBNull) return null;
            // A value that cannot be converted yields null, so it is stored or sent as NULL. SQL
            // Server raises a conversion error instead.
            try
            {
                switch (Kind)
                {
                    case Kind.Int: return System.Convert.ToInt64(v, CultureInfo.InvariantCulture);
                    case Kind.Bit: return v is string ? ((string)v == "1" || ((string)v).ToLowerInvariant() == "true") : System.Convert.ToBoolean(v, CultureInfo.InvariantCulture);
                    case Kind.Guid: return v is Guid ? v : v is byte[] ? new Guid((byte[])v) : new Guid(v.ToString());
                    case Kind.DateTime: return v is DateTime ? v : DateTime.Parse(v.ToString(), CultureInfo.InvariantCulture);
                    case Kind.Decimal: return System.Convert.ToDecimal(v, CultureInfo.InvariantCulture);
                    case Kind.Float: return System.Convert.ToDouble(v, CultureInfo.InvariantCulture);
                    case Kind.Binary: return v is byte[] ? v : Encoding.UTF8.GetBytes(System.Convert.ToString(v, CultureInfo.InvariantCulture));
                    default: return v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.fff") : v is byte[] ? BitConverter.ToString((byte[])v) : System.Convert.ToString(v, CultureInfo.InvariantCulture);
                }
            }
            catch (Exception) { return null; }
        }

        /// <summary>Writes the column's part of COLMETADATA.</summary>
        public void WriteMeta(TdsWriter w)
        {
            w.I32(0);
            // Every column is flagged nullable whatever its declaration. SQL Server reports each
            // column's real nullability.
            w.U16(0x0001 | 0x0008 | (Identity ? 0x0010 : 0));
            switch (Kind)
            {
                case Kind.Int: w.U8(0x26); w.U8(Size); break;
                case Kind.Bit: w.U8(0x68); w.U8(1); break;
                case Kind.Guid: w.U8(0x24); w.U8(16); break;
                case Kind.DateTime: w.U8(0x6F); w.U8(8); break;
                case Kind.Float: w.U8(0x6D); w.U8(Size); break;
                // Decimals are always sent with length 17, the size for precision 29 to 38. SQL
                // Server uses 5, 9, 13 or 17 bytes depending on precision.
                case Kind.Decimal: w.U8(0x6A); w.U8(17); w.U8(Prec); w.U8(Scale); break;
                // char and varchar columns are sent as nchar and nvarchar. SQL Server sends
                // single-byte character types for them.
                case Kind.String: w.U8(FixedChars && Size > 0 ? 0xEF : 0xE7); w.U16(Size < 0 ? 0xFFFF : Size * 2); w.Bytes(TdsSession.Collation); break;
                case Kind.Binary: w.U8(0xA5); w.U16(Size < 0 ? 0xFFFF : Size); break;
            }
            w.BVarChar(Name);
        }

        /// <summary>Writes one value (already converted by <see cref="Convert"/>).</summary>
        public void WriteValue(TdsWriter w, object v)
        {
            if (v == null)
            {
                if (Kind == Kind.String || Kind == Kind.Binary) { if (Size < 0) w.I64(-1); else w.U16(0xFFFF); }
                else w.U8(0);
                return;
            }
            switch (Kind)
            {
                case Kind.Int:
                    long l = (long)v;
                    w.U8(Size);
                    if (Size == 1) w.U8((int)l); else if (Size == 2) w.U16((int)l); else if (Size == 4) w.I32((int)l); else w.I64(l);
                    break;
                case Kind.Bit: w.U8(1); w.U8((bool)v ? 1 : 0); break;
                case Kind.Guid: w.U8(16); w.Bytes(((Guid)v).ToByteArray()); break;
                case Kind.DateTime:
                    {
                        DateTime d = (DateTime)v;
                        // Values earlier than the first day datetime can hold are raised to that
                        // day. In SQL Server, a date or datetime2 column keeps such values.
                        if (d < new DateTime(1753, 1, 1)) d = new DateTime(1753, 1, 1);
                        w.U8(8);
                        w.I32((int)(d.Date - new DateTime(1900, 1, 1)).TotalDays);
                        w.I32((int)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3));
                        break;
                    }
                case Kind.Float:
                    if (Size == 4) { w.U8(4); w.Bytes(BitConverter.GetBytes((float)(double)v)); }
                    else { w.U8(8); w.Bytes(BitConverter.GetBytes((double)v)); }
                    break;
                case Kind.Decimal:
                    {
                        SqlDecimal s = new SqlDecimal(Math.Round((decimal)v, Scale));
                        try { s = SqlDecimal.ConvertToPrecScale(s, Prec, Scale); } catch (Exception) { s = SqlDecimal.AdjustScale(s, Scale - s.Scale, true); }
                        w.U8(17); w.U8(s.IsPositive ? 1 : 0);
                        foreach (int part in s.Data) w.I32(part);
                        break;
                    }
                case Kind.String:
                case Kind.Binary:
                    {
                        byte[] b = Kind == Kind.String ? Encoding.Unicode.GetBytes(FixedChars && Size > 0 ? ((string)v).PadRight(Size) : (string)v) : (byte[])v;
                        if (Size < 0)
                        {
                            w.I64(b.Length);
                            if (b.Length > 0) { w.I32(b.Length); w.Bytes(b); }
                            w.I32(0);
                        }
                        else { w.U16(b.Length); w.Bytes(b); }
                        break;
                    }
            }
        }

        /// <summary>Widens a string or binary column to max when a value is longer than declared.</summary>
        public void Fit(object v)
        {
            if (Size < 0 || v == null) return;
            int len = Kind == Kind.String ? ((string)v).Length : Kind == Kind.Binary ? ((byte[])v).Length : 0;
            // A value longer than the declared size widens the column to max instead of failing.
            // SQL Server refuses such a value with a truncation error.
            if (len > Size) { Size = -1; FixedChars = false; }
        }
    }
}
