using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;

namespace ElleTix.Utils
{
    /// <summary>
    /// Loose conversions of database values: null and DBNull give the type's empty value,
    /// a value that does not convert gives the same empty value instead of an exception.
    /// </summary>
    public static class ConvertTo
    {
        private static bool IsEmpty(object value)
        {
            return value == null || value is DBNull;
        }

        public static string String(object value)
        {
            if (IsEmpty(value)) return "";
            if (value is byte[]) return StringEx((byte[])value);
            return value.ToString();
        }

        public static int Int(object value)
        {
            return (int)Decimal(value);
        }

        public static long Long(object value)
        {
            return (long)Decimal(value);
        }

        public static float Float(object value)
        {
            return (float)Decimal(value);
        }

        public static decimal Decimal(object value)
        {
            if (IsEmpty(value)) return 0;
            if (value is bool) return (bool)value ? 1 : 0;
            if (value is Enum) return System.Convert.ToInt64(value);
            if (value is string)
            {
                decimal d;
                string s = ((string)value).Trim();
                if (decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out d)) return d;
                if (decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d)) return d;
                return 0;
            }
            try
            {
                return System.Convert.ToDecimal(value, CultureInfo.InvariantCulture);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// True for true, for a non-zero number (30 is the framework's "yes") and for the text "true".
        /// </summary>
        public static bool Bool(object value)
        {
            if (IsEmpty(value)) return false;
            if (value is bool) return (bool)value;
            if (value is string)
            {
                bool b;
                if (bool.TryParse(((string)value).Trim(), out b)) return b;
            }
            return Decimal(value) != 0;
        }

        /// <summary>
        /// Null, DBNull and text that is no date give default(DateTime), year 1.
        /// </summary>
        public static DateTime Date(object value)
        {
            if (IsEmpty(value)) return default(DateTime);
            if (value is DateTime) return (DateTime)value;
            if (value is TimeSpan) return default(DateTime).Add((TimeSpan)value);
            DateTime d;
            string s = value.ToString();
            if (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) return d;
            if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
            return default(DateTime);
        }

        /// <summary>
        /// A BLOB column or null: byte[] passes through, anything else gives null.
        /// </summary>
        public static byte[] Array(object value)
        {
            return value as byte[];
        }

        /// <summary>
        /// Text as UTF-8 bytes; byte[] passes through.
        /// </summary>
        public static byte[] ByteArr(object value)
        {
            if (IsEmpty(value)) return null;
            if (value is byte[]) return (byte[])value;
            return Encoding.UTF8.GetBytes(value.ToString());
        }

        /// <summary>
        /// A BLOB holding UTF-8 text back to the text; null gives "".
        /// </summary>
        public static string StringEx(byte[] value)
        {
            if (value == null) return "";
            return Encoding.UTF8.GetString(value);
        }

        public static Image Image(object value)
        {
            byte[] data = value as byte[];
            if (data == null || data.Length == 0) return null;
            try
            {
                return new Bitmap(new MemoryStream(data));
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// A table written with its schema, for a BLOB column.
        /// </summary>
        public static byte[] DataTableToArray(DataTable table)
        {
            if (table == null) return null;
            if (string.IsNullOrEmpty(table.TableName)) table.TableName = "data";
            using (MemoryStream ms = new MemoryStream())
            {
                table.WriteXml(ms, XmlWriteMode.WriteSchema);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Fills the given table from bytes written by DataTableToArray; the rows are added to what it holds.
        /// </summary>
        public static void DataTable(object value, DataTable target)
        {
            byte[] data = value as byte[];
            if (data == null || data.Length == 0 || target == null) return;
            DataTable read = new DataTable();
            try
            {
                read.ReadXml(new MemoryStream(data));
            }
            catch (InvalidOperationException)
            {
                // Rows written without their schema go straight into the given table's columns.
                if (target.Columns.Count == 0) throw;
                target.ReadXml(new MemoryStream(data));
                return;
            }
            if (target.Columns.Count == 0)
            {
                foreach (DataColumn c in read.Columns) target.Columns.Add(c.ColumnName, c.DataType);
            }
            foreach (DataRow r in read.Rows)
            {
                DataRow n = target.NewRow();
                foreach (DataColumn c in read.Columns)
                {
                    if (target.Columns.Contains(c.ColumnName) && !(r[c] is DBNull))
                        n[c.ColumnName] = r[c];
                }
                target.Rows.Add(n);
            }
        }
    }
}
