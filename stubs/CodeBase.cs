// Stand-in for the CodeBase engine, the native dBASE library that CBase calls: only the calls
// CBase makes, working on dBASE III .dbf files (header, field descriptors, fixed-width records of
// character, numeric, date and logical fields). Handles are GC handles carried as IntPtr.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace NorleRio
{
    /// <summary>
    /// Reads and writes dBASE .dbf tables through opaque handles: d4open reads the 32-byte header
    /// and the field descriptors up to the 0x0D terminator, placing each field's offset after the
    /// one-byte deletion flag, and keeps one record buffer per table. The field calls read or write
    /// that buffer as ANSI text and mark it changed; d4top, d4skip and d4close write a changed
    /// buffer back before the record moves or the file closes. Every object is kept alive by a
    /// GCHandle that only code4initUndoP and d4close free.
    /// </summary>
    public static class CodeBase
    {
        public const int r4bof = 2;
        public const int r4eof = 3;

        private static Encoding ansi = Encoding.GetEncoding(1252);

        private class Data4
        {
            public FileStream file;
            public int recCount, headerLen, recLen;
            public int recNo;           // 1-based; recCount + 1 past the last record
            public byte[] record;
            public bool changed;
            public ArrayList fields = new ArrayList();   // handles of Field4
        }

        private class Field4
        {
            public Data4 data;
            public string name;
            public char type;
            public int offset, len, dec;
        }

        private static IntPtr NewHandle(object o)
        {
            return GCHandle.ToIntPtr(GCHandle.Alloc(o));
        }

        private static object Target(IntPtr handle)
        {
            return GCHandle.FromIntPtr(handle).Target;
        }

        public static IntPtr code4initP()
        {
            return NewHandle(new object());
        }

        public static int code4initUndoP(IntPtr cb)
        {
            GCHandle.FromIntPtr(cb).Free();
            return 0;
        }

        public static IntPtr d4open(IntPtr cb, string fileName)
        {
            Data4 d = new Data4();
            d.file = new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite);
            byte[] header = new byte[32];
            d.file.Read(header, 0, 32);
            d.recCount = BitConverter.ToInt32(header, 4);
            d.headerLen = BitConverter.ToInt16(header, 8);
            d.recLen = BitConverter.ToInt16(header, 10);
            int offset = 1;     // byte 0 of a record is its deletion flag
            byte[] desc = new byte[32];
            while (d.file.Read(desc, 0, 32) == 32 && desc[0] != 0x0D)
            {
                Field4 f = new Field4();
                f.data = d;
                f.name = ansi.GetString(desc, 0, 11).TrimEnd('\0', ' ');
                f.type = (char)desc[11];
                f.len = desc[16];
                f.dec = desc[17];
                f.offset = offset;
                offset += f.len;
                d.fields.Add(NewHandle(f));
            }
            d.record = Blank(d.recLen);
            return NewHandle(d);
        }

        private static byte[] Blank(int len)
        {
            byte[] b = new byte[len];
            for (int i = 0; i < len; i++)
                b[i] = (byte)' ';
            return b;
        }

        // Writes a replaced record back before the record pointer moves.
        private static void Flush(Data4 d)
        {
            if (d.changed)
            {
                d.file.Seek(d.headerLen + (long)(d.recNo - 1) * d.recLen, SeekOrigin.Begin);
                d.file.Write(d.record, 0, d.recLen);
                d.file.Flush();
                d.changed = false;
            }
        }

        private static int Go(Data4 d, int recNo)
        {
            Flush(d);
            if (recNo > d.recCount)
            {
                d.recNo = d.recCount + 1;
                d.record = Blank(d.recLen);
                return r4eof;
            }
            d.recNo = recNo;
            d.file.Seek(d.headerLen + (long)(recNo - 1) * d.recLen, SeekOrigin.Begin);
            d.file.Read(d.record, 0, d.recLen);
            return 0;
        }

        public static int d4top(IntPtr d4)
        {
            return Go((Data4)Target(d4), 1);
        }

        public static int d4skip(IntPtr d4, int amount)
        {
            Data4 d = (Data4)Target(d4);
            if (d.recNo + amount < 1)
            {
                Go(d, 1);
                return r4bof;
            }
            return Go(d, d.recNo + amount);
        }

        public static int d4close(IntPtr d4)
        {
            Data4 d = (Data4)Target(d4);
            Flush(d);
            d.file.Close();
            foreach (IntPtr f in d.fields)
                GCHandle.FromIntPtr(f).Free();
            GCHandle.FromIntPtr(d4).Free();
            return 0;
        }

        public static IntPtr d4field(IntPtr d4, string name)
        {
            foreach (IntPtr f in ((Data4)Target(d4)).fields)
                if (string.Compare(((Field4)Target(f)).name, name, true) == 0)
                    return f;
            return IntPtr.Zero;
        }

        public static void f4assign(IntPtr field, string value)
        {
            Field4 f = (Field4)Target(field);
            // Numbers are right-aligned, the other types left-aligned; a number too wide is shown
            // as asterisks.
            if (f.type == 'N' || f.type == 'F')
                value = value.Length > f.len ? new string('*', f.len) : value.PadLeft(f.len);
            else
                value = value.Length > f.len ? value.Substring(0, f.len) : value.PadRight(f.len);
            ansi.GetBytes(value, 0, f.len, f.data.record, f.offset);
            f.data.changed = true;
        }

        public static void f4assignInt(IntPtr field, int value)
        {
            f4assignDouble(field, value);
        }

        public static void f4assignDouble(IntPtr field, double value)
        {
            Field4 f = (Field4)Target(field);
            f4assign(field, value.ToString("F" + f.dec, CultureInfo.InvariantCulture));
        }

        public static string f4str(IntPtr field)
        {
            Field4 f = (Field4)Target(field);
            return ansi.GetString(f.data.record, f.offset, f.len);
        }

        public static int f4int(IntPtr field)
        {
            return (int)f4double(field);
        }

        public static double f4double(IntPtr field)
        {
            double d;
            double.TryParse(f4str(field).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d);
            return d;
        }
    }
}
